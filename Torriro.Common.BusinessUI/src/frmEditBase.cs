/*
 * Hosts a record editor control (ucBaseEdit) in a two-tab dialog: a searchable list of cached
 * records and an edit page with Edit/Save, Cancel and previous/next buttons. The constructor
 * places the editor on the edit page and has it fill the list columns, rows and autocomplete
 * entries. After that, each button and list event hands record loading, saving and deleting to
 * CurEdit, then keeps button states, the position label and the list selection in line with
 * CurEdit.CurRec and its Cache. The isLoading flag lets code change the selection without the
 * selection handler reloading the record. The isEditing and IsNewRecord flags decide whether
 * Cancel, tab switches and closing must prompt, save or drop a new record. When the form is used
 * as a picker (SelectedClose), the caller reads SelectedRec, Cancelled and SelectedRecList once it
 * closes.
 */
namespace Torriro.Common.BusinessUI
{
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Business;
using Torriro.Common.Products;

/// <summary>
    /// Summary description for frmEditBase.
    /// </summary>
    public class frmEditBase : frmWizBaseForm
    {
        #region Constructors

        /// <summary>
        /// Constructor Used For New Torriro UI App
        /// </summary>
        /// <param name="baseEditUI">R_MemberBaseEdit</param>
        public frmEditBase(ucBaseEdit baseEditUI)
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();

            // Captions are set before the null check, so a form built without an editor still
            // shows localized button and column text.
            LoadCaptions();

            // With a null editor the constructor stops here and CurEdit stays null; most handlers
            // below dereference CurEdit without checking.
            if (baseEditUI == null)
                return;
            else
                CurEdit = baseEditUI;
            
			ucBaseEdit form = CurEdit;
			// Parenting the editor to the edit tab page is what makes it appear on that page;
			// CurEdit.parentForm gives the editor a way back to this form.
			form.Parent = this.tabPageEdit;

            CurEdit.parentForm = this;

            // On most screens, the edit field used to take up the whole screen. This
            // adds a lot of trouble overriding most of these custom edit UCs. In most cases 
            // instead of relying on the UC screen, we'll just use the actual frList window.
            if (CurEdit.UseBaseEditSize)
            {
                // Here the form is sized around the editor rather than the editor around the form.
                // For example, a 700x400 editor with a 24-pixel options panel gives a form 729
                // wide and 400+24+108 = 532 high.
                CurEdit.Left = this.tabPageEdit.Left;
                CurEdit.Top = pnlOptions.Height;
                this.Width = CurEdit.Width + 29;
                this.Height = CurEdit.Height + this.pnlOptions.Height + 108;
            }
            else
            {
                // The editor fills the tab page, then is pushed below the options panel and
                // shortened by the panel height so the Edit/Cancel/Prev/Next row stays visible
                // above it.
                CurEdit.Bounds = tabPageEdit.ClientRectangle;
                CurEdit.Top = pnlOptions.Height;
                CurEdit.Height = CurEdit.Height - pnlOptions.Height;
            }

            // The designer's columns are removed first, so the editor fully defines the columns
            // before its rows are loaded; LoadList also fills the search box's autocomplete
            // source.
            lvRecords.Columns.Clear();
            CurEdit.LoadColumns(lvRecords);
            CurEdit.LoadThumbnails(lvRecords);
            CurEdit.LoadList(lvRecords, edSearch.AutoCompleteCustomSource);
            this.Text = CurEdit.RecName;

            // Delete and Select stay disabled until the user picks a row in
            // lvRecords_SelectedIndexChanged.
            btnDelete.Enabled = false;
            btnSelect.Enabled = false;

            // userSecurityLevel starts at 1, so the Delete button is hidden only if the level is
            // below that.
            if (this.userSecurityLevel < 1)
                btnDelete.Visible = false;

            CurEdit.SetIncludeDeleted();
            CurEdit.SetSortByLabel();
            CurEdit.SetFocus();

        }   //  frmEditBase() (constructor overload)

        #endregion

        #region Private member variables ----------------------------------------

        /// <summary>
        /// Backing field for SelectedClose; true when the form is used to pick a record.
        /// </summary>
        bool    selectedClose;
        /// <summary>
        /// Set by Close (always true) and by Select (copied from readOnlyMode); read through
        /// Cancelled and in the FormClosing handler.
        /// </summary>
        protected bool    cancelled;
        /// <summary>
        /// Result flag for the caller: true when the form closed with a chosen record.
        /// </summary>
        public bool SelectedRec;

        /// <summary>
        /// When true, Edit and Delete are kept disabled at every point in this class where their
        /// state is reset.
        /// </summary>
        internal bool    disableNewDeleteBtns = false;
        /// <summary>
        /// Set when a save hits a concurrency conflict; btnCancel_Click uses it once to skip the
        /// discard-changes prompt and then clears it.
        /// </summary>
        public bool concurrencyError = false;
        /// <summary>
        /// Controls whether the category filter is shown in frmEditBase_Load and whether column
        /// sorting receives the selected category.
        /// </summary>
        public bool categoryVisible = false;

        /// <summary>
        /// searchSKU and searchIndex record the last SKU matched by the search box and its cache
        /// index, or -1 when nothing matched; edSearch_TextChanged compares against them to decide
        /// whether to move the selection.
        /// </summary>
        string searchSKU = string.Empty;
        int searchIndex = -1;
        /// <summary>
        /// Starts true so selection changes made while the constructor fills the list do not load
        /// records; frmEditBase_Load clears it.
        /// </summary>
        public bool isLoading = true;
        bool readOnlyMode = false;
        private int userSecurityLevel = 1;

        #endregion

        /// <summary>
        /// Switching picker mode also relabels the Close button: it shows the Cancel caption in
        /// picker mode and its normal caption otherwise.
        /// </summary>
        public bool SelectedClose
        {
            get
            {
                return selectedClose;
            }
            set
            {
                selectedClose = value;
                btnSelect.Visible = selectedClose;
                btnClose.Text = (selectedClose) ? Localization.GetLocaleString(Localization.iCancel) : Localization.GetLocaleString(1723);
            }
        }   //  SelectedClose

        public bool Cancelled
        {
            get
            {
                return cancelled;
            }
        }

		public ucBaseEdit CurEdit;

		public ArrayList SelectedRecList;

        /// <summary>
        /// Read-only mode disables Edit, Select and Cancel, and makes SetEditState do nothing.
        /// </summary>
        public bool ReadOnlyMode
        {
            get
            {
                return this.readOnlyMode;
            }
            set
            {
                this.readOnlyMode = value;
                btnEdit.Enabled = !value;
                btnSelect.Enabled = !value;
                btnCancel.Enabled = !value;
            }
        }

        public bool IsEditing
        {
            get
            {
                return this.isEditing;
            }
        }

        public bool ReqFieldMissing
        {
            get
            {
                return this.reqFieldMissing;
            }
        }

		/// <summary>
		/// The setter stores the SKU and its case-insensitive cache index before setting the text
		/// box. When the resulting TextChanged event runs, the lengths already match, so it finds
		/// the same index and leaves the selection alone. Every cache item is expected to be a
		/// ProductCacheItem.
		/// </summary>
		public string SearchText
		{
			set
			{
				this.searchSKU = value;
				this.searchIndex = this.CurEdit.Cache.FindIndex(c => string.Compare(((c as ProductCacheItem).Sku), searchSKU, true) == 0);

				this.edSearch.Text = value;
			}
			get
			{
				return this.edSearch.Text;
			}
		}

