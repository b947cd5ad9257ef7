// Tests of the Torriro.Common rules the jobs rest on: conversions, settings files, geometry, XML.
using System;
using System.IO;
using Torriro.Common;
using Xunit;

namespace Torriro.Tests
{
	public class CommonFrameworkTests
	{
		private enum Side { Left, Right }

		[Fact]
		public void ConversionsRoundOrFallBackToTheDefault()
		{
			// ToInt rounds: "3.7" gives 4, but "2.5" gives 2, so a half goes to the even
			// neighbour. The same holds at 688 and 689.
			Assert.Equal(4, Framework.ToInt("3.7"));
			Assert.Equal(2, Framework.ToInt("2.5"));
			// Text that cannot be read, or empty text, returns the default passed in.
			Assert.Equal(-1, Framework.ToInt("abc", -1));
			Assert.Equal(7, Framework.ToInt("", 7));
			// Only the word true counts as true, in any case and with spaces around it. "1" gives
			// false.
			Assert.False(Framework.ToBoolean("1"));
			Assert.True(Framework.ToBoolean(" TRUE "));
			// A bad GUID gives Guid.Empty, and a bad date gives Framework.MinDateTime.
			Assert.Equal(Guid.Empty, Framework.ToGuid("not a guid"));
			Assert.Equal(Framework.MinDateTime, Framework.ToDateTime("never"));
		}

		[Fact]
		public void ParseTypeReadsEnumNamesAndFallsBack()
		{
			// The true argument allows a match in any case. Without it at 675, "right" does not
			// match Right and 0 comes back.
			Assert.Equal((int)Side.Right, Framework.ParseType(typeof(Side), "right", true));
			Assert.Equal(0, Framework.ParseType(typeof(Side), "right"));
			// An unknown name returns the default, 5, that is passed in.
			Assert.Equal(5, Framework.ParseType(typeof(Side), "Up", 5, false));
		}

		[Fact]
		public void NumbersAreWrittenWithAPointAndInchFractions()
		{
			// The value is cut to two decimals and written with a point: 1.2549 becomes "1.25".
			Assert.Equal("1.25", Util.FloatToSafeString(1.2549f, 2));
			Assert.Equal("0.5", 0.5.ToSafeString("0.####"));
			// Whole inches are written apart from the fraction, 1.75 as "1 3/4". A value within a
			// hair of a whole number, such as 1.99999, is written as "2", and 0.3 stays a decimal.
			Assert.Equal("1 3/4", Util.FractionToString(1.75f));
			Assert.Equal("-3/8", Util.FractionToString(-0.375f));
			Assert.Equal("2", Util.FractionToString(1.99999f));
			Assert.Equal("0.3", Util.FractionToString(0.3f));
			Assert.Equal(3, "2.6".ToInt());
			Assert.Equal(2, 2.4.ToInt());
		}
	}

	public class CommonGeometryTests
	{
		[Fact]
		public void ArcThroughThreePointsHasItsCenterRadiusAndSignedSweep()
		{
			// The three points lie on the unit circle, so the centre is the origin and the radius
			// is 1.
			PointD start = new PointD(1, 0), mid = new PointD(0, 1), end = new PointD(-1, 0);
			PointD center = MathUtil.ComputeCenter(start, mid, end);
			Assert.Equal(0, center.X, 9);
			Assert.Equal(0, center.Y, 9);
			Assert.Equal(1, MathUtil.ComputeRadius(start, center), 9);

			double startAngle, sweep;
			// The start angle is 0 for the point (1,0). Passing through (0,1) gives a sweep of
			// +180 degrees; passing through (0,-1) at 708 gives -180, so the middle point sets the
			// sign.
			MathUtil.CalcCircularArcAngles(start, mid, end, center, out startAngle, out sweep);
			Assert.Equal(0, startAngle, 9);
			Assert.Equal(180, MathUtil.RadiansToDegrees(sweep), 9);
			MathUtil.CalcCircularArcAngles(start, new PointD(0, -1), end, center, out startAngle, out sweep);
			Assert.Equal(-180, MathUtil.RadiansToDegrees(sweep), 9);

			// Three points on one line still give a centre; its X is 1, the middle point's X.
			PointD onLine = MathUtil.ComputeCenter(new PointD(0, 0), new PointD(1, 1), new PointD(2, 2));
			Assert.Equal(1, onLine.X, 9);
		}

