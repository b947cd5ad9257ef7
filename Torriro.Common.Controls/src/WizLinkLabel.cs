/*
 * A label styled as a hyperlink. While enabled it shows a hand cursor and swaps its fore color
 * between the normal and hover colors as the pointer enters and leaves. Setting Disabled shows the
 * disabled color, drops the underline and the hand cursor, stops the hover changes and suppresses
 * Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.Controls {
	public class WizLinkLabel : Label {
        private Color hoverColor = Color.RoyalBlue;
        public Color HoverColor {
            get {
                return hoverColor;
            }
            set {
                hoverColor = value;
            }
        }

        private Color normalColor = Color.Black;
        public Color NormalColor {
            get {
                return normalColor;
            }
            set {
                normalColor = value;
                // Applied at once only while enabled; while disabled the color is stored and used
                // when Disabled is cleared.
                if (!disabled) this.ForeColor = value;
            }
        }

        private Color disabledColor = Color.Gray;
        public Color DisabledColor {
            get { return disabledColor; }
            set { disabledColor = value; }
        }

        private bool disabled;
        public bool Disabled {
            get { return disabled; }
            set {
                disabled = value;
                if (disabled) {
                    this.ForeColor = disabledColor;
                    this.Cursor = Cursors.Default;
                    // The underline appears only after Disabled has been assigned false; the
                    // constructor sets the hand cursor but leaves the font unchanged.
                    this.Font = new Font(this.Font, FontStyle.Regular);
                } else {
                    this.ForeColor = normalColor;
                    this.Cursor = Cursors.Hand;
                    this.Font = new Font(this.Font, FontStyle.Underline);
                }
             } }		

		public WizLinkLabel() {
			this.Cursor = Cursors.Hand;
		}

		protected override void OnMouseEnter(System.EventArgs e) {
			base.OnMouseEnter(e);
			if (!disabled)
				this.ForeColor = hoverColor;
		}

		protected override void OnMouseLeave(System.EventArgs e) {
			base.OnMouseLeave(e);
			if (!disabled)
				this.ForeColor = normalColor;
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			// Reapplies the hover color on every move, so a pointer already inside the control
			// gets it back, for example after Disabled is cleared.
			if (!disabled && this.ForeColor != hoverColor) this.ForeColor  = hoverColor;
		}

		protected override void OnClick(EventArgs e) {
			if (disabled) return;
			base.OnClick (e);
		}
	}
}
