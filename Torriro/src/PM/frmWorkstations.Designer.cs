namespace Torriro.PM
{
    partial class frmWorkstations
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorkstations));
            this.SuspendLayout();
            // 
            // frmWorkstations
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(873, 618);
            this.KeyPreview = true;
            this.Name = "frmWorkstations";
            this.Text = "Workstations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
