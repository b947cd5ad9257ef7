/*
 * Models a mat opening as cut circuits plus a layer count, per-layer reveal widths, bevel types
 * and an optional display region. BuildElement is the central step. It stretches the region to the
 * scaled element size, reverses circuits cut with a drop tool, rotates all circuits about the
 * element centre, and then profiles them into bottom and top extents. The copy constructor makes
 * fresh copies of layers, arrays, circuits and region, and Update copies another opening's state
 * before rebuilding.
 */
using System;
using System.Drawing;
using Torriro.Common;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class OpeningElement : MatElement
	{
		protected Circuits circuits;
		private IFVRegion region;
		protected ProjectLayers layers = new ProjectLayers();
		protected int totalLayers = 1;
		protected int layer = 1;
		protected float[] reveals = new float[5];
		protected BevelType[] bevels = new BevelType[6];
		private int regionIndex = -1;
		private bool userModified = true;

		public OpeningElement()
		{
		}

		/// <summary>
		/// The loops read five reveals and six bevels from the source, so its arrays must be at
		/// least that long. Assigning TotalLayers through the property also raises OnLayersChanged.
		/// </summary>
		public OpeningElement(OpeningElement element) : base(element)
		{
			layers = new ProjectLayers(element.Layers);
			TotalLayers = element.TotalLayers;
			for (int i = 0; i < 5; i++)
				reveals[i] = element.Reveals[i];
			for (int i = 0; i < 6; i++)
				bevels[i] = element.Bevels[i];
			Circuits = new Circuits((Circuits) element.Circuits);
			if (element.Region != null)
				Region = element.Region.Clone() as IFVRegion;
		}

		//Updating the element's selected layers
		public void UpdateLayers()
		{
			OnLayersChanged();
		}

		//Getters and Setters
		public ProjectLayers Layers
		{
			get { return layers; }
			set { layers = value; }
		}
		public virtual int TotalLayers
		{
			get { return totalLayers; }
			set
			{
				totalLayers = value;
				OnLayersChanged();
			}
		}
		public int Layer
		{
			get { return layer; }
			set { layer = value; }
		}
		/// <summary>
		/// Sums only the first totalLayers - 1 reveals. For example, with totalLayers = 3 it adds
		/// reveals[0] + reveals[1], and with one layer it returns 0.
		/// </summary>
		public float TotalReveal
		{
			get
			{
				float total = 0;
				for (int i = 0; i < totalLayers - 1; ++i)
					total += reveals[i];
				return total;
			}
		}
		public float[] Reveals
		{
			get { return reveals; }
			set { reveals = value; }
		}
		public BevelType[] Bevels
		{
			get { return bevels; }
			set { bevels = value; }
		}
		public virtual int GetAdjustedLayerTotal()
		{
			return totalLayers; //same as TotalLayers for default
		}
		public virtual int GetAdjustedLayerIndex(int layerIndex)
		{
			return layerIndex; //same as layerIndex for default
		}
		public Circuits Circuits
		{
			get { return circuits; }
			set { circuits = value; }
		}
		public IFVRegion Region
		{
			get { return region; }
			set { region = value; }
		}
		public int RegionIndex
		{
			get { return regionIndex; }
			set { regionIndex = value; }
		}
		public LayerExtents UnrotatedBottomExtents
		{
			get
			{
				// With no circuits, the extents are taken straight from Width and Height, with no
				// rotation applied.
				if (circuits == null || circuits.Count == 0)
					return new LayerExtents()
					{
						BottomMost = new PointF(this.Width, 0),
						LeftMost = new PointF(0, this.Height),
						RightMost = new PointF(this.Width, 0),
						TopMost = new PointF(this.Width, this.Height)
					};
				// Works on a copy so this element's circuits and Rotation stay unchanged. The copy
				// is rotated back by -Rotation and its Rotation is set to 0, so the DoRotate
				// inside BuildElement leaves it unrotated.
				OpeningElement element = new OpeningElement(this);
				element.Circuits.DoRotate(-element.Rotation, new PointD(this.Width / 2.0, this.Height / 2.0));
				element.Rotation = 0;
				element.BuildElement();
				return element.bottomExtents;
			}
		}

		public override void BuildElement()
		{
			if (circuits == null || circuits.Count == 0)
			{
				return;
			}

			if (region != null)
			{
				// Keeps the region's bottom edge in place as its height changes. For example, with
				// Scale 2, Height 50 and a current location height of 80, yOffset is 20, Y moves
				// up by 20 and the new height is 100.
				float yOffset = Height * region.Parent.Scale - region.Location.Height;
				region.Location = new RectangleF(region.Location.X, region.Location.Y - yOffset, Width * region.Parent.Scale, Height * region.Parent.Scale);
			}

			for (int i = 0; i < circuits.Count; i++)
			{
				// Drop-tool circuits are reversed before the rotation and the profiling.
				if (ToolUtil.IsDrop(this.Circuits[i].Tool))
				{
					circuits[i].Reverse();
				}
			}

			circuits.DoRotate(Rotation, new PointD(this.Width / 2.0, this.Height / 2.0));

			circuits.ProfileBoundaries(bottomExtents, topExtents,
				this.Width, this.Height, this.TotalReveal,
				this.Rotation, totalLayers);
		}
		/// <summary>
		/// Rotates the old and new centres about position.Location by angle. It returns the
		/// absolute shift on each axis, with the sign on each axis chosen by the caller.
		/// </summary>
		protected PointF GetCenterChange(SizeF oldSize, float angle, int signX, int signY)
		{
			PointF oldCenter = new PointF(position.X + oldSize.Width / 2.0f, position.Y + oldSize.Height / 2.0f);
			PointF newCenter = new PointF(position.X + this.Width / 2.0f, position.Y + this.Height / 2.0f);
			PointF centerChange = Util.RotatePoint(position.Location, oldCenter, angle);
			PointF rotatedNewCenter = Util.RotatePoint(position.Location, newCenter, angle);
			return new PointF(Math.Abs(rotatedNewCenter.X - centerChange.X) * signX, Math.Abs(rotatedNewCenter.Y - centerChange.Y) * signY);
		}
		public bool Contains(OpeningElement opening)
		{
			// Returns true only when the other opening's rectangle lies entirely within this one.
			// Shared edges count as inside.
			if (opening.X < this.X || opening.Y < this.Y)
				return false;
			if (opening.X + opening.Width > this.X + this.Width || opening.Y + opening.Height > this.Y + this.Height)
				return false;
			return true;
		}
		public virtual bool HasVGroove
		{
			get { return false; }
		}
		public virtual bool HasOpenVGroove
		{
			get { return false; }
		}
		public virtual bool IsEmpty
		{
			get
			{
				return this.circuits == null || this.circuits.Count == 0;
			}
		}
		public bool UserModified
		{
			get { return userModified; }
			set { userModified = value; }
		}

		public override BaseElement Clone()
		{
			return new OpeningElement(this);
		}

		/// <summary>
		/// Ignores anything that is not an opening. Circuits and arrays are copied, but the Region
		/// reference is shared and Layers is left as it is. BuildElement then recomputes the
		/// extents from the copied state.
		/// </summary>
		public override void Update(BaseElement element)
		{
			OpeningElement opening = element as OpeningElement;
			if (opening == null)
				return;
			index = opening.index;
			position = opening.position;
			Rotation = opening.Rotation;
			Label = opening.Label;
			LockSize = opening.LockSize;
			Region = opening.Region;
			circuits = new Circuits(opening.Circuits);
			bevels = opening.bevels.Clone() as BevelType[];
			reveals = opening.reveals.Clone() as float[];
			totalLayers = opening.totalLayers;
			BuildElement();
		}

		/// <summary>
		/// Returns true as soon as any circuit uses a CMCBevelTool with one of the listed bevel
		/// types. Circuits that use other tools are skipped.
		/// </summary>
		public bool HasHole()
		{
			if (circuits == null)
				return false;
			foreach (Circuit circuit in circuits)
			{
				CMCBevelTool bevelTool = circuit.Tool as CMCBevelTool;
				if (bevelTool != null)
				{
					if (bevelTool.Bevel == BevelToolType.Standard || bevelTool.Bevel == BevelToolType.Drop || bevelTool.Bevel == BevelToolType.RB ||
						bevelTool.Bevel == BevelToolType.RBDrop || bevelTool.Bevel == BevelToolType.Intricate || bevelTool.Bevel == BevelToolType.IntricateDrop ||
						bevelTool.Bevel == BevelToolType.ReverseIntricate || bevelTool.Bevel == BevelToolType.ReverseIntricateDrop || bevelTool.Bevel == BevelToolType.Ninety ||
						bevelTool.Bevel == BevelToolType.ReverseNinety || bevelTool.Bevel == BevelToolType.NinetyDrop)
						return true;
				}
			}
			return false;
		}
	}
}
