/*
 * Converts a NestingLayout to and from a line-based text form: a header row, then [PROJECTS],
 * [SHEETS] and [LAYERS] sections of comma-separated rows. Save writes the sections in that order.
 * Load reads them back in the same order, with LoadProjects, LoadSheets and LoadLayers sharing one
 * row index passed by ref, each stopping just past the next section marker. Layers are rebuilt
 * last because a layer row is attached only when its project ID and sheet ID already exist in the
 * layout. Sizes, positions and rotations use the invariant culture both ways, and an exception
 * escaping the section readers makes Load return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System.Xml;
using System.Drawing;
using System.Linq;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Plugins.Boxes;


namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class FrameshopNestingLayoutFormat
	{
		/// <summary>
		/// Written as the second header field, but Load does not read it back.
		/// </summary>
		const int version = 1;

		public string Save(NestingLayout layout)
		{
			var sb = new StringBuilder();

			// Header fields are layout ID, format version, Notes escaped by EscapeToCSV,
			// AutoCutOrder through ToInt, and the unit-of-measure GUID, with a fixed GUID string
			// written when no unit is set.
			sb.AppendLine(layout.ID.ToString() + "," + version + "," + SaveFormatUtil.EscapeToCSV(layout.Notes) + "," + layout.AutoCutOrder.ToInt() + "," + (layout.UnitOfMeasure != null ? layout.UnitOfMeasure.GuidString : "28914a3f-9cb6-4790-a05c-019619357a9f"));

			SaveProjects(layout.Projects, sb);

			SaveSheets(layout.Sheets, sb);

			SaveLayers(layout.Sheets, sb);

			return sb.ToString();
		}

		/// <summary>
		/// Each row is the project key, the asset type ID and the asset's full file path, with the
		/// path written unescaped.
		/// </summary>
		void SaveProjects(Dictionary<Guid, NestSource> projects, StringBuilder sb)
		{
			sb.AppendLine("[PROJECTS]");

			foreach (var proj in projects)
				sb.AppendLine(proj.Key.ToString() + "," + proj.Value.Asset.AssetTypeID.ToString() + "," + proj.Value.Asset.GetFullFilePath());
		}

		/// <summary>
		/// Each row is sheet ID, width, height, product ID and auto cut order, matching the field
		/// positions LoadSheets reads.
		/// </summary>
		void SaveSheets(List<Sheet> sheets, StringBuilder sb)
		{
			sb.AppendLine("[SHEETS]");

			foreach (var sheet in sheets)
				sb.AppendLine(sheet.ID.ToString() + "," + sheet.SheetSize.Width.ToString(CultureInfo.InvariantCulture) + "," + sheet.SheetSize.Height.ToString(CultureInfo.InvariantCulture) + "," + sheet.ProductID.ToString() + "," + sheet.AutoCutOrder.ToInt());
		}

		void SaveLayers(List<Sheet> sheets, StringBuilder sb)
		{
			sb.AppendLine("[LAYERS]");

			// The row stores the ID of the sheet being enumerated, and layers whose Sheet is null
			// are skipped.
			foreach (var sheet in sheets)
				foreach (var layer in sheet)
					if (layer.Sheet != null)
						sb.AppendLine(layer.ID.ToString() + "," + layer.ProjectID.ToString() + "," + layer.LayerNum.ToString() + "," + sheet.ID.ToString() + "," + layer.Location.X.ToString(CultureInfo.InvariantCulture) + "," + layer.Location.Y.ToString(CultureInfo.InvariantCulture) + "," + layer.Rotation.ToString(CultureInfo.InvariantCulture) + "," + layer.CutIndex.ToString());
		}

		public NestingLayout Load(string[] data, string fileName)
		{
			if (data == null || data.Length < 1)
				return null;

			var layout = new NestingLayout();

			try
			{
				// Only the header is split with SplitCsvLine, so quoted Notes containing commas or
				// doubled quotes come back intact, while the other sections split on every comma.
				var headerData = SplitCsvLine(data[0]);

				layout.ID = headerData[0].ToGuid();
				layout.FileName = fileName;
				// Fields after the ID are optional: a two-field header leaves Notes unset,
				// AutoCutOrder true and the unit inches.
				if (headerData.Length >= 3)
					layout.Notes = headerData[2];
				layout.AutoCutOrder = headerData.Length >= 4 ? headerData[3].ToBoolean() : true;
				layout.UnitOfMeasure = (headerData.Length >= 5 ? Types.TypeFromIDNoAssert(headerData[4]) : Types.UnitOfMeasure.Inches.instance);

				// Row 0 is the header and Save puts [PROJECTS] on row 1, so project rows start at
				// row 2.
				int startIdx = 2;

				// A header-only file gives a layout with no projects or sheets.
				if (startIdx >= data.Length)
					return layout;

				LoadProjects(data, ref startIdx, layout);

				LoadSheets(data, ref startIdx, layout);

				LoadLayers(data, ref startIdx, layout);
			}
			catch (Exception)
			{
				return null;
			}

			return layout;
		}

		/// <summary>
		/// Splits on commas outside double quotes, and inside quotes a doubled quote yields one
		/// quote while commas are kept. For example, a,"b,""c""" gives a and b,"c", and an empty
		/// line gives one empty field.
		/// </summary>
		private static string[] SplitCsvLine(string line)
		{
			var fields = new List<string>();
			var field = new StringBuilder();
			bool inQuotes = false;

			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (inQuotes)
				{
					if (c == '"')
					{
						if (i + 1 < line.Length && line[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else
							inQuotes = false;
					}
					else
						field.Append(c);
				}
				else if (c == '"')
					inQuotes = true;
				else if (c == ',')
				{
					fields.Add(field.ToString());
					// Clearing the builder starts the next field; the last field is added after
					// the loop, so a trailing comma yields a final empty field.
					field.Length = 0;
				}
				else
					field.Append(c);
			}

			fields.Add(field.ToString());
			return fields.ToArray();
		}

		// Sizes, locations and rotations are written with the invariant culture, so they are read
		// back with it; text that does not parse gives 0.
		private static float InvariantFloat(string value)
		{
			float result;
			return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>
		/// Reads project rows until [SHEETS] in any letter case, leaving rowIndex just after the
		/// marker; blank lines and lines starting with # are skipped.
		/// </summary>
		void LoadProjects(string[] data, ref int rowIndex, NestingLayout layout)
		{
			while (rowIndex < data.Length)
			{
				if (string.IsNullOrEmpty(data[rowIndex]) || data[rowIndex].StartsWith("#"))
					rowIndex++;
				else
				{
					if (data[rowIndex].ToUpper() == "[SHEETS]")
					{
						rowIndex++;
						return;
					}

					var projData = data[rowIndex].Split(",".ToCharArray());
					rowIndex++;

					if (projData.Length >= 3)
					{
						AssetRec asset = new AssetRec();
						asset.ID = projData[0].ToGuid();
						asset.FilePath = projData[2];
						asset.AssetTypeID = projData[1].ToGuid();

						// A row whose type ID matches none of the three cases adds no project, so
						// LoadLayers later drops its layers because the project key is missing.
						switch (asset.AssetTypeID.ToString())
						{
							case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
								LoadDesign(asset, null, layout);
								break;
							case "73b57357-3053-4a9d-92e4-b796572a86c4":
								LoadBox(asset, null, layout);
								break;
							case "2b306c15-3061-42ed-8d2c-65a6a04a2448":
								LoadPath(asset, string.Empty, layout);
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds a design project under the asset ID, loading it from disk when no design is passed.
		/// A failure while loading or adding, such as a duplicate ID, is swallowed and nothing is
		/// added.
		/// </summary>
		public static void LoadDesign(AssetRec asset, DesignProject design, NestingLayout layout)
		{
			var filePath = asset.GetFullFilePath();

			// When the asset's full path is empty, the asset is looked up by ID among the assets
			// in the Designs and Boxes folders beside the layout file, and both folders must
			// exist.
			if (string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(layout.FileName))
			{
				//look in Frameshop File Structure

				var designsPath = Directory.GetParent(layout.FileName).FullName + "\\Designs";
				var boxesPath = Directory.GetParent(layout.FileName).FullName + "\\Boxes";

				if (Directory.Exists(designsPath) && Directory.Exists(boxesPath))
				{
					AssetList assets = AssetList.LoadAssetsByPath(designsPath);
					assets.AddRange(AssetList.LoadAssetsByPath(boxesPath));
					var preMatches = assets.Where(x => x.ID.Value == asset.ID).ToList();

					if (preMatches.Count > 0)
						filePath = preMatches.First().GetFullFilePath();
				}
			}

			if (asset == null || (!System.IO.File.Exists(filePath) && design == null))
				return;

			try
			{
				if (design == null)
				{
					design = new DesignProject();

					// Only .wzx and .wz2 are loaded; any other extension adds an empty
					// DesignProject.
					switch (Path.GetExtension(filePath).ToLower())
					{
						case ".wzx":
							design.LoadWZX(filePath, null, null);
							break;

						case ".wz2":
							design.LoadWZ2(filePath);
							break;
					}
				}

				layout.Projects.Add(asset.ID.Value, new NestSource(asset, design));
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Adds a box project, building its BoxSetupInfo from the asset's XML when none is given.
		/// Unlike LoadDesign, exceptions here, from malformed XML or a duplicate asset ID, pass up
		/// to Load, which then returns null.
		/// </summary>
		public static void LoadBox(AssetRec asset, BoxSetupInfo boxSetup, NestingLayout layout)
		{
			if (asset == null || (!System.IO.File.Exists(asset.GetFullFilePath()) && boxSetup == null))
				return;

			if (boxSetup == null)
			{
				string details = AssetUtil.GetDecryptedAssetData(asset.ID.Value, asset.FilePath);

				if (string.IsNullOrEmpty(details))
					return;

				var box = new BoxSaveFormat();
				var xDoc = new XmlDocument();

				xDoc.LoadXml(details);

				// BoxFromXML returns a tuple whose first item is the setup, and a null setup adds
				// nothing.
				boxSetup = box.BoxFromXML(xDoc.OuterXml).Item1;

				if (boxSetup == null)
					return;
			}

			layout.Projects.Add(asset.ID.Value, new NestSource(asset, boxSetup));
		}

		/// <summary>
		/// Adds path data for the asset; when pathData is empty it is read as the whole text of the
		/// asset file, which LoadLayers later splits on '*'.
		/// </summary>
		public static void LoadPath(AssetRec asset, string pathData, NestingLayout layout)
		{
			if (asset == null || (!System.IO.File.Exists(asset.GetFullFilePath()) && string.IsNullOrEmpty(pathData)))
				return;

			if (string.IsNullOrEmpty(pathData))
				pathData = System.IO.File.ReadAllText(asset.FilePath);

			layout.Projects.Add(asset.ID.Value, new NestSource(asset, pathData));
		}

		/// <summary>
		/// Reads sheet rows until [LAYERS] in the same way. A row needs ID, width and height; a
		/// product ID that is not a GUID is left unset, and a missing cut order defaults to true.
		/// </summary>
		void LoadSheets(string[] data, ref int rowIndex, NestingLayout layout)
		{
			while (rowIndex < data.Length)
			{
				if (string.IsNullOrEmpty(data[rowIndex]) || data[rowIndex].StartsWith("#"))
					rowIndex++;
				else
				{
					if (data[rowIndex].ToUpper() == "[LAYERS]")
					{
						rowIndex++;
						return;
					}

					var sheetData = data[rowIndex].Split(",".ToCharArray());
					rowIndex++;

					if (sheetData.Length >= 3)
					{
						Sheet sheet = new Sheet();
						sheet.ID = sheetData[0].ToGuid();
						sheet.SheetSize = new SizeF(InvariantFloat(sheetData[1]), InvariantFloat(sheetData[2]));
						sheet.AutoCutOrder = sheetData.Length >= 5 ? sheetData[4].ToBoolean() : true;
						sheet.Parent = layout;

						Guid guId;
						if (sheetData.Length >= 4 && Guid.TryParse(sheetData[3], out guId))
							sheet.ProductID = guId;

						layout.Add(sheet);
					}
				}
			}
		}

		/// <summary>
		/// Reads to the end of the data. A row needs layer ID, project ID, layer number, sheet ID,
		/// X and Y, with rotation and cut index optional, and rows naming an unknown project or
		/// sheet are skipped.
		/// </summary>
		void LoadLayers(string[] data, ref int rowIndex, NestingLayout layout)
		{
			while (rowIndex < data.Length)
			{
				if (string.IsNullOrEmpty(data[rowIndex]) || data[rowIndex].StartsWith("#"))
					rowIndex++;
				else
				{
					var layerData = data[rowIndex].Split(",".ToCharArray());
					rowIndex++;

					if (layerData.Length >= 6)
					{
						var projID = layerData[1].ToGuid();

						if (layout.Projects.ContainsKey(projID))
						{
							Sheet sheet = layout.Sheets.Find(x => x.ID == layerData[3].ToGuid());
							if (sheet != null)
							{
								NestSource asset = layout.Projects[projID];

								AssetRec item = asset.Asset;

								NestLayer layer = null;

								// The layer type follows the project's asset type, using the same
								// three IDs that LoadProjects dispatches on.
								switch (item.AssetTypeID.ToString())
								{
									case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
										layer = new DesignLayer();
										break;
									case "73b57357-3053-4a9d-92e4-b796572a86c4":
										layer = new BoxLayer();
										break;
									case "2b306c15-3061-42ed-8d2c-65a6a04a2448":
										layer = new PathLayer();
										break;
								}

								if (layer != null)
								{
									layer.ID = layerData[0].ToGuid();
									layer.Sheet = sheet;

									layer.ProjectID = projID;
									layer.LayerNum = layerData[2].ToInt();
									layer.Location = new PointF(InvariantFloat(layerData[4]), InvariantFloat(layerData[5]));
									layer.Description = System.IO.Path.GetFileName(item.FilePath);

									if (layerData.Length >= 7)
										layer.Rotation = InvariantFloat(layerData[6]);

									if (layerData.Length >= 8)
										layer.CutIndex = layerData[7].ToInt();

									if (item.AssetTypeID == Types.Project.Path.guid)
									{
										// Path data holds one path per layer number, separated by
										// '*': with A*B*C, LayerNum 1 picks B, while LayerNum 3
										// leaves FullPath unset.
										string[] paths = (asset.Data as string).Split("*".ToCharArray());

										if (paths.Length > layer.LayerNum)
											(layer as PathLayer).FullPath = paths[layer.LayerNum];
									}
									else if (item.AssetTypeID == Types.Project.Box.guid)
									{
										if (layout.Projects.ContainsKey(projID))
											(layer as BoxLayer).BoxInfo = layout.Projects[projID].Data as BoxSetupInfo;
									}

									// The layer joins its sheet only after all of its fields are
									// set.
									layer.Sheet.Add(layer);
								}
							}
						}
					}
				}
			}
		}
	}
}
