/*
 * Shows and edits the store's locale, unit of measure, phone format, region label and region list.
 * The controls are filled in Init, and the values are written back in SaveChanges or restored in
 * CancelChanges. The constructor reads locale codes once from the locales package. Init then loads
 * every culture, shows the current locale in the header and builds a button for each other locale.
 * Clicking a button records an index into the locale list, shows that locale and rebuilds the
 * buttons, while DoSave copies every field into the store settings and saves them. Control edits
 * report a change through ValueChanged, which raises OnRecordChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Products;

namespace Torriro.Common.Admin {
  /// <summary>
  /// The admin screen for locale, unit of measure, phone format and region settings; editing needs
  /// the EditApplicationDefaults permission.
  /// </summary>
  public class SettingsLocale : BaseAdmin {
    #region Private Variables
    /// <summary>
    /// Upper-cased three-letter codes from the locales package, filled once in the constructor;
    /// selectedLocaleIndex and each button's Tag refer back into this list.
    /// </summary>
    private List<string> locales;
    /// <summary>
    /// Every culture the runtime reports, loaded in Init; GetLanguageName scans it, so it must be
    /// filled before any name lookup.
    /// </summary>
    private System.Globalization.CultureInfo[] cultures;
    /// <summary>
    /// Position in locales of the locale to save, or -1 when the current one has no pack;
    /// LoadLocales skips the button at this position.
    /// </summary>
    private int selectedLocaleIndex = -1;
    #endregion

    #region Constructor
    public SettingsLocale() {
      InitializeComponent();

      base.screenPermission = Permission.EditApplicationDefaults.instance;

      // The package is read here once per screen instance, so the list and the indexes into it
      // stay fixed while the screen is open.
      locales = AvailableLocales();
    }

    public override void Init() {
      // IsLoading stops edSubDiv_TextChanged from rewriting the states caption and flagging a
      // change while the saved values are filled in.
      IsLoading = true;

      // Loaded before DisplaySelectedLocale, because its name lookup walks this array.
      cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);

      DisplaySelectedLocale(Localization.CurrentLocale);

      // This stays -1 if the current locale has no installed pack, and then DoSave leaves the
      // stored locale as it is.
      selectedLocaleIndex = locales.IndexOf(Localization.CurrentLocale);

      LoadCaptions();
      // LoadLocales runs after selectedLocaleIndex is set, so the current locale is left out of
      // the buttons.
      LoadLocales();

      LoadSettings();

      IsLoading = false;
    }

    /// <summary>
    /// Turns editing of the unit, phone format, region label and region list on or off together.
    /// </summary>
    public override void DisableControls(bool disable) {
      rbCenti.Enabled = !disable;
      rbInches.Enabled = !disable;
      rbMilli.Enabled = !disable;

      edPhoneFormat.Enabled = !disable;
      edSubDiv.Enabled = !disable;
      edStates.Enabled = !disable;
    }
    #endregion

    #region Private Methods
    private void LoadCaptions() {
      lblAvailableLocales.Text = Localization.GetLocaleString(1194);

      rbInches.Text = Localization.GetLocaleString(1195);
      rbCenti.Text = Localization.GetLocaleString(1196);

      label2.Text = Localization.GetLocaleString(18230) + ":";
      label1.Text = Localization.GetLocaleString(18232) + ":";
      lblAvailableLocales.Text = Localization.GetLocaleString(1194) + ":";
      rbMilli.Text = Localization.GetLocaleString(1197);
      wizGroupBox1.Text = Localization.GetLocaleString(1205) + ":";
      wizGroupBox5.Text = Localization.GetLocaleString(18233) + ":";
      wizGroupBox6.Text = Localization.GetLocaleString(18234) + ":";
      gbStates.Text = Localization.GetLocaleString(18235) + ":";
      // The legend is built from locale strings at run time, replacing the fixed text set in
      // InitializeComponent.
      lblLegend.Text = "\"9\" = " + Localization.GetLocaleString(18800) + "\n" +
                          "\"0\" = " + Localization.GetLocaleString(18801) + "\n" +
                          "\"C\" = " + Localization.GetLocaleString(18802) + "\n" +
                          "\"()-\" = " + Localization.GetLocaleString(18803);
    }

    /// <summary>
    /// Fills the header with the language name and image for a code; a code with no matching
    /// culture gives an empty name.
    /// </summary>
    private void DisplaySelectedLocale(string locale) {
      lblCurrentLocaleName.Text = GetLanguageName(locale);
      pbCurrentLocale.Image = Localization.GetLocaleImage(locale);
    }

    /// <summary>
    /// This matches the Windows three-letter language name against every culture and returns the
    /// first match's display name, or an empty string when none matches.
    /// </summary>
    private string GetLanguageName(string code) {
      foreach (System.Globalization.CultureInfo ci in cultures) {
        if (ci.ThreeLetterWindowsLanguageName == code) {
          return ci.DisplayName;
        }
      }

      return string.Empty;
    }

    public List<string> AvailableLocales() {
      List<string> alocales = new List<string>();
      Package pkg = new Package();
      pkg.Load(Localization.LocalesPackageName, PackageLoadType.Idx, string.Empty, null, null, "wizsup");

      foreach (string f in pkg.GetFileNames(".dat")) {
        // Only file names with a three-letter stem before the first dot count as locale packs, and
        // the stem is upper-cased to match the codes compared in GetLanguageName.
        if (f.IndexOf('.') == 3) {
          // For example, "deu.dat" gives "DEU", while "en.dat" is skipped because its dot is at
          // index 2.
          string s = f.Substring(0, 3).ToUpper();
          alocales.Add(s);
        }
      }

      return alocales;
    }

    private void LoadSettings() {
      // The unit's Guid, in its string form, picks which radio button starts checked; the three
      // buttons share a group box, so checking one clears the others.
      string uom = CoreGlobals.CurrentUnitOfMeasure.Guid.ToString();

      switch (uom.ToLower()) {
        case "28914a3f-9cb6-4790-a05c-019619357a9f":
          rbInches.Checked = true;
          break;

        case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
          rbCenti.Checked = true;
          break;

        case "c07874db-81c8-4489-849c-85ea3a6daf41":
          rbMilli.Checked = true;
          break;

        // An unknown unit shows Inches, and saving then stores Inches.
        default:
          rbInches.Checked = true;
          break;
      }

      edStates.Text = string.Empty;

      // Each region goes on its own line, matching the split in DoSave.
      foreach (string s in CommonGlobals.Store.Settings.LocaleSetup.StateList) {
        // Two regions "A" and "B" give "A", newline, "B", newline; the trailing newline leaves an
        // empty entry that DoSave drops.
        edStates.Text += s + Environment.NewLine;
      }

      edPhoneFormat.Text = CommonGlobals.Store.Settings.LocaleSetup.PhoneFormat;
      edSubDiv.Text = CommonGlobals.Store.Settings.LocaleSetup.StateLabel;
      // The plain states caption is set again here because the edSubDiv text change while loading
      // does not update it.
      gbStates.Text = Localization.GetLocaleString(18235) + ":";
    }

    private void LoadLocales() {
      // Clearing first makes each call rebuild the whole list, which localeButton_Click and
      // DoCancel rely on.
      pnlLocales.Controls.Clear();
      // With more than four buttons the panel shows a vertical scrollbar, so buttons shrink by 20
      // to leave room for it: 230 instead of 250.
      int buttonWidth = locales.Count > 4 ? (250 - 20) : 250;
      int xPosition = 0;
      string s;

      for (int i = 0; i < locales.Count; i++) {
        s = locales[i];

        // The current locale is left out of the list; it is shown in the header above the list
        // instead. With nothing selected (-1) every locale gets a button.
        if (selectedLocaleIndex == -1 || s != locales[selectedLocaleIndex]) {
          string langName = GetLanguageName(s);

          // A code with no matching culture uses the code itself as its caption.
          if (langName == string.Empty) {
            langName = s;
          }

          WizButton b = new WizButton();
          b.CaptionAlignment = ContentAlignment.MiddleLeft;
          b.GlyphAlignment = WizGlyphAlignment.Left;
          b.BtnGlyph = Localization.GetLocaleImage(s);
          b.Text = langName;
          // The width test counts all locales, the skipped current one included, so five locales
          // give four buttons of width 230. In the 270-wide panel, x is (270 - 250) / 2 = 10 for
          // narrow lists and (270 - 230) / 2 = 20 otherwise.
          b.Size = new System.Drawing.Size(buttonWidth, 40);
          // The buttons are centred horizontally and stacked 50 apart (40 high plus a 10 gap), so
          // the third button sits at y = 100.
          b.Location = new System.Drawing.Point((pnlLocales.Width - b.Width) / 2, xPosition++ * (b.Height + 10));
          b.Click += new EventHandler(localeButton_Click);
          // The Tag holds the locale code that localeButton_Click looks up in locales.
          b.Tag = s;
          b.Parent = pnlLocales;
          pnlLocales.Controls.Add(b);
        }
      }
    }

    private void localeButton_Click(object sender, EventArgs e) {
      // The sender is one of the buttons built in LoadLocales, since that is the only place this
      // handler is attached.
      string buttonTag = (string)(sender as WizButton).Tag;
      selectedLocaleIndex = locales.IndexOf(buttonTag);
      DisplaySelectedLocale(buttonTag);
      // The list is rebuilt so the newly chosen locale drops out and the previous one gets its
      // button back.
      LoadLocales();

      // Choosing a locale counts as an edit, so the screen is marked changed.
      ValueChanged(sender, e);
    }
    #endregion

    #region Public Methods
    public override void SaveChanges() {
      DoSave();
    }

    public override void CancelChanges() {
      DoCancel();
    }

    private void DoSave() {
      if (selectedLocaleIndex > -1) {
        CommonGlobals.Store.Settings.LocaleSetup.CurrentLocale = locales[selectedLocaleIndex];
      }

      // The unit is read before it is overwritten so a change can be detected below.
      Guid prevUom = CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure;

      // When neither Centimeters nor Millimeters is checked, the unit falls through to Inches,
      // matching the Inches default in LoadSettings.
      if (rbCenti.Checked) {
        CoreGlobals.CurrentUnitOfMeasure = UnitOfMeasure.Centimeters.instance;
      } else if (rbMilli.Checked) {
        CoreGlobals.CurrentUnitOfMeasure = UnitOfMeasure.Millimeters.instance;
      } else {
        CoreGlobals.CurrentUnitOfMeasure = UnitOfMeasure.Inches.instance;
      }

      CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure = CoreGlobals.CurrentUnitOfMeasure.Guid;

      // Frames and mats are cleared only when the unit really changed; clicking Save with the same
      // unit keeps what is loaded.
      if (CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure != prevUom) {
        // Switching from Inches to Centimeters, for example, changes the stored Guid and clears
        // both lists.
        ProductGlobals.Frames.Clear();
        ProductGlobals.Mats.Clear();
      }

      CommonGlobals.Store.Settings.LocaleSetup.PhoneFormat = edPhoneFormat.Text;
      CommonGlobals.Store.Settings.LocaleSetup.StateLabel = edSubDiv.Text;

      // Each line of the box becomes one region and blank lines are dropped, so an empty box saves
      // an empty list.
      string[] states = edStates.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

      // The existing list is emptied and refilled in place rather than replaced.
      CommonGlobals.Store.Settings.LocaleSetup.StateList.Clear();

      foreach (string s in states) {
        CommonGlobals.Store.Settings.LocaleSetup.StateList.Add(s);
      }

      // Settings are saved only after every field has been copied into LocaleSetup.
      CommonGlobals.Store.SaveSettings();
      // Captions are reloaded after saving so that a locale change shows at once.
      LoadCaptions();
    }

    private void DoCancel() {
      // Cancel reloads the store settings before refilling the controls, so edits that were never
      // saved are discarded.
      CommonGlobals.Store.LoadSettings();

      // The header and the selected index are rebuilt from Localization.CurrentLocale, so a locale
      // picked but not saved is dropped.
      DisplaySelectedLocale(Localization.CurrentLocale);
      selectedLocaleIndex = locales.IndexOf(Localization.CurrentLocale);
      LoadLocales();

      LoadSettings();
    }

    /// <summary>
    /// Shared change handler for the radio buttons, the phone format box, the region list and the
    /// locale buttons; it only raises OnRecordChanged.
    /// </summary>
    private void ValueChanged(object sender, EventArgs e) {
      OnRecordChanged();
    }
    #endregion

    private void edSubDiv_TextChanged(object sender, EventArgs e) {
      // Typing "County", for example, sets the caption to "County " followed by locale string
      // 18228 and a colon.
      if (IsLoading) {
        return;
      }

      // The caption follows the region name as it is typed.
      gbStates.Text = edSubDiv.Text + " " + Localization.GetLocaleString(18228) + ":";

      ValueChanged(sender, e);
    }

    /// <summary>
    /// F1 on the screen opens the help console at the topic named by locale string 52104.
    /// </summary>
    private void SettingsLocale_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Torriro.Common.UI.HelpSystem.LaunchHelpConsole(Torriro.Common.Core.Localization.GetLocaleString(52104));
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox edStates;
    private WizTextBox edSubDiv;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private WizTextBox edPhoneFormat;
    private System.Windows.Forms.Label lblLegend;
    private System.Windows.Forms.Label lblAvailableLocales;
    private System.Windows.Forms.Panel pnlLocales;
    private System.Windows.Forms.Label lblCurrentLocaleName;
    private System.Windows.Forms.PictureBox pbCurrentLocale;
    private System.Windows.Forms.RadioButton rbInches;
    private System.Windows.Forms.RadioButton rbCenti;
    private System.Windows.Forms.RadioButton rbMilli;
    private WizGroupBox wizGroupBox1;
    private WizGroupBox wizGroupBox5;
    private WizGroupBox wizGroupBox6;
    private WizGroupBox gbStates;

    /// <summary>
    /// Disposes the components container, when one is set, before the base class's own disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the controls and wires their events; Init replaces most captions and
    /// default texts set here through LoadCaptions, LoadSettings and DisplaySelectedLocale. Each
    /// SetChildIndex call with 0 moves a control to the front, so gbStates, set last, ends
    /// frontmost.
    /// </summary>
    private void InitializeComponent() {
      this.lblLegend = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.edPhoneFormat = new WizTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.edSubDiv = new WizTextBox();
      this.edStates = new System.Windows.Forms.TextBox();
      this.lblAvailableLocales = new System.Windows.Forms.Label();
      this.pnlLocales = new System.Windows.Forms.Panel();
      this.lblCurrentLocaleName = new System.Windows.Forms.Label();
      this.pbCurrentLocale = new System.Windows.Forms.PictureBox();
      this.rbInches = new System.Windows.Forms.RadioButton();
      this.rbCenti = new System.Windows.Forms.RadioButton();
      this.rbMilli = new System.Windows.Forms.RadioButton();
      this.wizGroupBox1 = new WizGroupBox();
      this.wizGroupBox5 = new WizGroupBox();
      this.wizGroupBox6 = new WizGroupBox();
      this.gbStates = new WizGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.pbCurrentLocale)).BeginInit();
      this.wizGroupBox1.SuspendLayout();
      this.wizGroupBox5.SuspendLayout();
      this.wizGroupBox6.SuspendLayout();
      this.gbStates.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblLegend
      // 
      this.lblLegend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLegend.Location = new System.Drawing.Point(9, 118);
      this.lblLegend.Name = "lblLegend";
      this.lblLegend.Size = new System.Drawing.Size(174, 68);
      this.lblLegend.TabIndex = 5;
      this.lblLegend.Text = "\"9\" = optional\r\n\"0\" = required\r\n\"C\" = optional character\r\n\"()- \" = placeholders";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 73);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(142, 16);
      this.label2.TabIndex = 4;
      this.label2.Text = "Phone Number Format:";
      // 
      // edPhoneFormat
      // 
      this.edPhoneFormat.AllowNonIndexedText = false;
      this.edPhoneFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.edPhoneFormat.CueText = null;
      this.edPhoneFormat.DataStorage = null;
      this.edPhoneFormat.HighlightColor = System.Drawing.Color.LemonChiffon;
      this.edPhoneFormat.Location = new System.Drawing.Point(9, 92);
      this.edPhoneFormat.Name = "edPhoneFormat";
      this.edPhoneFormat.SelectedIndex = -1;
      this.edPhoneFormat.Size = new System.Drawing.Size(174, 23);
      this.edPhoneFormat.TabIndex = 5;
      this.edPhoneFormat.Text = "(999) 000-0000 CCCCC";
      this.edPhoneFormat.TextChanged += new System.EventHandler(this.ValueChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 19);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(168, 16);
      this.label1.TabIndex = 2;
      this.label1.Text = "Country Sub-Division Name:";
      // 
      // edSubDiv
      // 
      this.edSubDiv.AllowNonIndexedText = false;
      this.edSubDiv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.edSubDiv.CueText = null;
      this.edSubDiv.DataStorage = null;
      this.edSubDiv.HighlightColor = System.Drawing.Color.LemonChiffon;
      this.edSubDiv.Location = new System.Drawing.Point(9, 38);
      this.edSubDiv.MaxLength = 16;
      this.edSubDiv.Name = "edSubDiv";
      this.edSubDiv.SelectedIndex = -1;
      this.edSubDiv.Size = new System.Drawing.Size(174, 23);
      this.edSubDiv.TabIndex = 4;
      this.edSubDiv.Text = "State / Province";
      this.edSubDiv.TextChanged += new System.EventHandler(this.edSubDiv_TextChanged);
      // 
      // edStates
      // 
      this.edStates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edStates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.edStates.Location = new System.Drawing.Point(5, 22);
      this.edStates.Multiline = true;
      this.edStates.Name = "edStates";
      this.edStates.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.edStates.Size = new System.Drawing.Size(145, 531);
      this.edStates.TabIndex = 6;
      this.edStates.TextChanged += new System.EventHandler(this.ValueChanged);
      // 
      // lblAvailableLocales
      // 
      this.lblAvailableLocales.AutoSize = true;
      this.lblAvailableLocales.BackColor = System.Drawing.Color.Transparent;
      this.lblAvailableLocales.Location = new System.Drawing.Point(6, 65);
      this.lblAvailableLocales.Name = "lblAvailableLocales";
      this.lblAvailableLocales.Size = new System.Drawing.Size(110, 16);
      this.lblAvailableLocales.TabIndex = 20;
      this.lblAvailableLocales.Text = "Available Locales:";
      // 
      // pnlLocales
      // 
      this.pnlLocales.AutoScroll = true;
      this.pnlLocales.Location = new System.Drawing.Point(9, 84);
      this.pnlLocales.Name = "pnlLocales";
      this.pnlLocales.Size = new System.Drawing.Size(270, 469);
      this.pnlLocales.TabIndex = 18;
      // 
      // lblCurrentLocaleName
      // 
      this.lblCurrentLocaleName.AutoSize = true;
      this.lblCurrentLocaleName.BackColor = System.Drawing.Color.Transparent;
      this.lblCurrentLocaleName.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCurrentLocaleName.Location = new System.Drawing.Point(6, 26);
      this.lblCurrentLocaleName.Name = "lblCurrentLocaleName";
      this.lblCurrentLocaleName.Size = new System.Drawing.Size(67, 25);
      this.lblCurrentLocaleName.TabIndex = 16;
      this.lblCurrentLocaleName.Text = "label1";
      // 
      // pbCurrentLocale
      // 
      this.pbCurrentLocale.Location = new System.Drawing.Point(215, 22);
      this.pbCurrentLocale.Name = "pbCurrentLocale";
      this.pbCurrentLocale.Size = new System.Drawing.Size(48, 32);
      this.pbCurrentLocale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pbCurrentLocale.TabIndex = 17;
      this.pbCurrentLocale.TabStop = false;
      // 
      // rbInches
      // 
      this.rbInches.AutoSize = true;
      this.rbInches.Location = new System.Drawing.Point(6, 22);
      this.rbInches.Name = "rbInches";
      this.rbInches.Size = new System.Drawing.Size(63, 20);
      this.rbInches.TabIndex = 1;
      this.rbInches.TabStop = true;
      this.rbInches.Text = "Inches";
      this.rbInches.UseVisualStyleBackColor = true;
      this.rbInches.CheckedChanged += new System.EventHandler(this.ValueChanged);
      // 
      // rbCenti
      // 
      this.rbCenti.AutoSize = true;
      this.rbCenti.Location = new System.Drawing.Point(6, 46);
      this.rbCenti.Name = "rbCenti";
      this.rbCenti.Size = new System.Drawing.Size(95, 20);
      this.rbCenti.TabIndex = 2;
      this.rbCenti.TabStop = true;
      this.rbCenti.Text = "Centimeters";
      this.rbCenti.UseVisualStyleBackColor = true;
      this.rbCenti.CheckedChanged += new System.EventHandler(this.ValueChanged);
      // 
      // rbMilli
      // 
      this.rbMilli.AutoSize = true;
      this.rbMilli.Location = new System.Drawing.Point(6, 70);
      this.rbMilli.Name = "rbMilli";
      this.rbMilli.Size = new System.Drawing.Size(88, 20);
      this.rbMilli.TabIndex = 3;
      this.rbMilli.TabStop = true;
      this.rbMilli.Text = "Millimeters";
      this.rbMilli.UseVisualStyleBackColor = true;
      this.rbMilli.CheckedChanged += new System.EventHandler(this.ValueChanged);
      // 
      // wizGroupBox1
      // 
      this.wizGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
      this.wizGroupBox1.Controls.Add(this.lblAvailableLocales);
      this.wizGroupBox1.Controls.Add(this.pbCurrentLocale);
      this.wizGroupBox1.Controls.Add(this.lblCurrentLocaleName);
      this.wizGroupBox1.Controls.Add(this.pnlLocales);
      this.wizGroupBox1.Location = new System.Drawing.Point(4, 4);
      this.wizGroupBox1.Name = "wizGroupBox1";
      this.wizGroupBox1.Size = new System.Drawing.Size(295, 556);
      this.wizGroupBox1.Style = WizGroupBox.WizGroupBoxStyle.Header;
      this.wizGroupBox1.TabIndex = 221;
      this.wizGroupBox1.TabStop = false;
      this.wizGroupBox1.Text = "Current Locale:";
      // 
      // wizGroupBox5
      // 
      this.wizGroupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
      this.wizGroupBox5.Controls.Add(this.rbInches);
      this.wizGroupBox5.Controls.Add(this.rbMilli);
      this.wizGroupBox5.Controls.Add(this.rbCenti);
      this.wizGroupBox5.Location = new System.Drawing.Point(305, 4);
      this.wizGroupBox5.Name = "wizGroupBox5";
      this.wizGroupBox5.Size = new System.Drawing.Size(295, 114);
      this.wizGroupBox5.Style = WizGroupBox.WizGroupBoxStyle.Header;
      this.wizGroupBox5.TabIndex = 222;
      this.wizGroupBox5.TabStop = false;
      this.wizGroupBox5.Text = "Unit of Measure:";
      // 
      // wizGroupBox6
      // 
      this.wizGroupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
      this.wizGroupBox6.Controls.Add(this.label1);
      this.wizGroupBox6.Controls.Add(this.edSubDiv);
      this.wizGroupBox6.Controls.Add(this.lblLegend);
      this.wizGroupBox6.Controls.Add(this.edPhoneFormat);
      this.wizGroupBox6.Controls.Add(this.label2);
      this.wizGroupBox6.Location = new System.Drawing.Point(305, 117);
      this.wizGroupBox6.Name = "wizGroupBox6";
      this.wizGroupBox6.Size = new System.Drawing.Size(295, 195);
      this.wizGroupBox6.Style = WizGroupBox.WizGroupBoxStyle.Header;
      this.wizGroupBox6.TabIndex = 223;
      this.wizGroupBox6.TabStop = false;
      this.wizGroupBox6.Text = "Display Options:";
      // 
      // gbStates
      // 
      this.gbStates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
      this.gbStates.Controls.Add(this.edStates);
      this.gbStates.Location = new System.Drawing.Point(607, 4);
      this.gbStates.Name = "gbStates";
      this.gbStates.Size = new System.Drawing.Size(295, 556);
      this.gbStates.Style = WizGroupBox.WizGroupBoxStyle.Header;
      this.gbStates.TabIndex = 224;
      this.gbStates.TabStop = false;
      this.gbStates.Text = "State / Province List:";
      // 
      // SettingsLocale
      // 
      this.Controls.Add(this.gbStates);
      this.Controls.Add(this.wizGroupBox6);
      this.Controls.Add(this.wizGroupBox1);
      this.Controls.Add(this.wizGroupBox5);
      this.Name = "SettingsLocale";
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SettingsLocale_HelpRequested);
      this.Controls.SetChildIndex(this.wizGroupBox5, 0);
      this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
      this.Controls.SetChildIndex(this.wizGroupBox1, 0);
      this.Controls.SetChildIndex(this.wizGroupBox6, 0);
      this.Controls.SetChildIndex(this.gbStates, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pbCurrentLocale)).EndInit();
      this.wizGroupBox1.ResumeLayout(false);
      this.wizGroupBox1.PerformLayout();
      this.wizGroupBox5.ResumeLayout(false);
      this.wizGroupBox5.PerformLayout();
      this.wizGroupBox6.ResumeLayout(false);
      this.wizGroupBox6.PerformLayout();
      this.gbStates.ResumeLayout(false);
      this.gbStates.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
