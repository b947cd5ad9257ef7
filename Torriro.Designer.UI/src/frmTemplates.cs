/*
 * Lets the user pick a design template from thumbnail lists on basic, plugin and ornamental tabs,
 * and returns the pick through TemplateID and Canceled. The constructor builds the tabs from the
 * skip flags, loads the tab matching the starting template's style, and records which tab and item
 * frmTemplates_Shown should show. Each tab change clears the list view and image list and refills
 * them from one of three loaders. isLoading keeps tab changes made by code from reloading the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Torriro.Common;
using System.Drawing;
using System.Windows.Forms;
using Torriro.CutEngine;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;
using Torriro.Plugins;
using Torriro.Plugins.Templates;
using Torriro.Common.Business;
using Torriro.CutEngine.Business;

namespace Torriro.Designer.UI
{
	public class frmTemplates : frmWizBaseForm
	{
		/// <summary>
		/// For enabling certain tabs only, like ornaments.
		/// </summary>
		private enum TemplateTab
		{
			Basic,
			Plugin,
			Ornamental
		}

		public Guid TemplateID { get { return templateID; } }
		public bool Canceled { get { return canceled; } }

		/// <summary>
		/// Passes false for skipOrnaments and excludeQuad, so the ornament tab appears and template
		/// 111 may be listed.
		/// </summary>
		public frmTemplates(Guid templateID, bool skipNormal, bool skipMixed, bool skipQuad, bool skipVG) :
			this(templateID, skipNormal, skipMixed, skipQuad, skipVG, false, false)
		{
			// Nothing here	
		}

		public frmTemplates(Guid templateID, bool skipNormal, bool skipMixed, bool skipQuad, bool skipVG, bool skipOrnaments) :
			this(templateID, skipNormal, skipMixed, skipQuad, skipVG, skipOrnaments, false)
		{
			// Nothing here	
		}

		/// <summary>
		/// Skipping all four classic kinds leaves only the Ornamental tab, and the constructor's
		/// all-skipped test opens it with no starting template.
		/// </summary>
		public frmTemplates(bool ornamentsOnly) :
			this(Guid.Empty, true, true, true, true, false, false)
		{
			// Nothing here	
		}

		/// <summary>
		/// Set while code moves tabsMenu.SelectedIndex, so tabsMenu_SelectionChanged does not
		/// reload the list.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Computed in the constructor and applied by frmTemplates_Shown.
		/// </summary>
		private int initPageIndex;
		private int initTemplateIndex;
		/// <summary>
		/// SkipTemplate matches these against each classic template's own flags; skipMixed and
		/// skipQuad also filter plugin templates.
		/// </summary>
		private bool skipNormal;
		private bool skipMixed;
		private bool skipQuad;
		private bool skipVG;
		private bool skipOrnaments;
		private bool excludeQuad;

		private IContainer components;
		private WizPanel pnlTemplates;
		private WizButton btnCancel;
		private ListView lvTemplates;
		private ImageList imageList;
		private WizTabSet tabsMenu;

		/// <summary>
		/// Not returned through this form's dialog result, so sent back as properties.
		/// </summary>
		private Guid templateID = Guid.Empty;
		/// <summary>
		/// Stays true unless a list item is chosen, so any other close reports a cancel and leaves
		/// templateID unchanged.
		/// </summary>
		private bool canceled = true;

		///  Style
		private Color backgroundColor = Color.FromArgb(211, 209, 197);

		/// <summary>
		/// LoadCaptions has to run before ChangeTab, because ChangeTab selects a tab only when
		/// tabsMenu holds enough tabs.
		/// </summary>
		public frmTemplates(Guid templateID, bool skipNormal, bool skipMixed, bool skipQuad, bool skipVG, bool skipOrnaments, bool excludeQuad)
		{
			InitializeComponent();

			this.templateID = templateID;
			this.skipNormal = skipNormal;
			this.skipMixed = skipMixed;
			this.skipQuad = skipQuad;
			this.skipVG = skipVG;
			this.skipOrnaments = skipOrnaments;
			this.excludeQuad = excludeQuad;

			LoadCaptions();

			var style = TemplateUtil.PrimaryStyleFromID(templateID);

			// Opens the ornament list for an ornamental starting template, or when ornaments are
			// allowed and all four classic kinds are skipped.
			if(style == TemplateStyle.Ornamental
				|| (!skipOrnaments && skipNormal && skipMixed && skipQuad && skipVG))
			{
				ChangeTab(TemplateTab.Ornamental);
			}
			else if(style == TemplateStyle.Plugin)
			{
				ChangeTab(TemplateTab.Plugin);
			}
			else
			{
				ChangeTab(TemplateTab.Basic);
			}

			// Saving offsets for servicing the _Shown event.
			initTemplateIndex = FindTemplateIndex(templateID);
			// Group tags hold a TemplateTab value, which is mapped to the position of the tab
			// carrying that value. With an empty list this falls back to page 0.
			initPageIndex = initTemplateIndex < lvTemplates.Items.Count ? Framework.ToInt(lvTemplates.Items[initTemplateIndex].Group.Tag) : 0;
			// Both tags go through the same ToInt conversion, so a match finds the tab carrying
			// the group's TemplateTab. With only the Ornamental tab present, that tab is found at
			// position 0. Without a match, the converted value stays.
			for(int i = 0; i < tabsMenu.Items.Count; i++)
			{
				if(Framework.ToInt(tabsMenu.Items[i].Tag) == initPageIndex)
				{
					initPageIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// The list was already filled in the constructor, so the tab is set under isLoading to
		/// avoid a reload. EnsureVisible scrolls to the starting item, or to item 0 if that
		/// template was not found.
		/// </summary>
		private void frmTemplates_Shown(object sender, EventArgs e)
		{
			isLoading = true;
			tabsMenu.SelectedIndex = initPageIndex;
			isLoading = false;

			if(lvTemplates.Items.Count > 0)
			{
				lvTemplates.EnsureVisible(initTemplateIndex);
			}
		}

		//========================================================================================
		// Load Captions based on language
		//----------------------------------------------------------------------------------------
		public void LoadCaptions()
		{
			Text = Localization.GetLocaleString(1136);		//	Choose Template 
			tabsMenu.Text = "wizTabSet1";
			btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);		//	Cancel

			// Clearing first lets repeated calls rebuild the tabs without duplicates.
			tabsMenu.ClearTabs();

			// Standard and Enhanced are added as a pair, so when present they hold positions 0 and
			// 1.
			if(!skipNormal ||
				!skipMixed ||
				!skipQuad ||
				!skipVG)
			{
				tabsMenu.AddTab(Localization.GetLocaleString(1011), TemplateTab.Basic); // Standard
				tabsMenu.AddTab("Enhanced", TemplateTab.Plugin);
			}

			if(!skipOrnaments)
			{
				tabsMenu.AddTab(Localization.GetLocaleString(18306), TemplateTab.Ornamental); //Ornamental
			}
		}

		// make the images for the template list
		private void LoadTemplateBitmaps(TemplateTab currentTab)
		{
			// Clearing the images along with the items restarts image positions at 0, matching the
			// indexes the loaders assign.
			imageList.Images.Clear();
			lvTemplates.Items.Clear();
			lvTemplates.Groups.Clear();

			switch(currentTab)
			{
				case TemplateTab.Basic:
				LoadClassicTemplateBitmaps();
				break;

				case TemplateTab.Plugin:
				LoadPluginTemplateBitmaps();
				break;

				case TemplateTab.Ornamental:
				LoadOrnamentalTemplateBitmaps();
				break;
			}
		}

		private void LoadClassicTemplateBitmaps()
		{
			int groupID;
			int origGroup;
			int groupIndex;
			ListViewItem lvi;

			ListViewGroup lvgGroup = null;

			int[] sortedIDs = DesignerGlobals.Templates.TemplateIDs;

			// IDs are grouped by hundreds: (float)215 / 100 truncates to 2. A new group opens when
			// that number exceeds the count of groups made so far. With ascending IDs 101, 105 and
			// 203, the first two fill group 1 and 203 opens group 2.
			for(int i = 0; i < sortedIDs.Length; i++)
			{
				// get the group (integer division to drop remainder)
				groupID = Framework.ToInt(Math.Truncate((float)sortedIDs[i] / 100));

				// is this a new group?
				if(lvgGroup == null || groupID > lvTemplates.Groups.Count)
				{
					// add the new group
					string groupName = Localization.GetLocaleString(17581) + groupID;
					// The group is made before the bitmap and skip checks, so it can stay empty;
					// its caption is locale string 17581 followed by the number.
					lvgGroup = new ListViewGroup(groupName, groupName);
					origGroup = lvTemplates.Groups.Add(lvgGroup);
					lvTemplates.Groups[origGroup].Tag = TemplateTab.Basic;
				}

				if(DesignerGlobals.TemplateBitmaps.ContainsKey(WizTemplates.IDToGuid(sortedIDs[i])) && DesignerGlobals.TemplateBitmaps[WizTemplates.IDToGuid(sortedIDs[i])] != null)
				{
					if(SkipTemplate(sortedIDs[i]))
					{
						continue;
					}

					// Don't add 1:1 template to list if excludeQuad is true
					if(sortedIDs[i] == 111 && excludeQuad)
					{
						continue;
					}
					// groupIndex receives the new image's position, which is used as the item's
					// image index; backgroundColor is treated as transparent in the thumbnail.
					groupIndex = imageList.Images.Add(DesignerGlobals.TemplateBitmaps[WizTemplates.IDToGuid(sortedIDs[i])], backgroundColor);
					lvi = new ListViewItem(Localization.GetLocaleString(DesignerGlobals.Templates[sortedIDs[i]].ResourceId), groupIndex, lvgGroup);
					lvi.Tag = WizTemplates.IDToGuid(sortedIDs[i]);
					lvTemplates.Items.Add(lvi);
				}
			}
		}

		private void LoadPluginTemplateBitmaps()
		{
			ListViewGroup lvgGroup = null;
			ListViewItem lvi;

			int origIndex = -1;
			int origGroup = -1;

			List<(TemplatePluginBase, RepositoryRec)> templates = PluginManager.GetPluginsHelper().TemplatePluginsWithRepositories;

			// Sorting in place by repository directory name, then by template code, ignoring case,
			// puts each repository's templates in one run, so each repository gets one group as
			// long as no two repositories share a directory name.
			templates.Sort(delegate((TemplatePluginBase, RepositoryRec) t1, (TemplatePluginBase, RepositoryRec) t2)
			{
				var result = string.Compare(Path.GetFileNameWithoutExtension(t1.Item2.DirectoryName), Path.GetFileNameWithoutExtension(t2.Item2.DirectoryName), true);

				if(result == 0)
				{
					result = string.Compare(t1.Item1.TemplateCode, t2.Item1.TemplateCode, true);
				}

				return result;
			});

			List<ListViewItem> pluginTemplates = new List<ListViewItem>();

			Guid previousRepositoryId = Guid.Empty;

			//  process templates from plugins
			for(int i = 0; i < templates.Count; i++)
			{
				// Plugin templates are checked against the mixed and quad filters only.
				if(templates[i].Item1.SkipMixed && skipMixed)
				{
					continue;
				}

				if(templates[i].Item1.SkipQuad && skipQuad)
				{
					continue;
				}

				if(DesignerGlobals.TemplateBitmaps.ContainsKey(templates[i].Item1.ID) && (DesignerGlobals.TemplateBitmaps[templates[i].Item1.ID] != null))
				{
					//  Create repository list group node for each repository.
					if(previousRepositoryId != templates[i].Item2.Id || lvgGroup == null)
					{
						lvgGroup = new ListViewGroup(Path.GetFileNameWithoutExtension(templates[i].Item2.DirectoryPath));
						origGroup = lvTemplates.Groups.Add(lvgGroup);

						previousRepositoryId = templates[i].Item2.Id;

						lvTemplates.Groups[origGroup].Tag = TemplateTab.Plugin;
					}

					origIndex = imageList.Images.Add(DesignerGlobals.TemplateBitmaps[templates[i].Item1.ID], backgroundColor);
					lvi = new ListViewItem(Localization.GetLocaleString(templates[i].Item1.ResourceID), origIndex, lvgGroup);
					lvi.Tag = templates[i].Item1.ID;

					pluginTemplates.Add(lvi);
				}
			}

			// All items are added in one call after every group exists.
			lvTemplates.Items.AddRange(pluginTemplates.ToArray());
		}

		private void LoadOrnamentalTemplateBitmaps()
		{
			ListViewGroup lvgGroup = null;
			ListViewItem lvi;

			int origIndex = -1;
			int origGroup = -1;

			// Ornaments keep the order they are returned in, so a repository whose entries are not
			// adjacent opens more than one group.
			List<(OrnamentsTemplate, RepositoryRec)> templates = OrnamentsTemplate.GetTemplatesWithRepositories();

			Guid previousRepositoryId = Guid.Empty;

			List<ListViewItem> ornamentTemplates = new List<ListViewItem>();

			//  process ornament templates
			for(int i = 0; i < templates.Count; i++)
			{
				if(DesignerGlobals.TemplateBitmaps.ContainsKey(templates[i].Item1.Id) && (DesignerGlobals.TemplateBitmaps[templates[i].Item1.Id] != null))
				{
					// An ornament with no repository joins the previous group, or an unnamed group if
					// none has been opened yet.
					if(templates[i].Item2 != null)
					{
						//  Create repository list group node for each repository.
						if(previousRepositoryId != templates[i].Item2.Id || lvgGroup == null)
						{
							lvgGroup = new ListViewGroup(Path.GetFileNameWithoutExtension(templates[i].Item2.DirectoryPath));
							origGroup = lvTemplates.Groups.Add(lvgGroup);

							previousRepositoryId = templates[i].Item2.Id;

							lvTemplates.Groups[origGroup].Tag = TemplateTab.Ornamental;
						}
					}
					else if(lvgGroup == null)
					{
						lvgGroup = new ListViewGroup(string.Empty);
						origGroup = lvTemplates.Groups.Add(lvgGroup);

						lvTemplates.Groups[origGroup].Tag = TemplateTab.Ornamental;
					}

					origIndex = imageList.Images.Add(DesignerGlobals.TemplateBitmaps[templates[i].Item1.Id], backgroundColor);

					// Find returns the first entry with this Id, which is the current one unless
					// an earlier entry shares it. The item text is Name, not a locale string.
					var template = templates.Find(orn => orn.Item1.Id == templates[i].Item1.Id).Item1;

					if(template != null)
					{
						lvi = new ListViewItem(template.Name, origIndex, lvgGroup);
						lvi.Tag = template.Id;

						ornamentTemplates.Add(lvi);
					}
				}
			}

			lvTemplates.Items.AddRange(ornamentTemplates.ToArray());
		}

		/// <summary>
		/// Hides a classic template when a caller flag and the template's flag of the same kind are
		/// both set. skipQuad together with SkipQuad hides it; skipQuad alone does not.
		/// </summary>
		private bool SkipTemplate(int id)
		{
			WizTemplateData templateData = DesignerGlobals.Templates[id];

			if(skipNormal && templateData.SkipNormal)
			{
				return true;
			}

			if(skipMixed && templateData.SkipMixed)
			{
				return true;
			}

			if(skipQuad && templateData.SkipQuad)
			{
				return true;
			}

			if(skipVG && templateData.SkipVG)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the item's position in lvTemplates.Items, or 0 when no item carries the Guid or
		/// the list is empty. The cast needs every Tag to be a Guid, which is how the loaders set
		/// them.
		/// </summary>
		private int FindTemplateIndex(Guid templateID)
		{
			foreach(ListViewGroup lvGroup in lvTemplates.Groups)
			{
				foreach(ListViewItem lvItem in lvGroup.Items)
				{
					if((Guid)(lvItem.Tag) == templateID)
					{
						return lvItem.Index;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Reloads the list, then moves the highlight under isLoading so the SelectionChanged event
		/// does not call ChangeTab again. Positions 1 and 2 fit when all three tabs exist. With
		/// fewer tabs, the count checks can leave the selection for frmTemplates_Shown to set.
		/// </summary>
		private void ChangeTab(TemplateTab tab)
		{
			LoadTemplateBitmaps(tab);

			isLoading = true;

			switch(tab)
			{
				case TemplateTab.Plugin:
				if(tabsMenu.Items.Count > 1)
				{
					tabsMenu.SelectedIndex = 1;
				}
				break;

				case TemplateTab.Ornamental:

				if(tabsMenu.Items.Count > 2)
				{
					tabsMenu.SelectedIndex = 2;
				}
				break;

				default:

				if(tabsMenu.Items.Count > 0)
				{
					tabsMenu.SelectedIndex = 0;
				}
				break;
			}
			isLoading = false;
		}

		/// <summary>
		/// Leaves canceled true and TemplateID as given to the constructor.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Accepts left clicks only. The item under the pointer becomes the choice, its Guid tag is
		/// parsed back from text, and the form closes with OK.
		/// </summary>
		private void lvTemplates_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
			{
				return;
			}

			foreach(ListViewItem item in this.lvTemplates.Items)
			{
				if(item.Bounds.Contains(e.Location))
				{
					string guid = item.Tag.ToString();
					templateID = Framework.ToGuid(guid);
					canceled = false;
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		/// <summary>
		/// Closes without setting DialogResult, so the choice is read from Canceled and TemplateID.
		/// </summary>
		private void lvTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(lvTemplates.SelectedIndices.Count == 0)
			{
				return;
			}

			string guid = this.lvTemplates.Items[this.lvTemplates.SelectedIndices[0]].Tag.ToString();
			templateID = Framework.ToGuid(guid);
			canceled = false;
			Close();
		}

		/// <summary>
		/// Ignores changes made by code and indexes outside the tab list, such as -1.
		/// </summary>
		private void tabsMenu_SelectionChanged(object sender, EventArgs e)
		{
			if(isLoading || tabsMenu.SelectedIndex < 0 || tabsMenu.SelectedIndex >= tabsMenu.Items.Count)
			{
				return;
			}

			ChangeTab((TemplateTab)tabsMenu.Items[tabsMenu.SelectedIndex].Tag);
		}

		/// <summary>
		/// Shows a hand cursor over an item and the default elsewhere, setting it only when it
		/// changes.
		/// </summary>
		private void lvTemplates_MouseMove(object sender, MouseEventArgs e)
		{
			var over = lvTemplates.GetItemAt(e.Location.X, e.Location.Y);
			Cursor cursor = over != null ? Cursors.Hand : Cursors.Default;

			if(lvTemplates.Cursor != cursor)
			{
				lvTemplates.Cursor = cursor;
			}
		}

		private void lvTemplates_Leave(object sender, EventArgs e)
		{
			if(lvTemplates.Cursor != Cursors.Default)
			{
				lvTemplates.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// imageList belongs to components, so disposing components releases it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list view uses imageList for both large and small icons, at 144 by 180 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTemplates));
			this.pnlTemplates = new WizPanel();
			this.tabsMenu = new WizTabSet();
			this.btnCancel = new WizButton();
			this.lvTemplates = new ListView();
			this.imageList = new ImageList(this.components);
			this.pnlTemplates.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new Point(955, 6);
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new Point(912, 6);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new Point(907, 6);
			// 
			// btnSysHelp
			// 
			this.btnSysHelp.Location = new Point(861, 6);
			// 
			// pnlTemplates
			// 
			this.pnlTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlTemplates.BackColor = Color.FromArgb(213, 210, 206);
			this.pnlTemplates.Caption = "";
			this.pnlTemplates.Controls.Add(this.tabsMenu);
			this.pnlTemplates.Controls.Add(this.btnCancel);
			this.pnlTemplates.Controls.Add(this.lvTemplates);
			this.pnlTemplates.Location = new Point(4, 37);
			this.pnlTemplates.Margin = new Padding(2);
			this.pnlTemplates.Name = "pnlTemplates";
			this.pnlTemplates.Padding = new Padding(5, 19, 5, 5);
			this.pnlTemplates.PanelType = WizPanelType.Rounded;
			this.pnlTemplates.Radius = 10;
			this.pnlTemplates.Size = new Size(1008, 685);
			this.pnlTemplates.TabIndex = 0;
			// 
			// tabsMenu
			// 
			this.tabsMenu.AllowUnseenTabs = false;
			this.tabsMenu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tabsMenu.Location = new Point(8, 8);
			this.tabsMenu.Name = "tabsMenu";
			this.tabsMenu.Orientation = WizTabSet.TabOrientation.Horizontal;
			this.tabsMenu.SelectedIndex = -1;
			this.tabsMenu.ShowCloseTabButton = false;
			this.tabsMenu.Size = new Size(891, 26);
			this.tabsMenu.StartMargin = 0;
			this.tabsMenu.Style = WizViewerStyle.Normal;
			this.tabsMenu.TabIndex = 34;
			this.tabsMenu.Text = "wizTabSet1";
			this.tabsMenu.SelectionChanged += new EventHandler(this.tabsMenu_SelectionChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.BtnGlyph = null;
			this.btnCancel.BtnImage = null;
			this.btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
			this.btnCancel.Checked = false;
			this.btnCancel.CornerHighlightColor = Color.Empty;
			this.btnCancel.Cursor = Cursors.Hand;
			this.btnCancel.DialogResult = DialogResult.None;
			this.btnCancel.FillColor = Color.White;
			this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
			this.btnCancel.GlyphOffsetX = 0;
			this.btnCancel.GlyphOffsetY = 0;
			this.btnCancel.HoverColor = Color.Blue;
			this.btnCancel.LabelOffsetX = 0;
			this.btnCancel.LabelOffsetY = 0;
			this.btnCancel.Location = new Point(906, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NumGlyphs = 1;
			this.btnCancel.PopupControl = null;
			this.btnCancel.PopupMenu = null;
			this.btnCancel.ShowCornerHighlight = false;
			this.btnCancel.SideTabCaption = "";
			this.btnCancel.Size = new Size(94, 23);
			this.btnCancel.SplitPopupButton = false;
			this.btnCancel.SuppressPopupGlyph = false;
			this.btnCancel.TabDown = false;
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Tag = "2";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ToggleOffText = "Off";
			this.btnCancel.ToggleOnText = "On";
			this.btnCancel.Type = WizButtonType.Standard;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// lvTemplates
			// 
			this.lvTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvTemplates.AutoArrange = false;
			this.lvTemplates.BackColor = Color.White;
			this.lvTemplates.BorderStyle = BorderStyle.FixedSingle;
			this.lvTemplates.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lvTemplates.HeaderStyle = ColumnHeaderStyle.None;
			this.lvTemplates.HideSelection = false;
			this.lvTemplates.LargeImageList = this.imageList;
			this.lvTemplates.Location = new Point(8, 36);
			this.lvTemplates.MultiSelect = false;
			this.lvTemplates.Name = "lvTemplates";
			this.lvTemplates.Size = new Size(992, 641);
			this.lvTemplates.SmallImageList = this.imageList;
			this.lvTemplates.TabIndex = 33;
			this.lvTemplates.TileSize = new Size(161, 200);
			this.lvTemplates.UseCompatibleStateImageBehavior = false;
			this.lvTemplates.Leave += new EventHandler(this.lvTemplates_Leave);
			this.lvTemplates.MouseClick += new MouseEventHandler(this.lvTemplates_MouseClick);
			this.lvTemplates.MouseMove += new MouseEventHandler(this.lvTemplates_MouseMove);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new Size(144, 180);
			this.imageList.TransparentColor = Color.Transparent;
			// 
			// frmTemplates
			// 
			this.AutoScaleDimensions = new SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new Size(1016, 726);
			this.Controls.Add(this.pnlTemplates);
			this.IsShort = true;
			this.MinimumSize = new Size(400, 100);
			this.Name = "frmTemplates";
			this.Padding = new Padding(9, 37, 9, 9);
			this.SubTitleBarHeight = 25;
			this.Text = "Template Library";
			this.UseStatus = false;
			this.Shown += new EventHandler(this.frmTemplates_Shown);
			this.Controls.SetChildIndex(this.btnSysHelp, 0);
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.pnlTemplates, 0);
			this.pnlTemplates.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
