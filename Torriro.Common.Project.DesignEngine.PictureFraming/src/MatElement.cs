/*
 * Defines elements placed on a design: MatElement holds a position rectangle, rotation, top and
 * bottom layer extents and a change notification, Elements is a list of them with counters and
 * notification control, ElementSizeComparer orders them by area, and GroupedOpening combines child
 * openings into one. GroupedOpening.BuildElement scales its children to fill its own size, builds
 * each child, moves copies of their circuits into the group's frame and, when Merged, merges the
 * circuits of children whose top extents overlap. Notifications go through layersChanged only
 * while DoUpdates is true, which Elements.SuspendUpdates and ResumeUpdates switch for every
 * element.
 */
using System;
using System.Collections.Generic;
using Torriro.Common.Core;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Torriro.Common.Business;
using Torriro.Common.Products;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public abstract class MatElement : BaseElement
	{
		protected RectangleF position;
		/// <summary>
		/// Set by the Width and Height setters to whether the last assignment changed the value,
		/// and left set until a caller clears it through WidthChanged or HeightChanged.
		/// </summary>
		private bool widthChanged = false, heightChanged = false;
		private ChangeDirection changeDirection = ChangeDirection.None;

		private float rotation = 0;
		protected LayerExtents topExtents;
		protected LayerExtents bottomExtents;
		private string label = null;
		private object tag = null;
		private bool lockSize = false;
		/// <summary>
		/// While false, OnLayersChanged raises nothing; Elements.SuspendUpdates and ResumeUpdates
		/// toggle it for a whole list.
		/// </summary>
		private bool doUpdates = true;

		/// <summary>
		/// The copy constructor and GroupedOpening.Clone pass this same delegate on, so copies
		/// notify the same listeners.
		/// </summary>
		internal EventHandler layersChanged;

		public abstract void BuildElement();

		#region Public Methods
		public MatElement() { bottomExtents = new LayerExtents(); topExtents = new LayerExtents(); }

		/// <summary>
		/// Copies geometry, label, tag, lock and the same Index, so the result counts as the same
		/// element; the layer extents are the new empty ones from the parameterless constructor,
		/// not the source's.
		/// </summary>
		public MatElement(MatElement element)
			: this()
		{
			this.X = element.X;
			this.Y = element.Y;
			// Width and Height go through their setters, so OnSizeChanged runs on the new object
			// whenever the source size is not zero.
			this.Width = element.Width;
			this.Height = element.Height;
			this.Rotation = element.Rotation;
			this.Label = element.Label;
			this.Tag = element.Tag;
			this.LockSize = element.LockSize;
			this.layersChanged = element.layersChanged;
			this.index = element.index;
		}

		#endregion

		#region Public Properties
		public RectangleF Position
		{
			get { return this.position; }
		}
		public float X
		{
			get { return this.position.X; }
			set { this.position.X = value; }
		}

		public float Y
		{
			get { return this.position.Y; }
			set { this.position.Y = value; }
		}

		public float Width
		{
			get { return this.position.Width; }
			set
			{
				// Assigning the current width again clears the flag and skips OnSizeChanged; e.g.
				// setting 4 then 4 leaves WidthChanged false.
				this.widthChanged = (this.position.Width != value);
				this.position.Width = value;
				if (this.widthChanged) OnSizeChanged();
			}
		}

		public float Height
		{
			get { return this.position.Height; }
			set
			{
				this.heightChanged = (this.position.Height != value);
				this.position.Height = value;
				if (this.heightChanged) OnSizeChanged();
			}
		}

		public bool WidthChanged
		{
			set { this.widthChanged = value; }
			get { return this.widthChanged; }
		}

		public bool HeightChanged
		{
			set { this.heightChanged = value; }
			get { return this.heightChanged; }
		}

		public ChangeDirection ChangeDirection
		{
			set { this.changeDirection = value; }
			get { return this.changeDirection; }
		}

		public float Right
		{
			get { return this.position.X + this.position.Width; }
			// Setting Right moves X and keeps the width, so Width 3 and Right 10 give X 7.
			set { this.position.X = value - this.position.Width; }
		}

		public float Top
		{
			// Top is Y + Height, the larger Y edge; like Right, setting it moves the element
			// without resizing.
			get { return this.position.Y + this.position.Height; }
			set { this.position.Y = value - this.position.Height; }
		}

		public float CenterX
		{
			get { return this.position.X + (this.position.Width / 2); }
			set { this.position.X = value - (this.position.Width / 2); }
		}

		public float CenterY
		{
			get { return this.position.Y + (this.position.Height / 2); }
			set { this.position.Y = value - (this.position.Height / 2); }
		}

		public PointF Center
		{
			get { return new PointF(CenterX, CenterY); }
			// Setting Center shifts X and Y so the rectangle's middle lands on the point, keeping
			// its size.
			set
			{
				CenterX = value.X;
				CenterY = value.Y;
			}
		}

		public PointF Location
		{
			get { return this.position.Location; }
			set { this.position.Location = value; }
		}

		public float Rotation
		{
			get { return this.rotation; }
			set { this.rotation = value; }
		}

		public virtual LayerExtents TopExtents
		{
			get { return this.topExtents; }
		}

		public virtual LayerExtents BottomExtents
		{
			get { return this.bottomExtents; }
		}

		public String Label
		{
			get { return this.label; }
			set { this.label = value; }
		}

		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		public bool LockSize
		{
			get { return lockSize; }
			set { lockSize = value; }
		}

		public bool DoUpdates
		{
			get { return doUpdates; }
			set { doUpdates = value; }
		}

		/// <summary>
		/// Axis-aligned box around the four corners after Util.RotatePoint turns each about Center
		/// by -Rotation; min and max start at the float extremes so the first corner sets them.
		/// </summary>
		public RectangleF RotatedBounds
		{
			get
			{
				PointF[] corners = new PointF[4] { 
					Util.RotatePoint(Location, Center, -Rotation), 
					Util.RotatePoint(new PointF(X, Y + Height), Center, -Rotation), 
					Util.RotatePoint(new PointF(X + Width, Y + Height), Center, -Rotation), 
					Util.RotatePoint(new PointF(X + Width, Y), Center, -Rotation) 
				}; 

				float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue; 
				for (int i = 0; i < 4; i++) { 
					if(corners[i].X < minX) minX = corners[i].X; 
					if(corners[i].Y < minY) minY = corners[i].Y; 
					if(corners[i].X > maxX) maxX = corners[i].X; 
					if(corners[i].Y > maxY) maxY = corners[i].Y; 
				} 

				return new RectangleF(minX, minY, maxX - minX, maxY-minY); 
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Raises layersChanged only when a handler is attached and DoUpdates is true; otherwise
		/// the change is dropped, not queued.
		/// </summary>
		internal void OnLayersChanged()
		{
			if (this.layersChanged != null && this.doUpdates == true)
				this.layersChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Hook called by the Width and Height setters only when the value actually changes; empty
		/// here.
		/// </summary>
		internal virtual void OnSizeChanged()
		{

		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Multiplies position and both extents by the factor between the record's unit and the
		/// current one; calling it twice scales twice.
		/// </summary>
		public virtual void ConvertToCurrentUOM(MasterType recordUOM)
		{
			float factor = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);

			this.position = new RectangleF(this.position.X * factor, this.position.Y * factor, this.position.Width * factor, this.position.Height * factor);

			bottomExtents.ConvertToCurrentUOM(recordUOM);
			topExtents.ConvertToCurrentUOM(recordUOM);
		}
		#endregion
	}
	

	/// <summary>
	/// The counters look only at top-level items, while TemplatesUsed also descends into grouped
	/// openings.
	/// </summary>
	public class Elements : List<MatElement>
	{
		#region Public Properties

		public int TotalOpenings
		{
			get
			{
				int total = 0;
				foreach (MatElement matElement in this)
				{
					// VGroove-style templates are counted by TotalVGrooves instead, so the two
					// totals split the TemplateOpening items between them.
					if (matElement is TemplateOpening && (matElement as TemplateOpening).Style != TemplateStyle.VGroove)
						total++;
				}
				return total;
			}
		}

		public int TotalVGrooves
		{
			get
			{
				int total = 0;
				foreach (MatElement matElement in this)
				{
					if (matElement is TemplateOpening && (matElement as TemplateOpening).Style == TemplateStyle.VGroove)
						total++;
				}
				return total;
			}
		}

		public int TotalCutArt
		{
			get
			{
				int total = 0;
				foreach (MatElement matElement in this)
				{
					if (matElement is CutArtOpening)
						total++;
				}
				return total;
			}
		}

		public int TotalLetters
		{
			get
			{
				int total = 0;
				foreach (MatElement matElement in this)
				{
					// Counts characters without spaces, e.g. text "AB C" adds 3; Text must not be
					// null.
					if (matElement is LetterMatOpening)
						total += (matElement as LetterMatOpening).Text.Replace(" ", "").Length;
				}
				return total;
			}
		}

		/// <summary>
		/// Each template ID is listed once per use, duplicates kept, gathered recursively through
		/// GroupedOpening children.
		/// </summary>
		public List<Guid> TemplatesUsed
		{
			get
			{
				List<Guid> templates = new List<Guid>();
				CountTemplates(this, templates);
				return templates;
			}
		}

		private void CountTemplates(Elements elements, List<Guid> templates)
		{
			foreach (MatElement matElement in elements)
			{
				if (matElement is TemplateOpening)
				{
					templates.Add((matElement as TemplateOpening).ID);
				}
				else if (matElement is GroupedOpening)
				{
					CountTemplates((matElement as GroupedOpening).Openings, templates);
				}
			}
		}


		#endregion




		#region Public Methods

		public void SuspendUpdates()
		{
			foreach (MatElement element in this)
			{
				element.DoUpdates = false;
			}
		}

		/// <summary>
		/// Re-enables every element, then raises one notification through the first element's
		/// handler instead of one per element; an empty list raises nothing.
		/// </summary>
		public void ResumeUpdates()
		{
			foreach (MatElement element in this)
			{
				element.DoUpdates = true;
			}

			if (this.Count > 0)
				this[0].OnLayersChanged();
		}

		/// <summary>
		/// Uses each element's Clone, not Copy, so no new Index is assigned here.
		/// </summary>
		public Elements Clone()
		{
			Elements clone = new Elements();

			foreach (MatElement element in this)
			{
				clone.Add(element.Clone() as MatElement);
			}

			return clone;
		}

		/// <summary>
		/// Same filter as TotalOpenings, returning the elements themselves rather than a count.
		/// </summary>
		public List<MatElement> GetOpeningsList()
		{
			List<MatElement> openings = new List<MatElement>();
			foreach (MatElement element in this)
			{
				if (element is TemplateOpening && (element as TemplateOpening).Style != TemplateStyle.VGroove)
				{
					openings.Add(element);
				}
			}

			return openings;
		}


		#endregion
	}

	/// <summary>
	/// Orders by Width × Height ascending, so sorting puts the smallest area first; equal areas
	/// compare as 0, and neither argument may be null.
	/// </summary>
	public class ElementSizeComparer : IComparer<MatElement>
	{
		public int Compare(MatElement elem1, MatElement elem2)
		{
			float area1 = elem1.Width * elem1.Height;
			float area2 = elem2.Width * elem2.Height;

			if (area1 < area2)
			{
				return -1;
			}
			else if (area1 > area2)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Its bottom extents are the same object as its top extents, so BuildElement's use of a
	/// child's BottomExtents reads the top extents for nested groups.
	/// </summary>
	public class GroupedOpening : OpeningElement
	{
		private Elements openings = null;
		/// <summary>
		/// When true, BuildElement merges the circuits of children whose top extents overlap; when
		/// false, all child circuits are simply added.
		/// </summary>
		private bool merged = true;

		public GroupedOpening()
		{
			openings = new Elements();
		}

		#region Public Properties

		public bool Merged
		{
			get { return this.merged; }
			set { this.merged = value; }
		}

		public Elements Openings
		{
			get { return this.openings; }
			set { this.openings = value; }
		}

		public override LayerExtents BottomExtents
		{
			get
			{
				return topExtents;
			}
		}
		#endregion

		#region Public Methods
		public override void BuildElement()
		{
			// make sure at least one opening exists
			if (this.openings == null || this.openings.Count == 0)
			{
				// With no children the group's circuits are null rather than empty, and
				// base.BuildElement is not reached.
				this.circuits = null;
				return;
			}

			// initialize the circuits
			if (this.circuits == null)
				this.circuits = new Circuits();
			this.circuits.Clear();

			// Keeps the group at least 0.125 each way before the scale factors below are computed
			// from its size.
			if (this.Width < 0.125)
				this.Width = 0.125f;
			if (this.Height < 0.125)
				this.Height = 0.125f;

			// maxX and maxY are the furthest right and top points reached by children with
			// circuits; minPerpWidth and minPerpHeight are the smallest child sizes along each
			// group axis, starting at 100000 so any child replaces them.
			float maxX = 0.0f, maxY = 0.0f;
			float minPerpWidth = 100000;
			float minPerpHeight = 100000; // minWidth and minHeight are based on template orientation
			foreach (OpeningElement element in this.openings)
			{
				if (element.Circuits != null)
				{
					if (maxX < element.X + element.BottomExtents.RightMost.X)
						maxX = element.X + element.BottomExtents.RightMost.X;
					if (maxY < element.Y + element.BottomExtents.TopMost.Y)
						maxY = element.Y + element.BottomExtents.TopMost.Y;
					// Rotation is in radians; the test is true for turns of about 45 to 135
					// degrees, where a child's Width lies along the group's Y axis: 0 gives 315 %
					// 180 - 90 = 45 (not swapped), π/2 gives 405 % 180 - 90 = -45 (swapped).
					if ((((element.Rotation * 180 / Math.PI) + 135 + 180) % 180 - 90) < 0)
					{
						if (element.Width < minPerpHeight)
							minPerpHeight = element.Width;
						if (element.Height < minPerpWidth)
							minPerpWidth = element.Height;
					}
					else
					{
						if (element.Width < minPerpWidth)
							minPerpWidth = element.Width;
						if (element.Height < minPerpHeight)
							minPerpHeight = element.Height;
					}
				}
			}

			// Scales that stretch the children to fill the group, e.g. group Width 10 and maxX 8
			// give 1.25; with no child circuits maxX stays 0 and the scale is 1.
			float maxXScale = maxX != 0 ? this.Width / maxX : 1f;
			float maxYScale = maxY != 0 ? this.Height / maxY : 1f;

			// Falls back to 1 when scaling would shrink the smallest child below 0.01 across, e.g.
			// minPerpWidth 2 rejects any maxXScale under 0.005.
			if (maxXScale < 0.01f / minPerpWidth)
				maxXScale = 1f;
			if (maxYScale < 0.01f / minPerpHeight)
				maxYScale = 1f;

			// Holds one entry per child in list order, so index i matches openings[i] in the merge
			// steps below.
			List<Circuits> openingsCircuits = new List<Circuits>();

			foreach (OpeningElement opening in this.openings)
			{
				// In this branch the scales are applied crosswise: the child's centre is scaled by
				// the group axes while its half size, width and height use the other axis's scale.
				if ((((opening.Rotation * 180 / Math.PI) + 135 + 180) % 180 - 90) < 0)
				{
					opening.X = ((opening.X + opening.Width / 2f) * maxXScale - opening.Width / 2f * maxYScale);
					opening.Y = ((opening.Y + opening.Height / 2f) * maxYScale - opening.Height / 2f * maxXScale);
					opening.Width = (opening.Width * maxYScale);
					opening.Height = (opening.Height * maxXScale);
					// Kerning follows the scale applied to the width, so letter spacing stretches
					// with it.
					if (opening is LetterMatOpening)
						(opening as LetterMatOpening).Kerning *= maxYScale;
					if (opening is TTFOpening)
						(opening as TTFOpening).Kerning *= maxYScale;
				}
				else
				{
					opening.X = (opening.X * maxXScale);
					opening.Y = (opening.Y * maxYScale);
					opening.Width = (opening.Width * maxXScale);
					opening.Height = (opening.Height * maxYScale);
					if (opening is LetterMatOpening)
						(opening as LetterMatOpening).Kerning *= maxXScale;
					if (opening is TTFOpening)
						(opening as TTFOpening).Kerning *= maxXScale;
				}

				if (opening is CutArtOpening)
				{
					(opening as CutArtOpening).ForceKAR = false;
				}
				if (opening is LetterMatOpening)
				{
					(opening as LetterMatOpening).ForceKAR = false;
				}

				// Each child is rebuilt at its new size before its circuits are copied.
				opening.BuildElement();

				// The matrix is identity plus a translation whose X offset is measured from the
				// group's right edge, e.g. group Width 10 and a child at X 2 with Width 3 gives 5.
				using (Matrix mirrorXMatrix = new Matrix(1, 0, 0, 1, 0, 0))
				{
					mirrorXMatrix.Translate(this.Width - (opening.X + opening.Width), opening.Y, MatrixOrder.Prepend);

					// 'hold' all the openings
					Circuits openingCircuits = new Circuits(opening.Circuits);
					foreach (Circuit circuit in openingCircuits)
					{
						circuit.Translate(this.Width - (opening.X + opening.Width), opening.Y);
						circuit.Path.Transform(mirrorXMatrix);
					}

					openingsCircuits.Add(openingCircuits);
				}

			}

			Circuits circuitsToMerge = new Circuits();
			this.Circuits = new Circuits();

			if (this.Merged)
			{
				// Determine which regions intersect other regions
				bool[] intersects = new bool[this.openings.Count];
				// Each child's top extents are moved into group coordinates for the overlap test
				// and moved back afterwards, so they stay relative to the child once this returns.
				for (int i = 0; i < this.openings.Count; i++)
				{
					intersects[i] = false;

					this.openings[i].TopExtents.Translate(this.openings[i].X, this.openings[i].Y);
				}

				// Tests every child against every later one; both members of an overlapping pair
				// are marked, and a child touching nothing keeps its circuits unmerged.
				for (int i = 0; i < this.openings.Count; i++)
				{
					for (int j = i + 1; j < this.openings.Count; j++)
					{
						if (this.openings[i].TopExtents.Overlap(this.openings[j].TopExtents))
						{
							intersects[i] = true;
							intersects[j] = true;
						}
					}
				}

				for (int i = 0; i < this.openings.Count; i++)
				{
					this.openings[i].TopExtents.Translate(-this.openings[i].X, -this.openings[i].Y);
				}

				// merge the openings that touch
				for (int i = 0; i < this.openings.Count; i++)
				{
					if (intersects[i])
					{
						circuitsToMerge.AddRange(openingsCircuits[i]);
					}
					else
					{
						this.Circuits.AddRange(openingsCircuits[i]);
					}
				}
			}
			else
			{
				// just merge all the circuits
				for (int i = 0; i < this.openings.Count; i++)
				{
					this.Circuits.AddRange(openingsCircuits[i]);
				}
			}

			// Circuits waiting in circuitsToMerge are added after this loop, so only the unmerged
			// ones are reversed here.
			foreach (Circuit circuit in this.Circuits)
			{
				if (ToolUtil.IsDrop(circuit.Tool))
					circuit.Reverse();
			}

			if (this.Merged)
			{
				if (circuitsToMerge.Count > 0)
				{
					// All overlapping children's circuits go into one Merge.MergeCircuits call,
					// and the result is appended after the unmerged circuits.
					this.Circuits.AddRange(new Circuits(Merge.MergeCircuits(circuitsToMerge, 1)));
				}
				else
				{
					// The circuit has no circuits to merge. This may be a case
					// where the openings only consist of splines. Because of
					// the way that the beziers are drawn, the 'outside' path is
					// clockwise and the 'inside' path is counter clockwise
					// The merge requires the outside path to be counter clockwise
					// and the inside path clockwise, so we conver the inside path
					foreach (Circuit circuit in this.Circuits)
					{
						if (IsSplinesOnlyCircuit(circuit))
						{
							// reverse the circuit for each opening that holds it and is not cut art
							for (int i = 0; i < openingsCircuits.Count; i++)
							{
								// The circuit is reversed once for each non-cut-art child whose
								// circuit list holds it.
								if (openingsCircuits[i].Contains(circuit)
									&& !(openings[i] is CutArtOpening))
								{
									circuit.Reverse();
									continue;
								}
							}
						}
					}
				}
			}

			base.BuildElement();
		}

		/// <summary>
		/// True when every entity is a Bezier or Cutter entity; an empty circuit also returns true.
		/// </summary>
		private bool IsSplinesOnlyCircuit(Circuit circuit)
		{
			foreach (CircuitEntity entity in circuit.Entities)
			{
				if (entity.EntityType != CircuitEntityType.Bezier && entity.EntityType != CircuitEntityType.Cutter)
					return false;
			}
			return true;
		}

		/// <summary>
		/// True if any child that is an OpeningElement has null or empty circuits.
		/// </summary>
		public bool HasMissingOpenings()
		{
			OpeningElement element;
			foreach (MatElement matElement in openings)
			{
				element = matElement as OpeningElement;
				if (element != null)
				{
					if (element.Circuits == null || element.Circuits.Count == 0)
						return true;
				}
			}
			return false;
		}

		#endregion Public Methods

		/// <summary>
		/// Keeps the same Index and clones each child; bevels and reveals are assigned by reference
		/// to the source's arrays, while Update copies them.
		/// </summary>
		public override BaseElement Clone()
		{
			GroupedOpening newElement = new GroupedOpening();

			newElement.index = this.index;
			newElement.position = this.position;
			newElement.Rotation = this.Rotation;
			newElement.Label = this.Label;
			newElement.LockSize = this.LockSize;
			newElement.Region = this.Region;
			newElement.circuits = new Circuits(this.circuits);
			newElement.bevels = this.bevels;
			newElement.reveals = this.reveals;
			newElement.totalLayers = this.totalLayers;
			newElement.bottomExtents = new LayerExtents(this.bottomExtents);
			newElement.topExtents = new LayerExtents(this.topExtents);
			newElement.merged = this.merged;

			foreach (OpeningElement element in this.openings)
			{
				newElement.Openings.Add(element.Clone() as MatElement);
			}

			newElement.layersChanged = this.layersChanged;

			return newElement;
		}
		
		/// <summary>
		/// Takes the source's identity and settings but keeps this group's own children and
		/// extents; BuildElement then rebuilds the circuits from those children, replacing the
		/// copied ones.
		/// </summary>
		public override void Update(BaseElement element)
		{
			var newElement = element as GroupedOpening;
			if (newElement == null)
				return;
			
			index = newElement.index;
			position = newElement.position;
			Rotation = newElement.Rotation;
			Label = newElement.Label;
			LockSize = newElement.LockSize;
			Region = newElement.Region;
			circuits = new Circuits(newElement.Circuits);
			bevels = (BevelType[])newElement.bevels.Clone();
            reveals = (float[])newElement.reveals.Clone();
			totalLayers = newElement.totalLayers;
			merged = newElement.merged;

			BuildElement();
		}

		/// <summary>
		/// Looks only at direct children; nested groups answer through their own override.
		/// </summary>
		public override bool HasOpenVGroove
		{
			get
			{
				foreach (MatElement element in openings)
				{
					if (element is OpeningElement && (element as OpeningElement).HasOpenVGroove)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Children are converted first, then base scales the group's own position and extents by
		/// the same factor.
		/// </summary>
		public override void ConvertToCurrentUOM(MasterType recordUOM)
		{
			foreach (MatElement element in this.Openings)
			{
				element.ConvertToCurrentUOM(recordUOM);
			}
			
			base.ConvertToCurrentUOM(recordUOM);
		}

		/// <summary>
		/// Largest total among OpeningElement children, 0 when there are none; the group's own
		/// totalLayers is not used.
		/// </summary>
		public override int GetAdjustedLayerTotal()
		{
			int ret = 0;
			foreach (MatElement element in openings)
			{
				if (element is OpeningElement)
					ret = Math.Max((element as OpeningElement).GetAdjustedLayerTotal(), ret);
			}
			return ret;
		}
	}
}
