using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>The color profile for a printer</summary>
	public class ColorProfile
	{
		private Bitmap whiteImage = null;
		public Bitmap WhiteImage
		{
			get { return whiteImage; }
			set { whiteImage = value; }
		}

		private Color[] sampleRGB = null;
		public Color[] SampleRGB
		{
			get { return this.sampleRGB; }
			set { this.sampleRGB = value; }
		}

		private Camera camera = null;
		public Camera Camera
		{
			get { return this.camera; }
			set { this.camera = value; }
		}

		private float scale = 0;
		public float Scale
		{
			get { return scale; }
			set { this.scale = value; }
		}

		private string name = string.Empty;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private RGBPixel[] coeff = null;
		private string whiteFieldFolder;

		/// <summary>
		/// Constructor
		/// </summary>
		public ColorProfile()
		{
			// Room for up to 501 samples; XML, ScoreChart and ScoreChartRelative use only the
			// first 264.
			sampleRGB = new Color[501];
			coeff = new RGBPixel[11];
			camera = new Camera();
			// The folder is created on construction, so every save and load can assume it exists.
			whiteFieldFolder = Core.Localization.GetWizPath() + @"\WhiteField";
			Directory.CreateDirectory(whiteFieldFolder);
		}

		/// <summary>
		/// Write XML (serialize object to XML)
		/// </summary>
		/// <param name="writer">Serialization target</param>
		internal void WriteXML(XmlWriter writer)
		{
			if (writer == null) { throw new ArgumentNullException("writer"); }

			writer.WriteStartElement("Profile");

			writer.WriteElementString("Name", name);
			writer.WriteElementString("Scale", scale.ToString());

			camera.WriteXML(writer);
			writer.WriteStartElement("Colors");
			// Only the first 264 samples are written, although sampleRGB holds 501.
			for (int i = 0; i < 264; i++)
			{
				writer.WriteElementString("Color", this.sampleRGB[i].ToArgb().ToString());
			}

			writer.WriteEndElement(); //EndColors

			writer.WriteEndElement(); //EndProfile

			// Saving the profile also writes the white field, then releases WhiteImage. After this
			// call WhiteImage is null.
			SaveWhiteField();
		}

		/// <summary>
		/// Load XML (de-serialize object from XML)
		/// </summary>
		/// <param name="nodeProfile">De-serialization source</param>
		internal void LoadXML(XmlNode nodeProfile)
		{
			if (nodeProfile == null) { throw new ArgumentNullException("nodeProfile"); }

			foreach (XmlNode nodeProfileElement in nodeProfile.ChildNodes)
			{
				switch (nodeProfileElement.Name)
				{
					case "Name":
						name = nodeProfileElement.InnerXml;
						break;

					case "Scale":
						scale = Common.Framework.ToFloat(nodeProfileElement.InnerXml);
						break;

					case "Camera":
						camera.LoadXML(nodeProfileElement);
						break;

					case "Colors":
						int cnt = 0;
						foreach (XmlNode colorNode in nodeProfileElement.ChildNodes)
						{
							// Extra Color elements beyond the array size are ignored. Entries with
							// no element keep their earlier values.
							if (cnt >= sampleRGB.Length) break;
							sampleRGB[cnt] = Color.FromArgb(Common.Framework.ToInt(colorNode.InnerXml));
							cnt++;
						}
						break;
				}
			}

			// Name must already be read before this call, because the white-field file is looked
			// up by name.
			LoadWhiteField();
		}

		#region White Field

		private void LoadWhiteField()
		{
			// Disposes any current image first, so a bitmap previously handed out through
			// WhiteImage becomes unusable.
			ReleaseWhiteImage();

			//see if there's a whitefield image to go along with this profile
			string filename = whiteFieldFolder + @"\" + name + "_WF.jpg";
			if (File.Exists(filename))
			{
				whiteImage = new Bitmap(filename);
			}
		}

		private void SaveWhiteField()
		{
			//see if there's a whitefield image to go along with this profile
			string filename = this.whiteFieldFolder + @"\" + name + "_WF.jpg";
			// An existing file is never overwritten, so a new white field under the same name is
			// only stored after DeleteWhiteField.
			if (whiteImage != null && !File.Exists(filename))
			{
				//save image
				using (MemoryStream memory = new MemoryStream())
				{
					whiteImage.Save(memory, ImageFormat.Jpeg);
					byte[] bytes = memory.ToArray();
					using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
					{
						fs.Write(bytes, 0, bytes.Length);
					}
				}

				//release the image
				ReleaseWhiteImage();
			}
		}

		public void DeleteWhiteField()
		{
			//delete white field image
			ReleaseWhiteImage();

			//see if there's a whitefield image to go along with this profile, if so delete it.
			string filename = whiteFieldFolder + @"\" + name + "_WF.jpg";
			if (File.Exists(filename))
			{
				File.Delete(filename);
			}
		}

		public void ReleaseWhiteImage()
		{
			if (whiteImage != null)
			{
				whiteImage.Dispose();
				whiteImage = null;
			}
		}
		#endregion

		private void CalcRGBCoeff(Color[] targetRGB)
		{
			// Least-squares fit of an 11-term polynomial per channel: it builds the normal
			// equations (A^T A | A^T t) as 11x12 augmented matrices and solves them by
			// Gauss-Jordan elimination. All three matrices share the same left side and differ
			// only in the target column.
			float[,] mr = new float[11, 12], mg = new float[11, 12], mb = new float[11, 12];
			float[] v = new float[11];
			double mult, multg, multb;

			//matrix initilisation
			for (int i = 0; i < 11; i++)
				for (int j = 0; j <= 11; j++){
					mr[i, j] = 0; mg[i,j] = 0; mb[i,j] = 0;
				}


			//calc equation array
			//R = Rt/Rs
			for (int cnt = 0; cnt < Math.Min(sampleRGB.Length, targetRGB.Length); cnt++)
			{
				// The term order v[0..10] fixes the meaning of coeff[0..10]. TransformImage
				// repeats the same order (1, R, G, B, RG, RB, GB, RR, GG, BB, RGB), so the two
				// must change together.
				v[0] = 1;
				v[1] = sampleRGB[cnt].R;
				v[2] = sampleRGB[cnt].G;
				v[3] = sampleRGB[cnt].B;
				v[4] = sampleRGB[cnt].R * sampleRGB[cnt].G;
				v[5] = sampleRGB[cnt].R * sampleRGB[cnt].B;
				v[6] = sampleRGB[cnt].G * sampleRGB[cnt].B;
				v[7] = sampleRGB[cnt].R * sampleRGB[cnt].R;
				v[8] = sampleRGB[cnt].G * sampleRGB[cnt].G;
				v[9] = sampleRGB[cnt].B * sampleRGB[cnt].B;
				v[10] = sampleRGB[cnt].R * sampleRGB[cnt].G * sampleRGB[cnt].B;

				for (int i = 0; i < 11; i++)
					for (int j = 0; j < 11; j++){
						mr[i, j] += v[i] * v[j];
						mg[i, j] += v[i] * v[j];
						mb[i, j] += v[i] * v[j];
					}

				for (int i = 0; i < 11; i++){
					mr[i, 11] += targetRGB[cnt].R * v[i];
					mg[i, 11] += targetRGB[cnt].G * v[i];
					mb[i, 11] += targetRGB[cnt].B * v[i];
				}
			}

			//eliminating
			for (int k = 0; k < 10; k++)
				for (int i = k + 1; i < 11; i++)
				{
					mult = mr[i, k] / mr[k, k];
					multg = mg[i, k] / mg[k, k];
					multb = mb[i, k] / mb[k, k];
					for (int j = 0; j <= 11; j++){
						mr[i, j] = (float)(mr[i, j] - mr[k, j] * mult);
						mg[i, j] = (float)(mg[i, j] - mg[k, j] * multg);
						mb[i, j] = (float)(mb[i, j] - mb[k, j] * multb);
					}
				}

			//diagonaliasing
			for (int i = 10; i >= 1; i--)
				for (int j = i - 1; j >= 0; j--)
				{
					mult = mr[j, i] / mr[i, i];
					multg = mg[j, i] / mg[i, i];
					multb = mb[j, i] / mb[i, i];
					for (int k = 0; k <= 11; k++){
						mr[j, k] = (float)(mr[j, k] - mr[i, k] * mult);
						mg[j, k] = (float)(mg[j, k] - mg[i, k] * multg);
						mb[j, k] = (float)(mb[j, k] - mb[i, k] * multb);
					}
				}

			//get coeffecients
			for (int i = 0; i < 11; i++){
				coeff[i].Red = mr[i, 11] / mr[i, i];
				coeff[i].Green = mg[i, 11] / mg[i, i];
				coeff[i].Blue = mb[i, 11] / mb[i, i];
			}

		}

		/// <summary>
		/// Process the raw image using the chart locations and calculate an RGB profile
		/// </summary>
		/// <param name="image">The image holding the color chart (8bit color, not indexed (16,777,216 colors) RGB)</param>
		public void LoadFromImage(Bitmap image, Size chartSize, RectCorners chartCorners)
		{
			// With empty corners the method returns early, and the previous samples stay
			// unchanged.
			if (chartCorners.IsEmpty()) return;

			Point ptr1 = Point.Empty;
			Point ptr2 = Point.Empty;

			Color c; Color c2; Color c3; Color c4;
			int ptX; int ptY;

			Common.LockableBitmap lbmp = new Common.LockableBitmap(image);
			int cnt = 0;

			for (int row = 0; row < chartSize.Height; ++row)
			{
				for (int col = 0; col < chartSize.Width; ++col)
				{
					//find the vector from left to right for this row
					ptr1.X = Common.Framework.ToInt(((chartSize.Width - 1 - col) * chartCorners.topLeft.X + col * chartCorners.topRight.X) / (chartSize.Width - 1));
					ptr1.Y = Common.Framework.ToInt(((chartSize.Width - 1 - col) * chartCorners.topLeft.Y + col * chartCorners.topRight.Y) / (chartSize.Width - 1));

					ptr2.X = Common.Framework.ToInt(((chartSize.Width - 1 - col) * chartCorners.bottomLeft.X + col * chartCorners.bottomRight.X) / (chartSize.Width - 1));
					ptr2.Y = Common.Framework.ToInt(((chartSize.Width - 1 - col) * chartCorners.bottomLeft.Y + col * chartCorners.bottomRight.Y) / (chartSize.Width - 1));

					//find the top to botton equivalent for this cell
					ptX = Common.Framework.ToInt(((chartSize.Height - 1 - row) * ptr1.X + row * ptr2.X) / (chartSize.Height - 1));
					ptY = Common.Framework.ToInt(((chartSize.Height - 1 - row) * ptr1.Y + row * ptr2.Y) / (chartSize.Height - 1));

					//Find the color for each pixel located at the centre of each color patch
					c = lbmp.Pixel[ptX, ptY - 1];
					c2 = lbmp.Pixel[ptX, ptY + 1];
					c3 = lbmp.Pixel[ptX - 1, ptY];
					c4 = lbmp.Pixel[ptX + 1, ptY];

					// Samples are stored row by row, so cnt = row * Width + col. Width * Height
					// must not exceed sampleRGB.Length (501).
					sampleRGB[cnt] = Color.FromArgb((int)((c.R + c2.R + c3.R + c4.R) / 4), (int)((c.G + c2.G + c3.G + c4.G) / 4), (int)((c.B + c2.B + c3.B + c4.B) / 4));

					++cnt;
				}
			}

			lbmp.Dispose();
			return;
		}

		/// <summary>
		/// Transform an image based on this color profile
		/// </summary>
		/// <param name="image">The source image</param>
		/// <param name="targetRGB">The target</param>
		/// <param name="onProgress">The event to trigger on progress update</param>
		/// <param name="progressTotal">The total progress value to report by the end of the method</param>
		/// <returns>A transformed image</returns>
		public Bitmap TransformImage(Bitmap image, Color[] targetRGB, Common.IntEventHandler onProgress, int progressTotal, int whiteFieldStrength, bool subWF = true)
		{
			Common.LockableBitmap source = null;
			Bitmap subWFimage = null;

			// LoadWhiteField reloads the image from disk by profile name. This replaces any
			// WhiteImage that was set in memory but not yet saved.
			if (subWF)
			{
				LoadWhiteField();
				subWFimage = SubWhiteField(image, whiteFieldStrength);
				source = new Common.LockableBitmap(subWFimage);
			}
			else
			{ 
				source = new Common.LockableBitmap(image);
			}

			Common.LockableBitmap processed = source.Copy(false);

			// The coefficients are refit from targetRGB on every call, and the fit uses the chart
			// samples as they stand now.
			CalcRGBCoeff(targetRGB);

			Color pix;
			int f, i, o, s, t, x, y;
			int mi;
			int mj;
			int mk;
			// Progress is reported about every tenth of the rows, each time with progressTotal /
			// 10. For example, a total of 100 sends 10 per report.
			int onProgressEvery = source.Height / 10;
			int progressIncrement = Common.Framework.ToInt(progressTotal / 10.0);

			for (int row = 0; row < source.Height; ++row)
			{
				for (int col = 0; col < source.Width; ++col)
				{
					pix = source.Pixel[col, row];
					f = pix.R * pix.G;
					i = pix.R * pix.B;
					o = pix.G * pix.B;
					s = pix.R * pix.R;
					t = pix.G * pix.G;
					x = pix.B * pix.B;
					y = pix.R * pix.G * pix.B;

					mi = (int)(coeff[0].Red + coeff[1].Red * pix.R + coeff[2].Red * pix.G + coeff[3].Red * pix.B + coeff[4].Red * f + coeff[5].Red * i + coeff[6].Red * o + coeff[7].Red * s + coeff[8].Red * t + coeff[9].Red * x + coeff[10].Red * y);
					mj = (int)(coeff[0].Green + coeff[1].Green * pix.R + coeff[2].Green * pix.G + coeff[3].Green * pix.B + coeff[4].Green * f + coeff[5].Green * i + coeff[6].Green * o + coeff[7].Green * s + coeff[8].Green * t + coeff[9].Green * x + coeff[10].Green * y);
					mk = (int)(coeff[0].Blue + coeff[1].Blue * pix.R + coeff[2].Blue * pix.G + coeff[3].Blue * pix.B + coeff[4].Blue * f + coeff[5].Blue * i + coeff[6].Blue * o + coeff[7].Blue * s + coeff[8].Blue * t + coeff[9].Blue * x + coeff[10].Blue * y);

					// The polynomial can leave the byte range, so each channel is clamped to
					// 0..255.
					mi = (mi > 255) ? 255 : (mi < 0) ? 0 : mi;
					mj = (mj > 255) ? 255 : (mj < 0) ? 0 : mj;
					mk = (mk > 255) ? 255 : (mk < 0) ? 0 : mk;

					processed.Pixel[col, row] = Color.FromArgb(mi, mj, mk);
				}

				//send progress updates
				if ((onProgress != null) && (row > 0) && ((row % onProgressEvery) == 0))
				{
					onProgress(this, new Common.IntEventArgs(progressIncrement));
				}
			}

			source.Dispose();
			// SubWhiteField may return the input bitmap itself. It is disposed only when a new
			// bitmap was produced.
			if (subWFimage != null && subWFimage != image) subWFimage.Dispose();
			Bitmap retImage = processed.Flush();
			processed.Dispose();

			return retImage;
		}

		public Bitmap SubWhiteField(Bitmap source, int whiteFieldStrength)
		{
			// Without a white field, the same source bitmap is returned, not a copy. Callers must
			// not dispose it as if it were new.
			if (whiteImage == null)
			{
				System.Diagnostics.Debug.WriteLine("Attempting to SubWhiteField with no whitefield image");
				return source;
			}

			Common.LockableBitmap lbWhiteField = new Common.LockableBitmap(whiteImage);
			Color avgWhiteField = lbWhiteField.AverageColor();

			Common.LockableBitmap lbInput = new Common.LockableBitmap(source);
			RGBPixel[,] wq = new RGBPixel[lbWhiteField.Height, lbWhiteField.Width];

			Color srcColor; Color whitefieldColor;
			// The strength is a percentage. Each pixel is shifted by how far the white field
			// departs from its own average. For example, a white-field R of 240 against an average
			// of 220 at strength 50 lowers the source R by 10.
			double percentAdjust = Common.Framework.ToDouble(whiteFieldStrength) / 100.0;
			//Assuming this won't let the whitefield image render the color chart totally unusable.
			for (int y = 0; y < lbWhiteField.Height; ++y)
			{
				for (int x = 0; x < lbWhiteField.Width; ++x)
				{
					srcColor = lbInput.Pixel[x, y];
					whitefieldColor = lbWhiteField.Pixel[x, y];
					wq[y, x].Red = (float)(srcColor.R - (whitefieldColor.R - avgWhiteField.R) * percentAdjust);
					wq[y, x].Green = (float)(srcColor.G - (whitefieldColor.G - avgWhiteField.G) * percentAdjust);
					wq[y, x].Blue = (float)(srcColor.B - (whitefieldColor.B - avgWhiteField.B) * percentAdjust);
				}
			}

			// Results are written in a second pass from wq, and each value is clamped to 0..255
			// before Color.FromArgb.
			for (int y = 0; y < lbWhiteField.Height; ++y)
			{
				for (int x = 0; x < lbWhiteField.Width; ++x)
				{
					lbInput.Pixel[x, y] = Color.FromArgb(Common.Framework.ToInt(Math.Min(Math.Max(0f, wq[y, x].Red), 255f)),
						Common.Framework.ToInt(Math.Min(Math.Max(0f, wq[y, x].Green), 255f)),
						Common.Framework.ToInt(Math.Min(Math.Max(0f, wq[y, x].Blue), 255f)));
				}
			}

			lbWhiteField.Dispose();
			Bitmap retBitmap = lbInput.Flush();
			lbInput.Dispose();

			return retBitmap;
		}

		/// <summary>
		/// Compares the color chart from this ColorProfile, returning an RGB structure containing the SUM of the squared color differences over 264 samples.
		/// </summary>
		/// <param name="targetRGB">The values to compare and score against.</param>
		/// <returns>Color difference from target.</returns>
		public RGBPixel ScoreChart(Color[] targetRGB)
		{
			RGBPixel score = default(RGBPixel);
			score.Red = 0;
			score.Green = 0;
			score.Blue = 0;

			// Both targetRGB and sampleRGB must have at least 264 entries.
			for (int i = 0; i < 264; ++i)
			{
				score.Red += (this.sampleRGB[i].R - targetRGB[i].R) * (this.sampleRGB[i].R - targetRGB[i].R);
				score.Green += (this.sampleRGB[i].G - targetRGB[i].G) * (this.sampleRGB[i].G - targetRGB[i].G);
				score.Blue += (this.sampleRGB[i].B - targetRGB[i].B) * (this.sampleRGB[i].B - targetRGB[i].B);
			}

			return score;
		}

		/// <summary>
		/// Compares the color chart from this ColorProfile with a target color chart and returns an RGB structure containing the summed signed differences.
		/// </summary>
		/// <param name="targetRGB">The values to compare and score against.</param>
		/// <returns>Color difference from target.</returns>
		public RGBPixel ScoreChartRelative(Color[] targetRGB)
		{
			RGBPixel score = default(RGBPixel);
			score.Red = 0;
			score.Green = 0;
			score.Blue = 0;

			// Positive and negative differences cancel, so a zero total does not mean the chart
			// matches.
			for (int i = 0; i < 264; ++i)
			{
				score.Red += (this.sampleRGB[i].R - targetRGB[i].R);
				score.Green += (this.sampleRGB[i].G - targetRGB[i].G);
				score.Blue += (this.sampleRGB[i].B - targetRGB[i].B);
			}

			return score;
		}

		public ColorProfile Clone()
		{
            return new ColorProfile();
		}
	}
}