		[Fact]
		public void SegmentsAreTestedAgainstRectanglesAndMeasured()
		{
			var rect = new System.Drawing.RectangleF(0, 0, 10, 10);
			// A segment crossing the square counts, as does one lying wholly inside it. A line at
			// y = -1 misses.
			Assert.True(MathUtil.LineIntersectsRect(new PointD(-5, 5), new PointD(15, 5), rect));
			Assert.True(MathUtil.LineIntersectsRect(new PointD(2, 2), new PointD(3, 3), rect));
			Assert.False(MathUtil.LineIntersectsRect(new PointD(-5, -1), new PointD(15, -1), rect));
			// (5,5) is 5 from the segment's inside. (-3,4) lies past the end at (0,0), so its
			// distance is to that end: sqrt(9+16) = 5.
			Assert.Equal(5, MathUtil.DistanceToLineSegment(new PointD(5, 5), new PointD(0, 0), new PointD(10, 0)), 9);
			Assert.Equal(5, MathUtil.DistanceToLineSegment(new PointD(-3, 4), new PointD(0, 0), new PointD(10, 0)), 9);
			// With a step of 0.5, rounding 5.3 up gives 5.5 and rounding it down gives 5.0.
			Assert.Equal(5.5f, MathUtil.NearestMultiple(5.3f, 0.5f, true), 4);
			Assert.Equal(5.0f, MathUtil.NearestMultiple(5.3f, 0.5f, false), 4);
		}

		[Fact]
		public void ScreenPointsAreHitTestedSnappedAndRotated()
		{
			var triangle = new[] { new System.Drawing.PointF(0, 0), new System.Drawing.PointF(10, 0), new System.Drawing.PointF(0, 10) };
			Assert.True(Geometry.PointInPolygon(triangle, new System.Drawing.PointF(2, 2)));
			// (8,8) lies outside the triangle because 8+8 is more than 10, the triangle's edge
			// x+y=10.
			Assert.False(Geometry.PointInPolygon(triangle, new System.Drawing.PointF(8, 8)));

			System.Drawing.PointF a, b;
			// The closest pair is the triangle's corner (10,0) and the point (11,1), which are
			// sqrt(2) apart.
			Geometry.FindClosestPoints(triangle, new[] { new System.Drawing.PointF(20, 1), new System.Drawing.PointF(11, 1) }, out a, out b);
			Assert.Equal(new System.Drawing.PointF(10, 0), a);
			Assert.Equal(new System.Drawing.PointF(11, 1), b);

			var p = new System.Drawing.PointF(2, 1);
			// Rotating (2,1) by a quarter turn about (1,1) turns the offset (1,0) into (0,1),
			// which gives (1,2).
			Geometry.Rotate(ref p, Math.PI / 2, new System.Drawing.PointF(1, 1));
			Assert.Equal(1, p.X, 4);
			Assert.Equal(2, p.Y, 4);
		}
	}

	public class CommonXmlTests
	{
		[Fact]
		public void EscapedTextComesBackAndNodesAreRead()
		{
			string text = "<a & \"b\" 'c'>";
			Assert.Equal(text, Xml.UnEscapeXml(Xml.EscapeXml(text)));
			Assert.Equal("&amp;", Xml.EscapeXml("&"));
			// The XPath is run over the XML text. A node that is not found gives an empty string,
			// as at 756.
			Assert.Equal("42", Xml.FindNodeXml("descendant::DRM/GUID", "<A><DRM><GUID>42</GUID></DRM></A>"));
			Assert.Equal(string.Empty, Xml.FindNodeXml("descendant::Missing", "<A/>"));
		}
	}

