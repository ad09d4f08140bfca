/*
 * Handles the satellite-parameter form's menu commands, timer ticks and key presses, plus undo and
 * redo of the selected satellite entry. Menu items and keys route into copy and paste, undo and
 * redo, and edits of F_All_satellites, the list whose selected index comes from the
 * F_Satellite_num combo. Most menu commands end by setting F_need_invalidate and invalidating the
 * main view at once; undo and redo only set the flag, and the TIMER_INVALIDATE tick clears it and
 * repaints. Undo and redo share two stacks held by the F_Main_ object and move clones of the
 * selected entry between them. The three override handlers share Recursion_counter to cap nesting
 * depth.
 */
using System;
using System.Windows.Forms;

using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;
using static EvviTor.C_Mathematics;
using static EvviTor.C_Sorting;


namespace EvviTor {
	public partial class Methods_C_Satellite_param : Methods_C_Form_common {

		/// <summary>
		/// Runs the command named by F_menu_alias. COPY_TABLE, PASTE_TABLE and declined
		/// confirmations return early, so they skip the invalidation after the switch; every other
		/// path, including an alias with no matching case, falls through to it.
		/// </summary>
		public override void M_menu_item() { unchecked {
			// The depth counter is raised here and lowered in finally, so every exit path,
			// including the early returns, restores it.
			if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
			Recursion_counter++;
			try {
				string LA4ref_str;
				switch (LA4ref_str = ((C_Satellite_param)(THIS.hard_link.Obj)).F_menu_alias) {
				case "COPY_TABLE":
					THIS.Do.M_copy_to_table();
					return;

				case "PASTE_TABLE":
					THIS.Do.M_paste_from_table();
					return;

				case "RESET":
					// Cancelling the confirmation returns before any satellite is touched.
					if (!THIS.Do.M_ask(Localize_str[55 + C_Satellite_param.First_localize_item_C_Satellite_param])) return;
					// Deletes from the last index down to index 1, walking backwards so the
					// indices not yet visited stay valid; index 0 is left for the Clear below.
					// With 4 entries it removes indices 3, 2 and 1 in that order.
					for (long LA4ref_long = ((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Count - 1, LA4for_final_long = 1L - 1L; LA4ref_long > LA4for_final_long; --LA4ref_long) {
						// Each pass decrements the shared activity counter and calls
						// check_long_operation once it goes negative; the DEL_SPIRAL loop uses the
						// same pattern.
						if ((global_activity_counter = (int)(global_activity_counter - 1)) < 0) check_long_operation();
						((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Del_struc((int)LA4ref_long);
					}
					((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Set_items("1");
					// The combo is reduced to the single item "1" before M_fill_combos runs.
					THIS.Do.M_fill_combos();
					((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Clear();
					// Builds one fresh entry from the form's edit fields, with excentricity fixed
					// at 0.5, and adds a clone of it to the emptied list. The local is discarded
					// in finally whether or not reading the fields succeeds.
					var LA4ref_St_satellite = C_Satellite_param.St_satellite_param.New();
					try {
						Object_assign_hard(ref LA4ref_St_satellite, C_Satellite_param.St_satellite_param.New().Obj);
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Period = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Period_rot.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Excentricity = 0.5;
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Cone_a = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Cone_angle.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Rotate = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Rotate_proj.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Inclin = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Inclination.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_StartA = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Starting_angle.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_SpeedK = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Plasma_speed.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_FinalK = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Final_plasma_speed.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Deviation = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Deviation_angle.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Deviation_final = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Final_deviation.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Activity = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Activity_time.Obj).Do.M_Text());
						((C_Satellite_param.St_satellite_param)(LA4ref_St_satellite.Obj.write)).f_Last_act = M_Real(((C_Edit)((C_Satellite_param)(THIS.hard_link.Obj)).F_Last_activity.Obj).Do.M_Text());
						((C_Satellite_param)(THIS.hard_link.Obj.write)).F_All_satellites.Add(((Structure_any)LA4ref_St_satellite.Obj).Clone());
					} finally {
						LA4ref_St_satellite.Discard_struct();
					}
					// After the reset the caption is set back and the main view is rescaled, then
					// the switch falls through to the invalidation.
					THIS.Do.M_Set_caption("Satellite /galaxy parameters");
					((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).Do.M_Rescale();
					break;

				// This case and the ones after it up to SCALE_ROTATE_ALL each flip one boolean
				// option, then fall through to the invalidation after the switch.
				case "EACH_10000_Y":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Each_10000_years = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Each_10000_years);
					break;

				case "BRIGHT_BY_K":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Bright_by_plasma_speed = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Bright_by_plasma_speed);
					break;

				case "GRAB_MARKERS":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Grab_markers = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Grab_markers);
					break;

				case "ALL_ELLIPSES":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_All_ellipses = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_All_ellipses);
					break;

				case "START_PROJ_TOGETHER":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Start_proj_together = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Start_proj_together);
					break;

				case "PLASMA_SPEED_ALTER":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Alter_plasma_speed = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Alter_plasma_speed);
					break;

				case "GLOVE":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Glove_all = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Glove_all);
					break;

				case "GLOVE_CUR":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Glove_current = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Glove_current);
					break;

				case "GRAB_GRID":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Grab_to_grid = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Grab_to_grid);
					break;

				case "SCALE_ROTATE_ALL":
					((C_Satellite_param)(THIS.hard_link.Obj.write)).F_Scale_rotate_spirals = !(((C_Satellite_param)(THIS.hard_link.Obj)).F_Scale_rotate_spirals);
					// F_in_construct is saved, forced true while the two labels are retitled, then
					// restored in finally, so the previous value comes back even if a label update
					// throws.
					var LA4ref_bool = ((C_Satellite_param)(THIS.hard_link.Obj)).F_in_construct;
					try {
						((C_Satellite_param)(THIS.hard_link.Obj.write)).F_in_construct = true;
						// When the option is on the labels take localized strings 33 and 34, when
						// off 35 and 36, all offset by the class's first localization item.
						if (((C_Satellite_param)(THIS.hard_link.Obj)).F_Scale_rotate_spirals) {
							((C_Label)((C_Satellite_param)(THIS.hard_link.Obj)).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[33 + C_Satellite_param.First_localize_item_C_Satellite_param]);
							((C_Label)((C_Satellite_param)(THIS.hard_link.Obj)).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[34 + C_Satellite_param.First_localize_item_C_Satellite_param]);
						} else {
							((C_Label)((C_Satellite_param)(THIS.hard_link.Obj)).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[35 + C_Satellite_param.First_localize_item_C_Satellite_param]);
							((C_Label)((C_Satellite_param)(THIS.hard_link.Obj)).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[36 + C_Satellite_param.First_localize_item_C_Satellite_param]);
						}
					} finally {
						((C_Satellite_param)(THIS.hard_link.Obj.write)).F_in_construct = LA4ref_bool;
					}
					break;

				case "DEL_SPIRAL":
					// The prompt shows the combo's text for the current entry; declining returns
					// without invalidating.
					if (!THIS.Do.M_ask("Spiral number " + ((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Text() + " will be deleted. Continue?")) return;
					// The index is read before the deletion so the same position can be reselected
					// afterwards.
					var LA4ref_long_current = ((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current();
					((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Del_struc((int)LA4ref_long_current);
					var LA4ref_Dyn_str = new DynAStr();
					try {
						// Rebuilds the combo labels as 1-based numbers, one per remaining entry,
						// so with 2 entries left it gets "1" and "2". The new selection comes from
						// M_Min1 applied to the old index and the new last index.
						for (long LA4for_count_long = 0L, LA4for_final_long = ((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Count - 1 + 1; LA4for_count_long < LA4for_final_long; ++LA4for_count_long) {
							if ((global_activity_counter = (int)(global_activity_counter - 1)) < 0) check_long_operation();
							LA4ref_Dyn_str.Add(Str((double)(LA4for_count_long + 1L)));
						}
						((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Set_array(LA4ref_Dyn_str);
						((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Select(M_Min1(LA4ref_long_current, ((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Count() - 1L));
					} finally {
						// The temporary string list is cleared in finally, after the combo has
						// received it.
						LA4ref_Dyn_str.Clear();
					}
					break;

				case "MOVE_UP":
					// Moves the selected entry one place up: it clones the entry, deletes it at
					// the current index, inserts the clone at current minus 1 and selects that
					// index. The combo's current index is read again at each step and is
					// reselected only after the insert.
					var LA4ref_Ref_obj = C_Satellite_param.St_satellite_param.New();
					try {
						Object_assign_hard(ref LA4ref_Ref_obj, C_Satellite_param.St_satellite_param.New().Obj);
						Object_assign_hard(ref LA4ref_Ref_obj, ((Structure_any)((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.get_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj);
						// The hard reference count is decremented right after the clone is
						// assigned, and Discard_struct in finally releases the local whether or
						// not the move completes.
						LA4ref_Ref_obj.Ref_dec_hard();
						((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Del_struc((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current());
						((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Insert((int)(((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current() - 1L), ((Structure_any)LA4ref_Ref_obj.Obj).Clone());
						((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Select(((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current() - 1L);
					} finally {
						LA4ref_Ref_obj.Discard_struct();
					}
					break;

				case "MOVE_DOWN":
					// Mirrors MOVE_UP, except that the clone is reinserted at current plus 1 and
					// that index is selected.
					var LA4ref_Ref_obj2 = C_Satellite_param.St_satellite_param.New();
					try {
						Object_assign_hard(ref LA4ref_Ref_obj2, ((Structure_any)((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.get_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone().Obj);
						LA4ref_Ref_obj2.Ref_dec_hard();
						((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Del_struc((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current());
						((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.Insert((int)(((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current() + 1L), ((Structure_any)LA4ref_Ref_obj2.Obj).Clone());
						((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Select(((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current() + 1L);
					} finally {
						LA4ref_Ref_obj2.Discard_struct();
					}
					break;


				}
				((C_Satellite_param)(THIS.hard_link.Obj.write)).F_need_invalidate = true;
				((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).Do.M_Invalidate();
			} catch (OutOfMemoryException LA4ref_ex) {
				// The error is reported through Any_exception; only nested calls (depth above 1)
				// rethrow, so the outermost handler swallows it after reporting.
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
			} catch (TooDeepRecursionException LA4ref_ex) {
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
			} finally {
				Recursion_counter--;
			}
		} }

		/// <summary>
		/// Dispatches on the sender's alias; timers with no case here go to the base handler.
		/// </summary>
		public override void M_timer() { unchecked {
			if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
			Recursion_counter++;
			try {
				switch (THIS.Do.M_sender_alias()) {
				case "TIMER_ACTIVATE_FILTER":
					((C_Timer)(As_obj(THIS.Do.M_sender(), C_Timer.NoneObj_C_Timer.hard_link).Obj)).Do.M_Set_active(false);
					THIS.Do.M_Set_active(((C_Satellite_param)(THIS.hard_link.Obj)).F_Filter_sat);
					break;

				case "TIMER_INVALIDATE":
					// Coalesces repaint requests: the flag set by menu commands, undo and redo is
					// cleared, and the main view is invalidated at most once per tick.
					if (((C_Satellite_param)(THIS.hard_link.Obj)).F_need_invalidate) {
						((C_Satellite_param)(THIS.hard_link.Obj.write)).F_need_invalidate = false;
						((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).Do.M_Invalidate();
					}
					break;

				default:
					base.M_timer();
					break;
				}
			} catch (TooDeepRecursionException LA4ref_ex) {
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
			} finally {
				Recursion_counter--;
			}
		} }

		/// <summary>
		/// Acts on F_Key. With Ctrl held, special code 90 runs redo when Shift is also held and
		/// undo otherwise; without Ctrl, codes 116 and 117 run copy and paste. Returns 0 on every
		/// path.
		/// </summary>
		public override byte M_key_down() { unchecked {
			if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
			Recursion_counter++;
			try {
				var LA4ref_byte = (byte)0;
				if (((C_Form.St_key_info)(((C_Satellite_param)(THIS.hard_link.Obj)).F_Key.Obj)).f_Ctrl) {
					var LA4ref_long = ((C_Form.St_key_info)(((C_Satellite_param)(THIS.hard_link.Obj)).F_Key.Obj)).f_Special;
					if (LA4ref_long == 90L) {
						if (((C_Form.St_key_info)(((C_Satellite_param)(THIS.hard_link.Obj)).F_Key.Obj)).f_Shift)
							THIS.Do.M_Redo();
						else
							THIS.Do.M_Undo();
					}
				} else {
					var LA4ref_long = ((C_Form.St_key_info)(((C_Satellite_param)(THIS.hard_link.Obj)).F_Key.Obj)).f_Special;
					if (116L <= LA4ref_long && LA4ref_long <= 117L) {
						// Subtracting 116 maps the code onto 0 or 1: 116 gives 0 (copy) and 117
						// gives 1 (paste).
						switch ((int)(LA4ref_long - 116L)) {
						case 0:
							THIS.Do.M_copy_to_table();
							break;

						case 1:
							THIS.Do.M_paste_from_table();
							break;


						}
					}
				}
				return LA4ref_byte;
			} catch (TooDeepRecursionException LA4ref_ex) {
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
				return (byte)0;
			} finally {
				Recursion_counter--;
			}
		} }


		/// <summary>
		/// Swaps the selected entry with the top of the undo stack. A clone of the current entry is
		/// pushed onto redo, a clone of the undo top replaces the selected slot, and then that top
		/// is popped. An empty undo stack returns with nothing changed.
		/// </summary>
		public virtual void M_Undo() { unchecked {
			try {
				if (((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_undo.Count == 0) return;
				((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj.write).F_Stack_redo.Add(((Structure_any)((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.get_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone());
				((C_Satellite_param)(THIS.hard_link.Obj.write)).F_All_satellites.set_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current(), ((Structure_any)((Structure_any)((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_undo.get_obj(((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_undo.Count - 1).Obj).Clone().Obj).Clone());
				((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_undo.Del_struc(((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_undo.Count - 1);
				// M_selected_satellite runs after the swap so it sees the restored entry;
				// repainting is left to the flag that TIMER_INVALIDATE checks.
				THIS.Do.M_selected_satellite();
				((C_Satellite_param)(THIS.hard_link.Obj.write)).F_need_invalidate = true;
			} catch (OutOfMemoryException LA4ref_ex) {
				// This method does not change Recursion_counter; it only reads it to decide
				// whether to rethrow.
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
			}
		} }

		/// <summary>
		/// Mirrors M_Undo with the stacks exchanged: a clone of the current entry goes onto undo,
		/// and the top of redo replaces it and is then popped.
		/// </summary>
		public virtual void M_Redo() { unchecked {
			try {
				if (((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_redo.Count == 0) return;
				((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj.write).F_Stack_undo.Add(((Structure_any)((C_Satellite_param)(THIS.hard_link.Obj)).F_All_satellites.get_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current()).Obj).Clone());
				((C_Satellite_param)(THIS.hard_link.Obj.write)).F_All_satellites.set_obj((int)((C_Combo)((C_Satellite_param)(THIS.hard_link.Obj)).F_Satellite_num.Obj).Do.M_Current(), ((Structure_any)((Structure_any)((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_redo.get_obj(((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_redo.Count - 1).Obj).Clone().Obj).Clone());
				((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_redo.Del_struc(((C_Main_plasma_tides)((C_Satellite_param)(THIS.hard_link.Obj)).F_Main_.Obj).F_Stack_redo.Count - 1);
				THIS.Do.M_selected_satellite();
				((C_Satellite_param)(THIS.hard_link.Obj.write)).F_need_invalidate = true;
			} catch (OutOfMemoryException LA4ref_ex) {
				Any_exception(LA4ref_ex);
				if (Recursion_counter > 1) throw;
			}
		} }
	}
}
