// ImageRec: a picture kept for an entity (a product's swatch, an asset's thumbnail, a design's
// photo): its record in the local database's "Images" collection and its PNG file in the Images
// folder of the data folder, named by the record's ID.
namespace Torriro.Common.Business
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using LiteDB;
	using Torriro.Common.Core;

	public class ImageRec
	{
		public Guid Id { get; set; }
		public Guid EntityID { get; set; }
		public Guid ImageTypeID { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// The picture's scale; 0 when unused.
		/// </summary>
		public float PPI { get; set; }
		public DateTime? InsertDT { get; set; }
		public DateTime? UpdateDT { get; set; }
		public Guid InsertByID { get; set; }

		public ImageRec()
		{
			Description = string.Empty;
		}

		internal static ILiteCollection<ImageRec> GetCollection()
		{
			try
			{
				return CommonGlobals.DB?.GetCollection<ImageRec>("Images");
			}
			catch
			{
				return null;
			}
		}

		private string FileName
		{
			get { return Localization.GetWizPath() + @"\Images\" + Id.ToString() + ".png"; }
		}

		public static ImageRec Load(Guid id)
		{
			return GetCollection()?.FindById(id);
		}

		public static ImageRec Load(Guid entityID, Guid imageTypeID)
		{
			return GetCollection()?.FindOne(i => i.EntityID == entityID && i.ImageTypeID == imageTypeID);
		}

		public static ImageRec LoadByEntityID(Guid entityID)
		{
			return GetCollection()?.FindOne(i => i.EntityID == entityID);
		}

		/// <summary>
		/// The picture from its file, or null when the file is missing; the file is not kept open.
		/// </summary>
		public Image GetImageData()
		{
			if (!File.Exists(FileName))
				return null;
			return Image.FromStream(new MemoryStream(File.ReadAllBytes(FileName)));
		}

		/// <summary>
		/// Stores the record; one without an ID is given one.
		/// </summary>
		public bool Save()
		{
			try
			{
				var collection = GetCollection();
				if (collection == null)
					return false;

				if (Id == Guid.Empty)
					Id = Guid.NewGuid();
				if (collection.FindById(Id) == null)
					InsertDT = InsertDT ?? DateTime.Now;
				else
					UpdateDT = DateTime.Now;
				collection.Upsert(this);
				return true;
			}
			catch (Exception e)
			{
				EventLogger.LogException(e);
				return false;
			}
		}

		/// <summary>
		/// Writes the picture to its file, then stores the record.
		/// </summary>
		public bool Save(Image image)
		{
			if (image == null || CommonGlobals.DB == null)
				return false;
			try
			{
				if (Id == Guid.Empty)
					Id = Guid.NewGuid();
				Directory.CreateDirectory(Localization.GetWizPath() + @"\Images");
				using (Bitmap copy = new Bitmap(image))
					copy.Save(FileName, ImageFormat.Png);
			}
			catch (Exception e)
			{
				EventLogger.LogException(e);
				return false;
			}
			return Save();
		}

		public bool Delete()
		{
			var collection = GetCollection();
			if (collection == null || !collection.Delete(Id))
				return false;
			if (File.Exists(FileName))
				File.Delete(FileName);
			return true;
		}
	}
}
