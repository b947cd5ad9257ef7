/*
 * Serves as the base panel for editing one kind of record, with virtual hooks that derived panels
 * override for loading, listing, sorting, searching, saving and deleting. The hosting form is held
 * in parentForm, the working record in curRec and the data cache in cache; the base class only
 * stores these, except that LoadList uses parentForm. Most default hooks do nothing or return a
 * neutral value, so a derived panel only gets real behaviour for the hooks it overrides.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Controls;


namespace Torriro.Common.BusinessUI
{
    public partial class ucBaseEdit : UserControl
    {
        #region Events

        /// <summary>
        /// Returned by SaveRecord; each non-success value names why a save was refused or failed.
        /// </summary>
        public enum SaveResult
        {
            Success,            //No issues
            ReqFieldMissing,    //Required field is missing
            DuplicateUsername,  //Username is taken by another user
            PasswordMismatch,   //Password and Confirm don't match
            DBConcurrency,      //Record was changed in another session since last load
            DBError,
        }

        /// <summary>
        /// Returned by MarkRecordAsDeleted; the base implementation returns Other, not Success.
        /// </summary>
        public enum DeleteResult
        {
            Success,            //No issues
            DBConcurrency,      //Record was changed in another session since last load
            DBError,
            Other
        }
        #endregion

        #region AccessGroup

        /// <summary>
        /// Only stored and exposed through Cache; nothing in this class reads it.
        /// </summary>
        private DBCache cache;
        private TRMSBaseRec curRec;
        /// <summary>
        /// May be null, so code here checks it before calling into the form.
        /// </summary>
        public frmEditBase parentForm;
        public bool UseBaseEditSize;
        private string sRecName = String.Empty;

        public DBCache Cache
        {
            get { return this.cache; }
            set { this.cache = value; }
        }

        public TRMSBaseRec CurRec
        {
            get { return this.curRec; }
            set { this.curRec = value; }
        }

        public String RecName
        {
            get { return this.sRecName; }
            set { this.sRecName = value; }
        }

        public ucBaseEdit()
        {
            InitializeComponent();
        }
        #endregion
        #region Label Sorting
        public virtual void SetSortByLabel()
        {

        }
        #endregion
        #region Include Deleted Checkbox
        public virtual void SetIncludeDeleted()
        {

        }
        #endregion
        #region Load & Save Methods
        /// <summary>
        /// Starts false and is not consulted in this class; derived panels or callers set and read
        /// it through HasEditPermisison.
        /// </summary>
        protected bool hasEditPermisison = false;
        public bool HasEditPermisison
        {
            get { return this.hasEditPermisison; }
            set { this.hasEditPermisison = value; }
        }
        public virtual void LoadFromOrigRec()
        {

        }

        public virtual void LoadColumns(ListView AList)
        {

        }

        public virtual void LoadThumbnails(ListView AList)
        {

        }

        /// <summary>
        /// Empties both the list and its autocomplete suggestions, then clears the host form's
        /// search box when there is one; an override that calls this first fills them from an empty
        /// state.
        /// </summary>
        public virtual void LoadList(ListView AList, AutoCompleteStringCollection ASearch)
        {
            AList.Items.Clear();
            ASearch.Clear();
            if (this.parentForm != null)
                this.parentForm.ClearSearchText();
        }

        public virtual void LoadList(ListView AList, AutoCompleteStringCollection ASearch,
            TRMSBaseRec category)
        {
            // The category is ignored here; because the two-argument overload is virtual, a
            // derived override of it still runs.
            LoadList(AList, ASearch);
        }

        public virtual void SetEditState(bool AValue)
        {

        }

        public virtual void SetRecordInfo(TRMSBaseRec ARec, bool setPreferred)
        {

        }

        public virtual SaveResult SaveRecord()
        {
            // A panel that does not override this reports success without saving anything.
            return SaveResult.Success;
        }

        public virtual DeleteResult MarkRecordAsDeleted()
        {
            return DeleteResult.Other;
        }

        /// <summary>
        /// Defaults to true, meaning removal is treated as done when not overridden.
        /// </summary>
        public virtual bool RemoveFromDataSet()
        {
            return true;
        }

        public virtual void DoSort(int p)
        {

        }

        public virtual void DoSort(int p, bool doSortFlip)
        {
        }

        public virtual void RefreshList()
        {

        }

        public virtual int FindIdx(String ASearchTxt)
        {
            // -1 means no match, the same "none" value ListView uses for a missing index.
            return -1;
        }

        public virtual int FindIdx(String ASearchTxt, TRMSBaseRec category)
        {
            return -1;
        }

        public virtual Guid GetID()
        {
            // Guid.Empty stands for no current record when not overridden.
            return Guid.Empty;
        }

        public virtual void ClearEditFields()
        {

        }

        public virtual void SetFocus()
        {

        }

        public virtual bool FieldsUnchanged()
        {
            // Returning false means fields are never assumed unchanged unless a derived panel
            // checks them.
            return false;
        }

        public virtual void HighlightRequiredFields(bool highlight)
        {
        }
        #endregion
        #region MessageBases

        public virtual bool AllowDelete()
        {
            return true;
        }

        public virtual bool CancelWarningMessage()
        {
            // The warning hooks return false by default.
            return false;
        }

        public virtual bool CloseWarningMessage()
        {
            return false;
        }

        public virtual bool DeleteWarningMessage()
        {
            return false;
        }

        #endregion
        #region Others
        public virtual void OnCategoryChanged(TRMSBaseRec category)
        {

        }

        public virtual void OnListColumnWidthChanging(int curWidth, ColumnWidthChangingEventArgs e)
        {

        }

        public virtual void OnColumnClick(ColumnClickEventArgs e)
        {

        }

        public virtual void OnColumnClick(ColumnClickEventArgs e,
            TRMSBaseRec category)
        {

        }

        public virtual TRMSBaseRec GetRecord(int index)
        {
            // Returns null when not overridden, so callers must allow for no record at any index.
            return null;
        }

        /// <summary>
        /// Internal, so only code in this assembly can call or override it.
        /// </summary>
        internal virtual void ViewingRecord()
        {
        }

        public virtual void RemoveListRecord(int Idx)
        {
        }
        #endregion
    }
}
