/*
 * Lets the user edit designer, store and per-user defaults on an admin page and write them back.
 * Init fills the controls from DesignerGlobals.Defaults, the store settings and the current user's
 * saved settings. The three store size lists are copied into working collections, and
 * activeSizeList points at whichever one the size category combo selects. Add, update and remove
 * all edit activeSizeList and the list box together, then re-sort. Nothing reaches the store until
 * SaveChanges, and CancelChanges reloads everything from the sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;


using Torriro.Common.Admin;
using Torriro.Common.UI;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Controls; 

using Torriro.Designer.Business;

namespace Torriro.Common.Admin
{
	public partial class SettingsDefaults : BaseAdmin
	{
		/// <summary>
		/// Shared designer defaults object; SaveSettings writes to it in place and then persists
		/// it.
		/// </summary>
		private DesignerSettings settings;
		/// <summary>
		/// A separate instance loaded for the current user ID; on save the same flag is also copied
		/// to CurrentUser.Settings and CoreGlobals.
		/// </summary>
		private UserSettings userSettings;
		private StoreSettings storeSettings;
		private System.Windows.Forms.ListBox lbxSizes;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblSizeCategory;
		private System.Windows.Forms.Label lblWidth;
		/// <summary>
		/// Not a copy: it refers to one of openings, outside or sheet, so edits through it change
		/// that collection directly.
		/// </summary>
		private System.Collections.Specialized.StringCollection activeSizeList;
		/// <summary>
		/// Working copies of the store's opening, outer and sheet size lists, rebuilt on every
		/// LoadSettings and written back only by SaveSettings.
		/// </summary>
		private System.Collections.Specialized.StringCollection openings;
		private System.Collections.Specialized.StringCollection outside;
		private System.Collections.Specialized.StringCollection sheet;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox cbHideDavinci;
		private WizButton wbtnDelete;
		private WizButton wbtnSizesUpdate;
		private ComboBox cboSizeCategory;
		private WizButton wbtnSizesAdd;
		private WizUpDown2 wudWidth;
		private WizUpDown2 wudHeight;
		private CheckBox cbInstallDesktopIcon;
		private CheckBox cbSilentInstall;
		private System.Windows.Forms.CheckBox cbInstallStartupLink;
		private WizButton btnReveal1;
		private WizUpDown2 edReveal6;
		private System.Windows.Forms.Label lblReveals6;
		private WizUpDown2 edReveal5;
		private System.Windows.Forms.Label lblReveals5;
		private WizUpDown2 edReveal4;
		private System.Windows.Forms.Label lblReveals4;
		private WizUpDown2 edReveal3;
		private System.Windows.Forms.Label lblReveals3;
		private WizUpDown2 edReveal2;
		private System.Windows.Forms.Label lblReveals2;
		private System.Windows.Forms.Label lblReveals1;
		private ComboBox cbLayerDirection;
		private System.Windows.Forms.Label lblLayerDirection;
		private WizButton btnFlushLogs;
		private System.Windows.Forms.CheckBox cbOpeningSizeFirst;
		private System.Windows.Forms.Label lblBordersOrder;
		private ComboBox cboBorderOrder;
		private WizGroupBox gbMatDefaults;
		private WizGroupBox gbStandardSizes;
		private WizGroupBox gbReveals;
		private WizGroupBox gbScreens;
		private WizGroupBox gbImages;
		private CheckBox cbGetScaleOnFileLoad;
		private CheckBox cbLimitImageSize;
		private WizUpDown2 edMaxImageDimension;
		private Label lblMaxImageDimension;
		private RadioButton rbScreenAuto;
		private RadioButton rbScreenPrev;
        private WizGroupBox gbCreatorMode;
        private CheckBox cbHideCreatorMode;
		private Label lblPixels;
        private WizGroupBox gbLaunch;
        private RadioButton rbLaunchEdit;
        private RadioButton rbLaunchCut;
        private Label lblActionTaken;

        /// <summary>
        /// Runs InitializeComponent first so the up-down controls exist when
        /// SetMetricUpDownIncrements walks this form.
        /// </summary>
        public SettingsDefaults()
		{
			InitializeComponent();

			settings = DesignerGlobals.Defaults;

            userSettings = new UserSettings();
            ((Settings)userSettings).Load(CommonGlobals.CurrentUserID.Value);

            storeSettings = CommonGlobals.Store.Settings;

            frmWizBaseForm.SetMetricUpDownIncrements(this); 
		} 

		private void LoadCaptions()
		{
			this.wbtnDelete.Text = Localization.GetLocaleString(11044);
			this.wbtnSizesUpdate.Text = Localization.GetLocaleString(1452);
			this.cboSizeCategory.Items.Clear();
			// The third entry maps to index 2, which FillActiveSizeList binds to sheet and
			// SortSizeList exempts from rotation and sorting.
			this.cboSizeCategory.Items.AddRange(new object[] { Localization.GetLocaleString(1173), Localization.GetLocaleString(1089), "Sheet" });
			this.wbtnSizesAdd.Text = Localization.GetLocaleString(15006);
			this.lblHeight.Text = Localization.GetLocaleString(1051) + ":";
			this.lblSizeCategory.Text = Localization.GetLocaleString(15007) + ":";
			this.lblWidth.Text = Localization.GetLocaleString(1154) + ":";
			this.btnReveal1.Text = Localization.GetLocaleString(535);
			this.lblLayerDirection.Text = Localization.GetLocaleString(1210) + ":";
			this.cbHideDavinci.Text = Localization.GetLocaleString(1798);
			this.cbInstallDesktopIcon.Text = Localization.GetLocaleString(1793);
			this.cbSilentInstall.Text = Localization.GetLocaleString(1795);
			this.cbInstallStartupLink.Text = Localization.GetLocaleString(1794);
			this.cbGetScaleOnFileLoad.Text = Localization.GetLocaleString(17696);
			this.cbLimitImageSize.Text = Localization.GetLocaleString(17698);
			this.lblMaxImageDimension.Text = Localization.GetLocaleString(17699) + ":";
			this.lblPixels.Text = Localization.GetLocaleString(17702);
			this.btnFlushLogs.Text = Localization.GetLocaleString(18221);
			this.cbOpeningSizeFirst.Text = Localization.GetLocaleString(18222);
			this.lblBordersOrder.Text = Localization.GetLocaleString(1530) + ":";
			this.gbMatDefaults.Text = Localization.GetLocaleString(18227) + ":";
			this.gbStandardSizes.Text = Localization.GetLocaleString(15005) + ":";
			this.gbReveals.Text = Localization.GetLocaleString(1112) + ":";
			this.gbScreens.Text = Localization.GetLocaleString(18490) + ":";
			this.gbImages.Text = Localization.GetLocaleString(17513) + ":";
            this.rbScreenAuto.Text = Localization.GetLocaleString(18491);
            this.rbScreenPrev.Text = Localization.GetLocaleString(17202);
            this.gbLaunch.Text = Localization.GetLocaleString(17201)+":";
            this.lblActionTaken.Text = Localization.GetLocaleString(17200);
            rbLaunchEdit.Text = Localization.GetLocaleString(1461);
            rbLaunchCut.Text = Localization.GetLocaleString(1613);
            gbCreatorMode.Text = Localization.GetLocaleString(17203)+":";
            cbHideCreatorMode.Text = Localization.GetLocaleString(17204);
        }

		public override void Init()
		{
			LoadCaptions();
			LoadSettings();
		}

		public override void SaveChanges()
		{
			SaveSettings();
		}

		public override void CancelChanges()
		{
			LoadSettings();
			FillActiveSizeList();
		}

		private void LoadSettings()
		{
			// Raised while controls are filled in code, so the ValueChanged handlers that these
			// assignments fire run with the flag set.
			IsLoading = true;

			activeSizeList = new System.Collections.Specialized.StringCollection();
			openings = new System.Collections.Specialized.StringCollection();
			outside = new System.Collections.Specialized.StringCollection();
			sheet = new System.Collections.Specialized.StringCollection();

			List<string> borderOrderCaptions = new List<string>();
			List<string> layerDirectionCaptions = new List<string>();

			// Adds one caption for BottomTopSides and another for every other value, in enum
			// order, so a caption's index is its enum's position.
			foreach (BordersOrder order in Enum.GetValues(typeof(BordersOrder)))
			{
				if (order == BordersOrder.BottomTopSides)
				{
					borderOrderCaptions.Add(Localization.GetLocaleString(18684));
				}
				else
				{
					borderOrderCaptions.Add(Localization.GetLocaleString(18685));
				}
			}

			// Relies on each enum value's number equalling its position, because SelectedIndex is
			// later set from Convert.ToInt32 and read back by casting.
			cboBorderOrder.DataSource = borderOrderCaptions;

			foreach (LayerDirection direction in Enum.GetValues(typeof(LayerDirection)))
			{
				if (direction == LayerDirection.TopDown)
				{
					layerDirectionCaptions.Add(Localization.GetLocaleString(18557));
				}
				else
				{
					layerDirectionCaptions.Add(Localization.GetLocaleString(18558));
				}
			}

			cbLayerDirection.DataSource = layerDirectionCaptions;

			// Opening sizes go into the list box here. Setting SelectedIndex to 0 below fires
			// cboSizeCategory_SelectedIndexChanged only if the index actually changes; when it
			// does, the box is cleared and refilled from the new openings.
			this.lbxSizes.Items.Clear();

			foreach (string size in CommonGlobals.Store.Settings.Sizes.OpeningSizes)
			{
				openings.Add(size);
				lbxSizes.Items.Add(size);
			}

			foreach (string size in CommonGlobals.Store.Settings.Sizes.OuterSizes)
			{
				outside.Add(size);
			}

			foreach (string size in CommonGlobals.Store.Settings.Sizes.SheetSizes)
			{
				sheet.Add(size);
			}

			cboSizeCategory.SelectedIndex = 0;
			
			// Reveal editors 2 to 6 map to reveal slots 0 to 4; btnReveal1 is disabled and is
			// never loaded or saved.
			edReveal2.Value = settings.Reveals[0];
			edReveal3.Value = settings.Reveals[1];
			edReveal4.Value = settings.Reveals[2];
			edReveal5.Value = settings.Reveals[3];
			edReveal6.Value = settings.Reveals[4];

			cbOpeningSizeFirst.Checked = settings.OpeningSizeFirst;

			cboBorderOrder.SelectedIndex = Convert.ToInt32(settings.BordersOrdering);
			cbLayerDirection.SelectedIndex = Convert.ToInt32(settings.LayerDir);

		    // Exactly one radio button is checked, so the other clears itself as part of the same
		    // group.
		    if (userSettings.AutoMaximizeScreens)
		    {
		        rbScreenAuto.Checked = true;
		    }
		    else
		    {
		        rbScreenPrev.Checked = true;
		    }

			SetLayerNumberLabels();

            gbCreatorMode.Visible = TWizLicense.HasCreatorMode;
            cbHideCreatorMode.Checked = settings.HideCreatorMode;
            // If LaunchMode is neither Edit nor Cut, both buttons stay unchecked, and a later save
            // stores Cut.
            rbLaunchEdit.Checked = (settings.LaunchMode == LaunchMode.Edit);
            rbLaunchCut.Checked = (settings.LaunchMode == LaunchMode.Cut);

            cbGetScaleOnFileLoad.Checked = settings.GetImageScaleOnFileLoad;
			// Setting Checked fires cbLimitImageSize_CheckedChanged, which brings the dimension
			// editor's Enabled state in line with the loaded value.
			cbLimitImageSize.Checked = storeSettings.StoreSetup.LimitImageSize;
			edMaxImageDimension.Value = storeSettings.StoreSetup.MaxImageDimension;

			IsLoading = false;
		}

		/// <summary>
		/// The three store size lists are cleared and refilled from the working copies and the
		/// image size limit is set, then the store is saved, before the designer settings are written.
		/// </summary>
		private void SaveSettings()
		{
			CommonGlobals.Store.Settings.Sizes.OuterSizes.Clear();

			foreach (string i in outside)
			{
				CommonGlobals.Store.Settings.Sizes.OuterSizes.Add(i);
			}

			CommonGlobals.Store.Settings.Sizes.OpeningSizes.Clear();

			foreach (string i in openings)
			{
				CommonGlobals.Store.Settings.Sizes.OpeningSizes.Add(i);
			}

			CommonGlobals.Store.Settings.Sizes.SheetSizes.Clear();

			foreach (string i in sheet)
			{
				CommonGlobals.Store.Settings.Sizes.SheetSizes.Add(i);
			}

			settings.OpeningSizeFirst = cbOpeningSizeFirst.Checked;

			settings.BordersOrdering = (BordersOrder)cboBorderOrder.SelectedIndex;
			settings.LayerDir = (LayerDirection)cbLayerDirection.SelectedIndex;
			settings.SetReveal(0, edReveal2.Value);
			settings.SetReveal(1, edReveal3.Value);
			settings.SetReveal(2, edReveal4.Value);
			settings.SetReveal(3, edReveal5.Value);
			settings.SetReveal(4, edReveal6.Value);

			settings.GetImageScaleOnFileLoad = cbGetScaleOnFileLoad.Checked;
            settings.HideCreatorMode = cbHideCreatorMode.Checked;
		    settings.LaunchMode = rbLaunchEdit.Checked ? Designer.Business.LaunchMode.Edit : Designer.Business.LaunchMode.Cut;

			storeSettings.StoreSetup.LimitImageSize = cbLimitImageSize.Checked;
			storeSettings.StoreSetup.MaxImageDimension = (int)edMaxImageDimension.Value;
            // The store is saved before the designer settings and the user settings, so a failure
            // in SaveStore stops the later writes.
            CommonGlobals.Store.SaveStore(true);
            
			settings.SaveDesignerSettings();

			userSettings.AutoMaximizeScreens = rbScreenAuto.Checked;
            ((Settings)userSettings).Save(CommonGlobals.CurrentUserID.Value);
		    // Copies the flag into the live user and the core globals so the running session uses
		    // the new value without reloading.
		    CommonGlobals.CurrentUser.Settings.AutoMaximizeScreens = rbScreenAuto.Checked;
		    CoreGlobals.AutoMaximizeScreens = rbScreenAuto.Checked;
		}


		/// <summary>
		/// Disables/enables controls contained within this admin form.
		/// </summary>
		public override void DisableControls(bool disable)
		{
			// Touches only direct children, the group boxes and the loose controls; nested
			// controls follow their group box's Enabled state. Passing false also enables
			// btnFlushLogs, which the designer created disabled.
			foreach (Control c in Controls)
			{
				c.Enabled = !disable;
			}
		}

		/// <summary>
		/// Repoints activeSizeList at the chosen category and mirrors its entries into the list
		/// box.
		/// </summary>
		private void cboSizeCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.lbxSizes.Items.Clear();

			FillActiveSizeList();

			foreach (string i in activeSizeList)
			{
				this.lbxSizes.Items.Add(i);
			}
		}

		/// <summary>
		/// Index -1, as when the combo has been cleared, gives null, and the add, update and remove
		/// handlers then return without doing anything.
		/// </summary>
		private void FillActiveSizeList()
		{
			switch (cboSizeCategory.SelectedIndex)
			{
				case 0:
					activeSizeList = openings;
					break;
				
                case 1:
					activeSizeList = outside;
					break;
				
                case 2:
					activeSizeList = sheet;
					break;
				
                default:
					activeSizeList = null;
					break;
			}
		}

		private void lbxSizes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbxSizes.SelectedItem != null)
			{
				float w = 0;
				float h = 0;

				// Parses the selected size string into the width and height editors so that Update
				// can change them.
				Localization.GetSizesFromString(lbxSizes.SelectedItem.ToString(), out w, out h);

				wudWidth.Value = w;
				wudHeight.Value = h;
			}
		}

		private void wbtnSizesAdd_Click(object sender, System.EventArgs e)
		{
			if (activeSizeList == null)
			{
				return;
			}
			else
			{
				string s = Localization.SizeToString((decimal)wudWidth.Value, (decimal)wudHeight.Value);

				// With nothing selected the new size is appended; otherwise it goes in just before
				// the selection. For opening and outer sizes the sort that follows overrides this
				// position.
				if (lbxSizes.SelectedIndex == -1)
				{
					activeSizeList.Add(s);
					this.lbxSizes.Items.Add(s);
				}
				else
				{
					activeSizeList.Insert(lbxSizes.SelectedIndex, s);
					this.lbxSizes.Items.Insert(lbxSizes.SelectedIndex, s);
				}

				SortSizeList();

				ValueChanged(sender, e);
			}
		}

		private void wbtnSizesUpdate_Click(object sender, System.EventArgs e)
		{
			if (activeSizeList == null || this.lbxSizes.SelectedIndex == -1)
			{
				return;
			}
			else
			{
				string s = Localization.SizeToString((decimal)wudWidth.Value, (decimal)wudHeight.Value);

				// The working list and the list box share indices, so the same index replaces the
				// entry in both.
				activeSizeList[lbxSizes.SelectedIndex] = s;
				this.lbxSizes.Items[lbxSizes.SelectedIndex] = s;
				
                SortSizeList();

				ValueChanged(sender, e);
			}
		}

		private void wbtnDelete_Click(object sender, System.EventArgs e)
		{
			if (activeSizeList == null || lbxSizes.SelectedIndex == -1)
			{
				return;
			}
			else
			{
				// Removes the selected entry from both the working list and the list box at the
				// same index, keeping them aligned.
				activeSizeList.RemoveAt(lbxSizes.SelectedIndex);
				this.lbxSizes.Items.RemoveAt(lbxSizes.SelectedIndex);

				SortSizeList();

				ValueChanged(sender, e);
			}
		}

		/// <summary>
		/// A width/height pair ordered by width first and then by height, used for sorting and
		/// duplicate checks.
		/// </summary>
		[System.Diagnostics.DebuggerDisplayAttribute("{w}, {h}")]
		struct Pair
		{
			public float w;
			
			public float h; 

			public static bool operator > (Pair lhs, Pair rhs) 
			{
				return (lhs.w > rhs.w) || ((lhs.w == rhs.w) && (lhs.h > rhs.h)); 
			}
			
			public static bool operator < (Pair lhs, Pair rhs) 
			{ 
				return (lhs.w < rhs.w) || ((lhs.w == rhs.w) && (lhs.h < rhs.h)); 
			}

			public static bool operator == (Pair lhs, Pair rhs)
			{ 
				return lhs.Equals(rhs); 
			}
			
			public static bool operator != (Pair lhs, Pair rhs) 
			{ 
				return !lhs.Equals(rhs); 
			}

			public override bool Equals(Object obj) 
			{
				Pair rhs = (Pair)obj;
				return (w == rhs.w) && (h == rhs.h);
			}

			public override int GetHashCode() 
			{ 
				return this.ToString().GetHashCode(); 
			}
		}

		/// <summary>
		/// Rebuilds activeSizeList and the list box from the parsed pairs, keeping the earlier
		/// selection if its size survives. For opening and outer sizes each pair is turned so that
		/// width is at most height, then sorted. For example, 10 by 8, 5 by 7 and 8 by 10 become
		/// 8x10, 5x7, 8x10, sort to 5x7, 8x10, 8x10, and end up as 5x7, 8x10.
		/// </summary>
		private void SortSizeList()
		{
			int sel = -1;
			float selW = 0;
			float selH = 0;

			if (lbxSizes.SelectedItem != null)
			{
				Localization.GetSizesFromString(lbxSizes.SelectedItem.ToString(), out selW, out selH);
			}

			// Sheet sizes (index 2) keep their orientation and order, so only adjacent duplicates
			// are removed.
			bool rotate = cboSizeCategory.SelectedIndex != 2;
			
			// The remembered selection is turned the same way as the list, so it can still match
			// the normalized entry later.
			if (rotate && (selW > selH))
			{
				float t = selW;
				
				selW = selH;
				
				selH = t;
			}

			Pair[] list = new Pair[activeSizeList.Count];
			int i, usedCount;
			
			for (i = 0; i < activeSizeList.Count; i++)
			{
				Localization.GetSizesFromString(activeSizeList[i], out list[i].w, out list[i].h);
				
				if (rotate && (list[i].w > list[i].h))
				{
					float t = list[i].w;
					
					list[i].w = list[i].h;
					
					list[i].h = t;
				}
			}

			if (rotate)
			{
				// Insertion sort starting from the second value, it's faster for partially sorted list 
				for (i = 1; i < list.Length; i++) 
				{
					// Get the value (do not swap)
					Pair T = list[i];
					int j;
					
					// Iterate down
					for (j = i - 1; (j >= 0) && (list[j] > T); j--)
					{
						// Move everything down
						list[j + 1] = list[j];
					}
					
					// put the value back into the spot
					list[j + 1] = T;
				}
			}

			// Removes adjacent duplicate pairs
			usedCount = list.Length;

			// Each time two neighbours are equal, the rest of the list shifts left by one and i
			// stays put, so runs of three or more collapse too. For example, a, b, b, b, c leaves
			// usedCount at 3 with a, b, c.
			for (i = 0; i < usedCount - 1; )
			{
				if (list[i + 1] == list[i])
				{
					for (int j = i + 1; j < usedCount - 1; j++)
					{
						list[j] = list[j + 1];
					}

					// usedCount is the count of entries still in use. Entries at index usedCount and
					// above are left over from the shifts and are never written back.
					usedCount--;
				}
				else
				{
					i++;
				}
			}

			// Clear the list in set
			activeSizeList.Clear();
			lbxSizes.Items.Clear();

			// Add the sorted into it.
			lbxSizes.BeginUpdate();
			
			for (i = 0; i < usedCount; i++)
			{
				string s = Localization.SizeToString((decimal)list[i].w, (decimal)list[i].h);
                
				activeSizeList.Add(s); 
				lbxSizes.Items.Add(s);
				
				// If several entries match, the last one wins. If none matches, sel stays -1 and
				// the selection is cleared.
				if ((list[i].w == selW) && (list[i].h == selH))
				{
					sel = i;
				}
			}
			
			lbxSizes.EndUpdate();

			lbxSizes.SelectedIndex = sel;
			if (sel > -1)
			{
				// Puts the selected size back into the editors, turned if it was normalized, so it
				// matches the list entry.
				wudWidth.Value = selW;
				wudHeight.Value = selH;
			}
		}

		private void SetLayerNumberLabels()
		{
		}

		/// <summary>
		/// Every edit control and size button goes through here to report the page as changed.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			OnRecordChanged();
		}

		/// <summary>
		/// Opens the help console for this page when help is requested.
		/// </summary>
		private void SettingsDefaults_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52100));
		}

		private void cbRememberImportCategory_CheckedChanged(object sender, EventArgs e)
		{
			OnRecordChanged();
		}

		/// <summary>
		/// The maximum-dimension label and editor can be used only while the limit is checked.
		/// </summary>
		private void cbLimitImageSize_CheckedChanged(object sender, EventArgs e)
		{
			lblMaxImageDimension.Enabled = cbLimitImageSize.Checked;
			edMaxImageDimension.Enabled = cbLimitImageSize.Checked;

			ValueChanged(sender, e);
		}
	}
} 