        #region Private member variables ----------------------------------------

        /// <summary>
        /// isEditing is true while the edit page is in edit or new mode; reqFieldMissing records
        /// that the last save was refused for missing required fields.
        /// </summary>
        bool isEditing = false;
        bool reqFieldMissing = false;
        /// <summary>
        /// True from New until the record is saved or dropped; Cancel and closing remove such a
        /// record with Delete(true).
        /// </summary>
        bool IsNewRecord = false;

		/// <summary>
		/// Remembers which tab New was pressed on and the row index at that moment, so Cancel on a
		/// new record can put the selection back where it was.
		/// </summary>
		bool clickedNewFromListTab = true;
		int  inxWhenClickedNew = -1;

        #endregion

        private void LoadCaptions()
        {
            this.btnRefresh.Text = Localization.GetLocaleString(1458);
            this.btnNew.Text = Localization.GetLocaleString(1466);
            this.btnDelete.Text = Localization.GetLocaleString(1192);
            this.btnSelect.Text = Localization.GetLocaleString(17735);
            this.btnClose.Text = Localization.GetLocaleString(1723);
            this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            this.btnEdit.Text = Localization.GetLocaleString(505);
            this.colLast.Text = Localization.GetLocaleString(1062);
            this.colFirst.Text = Localization.GetLocaleString(1045);
            this.colCo.Text = Localization.GetLocaleString(15104);
            this.colPhoneH.Text = Localization.GetLocaleString(15088);
            // The two address columns keep fixed English captions; every other caption comes from
            // Localization.
            this.colAddr1.Text = "Addr1";
            this.colAddr2.Text = "Addr2";
            this.colCity.Text = Localization.GetLocaleString(15100);
            this.colState.Text = Localization.GetLocaleString(15662);
            this.colZip.Text = Localization.GetLocaleString(15099);
            this.colCDT.Text = Localization.GetLocaleString(15664);
            this.lblSortBy.Text = Localization.GetLocaleString(16008);
            this.tabPageSearch.Text = Localization.GetLocaleString(17736);
            this.lblSearch.Text = Localization.GetLocaleString(11173) + ":";
            this.lblCategory.Text = Localization.GetLocaleString(15107) + ":";
            this.tabPageEdit.Text = Localization.GetLocaleString(17737);
        }   //  LoadCaptions()

		/// <summary>
		/// Returns false when there is no cache or the ID is not in it. isLoading is raised around
		/// the selection change so the selection handler does not reload the editor, then restored
		/// to its earlier value instead of simply set to false.
		/// </summary>
		public bool SetSelectedID(Guid recID)
		{
			if (CurEdit == null || CurEdit.Cache == null)
				return false;

			int idx = CurEdit.Cache.GetRecordIndex(recID);

			if (idx>-1)
			{
				bool saveLoading = this.isLoading;
				this.isLoading = true;
				this.lvRecords.SelectedIndices.Clear();
				this.lvRecords.SelectedIndices.Add(idx);
				this.isLoading = saveLoading;
				return true;
			}
			else
				return false;
		}   //  SetSelectedID()


		public void SetMultiSelect(bool multi)
		{
			this.lvRecords.MultiSelect = multi;
		}   //  SetMultiSelect()


		public void SetReadOnly()
		{
			this.btnNew.Visible = false;
			btnDelete.Visible = false;
			this.btnRefresh.Visible = false;
			this.SelectedClose = true;
			this.tabPageEdit.Text = Localization.GetLocaleString(17737);
			btnEdit.Visible = false;
            btnCancel.Visible = false;
		}   //   SetReadOnly



		public void ClearSearchText()
		{
			this.edSearch.Text = "";
		}


        /// <summary>
        /// Has no effect in read-only mode. isEditing is updated before EnablePrevNextBtns so
        /// navigation is disabled while editing and enabled again afterwards. Edit is disabled on
        /// entering edit mode because the button then acts as Save and is only enabled by
        /// FieldsChanged.
        /// </summary>
        private void SetEditState(bool Value)
        {
            if (!readOnlyMode)
            {
                this.CurEdit.SetEditState(Value);
                this.isEditing = Value;
                this.EnablePrevNextBtns();
                if (Value)
                    btnEdit.Enabled = false;
            }
        }


        /// <summary>
        /// Called by the editor as fields change: while editing, the Save (Edit) button is enabled
        /// only when something has changed.
        /// </summary>
        public void FieldsChanged(bool changed)
        {
            if ( this.IsEditing )
                btnEdit.Enabled = ( changed && !disableNewDeleteBtns );
        }


        public ListView GetListView()
        {
            return lvRecords;
        }

        /// <summary>
        /// Returns -1 when there is no editor cache, so callers treat a count below 2 (including
        /// -1) as nothing to navigate.
        /// </summary>
        public int ListCount
        {
            get
            {
                if (CurEdit == null || CurEdit.Cache == null)
                    return -1;
                else
                    return CurEdit.Cache.Count;
            }
        }   //  ListCount



        public AutoCompleteStringCollection GetAutoComplete()
        {
            return edSearch.AutoCompleteCustomSource;
        }   //  GetAutoComplete()


        public void EnableAutoComplete(bool enable)
        {
            if (enable)
            {
                this.edSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                this.edSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            }
            else
            {
                this.edSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.edSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            }
        }   //  EnableAutoComplete()


        public Label GetSortByLabel()
        {
            return lblSortBy;
        }   //  GetSortByLabel()


        /// <summary>
        /// Builds the position label as the index, a localized separator word and ListCount; for
        /// example, index 3 in a 10-record cache gives "3", the separator, then "10".
        /// </summary>
        public void SetIndexLabel(int index)
        {
            lblIndex.Text = index.ToString() + " " + Localization.GetLocaleString(15738) + " " + ListCount.ToString();
        }

        #region Private Methods

        private void InitTabPageEdit()
        {
            // When the Edit tab is opened with no current record but a list row selected, that
            // row's record is loaded first.
            if (CurEdit.CurRec == null && lvRecords.SelectedIndices.Count > 0)   // clicked directly on Edit tab page
                CurEdit.SetRecordInfo(CurEdit.GetRecord(lvRecords.SelectedIndices[0]), true);

            if (CurEdit.CurRec != null)
            {
                // An unsaved new record has no cache index, so the label shows the last position:
                // with 10 records, a new record shows 10 as its position.
                int index = CurEdit.CurRec.HasValidID ? CurEdit.Cache.GetRecordIndex(CurEdit.CurRec.ID.Value) : -1;
                if ( index == -1 )
                    index = ListCount - 1;
                SetIndexLabel(index + 1);
            }
            else
            {
                // With no record at all the fields are cleared and the label shows position 0.
                CurEdit.ClearEditFields();
                lblIndex.Text = "0 " + Localization.GetLocaleString(15738) + " " + ListCount.ToString();
            }

            this.EnablePrevNextBtns();
            this.CurEdit.ViewingRecord();
        }   //  InitTabPageEdit()


        private void InitTabPageSearch()
        {
            // Delete is usable on the list tab only when a row is selected.
            btnDelete.Enabled = (!disableNewDeleteBtns && lvRecords.SelectedIndices.Count > 0);
        }   //  InitTabPageSearch()

        #endregion


