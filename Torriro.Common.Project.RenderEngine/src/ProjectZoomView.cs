/*
 * Shows a design editor's flattened bitmap as a thumbnail, fitted and centered in the control, and
 * when the editor is zoomed it darkens everything outside the region the editor currently shows.
 * Setting Editor subscribes to its ZoomScroll so scrolling repaints the thumbnail. Content changes
 * are batched: UpdateView only raises a flag, and a 100 ms timer later calls DoUpdateView to fetch
 * a fresh bitmap and recompute the fit. Clicking or dragging on the stage passes the editor a
 * point that centers the view rectangle on the pointer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Common.Project.RenderEngine;

public class ProjectZoomView : Control
{
	/// <summary>
	/// Held as owned by this control: it is disposed before every replacement.
	/// </summary>
	private Bitmap projectBitmap;

	/// <summary>
	/// Factor from editor pixels to control pixels, used by painting and inverted by the mouse
	/// handlers.
	/// </summary>
	private float scale = 1f;

	private ScrollEventHandler scrollHandler;

	private DesignEditor editor;

	private Timer updateViewTimer;

	private bool needsUpdateView;

	private bool updatingView;

	/// <summary>
	/// Client-area rectangle the bitmap is drawn into; the view rectangle below is recomputed on
	/// each paint in the same coordinates.
	/// </summary>
	private RectangleF stageRect;

	private RectangleF viewRect;

	private bool isMouseDown;

	public DesignEditor Editor
	{
		get
		{
			return editor;
		}
		set
		{
			if (projectBitmap != null)
			{
				projectBitmap.Dispose();
			}
			if (value == null)
			{
				projectBitmap = null;
				editor = null;
				return;
			}
			editor = value;
			editor.ZoomScroll += scrollHandler;
			projectBitmap = editor.FlattenedBitmap;
			SetScale();
			Invalidate();
		}
	}

	public ProjectZoomView()
	{
		DoubleBuffered = true;
		StartUpdateViewTimer();
		// Stored in a field so the same delegate can be removed from ZoomScroll on dispose.
		scrollHandler = viewer_ZoomScroll;
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
		if (updateViewTimer != null)
		{
			updateViewTimer.Tick -= updateViewTimer_Tick;
			updateViewTimer.Dispose();
			updateViewTimer = null;
		}
		if (editor != null)
		{
			editor.ZoomScroll -= scrollHandler;
			scrollHandler = null;
		}
	}

	private void StartUpdateViewTimer()
	{
		if (updateViewTimer == null)
		{
			updateViewTimer = new Timer();
			updateViewTimer.Tick += updateViewTimer_Tick;
			updateViewTimer.Interval = 100;
			updateViewTimer.Start();
		}
	}

	private void updateViewTimer_Tick(object sender, EventArgs e)
	{
		// A tick with no pending request does nothing, so many UpdateView calls within one
		// interval cost one refresh.
		if (needsUpdateView && !updatingView)
		{
			DoUpdateView();
		}
	}

	public void UpdateView()
	{
		needsUpdateView = true;
	}

	public void DoUpdateView()
	{
		if (editor != null)
		{
			updatingView = true;
			if (projectBitmap != null)
			{
				projectBitmap.Dispose();
			}
			projectBitmap = editor.FlattenedBitmap;
			SetScale();
			Invalidate();
			updatingView = false;
			// Cleared only when an editor exists; without one the flag stays set and each tick
			// retries.
			needsUpdateView = false;
		}
	}

	private void SetScale()
	{
		if (projectBitmap == null)
		{
			scale = 1f;
			viewRect = RectangleF.Empty;
			stageRect = RectangleF.Empty;
			return;
		}
		// One pixel is kept back so the fitted stage fits inside the border drawn at Width - 1,
		// Height - 1.
		int width = Width - 1;
		int height = Height - 1;
		scale = 1f;
		// The bitmap is magnified by the zoom factor only when it has the editor's own width.
		float zoom = ((editor.ZoomFactor > 1.0 && projectBitmap.Width == editor.Width) ? editor.ZoomFactor : 1f);
		// Picks the limiting side: with width 200, height 100 and a 300x100 bitmap, 300 > 100 * 2,
		// so scale = 200 / 300 = 0.667, stage height is 66.7 and the stage starts at y = 16.7.
		if ((float)projectBitmap.Width * zoom > (float)projectBitmap.Height * zoom * ((float)width / (float)height))
		{
			scale = (float)width / ((float)projectBitmap.Width * zoom);
			float stageHeight = (float)projectBitmap.Height * zoom * scale;
			stageRect = new RectangleF(0f, ((float)height - stageHeight) / 2f, width, stageHeight);
		}
		else
		{
			scale = (float)height / ((float)projectBitmap.Height * zoom);
			float stageWidth = (float)projectBitmap.Width * zoom * scale;
			stageRect = new RectangleF(((float)width - stageWidth) / 2f, 0f, stageWidth, height);
		}
	}

	private void viewer_ZoomScroll(object sender, ScrollEventArgs e)
	{
		Invalidate();
	}

	/// <summary>
	/// Left empty because OnPaint fills the whole client area, which avoids a separate background
	/// erase.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs pevent)
	{
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		using (HatchBrush brush = new HatchBrush(HatchStyle.DiagonalCross, Color.FromArgb(160, 160, 160), Color.FromArgb(213, 210, 206)))
		{
			e.Graphics.FillRectangle(brush, ClientRectangle);
		}
		e.Graphics.DrawRectangle(Pens.DimGray, new Rectangle(0, 0, Width - 1, Height - 1));
		if (projectBitmap == null || float.IsInfinity(editor.DesignScale))
		{
			return;
		}
		SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
		e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
		using (Brush brush2 = new SolidBrush(BackColor))
		{
			e.Graphics.FillRectangle(brush2, stageRect);
		}
		e.Graphics.DrawImage(projectBitmap, stageRect, new RectangleF(0f, 0f, projectBitmap.Width, projectBitmap.Height), GraphicsUnit.Pixel);
		e.Graphics.DrawRectangle(Pens.DimGray, stageRect.X, stageRect.Y, stageRect.Width, stageRect.Height);
		if (editor == null || editor.ZoomFactor == 1f)
		{
			return;
		}
		// AutoScrollPosition is negative once scrolled, so negating it gives the visible offset
		// before scaling.
		viewRect = new RectangleF((0f - (float)editor.AutoScrollPosition.X) * scale, (0f - (float)editor.AutoScrollPosition.Y) * scale, (float)(editor.Width - 16) * scale, (float)(editor.Height - 16) * scale);
		viewRect.Offset(stageRect.X, stageRect.Y);
		// Both rectangles in one path fill with the default alternate rule, so only the area
		// between them is shaded and the view rectangle stays clear.
		using (GraphicsPath graphicsPath = new GraphicsPath())
		{
			graphicsPath.AddRectangle(stageRect);
			graphicsPath.AddRectangle(viewRect);
			using (Brush brush3 = new SolidBrush(Color.FromArgb(100, 0, 0, 0)))
			{
				e.Graphics.FillPath(brush3, graphicsPath);
			}
		}
		e.Graphics.DrawRectangle(Pens.Black, viewRect.X, viewRect.Y, viewRect.Width, viewRect.Height);
		e.Graphics.SmoothingMode = smoothingMode;
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		if (!stageRect.Contains(e.Location) || editor == null)
		{
			return;
		}
		isMouseDown = true;
		// Half the view size is subtracted so the pointer lands at the view's center, then
		// dividing by scale converts back to editor pixels.
		editor.ScrollView(new Point(Framework.ToInt((e.Location.X - stageRect.X - viewRect.Width / 2f) / scale), Framework.ToInt((e.Location.Y - stageRect.Y - viewRect.Height / 2f) / scale)));
		Cursor = Cursors.SizeAll;
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		if (editor != null)
		{
			// Returns focus to the editor after interacting with the thumbnail.
			editor.Focus();
		}
		isMouseDown = false;
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);
		if (editor != null && editor.ZoomFactor == 1f)
		{
			Cursor = Cursors.Default;
		}
		else if (viewRect.Contains(e.Location))
		{
			Cursor = Cursors.SizeAll;
		}
		else if (stageRect.Contains(e.Location))
		{
			Cursor = Cursors.Hand;
		}
		else
		{
			Cursor = Cursors.Default;
		}
		// While the button is held, every move passes the editor a new point, so the view follows
		// the drag.
		if (isMouseDown && editor != null)
		{
			editor.ScrollView(new Point(Framework.ToInt((e.Location.X - stageRect.X - viewRect.Width / 2f) / scale), Framework.ToInt((e.Location.Y - stageRect.Y - viewRect.Height / 2f) / scale)));
		}
	}
}
