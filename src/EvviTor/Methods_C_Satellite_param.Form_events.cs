/*
 * Event handlers for the satellite-parameter form. Construction restores the window bounds and
 * builds one satellite record from the edit fields. It then lists the .lng files in the language
 * directory into a combo and reapplies the language stored in the "Multi-spiral-model" config
 * before filling every combo, label and default edit text. The fill methods raise F_in_construct
 * while they change controls and restore its old value afterwards, so M_selection_change ignores
 * the selection events they cause. Move and resize save the bounds under the same keys used at
 * construction. The overridden handlers guard against runaway nesting with
 * AL4_system.Recursion_counter.
 */
namespace EvviTor
{
    using System;
    using AL4;
    using static AL4.ArrayAny;
    using static AL4.AL4_system;
    using static AL4.AL4_object;
    using static EvviTor.C_Satellite_param;
    public partial class
    Methods_C_Satellite_param :
    Methods_C_Form_common
    {

        // Virtual methods to override:

        public virtual void M_button_colors()
        {
            ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_background((0xff008000L));
            ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_foreground((0xff00ffffL));
        }
        /// <summary>
        /// Order matters here: the satellite record reads the edit fields before M_fill_combos
        /// overwrites them with defaults, and localization is loaded before M_fill_combos so the
        /// labels come out in the chosen language.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
  //  erase all_satellites
            Ref_obj new_satellite = C_Satellite_param.St_satellite_param.New();
            // Scratch locals shared by the directory scan and the config lookup; the lists are
            // emptied again in the finally block.
            string str_directory_next = "";
            DynAStr all_directories_next = new DynAStr();
            string str_next = "";
            DynAStr lang_array = new DynAStr();
            string config_file = "Multi-spiral-model";
            // Starts on the none object's hard link so the finally block always has a link to
            // release, even if the config read below never runs.
            Ref_obj current_config = C_Config.NoneObj_C_Config.hard_link;
            long lang_curr = 0;
            string s_item = "";
            try
            {
                // Window setup comes first, before any data is read from the form's fields.
                THIS.Do.M_Show_application_button(true);
                ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_background((0xff008000L));
                ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_foreground((0xff00ffffL));
                // The keys "Multi-spiral", "Param", "*" match those M_moved and M_resize pass to
                // M_Save_bounds, so the form reopens where it was last left.
                THIS.Do.M_Restore_bounds("Multi-spiral", "Param", "*");
                ((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.Clear();
                // Replaces the placeholder record made at declaration. Every field is then copied
                // from an edit box through C_Mathematics.M_Real, except excentricity, which is
                // fixed at 0.5. A clone of the record is appended to F_All_satellites, and the
                // local is discarded in the finally block.
                Object_assign_hard(ref new_satellite, C_Satellite_param.St_satellite_param.New().Obj);
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Period = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Excentricity = 0.5;
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Cone_a = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Cone_angle.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Rotate = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_proj.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Inclin = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Inclination.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_StartA = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Starting_angle.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_SpeedK = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Plasma_speed.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_FinalK = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_plasma_speed.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Deviation = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Deviation_angle.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Deviation_final = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_deviation.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Activity = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Text());
                ((C_Satellite_param.St_satellite_param)new_satellite.Obj.write).f_Last_act = C_Mathematics.M_Real(((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Last_activity.Obj).Do.M_Text());
                ((C_Satellite_param)THIS.hard_link.Obj.write).F_All_satellites.Add(((Structure_any)new_satellite.Obj).Clone());
                // Now localization
                str_directory_next = C_Localize_str.M_Get_directory_lang();
                // Empties the list, since Delete_range with int.MaxValue as the count covers every
                // element, so M_Get_cat fills it from scratch.
                all_directories_next.Delete_range(0, int.MaxValue);
                // The entries are later joined to str_directory_next by plain concatenation, so
                // they are used as names relative to that directory.
                C_File_path.M_Get_cat(all_directories_next, str_directory_next);
                {
                    // The bound is taken once before the loop; the loop only reads the list, so
                    // the count does not change.
                    int FOR_end = (int)all_directories_next.Count;
                    int FOR_index = 0;
                    while (FOR_index < FOR_end)
                    {
                        str_next = all_directories_next[FOR_index];
                        // Shared countdown. Once it drops below zero, check_long_operation is
                        // called, which keeps a long directory scan from running without that
                        // periodic check.
                        global_activity_counter--;
                        if (global_activity_counter < 0)
                            AL4_system.check_long_operation();
                        // The extension test ignores case, so a file named "name_xx.LNG" is
                        // accepted just like "name_xx.lng"; any other entry is skipped.
                        if (string.Equals(C_File_path.M_Ext(str_next), ".lng", StringComparison.OrdinalIgnoreCase))
                        {
                            ((C_Satellite_param)THIS.hard_link.Obj.write).F_all_languages.Add(str_directory_next + str_next);
                            // Both lists get one entry per accepted file in the same order.
                            // F_all_languages holds the full path and lang_array the bare name, so
                            // a combo index also indexes F_all_languages, which M_selection_change
                            // relies on.
                            lang_array.Add(C_File_path.M_Change_ext(str_next, ""));
                        };
                        FOR_index += 1;
                    } // next FOR index
                }
                ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_List_lang.Obj).Do.M_Set_array(lang_array);
                // Reads the config for stored settings; the none-object link held before is
                // replaced here.
                Object_assign_hard(ref current_config, C_Config.M_New_read_config(config_file, 0, "").Obj);
                current_config.Ref_dec_hard();
                if (((C_Config)current_config.Obj).Do.M_Present("current_lang"))
                {
                    // IndexOf returns -1 when the stored name is no longer among the found .lng
                    // files, and the check below then leaves the combo unselected.
                    lang_curr = lang_array.IndexOf(((C_Config)current_config.Obj).Do.M_Str("current_lang"));
                    if (lang_curr >= 0)
                    {
                        ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_List_lang.Obj).Do.M_Select(lang_curr);
                        // The combo text is the file name without extension. Only the part after
                        // "_" is passed on, so an item "Name_xx" localizes with "xx".
                        s_item = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_List_lang.Obj).Do.M_Text();
                        C_Localize_str.M_Localize(C_String_functions.M_After(s_item, "_"), "", false);
                    };
                };
                // Runs after M_Localize so every label text is taken from the freshly loaded
                // strings.
                THIS.Do.M_fill_combos();
            }
            catch (OutOfMemoryException TempExc)
            {
                // Out-of-memory is reported first. It is rethrown when this call is nested inside
                // another guarded handler, otherwise the method just returns.
                Any_exception(TempExc);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return;
            }
            finally
            {
                // Cleanup runs on every path, including the early return from the catch block.
                new_satellite.Discard_struct();
                all_directories_next.Clear();
                lang_array.Clear();
                current_config.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Rebuilds the two list combos from the localized string table, sets every label text,
        /// resets the three combos to their first item and the edit boxes to fixed defaults, then
        /// picks the rotate/scale label pair. All of this runs with F_in_construct raised, so no
        /// selection handler reacts to it.
        /// </summary>
        public virtual void M_fill_combos()
        {
            // Temporary lists are handed to FixAStr.new_FixAStr below and released together in the
            // finally block.
            System.Collections.Generic.List<ArrayAny> temp_lists_ = allocate_list_temps();
            DynAStr my_combo = new DynAStr();
            long current = 0;
            try
            {
                // The old flag value is restored in finally rather than set to false, so a call
                // made during construction leaves the flag raised for its caller.
                bool save_2 = ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct;
                try
                {
                    ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = true;
                    // Localize_str entries are addressed as offsets from
                    // First_localize_item_C_Satellite_param. Offsets 0 to 8 give the nine
                    // show-spiral entries, 9 to 16 the eight arm-colour entries, 17 to 32 the
                    // label and button texts, and 33 to 36 the rotate/scale labels.
                    my_combo.Add(Localize_str[First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[1 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[2 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[3 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[4 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[5 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[6 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[7 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[8 + First_localize_item_C_Satellite_param]);
                    // The current index is read before the array is replaced and reselected
                    // afterwards. Later in this block the same combo is set to index 0 anyway.
                    current = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Show_spirals.Obj).Do.M_Current();
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Show_spirals.Obj).Do.M_Set_array(FixAStr.new_FixAStr(temp_lists_, 
                    my_combo, 0, my_combo.Count - 1));
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Show_spirals.Obj).Do.M_Select(current);

                    // Same save-and-reselect step for the arm-colour combo, which then gets the
                    // eight entries at offsets 9 to 16.
                    current = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj).Do.M_Current();
                    // The same list is reused, so it must be emptied before the second combo's
                    // entries are added.
                    my_combo.Clear();
                    my_combo.Add(Localize_str[9 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[10 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[11 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[12 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[13 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[14 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[15 + First_localize_item_C_Satellite_param]);
                    my_combo.Add(Localize_str[16 + First_localize_item_C_Satellite_param]);
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj).Do.M_Set_array(FixAStr.new_FixAStr(temp_lists_, 
                    my_combo, 0, my_combo.Count - 1));
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj).Do.M_Select(current);

                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_LabelXLang.Obj).Do.M_Set_text("Language (" + Localize_str[17 + 
                            First_localize_item_C_Satellite_param]
                    + "):");
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_LabelShow.Obj).Do.M_Set_text(Localize_str[18 + First_localize_item_C_Satellite_param
                    ]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_LabelSelectSpiral.Obj).Do.M_Set_text(Localize_str[19 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_box_width.Obj).Do.M_Set_text(Localize_str[20 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_period.Obj).Do.M_Set_text(Localize_str[21 + First_localize_item_C_Satellite_param
                    ]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_LabelName.Obj).Do.M_Set_text("Name:");
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_cone_angle.Obj).Do.M_Set_text(Localize_str[22 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_rotate_proj.Obj).Do.M_Set_text(Localize_str[23 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_inclination.Obj).Do.M_Set_text(Localize_str[24 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_starting_a.Obj).Do.M_Set_text(Localize_str[25 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_plasma_speed.Obj).Do.M_Set_text(Localize_str[26 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_final_k.Obj).Do.M_Set_text(Localize_str[27 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_LabelArmColors.Obj).Do.M_Set_text(Localize_str[28 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_activity_time.Obj).Do.M_Set_text(Localize_str[29 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_last_activity.Obj).Do.M_Set_text(Localize_str[30 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Memo)((C_Satellite_param)THIS.hard_link.Obj).F_LabelHint1.Obj).Do.M_Set_text(Localize_str[31 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Button)((C_Satellite_param)THIS.hard_link.Obj).F_Load_under_image.Obj).Do.M_Set_text(Localize_str[32 + 
                            First_localize_item_C_Satellite_param]);
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Show_spirals.Obj).Do.M_Select(0);
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj).Do.M_Select(0);
                    ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Select(0);
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Set_text("");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Box_width.Obj).Do.M_Set_text("100000");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Period_rot.Obj).Do.M_Set_text("100000");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Excentricity.Obj).Do.M_Set_text("0.5");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Mass_BH.Obj).Do.M_Set_text("4270000");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Plasma_speed.Obj).Do.M_Set_text("0.2");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_plasma_speed.Obj).Do.M_Set_text("");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Deviation_angle.Obj).Do.M_Set_text("30");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Final_deviation.Obj).Do.M_Set_text("60");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Cone_angle.Obj).Do.M_Set_text("90");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_proj.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Inclination.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Starting_angle.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Activity_time.Obj).Do.M_Set_text("200000");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_First_activity.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Last_activity.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Rotate_image.Obj).Do.M_Set_text("0");
                    ((C_Edit)((C_Satellite_param)THIS.hard_link.Obj).F_Scale_image.Obj).Do.M_Set_text("100");
                }
                finally
                {
                    ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = save_2;
                }
                // Second guarded section with the same body as M_Fill_scale_rotate, saving and
                // restoring the flag on its own.
                bool save = ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct;
                try
                {
                    ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = true;
                    // The flag chooses between two text pairs: offsets 33 and 34 when it is set,
                    // 35 and 36 otherwise.
                    if (((C_Satellite_param)THIS.hard_link.Obj).F_Scale_rotate_spirals)
                    {
                        ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[33 + 
                                First_localize_item_C_Satellite_param]);
                        ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[34 + 
                                First_localize_item_C_Satellite_param]);
                    }
                    else
                    {
                        ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[35 + 
                                First_localize_item_C_Satellite_param]);
                        ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[36 + 
                                First_localize_item_C_Satellite_param]);
                    };
                }
                finally
                {
                    ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = save;
                }
            }
            catch (OutOfMemoryException TempExc)
            {
                // Same out-of-memory handling as in M_after_CONSTRUCT: report it, rethrow when
                // nested, otherwise return.
                Any_exception(TempExc);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return;
            }
            finally
            {
                // Empties the reused list and hands back the temporary lists whether or not
                // filling succeeded.
                my_combo.Clear();
                release_temp_lists(temp_lists_);
            }
        }
        /// <summary>
        /// Refreshes only the rotate and scale label texts from the current F_Scale_rotate_spirals
        /// value, using the same offsets as the end of M_fill_combos.
        /// </summary>
        public virtual void M_Fill_scale_rotate()
        {
            // The flag is raised around the label update and then restored to its earlier value,
            // so nesting inside another guarded section keeps that section's state.
            bool save = ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct;
            try
            {
                ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = true;
                if (((C_Satellite_param)THIS.hard_link.Obj).F_Scale_rotate_spirals)
                {
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[33 + First_localize_item_C_Satellite_param
                    ]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[34 + 
                            First_localize_item_C_Satellite_param]);
                }
                else
                {
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_RotateImage.Obj).Do.M_Set_text(Localize_str[35 + First_localize_item_C_Satellite_param
                    ]);
                    ((C_Label)((C_Satellite_param)THIS.hard_link.Obj).F_Label_ScaleImage.Obj).Do.M_Set_text(Localize_str[36 + 
                            First_localize_item_C_Satellite_param]);
                };
            }
            finally
            {
                ((C_Satellite_param)THIS.hard_link.Obj.write).F_in_construct = save;
            }
        }

        // overriden methods from ancestors:

        public override void M_moved()
        {
            // Guard shared by all the overridden handlers: fail once nesting passes
            // Max_recursion_deep, otherwise count this level. The finally block undoes the count
            // on every exit.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            // Incremented only after the check, so the counter equals the number of guarded
            // handlers currently active.
            AL4_system.Recursion_counter++;
            try
            {
                // Stores the new position under the keys that M_after_CONSTRUCT restores from.
                THIS.Do.M_Save_bounds("Multi-spiral", "Param", "*");
            }
            catch (TooDeepRecursionException TempExc)
            {
                Any_exception(TempExc);
                // The counter is still raised here, because finally has not run yet. A value above
                // 1 therefore means an outer guarded handler is active and the exception is passed
                // up to it. Only the outermost level swallows it after reporting.
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return;
            }
            finally
            {
                // Runs on normal return, early return and rethrow alike, keeping the counter
                // balanced.
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Resizing saves the bounds exactly as moving does, so both position and size persist.
        /// </summary>
        public override void M_resize()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                // Same keys as M_moved, so the last move or resize wins.
                THIS.Do.M_Save_bounds("Multi-spiral", "Param", "*");
            }
            catch (TooDeepRecursionException TempExc)
            {
                Any_exception(TempExc);
                // Rethrow when nested, as in M_moved.
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return;
            }
            finally
            {
                // Balances the increment on every exit path.
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Closing this form also closes the main form. The result is 1 when the close call returns
        /// and 0 when a too-deep recursion is swallowed at the outermost level.
        /// </summary>
        public override byte M_closing()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Defaults to 0; set to 1 before the close call and returned right after it.
            byte Result = 0;
            try
            {
                // Set before M_Close, but returned only if M_Close completes. Any other exception
                // from it propagates without a result.
                Result = 1;
                ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Close();
                return Result;
            }
            catch (TooDeepRecursionException TempExc)
            {
                // Nested levels rethrow; only the outermost level returns 0.
                Any_exception(TempExc);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0;
            }
            finally
            {
                // Counter restored after either return.
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Dispatches on the alias of the control that raised the change: language, satellite
        /// number or arm colours. In every case that is not skipped, the main form is then
        /// invalidated so it redraws.
        /// </summary>
        public override void M_selection_change()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            string s_item = "";
            Ref_obj current_config = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                // Ignores changes made while the form fills itself or while a spiral is being set.
                // The finally block still decrements the counter on this early return.
                if (((C_Satellite_param)THIS.hard_link.Obj).F_setting_spiral || ((C_Satellite_param)THIS.hard_link.Obj).F_in_construct)
                    return;
                // -1 means no known alias. That value and SHOW_SPIRALS (1) have no case below, so
                // for them only the redraw happens.
                int FOR_switch = -1;
                string FOR_switch_value = THIS.Do.M_sender_alias();
                if (FOR_switch_value == "LIST_LANG")
                    FOR_switch = 0;
                else if (FOR_switch_value == "SHOW_SPIRALS")
                    FOR_switch = 1;
                else if (FOR_switch_value == "SATELLITE_NUM")
                    FOR_switch = 2;
                else if (FOR_switch_value == "ARM_COLORS")
                    FOR_switch = 3;
                // Cases: 0 = language combo, 2 = satellite combo, 3 = arm-colour combo.
                switch (FOR_switch)
                {
                    // The combo index selects the full path from F_all_languages, which was filled
                    // in the same order as the combo's items.
                    case 0:
                        ((C_Satellite_param)THIS.hard_link.Obj.write).F_current_lang = (((C_Satellite_param)THIS.hard_link.Obj).F_all_languages[
                            (int)((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_List_lang.Obj).Do.M_Current()
                        ]);
                        // The language directory is set to the folder of the chosen file before
                        // localizing, so M_Localize looks there.
                        C_Localize_str.M_Set_directory_lang(C_File_path.M_Extract_path(((C_Satellite_param)THIS.hard_link.Obj).F_current_lang))
                        ;
                        // Same "_" suffix rule as at construction: the text after the underscore
                        // names the language.
                        s_item = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_List_lang.Obj).Do.M_Text();
                        C_Localize_str.M_Localize(C_String_functions.M_After(s_item, "_"), "", false);
                        // Refills every combo and label in the new language; its F_in_construct
                        // guard keeps this refill from re-entering the handler.
                        THIS.Do.M_fill_combos();
                        // The write config stores the full combo text. At the next construction it
                        // is matched against lang_array with IndexOf, which compares it with the
                        // bare file names.
                        Object_assign_hard(ref current_config, C_Config.M_New_write_config(
                        "Multi-spiral-model", 0, "").Obj);
                        // Drops the extra count taken on assignment; the finally block releases
                        // the link again.
                        current_config.Ref_dec_hard();
                        ((C_Config)current_config.Obj).Do.M_Set_s("current_lang", s_item);
                        break;
                    // Loads the chosen satellite into the form. The main form's undo and redo
                    // stacks are then cleared, so no earlier steps can be replayed onto the newly
                    // selected satellite.
                    case 2:
                        THIS.Do.M_selected_satellite();
                        ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Stack_undo.Clear();
                        ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).F_Stack_redo.Clear();
                        break;
                    // Stores the arm-colour combo index in the satellite record whose position
                    // matches the satellite combo's current index in F_All_satellites.
                    case 3:
                        if (!((C_Satellite_param)THIS.hard_link.Obj).F_setting_spiral)
                            ((C_Satellite_param.St_satellite_param)((C_Satellite_param)THIS.hard_link.Obj).F_All_satellites.get_obj(
                            (int)((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Satellite_num.Obj).Do.M_Current()
                            ).Obj.write).f_ArmsColors = ((C_Combo)((C_Satellite_param)THIS.hard_link.Obj).F_Arm_colors.Obj).Do.M_Current()
                            ;
                        // After any case the main form is invalidated so the change is drawn.
                        break;
                }
                ((C_Main_plasma_tides)((C_Satellite_param)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Invalidate();
            }
            catch (TooDeepRecursionException TempExc)
            {
                // Nested calls rethrow; the outermost level reports the exception and returns.
                Any_exception(TempExc);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return;
            }
            finally
            {
                // Counter decrement and config release run on every exit, including the early
                // return for construction or spiral setting.
                AL4_system.Recursion_counter--;
                // Releases the config link, which is still the none-object link unless the
                // language case replaced it.
                current_config.Ref_dec_hard();
            }
        }
    }
}
