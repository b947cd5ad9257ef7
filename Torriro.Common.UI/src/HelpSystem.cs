/*
 * Opens help for a topic ID, either online or from local HTML pages. LaunchHelpConsole first
 * checks connectivity. When online, it uses MapToNewId to turn the topic ID into a page number in
 * the online help space. When offline, it looks for a local file named after the unmapped topic
 * ID. ExePath supplies the startup folder for ManualsPath. The other launch methods either pass a
 * localized topic ID through LaunchHelpConsole or open a fixed page directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using Torriro.Common.Core;

namespace Torriro.Common.UI
{
	public class HelpSystem
	{
		/// <summary>
		/// Set once when the type is initialized, as the startup folder plus "Manuals". ExePath
		/// already ends in a backslash, so no separator is added, and the result has no trailing
		/// backslash.
		/// </summary>
		static string manualsPath = ExePath + "Manuals";

		#region Public Methods
		public static void LaunchHelpConsole(string pageID)
		{
			// The connectivity check alone decides between the online and the local path. The
			// local file is never tried as a fallback when online.
			if (IPConnectionCheck.Instance.Check())
			{
				string url = "https://help.vendor.example/wiki/spaces/FrameShop7x/";
				// Unmapped IDs give an empty string, and the browser then opens the root of the
				// help space instead of a specific page.
				var newId = MapToNewId(pageID);
				if(newId != String.Empty)
                {
					url = url + "pages/" + newId;
                }
                Process.Start(url);
			}
			else 
			{
				// The offline path uses the original topic ID, not the mapped number. For example,
				// "cut_screen" becomes "<wiz path>\HelpSystem\cut_screen.htm".
				string helpFileName = Localization.GetWizPath() + "\\HelpSystem\\" + pageID + ".htm";
				if(File.Exists(helpFileName))
				{
					Process.Start("file://" + helpFileName);
				}
				else
				{
					// If no local page exists, a localized error with a Hand icon is shown and
					// nothing is opened.
					MessageBox.Show(
						Localization.GetLocaleString(18891), 
						Localization.GetLocaleString(18703), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}
		public static void LaunchHelpVersionInfo()
		{
			// The topic ID itself comes from the localization table, so the version-info page can
			// differ per locale.
			LaunchHelpConsole(Localization.GetLocaleString(50030));
		}
        public static void LaunchKnowledgeBase()
        {
            // Opens a fixed knowledge-base page with no connectivity check, unlike
            // LaunchHelpConsole.
            Process.Start("https://help.vendor.example/wiki/spaces/KB/overview?homepageId=229492");
        }

		#endregion

		#region Public Properties
		/// <summary>
		/// Re-reads Application.StartupPath on each call and appends a backslash, so callers can
		/// concatenate file names directly.
		/// </summary>
		public static string ExePath { get { return Application.StartupPath + "\\"; } }
		public static string ManualsPath { get { return manualsPath; } }

		/// <summary>
		/// Case-sensitive exact match on the old topic ID. Several keys share one page number, such
		/// as "cut_screen", "preview_tab" and "cutpreview_manual", so the mapping cannot be
		/// reversed.
		/// </summary>
		static private string MapToNewId(string oldId)
        {
            switch (oldId)
            {
                case "browse1":
					return "1681588294";
				case "design_editor_screen":
					return "1663515539";
				case "visualize_editor_screen":
					return "1663725103";
				case "new_openings_screen":
					return "1663515618";
				case "openings_tab___editor":
					return "1663516697";
				case "properties_tab___editor":
					return "1663517674";
				case "alignment_tab___editor":
					return "1663520816";
				case "advanced_tab___editor":
					return "1663521231";
				case "options___editor":
					return "1663521530";
				case "options___visualize":
					return "1663727462";
				case "release_notes":
					return "1663500657";
				case "matboard_properties":
					return "1663517895";
				case "template_opening_properties":
					return "1663517674";
				case "cutart_properties":
					return "1663518621";
				case "lettermat_properties":
					return "1663518873";
				case "ttf_properties":
					return "1663519061";
				case "v_groove_properties":
					return "1663518366";
				case "deboss_properties":
					return "1663519213";
				case "pen_properties":
					return "1663519449";
				case "vinyl_properties":
					return "1663519717";
				case "grouped_template_properties":
					return "67962164";
				case "borders_properties":
					return "1663520483";
				case "guides_properties":
					return "1663520632";
				case "tape_measure_properties":
					return "1663710160";
				case "single":
					return "1663515718";
				case "multi":
					return "1663515967";
				case "array":
					return "1663516134";
				case "grouped_merged_properties":
					return "65898237";
				case "crease_properties":
					return "1663519958";
				case "content":
					return "1663698557";
				case "cut_screen":
					return "1663505971";
				case "license_screen":
					return "1663508889";
				case "license_expiration":
					return "1663509045";
				case "configurations_screen":
					return "1663570366";
				case "troubleshooting_button":
					return "1663597699";
				case "configurations_for_45_degree_cartridge":
					return "1663572871";
				case "configurations_for_45_plus_degree_cartridge":
					return "1663575252";
				case "configurations_for_52_degree_cartridge":
					return "1663577586";
				case "configurations_for_90_degree_cartridge":
					return "1663579915";
				case "configurations_for_deboss_cartridge":
					return "1663581567";
				case "configurations_for_pen_cartridge":
					return "1663582572";
				case "configurations_for_vinyl_cartridge":
					return "1663582909";
				case "configurations_for_crease_cartridge":
					return "1663583227";
				case "configurations_for_45_degree_front_cartridge":
					return "1678114926";
				case "default1s":
					return "1663500937";
				case "editor1":
					return "1663501170";
				case "cutting":
					return "1663501841";
				case "categories":
					return "131760704";
				case "localization":
					return "1663503165";
				case "connection":
					return "1663503274";
				case "employees":
					return "131760892";
				case "roles":
					return "132120961";
				case "customers":
					return "1663503652";
				case "images_tab":
					return "1663725271";
				case "art_regions_tab":
					return "1663726190";
				case "mats_and_frames_tab":
					return "1663726582";
				case "preview_tab":
					return "1663505971";
				case "box":
					return "1663566661";
				case "trace_manual":
					return "1663708331";
				case "trace_menu_bar":
					return "1663708503";
				case "trace_and_draw_tab1":
					return "1663711054";
				case "set_bevels_tab":
					return "1663714000";
				case "order_cuts_tab1":
					return "1663714483";
				case "vectorize":
					return "1663714931";
				case "image_vectorize":
					return "1687683220";
				case "tools_section":
					return "1663716142";
				case "nestingmanual":
					return "1663706549";
				case "nesting_sheets":
					return "1663707771";
				case "nesting_options":
					return "1663707814";
				case "nesting_cut_order":
					return "1663706549";
				case "nesting_zoom":
					return "1663708066";
				case "nesting_status":
					return "1663708178";
				case "box_1__telescoping_lid_box":
					return "1663568084";
				case "box_2__corner_protector":
					return "1663568283";
				case "box_3__tuck_top_box":
					return "1663568427";
				case "box_4__sliding_sleeves":
					return "1663568536";
				case "box_5__storage_box":
					return "1663568705";
				case "box_6__snap_bottom_box":
					return "1663568829";
				case "box_7__locking_tab_folding_box":
					return "1663568953";
				case "box_8_clam_shell":
					return "1663569137";
				case "admin_vendors_details":
					return "1663503881";
				case "admin_vendors_subscription":
					return "1663504024";
				case "admin_vendors_updates":
					return "132121148";
				case "admin_products_mats":
					return "1663504556";
				case "admin_products_frames":
					return "1663504351";
				case "designer_manual":
					return "1663515539";
				case "visualization_manual":
					return "1663724079";
				case "cutpreview_manual":
					return "1663505971";
				case "browse_manual":
					return "1663569306";
				case "admin_manual":
					return "1663500704";
			}
			// The empty string is the "not mapped" signal that LaunchHelpConsole tests against
			// String.Empty.
			return "";
		}
        #endregion
    }
}
