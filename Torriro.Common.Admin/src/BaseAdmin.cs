/*
 * Base user control for admin pages: it tracks whether a page is loading or being edited, raises
 * events when records change, are saved or cancelled, and guards page switches. Derived pages call
 * OnRecordChanged from their input handlers; unless IsLoading is set, that marks the page as
 * editing. AllowTransition then asks the user whether to save, checks required fields through the
 * shared RequiredFieldHandler and calls the derived SaveChanges. The constructor builds the
 * controls before localizing captions, and the Load handler later gives the handler its message
 * label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using Torriro.Common.Business;

namespace Torriro.Common.Admin
{
    /// <summary>
    /// The three ISelfTest checks all pass unless a derived page overrides them.
    /// </summary>
    public class BaseAdmin : UserControl, ISelfTest
    {
        // Enums
        #region Enums

        public enum DeleteResult
        {
            Success = 0,
            DBConcurrency = 1,
            DBError = 2,
            Other = 3
        };

        public enum SaveResult
        {
            Success = 0,
            ReqFieldMissing = 1,
            DuplicateUsername = 2,
            PasswordMismatch = 3,
            DBConcurrency = 4,
            DBError = 5
        };

        #endregion

        // Logger
        private static readonly Logger logger
                     = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        // Member Variables
        #region Member Variables

        private bool isLoading = false;
        /// <summary>
        /// Set true by OnRecordChanged and reset to false by AllowTransition once the user has
        /// answered the save prompt.
        /// </summary>
        private bool isEditing = false;
        private bool inSingleScreenMode = false;

        /// <summary>
        /// Static, so every admin page shares these colors.
        /// </summary>
        protected static Color highlightColor = Color.Red;
        protected static Color normalColor = Color.Black;

        protected MasterType screenPermission;
        /// <summary>
        /// Static fields are reassigned by every instance's Load handler, so they hold the fonts of
        /// the most recently loaded page.
        /// </summary>
        protected static Font highlightFont;
        protected static Font normalFont;

        /// <summary>
        /// Created in the constructor, but its message label is only attached in BaseAdmin_Load.
        /// </summary>
        protected RequiredFieldHandler requiredFieldHandler;

        #endregion

        // Controls
        #region Controls

        protected Label lblRequiredFieldMsg;

        #endregion

        // Designer 
        #region Windows Form Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRequiredFieldMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // lblRequiredFieldMsg
            this.lblRequiredFieldMsg.AutoSize = true;
            this.lblRequiredFieldMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredFieldMsg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredFieldMsg.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredFieldMsg.Location = new System.Drawing.Point(309, 562);
            this.lblRequiredFieldMsg.Name = "lblRequiredFieldMsg";
            this.lblRequiredFieldMsg.Size = new System.Drawing.Size(309, 16);
            this.lblRequiredFieldMsg.TabIndex = 185;
            this.lblRequiredFieldMsg.Text = "Fill in the missing required fields before saving.";
            this.lblRequiredFieldMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblRequiredFieldMsg.Visible = false;
            // BaseAdmin
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.Controls.Add(this.lblRequiredFieldMsg);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BaseAdmin";
            this.Size = new System.Drawing.Size(907, 580);
            this.Load += new System.EventHandler(this.BaseAdmin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // Constructor
        #region Constructor

        public BaseAdmin()
        {
            // Designer required
            InitializeComponent();

            // Must run after InitializeComponent, since the label it sets is created there; the
            // localized text replaces the designer text.
            LoadCaptions();

            requiredFieldHandler = new RequiredFieldHandler();
        }

        private void LoadCaptions()
        {
            lblRequiredFieldMsg.Text = Localization.GetLocaleString(15209);
        }

        #endregion

        // Events
        #region Events

        private void BaseAdmin_Load(Object sender, EventArgs e)
        {
            // Set fonts
            normalFont = Font;
            // A bold variant of the control's current font, built once Load has run so any font
            // set on the page applies.
            highlightFont = new Font(Font, FontStyle.Bold);

            // Set required fields handler
            requiredFieldHandler.requiredFieldMsg = lblRequiredFieldMsg;
        }

        public event EventHandler RecordChanged;
        public event EventHandler SingleScreenItemSelected;
        public event EventHandler ChangesSaved;
        public event EventHandler ChangesCancelled;

        #endregion

        // Properties
        #region Attributes

        public bool IsLoading
        {
            get { return isLoading; }
            set { isLoading = value; }
        }

        public bool IsEditing
        {
            get { return isEditing; }
            set { isEditing = value; }
        }

        internal bool InSingleScreenMode
        {
            get { return inSingleScreenMode; }
            set { inSingleScreenMode = value; }
        }

        /// <summary>
        /// Always true, whatever screenPermission holds.
        /// </summary>
        public bool HasEditPermission
        {
            get { return true; }
        }

        public MasterType ScreenPermission
        {
            get { return screenPermission; }
        }

        public RequiredFieldHandler RequiredFieldHandler 
        {
            get { return requiredFieldHandler; }
        }

        #endregion

        // Overridables
        #region Overridables

        public virtual void Init()
        {}

        public virtual void SetRequiredFields()
        {}

        // Called by the Admin Dialog while switching Admin Pages
        public bool AllowTransition()
        {
            // A page that is not editing lets the transition through without any prompt.
            if (IsEditing)
            {
                DialogResult result = 
                            MessageBox.Show(Localization.GetLocaleString(18167), 
                                            Localization.GetLocaleString(16068),
                                            MessageBoxButtons.YesNoCancel, 
                                            MessageBoxIcon.Exclamation);
                // Cancel keeps the user on the page. No skips saving but still clears
                // required-field marks and leaves editing mode, which discards the pending edits.
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.Yes)
                {
                    // A true result from CheckRequiredFields stops the transition before saving,
                    // leaving IsEditing and the required-field marks as they are.
                    if (requiredFieldHandler.CheckRequiredFields())
                    {
                        return false;
                    }
                    // Derived pages that can be edited must override SaveChanges, or this throws
                    // NotImplementedException.
                    SaveChanges();
                }

                // Clear required fields and reset the required msg
                requiredFieldHandler.ClearRequiredFields();

                // Reset editing
                IsEditing = false;
            }
            return true;
        }

        // To be called while form is about to close
        public virtual void OnScreenClosing(bool formClosing)
        {}

        /// <summary>
        /// This and the following members throw in the base class, so every derived page that is
        /// driven through them must override each one.
        /// </summary>
        public virtual void DisableControls(bool disable)
        {
            throw new NotImplementedException("DisableControls is not implemented for derived class.");
        }

        public virtual void ClearControls()
        {
            throw new NotImplementedException("ClearControls is not implemented for derived class.");
        }

        public virtual void RefreshRecords()
        {
            throw new NotImplementedException("RefreshProducts is not implemented for derived class.");
        }

        public virtual void SaveChanges()
        {
            throw new NotImplementedException("SaveChanges is not implemented for derived class.");
        }

        public virtual void CancelChanges()
        {
            throw new NotImplementedException("CancelChanges is not implemented for derived class.");
        }

        #endregion

        // Raise Events
        #region Raise Events

        protected void OnRecordChanged()
        {
            // Changes raised while controls are being filled programmatically are ignored, so
            // loading a record does not mark the page as edited.
            if (IsLoading)
                return;

            // Set editing mode
            IsEditing = true;

            // The event is null when nothing has subscribed, so it is checked before it is raised.
            if (RecordChanged != null)
            {
                RecordChanged(this, EventArgs.Empty);
            }
        }

        protected void OnSingleScreenItemSelected()
        {
            if (SingleScreenItemSelected != null)
            {
                SingleScreenItemSelected(this, EventArgs.Empty);
            }
        }

        protected void OnChangesSaved()
        {
            if (ChangesSaved != null)
            {
                ChangesSaved(this, EventArgs.Empty);
            }
        }

        protected void OnChangesCancelled()
        {
            if (ChangesCancelled != null)
            {
                ChangesCancelled(this, EventArgs.Empty);
            }
        }

        #endregion

        // Methods
        #region Methods

        protected void SetTxtCtrlReadOnly(TextBox txtCtrl, bool isReadOnly)
        {
            txtCtrl.ReadOnly = isReadOnly;
            // The background switches to ControlLight so read-only fields look different from
            // editable ones; the overloads below do the same for other text controls.
            txtCtrl.BackColor = isReadOnly ? SystemColors.ControlLight : SystemColors.Window;
        }

        protected void SetTxtCtrlReadOnly(WizTextButtonBox txtCtrl, bool isReadOnly)
        {
            txtCtrl.ReadOnly = isReadOnly;
            txtCtrl.BackColor = isReadOnly ? SystemColors.ControlLight : SystemColors.Window;
        }

        protected void SetTxtCtrlReadOnly(MaskedTextBox txtCtrl, bool isReadOnly)
        {
            txtCtrl.ReadOnly = isReadOnly;
            txtCtrl.BackColor = isReadOnly ? SystemColors.ControlLight : SystemColors.Window;
        }

        #endregion

        // ISelfTest methods
        #region ISelfTest Methods

        public virtual bool SelfCheck()
        {
            // Returns true by default; derived pages override it to run their own checks.
            return true;
        }

        public virtual bool SelfCheckQuick()
        {
            return true;
        }

        public virtual bool SelfCheckFull()
        {
            return true;
        }

        #endregion
    }
}
