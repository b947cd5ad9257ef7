/*
 * Builds a two-pane admin screen: a record list with a search and vendor filter on the left, and
 * the selected record's details on the right, which derived classes fill in. Derived classes
 * override LoadRecord, SaveRecord, RemoveRecord and AddRecord, and these base methods route list
 * actions to them. Moving the selection first passes through lvRecords_SelectionChanging, which
 * settles unsaved edits. It then reaches lvRecords_SelectionChanged, which stores currentRecord
 * and loads the record. Filter changes only raise SearchFilterChanged, so the owner must query
 * again and pass the results to FillList.
 */
namespace Torriro.Common.Admin
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Torriro.Common.Business;
	using Torriro.Common.Controls;
	using Torriro.Common.Core;
	using Torriro.Common.Products;

	public class ListBaseAdmin : BaseAdmin
	{
		protected bool allowMultiSelect;
		protected TProductList recordList;
		protected object currentRecord;
		protected ProductSortBy newSort;
		protected ProductSortBy currentSort;
		protected SortDirection currentSortDirection;
		protected bool columnClicked;

		/// <summary>
		/// Raised when Enter is pressed in the search box or the vendor choice changes; the sender
		/// is a new plain object, not this control.
		/// </summary>
		public EventHandler SearchFilterChanged;

		#region Properties
		public bool AllowMultiSelect
		{
			get { return allowMultiSelect; }
		}

		public TProductList RecordList
		{
			get { return recordList; }
		}

		public object CurrentRecord
		{
			get { return currentRecord; }
		}

		#endregion

		#region Constructors
		public ListBaseAdmin()
		{
			InitializeComponent();

			// The list spans y 9 to 495 and the filter panel starts at y 465, so they overlap by
			// 30 pixels; sending the panel back keeps the list drawn above it.
			this.pnlFilter.SendToBack();
		}

		/// <summary>
		/// Virtual so derived screens can replace the captions; three of the four texts get a
		/// trailing colon.
		/// </summary>
		protected virtual void LoadCaptions()
		{
			lblRecName.Text = Localization.GetLocaleString(18208);
			pnlFilter.Caption = Localization.GetLocaleString(1443) + ":";
			lblSearchBy.Text = Localization.GetLocaleString(16796) + ":";
			lblSelectVendor.Text = Localization.GetLocaleString(7092) + ":";
		}
		#endregion

		#region Filter Event Handling

		private void txtSearchBy_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				OnSearchFilterChanged();
			}
		}

		private void cbVendor_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnSearchFilterChanged();
		}

		private void OnSearchFilterChanged()
		{
			if (this.SearchFilterChanged != null)
			{
				SearchFilterChanged(new object(), EventArgs.Empty);
			}
		}

		public string SearchByLabel
		{
			get { return lblSearchBy.Text; }
			set { lblSearchBy.Text = value; }
		}

		public string SearchByText
		{
			get { return txtSearchBy.Text; }
		}

		public TVendorRec SelectedVendor
		{
			get
			{
				// Both -1 (nothing chosen) and 0 (the first entry) return null, so the first entry
				// acts as "no vendor filter".
				if (cbSearchVendor.SelectedIndex <= 0)
				{
					return null;
				}

				return cbSearchVendor.SelectedItem as TVendorRec;
			}
		}

		public void HideVendorSelect()
		{
			cbSearchVendor.Visible = false;
			lblSelectVendor.Visible = false;
		}

		#endregion

		#region List Functions
		/// <summary>
		/// Clears the selection before the items so that no selected index points past the new
		/// rows. For a non-empty list it sorts and then selects row 0, so the first row in sorted
		/// order becomes current.
		/// </summary>
		public void FillList(List<WizRecordListItem> items)
		{
			this.lvRecords.SelectedIndices.Clear();
			this.lvRecords.Items.Clear();

			if (items.Count == 0)
			{
				return;
			}

			this.lvRecords.AddItems(items.ToArray());
			this.lvRecords.Sort();
			this.lvRecords.SelectedIndices.Add(0);
			this.lvRecords.EnsureVisible(0);
		}
		#endregion

		#region Record Functions
		public virtual bool AddRecord()
		{
			throw new NotImplementedException("AddRecord is not implemented for derived class.");
		}

		public virtual bool CanDeleteRecord()
		{
			return true;
		}

		/// <summary>
		/// Needs a selected row. The list row is removed only when the derived RemoveRecord returns
		/// true. The finally block restores the cursor even if the override throws.
		/// </summary>
		public bool RemoveRecord()
		{
			this.Cursor = Cursors.WaitCursor;
			bool result = true;

			try
			{
				result = RemoveRecord(this.lvRecords.Items[this.lvRecords.SelectedIndices[0]]);
				if (result)
				{
					this.lvRecords.RemoveSelection();
					if ((this.lvRecords.Items.Count > 0) && (this.lvRecords.SelectedIndex != -1))
					{
						this.lvRecords.EnsureVisible(this.lvRecords.SelectedIndex);
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return result;
		}

		/// <summary>
		/// Saves the first selected row through SaveRecord; its bool result is not used here, and
		/// the cursor is reset in finally.
		/// </summary>
		public override void SaveChanges()
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				SaveRecord(this.lvRecords.Items[this.lvRecords.SelectedIndices[0]]);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Acts only while editing with a selected row. A record without a valid ID has its row
		/// removed. Any other row is reloaded through LoadRecord, which replaces the edited values.
		/// </summary>
		public override void CancelChanges()
		{
			if ((IsEditing) && (this.lvRecords.SelectedIndices.Count > 0))
			{
				TRMSBaseRec record = this.lvRecords.Items[this.lvRecords.SelectedIndices[0]].Record as TRMSBaseRec;
				if ((record != null) && (!record.HasValidID))
				{
					this.lvRecords.RemoveSelection();
				}
				else
				{
					LoadRecord(this.lvRecords.Items[this.lvRecords.SelectedIndices[0]]);
				}
				
				if (this.lvRecords.SelectedIndices.Count > 0)
				{
					this.lvRecords.EnsureVisible(this.lvRecords.SelectedIndices[0]);
				}
			}
		}

		/// <summary>
		/// Scans the rows in order and selects the first one whose ID matches. A row with a cache
		/// item compares DBCacheItem.ID and is skipped if its cache item is another type; otherwise
		/// it compares the row Record's ID. With no match, or a non-TRMSBaseRec argument, the
		/// selection stays as it is.
		/// </summary>
		public virtual void SelectRecord(object selectRecordOnChange)
		{
			TRMSBaseRec record = selectRecordOnChange as TRMSBaseRec;
			if (record == null)
			{
				return;
			}

			this.Cursor = Cursors.WaitCursor;

			try
			{
				for (int i = 0; i < this.lvRecords.Items.Count; i++)
				{
					if (this.lvRecords.Items[i].CacheItem != null)
					{
						DBCacheItem dbCacheItem = this.lvRecords.Items[i].CacheItem as DBCacheItem;
						if (dbCacheItem == null)
						{
							continue;
						}

						if (dbCacheItem.ID == record.ID.Value)
						{
							this.lvRecords.SelectedIndex = i;
							return;
						}
					}
					else
					{
						TRMSBaseRec listRecord = this.lvRecords.Items[i].Record as TRMSBaseRec;
						if (listRecord != null)
						{
							if (listRecord.ID.Value == record.ID.Value)
							{
								this.lvRecords.SelectedIndex = i;
								return;
							}
						}
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Function Overrides
		/// <summary>
		/// Called on every selection change, so a derived screen that lists records must override
		/// it.
		/// </summary>
		protected virtual void LoadRecord(WizRecordListItem item)
		{
			throw new NotImplementedException("LoadRecord is not implemented for derived class.");
		}

		protected virtual bool RemoveRecord(WizRecordListItem item)
		{
			throw new NotImplementedException("RemoveRecord is not implemented for derived class.");
		}

		protected virtual bool SaveRecord(WizRecordListItem item)
		{
			throw new NotImplementedException("SaveRecord is not implemented for derived class.");
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// currentRecord holds the list item, a WizRecordListItem, not the record inside it, and is
		/// set before LoadRecord runs.
		/// </summary>
		private void lvRecords_SelectionChanged(object sender, EventArgs e)
		{
			if (this.lvRecords.SelectedIndices.Count == 0)
			{
				this.currentRecord = null;
				return;
			}
			
			int selectedIndex = this.lvRecords.SelectedIndices[0];
			if (selectedIndex == -1)
			{
				this.currentRecord = null;
				return;
			}
			
			this.currentRecord = this.lvRecords.Items[selectedIndex];
			LoadRecord(this.lvRecords.Items[selectedIndex]);
		}

		/// <summary>
		/// Runs before the selection moves and can cancel the move with e.Cancel. While editing, a
		/// true result from CheckRequiredFields shows a message and cancels. Otherwise the user is
		/// asked: Cancel stays on the row. Yes saves the row still selected and stays there if the
		/// save fails. No drops the editing state without reloading the row.
		/// </summary>
		private void lvRecords_SelectionChanging(object sender, CancelEventArgs e)
		{
			if (IsEditing)
			{
				if (this.requiredFieldHandler.CheckRequiredFields())
				{
					MessageBox.Show(Localization.GetLocaleString(15209), Localization.GetLocaleString(17691));
					e.Cancel = true;
					return;
				}

				DialogResult result = MessageBox.Show(Localization.GetLocaleString(18207), Localization.GetLocaleString(17691), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				
				if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}

				if (result == DialogResult.Yes)
				{
					if (!SaveRecord(this.lvRecords.Items[this.lvRecords.SelectedIndices[0]]))
					{
						e.Cancel = true;
						return;
					}
					this.RequiredFieldHandler.ClearRequiredFields();
					IsEditing = false;
					OnChangesSaved();
				}
				else
				{
					IsEditing = false;
					OnChangesCancelled();
				}
			}
		}

		/// <summary>
		/// Ignored unless the screen is in single-screen mode.
		/// </summary>
		private void lvRecords_DoubleClick(object sender, EventArgs e)
		{
			if (!InSingleScreenMode)
			{
				return;
			}

			OnSingleScreenItemSelected();
		}
		#endregion

		public override void RefreshRecords()
		{

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected WizPanel pnlFilter;
		private Label lblSearchBy;
		protected ComboBox cbSearchVendor;
		private Label lblSelectVendor;
		private TextBox txtSearchBy;
		private Panel pnlTempRecDiv;
		protected Label lblRecName;
		private Panel panel1;
		private System.DirectoryServices.DirectoryEntry directoryEntry1;
		protected WizRecordList lvRecords;
		#endregion

		#region InitializeComponent function
		/// <summary>
		/// Places the list on the left (289 wide), a 1-pixel divider at x 303, and the record name
		/// at x 310 with a 1-pixel rule under it. Each SetChildIndex(…, 0) brings its control to
		/// the front, so the last one, the inherited lblRequiredFieldMsg, ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTempRecDiv = new System.Windows.Forms.Panel();
			this.lblRecName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
			this.lvRecords = new Torriro.Common.Controls.WizRecordList();
			this.pnlFilter = new Torriro.Common.Controls.WizPanel();
			this.lblSearchBy = new System.Windows.Forms.Label();
			this.cbSearchVendor = new System.Windows.Forms.ComboBox();
			this.lblSelectVendor = new System.Windows.Forms.Label();
			this.txtSearchBy = new System.Windows.Forms.TextBox();
			this.pnlFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTempRecDiv
			// 
			this.pnlTempRecDiv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
			this.pnlTempRecDiv.Location = new System.Drawing.Point(313, 33);
			this.pnlTempRecDiv.Name = "pnlTempRecDiv";
			this.pnlTempRecDiv.Size = new System.Drawing.Size(589, 1);
			this.pnlTempRecDiv.TabIndex = 111;
			// 
			// lblRecName
			// 
			this.lblRecName.AutoSize = true;
			this.lblRecName.BackColor = System.Drawing.Color.Transparent;
			this.lblRecName.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecName.Location = new System.Drawing.Point(310, 6);
			this.lblRecName.Name = "lblRecName";
			this.lblRecName.Size = new System.Drawing.Size(201, 23);
			this.lblRecName.TabIndex = 110;
			this.lblRecName.Text = "Selected Record Name";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
			this.panel1.Location = new System.Drawing.Point(303, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1, 580);
			this.panel1.TabIndex = 112;
			// 
			// lvRecords
			// 
			this.lvRecords.BackColor = System.Drawing.Color.White;
			this.lvRecords.ItemRowHeight = 20;
			this.lvRecords.Location = new System.Drawing.Point(6, 9);
			this.lvRecords.Mode = Torriro.Common.Controls.WizRecordList.WizRecordListViewMode.Default;
			this.lvRecords.MultiSelect = false;
			this.lvRecords.Name = "lvRecords";
			this.lvRecords.SelectedIndex = -1;
			this.lvRecords.ShowHeader = true;
			this.lvRecords.Size = new System.Drawing.Size(289, 486);
			this.lvRecords.TabIndex = 186;
			this.lvRecords.SelectionChanged += new System.EventHandler(this.lvRecords_SelectionChanged);
			this.lvRecords.SelectionChanging += new Torriro.Common.Controls.WizRecordList.RecordListSelectionChangingEventHandler(this.lvRecords_SelectionChanging);
			this.lvRecords.DoubleClick += new System.EventHandler(this.lvRecords_DoubleClick);
			// 
			// pnlFilter
			// 
			this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.pnlFilter.Caption = "Categories:";
			this.pnlFilter.Controls.Add(this.lblSearchBy);
			this.pnlFilter.Controls.Add(this.cbSearchVendor);
			this.pnlFilter.Controls.Add(this.lblSelectVendor);
			this.pnlFilter.Controls.Add(this.txtSearchBy);
			this.pnlFilter.Location = new System.Drawing.Point(6, 465);
			this.pnlFilter.Margin = new System.Windows.Forms.Padding(2);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
			this.pnlFilter.PanelType = Torriro.Common.Controls.WizPanelType.A;
			this.pnlFilter.Radius = 10;
			this.pnlFilter.Size = new System.Drawing.Size(289, 107);
			this.pnlFilter.TabIndex = 107;
			// 
			// lblSearchBy
			// 
			this.lblSearchBy.AutoSize = true;
			this.lblSearchBy.Location = new System.Drawing.Point(1, 40);
			this.lblSearchBy.Name = "lblSearchBy";
			this.lblSearchBy.Size = new System.Drawing.Size(110, 16);
			this.lblSearchBy.TabIndex = 86;
			this.lblSearchBy.Text = "Search By SKU #:";
			// 
			// cbSearchVendor
			// 
			this.cbSearchVendor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbSearchVendor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbSearchVendor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbSearchVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSearchVendor.FormattingEnabled = true;
			this.cbSearchVendor.Location = new System.Drawing.Point(113, 63);
			this.cbSearchVendor.Name = "cbSearchVendor";
			this.cbSearchVendor.Size = new System.Drawing.Size(175, 24);
			this.cbSearchVendor.TabIndex = 83;
			this.cbSearchVendor.SelectedIndexChanged += new System.EventHandler(this.cbVendor_SelectedIndexChanged);
			// 
			// lblSelectVendor
			// 
			this.lblSelectVendor.AutoSize = true;
			this.lblSelectVendor.Location = new System.Drawing.Point(1, 66);
			this.lblSelectVendor.Name = "lblSelectVendor";
			this.lblSelectVendor.Size = new System.Drawing.Size(93, 16);
			this.lblSelectVendor.TabIndex = 82;
			this.lblSelectVendor.Text = "Select Vendor:";
			// 
			// txtSearchBy
			// 
			this.txtSearchBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearchBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchBy.Location = new System.Drawing.Point(113, 36);
			this.txtSearchBy.Name = "txtSearchBy";
			this.txtSearchBy.Size = new System.Drawing.Size(176, 23);
			this.txtSearchBy.TabIndex = 85;
			this.txtSearchBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchBy_KeyDown);
			// 
			// ListBaseAdmin
			// 
			this.Controls.Add(this.pnlTempRecDiv);
			this.Controls.Add(this.lvRecords);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblRecName);
			this.Controls.Add(this.pnlFilter);
			this.DoubleBuffered = true;
			this.Name = "ListBaseAdmin";
			this.Size = new System.Drawing.Size(909, 580);
			this.Controls.SetChildIndex(this.pnlFilter, 0);
			this.Controls.SetChildIndex(this.lblRecName, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.lvRecords, 0);
			this.Controls.SetChildIndex(this.pnlTempRecDiv, 0);
			this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
