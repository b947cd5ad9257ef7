/*
 * Shows a warning dialog that lists the boundary errors found for a cut path and lets the operator
 * go on or cancel. The constructor sorts the errors, writes up to fourteen of them into two
 * labels, and, on hardware with clamp LEDs, blinks the LEDs for them. The same list is kept so the
 * OK handler can pass it to the spooler's clamp tests. OK closes with DialogResult.OK once those
 * tests report no clamps, or at once on other hardware. Cancel and Escape close with
 * DialogResult.Cancel.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Torriro.CutEngine.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Project.DesignEngine.ConvertConfig;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.UI;
#endregion

namespace Torriro.Designer.CutPreview {
	public class frmCut_OutOfBounds : Torriro.Designer.UI.PushToCutForm {
		/// <summary>
		/// Set only by the list constructor; the OK handler passes it to the Z1/Z2 clamp and
		/// clamp-bar tests.
		/// </summary>
		private List<BoundaryError> errors;
		private IContainer components;
		private Label lblWarning;
		private WizButton btnOK;
		private Label lblMsg1;
		private WizButton btnCancel;
		private Label lblMsg2;

		#region Class creation and destruction
		public frmCut_OutOfBounds() {
			this.InitializeComponent();
			this.LoadCaptions();
		}

		/// <summary>
		/// The caller's list is sorted in place, so the caller sees the new order afterwards.
		/// </summary>
		public frmCut_OutOfBounds(List<BoundaryError> boundaryErrors) : this() {
			if ( boundaryErrors == null ) {
				throw new ArgumentNullException(nameof(boundaryErrors));
			}
			this.errors = boundaryErrors;
			// With no clamp data the count is 0, so the pen numbers below come from the error
			// value alone.
			int vertClampCount = (ControllerGlobals.Spooler.Clamps != null) ? ControllerGlobals.Spooler.Clamps.VerticalClamps.Length : 0;
			StringBuilder sb1 = new StringBuilder();
			StringBuilder sb2 = new StringBuilder();
			boundaryErrors.Sort(new BoundaryErrorComparer());
			// Only the first fourteen sorted errors are shown: indexes 0 to 6 go to the first
			// label, 7 to 13 to the second, and the rest are dropped.
			int boundaryErrorCountToShow = Math.Min(boundaryErrors.Count, 14);
			int halfCount = 7;
			for ( int i = 0; i < boundaryErrorCountToShow; i++ ) {
				StringBuilder builderToUse = (i < halfCount) ? sb1 : sb2;
				// For LeftNotSet the value is read as an Edge.
				if ( boundaryErrors[i].Type == BoundaryType.LeftNotSet ) {
					builderToUse.AppendLine(this.GetTypeName(boundaryErrors[i].Type) + " : " + this.GetEdgeName((Edge)boundaryErrors[i].Value));
				} else if ( boundaryErrors[i].Type == BoundaryType.PenPastRightEdge ) {
					// With 4 vertical clamps and a value of 1, this shows 3.
					builderToUse.AppendLine(this.GetTypeName(boundaryErrors[i].Type) + " : " + (vertClampCount - boundaryErrors[i].Value).ToString());
				} else if ( boundaryErrors[i].Type == BoundaryType.PenPastLeftEdge ) {
					// With 4 vertical clamps and a value of 1, this shows 1 + 4 + 1 = 6; error
					// types not matched here add no line.
					builderToUse.AppendLine(this.GetTypeName(boundaryErrors[i].Type) + " : " + (boundaryErrors[i].Value + vertClampCount + 1).ToString());
				} else if ( boundaryErrors[i].Type == BoundaryType.PenTooCloseToLeftEdge ) {
					builderToUse.AppendLine(this.GetTypeName(boundaryErrors[i].Type) + " : The pen path must reside beyond 2 inches of the left edge.");
				}
			}
			this.lblMsg1.Text = sb1.ToString();
			this.lblMsg2.Text = sb2.ToString();
			if ( CMCRec.UsesClampLEDs(ControllerGlobals.Spooler.HardwareFlavor) ) {
				ControllerGlobals.Spooler.SetZ1Z2ClampLEDs(boundaryErrors, LEDPattern.Blink);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Both pen-past-edge types, and any other type, share one caption.
		/// </summary>
		private string GetTypeName(BoundaryType type) {
			if ( type == BoundaryType.LeftNotSet ) {
				return Localization.GetLocaleString(18502);
			} else if ( type == BoundaryType.PenTooCloseToLeftEdge ) {
				return Localization.GetLocaleString(260);
			} else {
				return Localization.GetLocaleString(18503);
			}
		}

		/// <summary>
		/// An edge outside the four listed gives an empty name, leaving only the type name and
		/// colon.
		/// </summary>
		private string GetEdgeName(Edge edge) {
			switch ( edge ) {
				case Edge.Top:
					return Localization.GetLocaleString(509);
				case Edge.Bottom:
					return Localization.GetLocaleString(516);
				case Edge.Right:
					return Localization.GetLocaleString(534);
				case Edge.Left:
					return Localization.GetLocaleString(535);
			}
			return string.Empty;
		}

		private void LoadCaptions() {
			this.Text = Localization.GetLocaleString(18500);
			this.lblWarning.Text = Localization.GetLocaleString(18501);
			this.btnOK.Text = Localization.GetLocaleString(Localization.iOK);
			this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
		}
		#endregion

		#region Private UI Events
		private void btnOK_Click(object sender, EventArgs e) {
			CMCSpooler spooler = ControllerGlobals.Spooler;
			// Disabling OK and pumping messages first keeps a second click out while the clamp
			// cycle runs; the loop body runs once.
			if ( CMCRec.UsesClampLEDs(spooler.HardwareFlavor) ) {
				this.btnOK.Enabled = false;
				Application.DoEvents();
				//we are going to clamp here and make sure the required clamps are down before we continue
				//users were getting outside the cut area and going through the walls due to clampfail and other errors.
				//The clamps HAVE to be down or we cannot continue
				for ( bool shouldBreak = false; !shouldBreak; shouldBreak = true ) {
					this.Cursor = Cursors.WaitCursor;
					spooler.Clamp();
					spooler.Delay(1000); // wait a second for the clamps to respond
					this.Cursor = Cursors.Default;
					// Each true entry is listed by its one-based index, so entries 0 and 2 give "1
					// 3 ".
					bool[] clampTestStatus = spooler.TestZ1Z2ClampStatus(this.errors, 0f, 0f);
					string tempStr = string.Empty;
					for ( int i = 0; i < clampTestStatus.Length; ++i ) {
						if ( clampTestStatus[i] ) {
							tempStr = tempStr + (i + 1).ToString() + " ";
						}
					}
					// now test the manipulator
					if ( spooler.TestZ1Z2ClampBarStatus(this.errors, 0f, 0f) ) {
						tempStr = tempStr + (5).ToString() + " ";
						tempStr = tempStr + (6).ToString() + " ";
						tempStr = tempStr + "(" + Localization.GetLocaleString(18485) + ") ";
					}
					// A non-empty list means the tests flagged something: the clamps are released
					// and the list replaces both messages. The return leaves DialogResult unset,
					// so the dialog stays open for another try.
					if ( !string.IsNullOrEmpty(tempStr) ) {
						spooler.Unclamp();
						this.lblWarning.Text = Localization.GetLocaleString(18905);//clamps did not drop
						this.lblMsg1.Text = tempStr;
						this.lblMsg2.Text = string.Empty;
						this.btnOK.Enabled = true;
						return;//user has to wait for the clamps to be down to get to here since we are not setting dialogresult below
					}
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Enter goes through the same clamp check as the OK button.
		/// </summary>
		private void frmCut_OutOfBounds_KeyDown(object sender, KeyEventArgs e) {
			if ( e.KeyCode == Keys.Return ) {
				this.btnOK_Click(sender, e);
			} else if ( e.KeyCode == Keys.Escape ) {
				this.btnCancel_Click(sender, e);
			}
		}
		#endregion


		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only the designer container is disposed here; the base form handles its own
			// controls.
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCut_OutOfBounds));
			this.lblWarning = new System.Windows.Forms.Label();
			this.btnOK = new Torriro.Common.Controls.WizButton();
			this.lblMsg1 = new System.Windows.Forms.Label();
			this.btnCancel = new Torriro.Common.Controls.WizButton();
			this.lblMsg2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new System.Drawing.Point(443, 6);
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new System.Drawing.Point(414, 39);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new System.Drawing.Point(409, 39);
			// 
			// btnSysHelp
			// 
			this.btnSysHelp.Location = new System.Drawing.Point(349, 39);
			// 
			// lblWarning
			// 
			this.lblWarning.AutoSize = true;
			this.lblWarning.Location = new System.Drawing.Point(22, 49);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(393, 16);
			this.lblWarning.TabIndex = 10;
			this.lblWarning.Text = "The cutting path for the current layer is outside the cuttable region.";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BtnGlyph = null;
			this.btnOK.BtnImage = null;
			this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.Checked = false;
			this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
			this.btnOK.GlyphOffsetX = 0;
			this.btnOK.GlyphOffsetY = 0;
			this.btnOK.HoverColor = System.Drawing.Color.Blue;
			this.btnOK.LabelOffsetX = 0;
			this.btnOK.LabelOffsetY = 0;
			this.btnOK.Location = new System.Drawing.Point(116, 174);
			this.btnOK.Name = "btnOK";
			this.btnOK.NumGlyphs = 1;
			this.btnOK.PopupControl = null;
			this.btnOK.PopupMenu = null;
			this.btnOK.ShowCornerHighlight = false;
			this.btnOK.SideTabCaption = "";
			this.btnOK.Size = new System.Drawing.Size(129, 28);
			this.btnOK.SplitPopupButton = false;
			this.btnOK.SuppressPopupGlyph = false;
			this.btnOK.TabDown = false;
			this.btnOK.TabIndex = 17;
			this.btnOK.Text = "OK";
			this.btnOK.ToggleOffText = "Off";
			this.btnOK.ToggleOnText = "On";
			this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Default;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblMsg1
			// 
			this.lblMsg1.AutoSize = true;
			this.lblMsg1.Location = new System.Drawing.Point(39, 76);
			this.lblMsg1.Name = "lblMsg1";
			this.lblMsg1.Size = new System.Drawing.Size(118, 16);
			this.lblMsg1.TabIndex = 18;
			this.lblMsg1.Text = "Custom message...";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BtnGlyph = null;
			this.btnCancel.BtnImage = null;
			this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.Checked = false;
			this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.FillColor = System.Drawing.Color.White;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
			this.btnCancel.GlyphOffsetX = 0;
			this.btnCancel.GlyphOffsetY = 0;
			this.btnCancel.HoverColor = System.Drawing.Color.Blue;
			this.btnCancel.LabelOffsetX = 0;
			this.btnCancel.LabelOffsetY = 0;
			this.btnCancel.Location = new System.Drawing.Point(259, 174);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NumGlyphs = 1;
			this.btnCancel.PopupControl = null;
			this.btnCancel.PopupMenu = null;
			this.btnCancel.ShowCornerHighlight = false;
			this.btnCancel.SideTabCaption = "";
			this.btnCancel.Size = new System.Drawing.Size(129, 28);
			this.btnCancel.SplitPopupButton = false;
			this.btnCancel.SuppressPopupGlyph = false;
			this.btnCancel.TabDown = false;
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ToggleOffText = "Off";
			this.btnCancel.ToggleOnText = "On";
			this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Default;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblMsg2
			// 
			this.lblMsg2.AutoSize = true;
			this.lblMsg2.Location = new System.Drawing.Point(178, 76);
			this.lblMsg2.Name = "lblMsg2";
			this.lblMsg2.Size = new System.Drawing.Size(118, 16);
			this.lblMsg2.TabIndex = 20;
			this.lblMsg2.Text = "Custom message...";
			// 
			// frmCut_OutOfBounds
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Default;
			this.ClientSize = new System.Drawing.Size(504, 223);
			this.Controls.Add(this.lblMsg2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblMsg1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblWarning);
			this.IsResizable = false;
			this.IsShort = true;
			this.Name = "frmCut_OutOfBounds";
			this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
			this.Text = "Out of Bounds";
			this.UseStatus = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCut_OutOfBounds_KeyDown);
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.btnSysHelp, 0);
			this.Controls.SetChildIndex(this.lblWarning, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.lblMsg1, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblMsg2, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
