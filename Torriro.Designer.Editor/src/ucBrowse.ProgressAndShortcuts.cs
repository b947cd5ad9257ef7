/*
 * Drives a progress bar and counter label that worker threads may update, handles the control's
 * keyboard shortcuts, and runs the menu and button actions of the asset browser. Each progress
 * method re-runs itself on the UI thread through Invoke, and they are meant to be called in the
 * order Init, Increment, Finish. F5 deletes the cached PNG thumbnails of the current folder's
 * assets before reloading them. Bulk rendering writes a PNG beside each selected .WZX project. The
 * shortcut menu of a folder tree other than tvDirectory offers either adding the folder as a
 * repository root or jumping to the repository that already has it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Image = System.Drawing.Image;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;
using Torriro.Designer.Editor;
using TProjectRec = Torriro.Designer.Business.TProjectRec;

namespace Torriro.Designer.Editor
{
	public partial class ucBrowse : UserControl
	{
		private void InitProgressBar(int maximum)
		{
			// Off the UI thread the call is re-issued synchronously through Invoke; any exception
			// from that, such as when the control's handle is gone, ends the call without an
			// update so the worker keeps running.
			if (InvokeRequired)
			{
				InitProgressBarCallback method = InitProgressBar;
				try
				{
					Invoke(method, new object[1]
					{
						maximum
					});
					return;
				}
				catch (Exception)
				{
					return;
				}
			}
			progressBar.Visible = true;
			progressBar.Maximum = maximum;
			progressBar.Value = 0;
			lblProgress.Visible = true;
			// Example: InitProgressBar(12) shows "0 / 12".
			lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
		}

		private void IncrementProgressBar()
		{
			if (InvokeRequired)
			{
				IncrementProgressBarCallback method = IncrementProgressBar;
				try
				{
					Invoke(method);
					return;
				}
				catch (Exception)
				{
					return;
				}
			}
			// ProgressBar.Value rejects values above Maximum, so callers must not increment more
			// times than the maximum given to InitProgressBar.
			progressBar.Value++;
			lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
		}

		private void FinishProgressBar()
		{
			if (InvokeRequired)
			{
				FinishProgressBarCallback method = FinishProgressBar;
				try
				{
					Invoke(method);
					return;
				}
				catch (Exception)
				{
					return;
				}
			}
			// Jumps straight to Maximum even if fewer increments came in, e.g. after 5 of 12 the
			// label reads "12 / 12" before both controls are hidden.
			progressBar.Value = progressBar.Maximum;
			lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
			progressBar.Visible = false;
			lblProgress.Visible = false;
		}

		private void lvPreview_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.A && e.Control)
			{
				lvPreview.SelectAll();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F5 is caught anywhere inside the control, and the key still goes on to the base
			// handler rather than being consumed.
			if (keyData == Keys.F5)
			{
				RefreshAssets();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void RefreshAssets()
		{
			// Refreshes only while the btnNav1 tab is down and a root is chosen; a package root
			// also needs a subfolder. The keyword is the subfolder path with the root's directory
			// removed.
			if (btnNav1.TabDown && currentRoot != null && (currentRoot.Type != RepositoryType.Package.instance || !string.IsNullOrEmpty(currentSubFolder)))
			{
				foreach (AssetRec item in AssetList.LoadAssetsByRepositoryAndKeyword(currentRoot.Id, currentSubFolder.Replace(currentRoot.DirectoryPath, string.Empty)))
				{
					ImageRec imageRec = ImageRec.LoadByEntityID(item.ID.Value);
					if (imageRec != null)
					{
						// Cached thumbnails are named by image id; deleting them keeps the reload
						// below from reusing the old files.
						string thumbnailPath = Localization.GetWizPath() + "\\Images\\" + imageRec.Id.ToString() + ".png";
						if (File.Exists(thumbnailPath))
						{
							File.Delete(thumbnailPath);
						}
					}
				}
				LoadSelectedDirectoryAssets();
			}
		}

		internal void CancelWorkerThreads()
		{
			if (workerImageLoader != null && workerImageLoader.IsBusy)
			{
				// CancelAsync only asks the worker to stop. Pumping messages lets any Invoke calls
				// the worker makes into the UI, and its completion event, run; a blocking wait
				// here could deadlock against them.
				workerImageLoader.CancelAsync();
				while (workerImageLoader.IsBusy)
				{
					Application.DoEvents();
				}
			}
		}

		private void exportAssetDetailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
			saveFileDialog.DefaultExt = "csv";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Each row is file name, asset id, then for the matching asset type the character
				// total and minimum height of its letter mat opening; other types end with an
				// empty field, e.g. "frame.wzx,<id>,".
				StreamWriter streamWriter = File.CreateText(saveFileDialog.FileName);
				foreach (AssetRec asset in assets)
				{
					if (asset.AssetTypeID.ToString() == "415e3bd4-e547-41c2-9d84-073852742357")
					{
						LetterMatOpening letterMatOpening = new LetterMatOpening();
						letterMatOpening.FileName = asset.GetFullFilePath();
						streamWriter.WriteLine(Path.GetFileName(asset.FilePath) + "," + asset.ID.ToString() + "," + letterMatOpening.TotalCharacters.ToString() + "," + letterMatOpening.MinHeight.ToString());
					}
					else
					{
						streamWriter.WriteLine(Path.GetFileName(asset.FilePath) + "," + asset.ID.ToString() + ",");
					}
				}
				streamWriter.Close();
			}
		}

		private void lblEllipsable_TextChanged(object sender, EventArgs e)
		{
			if (sender is Label)
			{
				Label label = sender as Label;
				// The tooltip carries the full text only while the label is cut off with an
				// ellipsis; null removes it.
				toolTip1.SetToolTip(label, IsShowingEllipsis(label) ? label.Text : null);
			}
		}

		private void btnRender_Click(object sender, EventArgs e)
		{
			// With nothing selected, everything in the view is selected so the render covers all
			// listed assets.
			if (SelectedAssets.Count == 0)
			{
				lvPreview.SelectAll();
			}
			frmOutputImageBulk frmOutputImageBulk = new frmOutputImageBulk();
			if (frmOutputImageBulk.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// A single viewer is reused for every asset, with its Design swapped each time.
			ProjectViewer projectViewer = new ProjectViewer();
			projectViewer.Pens = DesignerGlobals.Defaults.Pens;
			projectViewer.ShowUncuttableRegion = false;
			projectViewer.BackColor = Color.Transparent;
			Color[] layerColors = frmOutputImageBulk.LayerColors;
			foreach (AssetRec selectedAsset in SelectedAssets)
			{
				// Only files with a .WZX extension, in any letter case, are rendered; others are
				// skipped.
				if (!(Path.GetExtension(selectedAsset.FilePath).ToUpper() != ".WZX"))
				{
					TProjectRec tProjectRec = AssetFactory.ResolveProjectFromAsset(selectedAsset) as TProjectRec;
					if (tProjectRec != null)
					{
						projectViewer.Design = tProjectRec.Design;
						// Mat layer i takes colour i from the dialog, so LayerColors must hold at
						// least four entries.
						for (int i = 0; i < 4; i++)
						{
							MatLayer matLayer = tProjectRec.Design.GetMatLayer(i) as MatLayer;
							if (matLayer != null)
							{
								matLayer.LayerColor = layerColors[i];
							}
						}
						Image image = OutputImageUtil.RenderOutput(projectViewer, tProjectRec.Design, projectViewer.Pens, frmOutputImageBulk.ConformToAspectRatio, frmOutputImageBulk.MaxDimension, projectViewer.BackColor, frmOutputImageBulk.BevelWidth, frmOutputImageBulk.ShadowWidth);
						string imagePath = string.Empty;
						try
						{
							// The PNG sits beside the project with the same base name, e.g.
							// C:\Art\frame.wzx gives C:\Art\frame.png.
							imagePath = Path.ChangeExtension(selectedAsset.GetFullFilePath(), ".png");
							OutputImageUtil.SaveImage(image, Path.ChangeExtension(imagePath, ".png"), 50);
						}
						catch (Exception ex)
						{
							// A failed save is reported and the loop goes on with the next asset.
							MessageBox.Show("Could not save image: \r\n" + imagePath + "\r\n" + ex.Message);
						}
					}
				}
			}
			// Opens the folder of the first selected asset, even when its own image was not
			// written; an empty view has none.
			if (SelectedAssets.Count > 0)
				Process.Start(Path.GetDirectoryName(SelectedAssets[0].GetFullFilePath()));
		}

		private void cmsComputerDirOptions_Opening(object sender, CancelEventArgs e)
		{
			// Every item is hidden first, so exactly one of the two shortcut items is shown, or
			// none when no folder node is under the cursor.
			foreach (ToolStripMenuItem item in cmsComputerDirOptions.Items)
			{
				item.Visible = false;
			}
			TreeView treeView = (sender as ContextMenuStrip).SourceControl as TreeView;
			if (treeView == null)
			{
				return;
			}
			if (treeView == tvDirectory)
			{
				return;
			}
			string folderPath = treeView.GetNodeAt(treeView.PointToClient(Cursor.Position))?.FullPath;
			if (!string.IsNullOrEmpty(folderPath))
			{
				// A drive node whose text ends in a backslash doubles it in FullPath, e.g. "C:\"
				// and "Art" give "C:\\Art", collapsed here to "C:\Art\" so it matches stored
				// repository paths.
				if (folderPath.Contains(":\\\\"))
				{
					folderPath = folderPath.Replace(":\\\\", ":\\");
				}
				if (!folderPath.EndsWith("\\"))
				{
					folderPath += "\\";
				}
				if (RepositoryList.IsDuplicate(folderPath))
				{
					tsmiGoToShortcut.Visible = true;
				}
				else
				{
					tsmiAddShortcut.Visible = true;
				}
			}
		}

		private void tsmiAddShortcut_Click(object sender, EventArgs e)
		{
			DirectoryInfo directoryInfo = null;
			TreeView treeView = ((sender as ToolStripMenuItem)?.GetCurrentParent() as ContextMenuStrip)?.SourceControl as TreeView;
			if (treeView == null)
			{
				return;
			}
			if (treeView == tvDirectory)
			{
				return;
			}
			// The node is looked up at the menu strip's top-left corner, which lies near where the
			// right-click was made.
			TreeNode nodeAt = treeView.GetNodeAt(treeView.PointToClient((sender as ToolStripMenuItem).Owner.Location));
			if (nodeAt != null)
			{
				directoryInfo = new DirectoryInfo(nodeAt.FullPath + "\\");
				AddRoot(directoryInfo);
			}
		}

		private void tsmiGoToShortcut_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem == null)
			{
				return;
			}
			TreeView treeView = (toolStripMenuItem.GetCurrentParent() as ContextMenuStrip).SourceControl as TreeView;
			if (treeView == null)
			{
				return;
			}
			if (treeView == tvDirectory)
			{
				return;
			}
			TreeNode nodeAt = treeView.GetNodeAt(treeView.PointToClient(toolStripMenuItem.Owner.Location));
			if (nodeAt != null)
			{
				string folderPath = nodeAt.FullPath;
				if (folderPath.Contains(":\\\\"))
				{
					folderPath = folderPath.Replace(":\\\\", ":\\");
				}
				if (!folderPath.EndsWith("\\"))
				{
					folderPath += "\\";
				}
				// The repositories tab is shown before searching tvDirectory so the located node
				// is visible once NavToNodeItem selects it.
				tabTreeViews.ViewTab = tpRepositories;
				RepositoryRec repositoryRec = RepositoryRec.FindRepositoryByPath(folderPath);
				if (repositoryRec != null)
				{
					var tuple = BrowseUtil.FindPath(repositoryRec.Id, folderPath, tvDirectory.Nodes, returnRootNode: true);
					NavToNodeItem(tuple);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
