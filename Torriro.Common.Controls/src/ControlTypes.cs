// Enums, interfaces and the type converter that the controls and the screens using them share;
// the values are those the controls and the designers of every part set.
using System.ComponentModel;
using System.Drawing;

namespace Torriro.Common.Controls
{
    public enum WizButtonType
    {
        Medium, Large, Custom, CustomTab, Tab, SubTab, TouchTab, RadioDropDown, ExtensionPopup,
        Touch, TouchCheckbox, TouchSpeedButton, Square, Toggle, NewMain, NewMain2, NewMain3,
        Thumbnail, Action, Active, Button, Caption, CheckBox, Checkbox = CheckBox, CheckRight,
        Close, Command, Default, Dialog, DropdownIndicator, ePopup, Flat, Glyph, GlyphCaption,
        ImageButton, Inline, Label, Normal, OK_Cancel, Ordinary, Push, PushLeft, PushRight,
        PushStay, Radio, Rounded, Save, Solid, Standard, Standard2, Terminal, Toggle1, Toggle2,
        ToggleButton, ToggleSwitch, ToggleText, ToolButton, Trigger, UI
    }

    public enum WizGlyphAlignment
    {
        Left, Right, Center, Above, eRight, Far, ImageLeft, LabelLeft, LabelRight, MiddleLeft,
        MiddleRight, Near, Top, west
    }

    public enum WizPanelType
    {
        Normal, NormalNoCaption, Transparent, Solid, SolidColor, RoundedFill, RoundedFillSolid,
        SemiTransparent, RoundedFillBlack, RoundedFillGray, BlendWizOrangeRight, MultiEditor, A,
        Bordered, Container, DashBoard, Default, Dialog, eDottedGrey, Floating, GlassyGrey,
        Gradient, Image, Light, Panel, PanelRoundedHeader7, PanelStandard, Plain, Progression,
        Raised, RectangleTitle, Round, Rounded, Standard, Torriro, WithCaption
    }

    public enum WizTabType
    {
        Normal, Standard, Invoice
    }

    public enum WizChartType
    {
        Line, Area, Bar
    }

    /// <summary>
    /// Uniform spaces NumTicks ticks evenly; DataValues puts one tick at each data value.
    /// </summary>
    public enum TickPlacement
    {
        Uniform, DataValues
    }

    public enum ShiftSelectState
    {
        None, Forwards, Backwards
    }

    public enum DropLabelShadowType
    {
        None, Simple, Smooth
    }

    /// <summary>
    /// Editor that EditableListView places over a cell of a column whose Tag holds the value.
    /// </summary>
    public enum ItemEditControlType
    {
        TextBox, DropDownBox, CheckBox, RadioButton, Button
    }

    /// <summary>
    /// A control that can stand in a group of check or radio choices (WizButton, WizCheckBox).
    /// </summary>
    public interface IWizCheckedControl
    {
        bool Checked { get; set; }
        bool Enabled { get; set; }
        object Tag { get; set; }
    }

    /// <summary>
    /// An item that KineticListControl lays out, draws and selects.
    /// </summary>
    public interface IKineticListItem
    {
        KineticListControl Parent { get; set; }
        Rectangle Bounds { get; set; }
        string Text { get; set; }
        object Value { get; set; }
        bool Selected { get; set; }
        bool Enabled { get; set; }
        int Index { get; }
    }

    /// <summary>
    /// Shows a ChartAxis as an expandable property in the designer.
    /// </summary>
    public class ChartAxisConverter : ExpandableObjectConverter
    {
    }
}
