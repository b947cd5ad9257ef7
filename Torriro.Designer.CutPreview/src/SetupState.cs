// SetupState: the steps of frmPenSetup in the order each OK click moves through them, from the
// start (before the pen is lowered) to done.
namespace Torriro.Designer.CutPreview
{
    public enum SetupState
    {
        Start,
        LowerPen,
        RaisePen,
        RunPen,
        SetDepth,
        Done
    }
}
