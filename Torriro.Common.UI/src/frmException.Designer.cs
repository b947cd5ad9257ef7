using Torriro.Common.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Torriro.Common.UI
{
	partial class frmException
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmException));
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.lblWhatHappened = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblWhatShouldIDo = new System.Windows.Forms.Label();
            this.lblWhatHappenedInfo = new System.Windows.Forms.Label();
            this.lblDetailsInfo = new System.Windows.Forms.Label();
            this.lblWhatShouldIDoInfo = new System.Windows.Forms.Label();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.txtWhatHappened = new System.Windows.Forms.TextBox();
            this.txtWhatShouldIDo = new System.Windows.Forms.TextBox();
            this.lblAnErrorOccurred = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(303, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupMenu = null;
            this.btnOK.Size = new System.Drawing.Size(151, 26);
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblWhatHappened
            // 
            this.lblWhatHappened.AutoSize = true;
            this.lblWhatHappened.BackColor = System.Drawing.Color.Transparent;
            this.lblWhatHappened.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWhatHappened.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhatHappened.ForeColor = System.Drawing.Color.Black;
            this.lblWhatHappened.Location = new System.Drawing.Point(24, 63);
            this.lblWhatHappened.Name = "lblWhatHappened";
            this.lblWhatHappened.Size = new System.Drawing.Size(117, 16);
            this.lblWhatHappened.TabIndex = 56;
            this.lblWhatHappened.Text = "What Happened:";
            this.lblWhatHappened.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDetails.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.ForeColor = System.Drawing.Color.Black;
            this.lblDetails.Location = new System.Drawing.Point(24, 124);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(57, 16);
            this.lblDetails.TabIndex = 57;
            this.lblDetails.Text = "Details:";
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWhatShouldIDo
            // 
            this.lblWhatShouldIDo.AutoSize = true;
            this.lblWhatShouldIDo.BackColor = System.Drawing.Color.Transparent;
            this.lblWhatShouldIDo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWhatShouldIDo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhatShouldIDo.ForeColor = System.Drawing.Color.Black;
            this.lblWhatShouldIDo.Location = new System.Drawing.Point(24, 240);
            this.lblWhatShouldIDo.Name = "lblWhatShouldIDo";
            this.lblWhatShouldIDo.Size = new System.Drawing.Size(127, 16);
            this.lblWhatShouldIDo.TabIndex = 58;
            this.lblWhatShouldIDo.Text = "What Should I Do?";
            this.lblWhatShouldIDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWhatHappenedInfo
            // 
            this.lblWhatHappenedInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblWhatHappenedInfo.Location = new System.Drawing.Point(40, 85);
            this.lblWhatHappenedInfo.Name = "lblWhatHappenedInfo";
            this.lblWhatHappenedInfo.Size = new System.Drawing.Size(694, 30);
            this.lblWhatHappenedInfo.TabIndex = 60;
            // 
            // lblDetailsInfo
            // 
            this.lblDetailsInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblDetailsInfo.Location = new System.Drawing.Point(40, 146);
            this.lblDetailsInfo.Name = "lblDetailsInfo";
            this.lblDetailsInfo.Size = new System.Drawing.Size(694, 81);
            this.lblDetailsInfo.TabIndex = 61;
            // 
            // lblWhatShouldIDoInfo
            // 
            this.lblWhatShouldIDoInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblWhatShouldIDoInfo.ForeColor = System.Drawing.Color.Black;
            this.lblWhatShouldIDoInfo.Location = new System.Drawing.Point(40, 260);
            this.lblWhatShouldIDoInfo.Name = "lblWhatShouldIDoInfo";
            this.lblWhatShouldIDoInfo.Size = new System.Drawing.Size(694, 37);
            this.lblWhatShouldIDoInfo.TabIndex = 62;
            // 
            // txtDetails
            // 
            this.txtDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.txtDetails.Location = new System.Drawing.Point(40, 146);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(694, 81);
            this.txtDetails.TabIndex = 63;
            this.txtDetails.Visible = false;
            // 
            // txtWhatHappened
            // 
            this.txtWhatHappened.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.txtWhatHappened.Location = new System.Drawing.Point(40, 85);
            this.txtWhatHappened.Multiline = true;
            this.txtWhatHappened.Name = "txtWhatHappened";
            this.txtWhatHappened.ReadOnly = true;
            this.txtWhatHappened.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWhatHappened.Size = new System.Drawing.Size(694, 30);
            this.txtWhatHappened.TabIndex = 63;
            this.txtWhatHappened.Visible = false;
            // 
            // txtWhatShouldIDo
            // 
            this.txtWhatShouldIDo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.txtWhatShouldIDo.Location = new System.Drawing.Point(40, 260);
            this.txtWhatShouldIDo.Multiline = true;
            this.txtWhatShouldIDo.Name = "txtWhatShouldIDo";
            this.txtWhatShouldIDo.ReadOnly = true;
            this.txtWhatShouldIDo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWhatShouldIDo.Size = new System.Drawing.Size(694, 37);
            this.txtWhatShouldIDo.TabIndex = 63;
            this.txtWhatShouldIDo.Visible = false;
            // 
            // lblAnErrorOccurred
            // 
            this.lblAnErrorOccurred.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnErrorOccurred.BackColor = System.Drawing.Color.Transparent;
            this.lblAnErrorOccurred.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAnErrorOccurred.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnErrorOccurred.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAnErrorOccurred.Location = new System.Drawing.Point(23, 39);
            this.lblAnErrorOccurred.Name = "lblAnErrorOccurred";
            this.lblAnErrorOccurred.Size = new System.Drawing.Size(711, 20);
            this.lblAnErrorOccurred.TabIndex = 64;
            this.lblAnErrorOccurred.Text = "An Error Has Occurred";
            this.lblAnErrorOccurred.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmException
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.None;
            this.ClientSize = new System.Drawing.Size(757, 356);
            this.Controls.Add(this.lblAnErrorOccurred);
            this.Controls.Add(this.txtWhatShouldIDo);
            this.Controls.Add(this.txtWhatHappened);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.lblWhatShouldIDoInfo);
            this.Controls.Add(this.lblDetailsInfo);
            this.Controls.Add(this.lblWhatHappenedInfo);
            this.Controls.Add(this.lblWhatShouldIDo);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.lblWhatHappened);
            this.Controls.Add(this.btnOK);
            this.IsShort = true;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmException";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblWhatHappened, 0);
            this.Controls.SetChildIndex(this.lblDetails, 0);
            this.Controls.SetChildIndex(this.lblWhatShouldIDo, 0);
            this.Controls.SetChildIndex(this.lblWhatHappenedInfo, 0);
            this.Controls.SetChildIndex(this.lblDetailsInfo, 0);
            this.Controls.SetChildIndex(this.lblWhatShouldIDoInfo, 0);
            this.Controls.SetChildIndex(this.txtDetails, 0);
            this.Controls.SetChildIndex(this.txtWhatHappened, 0);
            this.Controls.SetChildIndex(this.txtWhatShouldIDo, 0);
            this.Controls.SetChildIndex(this.lblAnErrorOccurred, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private WizButton btnOK;
		private Label lblWhatHappened;
		private Label lblDetails;
		private Label lblWhatShouldIDo;
		private Label lblWhatHappenedInfo;
		private Label lblDetailsInfo;
		private Label lblWhatShouldIDoInfo;
		private TextBox txtDetails;
		private TextBox txtWhatHappened;
		private TextBox txtWhatShouldIDo;
        private Label lblAnErrorOccurred;
	}
}
