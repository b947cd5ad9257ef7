namespace Torriro.Designer.Browse
{
    public partial class ucBrowse : System.Windows.Forms.UserControl
    {
        public BrowseDestination Destination;

        private System.ComponentModel.IContainer components;

        private Torriro.Common.Controls.BufferedTreeView tvDirectory;
        private Torriro.Common.Controls.WizTab tabTreeViews;
        private System.Windows.Forms.TabPage tpRepositories;

        private void tsmiGoToShortcut_Click(object sender, System.EventArgs e)
        {
            if (!(sender is System.Windows.Forms.ToolStripMenuItem toolStripMenuItem))
                return;
            if (!(((System.Windows.Forms.ContextMenuStrip)toolStripMenuItem.GetCurrentParent()).SourceControl is System.Windows.Forms.TreeView sourceControl))
                return;
            if (sourceControl == (System.Windows.Forms.TreeView)this.tvDirectory)
                return;
            System.Windows.Forms.TreeNode nodeAt = sourceControl.GetNodeAt(sourceControl.PointToClient(toolStripMenuItem.Owner.Location));
            if (nodeAt == null)
                return;
            string path = nodeAt.FullPath;
            if (path.Contains(":\\\\"))
                path = path.Replace(":\\\\", ":\\");
            if (!path.EndsWith("\\"))
                path += "\\";
            this.tabTreeViews.ViewTab = this.tpRepositories;
            Torriro.Common.Business.RepositoryRec rec = Torriro.Common.Business.RepositoryRec.FindRepositoryByPath(path);
            if (rec == null)
                return;
            (System.Guid? repositoryId, System.Windows.Forms.TreeNode itemNode) = BrowseUtil.FindPath(rec.Id, path, (System.Windows.Forms.TreeNodeCollection)((System.Windows.Forms.TreeView)this.tvDirectory).Nodes, true);
            this.NavToNodeItem(((System.Guid?, System.Windows.Forms.TreeNode))(repositoryId, itemNode));
        }

        private void singleZoneToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Destination = BrowseDestination.Cut;
            if (!this.FinalizeSelected())
                return;
            ((frmControlPage)this.ParentForm).SetDialogResult(System.Windows.Forms.DialogResult.OK);
        }

        private void dualZoneToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Destination = BrowseDestination.DualZone;
            if (!this.FinalizeSelected())
                return;
            ((frmControlPage)this.ParentForm).SetDialogResult(System.Windows.Forms.DialogResult.OK);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
