/*
 * Keeps a picture-framing design project as an asset record: its sizes, borders, reveals, bevels,
 * frame and mat material lists, pictures, texture regions and a DesignProject. Load clears the
 * record, restores the base asset and picks a loader by file extension. Each loader fills the
 * design and then mostly has TicketDesign copy details, layers, regions and snapshots back into
 * this record before units are converted. Clone copies the lists and points regions at the cloned
 * pictures. Other methods create local products for custom materials, save ornament templates, and
 * swap layers so material lists stay index-aligned with design layers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Designer.Business
{
	public class TProjectRec : AssetRec
	{
		#region Private Fields
		private string notes;
		private MasterType projectType;
		private MasterType unitOfMeasure;

		private float outsideWidth;
		private float outsideHeight;
		private float openingWidth;
		private float openingHeight;
		private float bordersLeft;
		private float bordersRight;
		private float bordersTop;
		private float bordersBottom;
		/// <summary>
		/// Reset to a five-entry array by ClearRec; ConvertToCurrentUOM scales each entry by the
		/// unit adjustment.
		/// </summary>
		private float[] reveals;
		/// <summary>
		/// Reset to a six-entry array by ClearRec; unlike reveals, this is not scaled by
		/// ConvertToCurrentUOM.
		/// </summary>
		private int[] bevels;
		private MasterType outsideShape;

		private TProjectSnapshotList snapshots;

		private TicketMaterialList frames;
		private TicketMaterialList mats;
		/// <summary>
		/// Filled by the design loaders. Clone hands the same list object to the copy rather than a
		/// copy of it.
		/// </summary>
		private List<IFVRegion> textureRegions;

		private DesignProject design;
		private IFVPictureList pictureList;

		#endregion

		#region Constructor(s)
		/// <summary>
		/// The collections and design must exist before ClearRec runs, because ClearRec calls Clear
		/// on them. ClearRec then sets the project type, asset type and unit again to the same
		/// defaults.
		/// </summary>
		public TProjectRec():base()
		{
			snapshots = new TProjectSnapshotList();
			frames = new TicketMaterialList();
			mats = new TicketMaterialList();
			pictureList = new IFVPictureList();
			textureRegions = new List<IFVRegion>();
			this.design = new DesignProject();
			this.projectType = Types.Project.Design.instance;
			unitOfMeasure = CoreGlobals.CurrentUnitOfMeasure;

			InsertDT = null;
			UpdateDT = null;

			ClearRec();

			AssetTypeID = Types.Project.Design.guid;
		}

		#endregion

		#region Public Properties
		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public virtual string ProjectXML
		{
			// Serializes the design, pictures and materials. The cast needs ID to hold a value, or
			// it throws.
			get { return new WZXSaveFormat().ProjectToXML(design, pictureList, frames, mats, (Guid)ID); }
			set
			{
				// A null design or picture list makes the setter do nothing; otherwise the loaded
				// design supplies the record ID.
				if (design == null || pictureList == null) return;
				ID = design.Load(value, pictureList, textureRegions);
			}
		}

		public MasterType ProjectType
		{
			get { return projectType; }
			set	{ this.projectType = value;	}
		}

		public MasterType UnitOfMeasure
		{
			get { return unitOfMeasure; }
			set { unitOfMeasure = value; }
		}

		public virtual float OutsideWidth
		{
			get { return outsideWidth; }
			set	{ outsideWidth = value;	}
		}

		public virtual float OutsideHeight
		{
			get { return outsideHeight; }
			set	{ outsideHeight = value; }
		}

		public float OpeningWidth
		{
			get { return openingWidth; }
			set { openingWidth = value; }
		}

		public float OpeningHeight
		{
			get { return openingHeight; }
			set { openingHeight = value; }
		}

		public float BordersLeft
		{
			get { return bordersLeft; }
			set { bordersLeft = value; }
		}

		public float BordersRight
		{
			get { return bordersRight; }
			set { bordersRight = value; }
		}

		public float BordersTop
		{
			get { return bordersTop; }
			set { bordersTop = value; }
		}

		public float BordersBottom
		{
			get { return bordersBottom; }
			set { bordersBottom = value; }
		}

		public float[] Reveals
		{
			get { return reveals; }
			set {
					reveals = value;
				}
		}

		public int[] Bevels
		{
			get { return bevels; }
			set { bevels = value; }
		}

		public MasterType OutsideShape
		{
			get { return outsideShape; }
			set { outsideShape = value; }
		}

		public TProjectSnapshotList Snapshots
		{
			get { return snapshots; }
			set { snapshots = value; }
		}

		public TicketMaterialList Frames
		{
			get { return frames; }
			set { frames = value; }
		}

		public TicketMaterialList Mats
		{
			get { return mats; }
			set { mats = value; }
		}

		public List<IFVRegion> TextureRegions => textureRegions;

		public DesignProject Design
		{
			get	{ return design; }
			set	{ design = value; }
		}

		public IFVPictureList PictureList
		{
			get { return pictureList; }
			set { pictureList = value; }
		}

		/// <summary>
		/// False for an empty mat list; true as soon as any mat is marked as a fillet.
		/// </summary>
		public bool HasMatFillets
		{
			get
			{
				foreach (TTicketMaterialRec m in Mats)
				{
					if (m.IsMatFillet) return true;
				}
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Resets materials, pictures, design and every measurement to defaults. Notes, snapshots
		/// and textureRegions are not touched here.
		/// </summary>
		public override void ClearRec()
		{
			base.ClearRec();

			frames.Clear();
			mats.Clear();
			pictureList.Clear();
			design.Clear();

			projectType = Types.Project.Design.instance;
			AssetTypeID = Types.Project.Design.guid;
			unitOfMeasure = CoreGlobals.CurrentUnitOfMeasure;

			outsideWidth = 0;
			outsideHeight = 0;
			openingWidth = 0;
			openingHeight = 0;
			bordersLeft = 0;
			bordersRight = 0;
			bordersTop = 0;
			bordersBottom = 0;

			// New arrays, so a clone taken earlier does not see later edits through shared arrays.
			reveals = new float[5];
			bevels = new int[6];

			outsideShape = Types.Product.MatDesign.ProductID.Templates.Rectangle.instance;
		}

		/// <summary>
		/// An empty file name makes the overload use the file linked to the asset record.
		/// </summary>
		public override bool Load(Guid projectID)
		{
			return Load(projectID, string.Empty);
		}

		public bool Load(Guid projectID, string fileName)
		{
			// Zoom state is captured before ClearRec empties the picture list, and only when the
			// same project is being reloaded. A repeated picture ID would make Dictionary.Add
			// throw.
			Dictionary<Guid, float> zoomFactorList = new Dictionary<Guid, float>();
			Dictionary<Guid, Point> zoomPosList = new Dictionary<Guid, Point>();
			if (ID == projectID)
			{
				foreach (IFVPicture pic in pictureList)
				{
					zoomFactorList.Add(pic.ID, pic.ZoomFactor);
					zoomPosList.Add(pic.ID, pic.ZoomPos);
				}
			}

			ClearRec();
			// Loading goes ahead if the base asset record loads or the given file exists. With an
			// empty name and no asset record, File.Exists is false and nothing is loaded.
			if (base.Load(projectID) || File.Exists(fileName))
			{
				if (string.IsNullOrEmpty(fileName))
				{
					// No file info means there is nothing to read, so the load fails here.
					FileInfo file = GetFileInfo();
					if (file != null)
					{
						fileName = file.FullName;
					}
					else
					{
						return false;
					}
				}
				
				// The match ignores case. .horizon is accepted but loads nothing on this path, and
				// any other extension leaves the design cleared.
				switch(Path.GetExtension(fileName).ToLower())
				{
					case ".horizon":

						break;
					case ".wzx":
						LoadWZX(fileName);

						break;
					case ".wfx":
						LoadWFX(fileName, DesignerGlobals.Defaults.Pens);

						break;
					case ".wz2":
						LoadWZ2(fileName);

						break;
					case ".ifx":
						LoadIFX(fileName, DesignerGlobals.Defaults.Pens);

						break;
				}
			}

			// Only a design that arrived without snapshots is seeded, from the record's own
			// snapshot list.
			if (design.Snapshots.Count == 0)
			{
				foreach (TProjectSnapshotRec snapshot in snapshots)
				{
					design.Snapshots.Add(new DesignSnapshot(snapshot.SnapshotXML, snapshot.Description, snapshot.UnitOfMeasureID,
						snapshot.OutsideWidth, snapshot.OutsideHeight));
				}
			}

			// Pictures whose IDs were seen before get their previous zoom back; pictures that are
			// new in the file keep what the loader gave them.
			if (zoomFactorList.Count > 0 && zoomPosList.Count > 0)
			{
				float zf;
				Point zp;
				foreach (IFVPicture p in pictureList)
				{
					if (zoomFactorList.TryGetValue(p.ID, out zf))
					{
						p.ZoomFactor = zf;
					}
					if (zoomPosList.TryGetValue(p.ID, out zp))
					{
						p.ZoomPos = zp;
					}
				}
			}

			// Also true when no file format matched; only the missing-file-info case above or a
			// null design gives false.
			return design != null;
		}

		/// <summary>
		/// The factor converts from recordUOM to the current unit. Reveals and opening sizes are
		/// multiplied here, e.g. with a factor of 2 an opening width of 10 becomes 20. The design
		/// then converts itself, and its details are copied back into this record.
		/// </summary>
		public void ConvertToCurrentUOM(MasterType recordUOM)
		{
			float adjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);

			for (int r = 0; r < reveals.Length; r++) reveals[r] *= adjustment;
			openingWidth *= adjustment;
			openingHeight *= adjustment;
			design.ConvertToCurrentUOM(recordUOM);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
		}

		/// <summary>
		/// UpdateFromAsset copies the base asset fields. The material, picture, design and snapshot
		/// lists are cloned before UpdateRegionImages, so their parents can be repointed at the
		/// cloned pictures.
		/// </summary>
		public virtual TProjectRec Clone()
		{
			TProjectRec rec;

			rec = new TProjectRec();
			rec.UpdateFromAsset(this);
			rec.frames = frames.Clone();
			rec.mats = mats.Clone();
			rec.pictureList = pictureList.Clone();
			rec.design = design.Clone();
			rec.snapshots = snapshots.Clone();

			// Runs on the source, so pictureList here is the original list, matched by position
			// against the clone's list.
			UpdateRegionImages(rec);

			rec.projectType = projectType;
			rec.unitOfMeasure = unitOfMeasure;
			rec.outsideWidth = outsideWidth;
			rec.outsideHeight = outsideHeight;
			rec.openingWidth = openingWidth;
			rec.openingHeight = openingHeight;
			rec.bordersLeft = bordersLeft;
			rec.bordersRight = bordersRight;
			rec.bordersTop = bordersTop;
			rec.bordersBottom = bordersBottom;
			// Array.Clone on value-type arrays gives the copy its own elements.
			rec.reveals = reveals.Clone() as float[];
			rec.bevels = bevels.Clone() as int[];
			rec.outsideShape = outsideShape;
			rec.textureRegions = textureRegions;

			return rec;
		}
		
		/// <summary>
		/// For each picture index p, any frame, mat or opening region whose parent is original
		/// picture p is moved to the clone's picture p. This relies on the cloned picture list
		/// keeping the same order and count.
		/// </summary>
		private void UpdateRegionImages(TProjectRec newProject)
		{
			for (int p = 0; p < pictureList.Count; p++)
			{
				foreach (TTicketMaterialRec mat in newProject.frames)
				{
					IFVRegion ifvRegion = mat.Region as IFVRegion;
					if (ifvRegion != null && ifvRegion.Parent == pictureList[p]) ifvRegion.Parent = newProject.pictureList[p];
				}
				foreach (TTicketMaterialRec mat in newProject.mats)
				{
					IFVRegion ifvRegion = mat.Region as IFVRegion;
					if (ifvRegion != null && ifvRegion.Parent == pictureList[p]) ifvRegion.Parent = newProject.pictureList[p];
				}

				foreach (MatElement elem in newProject.design.Elements)
				{
					OpeningElement o = elem as OpeningElement;
					if (o != null && o.Region != null && o.Region.Parent == pictureList[p]) o.Region.Parent = newProject.pictureList[p];
				}
			}
		}

		public override string ToString()
		{
			return base.ToString();
		}

		/// <summary>
		/// This overload only refreshes details and layers: no region assignment or snapshots. It
		/// reloads the base asset whatever the ID is, and the cast throws if ID has no value.
		/// </summary>
		public void LoadWZX(string[] fileData)
		{
			if (fileData == null || fileData.Length == 0) return;

			ID = design.LoadWZX(fileData, pictureList, textureRegions);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			
			// The source unit passed here is whatever unitOfMeasure holds after the details update
			// above.
			ConvertToCurrentUOM(unitOfMeasure);

			base.Load((Guid) ID);
		}

		/// <summary>
		/// Same sequence as the file-based LoadWZX, but the design is parsed from a string already
		/// in memory.
		/// </summary>
		public void LoadWZXData(string data)
		{
			if (string.IsNullOrEmpty(data)) return;

			ID = design.LoadWZXData(data, pictureList, textureRegions);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			TicketDesign.AssignProjectRegionsToLayers(this);
			TicketDesign.UpdateProjectSnapshotsFromDesign(this, Design, DesignerGlobals.Defaults.Pens);

			ConvertToCurrentUOM(unitOfMeasure);

			// The base asset record is reloaded only when the design produced a real ID.
			if (ID != null && Guid.Empty != ID)
			{
				base.Load((Guid) ID);
			}
		}

		public void LoadWZX(string fileName)
		{
			if (!File.Exists(fileName)) return;
			ID = design.LoadWZX(fileName, pictureList, textureRegions);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			TicketDesign.AssignProjectRegionsToLayers(this);
			TicketDesign.UpdateProjectSnapshotsFromDesign(this, Design, DesignerGlobals.Defaults.Pens);
			
			ConvertToCurrentUOM(unitOfMeasure);

			if (ID != null && Guid.Empty != ID)
			{
				base.Load((Guid) ID);
			}
		}

		/// <summary>
		/// Unlike the other loaders, this one replaces the design object instead of filling the
		/// existing one, and the picture list is not passed to the import.
		/// </summary>
		public void LoadHorizon(string fileName)
		{
			if (!File.Exists(fileName)) return;
			WallCoreProject project = WallCoreUtil.LoadJson(File.ReadAllText(fileName));

			design = WallCoreProjectUtil.ImportJson(project);
			// A new random ID is assigned, so the guard below always passes.
			ID = Guid.NewGuid();
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			TicketDesign.AssignProjectRegionsToLayers(this);
			TicketDesign.UpdateProjectSnapshotsFromDesign(this, Design, DesignerGlobals.Defaults.Pens);

			ConvertToCurrentUOM(unitOfMeasure);

			if (ID != null && Guid.Empty != ID) base.Load((Guid)ID);
		}

		private static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The design returns the working files it extracted. Images go in first so pictures have
		/// bitmaps, then cut art and letter mats are registered, and only then are project details
		/// synced from the design.
		/// </summary>
		public void LoadWFX(string fileName, List<PenData> pens)
		{
			if (!File.Exists(fileName)) return;
			List<string> workingFileList = design.LoadWFX(this, fileName, pictureList, textureRegions);
			LoadWFXImages(workingFileList);
			LoadWFXContent(workingFileList);

			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			TicketDesign.AssignProjectRegionsToLayers(this);
			TicketDesign.UpdateProjectSnapshotsFromDesign(this, Design, pens);
			
			ConvertToCurrentUOM(unitOfMeasure);

			base.Load((Guid)ID);
		}

		/// <summary>
		/// Files are matched to pictures by file name, ignoring case; files with no matching
		/// picture are skipped. Each bitmap is saved as a raw design image whose Id is the picture
		/// ID and whose PPI is the picture scale.
		/// </summary>
		private void LoadWFXImages(List<string> fileList)
		{
			foreach (string filePath in fileList)
			{
				string fileName = Path.GetFileName(filePath);
				IFVPicture picture = pictureList.Find(p => string.Compare(p.Name, fileName, true) == 0);
				if (picture != null)
				{
					picture.Source = new EditableBitmap(new Bitmap(ImageUtil.GetImageFromFile(filePath)));

					new ImageRec
					{
						Id = picture.ID,
						Description = filePath,
						EntityID = (Guid) ID,
						ImageTypeID = Types.Image.DesignProject.Raw.guid,
						PPI = picture.Scale
					}.Save(picture.Source.Bitmap);
				}
			}
		}

		/// <summary>
		/// The folder names are appended straight onto DirectoryPath, and SaveContentAsset strips
		/// that same prefix to store a relative path.
		/// </summary>
		private void LoadWFXContent(List<string> files)
		{
			RepositoryRec root = RepositoryRec.FindOrCreateTorriroRoot();
			String destinationDir = root.DirectoryPath + "CutArt";
			if (!Directory.Exists(destinationDir))
				Directory.CreateDirectory(destinationDir);

			String letterMatDir = root.DirectoryPath + "Fonts";
			if (!Directory.Exists(letterMatDir))
				Directory.CreateDirectory(letterMatDir);

			foreach (string file in files)
			{
				// Only .wcx (cut art) and .lmx (letter mat) files are handled; other extracted
				// files are ignored.
				string fileName = ((string) file).ToLower();
				if (fileName.EndsWith(".wcx"))
				{
					Guid contentID = design.LoadCutArtFromFile(file);
					SaveContentAsset(contentID, root, file, destinationDir + "\\" + Path.GetFileName(file));
				}
				else if (fileName.EndsWith(".lmx"))
				{
					Guid contentID = design.LoadLetterMatFromFile(file);
					SaveContentAsset(contentID, root, file, letterMatDir + "\\" + Path.GetFileName(file));
				}
			}
		}

		/// <summary>
		/// An empty content ID, or an asset that already exists, ends the call with nothing saved.
		/// </summary>
		private void SaveContentAsset(Guid contentID, RepositoryRec root, string sourceFileName, string fileName)
		{
			if (contentID == Guid.Empty) return; //bad Guid
			if (AssetRec.LoadAsset(contentID) != null) return; //we already have it

			// An existing file at the destination is kept, not overwritten.
			if (!File.Exists(fileName)) File.Copy(sourceFileName, fileName);
			AssetRec asset = new AssetRec
			{
				ID = contentID,
				FilePath = fileName.Replace(root.DirectoryPath, String.Empty),
				AssetTypeID = fileName.ToLower().EndsWith(".wcx") ? Types.CutContent.CutArt.guid : Types.CutContent.LetterMat.guid,
				RepositoryID = root.Id
			};

			FileInfo info = new FileInfo(fileName);
			// The earlier of creation and last-write time is used, so a copied file whose creation
			// time is newer than its write time gets the older stamp.
			asset.InsertDT = info.CreationTime < info.LastWriteTime ? info.CreationTime : info.LastWriteTime;
			asset.SaveAsset();
		}

		/// <summary>
		/// Unlike the WFX and WZX paths, this loader does not reload the base asset record
		/// afterwards.
		/// </summary>
		public void LoadIFX(string fileName, List<PenData> pens)
		{
			if (!File.Exists(fileName)) return;
			ID = design.LoadIFX(fileName, pictureList, textureRegions);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);
			TicketDesign.AssignProjectRegionsToLayers(this);
			TicketDesign.UpdateProjectSnapshotsFromDesign(this, Design, pens);

			ConvertToCurrentUOM(unitOfMeasure);
		}

		/// <summary>
		/// The design loads without the picture list, and only details and layers are synced: no
		/// region assignment or snapshots.
		/// </summary>
		public void LoadWZ2(string fileName)
		{
			if (!File.Exists(fileName)) return;
			ID = design.LoadWZ2(fileName);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);

			ConvertToCurrentUOM(unitOfMeasure);
		}

		public void LoadMW3(string fileName)
		{
			if (!File.Exists(fileName)) return;
			ID = design.LoadMW3(fileName);
			TicketDesign.UpdateProjectDetailsFromDesign(this, design);
			TicketDesign.UpdateProjectLayersFromDesign(this, Design);

			ConvertToCurrentUOM(unitOfMeasure);
		}

		/// <summary>
		/// Mats are searched before frames, and only the first material with that region ID is
		/// detached. The region itself stays in its picture.
		/// </summary>
		public bool RemoveMaterialRegion(IFVRegion region)
		{
			foreach (TTicketMaterialRec tmr in mats)
			{
				if (tmr.RegionID == region.ID)
				{
					tmr.Region = null;
					tmr.RegionID = null;
					return true;
				}
			}

			foreach (TTicketMaterialRec tmr in frames)
			{
				if (tmr.RegionID == region.ID)
				{
					tmr.Region = null;
					tmr.RegionID = null;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Works on a clone, so this project is not changed. The clone's layer list is rebuilt from
		/// this project's layers, keeping every layer that is not a FrameLayer in its original
		/// order.
		/// </summary>
		public TProjectRec RemoveFilletLayers()
		{
			TProjectRec result = Clone();
			if (Design.MatLayers.Count == 0) return result;
			result.Design.MatLayers.Clear();

			int index = Design.MatLayers.Count - 1;
			// When the outermost layer is a frame, each fillet opening grows by the previous
			// layer's reveal on every side, e.g. a reveal of 0.25 adds 0.5 to width and height and
			// moves X and Y by -0.25.
			if (Design.MatLayers[index] is FrameLayer)
			{
				foreach (MatElement me in result.Design.Elements)
				{
					TemplateOpening topen = me as TemplateOpening;
					if (topen != null)
					{
						if (topen.Style == TemplateStyle.MatFillet || topen.Style == TemplateStyle.DoubleMatFillet)
						{
							topen.Width += 2 * topen.Reveals[index - 1];
							topen.Height += 2 * topen.Reveals[index - 1];
							topen.X -= topen.Reveals[index - 1];
							topen.Y -= topen.Reveals[index - 1];
						}
					}
				}
			}

			for (int i = 0; i < Design.MatLayers.Count; i++)
			{
				if (Design.MatLayers[i] is FrameLayer)
				{
					foreach (MatElement me in result.Design.Elements)
					{
						TemplateOpening topen = me as TemplateOpening;
						if (topen != null)
						{
							if (topen.Style == TemplateStyle.MatFillet || topen.Style == TemplateStyle.DoubleMatFillet)
							{
								// The fillet's reveal and the one before it are merged into the
								// slot of the last layer kept so far. For example, layers [mat,
								// frame, mat] with reveals 0.25 and 0.125 give slot 0 a reveal of
								// 0.375.
								if (topen.TotalLayers > i)
								{
									topen.Reveals[result.Design.MatLayers.Count - 1] = topen.Reveals[i - 1] + topen.Reveals[i];
								}
								if (topen.TotalLayers >= i)
								{
									topen.TotalLayers--;
								}
								// Rebuilds the opening's geometry from the changed reveals and
								// layer count.
								topen.BuildElement();
							}
						}
					}
				}
				else
				{
					result.Design.MatLayers.Add(Design.MatLayers[i]);
				}
			}

			// Copies the reduced layer set back into the result's record fields.
			TicketDesign.UpdateProjectLayersFromDesign(result, result.Design);

			return result;
		}

		/// <summary>
		/// Only custom materials, those with no product ID, whose region is still unsaved get a
		/// local product created.
		/// </summary>
		public void SaveMaterials()
		{
			// Frames
			for (int i = 0; i < Frames.Count; i++)
			{
				if (Frames[i].ProductID != null && !(Guid.Empty == Frames[i].ProductID)) continue;	// System Moulding
				if (Frames[i].Region != null && ((IFVRegion)Frames[i].Region).Unsaved)
				{
					SaveProductImage(Frames[i], ProductGlobals.Frames);
				}
			}

			// Mats
			for (int i = 0; i < Mats.Count; i++)
			{
				if (Mats[i].ProductID != null && !(Guid.Empty == Mats[i].ProductID)) continue;	// System Matboard
				if (Mats[i].Region != null && ((IFVRegion)Mats[i].Region).Unsaved)
				{
					SaveProductImage(Mats[i], ProductGlobals.Mats);
				}
			}
		}

		/// <summary>
		/// Needs a region on a picture with a non-zero scale. A material with no product ID also
		/// needs a DefaultSKU; it then becomes a new local product under the vendor named "Other
		/// Vendor" and is added to the product cache.
		/// </summary>
		private void SaveProductImage(TTicketMaterialRec material, TProductList productList)
		{
			if (material == null) throw new ArgumentNullException(Localization.GetLocaleString(7036));
			if (productList == null) throw new ArgumentNullException("HF");

			TProductRec product = null;
			TVendorRec vendor = ProductGlobals.Vendors.Find(v => v.CompanyName == "Other Vendor");
			// With no current user, the administrator ID is recorded as the creator.
			Guid userID = CommonGlobals.CurrentUserID != null ? (Guid)CommonGlobals.CurrentUserID : Types.Employee.Administrator.guid;
			IFVRegion region = material.Region as IFVRegion;
			if (region == null || region.Parent == null || region.Parent.Scale == 0) return;
			if (material.ProductID == null || Guid.Empty == material.ProductID)
			{
				if (string.IsNullOrEmpty(material.DefaultSKU)) return;
				if (region.RegionType == IFVRegionType.Frame || region.RegionType == IFVRegionType.Fillet)
				{
					product = new TFrameRec();
					// The frame width is the region height in pixels divided by the picture scale,
					// e.g. 60 / 30 = 2.
					if (region.Parent == null || region.Parent.Scale == 0)
						((TFrameRec)product).Width = 0;
					else
						((TFrameRec)product).Width = region.Location.Height / region.Parent.Scale;
				}
				else
				{
					// Mats always get a fixed 32 by 40 board size.
					product = new TMatRec();
					((TMatRec)product).Width = 32.0f;
					((TMatRec)product).Height = 40.0f;
				}
				string sku = material.DefaultSKU.Trim();

				product.ID = Guid.NewGuid();
				product.vendorID = ((Guid?)vendor.ID).ToGuid();
				product.vendorRec = vendor;
				product.manufacturerID = product.vendorID;
				product.InsertByID = userID;
				product.Description = sku;
				product.UserDefinedSKU = sku;
				product.PrimarySKU = sku;
				if (region.RegionType == IFVRegionType.Fillet)
				{
					var pcRec = new TProductCategoryRec();
					pcRec.categoryType = Types.Product.Moulding.MaterialType.Fillet.instance;
					product.Categories.Add(pcRec);
				}
				ProductGlobals.SaveLocalProduct(product);

				if (product is TFrameRec)
				{
					if (region.RegionType == IFVRegionType.Fillet) productList.Cache.Add(
						new ProductCacheItem(product, Types.Ticket.MaterialCategory.Matboard.Fillet.instance));
					else productList.Cache.Add(
						new ProductCacheItem(product, Types.Ticket.MaterialCategory.Moulding.Frame.instance));
				}
				else productList.Cache.Add(
					new ProductCacheItem(product, Types.Ticket.MaterialCategory.Matboard.instance));
			}
			else
			{
				// A material that already has a product ID gets its product through the cache
				// entry whose SKU matches DefaultSKU, ignoring case.
				product = ProductGlobals.GetProduct(
					((ProductCacheItem)productList.Cache.Find(c=>string.Compare((c as ProductCacheItem).Sku, material.DefaultSKU, true) == 0)).ID);
			}

			// Set before the image save, so it stays set even if saving the texture fails below.
			material.ProductID = product.ID;

			switch(region.RegionType)
			{
				case IFVRegionType.Fillet:
				case IFVRegionType.Frame:
				case IFVRegionType.Texture:
					// Save the texture as the product's front image
					Bitmap textureBitmap = region.GetTexture();
					// Texture-backed regions save their texture as the product's front image, and
					// the cache entry and product are pointed at that image. Colour regions store
					// only their RGB value.
					ImageRec textureImage = new ImageRec
					{
						Id = Guid.NewGuid(),
						EntityID = (Guid) product.ID,
						ImageTypeID = Types.Image.Product.Front.guid,
						InsertDT = DateTime.Now
					};
					if (!textureImage.Save(textureBitmap)) return;

					((ProductCacheItem) productList.Cache.Find(c=>string.Compare((c as ProductCacheItem).Sku, material.DefaultSKU?.Trim(), true) == 0))
						.ImageID = textureImage.Id;
					product.imageID = textureImage.Id;
					ProductGlobals.SaveLocalProduct(product);
					break;
				case IFVRegionType.Color:
					product.Rgb = region.GetColor();
					ProductGlobals.SaveLocalProduct(product);
					break;
			}
		}

		/// <summary>
		/// Collects ornament templates from ornament-style openings that have at least one ornament
		/// but no name yet.
		/// </summary>
		public List<OrnamentsTemplate> GetUnsavedOrnamentTemplates()
		{
			List<OrnamentsTemplate> list = new List<OrnamentsTemplate>();
			foreach (MatElement me in Design.Elements)
			{
				TemplateOpening topen = me as TemplateOpening;
				if (topen != null && TemplateStyle.Ornaments == topen.Style)
				{
					if (topen.Ornaments.Count > 0 && string.IsNullOrEmpty(topen.Ornaments.Name)) list.Add(topen.Ornaments);
				}
			}
			return list;
		}

		/// <summary>
		/// Each template is saved, then full-size and small images are rendered in one batch each
		/// and paired with templates by position in the global bitmap tables.
		/// </summary>
		public void SaveOrnamentsTemplates(List<OrnamentsTemplate> templates)
		{
			foreach(OrnamentsTemplate te in templates)
			{
				te.Save(te.Name, false, true);
			}
			Image[] imageList = ProjectRender.RenderOrnamentTemplates(templates, true);
			Image[] imageListSmall = ProjectRender.RenderOrnamentTemplatesSmall(templates, true);
			for (int index = 0; index < templates.Count; index++)
			{
				DesignerGlobals.TemplateBitmaps.Add(templates[index].Id, imageList[index]);
				DesignerGlobals.TemplateBitmapsSmall.Add(templates[index].Id, imageListSmall[index]);
			}
		}

		/// <summary>
		/// An index of -1 means no layer, and the call does nothing. Both material slots get
		/// clones, the picture regions are re-linked, and the design frame layers are swapped
		/// through copy constructors so material index i keeps matching design layer i.
		/// </summary>
		public void SwapFrameLayers(int layerIndex1, int layerIndex2)
		{
			if (layerIndex1 == -1 || layerIndex2 == -1) return;
			TTicketMaterialRec newFrame1 = frames[layerIndex1].Clone();
			frames[layerIndex1] = frames[layerIndex2].Clone();
			frames[layerIndex2] = newFrame1;
			UpdatePictureRegions(frames);
			
			FrameLayer newLayerIndex = new FrameLayer((FrameLayer)design.FrameLayers[layerIndex1]);
			design.FrameLayers[layerIndex1] = new FrameLayer((FrameLayer)design.FrameLayers[layerIndex2]);
			design.FrameLayers[layerIndex2] = new FrameLayer(newLayerIndex);
		}

		/// <summary>
		/// Same swap as SwapFrameLayers, applied to mats and design mat layers.
		/// </summary>
		public void SwapMatLayers(int layerIndex1, int layerIndex2)
		{
			if (layerIndex1 == -1 || layerIndex2 == -1) return;
			TTicketMaterialRec newMat1 = mats[layerIndex1].Clone();
			mats[layerIndex1] = mats[layerIndex2].Clone();
			mats[layerIndex2] = newMat1;
			UpdatePictureRegions(mats);

			MatLayer newLayerIndex = new MatLayer((MatLayer)design.MatLayers[layerIndex1]);
			design.MatLayers[layerIndex1] = new MatLayer((MatLayer)design.MatLayers[layerIndex2]);
			design.MatLayers[layerIndex2] = new MatLayer(newLayerIndex);
		}

		/// <summary>
		/// For each material with a region and a non-empty region ID, the entry with that ID in the
		/// parent picture's region list is replaced by the material's region when it is a different
		/// object. This keeps the picture and the material pointing at the same region instance.
		/// </summary>
		private void UpdatePictureRegions(TicketMaterialList list)
		{
			IFVRegion ifvRegion;
			int findIndex;
			foreach(TTicketMaterialRec rec in list)
			{
				if (rec.Region != null && rec.RegionID != null && rec.RegionID != Guid.Empty)
				{
					ifvRegion = rec.Region as IFVRegion;
					if (ifvRegion.Parent != null)
					{
						findIndex = ifvRegion.Parent.Regions.FindIndex(r=>r.ID == rec.RegionID);
						if (findIndex != -1 && ifvRegion.Parent.Regions[findIndex] != ifvRegion) ifvRegion.Parent.Regions[findIndex] = ifvRegion;
					}
				}
			}
		}
	}
}
