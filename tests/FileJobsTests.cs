// Jobs with files: .gal settings saved and loaded, the under-image loaded, the language switched.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL4;
using EvviTor;
using Xunit;
using static Main_plasma_tides.Tests.Program_start;

namespace Main_plasma_tides.Tests {
	/// <summary>
	/// xUnit calls Dispose after every test, so whatever a test changes in the forms from
	/// Program_start.Forms() is put back there.
	/// </summary>
	public class FileJobsTests : System.IDisposable {
		/// <summary>
		/// One temporary folder holds all the tests' .gal, image and .lng files; each test names
		/// its own files and overwrites or deletes them first.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "file_jobs");
		C_Main_plasma_tides main;
		C_Satellite_param param;
		string main_caption, param_caption;
		public FileJobsTests() {
			main = Program_start.Forms();
			param = (C_Satellite_param)main.F_Satellite_param.Obj;
			// The captions are read before a test runs, since a save or an image load puts the
			// file name into them, and Dispose sets these back.
			main_caption = C_AL4_form.M_Get_form_caption(main.F_Handle);
			param_caption = C_AL4_form.M_Get_form_caption(param.F_Handle);
			Directory.CreateDirectory(Dir);
		}
		// back to the galaxy of the start: one default satellite, default edits, no image, the captions of the start
		public void Dispose() {
			Satellites(1);
			param.Do.M_fill_combos();
			param.F_all_languages.Clear();
			param.Do.M_after_CONSTRUCT();
			// Assigning the none bitmap removes the under-image, so Is_none on F_Image holds, as
			// after a cancelled image load.
			AL4_object.Object_assign_hard(ref main.Write.F_Image, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
			main.Write.F_Offset_x = main.Write.F_Offset_y = 0.5;
			main.F_Stack_undo.Clear();
			main.F_Stack_redo.Clear();
			main.Do.M_Set_caption(main_caption);
			param.Do.M_Set_caption(param_caption);
			main.Do.M_Rescale();
		}

		// a user's answer to the next file dialog: the path typed into its file name box and OK, or Cancel if null;
		// given once the dialog has been shown for a tick (Mono's dialog lists the folder meanwhile, as a user waits)
		static void Answer_dialog(string X_Path, System.Action X_Meanwhile = null) {
			// A WinForms timer ticks on the UI thread, so it also runs in the message loop of the
			// modal dialog opened by the next click. That is why it is armed before that click.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 40 };
			Form shown = null;
			t.Tick += (s, e) => {
				// Forms of the program (AL4Form), hidden forms and forms without an OK button are
				// passed over, so only a shown file dialog gets the answer.
				foreach (Form f in Application.OpenForms) {
					if (f is AL4Form || !f.Visible || f.AcceptButton == null) continue;
					// The first tick that finds the dialog only remembers it. The answer comes on
					// a later tick that finds the same form, at least 40 ms after it was shown; a
					// different form starts the wait again.
					if (f != shown) { shown = f; return; }
					// The timer is stopped before anything else, so each Answer_dialog answers a
					// single dialog.
					t.Stop();
					X_Meanwhile?.Invoke();
					if (X_Path == null) { f.CancelButton.PerformClick(); return; }
					Name_box(f).Text = X_Path;
					f.AcceptButton.PerformClick();
					return;
				}
			};
			t.Start();
		}
		static ComboBox Name_box(Control X_C) {
			// The search is depth-first: a combo box is checked itself and not searched inside,
			// and any other control is searched through its children. The first editable
			// (DropDown) combo box found is taken as the name box; the result is null if there is
			// none.
			foreach (Control c in X_C.Controls) {
				ComboBox b = c as ComboBox ?? Name_box(c);
				if (b != null && b.DropDownStyle == ComboBoxStyle.DropDown) return b;
			}
			return null;
		}
		static void Set(Ref_obj X_Edit, string X_Text) { ((C_Edit)X_Edit.Obj).Do.M_Set_text(X_Text); }
		static string Text(Ref_obj X_Edit) { return ((C_Edit)X_Edit.Obj).Do.M_Text(); }
		// the satellites' saved fields, one line each
		string Records() {
			// Joins the fields with ';' in a fixed order, so one comparison covers every saved
			// field of every satellite. A single satellite named Lone with period 50000, SpeedK
			// 0.3 and the rest zero gives "Lone;50000;0;0;0;0;0;0;0;0.3;0;0;0;0;0\n".
			string s = "";
			for (int i = 0; i < param.F_All_satellites.Count; i++) {
				var r = (C_Satellite_param.St_satellite_param)param.F_All_satellites.get_obj(i).Obj;
				s += string.Join(";", r.f_Name, r.f_Period, r.f_Excentricity, r.f_Deviation, r.f_Deviation_final, r.f_Cone_a, r.f_Rotate,
					r.f_Inclin, r.f_StartA, r.f_SpeedK, r.f_FinalK, r.f_Activity, r.f_First_ac, r.f_Last_act, r.f_ArmsColors) + "\n";
			}
			return s;
		}
		// n satellites: the first one kept, the others added by the ADD_SPIRAL "Add" part; the first one current
		void Satellites(int X_N) {
			while (param.F_All_satellites.Count > 1) param.F_All_satellites.Del_struc(param.F_All_satellites.Count - 1);
			// The list is cut to its first satellite above, so the number combo is given the
			// single item "1" to match before any adding.
			Combo(param.F_Satellite_num).Do.M_Set_items("1");
			Combo(param.F_Satellite_num).Do.M_Select(0);
			for (int i = 1; i < X_N; i++) Click(param.F_Add_spiral, 0, 2);
			// Selects the first satellite again after the adds, whatever they left current, so its
			// values are in the edits.
			Combo(param.F_Satellite_num).Do.M_Select(0);
		}
		static bool Same(Ref_obj X_A, Ref_obj X_B) {
			for (int y = 0; y < ((C_Bitmap)X_A.Obj).F_Height; y++)
				for (int x = 0; x < ((C_Bitmap)X_A.Obj).F_Width; x++)
					if (Pixel(X_A, x, y) != Pixel(X_B, x, y)) return false;
			return true;
		}

		[Fact]
		public void Two_satellites_saved_to_a_gal_file_are_loaded_back_with_the_same_values_and_picture() {
			Satellites(2);
			Set(param.F_Edit_name, "Alpha");
			Set(param.F_Inclination, "45");
			// Selecting the second satellite switches the name and orbit edits to it. Box width,
			// mass, image rotation, image scale and Offset_x are galaxy-wide keys in the file, so
			// they are set only once.
			Combo(param.F_Satellite_num).Do.M_Select(1);
			Set(param.F_Edit_name, "Beta = 2");
			Set(param.F_Excentricity, "0.3");
			Set(param.F_Rotate_proj, "90");
			Set(param.F_Plasma_speed, "0.4");
			Combo(param.F_Arm_colors).Do.M_Select(2);
			Set(param.F_Box_width, "120000");
			Set(param.F_Mass_BH, "5000000");
			Set(param.F_Rotate_image, "10");
			Set(param.F_Scale_image, "50");
			main.Write.F_Offset_x = 0.4;
			Combo(param.F_Satellite_num).Do.M_Select(0); // current after the load: the overlay follows the current one
			// The values and the picture are taken before the save, to be compared with those
			// after the load.
			string records = Records();
			Ref_obj picture = Picture();
			string path = Path.Combine(Dir, "two.gal");
			File.Delete(path);
			string caption = C_AL4_form.M_Get_form_caption(param.F_Handle);

			// The answer is armed before the click that opens the dialog. With 0 the click on
			// SAVE_LOAD saves; with 1, further down, it loads.
			Answer_dialog(null); // Cancel writes nothing
			Click(param.F_Save_load, 0, 3);
			Assert.False(File.Exists(path));
			Assert.Equal(caption, C_AL4_form.M_Get_form_caption(param.F_Handle));

			Answer_dialog(path);
			Click(param.F_Save_load, 0, 3);
			Assert.Equal("two - Satellite /galaxy parameters", C_AL4_form.M_Get_form_caption(param.F_Handle));
			string[] lines = File.ReadAllLines(path);
			// Galaxy-wide keys come first in this order, with Offset_y keeping the start's 0.5
			// that Dispose sets. Then comes one "[n]" section per satellite, counting from 1.
			Assert.Equal(new[] { "Box_width=120000", "Count_spirals=2", "Mass_BH=5000000", "Scale_rotate_spirals=false",
				"Offset_x=0.4", "Offset_y=0.5", "Image_rotate=10", "Image_scale=50", "[1]", "Name=Alpha" }, lines.Take(10).ToArray());
			Assert.Contains("[2]", lines);
			Assert.Contains("Name=Beta = 2", lines);
			Assert.Contains("Arms_colors=2", lines);

			// another galaxy, something to undo, then the file loaded
			Satellites(1);
			Set(param.F_Box_width, "1");
			Set(param.F_Mass_BH, "1");
			Set(param.F_Scale_image, "100");
			main.Write.F_Offset_x = 0.5;
			// One entry goes on each stack, so the zero counts after the load show that a load
			// empties both undo and redo.
			main.F_Stack_undo.Add(((Structure_any)param.F_All_satellites.get_obj(0).Obj).Clone());
			main.F_Stack_redo.Add(((Structure_any)param.F_All_satellites.get_obj(0).Obj).Clone());
			Answer_dialog(path);
			Click(param.F_Save_load, 1, 3);
			Assert.Equal(records, Records());
			Assert.Equal(2L, Combo(param.F_Satellite_num).Do.M_Count());
			Assert.Equal("Alpha", Text(param.F_Edit_name));
			Assert.Equal("45", Text(param.F_Inclination));
			Assert.Equal("120000", Text(param.F_Box_width));
			Assert.Equal("5000000", Text(param.F_Mass_BH));
			Assert.Equal("10", Text(param.F_Rotate_image));
			Assert.Equal("50", Text(param.F_Scale_image));
			Assert.Equal(0.4, main.F_Offset_x);
			Assert.Equal(0, main.F_Stack_undo.Count);
			Assert.Equal(0, main.F_Stack_redo.Count);
			Assert.Equal("two - Satellite /galaxy parameters", C_AL4_form.M_Get_form_caption(param.F_Handle));
			Assert.True(Same(picture, Picture()), "the loaded galaxy is drawn as the saved one");
			Combo(param.F_Satellite_num).Do.M_Select(1);
			Assert.Equal("Beta = 2", Text(param.F_Edit_name));
			Assert.Equal("0.3", Text(param.F_Excentricity));
			// Arm colours are saved as the combo index (Arms_colors=2), and the load selects the
			// same item again.
			Assert.Equal(2L, Combo(param.F_Arm_colors).Do.M_Current());
		}

		[Fact]
		public void A_gal_file_with_missing_keys_keeps_the_mass_and_scale_and_reads_zero_for_the_rest() {
			Satellites(3);
			Combo(param.F_Satellite_num).Do.M_Select(2);
			Set(param.F_Mass_BH, "3000000");
			Set(param.F_Scale_image, "70");
			Set(param.F_Rotate_image, "20");
			string path = Path.Combine(Dir, "missing.gal");
			// Written by hand with CRLF line ends and one satellite. It has no Mass_BH,
			// Image_rotate or offsets, Image_scale is 0, and the satellite has only Name, Period
			// and SpeedK.
			File.WriteAllText(path, "Box_width=90000\r\nCount_spirals=1\r\nImage_scale=0\r\n[1]\r\nName=Lone\r\nPeriod=50000\r\nSpeedK=0.3\r\n");
			Answer_dialog(path);
			Click(param.F_Save_load, 1, 3);
			Assert.Equal("90000", Text(param.F_Box_width));
			Assert.Equal("3000000", Text(param.F_Mass_BH)); // no Mass_BH: the current mass stays
			Assert.Equal("70", Text(param.F_Scale_image)); // Image_scale 0: the current scale stays
			// Unlike the mass, an absent Image_rotate is read as 0, and so is the absent Offset_x.
			Assert.Equal("0", Text(param.F_Rotate_image));
			Assert.Equal(0, main.F_Offset_x);
			Assert.Equal(0L, Combo(param.F_Satellite_num).Do.M_Current()); // the old index 2 is past the one satellite
			// Each satellite key the file lacks reads as zero, and the three satellites from
			// before the load are replaced by the file's one.
			Assert.Equal("Lone;50000;0;0;0;0;0;0;0;0.3;0;0;0;0;0\n", Records());
			Assert.Equal("Lone", Text(param.F_Edit_name));
		}

		[Fact]
		public void Each_image_format_is_loaded_as_the_under_image_another_extension_keeps_it_and_Cancel_removes_it() {
			// A 30 by 20 picture, red on its left 15 columns and blue on the rest, is saved below
			// in each format; columns 5 and 25 sit in the two halves.
			using (Bitmap b = new Bitmap(30, 20)) {
				using (Graphics g = Graphics.FromImage(b)) {
					g.Clear(Color.Blue);
					g.FillRectangle(Brushes.Red, 0, 0, 15, 20);
				}
				// The list has upper-case JPEG and both tif and tiff, and each of them has to
				// load.
				foreach (var f in new[] { ("png", ImageFormat.Png), ("bmp", ImageFormat.Bmp), ("gif", ImageFormat.Gif), ("jpg", ImageFormat.Jpeg),
					("JPEG", ImageFormat.Jpeg), ("tif", ImageFormat.Tiff), ("tiff", ImageFormat.Tiff) }) {
					string path = Path.Combine(Dir, "under." + f.Item1);
					b.Save(path, f.Item2);
					Answer_dialog(path);
					C_AL4_form.M_Control_click(param.F_Load_under_image);
					Assert.Equal(30L, ((C_Bitmap)main.F_Image.Obj).F_Width);
					Assert.Equal(20L, ((C_Bitmap)main.F_Image.Obj).F_Height);
					Color left = Pixel(main.F_Image, 5, 10), right = Pixel(main.F_Image, 25, 10);
					// The checks use thresholds rather than exact colours because JPEG is lossy
					// and shifts the colours a little; the message names the format that failed.
					Assert.True(left.R > 200 && left.B < 50 && right.B > 200 && right.R < 50, f.Item1 + ": " + left + " " + right);
					// The under-image caption keeps the extension, unlike the .gal caption.
					Assert.Equal("under." + f.Item1 + " - Emission model of spiral galaxy (tides on satellites of SMBH)", C_AL4_form.M_Get_form_caption(main.F_Handle));
				}
			}
			// The image object is kept so that Assert.Same can show the other extension leaves
			// this very instance in place.
			AL4_object image = main.F_Image.Obj;
			string other = Path.Combine(Dir, "under.txt");
			File.WriteAllText(other, "not an image");
			Answer_dialog(other);
			C_AL4_form.M_Control_click(param.F_Load_under_image);
			Assert.Same(image, main.F_Image.Obj);
			Answer_dialog(null);
			C_AL4_form.M_Control_click(param.F_Load_under_image);
			Assert.True(AL4_system.Is_none(main.F_Image));
		}

		[Fact]
		public void The_under_image_is_drawn_under_the_spirals_scaled_by_SCALE_IMAGE_and_rotated_by_ROTATE_IMAGE() {
			Satellites(1);
			// Two solid 40 by 40 pictures, red and lime, so any pixel of either colour tells which
			// image is drawn.
			string first = Path.Combine(Dir, "red.png"), path = Path.Combine(Dir, "green.png");
			foreach (var f in new[] { (first, Color.Red), (path, Color.Lime) })
				using (Bitmap b = new Bitmap(40, 40)) {
					using (Graphics g = Graphics.FromImage(b)) g.Clear(f.Item2);
					b.Save(f.Item1, ImageFormat.Png);
				}
			Answer_dialog(first);
			C_AL4_form.M_Control_click(param.F_Load_under_image);
			Picture(); // drawn at 100 % and 0 degrees
			Answer_dialog(path, () => Picture()); // the view is drawn again while the dialog is open
			C_AL4_form.M_Control_click(param.F_Load_under_image);
			Bitmap second = Native_bitmap(Picture());
			int red = 0, lime = 0;
			// Every second pixel in both directions is sampled, and only exact red or lime is
			// counted.
			for (int y = 0; y < second.Height; y += 2)
				for (int x = 0; x < second.Width; x += 2) {
					Color c = second.GetPixel(x, y);
					if (c == Color.FromArgb(255, 255, 0, 0)) red++;
					if (c == Color.FromArgb(255, 0, 255, 0)) lime++;
				}
			Assert.True(red == 0 && lime > 100, "the second image drawn: " + lime + " green, " + red + " red");
			Set(param.F_Scale_image, "50");
			// a square image fills the square side x side at the top middle; at 50 % the middle half of it
			Ref_obj half = Picture();
			// s is the shorter side, and the square sits at the top middle, so its centre is cx,
			// cy. With a 600 by 400 view, s is 400 and the centre is 300, 200.
			int w = (int)((C_Bitmap)half.Obj).F_Width, s = (int)System.Math.Min(w, ((C_Bitmap)half.Obj).F_Height), cx = w / 2, cy = s / 2;
			int white = 0;
			// The box of side 2s/5 around the centre lies inside the half-size image, so white
			// there is spiral drawn over it.
			for (int y = cy - s / 5; y < cy + s / 5; y++)
				for (int x = cx - s / 5; x < cx + s / 5; x++) if (Pixel(half, x, y) == Color.FromArgb(255, 255, 255, 255)) white++;
			Assert.True(white > 10, "spiral pixels over the image: " + white);
			Combo(param.F_Show_spirals).Do.M_Select(8); // none
			half = Picture();
			Color green = Color.FromArgb(255, 0, 255, 0), black = Color.FromArgb(255, 0, 0, 0);
			// At 50 % the image reaches s/4 from the centre. With s 400, 80 pixels out (s/5) is
			// inside and green, and 120 (3s/10) is outside and black.
			Assert.Equal(green, Pixel(half, cx - s / 5, cy + s / 5));
			Assert.Equal(black, Pixel(half, cx - 3 * s / 10, cy + 3 * s / 10));
			Set(param.F_Rotate_image, "45");
			Ref_obj turned = Picture();
			// After 45 degrees the square's edges face the diagonals at s/4, which is 100 for s
			// 400. This point is 80·√2, about 113, out along a diagonal, so it is off the image.
			Assert.Equal(black, Pixel(turned, cx - s / 5, cy + s / 5)); // the corner turned away
			// 11s/50 above the centre, 88 for s 400, lies toward the corner now pointing up, which
			// is about 141 away.
			Assert.Equal(green, Pixel(turned, cx, cy - 11 * s / 50)); // the corner turned up
			Answer_dialog(null);
			C_AL4_form.M_Control_click(param.F_Load_under_image);
			Assert.Equal(black, Pixel(Picture(), cx, cy - 11 * s / 50));
		}

		[Fact]
		public void A_language_chosen_in_LIST_LANG_relabels_the_form_is_applied_again_at_start_and_English_brings_the_texts_back() {
			ArrayStr table = new DynAStr();
			C_NATIVE_Localize_str.M_Get_untranslated_strings(table); // the texts in force: English
			string[] english = new string[table.Count];
			for (int i = 0; i < table.Count; i++) english[i] = table.get_str(i);
			string dir = Path.Combine(Dir, "lng");
			Directory.CreateDirectory(dir);
			// A .lng file is a list of lines like "Box_width=Box width, light-years:", and
			// LIST_LANG shows its name without .lng.
			File.WriteAllLines(Path.Combine(dir, "English_EN.lng"), english);
			string[] german = (string[])english.Clone();
			// Only two lines are translated, so the cone angle label stays English after the
			// switch.
			german[System.Array.IndexOf(german, "Box_width=Box width, light-years:")] = "Box_width=Kastenbreite, Lichtjahre:";
			german[System.Array.IndexOf(german, "Period=Period, years:")] = "Period=Umlaufzeit, Jahre:";
			File.WriteAllLines(Path.Combine(dir, "German_DE.lng"), german);
			// The language folder, the saved current_lang and the texts in force are kept so the
			// finally block can put them back even when an assertion fails.
			string old_dir = C_Localize_str.M_Get_directory_lang();
			Ref_obj config = C_Config.M_New_read_config("Multi-spiral-model", 0, "");
			string old_lang = ((C_Config)config.Obj).Do.M_Str("current_lang");
			config.Ref_dec_hard();
			string[] old_texts = (string[])AL4_system.Localize_str.Clone();
			try {
				C_Localize_str.M_Set_directory_lang(dir);
				param.F_all_languages.Clear();
				param.Do.M_after_CONSTRUCT(); // the start lists the directory's languages
				long de = -1;
				for (int i = 0; i < Combo(param.F_List_lang).Do.M_Count(); i++) if (Combo(param.F_List_lang).Do.M_Get_item(i, 0) == "German_DE") de = i;
				// Selecting the item relabels the form at once and writes the language to the
				// config, which is read back below.
				Combo(param.F_List_lang).Do.M_Select(de);
				Assert.Equal("Kastenbreite, Lichtjahre:", Native(param.F_Label_box_width).Text);
				Assert.Equal("Umlaufzeit, Jahre:", Native(param.F_Label_period).Text);
				Assert.Equal("Cone angle (0...90):", Native(param.F_Label_cone_angle).Text);
				config = C_Config.M_New_read_config("Multi-spiral-model", 0, "");
				Assert.Equal("German_DE", ((C_Config)config.Obj).Do.M_Str("current_lang"));
				config.Ref_dec_hard();

				// Going back to the English texts and running the start again stands for a
				// restart, so the German labels can then come only from the config.
				AL4_system.Localize_str = (string[])old_texts.Clone(); // the next start: English texts, then the config
				param.F_all_languages.Clear();
				param.Do.M_after_CONSTRUCT();
				Assert.Equal("German_DE", Combo(param.F_List_lang).Do.M_Text());
				Assert.Equal("Kastenbreite, Lichtjahre:", Native(param.F_Label_box_width).Text);

				// The folder holds only the two languages, so 1 - de is the English entry.
				Combo(param.F_List_lang).Do.M_Select(1 - de);
				Assert.Equal("Box width, light-years:", Native(param.F_Label_box_width).Text);
				Assert.Equal("Period, years:", Native(param.F_Label_period).Text);
			}
			finally {
				AL4_system.Localize_str = old_texts;
				C_Localize_str.M_Set_directory_lang(old_dir);
				// Writing the old current_lang back keeps later starts from opening in German.
				config = C_Config.M_New_write_config("Multi-spiral-model", 0, "");
				((C_Config)config.Obj).Do.M_Set_s("current_lang", old_lang);
				config.Ref_dec_hard();
			}
		}
	}
}
