/*
 * Keeps a set of selected NestLayerSprite objects and one leader, and treats their combined screen
 * rectangle as one region. UpdateBounds picks the sprites that lie furthest left, right, top and
 * bottom. The LeftMost, RightMost, TopMost and BottomMost getters read from those sprites, and
 * their setters move every selected sprite by the same offset. SelectSprite and UnselectSprite
 * change the set, keep the leader valid and toggle visibility, but they do not pick new boundary
 * sprites, so UpdateBounds must run before the extremes match a new selection. CheckForSnaps
 * compares these extremes with unselected sprites and the workspace edges, and collects every
 * match within the snap threshold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.CutEngine.UI
{
    public class LayerSelectionControl : SizeRegionControl
    {
        /// <summary>
        /// A snap is recorded when the absolute gap is at most 8: a delta of -8 qualifies, a delta
        /// of 8.5 does not.
        /// </summary>
        private const int SnapThreshold = 8;

        /// <summary>
        /// Set only by SetBoundaryLayers and null while the selection is empty, in which case the
        /// getters return (0,0).
        /// </summary>
        private NestLayerSprite leftSprite;
        private NestLayerSprite rightSprite;
        private NestLayerSprite topSprite;
        private NestLayerSprite bottomSprite;

        protected LayerSprites sprites;
        /// <summary>
        /// Drawn with the leader flag in Paint. It is reassigned by SetLeaderSprite and cycled by
        /// AdvanceLeader.
        /// </summary>
        private NestLayerSprite leader = null;

        public LayerSprites Sprites
        {
            get
            {
                return sprites;
            }
        }

        public NestLayerSprite Leader
        {
            get
            {
                return leader;
            }
        }

        /// <summary>
        /// A vertical segment at the left extreme, spanning from the bottom extreme to the top
        /// extreme. AddSnap passes it to Geometry.FindClosestPoints to pair it with a neighbour's
        /// points.
        /// </summary>
        public PointF[] LeftMostPoints
        {
            get
            {
                return (new[]
                {
                    new PointF(LeftMost.X, BottomMost.Y),
                    new PointF(LeftMost.X, TopMost.Y)
                });
            }
        }

        public PointF[] RightMostPoints
        {
            get
            {
                return (new[]
                {
                    new PointF(RightMost.X, BottomMost.Y),
                    new PointF(RightMost.X, TopMost.Y)
                });
            }
        }

        /// <summary>
        /// A horizontal segment at the top extreme, from the left X to the right X.
        /// </summary>
        public PointF[] TopMostPoints
        {
            get
            {
                return (new[]
                {
                    new PointF(LeftMost.X, TopMost.Y),
                    new PointF(RightMost.X, TopMost.Y)
                });
            }
        }

        public PointF[] BottomMostPoints
        {
            get
            {
                return (new[]
                {
                    new PointF(LeftMost.X, BottomMost.Y),
                    new PointF(RightMost.X, BottomMost.Y)
                });
            }
        }

        /// <summary>
        /// The getter returns the left sprite's own Location, so its Y is that sprite's Y and not
        /// the selection's bottom.
        /// </summary>
        public override PointF LeftMost
        {
            get
            {
                if (leftSprite == null)
                {
                    return new PointF(0f, 0f);
                }

                return leftSprite.ScreenPosition.Location;
            }
            set
            {
                // The offset is measured from the current left edge and applied to all sprites.
                // For example, with the left edge at 40, setting X to 50 gives deltaX 10.
                float deltaX = value.X - leftSprite.ScreenPosition.Location.X;
                UpdateSpritePositions(deltaX, 0f);
            }
        }

        public override PointF RightMost
        {
            get
            {
                if (rightSprite == null)
                {
                    return new PointF(0f, 0f);
                }

                // The right edge is the sprite's X plus its width.
                return new PointF(rightSprite.ScreenPosition.Location.X + rightSprite.ScreenPosition.Width, rightSprite.ScreenPosition.Location.Y);
            }
            set
            {
                float deltaX = value.X - (rightSprite.ScreenPosition.Location.X + rightSprite.ScreenPosition.Width);
                UpdateSpritePositions(deltaX, 0f);
            }
        }

        public override PointF TopMost
        {
            get
            {
                if (topSprite == null)
                {
                    return new PointF(0f, 0f);
                }

                // Top is the larger Y, the sprite's Y plus its height, which matches the maximum
                // that SetBoundaryLayers uses for the top sprite.
                return new PointF(topSprite.ScreenPosition.Location.X, topSprite.ScreenPosition.Location.Y + topSprite.ScreenPosition.Height);
            }
            set
            {
                if (topSprite == null)
                {
                    return;
                }

                // For example, with the top edge at 100, setting Y to 110 moves every sprite up by
                // deltaY 10.
                float deltaY = value.Y - (topSprite.ScreenPosition.Location.Y + topSprite.ScreenPosition.Height);
                UpdateSpritePositions(0f, deltaY);
            }
        }

        public override PointF BottomMost
        {
            get
            {
                if (bottomSprite == null)
                {
                    return new PointF(0f, 0f);
                }

                // Bottom is the smaller Y, the sprite's own Location.Y.
                return bottomSprite.ScreenPosition.Location;
            }
            set
            {
                if (bottomSprite == null)
                {
                    return;
                }

                float deltaY = value.Y - bottomSprite.ScreenPosition.Location.Y;
                UpdateSpritePositions(0f, deltaY);
            }
        }

        /// <summary>
        /// The selection can only be moved as a whole, so the inherited resize and rotation flags
        /// are turned off.
        /// </summary>
        public LayerSelectionControl()
        {
            sprites = new LayerSprites();
            leader = null;

            allowResizing = false;
            allowRotation = false;
        }

        public void Clear()
        {
            sprites.Clear();
            leader = null;

            // With the set empty, UpdateBounds clears all four boundary sprites, so the extremes
            // read (0,0).
            UpdateBounds();
        }

        /// <summary>
        /// Moves the leader one step through the selection order and wraps at both ends. With no
        /// leader, the first sprite becomes leader. For example, with three sprites and the leader
        /// at index 2, moving forward gives 3, which wraps to 0. The container is cast to Control
        /// to request a repaint.
        /// </summary>
        public void AdvanceLeader(bool forward)
        {
            if (sprites.Count == 0)
            {
                return;
            }

            int index = 0;

            if (leader != null)
            {
                index = sprites.IndexOf(leader);
                index = (forward ? (index + 1) : (index - 1));

                if (index >= sprites.Count)
                {
                    index = 0;
                }
                else if (index < 0)
                {
                    index = sprites.Count - 1;
                }
            }

            leader = sprites[index];

            ((Control)Container).Invalidate();
        }

        /// <summary>
        /// Handles three cases. An unselected sprite is added, after clearing the set unless
        /// multiSelect is set, and becomes leader. A selected sprite with multiSelect is removed. A
        /// selected sprite without multiSelect only becomes leader, and the result is true only if
        /// the leader actually changed.
        /// </summary>
        public virtual bool SelectSprite(NestLayerSprite sprite, bool multiSelect)
        {
            if (sprite == null)
            {
                return false;
            }

            bool result = false;

            if (sprites.IndexOf(sprite) == -1)
            {
                if (!multiSelect)
                {
                    sprites.Clear();
                }

                sprites.Add(sprite);
                SetLeaderSprite(sprite);

                result = true;
            }
            else
            {
                if (multiSelect)
                {
                    sprites.Remove(sprite);
                    // After a toggle-off, the leader falls back to the first remaining sprite,
                    // even when the removed sprite was not the leader.
                    SetLeaderSprite(null);

                    result = true;
                }
                else
                {
                    var oldLeader = leader;
                    SetLeaderSprite(sprite);

                    result = (leader != oldLeader);
                }
            }

            ShowSelection();

            // Clears any active handle, so later snaps fall back to the side anchors in
            // CurrentHitAnchor.
            currentHitState = HandleLocation.None;

            return result;
        }

        /// <summary>
        /// This method will unselect a sprite if it is selected
        /// </summary>
        /// <param name="sprite">Sprite we want to unselect</param>
        public void UnselectSprite(NestLayerSprite sprite)
        {
            sprites.Remove(sprite);

            // The leader is reassigned, to the first remaining sprite or null, only when the
            // removed sprite was the leader.
            if (leader == sprite)
            {
                SetLeaderSprite(null);
            }

            ShowSelection();
        }

        /// <summary>
        ///  This method will unselect a sprite if it is selected
        /// </summary>
        /// <param name="layerID">LayerID of the sprite in which we want to unselect</param>
        public void UnselectSprite(Guid layerID)
        {
            // Matches the first selected sprite whose layer ID equals layerID. With no match,
            // nothing changes.
            NestLayerSprite spriteToUnselect = sprites.Find(l => { return l.Layer.ID == layerID; });

            if (spriteToUnselect != null)
            {
                UnselectSprite(spriteToUnselect);
            }
        }

        /// <summary>
        /// Passing null picks the first selected sprite, or null if the set is empty. Any other
        /// sprite is taken as given, without checking whether it is in the set.
        /// </summary>
        private void SetLeaderSprite(NestLayerSprite sprite)
        {
            if (sprite == null)
            {
                if (sprites.Count <= 0)
                {
                    leader = null;
                }
                else
                {
                    leader = sprites[0];
                }
            }
            else
            {
                leader = sprite;
            }
        }

        /// <summary>
        /// Scans once, keeping a running extreme for each side. The comparisons are strict, so on a
        /// tie the earlier sprite keeps the role. For example, with sprites at X 10 (width 5) and X
        /// 12 (width 20), left is the first and right is the second, because 32 is greater than 15.
        /// </summary>
        private void SetBoundaryLayers()
        {
            leftSprite = null;
            rightSprite = null;
            topSprite = null;
            bottomSprite = null;

            if (sprites.Count <= 0)
            {
                return;
            }

            // The seeds make the first sprite win every side; the null checks also ensure that.
            float leftMostX = float.MaxValue;
            float rightMostX = float.MinValue;
            float topMostY = float.MinValue;
            float bottomMostY = float.MaxValue;

            foreach (NestLayerSprite sprite in sprites)
            {
                if (leftSprite == null || sprite.ScreenPosition.Location.X < leftMostX)
                {
                    leftSprite = sprite;
                    leftMostX = leftSprite.ScreenPosition.Location.X;
                }

                if (rightSprite == null || sprite.ScreenPosition.Location.X + sprite.ScreenPosition.Width > rightMostX)
                {
                    rightSprite = sprite;
                    rightMostX = rightSprite.ScreenPosition.Location.X + rightSprite.ScreenPosition.Width;
                }

                if (topSprite == null || sprite.ScreenPosition.Location.Y + sprite.ScreenPosition.Height > topMostY)
                {
                    topSprite = sprite;
                    topMostY = topSprite.ScreenPosition.Location.Y + topSprite.ScreenPosition.Height;
                }

                if (bottomSprite == null || sprite.ScreenPosition.Location.Y < bottomMostY)
                {
                    bottomSprite = sprite;
                    bottomMostY = bottomSprite.ScreenPosition.Location.Y;
                }
            }
        }

        /// <summary>
        /// Translates each rectangle and keeps its size. Every sprite moves by the same amount, so
        /// the boundary sprites still hold their roles.
        /// </summary>
        private void UpdateSpritePositions(float deltaX, float deltaY)
        {
            foreach (NestLayerSprite sprite in sprites)
            {
                sprite.ScreenPosition = new RectangleF
                (
                    new PointF(sprite.ScreenPosition.Location.X + deltaX, sprite.ScreenPosition.Location.Y + deltaY),
                    sprite.ScreenPosition.Size
                );
            }

            ShowSelection();
        }

        /// <summary>
        /// Lets each sprite recompute its own ScreenPosition instead of applying a shared offset.
        /// </summary>
        private void UpdateSpritePositions()
        {
            foreach (NestLayerSprite sprite in sprites)
            {
                sprite.UpdatePosition();
            }

            ShowSelection();
        }

        /// <summary>
        /// The base bounds are updated first, then the boundary sprites are chosen from the current
        /// screen positions, and only then does each sprite refresh its position.
        /// </summary>
        public override void UpdateBounds()
        {
            base.UpdateBounds();

            SetBoundaryLayers();
            UpdateSpritePositions();
        }

        /// <summary>
        /// The selection is drawn only while it holds at least one sprite.
        /// </summary>
        private void ShowSelection()
        {
            visible = (sprites.Count > 0);
        }

        /// <summary>
        /// Draws a handle at each of the four corners of every selected sprite. The leader's
        /// handles get the highlight flag.
        /// </summary>
        public override void Paint(Graphics g)
        {
            PointF[] screenLayerPoints = new PointF[4];

            foreach (NestLayerSprite sprite in sprites)
            {
                screenLayerPoints[0] = sprite.ScreenPosition.Location;
                // Index 1 is the corner opposite Location. Indexes 2 and 3 mix their X and Y to
                // give the other two corners.
                screenLayerPoints[1] = new PointF(sprite.ScreenPosition.Location.X + sprite.ScreenPosition.Width, sprite.ScreenPosition.Location.Y + sprite.ScreenPosition.Height);
                screenLayerPoints[2] = new PointF(screenLayerPoints[0].X, screenLayerPoints[1].Y);
                screenLayerPoints[3] = new PointF(screenLayerPoints[1].X, screenLayerPoints[0].Y);

                Color fillColor = this.handleFillColor;

                for (int i = 0; i < screenLayerPoints.Length; i++)
                {
                    RenderUtil.PaintHandle(g, screenLayerPoints[i], targetHandleSize, fillColor, (Leader == sprite));
                }
            }
        }

        /// <summary>
        /// Unselected sprites yield corner and edge snaps. Selected sprites are skipped, so the
        /// selection never snaps to itself. Each selected sprite is also checked against the
        /// workspace edges. The collected snaps are then processed against this control and cleaned
        /// up before they are returned.
        /// </summary>
        public Snaps CheckForSnaps(LayerSprites screenSprites, SizeF screenSize, PointF origin, PointF scrollPosition)
        {
            Snaps snaps = new Snaps();

            foreach (NestLayerSprite sprite in screenSprites)
            {
                if (!sprites.Contains(sprite))
                {
                    AddCornerSnap(snaps, sprite);
                    AddEdgeSnap(snaps, sprite);
                }
            }

            foreach (NestLayerSprite sprite in sprites)
            {
                AddOutsideSnap(snaps, sprite, screenSize, origin, scrollPosition);
            }

            snaps.ProcessSnaps(this);
            snaps.CleanUp();

            return snaps;
        }

        /// <summary>
        /// Compares like sides: the selection's left with the sprite's left, and so on. For
        /// example, LeftMost.X 103 against a sprite at X 100 gives delta 3, so a Left snap is
        /// added.
        /// </summary>
        private void AddCornerSnap(Snaps snaps, NestLayerSprite sprite)
        {
            AddSnap(snaps, (LeftMost.X - sprite.ScreenPosition.Location.X), SnapLocation.Left, LeftMostPoints, sprite.LeftMostPoints, (HandleLocation)leftAnchor);
            AddSnap(snaps, (RightMost.X - (sprite.ScreenPosition.Location.X + sprite.ScreenPosition.Width)), SnapLocation.Right, RightMostPoints, sprite.RightMostPoints, (HandleLocation)rightAnchor);
            AddSnap(snaps, (TopMost.Y - (sprite.ScreenPosition.Location.Y + sprite.ScreenPosition.Height)), SnapLocation.Top, TopMostPoints, sprite.TopMostPoints, (HandleLocation)topAnchor);
            AddSnap(snaps, BottomMost.Y - sprite.ScreenPosition.Location.Y, SnapLocation.Bottom, BottomMostPoints, sprite.BottomMostPoints, (HandleLocation)bottomAnchor);
        }

        /// <summary>
        /// Compares opposite sides, for edges that would touch. For example, a sprite at X 50 with
        /// width 48 ends at 98, and LeftMost.X 104 gives delta 6, which is within the threshold.
        /// </summary>
        private void AddEdgeSnap(Snaps snaps, NestLayerSprite sprite)
        {
            AddSnap(snaps, LeftMost.X - (sprite.ScreenPosition.Location.X + sprite.ScreenPosition.Width), SnapLocation.Left, LeftMostPoints, sprite.RightMostPoints, (HandleLocation)leftAnchor);
            AddSnap(snaps, RightMost.X - sprite.ScreenPosition.Location.X, SnapLocation.Right, RightMostPoints, sprite.LeftMostPoints, (HandleLocation)rightAnchor);
            AddSnap(snaps, TopMost.Y - sprite.ScreenPosition.Location.Y, SnapLocation.Top, TopMostPoints, sprite.BottomMostPoints, (HandleLocation)topAnchor);
            AddSnap(snaps, BottomMost.Y - (sprite.ScreenPosition.Location.Y + sprite.ScreenPosition.Height), SnapLocation.Bottom, BottomMostPoints, sprite.TopMostPoints, (HandleLocation)bottomAnchor);
        }

        private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, PointF[] selectionPts, PointF[] layerPts, HandleLocation anchorHandle)
        {
            // The closest pair between the two segments is found before the threshold test. It is
            // kept as the snap's endpoints only when the gap qualifies.
            Geometry.FindClosestPoints(selectionPts, layerPts, out PointF ptA, out PointF ptB);

            if (System.Math.Abs(delta) <= SnapThreshold)
            {
                snaps.Add(new Snap(snapLocation, SnapTargetType.OtherSprite, currentHitState, false, ptA, ptB, anchorHandle, this));
            }
        }

        private void AddOutsideSnap(Snaps snaps, NestLayerSprite sprite, SizeF screenSize, PointF origin, PointF scrollPosition)
        {
            // The left gap is the sprite's left minus origin.X minus scroll.X. For example, left
            // 105, origin 0 and scroll 100 give 5, which adds a workspace-edge snap.
            AddOutsideSnap(snaps, (sprite.LeftMostPoints[0].X - origin.X - scrollPosition.X), SnapLocation.Left, origin.X, origin.Y, origin.X + scrollPosition.X, screenSize.Height);
            // The right and top checks measure against the screen width or height offset by the
            // scroll position.
            AddOutsideSnap(snaps, (sprite.RightMostPoints[0].X - screenSize.Width - scrollPosition.X), SnapLocation.Right, screenSize.Width, origin.Y, screenSize.Width + scrollPosition.X, screenSize.Height);
            AddOutsideSnap(snaps, (sprite.TopMostPoints[0].Y - screenSize.Height - scrollPosition.Y), SnapLocation.Top, origin.X, screenSize.Height, screenSize.Width, screenSize.Height + scrollPosition.Y);
            AddOutsideSnap(snaps, (sprite.BottomMostPoints[0].Y - origin.Y - scrollPosition.Y), SnapLocation.Bottom, origin.X, origin.Y, screenSize.Width, origin.Y + scrollPosition.Y);
        }

        private void AddOutsideSnap(Snaps snaps, float delta, SnapLocation snapLocation, float targetX, float targetY, float referenceX, float referenceY)
        {
            if (System.Math.Abs(delta) <= SnapThreshold)
            {
                snaps.Add(new Snap(snapLocation, SnapTargetType.WorkspaceEdge, currentHitState, false, targetX, targetY, referenceX, referenceY, CurrentHitAnchor(snapLocation), this));
            }
        }

        /// <summary>
        /// An active handle takes precedence. Otherwise the anchor field for the snapped side is
        /// used. Any side not listed in the switch keeps None, the value of currentHitState here.
        /// </summary>
        private HandleLocation CurrentHitAnchor(SnapLocation snapLocation)
        {
            if (currentHitState != HandleLocation.None)
            {
                return (currentHitState);
            }

            HandleLocation anchor = currentHitState;

            switch (snapLocation)
            {
                case SnapLocation.Left:
                {
                    anchor = (HandleLocation)leftAnchor;
                    break;
                }

                case SnapLocation.Right:
                {
                    anchor = (HandleLocation)rightAnchor;
                    break;
                }

                case SnapLocation.Bottom:
                {
                    anchor = (HandleLocation)bottomAnchor;
                    break;
                }

                case SnapLocation.Top:
                {
                    anchor = (HandleLocation)topAnchor;
                    break;
                }
            }

            return anchor;
        }
    }
}
