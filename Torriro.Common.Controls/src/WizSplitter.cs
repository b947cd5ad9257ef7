using System.Windows.Forms;
using System.Drawing;

namespace Torriro.Common.Controls
{
	/// <summary>
	/// Bar that moves itself to follow the mouse while the button is held, along one axis, and
	/// reports each move through SplitterMove.
	/// </summary>
	public class WizSplitter : System.Windows.Forms.Control
	{
		public enum SplitterDirection
		{
			Horizontal,
			Vertical
		}
		//"private" variables
		private SplitterDirection	direction;
		private bool				mouseDown;
		private System.Drawing.Point startPoint;	//Mouse's start point
		public MouseEventHandler	SplitterMove;		//SplitterMove event is raised when the WizSplitter control is moved.

		public WizSplitter()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// The SupportsTransparentBackColor style must be set before assigning a colour with
			// alpha 0, or Windows Forms rejects the colour.
			BackColor = Color.FromArgb(0, 0, 0, 0);
		}

		//React to the paint event so that the WizSplitter control is
		//drawn correctly in the designer.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			//If we are in design mode or the splitter has been clicked
			//draw the dotted texture
			if(DesignMode || mouseDown)
			{
				//Create a texture to over lay the WizSplitter control
				Bitmap Tex=new Bitmap(2,2);

				//Get the graphics object for the texture and clear the texture
				Graphics TexG=Graphics.FromImage(Tex);
				// The 2x2 tile with two opposite black pixels repeats as a dotted checkerboard
				// over the whole bar.
				TexG.FillRectangle(new SolidBrush(Color.FromArgb(0,0,0,0)), new Rectangle(0,0,2,2));

				//Create a dotted pattern
				Tex.SetPixel(0,0,Color.Black);
				Tex.SetPixel(1,1,Color.Black);

				//Draw the texture on top on the sizer
				e.Graphics.FillRectangle(new TextureBrush(Tex), new Rectangle(0, 0, Width, Height));

				//Free some resources
				TexG.Dispose();
				Tex.Dispose();
			}
		}

		public SplitterDirection Direction
		{
			get{return direction;}
			set
			{
				// Horizontal moves Left with a VSplit cursor. Vertical moves Top with an HSplit
				// cursor.
				direction = value;
				//Set the correct cursor for te given direction
				if(direction == SplitterDirection.Horizontal)
					Cursor = Cursors.VSplit;
				else
					Cursor = Cursors.HSplit;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			//Return without doing anything if the splitter is already clicked
			if(mouseDown)
				return;

			//Set the mouseDown flag to true
			mouseDown=true;
			startPoint = e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			//Reset all the flags
			mouseDown=false;
			Invalidate();	//Redraw the control
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(mouseDown)
			{
				// The pointer is mapped through screen coordinates into the parent's client area.
				// The bar's edge jumps to the pointer instead of
				// keeping the grab offset.
				Point p = this.PointToScreen(e.Location);
				p = this.Parent.PointToClient(p);
				if(direction == SplitterDirection.Vertical)
					this.Top = p.Y;
				else
					this.Left = p.X;

				// Handlers receive the original client-relative mouse arguments, not the new
				// position.
				if(SplitterMove != null)
					SplitterMove(this, e);		//Raise the Splitter.SplitterMove
			}
		}
	}
}