	public class CommonIniFileTests
	{
		[Fact]
		public void StagedWritesReachTheFileOnSaveAndSectionsRoundTrip()
		{
			string path = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid() + ".dat");
			try
			{
				var ini = new IniFile(path);
				// With false, the write is only staged and the file does not exist until Save.
				ini.WriteString("Default", "Depth", "1.5", false);
				ini.WriteString("Default", "Name", "Standard", false);
				Assert.False(File.Exists(path));
				ini.AddToSection("Disabled", "3", "1");
				ini.Save();

				var read = new IniFile(path);
				// Section and key names are matched in any case.
				Assert.Equal(1.5, read.GetDouble("default", "DEPTH", 0), 6);
				Assert.Equal(2, read.GetSectionKeys("Default").Count);
				Assert.Equal("1", read.GetSectionData("Disabled")["3"]);
				// A missing key returns the default, 9.
				Assert.Equal(9, read.GetInt("Default", "Missing", 9));

				read.RemoveSection("Disabled");
				// A write without the false argument reaches the file at once, as RemoveSection
				// does. The fresh IniFile read at 783 sees both changes.
				read.WriteString("Other", "Key", "v");
				var again = new IniFile(path);
				Assert.Null(again.GetSectionData("Disabled"));
				Assert.Equal("v", again.GetString("Other", "Key", null));
				// Keys of a section that does not exist come back as an empty collection, but
				// GetSectionData gives null for one at 784.
				Assert.Empty(again.GetSectionKeys("None"));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}

	public class CommonFileFormatTests
	{
		[Fact]
		public void EncryptedTextRoundTripsUnderTheKeyItsReaderUses()
		{
			var files = new FileEncryption();
			string xml = "<CutArt><Name>Ros\u00e9</Name></CutArt>";
			// The encrypted text has no line breaks. A CR LF put in at 804 does not stop it from
			// decrypting.
			string written = files.Encrypt(new EncryptionKey(EncryptionKey.KeyType.WCX), xml);
			Assert.DoesNotContain("\n", written);
			Assert.Equal(xml, files.Decrypt(new EncryptionKey(EncryptionKey.KeyType.CutArt), written.Insert(10, "\r\n")));
			// Text written under the WCX key is read back under the CutArt and xmJR370fV8e keys
			// too. The PATH_FILE key gives an empty string, as it also does for text that was
			// never encrypted.
			Assert.Equal(xml, files.Decrypt(new EncryptionKey(EncryptionKey.KeyType.xmJR370fV8e), written));
			Assert.Equal(string.Empty, files.Decrypt(new EncryptionKey(EncryptionKey.KeyType.PATH_FILE), written));
			Assert.Equal(string.Empty, files.Decrypt(new EncryptionKey(EncryptionKey.KeyType.PATH_FILE), "not encrypted"));
		}

		[Fact]
		public void CameraProfileRoundTripsThroughItsXml()
		{
			// The name, the turn flag and the exposure value -5 all survive a write to XML and a
			// load into a blank Camera.
			var camera = new Camera("Overhead", CameraModel.None) { Rotate180 = true };
			camera.Settings.Add(new CameraSetting(CameraSettingType.Exposure, "Exposure", -5));
			var sb = new System.Text.StringBuilder();
			using (var writer = System.Xml.XmlWriter.Create(sb, Xml.GetCommonSettings()))
				camera.WriteXML(writer);

			var doc = new System.Xml.XmlDocument();
			doc.LoadXml(sb.ToString());
			var read = new Camera();
			read.LoadXML(doc.DocumentElement);
			Assert.Equal("Overhead", read.Name);
			Assert.True(read.Rotate180);
			Assert.Equal(-5, read.Settings.SettingByType(CameraSettingType.Exposure).Value);
		}

		[Fact]
		public void LockedPixelsReachTheBitmapOnFlush()
		{
			using (var bitmap = new System.Drawing.Bitmap(2, 1))
			{
				var locked = new LockableBitmap(bitmap);
				locked.Pixel[0, 0] = System.Drawing.Color.FromArgb(200, 0, 0);
				locked.Pixel[1, 0] = System.Drawing.Color.FromArgb(0, 100, 50);
				// Pixels are set in the locked buffer. The average of (200,0,0) and (0,100,50) is
				// (100,50,25), and the bitmap keeps R 0 until Flush.
				Assert.Equal(System.Drawing.Color.FromArgb(100, 50, 25), locked.AverageColor());
				Assert.Equal(0, bitmap.GetPixel(0, 0).R);
				locked.Flush();
				Assert.Equal(200, bitmap.GetPixel(0, 0).R);
			}
		}
	}
}
