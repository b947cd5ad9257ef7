// What frmInputBox hands back: typed text (String) or a picked list item (Object).
namespace Torriro.Common.UI
{
    public enum ValueType
    {
        String,
        Object,
    }
}
