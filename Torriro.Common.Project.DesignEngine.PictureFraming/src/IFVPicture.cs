/*
 * Keeps an image being designed together with its scale, zoom and scroll view state, name, ID and
 * regions, and manages a list of such pictures. IFVPicture wraps a Bitmap in an EditableBitmap.
 * Its file constructor loads through BitmapFromFile, which redraws indexed pixel formats as 32bpp
 * ARGB. Save stores the bitmap as an ImageRec whose PPI comes from the scale. IFVPictureList finds
 * and removes regions across all its pictures, drops non-art regions tied to ticket materials,
 * builds numbered image names and clones every picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Torriro.Common.Business;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Products;

 
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	#region IFVPicture
	public class IFVPicture
	{
		/// <summary>
		/// This is the default pixels-per-unit scale. Save converts scale into PPI using the
		/// current unit's adjustment from inches.
		/// </summary>
		public const float DefaultScale = 72.0f;

		private EditableBitmap source;
		/// <summary>
		/// Pixels per unit. It is 0 after the ID-only constructor, so Save writes a PPI of 0 until
		/// Scale is set.
		/// </summary>
		private float scale;

		/// <summary>
		/// Zoom starts at 1 with the origin as position. No constructor sets scrollSize, so it
		/// stays at its default of 0 by 0.
		/// </summary>
		private float zoomFactor;
		private Point zoomPos;
		private Size scrollSize;

		private string name;
		private Guid id;

		private List<IFVRegion> regions;

		#region Public Proeprties
		public EditableBitmap Source
		{
			set { source = value; }
			get { return source; }
		}

		public float Scale
		{
			set { scale = value; }
			get { return scale; }
		}

		public float ZoomFactor
		{
			set { zoomFactor = value; }
			get { return zoomFactor; }
		}

		public Point ZoomPos
		{
			set { zoomPos = value; }
			get { return zoomPos; }
		}

		public Size ScrollSize
		{
			set { scrollSize = value; }
			get { return scrollSize; }
		}

		public string Name
		{
			set { name = value; }
			get { return name; }
		}

		public Guid ID
		{
			set { id = value; }
			get { return id; }
		}

		public List<IFVRegion> Regions
		{
			set { regions = value; }
			get { return regions; }
		}

		#endregion Public Proeprties

		#region Constructors and Destructors
		/// <summary>
		/// Source stays null here. Save, SaveToFile and Clone all read source.Bitmap, so Source
		/// must be assigned before any of them is called.
		/// </summary>
		public IFVPicture(Guid id)
		{
			this.source = null;
			this.scale = 0.0f;
			this.name = string.Empty;
			this.id = id;
			this.regions = new List<IFVRegion>();
			this.zoomFactor = 1;
			this.zoomPos = new Point(0, 0);
		}

		public IFVPicture(Bitmap bitmap, float scale, string name, Guid id)
		{
			this.source = new EditableBitmap(bitmap);
			this.scale = scale;
			this.name = name;
			this.id = id;
			this.regions = new List<IFVRegion>();
			this.zoomFactor = 1;
			this.zoomPos = new Point(0, 0);
		}

		public IFVPicture(Bitmap bitmap, float scale, string name)
			: this(bitmap, scale, name, Guid.NewGuid())
		{
		}

		/// <summary>
		/// BitmapFromFile runs before the chained constructor, so a file that can't be opened or
		/// decoded throws before any field is set.
		/// </summary>
		public IFVPicture(float scale, string fileName, string name)
			: this(BitmapFromFile(fileName), scale, name, Guid.NewGuid())
		{
		}

		#endregion Constructors and Destructors

		#region Public Methods

		public void Save(string imageName)
		{
			// An empty name keeps the current name; a null name replaces it.
			if (imageName != string.Empty)
				this.name = imageName;

			// PPI is the product of the two values. For example, a scale of 10 with an adjustment
			// of 2.54 gives 25.4. When no current user is set, the record is attributed to the
			// administrator employee.
			ImageRec image = new ImageRec()
			{
				Id = id,
				ImageTypeID = Torriro.Common.Core.Types.Image.DesignProject.Raw.guid,
				Description = name,
				PPI = this.scale * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches,
				InsertByID = CommonGlobals.CurrentUserID ?? Employee.Administrator.guid,
			};

			image.Save(this.source.Bitmap);
		}

		public void SaveToFile(string imagePath, ImageFormat format)
		{
			// Writes only the pixels; name, scale and regions are not part of the file.
			this.source.Bitmap.Save(imagePath, format);
		}

		public IFVPicture Clone()
		{
			// The default clone gets a fresh ID.
			return this.Clone(true);
		}

		/// <summary>
		/// Passing false keeps the ID, so the copy answers the same FindPicture lookups as the
		/// original.
		/// </summary>
		public IFVPicture Clone(bool newID)
		{
			// The constructor wraps the same Bitmap in a new EditableBitmap. Regions are cloned
			// and re-parented to the new picture.
			IFVPicture result = new IFVPicture(this.source.Bitmap, this.scale, this.name, newID ? Guid.NewGuid() : this.id);

			foreach (IFVRegion region in this.regions)
			{
				IFVRegion tmpRegion = region.Clone() as IFVRegion;
				tmpRegion.Parent = result;
				result.regions.Add(tmpRegion);
			}

			return (result);
		}

		/// <summary>
		/// Returns -1 when no region has the ID; RemoveRegion tests for that value.
		/// </summary>
		public int FindRegionIndex(Guid id)
		{
			// The search runs from the end, so with duplicate IDs the last match is found and
			// removed.
			for (int i = this.regions.Count - 1; i >= 0; i--)
			{
				if (this.regions[i].ID == id)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Removes at most one region and returns true only when one was removed.
		/// </summary>
		public bool RemoveRegion(Guid id)
		{
			int regionIndex = this.FindRegionIndex(id);
			if (regionIndex != -1)
			{
				this.regions.RemoveAt(regionIndex);
			}

			return regionIndex != -1;
		}

		#endregion Public Methods

		#region Private Methods
		private static Bitmap BitmapFromFile(string fileName)
		{
			// The file is copied into memory because a GDI+ Bitmap built from a stream needs that
			// stream for its whole lifetime. This lets the file handle close at the end of the
			// using block while the MemoryStream stays with the bitmap.
			using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				var ms = new MemoryStream();
				fs.CopyTo(ms);
				ms.Position = 0;
				var image = new Bitmap(ms);

				// Indexed and unrecognised pixel formats are redrawn into a 32bpp ARGB bitmap, and
				// the original is disposed.
				if (image.PixelFormat == PixelFormat.Format1bppIndexed
					|| image.PixelFormat == PixelFormat.Format4bppIndexed
					|| image.PixelFormat == PixelFormat.Format8bppIndexed
					|| !System.Enum.IsDefined(typeof(PixelFormat), image.PixelFormat))
				{
					// Drawing into a rectangle of the same size maps pixels one to one, with no
					// scaling.
					var clone = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
					using (Graphics g = Graphics.FromImage(clone))
					{
						g.DrawImage(image, new Rectangle(0, 0, clone.Width, clone.Height));
					}

					image.Dispose();
					return clone;
				}

				return image;
			}
		}
		#endregion Private Methods
	}
	#endregion IFVPicture

	#region IFVPictureList
	public class IFVPictureList : List<IFVPicture>
	{
		/// <summary>
		/// -1 means nothing is selected. The list does not update this index when pictures are
		/// added or removed.
		/// </summary>
		private int selectedIndex = -1;
		public int SelectedIndex
		{
			get { return this.selectedIndex; }
			set { this.selectedIndex = value; }
		}

		#region Public Methods
		/// <summary>
		/// Returns the first match, scanning pictures in list order and each picture's regions
		/// front to back, or null when none matches.
		/// </summary>
		public IFVRegion FindRegion(Guid regionID)
		{
			foreach (IFVPicture picture in this)
			{
				foreach (IFVRegion region in picture.Regions)
				{
					if (region.ID == regionID)
					{
						return region;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Unlike FindRegion, this scans each picture from its last region, and it stops after
		/// removing a single match.
		/// </summary>
		public bool RemoveRegion(Guid regionID)
		{
			foreach (IFVPicture picture in this)
			{
				for (int i = picture.Regions.Count - 1; i >= 0; i--)
				{
					if (picture.Regions[i].ID == regionID)
					{
						picture.Regions.RemoveAt(i);
						return true;
					}
				}
			}
			return false;
		}

		public void RemoveNonArtRegions(TicketMaterialList frames, TicketMaterialList mats)
		{
			foreach (IFVPicture picture in this)
			{
				// The loop runs backward, so RemoveAt leaves the indices still to visit unchanged.
				// Frame and mat regions are removed only when a material with a product refers to
				// them; other non-art regions are always removed.
				for (int i = picture.Regions.Count - 1; i >= 0; i--)
				{
					if (picture.Regions[i].RegionType == IFVRegionType.Frame)
					{
						foreach (TTicketMaterialRec tmr in frames)
						{
							// A material matches when its RegionID equals the region's ID and it
							// has a non-empty ProductID. Its RegionID and Region are cleared
							// before the region is removed, so the material no longer points at
							// the deleted region.
							if (tmr.RegionID == picture.Regions[i].ID && tmr.ProductID != null && tmr.ProductID != Guid.Empty)
							{
								tmr.RegionID = null;
								tmr.Region = null; ;
								picture.Regions.RemoveAt(i);
								// Stops after the first matching material, since region i is
								// already removed.
								break;
							}
						}
					}
					else if (picture.Regions[i].RegionType == IFVRegionType.MatTexture || picture.Regions[i].RegionType == IFVRegionType.MatColor || picture.Regions[i].RegionType == IFVRegionType.Fillet)
					{
						// Mat texture, mat colour and fillet regions are all checked against the
						// mats list only, never against the frames.
						foreach (TTicketMaterialRec tmr in mats)
						{
							if (tmr.RegionID == picture.Regions[i].ID && tmr.ProductID != null && tmr.ProductID != Guid.Empty)
							{
								tmr.RegionID = null;
								tmr.Region = null; ;
								picture.Regions.RemoveAt(i);
								break;
							}
						}
					}
					else if (picture.Regions[i].RegionType != IFVRegionType.Art && picture.Regions[i].RegionType != IFVRegionType.ArtFull)
					{
						// Regions of any other non-art type are dropped whether or not a material
						// refers to them.
						picture.Regions.RemoveAt(i);
					}
				}
			}
		}

		public IFVPicture FindPicture(Guid pictureID)
		{
			// List.Find returns null when no picture has the ID.
			return this.Find(item => item.ID == pictureID);
		}

		/// <summary>
		/// The suffix is the count of matching names, not the highest existing number. For example,
		/// with only "a.jpg" and "a_5.jpg" present, "a.jpg" becomes "a_2.jpg". A name like "ab.jpg"
		/// does not count for "a", because the character after the prefix is 'b' and not '_'.
		/// </summary>
		public string AdjustImageName(string name)
		{
			int ctr = 0;
			string frontFileNameWithoutExtension;
			foreach (IFVPicture picture in this)
			{
				frontFileNameWithoutExtension = Path.GetFileNameWithoutExtension(name);
				// A name counts when it equals the new base name or extends it with "_". For
				// example, with "a.jpg" and "a_1.jpg" present, "a.jpg" becomes "a_2.jpg".
				if (picture.Name.IndexOf(frontFileNameWithoutExtension) == 0)
				{
					string backFileNameWithoutExtension = Path.GetFileNameWithoutExtension(picture.Name);
					if (frontFileNameWithoutExtension.Length == backFileNameWithoutExtension.Length || backFileNameWithoutExtension[frontFileNameWithoutExtension.Length] == '_')
						ctr++;
				}
			}
			if (ctr > 0)
				return Path.GetFileNameWithoutExtension(name) + "_" + ctr.ToString() + Path.GetExtension(name);
			else
				return name;
		}

		public IFVPictureList Clone()
		{
			return this.Clone(true);
		}

		/// <summary>
		/// The flag is passed to every picture's Clone. SelectedIndex is not copied, so the new
		/// list starts at -1.
		/// </summary>
		public IFVPictureList Clone(bool newIDs)
		{
			IFVPictureList picture = new IFVPictureList();
			foreach (IFVPicture item in this)
			{
				picture.Add(item.Clone(newIDs));
			}

			return picture;
		}
		#endregion Public Methods
	}
	#endregion IFVPictureList
}
