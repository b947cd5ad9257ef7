/*
 * A fixed-size wait screen with a hidden close button and no control box, showing a title and a
 * large centred label supplied by the caller.
 */
namespace Torriro.Common.UI
{
	/// <summary>
	/// Summary description for frmSplash.
	/// </summary>
	public class frmSplash : frmWizBaseForm
	{
		private System.Windows.Forms.Label lblWait;
		private System.ComponentModel.IContainer components;

		public frmSplash( string formText , string labelText ): base()
		{
			InitializeComponent();
			// Set after InitializeComponent, whose placeholder values would otherwise overwrite
			// these.
			this.Text = formText;
			this.lblWait.Text = labelText;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmSplash ) );
			this.lblWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new System.Drawing.Point(393, 6);
			this.btnSysClose.Visible = false;
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new System.Drawing.Point(804, 39);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new System.Drawing.Point(799, 39);
			// 
			// lblWait
			// 
			this.lblWait.BackColor = System.Drawing.Color.Transparent;
			this.lblWait.Font = new System.Drawing.Font( "Tahoma" , 20.25F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0 ) ) );
			this.lblWait.ForeColor = System.Drawing.Color.White;
			this.lblWait.Location = new System.Drawing.Point(5, 60);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(443, 33);
			this.lblWait.TabIndex = 9;
			this.lblWait.Text = "label1";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Image;
			this.ClientSize = new System.Drawing.Size(454, 128);
			this.ControlBox = false;
			this.Controls.Add(this.lblWait);
			this.IsResizable = false;
			this.IsShort = true;
			this.Name = "frmSplash";
			this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
			this.Text = "frmSplash";
			this.UseMenuBar = false;
			this.UseStatus = false;
			this.Controls.SetChildIndex(this.btnSysHelp, 0);
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.lblWait, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
