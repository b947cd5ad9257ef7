/*
 * Lets the user move and resize a single borders rectangle on the design stage. The control holds
 * at most one BordersSprite in items. Each drag goes through Move or UpdateHandlePoints, which
 * rewrite screenPosition, convert it to world units with Container.ScreenToWorld, and write four
 * margins back into the sprite's BordersElement, measured from the outside edges of the
 * ProjectView. Holding Control resizes evenly on all sides, and holding Shift mirrors the opposite
 * side about the stage centre. HitTest stores the grabbed handle in currentHitState, which
 * CheckSizeConstraint and SetInfoLabel later read.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Core;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Selection control for one BordersSprite; rotation is disabled, and the handles start green
    /// and turn white while locked.
    /// </summary>
    public class BordersControl : SpriteSelectionControl
    {
        /// <summary>
        /// When true, Move ignores drags and HitTest reports SizeLocked instead of a handle.
        /// </summary>
        bool locked = false;
        bool even = false;

        public BordersControl(DesignEditor container)
        {
            allowRotation = false;
            handleFillColor = Color.Green;
            Container = container;
            // Starts empty; the BordersSprite setter puts the single sprite in.
            items = new List<BaseSprite>();
        }

        /// <summary>
        /// The getter returns null when no sprite is held; the setter drops anything held and
        /// stores the given sprite, so items then has exactly one entry.
        /// </summary>
        public BordersSprite BordersSprite
        {
            get
            {
                if (items.Count <= 0) { return null; }
                return (items[0] as BordersSprite);
            }
            set { items.Clear(); items.Add(value); }
        }

        /// <summary>
        /// Exposes the held sprite's BordersElement as the only element, or an empty list when no
        /// sprite is held.
        /// </summary>
        public override List<BaseElement> Elements
        {
            get
            {
                List<BaseElement> list = new List<BaseElement>();
                
                if (items.Count > 0)
                {
                    BordersSprite sprite = (items[0] as BordersSprite);
                    list.Add(sprite.Borders);
                }
                return list;
            }
        }

        public bool Locked
        {
            get { return locked; }
            set
            {
                locked = value;
                // The handle colour signals the lock state; green matches the constructor's
                // default.
                handleFillColor = locked ? Color.White : Color.Green;
            }
        }

        public bool Even
        {
            get { return even; }
            set { even = value; }
        }

        /// <summary>
        /// Always reports visible; the setter ignores its value and keeps the field true.
        /// </summary>
        public override bool Visible
        {
            get { return true; }
            set { visible = true; }
        }

        #region Paint Methods.

        /// <summary>
        /// Only handles are drawn here, and only while focused; the outline and centre lines come
        /// from BordersSprite.Paint.
        /// </summary>
        public override void Paint(Graphics g)
        {
            if (IsFocused)
            {
                PaintHandles(g, handlePoints);
            }
        }

        #endregion

        #region Recalculate Methods.

        public override void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            // A locked or empty control ignores the drag.
            if (locked || items.Count == 0) { return; }
            BordersSprite sprite = (items[0] as BordersSprite);

            // The base move updates screenPosition first, and the margins are then derived from
            // it.
            base.Move(startPoint, controlPoint, newPoint);
            RectangleF r = Container.ScreenToWorld(screenPosition);

            // Turns the world rectangle into margins from each outside edge, the reverse of
            // BordersSprite.UpdatePosition, with world Y growing upward. Example: outside 20 by 16
            // and r = (2, 14, 15, 10) give left 2, top 16-14 = 2, right 20-2-15 = 3, bottom 14-10
            // = 4.
            sprite.Borders.Update(
                r.Left,
                sprite.ProjectView.OutsideHeight - r.Y,
                sprite.ProjectView.OutsideWidth - r.X - r.Width,
                r.Y - r.Height);

            // Rebuilds the sprite's screen rectangle from the new margins before the overflow
            // check.
            sprite.UpdatePosition();
            CheckSizeConstraint();
        }

        /// <summary>
        /// When the margins exceed the outside width or height, shrinks the margin on the side
        /// being dragged (taken from currentHitState) to the outside size minus the opposite
        /// margin, leaving the other sides as they are. Corner handles change only an axis that
        /// actually overflows. Example: dragging Left with right margin 5 and outside width 20
        /// resets left to 15.
        /// </summary>
        void CheckSizeConstraint()
        {
            if (items.Count == 0) { return; }

            BordersSprite sprite = (items[0] as BordersSprite);
            if (sprite.Borders.TotalHorz <= sprite.ProjectView.OutsideWidth &&
                sprite.Borders.TotalVert <= sprite.ProjectView.OutsideHeight) { return; }
            
            BordersElement b = sprite.Borders;
            float outW = sprite.ProjectView.OutsideWidth;
            float outH = sprite.ProjectView.OutsideHeight;

            switch (currentHitState)
            {
                case HandleLocation.Top:
                    b.Update(b.Left, outH - b.Bottom, b.Right, b.Bottom);
                    break;
                case HandleLocation.TopLeft:
                    b.Update(b.TotalHorz > outW ? outW - b.Right : b.Left, b.TotalVert > outH ? outH - b.Bottom : b.Top, b.Right, b.Bottom);
                    break;
                case HandleLocation.Left:
                    b.Update(outW - b.Right, b.Top, b.Right, b.Bottom);
                    break;
                case HandleLocation.BottomLeft:
                    b.Update(b.TotalHorz > outW ? outW - b.Right : b.Left, b.Top, b.Right, b.TotalVert > outH ? outH - b.Top : b.Bottom);
                    break;
                case HandleLocation.TopRight:
                    b.Update(b.Left, b.TotalVert > outH ? outH - b.Bottom : b.Top, b.TotalHorz > outW ? outW - b.Left : b.Right, b.Bottom);
                    break;
                case HandleLocation.Right:
                    b.Update(b.Left, b.Top, outW - b.Left, b.Bottom);
                    break;
                case HandleLocation.BottomRight:
                    b.Update(b.Left, b.Top, b.TotalHorz > outW ? outW - b.Left : b.Right, b.TotalVert > outH ? outH - b.Top : b.Bottom);
                    break;
                case HandleLocation.Bottom:
                    b.Update(b.Left, b.Top, b.Right, outH - b.Top);
                    break;
            }
            UpdateBounds();
        }

        public override void UpdateHandlePoints(HandleLocation hitHandle, PointF newPoint)
        {
            // Control picks an even resize and Shift a mirrored one. Both set screenPosition
            // themselves, so the handles are rebuilt from that rectangle rather than from the
            // dragged point.
            if (IsModifierKeyDown(Keys.Control))
            {
                ResizeEven(hitHandle, newPoint);
                base.UpdateHandlePoints(screenPosition);
            }
            else if (IsModifierKeyDown(Keys.Shift))
            {
                ResizeMirror(hitHandle, newPoint);
                base.UpdateHandlePoints(screenPosition);
            }
            else
            {
                base.UpdateHandlePoints(hitHandle, newPoint);
            }
        }

        /// <summary>
        /// Keeps the rectangle centred on the stage along the dragged axis: the pointer's distance
        /// to its stage edge becomes the margin on both sides. Corner handles are caught by the
        /// horizontal branches first, so they mirror only horizontally. Nothing happens with no
        /// sprite.
        /// </summary>
        public void ResizeMirror(HandleLocation hitHandle, PointF newPoint)
        {
            if (items.Count == 0) { return; }
            
            float offset = 0;
            if ((hitHandle == HandleLocation.Left) ||
                (hitHandle == HandleLocation.TopLeft) ||
                (hitHandle == HandleLocation.BottomLeft))
            {
                // Example: stage X 100 and width 400, with Left dragged to X 130, gives offset 30,
                // rectangle X 130, width 340 and right edge 470.
                offset = newPoint.X - Container.DesignStage.X;
                this.screenPosition = new RectangleF(
                    newPoint.X, this.screenPosition.Y,
                    Container.DesignStage.Width - 2 * offset,
                    this.screenPosition.Height);
            }
            else if ((hitHandle == HandleLocation.Right) ||
                (hitHandle == HandleLocation.TopRight) ||
                (hitHandle == HandleLocation.BottomRight))
            {
                // offset is the distance from the pointer to the stage's right edge; with the
                // stage above, pointer X 450 gives 50, so X is 150 and width is 300.
                offset = Container.DesignStage.Width - (newPoint.X - Container.DesignStage.X);
                this.screenPosition = new RectangleF(
                    Container.DesignStage.X + offset, this.screenPosition.Y,
                    Container.DesignStage.Width - 2 * offset,
                    this.screenPosition.Height);
            }
            else if ((hitHandle == HandleLocation.Top) ||
                (hitHandle == HandleLocation.TopLeft) ||
                (hitHandle == HandleLocation.TopRight))
            {
                offset = newPoint.Y - Container.DesignStage.Y;
                this.screenPosition = new RectangleF(
                    this.screenPosition.X, newPoint.Y,
                     this.screenPosition.Width,
                   Container.DesignStage.Height - 2 * offset);
            }
            else if ((hitHandle == HandleLocation.Bottom) ||
                (hitHandle == HandleLocation.BottomLeft) ||
                (hitHandle == HandleLocation.BottomRight))
            {
                // Distance from the pointer to the stage bottom, applied again at the top.
                offset = Container.DesignStage.Height - (newPoint.Y - Container.DesignStage.Y);
                this.screenPosition = new RectangleF(
                    this.screenPosition.X, Container.DesignStage.Y + offset,
                     this.screenPosition.Width,
                   Container.DesignStage.Height - 2 * offset);
            }
            // Margins are written the same way as in Move, but without the overflow clamp or a
            // sprite position refresh.
            BordersSprite sprite = (items[0] as BordersSprite);
            RectangleF r = Container.ScreenToWorld(screenPosition);
            sprite.Borders.Update(
                r.Left,
                sprite.ProjectView.OutsideHeight - r.Y,
                sprite.ProjectView.OutsideWidth - r.X - r.Width,
                r.Y - r.Height);
        }

        /// <summary>
        /// Gives all four sides the same distance from the stage edges, taken from the pointer's
        /// distance to the dragged edge. For a corner, the axis on which the pointer lies further
        /// outside the current rectangle wins.
        /// </summary>
        public void ResizeEven(HandleLocation hitHandle, PointF newPoint)
        {
            if (items.Count == 0) { return; }
            
            // Each value is positive when the pointer is beyond that edge of the current rectangle
            // and negative when it is inside.
            float left = this.screenPosition.X - newPoint.X;
            float right = newPoint.X - (this.screenPosition.X + this.screenPosition.Width);
            float top = this.screenPosition.Y - newPoint.Y;
            float bottom = newPoint.Y - (this.screenPosition.Y + this.screenPosition.Height);

            float offset = 0;
            if ((hitHandle == HandleLocation.Left) ||
                (hitHandle == HandleLocation.TopLeft && left > top) ||
                (hitHandle == HandleLocation.BottomLeft && left > bottom))
            {
                // Example: stage (100, 50, 400, 300) with Left dragged to X 130 gives offset 30
                // and rectangle (130, 80, 340, 240).
                offset = newPoint.X - Container.DesignStage.X;
                this.screenPosition = new RectangleF(newPoint.X,
                    Container.DesignStage.Y + offset,
                    Container.DesignStage.Width - 2 * offset,
                    Container.DesignStage.Height - 2 * offset);
            }
            else if ((hitHandle == HandleLocation.Right) ||
                (hitHandle == HandleLocation.TopRight && right > top) ||
                (hitHandle == HandleLocation.BottomRight && right > bottom))
            {
                offset = Container.DesignStage.Width - (newPoint.X - Container.DesignStage.X);
                this.screenPosition = new RectangleF(Container.DesignStage.X + offset,
                    Container.DesignStage.Y + offset,
                     Container.DesignStage.Width - 2 * offset,
                   Container.DesignStage.Height - 2 * offset);
            }
            // This is a separate if, not an else. For corners the strict comparisons make the two
            // blocks exclusive, and on a tie neither runs, so screenPosition stays as it was.
            if ((hitHandle == HandleLocation.Top) ||
                (hitHandle == HandleLocation.TopLeft && top > left) ||
                (hitHandle == HandleLocation.TopRight && top > right))
            {
                offset = newPoint.Y - Container.DesignStage.Y;
                this.screenPosition = new RectangleF(Container.DesignStage.X + offset,
                    newPoint.Y,
                      Container.DesignStage.Width - 2 * offset,
                   Container.DesignStage.Height - 2 * offset);
            }
            else if ((hitHandle == HandleLocation.Bottom) ||
                (hitHandle == HandleLocation.BottomLeft && bottom > left) ||
                (hitHandle == HandleLocation.BottomRight && bottom > right))
            {
                offset = Container.DesignStage.Height - (newPoint.Y - Container.DesignStage.Y);
                this.screenPosition = new RectangleF(
                    Container.DesignStage.X + offset, 
                    Container.DesignStage.Y + offset,
                    Container.DesignStage.Width - 2 * offset,
                 Container.DesignStage.Height - 2 * offset);
            }
            BordersSprite sprite = (items[0] as BordersSprite);
            RectangleF r = Container.ScreenToWorld(screenPosition);
            sprite.Borders.Update(
                r.Left,
                sprite.ProjectView.OutsideHeight - r.Y,
                sprite.ProjectView.OutsideWidth - r.X - r.Width,
                r.Y - r.Height);
        }

        #endregion

        #region Hit Testing Methods.

        /// <summary>
        /// Handles are tested from index 7 down to 0 within a square of targetHandleSize, and the
        /// index is cast to HandleLocation, so the handle order must match the enum values. While
        /// locked, a handle hit reports SizeLocked. With no handle hit, a point within half a
        /// handle size of an edge or centre line, inside the rectangle grown by 2, also yields
        /// SizeLocked. The result sets the cursor and stays in currentHitState.
        /// </summary>
        public override HandleLocation HitTest(PointF p)
        {
            currentHitState = HandleLocation.Unknown;

            if (IsFocused)
            {
                for (int i = 7; (i >= 0); i--)
                {
                    if (Math.Abs(HandlePoints[i].X - p.X) <= SizeRegionControl.targetHandleSize &&
                        Math.Abs(HandlePoints[i].Y - p.Y) <= SizeRegionControl.targetHandleSize)
                    {
                        currentHitState = locked ? HandleLocation.SizeLocked : (HandleLocation)i;
                        break;
                    }
                }
            }
            if (currentHitState == HandleLocation.Unknown)
            {
                float ySpan = SizeRegionControl.targetHandleSize / 2;
                float x = screenPosition.Width / 2 + screenPosition.Left;
                float y = screenPosition.Height / 2 + screenPosition.Top;
                if (RectangleF.Inflate(screenPosition, 2, 2).Contains(p))
                {
                    if (Math.Abs(x - p.X) <= ySpan ||
                        Math.Abs(y - p.Y) <= ySpan ||
                        Math.Abs(screenPosition.Left - p.X) <= ySpan ||
                        Math.Abs(screenPosition.Right - p.X) <= ySpan ||
                        Math.Abs(screenPosition.Top - p.Y) <= ySpan ||
                        Math.Abs(screenPosition.Bottom - p.Y) <= ySpan)
                    {
                        currentHitState = HandleLocation.SizeLocked;
                    }
                }
            }
            SetCursor(currentHitState);

            return currentHitState;
        }

        #endregion

        /// <summary>
        /// Shows the margin of the edge being dragged as a size string. Corner handles and other
        /// states leave the label as it was, and nothing happens with no sprite.
        /// </summary>
        public override void SetInfoLabel(InfoLabel infoLabel)
        {
            if (items.Count == 0) { return; }
            BordersSprite sprite = (items[0] as BordersSprite);

            switch (currentHitState)
            {
                case HandleLocation.Left:
                    infoLabel.LeftLabel = "L: " + CoreGlobals.SizeValueToString((double)sprite.Borders.Left).ToString();
                    break;
                case HandleLocation.Right:
                    infoLabel.LeftLabel = "R: " + CoreGlobals.SizeValueToString((double)sprite.Borders.Right).ToString();
                    break;
                case HandleLocation.Top:
                    infoLabel.LeftLabel = "T: " + CoreGlobals.SizeValueToString((double)sprite.Borders.Top).ToString();
                    break;
                case HandleLocation.Bottom:
                    infoLabel.LeftLabel = "B: " + CoreGlobals.SizeValueToString((double)sprite.Borders.Bottom).ToString();
                    break;
            }
        }
    }
}
