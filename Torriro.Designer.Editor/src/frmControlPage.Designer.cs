namespace Torriro.Designer.Editor
{
    partial class frmControlPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControlPage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuMain = new Torriro.Common.Controls.WizMainMenu();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frameshopHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroKnowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(963, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(909, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSysMax.BtnGlyph")));
            this.btnSysMax.Location = new System.Drawing.Point(936, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(963, 39);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1020, 713);
            this.panel1.TabIndex = 10;
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Transparent;
            this.menuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(208, 4);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(52, 24);
            this.menuMain.TabIndex = 120;
            this.menuMain.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.frameshopHelpToolStripMenuItem,
            this.torriroKnowledgeBaseToolStripMenuItem,
            this.torriroWebToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // frameshopHelpToolStripMenuItem
            // 
            this.frameshopHelpToolStripMenuItem.Name = "frameshopHelpToolStripMenuItem";
            this.frameshopHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.frameshopHelpToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.frameshopHelpToolStripMenuItem.Tag = "";
            this.frameshopHelpToolStripMenuItem.Text = "&FrameShop Online Help";
            this.frameshopHelpToolStripMenuItem.Click += new System.EventHandler(this.frameshopHelpToolStripMenuItem_Click);
            // 
            // torriroKnowledgeBaseToolStripMenuItem
            // 
            this.torriroKnowledgeBaseToolStripMenuItem.Name = "torriroKnowledgeBaseToolStripMenuItem";
            this.torriroKnowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.torriroKnowledgeBaseToolStripMenuItem.Text = "Torriro Knowledge Base";
            this.torriroKnowledgeBaseToolStripMenuItem.Click += new System.EventHandler(this.torriroKnowledgeBaseToolStripMenuItem_Click);
            // 
            // torriroWebToolStripMenuItem
            // 
            this.torriroWebToolStripMenuItem.Name = "torriroWebToolStripMenuItem";
            this.torriroWebToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.torriroWebToolStripMenuItem.Tag = "";
            this.torriroWebToolStripMenuItem.Text = "www.framing-supplier.example";
            this.torriroWebToolStripMenuItem.Click += new System.EventHandler(this.torriroWebToolStripMenuItem_Click);
            // 
            // frmControlPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 748);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmControlPage";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "frmControlPage";
            this.UseStatus = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmControlPage_FormClosing);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Torriro.Common.Controls.WizMainMenu menuMain;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameshopHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torriroKnowledgeBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torriroWebToolStripMenuItem;
    }
}
