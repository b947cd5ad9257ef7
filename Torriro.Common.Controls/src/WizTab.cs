/*
 * Draws a tab control itself: the header strip, each tab header with its text, and each page's
 * background. The constructor turns on user painting and fills fixed source rectangles for a
 * sprite image. The first background paint hooks every page's Paint event, and pages added later
 * are hooked as they arrive. BackColor follows the parent until it is set, and ShowTabHeaders
 * switches between this drawing, with its own DisplayRectangle, and the base control's.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Torriro.Common.Controls
{
	public class WizTab : System.Windows.Forms.TabControl
	{
		private System.ComponentModel.Container		components = null;
		private bool								didOverrideTabPainting = false;
		private WizTabType							type;
		private Rectangle[]							TR = new Rectangle[6];
		/// <summary>
		/// Source cells in the PANEL_Sub4 image: columns at x 0, 20 and 154 and rows at y 0, 20 and
		/// 24. Page painting uses cells 6 and 8, the bottom corners.
		/// </summary>
		private Rectangle[]							SR = new Rectangle[9];
		/// <summary>
		/// Color.Empty means not set, so BackColor follows the parent.
		/// </summary>
		private Color								m_Backcolor = Color.Empty;

        [Description("Gets or sets a value indicating whether the tab headers should be drawn")]
        [System.ComponentModel.DefaultValue(true)]
        private bool showTabHeaders = true;

		public WizTab()
		{
			InitializeComponent();

			// UserPaint hands all drawing, headers included, to OnPaint and OnPaintBackground.
			// DoubleBuffer with AllPaintingInWmPaint draws off-screen in a single pass.
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.DoubleBuffer, true);

			SR[0] = new Rectangle(0,  0,  20, 18);
			SR[1] = new Rectangle(20, 0,  134, 18);
			SR[2] = new Rectangle(154,0,  20,  18);
			SR[3] = new Rectangle(0,  20, 20 , 1);
			SR[4] = new Rectangle(20, 20, 134, 1);
			SR[5] = new Rectangle(154,20, 20,  1);
			SR[6] = new Rectangle(0,  24, 20,  11);
			SR[7] = new Rectangle(20, 24, 134, 11);
			SR[8] = new Rectangle(154,24, 20,  11);

			TR[0] = new Rectangle(0,  0, 6,  23);
			TR[1] = new Rectangle(6,  0, 2,  23);
			TR[2] = new Rectangle(8,  0, 25, 23);
			TR[3] = new Rectangle(34, 0, 6,  23);
			TR[4] = new Rectangle(40, 0, 2,  23);
			TR[5] = new Rectangle(42, 0, 25, 23);

			// Adds 10 px horizontally and 4 px vertically around each header's text.
			this.Padding = new Point( 10, 4 );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		[Browsable(true)]
		[Description("The background color used to display text and graphics in a control.")]
		public override Color BackColor
		{
			get
			{
				// When unset, returns the parent's color, or the default back color if there is no
				// parent.
				if ( m_Backcolor.Equals( Color.Empty ) )
				{
					if ( this.Parent == null )
						return DefaultBackColor;

					return this.Parent.BackColor;
				}

				return m_Backcolor;
			}
			set
			{
				// Returns early on an equal value, so no repaint and no BackColorChanged.
				if ( m_Backcolor.Equals( value ) )
					return;

				m_Backcolor = value;
				Invalidate();
				OnBackColorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Designer pattern: BackColor is serialized only when set explicitly, and ResetBackColor
		/// returns it to following the parent.
		/// </summary>
		public bool ShouldSerializeBackColor()
		{
			return !m_Backcolor.Equals(Color.Empty);
		}

		public override void ResetBackColor()
		{
			this.m_Backcolor = Color.Empty;
			this.Invalidate();
		}

		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged(e);
			Invalidate();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			Invalidate();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
            if (!showTabHeaders)
                base.OnPaintBackground(e);
            else if ( this.Parent.BackgroundImage != null )
                e.Graphics.DrawImage( this.Parent.BackgroundImage, this.ClientRectangle, this.Bounds, System.Drawing.GraphicsUnit.Pixel );
            else
                e.Graphics.Clear( ThemeSupport.AdjustedModeColor(Parent.BackColor) );

            // Pages are hooked once, on the first background paint. Pages added after that are
            // hooked in OnControlAdded.
            this.OverrideTabPainting();
        }

        private void OverrideTabPainting()
        {
            if (didOverrideTabPainting)
                return;

            foreach( TabPage sa in this.TabPages )
                sa.Paint += new PaintEventHandler( this.tabPage_Paint );

            didOverrideTabPainting = true;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            TabPage page = e.Control as TabPage;
            if (didOverrideTabPainting && page != null)
            {
                // Removing first means a page added again does not get a second handler; removing
                // a handler that is not attached does nothing.
                page.Paint -= new PaintEventHandler( this.tabPage_Paint );
                page.Paint += new PaintEventHandler( this.tabPage_Paint );
            }
        }

        private void tabPage_Paint( object sender, PaintEventArgs e )
        {
			TabPage	page = sender as TabPage;

			if ( page == null )
				return;

			Color adjBackColor = ThemeSupport.AdjustedModeColor( page.BackColor );
			e.Graphics.FillRectangle( new SolidBrush(adjBackColor), new Rectangle(0, 0, page.Width, page.Height) );

            if (!showTabHeaders)
                return;

			// Shifts the corner pieces 4 px outward, past the page's side and bottom edges.
			int off = 4;

			using( Bitmap b = Resources.PANEL_Sub4 )
			{
				// Left corner at x = -4, with its top at page.Height - 11 + 4.
				e.Graphics.DrawImage( b, new Rectangle(0-off, page.Height - SR[6].Height + off, SR[6].Width, SR[6].Height), SR[6], System.Drawing.GraphicsUnit.Pixel);
				e.Graphics.DrawImage( b, new Rectangle(page.Width - SR[8].Width + off, page.Height - SR[8].Height + off, SR[8].Width, SR[8].Height), SR[8], System.Drawing.GraphicsUnit.Pixel);
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if( Width == 0 || Height == 0 )
				return;

            if (!showTabHeaders)
            {
                base.OnPaint(e);
                return;
            }

			// Base fill from y 8 downward, then an 18 px band from y 4 in a darker tone chosen by
			// theme mode.
			e.Graphics.FillRectangle( ThemeSupport.BaseColorBrush, new Rectangle( 0, 8, Width - 1, Height - 8 ) );

            if ( ThemeSupport.IsDarkMode )
                e.Graphics.FillRectangle( new SolidBrush(Color.FromArgb(14, 14, 14)), new Rectangle(0, 4, Width - 1, 18) );
            else
                e.Graphics.FillRectangle( new SolidBrush(Color.FromArgb(44, 44, 44)), new Rectangle(0, 4, Width - 1, 18) );

			// hasFocus and hotTracking are not changed below. Selected tabs get the base fill and
			// black text; the others get an inset dark fill and (64, 64, 64) gray text.
			bool			hasFocus = false;
			bool			hotTracking = false;
			bool			isSelected;
			Brush			txtBrush;
			PointF			txtPoint;
			Rectangle		r;
			Bitmap			bmp = Resources.FORM_Tab3;
			TabPage			page;
			Font			f = new Font( base.Font, FontStyle.Bold );
			Color			c = ThemeSupport.AdjustedModeColor( this.BackColor );

			for ( int i = 0; i <= this.TabCount - 1; i++ )
			{
				page = this.TabPages[i];
				r = GetTabRect( i );
				isSelected = ( i == SelectedIndex );

				// Without the FORM_Tab3 image, each tab is a flat fill in the adjusted back color.
				if( bmp == null )
				{
					e.Graphics.FillRectangle( new SolidBrush( c ), r );
				}
				else
				{
					if ( hasFocus | isSelected )
					{
						e.Graphics.FillRectangle( ThemeSupport.BaseColorBrush, new Rectangle(r.Left + 1, r.Top, r.Width - 1, r.Height - 2) );
					}
					else
					{
						// Inset 2 px on the left, 1 px on the right and 4 px at the bottom.
						e.Graphics.FillRectangle( ThemeSupport.BaseColorDarkBrush, new Rectangle(r.Left + 2, r.Top, r.Width - 3, r.Height - 4) );
					}
				}

				if ( isSelected )
					txtBrush = Brushes.Black;
				else if ( hotTracking )
				{
					if ( hasFocus )
						txtBrush = Brushes.Blue;
					else
						txtBrush = new SolidBrush(Color.FromArgb(0, 0, 192));
				}
				else
					txtBrush = new SolidBrush(Color.FromArgb(64, 64, 64));

				SizeF size = e.Graphics.MeasureString( page.Text, f );
				// Text sits 6 px from the tab's left edge, centred vertically and then raised 1
				// px. A 20 px tab with 15 px text starts it 1.5 px below the top.
				txtPoint = new PointF( r.Left + 6, r.Top + ((r.Height - size.Height) / 2) - 1 );
				e.Graphics.DrawString( page.Text, f, txtBrush, txtPoint );
			}
		}

		// Public Properties
		#region Public Properties
		public WizTabType Type
		{
			get{ return this.type; }
			set
			{
				this.type = value;
				this.Invalidate();
			}
		}

        public bool ShowTabHeaders
        {
            get{ return this.showTabHeaders; }
            set
            {
                this.showTabHeaders = value;
                this.Invalidate();
            }
        } 

        [Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabPage ViewTab
		{
			get{ return SelectedTab; }
			set{ SelectedTab = value; }
		}

		public override Rectangle DisplayRectangle
		{
			get{
                if (!showTabHeaders)
				return new Rectangle(0, 0, Width, Height);

				int off = 4;

				// Left and Right alignments measure header thickness from ItemSize.Width.
				int tabHeight = (Alignment == TabAlignment.Top || Alignment == TabAlignment.Bottom) ? ItemSize.Height : ItemSize.Width;
				// With Normal appearance, 18 px items and one row give 5 + 18 = 23. Buttons take 3
				// + 18 per row.
				int clientHeight =	Appearance == TabAppearance.Normal ?
									5 + (tabHeight * RowCount) :
									(3 + tabHeight) * RowCount;

				// Adjust the display rectangle dependent on alignment
				switch (Alignment)
				{
					case TabAlignment.Bottom:
						return new Rectangle( off, off, Width - (off << 1), Height - clientHeight - off );
					case TabAlignment.Left:
						return new Rectangle( clientHeight, off, Width - clientHeight - off, Height - (off << 1) );
					case TabAlignment.Right:
						return new Rectangle( off, off, Width - clientHeight - off, Height - (off << 1) );
					default:
						// Top alignment keeps 4 px margins on the left, right and bottom, with
						// pages starting below the headers; a header height of 23 gives (4, 23,
						// Width - 8, Height - 27).
						return new Rectangle( off, clientHeight, Width - (off << 1), Height - clientHeight - off );
				} 
			}
		}
		#endregion
	}
}
