// frmCutPrep: the cut preparation prompt shown beside the cut screen and the pen setup: the stages
// a cut passes before it starts (the material within the cutter's bounds, the head aligned, the
// tool and its depth set up), each marked as it passes, with Continue and Cancel. The cutter's
// start button answers it as Continue does.
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.CutPreview
{
    public class frmCutPrep : frmWizBaseForm
    {
        public enum CutPrepStage
        {
            Bounds,
            Align,
            Head
        }

        public event EventHandler ContinueClicked;
        public event EventHandler CancelClicked;

        private CutPrepStage stage;
        private readonly Label[] lblStages = new Label[3];
        private readonly Label lblTool = new Label();
        private readonly WizUpDown2 edDepth = new WizUpDown2();
        private readonly WizButton btnContinue = new WizButton();
        private readonly WizButton btnCancel = new WizButton();

        public frmCutPrep()
        {
            Text = Localization.GetLocaleString(17442);
            ClientSize = new Size(320, 190);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;

            for (int i = 0; i < lblStages.Length; i++)
            {
                lblStages[i] = new Label { Location = new Point(20, 36 + i * 24), Size = new Size(280, 20), Text = ((CutPrepStage)i).ToString() };
                Controls.Add(lblStages[i]);
            }
            lblTool.Location = new Point(20, 110);
            lblTool.Size = new Size(180, 20);
            edDepth.Location = new Point(210, 106);
            edDepth.Size = new Size(90, 23);
            edDepth.IntegerOnly = true;
            edDepth.MinimumValue = 0;
            btnContinue.Text = Localization.GetLocaleString(Localization.iOK);
            btnContinue.Location = new Point(60, 146);
            btnContinue.Size = new Size(95, 30);
            btnContinue.Click += btnContinue_Click;
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            btnCancel.Location = new Point(165, 146);
            btnCancel.Size = new Size(95, 30);
            btnCancel.Click += btnCancel_Click;
            Controls.AddRange(new Control[] { lblTool, edDepth, btnContinue, btnCancel });
        }

        public ToolType Tool { get; set; }
        public int ToolNumber { get; set; }
        public int Bias { get; set; }
        public ToolType ToolNext { get; set; }
        public int NextDepth { get; set; }
        public int NextBias { get; set; }

        /// <summary>
        /// The position in the layer's list of tools of the tool being set up; the cut screen
        /// moves it on after each tool change.
        /// </summary>
        public int CutToolIndex { get; set; }

        /// <summary>
        /// The tool the second head holds for the cut: the next tool of the list.
        /// </summary>
        public ToolType Tool2
        {
            get { return ToolNext; }
        }

        /// <summary>
        /// The dial depth of the tool being set up; the user may change it before continuing.
        /// </summary>
        public int Depth
        {
            get { return (int)edDepth.Value; }
            set { edDepth.Value = value; ShowTool(); }
        }

        /// <summary>
        /// Starts a cut's preparation: every stage pending, the first tool with its depths.
        /// </summary>
        public void Init(ToolType tool, int toolNumber, int depth, int depth90, int bias, int bias90, bool cutFromFront)
        {
            Tool = tool;
            ToolNumber = toolNumber;
            Bias = bias;
            CutToolIndex = 0;
            foreach (Label lbl in lblStages)
                lbl.Visible = true;
            Depth = depth;
            ChangeStage(CutPrepStage.Bounds);
        }

        /// <summary>
        /// Only the head alignment is asked for (powering up outside a cut).
        /// </summary>
        public void InitAlignOnly()
        {
            foreach (Label lbl in lblStages)
                lbl.Visible = false;
            lblStages[(int)CutPrepStage.Align].Visible = true;
            ChangeStage(CutPrepStage.Align);
        }

        public void ChangeStage(CutPrepStage newStage)
        {
            stage = newStage;
            for (int i = 0; i < lblStages.Length; i++)
            {
                if (lblStages[i].ForeColor != Color.Green || i == (int)stage)
                    lblStages[i].ForeColor = i == (int)stage ? Color.Black : Color.Gray;
                lblStages[i].Font = new Font(Font, i == (int)stage ? FontStyle.Bold : FontStyle.Regular);
            }
            lblTool.Visible = edDepth.Visible = stage == CutPrepStage.Head;
        }

        public void PassStage(CutPrepStage passedStage)
        {
            lblStages[(int)passedStage].ForeColor = Color.Green;
            lblStages[(int)passedStage].Font = new Font(Font, FontStyle.Regular);
        }

        /// <summary>
        /// The cutter's start button: passes the stage shown, as Continue does.
        /// </summary>
        public bool Success()
        {
            PassStage(stage);
            return true;
        }

        private void ShowTool()
        {
            lblTool.Text = Tool + (ToolNumber > 0 ? " " + ToolNumber : string.Empty);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            PassStage(stage);
            ContinueClicked?.Invoke(this, EventArgs.Empty);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelClicked?.Invoke(this, EventArgs.Empty);
            Hide();
        }
    }
}