        /// <summary>
        /// Starts a new record. The tab and the row index at this moment are saved first, because
        /// Cancel uses them to restore the view.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (this.tabRecords.SelectedTab == this.tabPageSearch)
            {
                this.clickedNewFromListTab = true;
                this.inxWhenClickedNew = this.lvRecords.SelectedIndices.Count > 0 ? this.lvRecords.SelectedIndices[0] : -1;
            }
            else
            {
                this.clickedNewFromListTab = false;
                this.inxWhenClickedNew = this.CurEdit.CurRec == null ? -1 : this.CurEdit.Cache.GetRecordIndex(this.CurEdit.CurRec.ID.Value);
            }

            // Passing null makes the editor start a blank record; the label shows the list count
            // as its position.
            CurEdit.SetRecordInfo(null, true);
            SetIndexLabel(lvRecords.Items.Count);
            // The last row is selected while isLoading is set, so the selection handler does not
            // load that row's record over the blank one.
            isLoading = true;
            lvRecords.SelectedIndices.Clear();
            if (lvRecords.Items.Count > 0)
                lvRecords.SelectedIndices.Add(lvRecords.Items.Count - 1);
            isLoading = false;
            // IsNewRecord is set before switching tabs so tabRecords_SelectedIndexChanged does not
            // auto-select row 0. Edit mode starts only after the switch, so tabRecords_Selecting
            // does not prompt.
            IsNewRecord = true;
            if (this.tabRecords.SelectedTab == this.tabPageSearch)
            {
                isLoading = true;
                this.tabRecords.SelectedTab = this.tabPageEdit;
                isLoading = false;
            }
            else
                this.SetIndexLabel(this.ListCount);
            CurEdit.SetFocus();
            SetEditState(true);
            this.btnEdit.Text = Localization.GetLocaleString(1609); // "Save"
            this.btnEdit.Enabled = false;      // only enable after required fields are filled in
            this.btnNew.Enabled = false;
            this.btnRefresh.Enabled = false;
            this.btnCancel.Enabled = true;
            this.btnSelect.Enabled = true;
            this.btnDelete.Enabled = false;

        }   //  btnNew_Click()



        /// <summary>
        /// Deletes only if the editor allows it and the user confirms. A concurrency result does
        /// nothing more here. Success calls Delete(false), which removes the record from the list
        /// and cache but does not call RemoveFromDataSet. Any other result shows an error box.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (!CurEdit.AllowDelete())
                return;
                
            if (!CurEdit.DeleteWarningMessage())
                return;
            
            switch (CurEdit.MarkRecordAsDeleted())
            {
                case ucBaseEdit.DeleteResult.DBConcurrency: break;
                case ucBaseEdit.DeleteResult.Success: Delete(false);
                                                      break;
                default: MessageBox.Show(Localization.GetLocaleString(15366), Localization.GetLocaleString(15367), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                         break;
            }

        }   //  btnDelete_Click()



        /// <summary>
        /// Removes the current record from the list and cache, then shows a neighbouring record. t
        /// becomes the index to show next: 0, or -1 for an empty list, when no record was current.
        /// </summary>
        private void Delete(bool removeFromDataSet)
        {
            int t = 0;
            if (CurEdit.CurRec == null)     // new record was deleted
                t = ListCount > 0 ? 0 : -1;
            else
            {
                if (removeFromDataSet)
                    CurEdit.RemoveFromDataSet();

                t = CurEdit.CurRec.HasValidID ? CurEdit.Cache.GetRecordIndex(CurEdit.CurRec.ID.Value) : -1;
                if (t >= 0)
                {
                    // In virtual mode the list has no item collection of its own, so only the
                    // cache and the editor's list copy are updated.
                    if (!lvRecords.VirtualMode)
                        lvRecords.Items.RemoveAt(t);
                    
					CurEdit.Cache.RemoveAt(t);
                    
					CurEdit.RemoveListRecord(t);
                    
				}
                else
                    t = 0;
            }
            if (ListCount > 0)
            {
                // Deleting the last row leaves t equal to the new count, so it steps back one.
                // Example: 5 records, delete index 4, count becomes 4, t becomes 3 and the label
                // shows 4.
                if (t == CurEdit.Cache.Count)
                    t--;
                CurEdit.SetRecordInfo(CurEdit.GetRecord(t), true);

                if (t >= 0 && t < lvRecords.Items.Count)
                    lvRecords.SelectedIndices.Add(t);
                
				SetIndexLabel(t + 1);
            }
            else
            {
                // The list is now empty: the fields are cleared, the label shows 0 of 0 and Delete
                // is disabled.
                CurEdit.ClearEditFields();
                lblIndex.Text = "0 " + Localization.GetLocaleString(15738) + " 0";
                btnDelete.Enabled = false;
            }
            CurEdit.RefreshList();
        }   //  Delete()


        /// <summary>
        /// The same button toggles between starting an edit and saving. Starting an edit reloads
        /// the current record with the flag set to false and disables New, Refresh and Delete until
        /// the edit ends.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (!IsEditing)     // start editing
            {
                CurEdit.SetRecordInfo(CurEdit.CurRec, false);

                this.btnNew.Enabled = false;
                this.btnRefresh.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnEdit.Text = Localization.GetLocaleString(1609); // "Save"
                this.btnCancel.Enabled = true;
                SetEditState(true);
            }
            else    // save
            {
                // Concurrency, missing-field, duplicate-username and password-mismatch results
                // return early and leave the form in edit mode. A concurrency result also sets
                // concurrencyError so a later Cancel skips its prompt.
                ucBaseEdit.SaveResult res = CurEdit.SaveRecord();
                if (res == ucBaseEdit.SaveResult.DBConcurrency)
                {
                    btnEdit.Enabled = false;
                    this.concurrencyError = true;
                    return;
                }
                else if (res == ucBaseEdit.SaveResult.ReqFieldMissing)
                {
                    this.reqFieldMissing = true;
                    return;
                }
                else if (res == ucBaseEdit.SaveResult.DuplicateUsername)
                {
                    // Don't do anything, let user see message box (which is in the UC) and 
                    // either fix the username or Cancel
                    return;
                }
                else if (res == ucBaseEdit.SaveResult.PasswordMismatch)
                {
                    // Don't do anything, let user see message box (which is in the UC) and 
                    // either fix the password or Cancel
                    return;
                }
                else if (res == ucBaseEdit.SaveResult.DBError)
                {
                    // this is an unrecoverable error so we better cancel these changes
                    Delete(true);
                }

                // Reached on success and after a DBError. After a DBError, Delete(true) has
                // already removed the record, and the buttons go back to view mode.
                this.reqFieldMissing = false;
                this.btnNew.Enabled = true;
                this.btnRefresh.Enabled = true;
                this.btnDelete.Enabled = !disableNewDeleteBtns;
                this.btnSelect.Enabled = true;
                this.btnEdit.Text = Localization.GetLocaleString(505); // "Edit"
                this.btnCancel.Enabled = false;
                this.btnEdit.Enabled = !disableNewDeleteBtns;
                SetEditState(false);
                this.IsNewRecord = false;
            }
        }   //  btnEdit_Click()


        /// <summary>
        /// After a concurrency error the discard prompt is skipped. Otherwise, if fields changed
        /// and the user declines the warning, the edit continues.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (concurrencyError)
                concurrencyError = false;
            else if (!CurEdit.FieldsUnchanged() && !CurEdit.CancelWarningMessage())
                return;

            this.reqFieldMissing = false;
            this.isEditing = false;
            this.btnEdit.Text = Localization.GetLocaleString(505); // "Edit"
            this.btnEdit.Enabled = !disableNewDeleteBtns;
            this.btnNew.Enabled = true;
            this.btnRefresh.Enabled = true;
            this.btnDelete.Enabled = !disableNewDeleteBtns;
            this.btnSelect.Enabled = true;
            this.btnCancel.Enabled = false;

            if (CurEdit != null)
            {
                CurEdit.HighlightRequiredFields(false);
                // The editor's fields are restored from its original copy before deciding what to
                // show next.
                CurEdit.LoadFromOrigRec();
            }

            // A cancelled new record is removed with Delete(true). The selection then goes back to
            // the row that was current when New was pressed. On the list tab it is re-selected
            // only if that index is still in range. On the edit tab that record is reloaded, or
            // the fields are cleared if there was none.
            if ( this.IsNewRecord )
            {
                Delete(true);

                // technically we are no longer dealing with a new record, but go ahead
                // and select the new record we just added. User wanted this, so they can
                // delete or edit it.  Otherwise, they will be sorely confused when Cancel
                // deletes thier new record.  WE will secretly forget we're supposed to be
                // deleting it.
                IsNewRecord = false;
				if (this.clickedNewFromListTab)
				{
					this.lvRecords.SelectedIndices.Clear();
					if (inxWhenClickedNew >= 0 && inxWhenClickedNew < this.lvRecords.Items.Count)
						this.lvRecords.SelectedIndices.Add(this.inxWhenClickedNew);
				}
				else
				{
					if (inxWhenClickedNew >= 0)
					{
						CurEdit.SetRecordInfo(CurEdit.GetRecord(this.inxWhenClickedNew), true);
						this.SetIndexLabel(inxWhenClickedNew + 1);
						btnEdit.Enabled = !disableNewDeleteBtns;
					}
					else
					{
						this.lblIndex.Text = ("1 " + Localization.GetLocaleString(15738) + " " + ListCount.ToString());
						CurEdit.CurRec = null;
						lvRecords.SelectedIndices.Clear();
						CurEdit.ClearEditFields();
					}
					EnablePrevNextBtns();
				}
            }
            else if ( CurEdit.CurRec != null )
                CurEdit.SetRecordInfo(CurEdit.CurRec, false);
            else
                CurEdit.ClearEditFields();
            // Leaving edit mode last lets EnablePrevNextBtns see the record chosen above.
            SetEditState(false);
        }   //  btnCancel_Click()


        /// <summary>
        /// Resets the buttons and edit mode the way Cancel does, but without prompting or reloading
        /// the record.
        /// </summary>
        public void SetCancelAfterConcurrencyError()
        {
            this.reqFieldMissing = false;
            this.isEditing = false;
            this.btnEdit.Text = Localization.GetLocaleString(505); // "Edit"
            this.btnEdit.Enabled = !disableNewDeleteBtns;
            this.btnNew.Enabled = true;
            this.btnRefresh.Enabled = true;
            this.btnDelete.Enabled = !disableNewDeleteBtns;
            this.btnSelect.Enabled = true;
            this.btnCancel.Enabled = false;

            if (CurEdit != null)
            {
                CurEdit.HighlightRequiredFields(false);
            }
            SetEditState(false);
        }   //  SetCancelAfterConcurrencyError()


        /// <summary>
        /// An open edit is saved through btnEdit_Click before closing. In multi-select mode each
        /// selected row's Tag is read as a DBCacheItem and looked up by ID; rows whose ID is not in
        /// the cache are skipped.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            if (this.IsEditing)
                this.btnEdit_Click(sender, e);

            if (lvRecords.MultiSelect)
            {
                SelectedRecList = new ArrayList();
                for (int i = 0; i < lvRecords.SelectedItems.Count; i++)
                {
                    int index = CurEdit.Cache.GetRecordIndex(((DBCacheItem)lvRecords.SelectedItems[i].Tag).ID);
                    if (index >= 0 && index < CurEdit.Cache.Count)
                        SelectedRecList.Add(CurEdit.Cache[index]);
                }
            }

            // Cancelled is copied from readOnlyMode, so closing through Select in read-only mode
            // still reports Cancelled.
            this.cancelled = readOnlyMode;
            this.Close();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.cancelled = true;
            this.Close();
        }   //  btnClose_Click()


        /// <summary>
        /// While editing, closing with changes the user will not discard is refused; a new record
        /// being edited is removed and no selection is reported. Otherwise SelectedRec is true only
        /// in picker mode, when not cancelled and with a current record.
        /// </summary>
        private void frmEditBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.IsEditing)
            {
                if (!CurEdit.FieldsUnchanged() && !CurEdit.CloseWarningMessage())
                {
                    e.Cancel = true;
                    return;
                }

                if ( this.IsNewRecord )
                {
                    Delete(true);
                    SelectedRec = false;
                    return;
                }
            }
            
            SelectedRec = (!cancelled && SelectedClose && this.CurEdit.CurRec != null);
        }   //  frmEditBase_Closing()


        /// <summary>
        /// Ignored while isLoading is set. Otherwise the first selected row is loaded into the
        /// editor. Its SKU is stored before it is written to the search box, so the TextChanged
        /// that follows finds the same index and does not move the selection.
        /// </summary>
        private void lvRecords_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.isLoading)
                return;

            if (lvRecords.SelectedIndices.Count > 0)
            {
                CurEdit.SetRecordInfo(CurEdit.GetRecord(lvRecords.SelectedIndices[0]), true);
                btnEdit.Enabled = !disableNewDeleteBtns;
                btnDelete.Enabled = !disableNewDeleteBtns;
                btnSelect.Enabled = !readOnlyMode;
                
				this.searchIndex = lvRecords.SelectedIndices[0];
				this.searchSKU = (this.CurEdit.Cache[searchIndex] as ProductCacheItem).Sku;
                 edSearch.Text = searchSKU;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnSelect.Enabled = false;
            }
        }   //  lvRecords_SelectedIndexChanged()


        private void lvRecords_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // The editor receives the column's current width together with the event, so it can
            // compare it with the new width or cancel the change.
            CurEdit.OnListColumnWidthChanging(lvRecords.Columns[e.ColumnIndex].Width, e);
        }


        /// <summary>
        /// Both buttons are off while editing or with fewer than two records. With no current
        /// record only Next is on. Otherwise, for 5 records, position 3 enables both, position 4
        /// enables only Prev, and a record with no cache index enables only Next.
        /// </summary>
        public void EnablePrevNextBtns()
        {
            if (IsEditing || CurEdit.Cache == null || ListCount < 2)
            {
                btnPrev.Enabled = false;
                btnNext.Enabled = false;
                return;
            }

            if (CurEdit.CurRec == null)
            {
                btnPrev.Enabled = false;
                btnNext.Enabled = true;
                return;
            }

            int pos = CurEdit.CurRec.ID.HasValue ? CurEdit.Cache.GetRecordIndex(CurEdit.CurRec.ID.Value) : -1;
            btnPrev.Enabled = (pos > 0);
            btnNext.Enabled = (pos <= ListCount - 2);
        }   //  EnablePrevNextBtns()



        /// <summary>
        /// Moves to the previous cache row; at row 0 it disables Prev instead. With no current
        /// record inx stays 0, so the first row is shown.
        /// </summary>
        private void btnPrev_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int inx = 0;
            if (CurEdit.CurRec != null)
                inx = CurEdit.Cache.GetRecordIndex(CurEdit.CurRec.ID.Value) - 1;

            if (inx < 0)
            {
                btnPrev.Enabled = false;
                return;
            }

            lvRecords.SelectedIndices.Remove(0);
            lvRecords.SelectedIndices.Add(inx);
            CurEdit.SetRecordInfo(CurEdit.GetRecord(inx), true);
            SetEditState(false);
            btnEdit.Enabled = !disableNewDeleteBtns;
            SetIndexLabel(inx + 1);
            EnablePrevNextBtns();
        }   //  btnPrev_MouseUp()



        /// <summary>
        /// Moves to the next row. A current record missing from the cache gives -1+1 = 0, the first
        /// row. With no current record, or past the last row, it only disables Next.
        /// </summary>
        private void btnNext_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int inx = -1;
            if (CurEdit.CurRec != null)
                inx = CurEdit.Cache.GetRecordIndex(CurEdit.CurRec.ID.Value) + 1;

            if ( inx == -1 || inx >= lvRecords.Items.Count)
            {
                btnNext.Enabled = false;
                return;
            }

            lvRecords.SelectedIndices.Remove(0);
            lvRecords.SelectedIndices.Add(inx);
            CurEdit.SetRecordInfo(CurEdit.GetRecord(inx), true);
            SetEditState(false);
            btnEdit.Enabled = !disableNewDeleteBtns;
            SetIndexLabel(inx + 1);
            EnablePrevNextBtns();
        }   //  btnNext_MouseUp()


        private void lvRecords_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (lvRecords.SelectedIndices.Count == 0)
                return;

            // A double-click picks the record and closes in picker mode, or otherwise opens the
            // Edit tab. Any click on a list with a selection also clears the search box.
            if (e.Clicks == 2)
            {
                if (SelectedClose)
                {
                    SelectedRec = true;
                    btnSelect_Click(sender, new System.EventArgs());
                }
                else
                    tabRecords.SelectedTab = tabPageEdit;
            }

            this.edSearch.Text = "";
        }   //  lvRecords_MouseDown()


        private void lvRecords_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The selected category is passed to column sorting only while the category filter is
            // shown.
            CurEdit.OnColumnClick(e, categoryVisible ? (TRMSBaseRec)this.cbCategory.SelectedItem : null);
        }   //  lvRecords_ColumnClick()


        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurEdit.RefreshList();
            this.Cursor = Cursors.Default;
        }   //  btnRefresh_Click


        private void frmEditBase_Load(object sender, System.EventArgs e)
        {
            // With the category filter hidden, the search box moves to where the category label
            // was and the sort label follows, keeping the same gap. With the designer positions
            // the gap is 581-(352+223) = 6, so the sort label moves to 7+223+6 = 236.
            if ( !categoryVisible )
            {
                this.lblCategory.Visible = false;
                this.cbCategory.Visible = false;
                this.lblSearch.Visible = false;
                
				int sep = this.lblSortBy.Location.X - (this.edSearch.Location.X + this.edSearch.Width);
                this.edSearch.Location = new System.Drawing.Point( this.lblCategory.Location.X, this.edSearch.Location.Y );
                this.lblSortBy.Location = new System.Drawing.Point( (this.edSearch.Location.X + this.edSearch.Width) + sep, this.lblSortBy.Location.Y );
            }

            // From here on, user selection changes in the list load records.
            this.isLoading = false;
        }   //  frmEditBase_Load()

        private void edSearch_Click(object sender, System.EventArgs e)
        {
            // Clicking into the search box clears the editor's current record.
            this.CurEdit.CurRec = null;
        }   //  edSearch_Click()

        private void edSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter searches with the editor's own FindIdx, filtered by the selected category
                // if any. A hit is selected, scrolled into view and focused; a miss clears the
                // search text.
                int index = this.CurEdit.FindIdx(this.edSearch.Text, this.cbCategory.SelectedItem == null ? null : (TRMSBaseRec)this.cbCategory.SelectedItem);
				this.lvRecords.Focus();
				if (index > -1 && index < this.lvRecords.Items.Count)
				{
					this.lvRecords.Items[index].Selected = true;
					this.lvRecords.EnsureVisible(index);
					this.lvRecords.Items[index].Focused = true;
				}
                else
                    this.edSearch.Text = "";

            }
        }   //  edSearch_KeyDown()


        private void edSearch_TextChanged(object sender, System.EventArgs e)
        {
            TextBox box = sender as TextBox;

            // Acts when one character was added after a miss, when the text got shorter or was
            // replaced at the same length, or when it grew after a match. After a miss, a jump of
            // two or more characters, such as autocomplete appending "CD" to "AB", is ignored.
            if ( (this.searchIndex == -1 && this.searchSKU.Length == (box.Text.Length - 1)) || 
                (this.searchSKU.Length >= box.Text.Length || (searchIndex != -1 && this.searchSKU.Length < box.Text.Length) ) )
            {
                int saveStart = box.SelectionStart;
                // The stored SKU is kept only when the box was emptied after a miss; otherwise it
                // takes the new text.
                if (this.searchSKU.Length == 0 || this.searchIndex != -1 || box.Text.Length > 0)
                    this.searchSKU = box.Text;

                // Exact, case-insensitive SKU match over the whole cache; the selection changes
                // only when the matching index differs from the last one.
                int tempIndex = this.CurEdit.Cache.FindIndex(c => string.Compare(((c as ProductCacheItem).Sku), searchSKU, true) == 0);

                if (tempIndex != this.searchIndex)
                {
                    searchIndex = tempIndex;
                    
                        lvRecords.SelectedIndices.Clear();
                        if ( this.searchIndex != -1 )
                        {
                            // The new selection raises lvRecords_SelectedIndexChanged, which
                            // writes the row's SKU back into the box; that nested TextChanged
                            // finds the same index and stops.
                            lvRecords.SelectedIndices.Add( this.searchIndex );
                            lvRecords.EnsureVisible(searchIndex);
                        }
                }
                
                // The caret position saved before the selection change is restored, because
                // rewriting the text moves the caret.
                box.SelectionStart = saveStart;
            }

        }   //  edSearch_TextChanged()

        private void lvRecords_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in picker mode with a current record selects it and closes. Delete calls the
            // same handler as the Delete button, but only when the button is visible and enabled,
            // the form is not read-only and a row is selected.
            if (e.KeyCode == Keys.Return && this.SelectedClose && this.CurEdit.CurRec != null)
            {
                SelectedRec = true;
                this.Close();
            }

            if ((this.userSecurityLevel >= 1) && (e.KeyCode == Keys.Delete) && (lvRecords.SelectedIndices.Count > 0)
                && !this.readOnlyMode && btnDelete.Visible && btnDelete.Enabled)
                btnDelete_Click(this, new EventArgs());
        }   //  lvRecords_KeyDown()


        private void frmListPage_Shown(object sender, System.EventArgs e)
        {
            // The designer creates the search box hidden; it is shown and focused once the form is
            // on screen, and the selected row is scrolled into view.
            if (!this.edSearch.Visible)
                this.edSearch.Visible = true;
            this.edSearch.Focus();
            if ( this.lvRecords != null && this.lvRecords.SelectedIndices.Count > 0 )
                this.lvRecords.EnsureVisible(this.lvRecords.SelectedIndices[0]);
        }   //  frmListPage_Shown()


        private void tabRecords_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabRecords.SelectedTab == tabPageEdit)
            {
                // Opening the Edit tab with nothing selected selects the first row, except during
                // a new record. InitTabPageEdit runs in either case.
                if (lvRecords.SelectedIndices.Count == 0 && lvRecords.Items.Count > 0 && !this.IsNewRecord)
                    lvRecords.SelectedIndices.Add(0);
                    InitTabPageEdit();
            }
            else
                InitTabPageSearch();
        }


        private void tabRecords_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // When editing and the selected tab is the list page, the user chooses: Yes saves and
            // keeps the tab if the save left the form still editing, No cancels the edit, and
            // Cancel keeps the tab.
            if (this.isEditing && tabRecords.SelectedTab == tabPageSearch)
            {
                DialogResult res = MessageBox.Show(Localization.GetLocaleString(17734), 
                    Localization.GetLocaleString(16022), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (res == DialogResult.Yes)
                {
                    btnEdit_Click(btnEdit, EventArgs.Empty);

                    if (this.isEditing)
                        e.Cancel = true;
                }
                else if (res == DialogResult.No)
                    btnCancel_Click(btnCancel, EventArgs.Empty);
                else
                    e.Cancel = true;
            }
        }   //  tabRecords_Selecting()


        private void frmEditBase_Activated(object sender, System.EventArgs e)
        {
            // Index 1 is the Edit page, the second tab added; on reactivation the editor is told
            // its record is being viewed.
            if (this.tabRecords.SelectedIndex == 1)
                this.CurEdit.ViewingRecord();
        }   //  frmEditBase_Activated()

        private void cbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The editor is told about the new category first, then the list and autocomplete
            // entries are reloaded for it.
            if (this.CurEdit != null)
            {
                this.CurEdit.OnCategoryChanged((TRMSBaseRec)this.cbCategory.SelectedItem);
                this.CurEdit.LoadList(this.lvRecords, this.edSearch.AutoCompleteCustomSource, (TRMSBaseRec)this.cbCategory.SelectedItem);
            }
        }   //  cbCategory_SelectedIndexChanged()


        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-created controls. lvRecords, lblMessage and cbCategory are public and edSearch
        /// is internal, so code outside this form can reach them directly; GetListView and
        /// GetAutoComplete also return lvRecords and the search box's entries.
        /// </summary>
        private Torriro.Common.Controls.WizButton btnRefresh;
        private Torriro.Common.Controls.WizButton btnNew;
        private Torriro.Common.Controls.WizButton btnDelete;
        private Torriro.Common.Controls.WizButton btnSelect;
        private Torriro.Common.Controls.WizButton btnClose;
        private System.Windows.Forms.Label lblSortBy;
        internal System.Windows.Forms.TextBox edSearch;
        public Torriro.Common.Controls.WizListView lvRecords;
        private System.Windows.Forms.ColumnHeader colLast;
        private System.Windows.Forms.ColumnHeader colFirst;
        private System.Windows.Forms.ColumnHeader colCo;
        private System.Windows.Forms.ColumnHeader colPhoneH;
        private System.Windows.Forms.ColumnHeader colAddr1;
        private System.Windows.Forms.ColumnHeader colAddr2;
        private System.Windows.Forms.ColumnHeader colCity;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ColumnHeader colZip;
        private System.Windows.Forms.ColumnHeader colCDT;
        private System.Windows.Forms.Panel pnlOptions;
        private Torriro.Common.Controls.WizButton btnCancel;
        private Torriro.Common.Controls.WizButton btnEdit;
        private Torriro.Common.Controls.WizButton btnNext;
        private Torriro.Common.Controls.WizButton btnPrev;
        private System.Windows.Forms.Label lblIndex;
        public System.Windows.Forms.Label lblMessage;
        private Torriro.Common.Controls.WizTab tabRecords;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.TabPage tabPageEdit;
        private System.Windows.Forms.Label lblSearch;
        public Torriro.Common.Controls.WizComboBox cbCategory;
        private System.Windows.Forms.Label lblCategory;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release its own resources.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditBase));
            this.btnRefresh = new Torriro.Common.Controls.WizButton();
            this.btnNew = new Torriro.Common.Controls.WizButton();
            this.btnDelete = new Torriro.Common.Controls.WizButton();
            this.btnSelect = new Torriro.Common.Controls.WizButton();
            this.btnClose = new Torriro.Common.Controls.WizButton();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnEdit = new Torriro.Common.Controls.WizButton();
            this.btnNext = new Torriro.Common.Controls.WizButton();
            this.btnPrev = new Torriro.Common.Controls.WizButton();
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lvRecords = new Torriro.Common.Controls.WizListView();
            this.colLast = new System.Windows.Forms.ColumnHeader();
            this.colFirst = new System.Windows.Forms.ColumnHeader();
            this.colCo = new System.Windows.Forms.ColumnHeader();
            this.colPhoneH = new System.Windows.Forms.ColumnHeader();
            this.colAddr1 = new System.Windows.Forms.ColumnHeader();
            this.colAddr2 = new System.Windows.Forms.ColumnHeader();
            this.colCity = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colZip = new System.Windows.Forms.ColumnHeader();
            this.colCDT = new System.Windows.Forms.ColumnHeader();
            this.edSearch = new System.Windows.Forms.TextBox();
            this.lblSortBy = new System.Windows.Forms.Label();
            this.tabRecords = new Torriro.Common.Controls.WizTab();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.lblSearch = new System.Windows.Forms.Label();
            this.cbCategory = new Torriro.Common.Controls.WizComboBox(this.components);
            this.lblCategory = new System.Windows.Forms.Label();
            this.tabPageEdit = new System.Windows.Forms.TabPage();
            this.pnlOptions.SuspendLayout();
            this.tabRecords.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.tabPageEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(703, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(797, 99);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(792, 99);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BtnGlyph = null;
            this.btnRefresh.BtnImage = null;
            this.btnRefresh.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Checked = false;
            this.btnRefresh.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.FillColor = System.Drawing.Color.White;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnRefresh.GlyphOffsetX = 0;
            this.btnRefresh.GlyphOffsetY = 0;
            this.btnRefresh.HoverColor = System.Drawing.Color.Blue;
            this.btnRefresh.LabelOffsetX = 0;
            this.btnRefresh.LabelOffsetY = 0;
            this.btnRefresh.Location = new System.Drawing.Point(5, 37);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NumGlyphs = 1;
            this.btnRefresh.PopupControl = null;
            this.btnRefresh.PopupMenu = null;
            this.btnRefresh.ShowCornerHighlight = false;
            this.btnRefresh.SideTabCaption = "";
            this.btnRefresh.Size = new System.Drawing.Size(86, 23);
            this.btnRefresh.SplitPopupButton = false;
            this.btnRefresh.SuppressPopupGlyph = false;
            this.btnRefresh.TabDown = false;
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ToggleOffText = "Off";
            this.btnRefresh.ToggleOnText = "On";
            this.btnRefresh.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BtnGlyph = null;
            this.btnNew.BtnImage = null;
            this.btnNew.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Checked = false;
            this.btnNew.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.FillColor = System.Drawing.Color.White;
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnNew.GlyphOffsetX = 0;
            this.btnNew.GlyphOffsetY = 0;
            this.btnNew.HoverColor = System.Drawing.Color.Blue;
            this.btnNew.LabelOffsetX = 0;
            this.btnNew.LabelOffsetY = 0;
            this.btnNew.Location = new System.Drawing.Point(97, 37);
            this.btnNew.Name = "btnNew";
            this.btnNew.NumGlyphs = 1;
            this.btnNew.PopupControl = null;
            this.btnNew.PopupMenu = null;
            this.btnNew.ShowCornerHighlight = false;
            this.btnNew.SideTabCaption = "";
            this.btnNew.Size = new System.Drawing.Size(86, 23);
            this.btnNew.SplitPopupButton = false;
            this.btnNew.SuppressPopupGlyph = false;
            this.btnNew.TabDown = false;
            this.btnNew.TabIndex = 25;
            this.btnNew.Text = "New";
            this.btnNew.ToggleOffText = "Off";
            this.btnNew.ToggleOnText = "On";
            this.btnNew.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BtnGlyph = null;
            this.btnDelete.BtnImage = null;
            this.btnDelete.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Checked = false;
            this.btnDelete.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.FillColor = System.Drawing.Color.White;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnDelete.GlyphOffsetX = 0;
            this.btnDelete.GlyphOffsetY = 0;
            this.btnDelete.HoverColor = System.Drawing.Color.Blue;
            this.btnDelete.LabelOffsetX = 0;
            this.btnDelete.LabelOffsetY = 0;
            this.btnDelete.Location = new System.Drawing.Point(189, 37);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NumGlyphs = 1;
            this.btnDelete.PopupControl = null;
            this.btnDelete.PopupMenu = null;
            this.btnDelete.ShowCornerHighlight = false;
            this.btnDelete.SideTabCaption = "";
            this.btnDelete.Size = new System.Drawing.Size(86, 23);
            this.btnDelete.SplitPopupButton = false;
            this.btnDelete.SuppressPopupGlyph = false;
            this.btnDelete.TabDown = false;
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToggleOffText = "Off";
            this.btnDelete.ToggleOnText = "On";
            this.btnDelete.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BtnGlyph = null;
            this.btnSelect.BtnImage = null;
            this.btnSelect.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Checked = false;
            this.btnSelect.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelect.FillColor = System.Drawing.Color.White;
            this.btnSelect.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnSelect.GlyphOffsetX = 0;
            this.btnSelect.GlyphOffsetY = 0;
            this.btnSelect.HoverColor = System.Drawing.Color.Blue;
            this.btnSelect.LabelOffsetX = 0;
            this.btnSelect.LabelOffsetY = 0;
            this.btnSelect.Location = new System.Drawing.Point(553, 37);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NumGlyphs = 1;
            this.btnSelect.PopupControl = null;
            this.btnSelect.PopupMenu = null;
            this.btnSelect.ShowCornerHighlight = false;
            this.btnSelect.SideTabCaption = "";
            this.btnSelect.Size = new System.Drawing.Size(115, 23);
            this.btnSelect.SplitPopupButton = false;
            this.btnSelect.SuppressPopupGlyph = false;
            this.btnSelect.TabDown = false;
            this.btnSelect.TabIndex = 25;
            this.btnSelect.Text = "Select and Close";
            this.btnSelect.ToggleOffText = "Off";
            this.btnSelect.ToggleOnText = "On";
            this.btnSelect.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BtnGlyph = null;
            this.btnClose.BtnImage = null;
            this.btnClose.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Checked = false;
            this.btnClose.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.FillColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnClose.GlyphOffsetX = 0;
            this.btnClose.GlyphOffsetY = 0;
            this.btnClose.HoverColor = System.Drawing.Color.Blue;
            this.btnClose.LabelOffsetX = 0;
            this.btnClose.LabelOffsetY = 0;
            this.btnClose.Location = new System.Drawing.Point(674, 37);
            this.btnClose.Name = "btnClose";
            this.btnClose.NumGlyphs = 1;
            this.btnClose.PopupControl = null;
            this.btnClose.PopupMenu = null;
            this.btnClose.ShowCornerHighlight = false;
            this.btnClose.SideTabCaption = "";
            this.btnClose.Size = new System.Drawing.Size(86, 23);
            this.btnClose.SplitPopupButton = false;
            this.btnClose.SuppressPopupGlyph = false;
            this.btnClose.TabDown = false;
            this.btnClose.TabIndex = 37;
            this.btnClose.Text = "Close";
            this.btnClose.ToggleOffText = "Off";
            this.btnClose.ToggleOnText = "On";
            this.btnClose.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.Controls.Add(this.btnCancel);
            this.pnlOptions.Controls.Add(this.btnEdit);
            this.pnlOptions.Controls.Add(this.btnNext);
            this.pnlOptions.Controls.Add(this.btnPrev);
            this.pnlOptions.Controls.Add(this.lblIndex);
            this.pnlOptions.Controls.Add(this.lblMessage);
            this.pnlOptions.Location = new System.Drawing.Point(4, 2);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(742, 24);
            this.pnlOptions.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Enabled = false;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(106, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BtnGlyph = null;
            this.btnEdit.BtnImage = null;
            this.btnEdit.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEdit.Checked = false;
            this.btnEdit.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.FillColor = System.Drawing.Color.White;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnEdit.GlyphOffsetX = 0;
            this.btnEdit.GlyphOffsetY = 0;
            this.btnEdit.HoverColor = System.Drawing.Color.Blue;
            this.btnEdit.LabelOffsetX = 0;
            this.btnEdit.LabelOffsetY = 0;
            this.btnEdit.Location = new System.Drawing.Point(0, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NumGlyphs = 1;
            this.btnEdit.PopupControl = null;
            this.btnEdit.PopupMenu = null;
            this.btnEdit.ShowCornerHighlight = false;
            this.btnEdit.SideTabCaption = "";
            this.btnEdit.Size = new System.Drawing.Size(100, 23);
            this.btnEdit.SplitPopupButton = false;
            this.btnEdit.SuppressPopupGlyph = false;
            this.btnEdit.TabDown = false;
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToggleOffText = "Off";
            this.btnEdit.ToggleOnText = "On";
            this.btnEdit.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BtnGlyph = null;
            this.btnNext.BtnImage = null;
            this.btnNext.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Checked = false;
            this.btnNext.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.FillColor = System.Drawing.Color.White;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnNext.GlyphOffsetX = 0;
            this.btnNext.GlyphOffsetY = 0;
            this.btnNext.HoverColor = System.Drawing.Color.Blue;
            this.btnNext.LabelOffsetX = 0;
            this.btnNext.LabelOffsetY = 0;
            this.btnNext.Location = new System.Drawing.Point(251, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.NumGlyphs = 1;
            this.btnNext.PopupControl = null;
            this.btnNext.PopupMenu = null;
            this.btnNext.ShowCornerHighlight = false;
            this.btnNext.SideTabCaption = "";
            this.btnNext.Size = new System.Drawing.Size(37, 23);
            this.btnNext.SplitPopupButton = false;
            this.btnNext.SuppressPopupGlyph = false;
            this.btnNext.TabDown = false;
            this.btnNext.TabIndex = 23;
            this.btnNext.Text = ">>";
            this.btnNext.ToggleOffText = "Off";
            this.btnNext.ToggleOnText = "On";
            this.btnNext.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNext_MouseUp);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.BtnGlyph = null;
            this.btnPrev.BtnImage = null;
            this.btnPrev.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrev.Checked = false;
            this.btnPrev.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrev.FillColor = System.Drawing.Color.White;
            this.btnPrev.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnPrev.GlyphOffsetX = 0;
            this.btnPrev.GlyphOffsetY = 0;
            this.btnPrev.HoverColor = System.Drawing.Color.Blue;
            this.btnPrev.LabelOffsetX = 0;
            this.btnPrev.LabelOffsetY = 0;
            this.btnPrev.Location = new System.Drawing.Point(212, 0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.NumGlyphs = 1;
            this.btnPrev.PopupControl = null;
            this.btnPrev.PopupMenu = null;
            this.btnPrev.ShowCornerHighlight = false;
            this.btnPrev.SideTabCaption = "";
            this.btnPrev.Size = new System.Drawing.Size(37, 23);
            this.btnPrev.SplitPopupButton = false;
            this.btnPrev.SuppressPopupGlyph = false;
            this.btnPrev.TabDown = false;
            this.btnPrev.TabIndex = 24;
            this.btnPrev.Text = "<<";
            this.btnPrev.ToggleOffText = "Off";
            this.btnPrev.ToggleOnText = "On";
            this.btnPrev.Type = Torriro.Common.Controls.WizButtonType.Solid;
            this.btnPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPrev_MouseUp);
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndex.Location = new System.Drawing.Point(297, 4);
            this.lblIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(41, 16);
            this.lblIndex.TabIndex = 163;
            this.lblIndex.Text = "1 of 1";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(420, 1);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 16);
            this.lblMessage.TabIndex = 168;
            // 
            // lvRecords
            // 
            this.lvRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLast,
            this.colFirst,
            this.colCo,
            this.colPhoneH,
            this.colAddr1,
            this.colAddr2,
            this.colCity,
            this.colState,
            this.colZip,
            this.colCDT});
            this.lvRecords.FullRowSelect = true;
            this.lvRecords.HideSelection = false;
            this.lvRecords.IsColumnSort = true;
            this.lvRecords.Location = new System.Drawing.Point(6, 35);
            this.lvRecords.Margin = new System.Windows.Forms.Padding(4);
            this.lvRecords.MultiSelect = false;
            this.lvRecords.Name = "lvRecords";
            this.lvRecords.OwnerDraw = true;
            this.lvRecords.ReadOnly = false;
            this.lvRecords.Size = new System.Drawing.Size(734, 402);
            this.lvRecords.TabIndex = 4;
            this.lvRecords.UseCompatibleStateImageBehavior = false;
            this.lvRecords.View = System.Windows.Forms.View.Details;
            this.lvRecords.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRecords_ColumnClick);
            this.lvRecords.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvRecords_ColumnWidthChanging);
            this.lvRecords.SelectedIndexChanged += new System.EventHandler(this.lvRecords_SelectedIndexChanged);
            this.lvRecords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvRecords_KeyDown);
            this.lvRecords.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvRecords_MouseDown);
            // 
            // colLast
            // 
            this.colLast.Text = "Last";
            this.colLast.Width = 96;
            // 
            // colFirst
            // 
            this.colFirst.Text = "First";
            this.colFirst.Width = 87;
            // 
            // colCo
            // 
            this.colCo.Text = "Company";
            this.colCo.Width = 80;
            // 
            // colPhoneH
            // 
            this.colPhoneH.Text = "Phone";
            this.colPhoneH.Width = 86;
            // 
            // colAddr1
            // 
            this.colAddr1.Text = "Addr1";
            this.colAddr1.Width = 92;
            // 
            // colAddr2
            // 
            this.colAddr2.Text = "Addr2";
            this.colAddr2.Width = 105;
            // 
            // colCity
            // 
            this.colCity.Text = "City";
            this.colCity.Width = 71;
            // 
            // colState
            // 
            this.colState.Text = "State";
            this.colState.Width = 44;
            // 
            // colZip
            // 
            this.colZip.Text = "Zip";
            // 
            // colCDT
            // 
            this.colCDT.Text = "Created On";
            // 
            // edSearch
            // 
            this.edSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.edSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.edSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edSearch.Location = new System.Drawing.Point(352, 6);
            this.edSearch.Name = "edSearch";
            this.edSearch.Size = new System.Drawing.Size(223, 23);
            this.edSearch.TabIndex = 2;
            this.edSearch.Visible = false;
            this.edSearch.Click += new System.EventHandler(this.edSearch_Click);
            this.edSearch.TextChanged += new System.EventHandler(this.edSearch_TextChanged);
            this.edSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSearch_KeyDown);
            // 
            // lblSortBy
            // 
            this.lblSortBy.Location = new System.Drawing.Point(581, 9);
            this.lblSortBy.Name = "lblSortBy";
            this.lblSortBy.Size = new System.Drawing.Size(144, 16);
            this.lblSortBy.TabIndex = 4;
            this.lblSortBy.Text = "(Sorting by Last)";
            // 
            // tabRecords
            // 
            this.tabRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRecords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabRecords.Controls.Add(this.tabPageSearch);
            this.tabRecords.Controls.Add(this.tabPageEdit);
            this.tabRecords.Location = new System.Drawing.Point(5, 63);
            this.tabRecords.Name = "tabRecords";
            this.tabRecords.Padding = new System.Drawing.Point(10, 4);
            this.tabRecords.SelectedIndex = 0;
            this.tabRecords.ShowTabHeaders = true;
            this.tabRecords.Size = new System.Drawing.Size(755, 475);
            this.tabRecords.TabIndex = 38;
            this.tabRecords.Type = Torriro.Common.Controls.WizTabType.Invoice;
            this.tabRecords.SelectedIndexChanged += new System.EventHandler(this.tabRecords_SelectedIndexChanged);
            this.tabRecords.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabRecords_Selecting);
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageSearch.Controls.Add(this.lblSearch);
            this.tabPageSearch.Controls.Add(this.cbCategory);
            this.tabPageSearch.Controls.Add(this.lblCategory);
            this.tabPageSearch.Controls.Add(this.lblSortBy);
            this.tabPageSearch.Controls.Add(this.edSearch);
            this.tabPageSearch.Controls.Add(this.lvRecords);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 28);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearch.Size = new System.Drawing.Size(747, 443);
            this.tabPageSearch.TabIndex = 0;
            this.tabPageSearch.Text = "Record List               ";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(295, 10);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(53, 16);
            this.lblSearch.TabIndex = 7;
            this.lblSearch.Text = "Search:";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCategory.Location = new System.Drawing.Point(76, 5);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(198, 24);
            this.cbCategory.TabIndex = 6;
            this.cbCategory.SelectedIndexChanged += new System.EventHandler(this.cbCategory_SelectedIndexChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(7, 9);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(64, 16);
            this.lblCategory.TabIndex = 5;
            this.lblCategory.Text = "Category:";
            // 
            // tabPageEdit
            // 
            this.tabPageEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageEdit.Controls.Add(this.pnlOptions);
            this.tabPageEdit.Location = new System.Drawing.Point(4, 28);
            this.tabPageEdit.Name = "tabPageEdit";
            this.tabPageEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEdit.Size = new System.Drawing.Size(747, 444);
            this.tabPageEdit.TabIndex = 1;
            this.tabPageEdit.Text = "Edit / Add Record          ";
            this.tabPageEdit.UseVisualStyleBackColor = true;
            // 
            // frmEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(764, 544);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tabRecords);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmEditBase";
            this.Padding = new System.Windows.Forms.Padding(2, 58, 2, 2);
            this.ShowInTaskbar = false;
            this.Text = "";
            this.UseMenuBar = false;
            this.UseStatus = false;
            this.UseSubTitleBar = true;
            this.Activated += new System.EventHandler(this.frmEditBase_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditBase_FormClosing);
            this.Load += new System.EventHandler(this.frmEditBase_Load);
            this.Shown += new System.EventHandler(this.frmListPage_Shown);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.tabRecords, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSelect, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.tabRecords.ResumeLayout(false);
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.tabPageEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
