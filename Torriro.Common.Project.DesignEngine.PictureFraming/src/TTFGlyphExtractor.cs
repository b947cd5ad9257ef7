/*
 * Turns one character of a font into closed outline circuits. On Win32NT it selects the font into
 * a 1×1 bitmap's device context and asks GDI's GetGlyphOutlineW for the native TrueType outline.
 * It then walks the returned polygon and curve records, adding lines and quadratic spline pieces
 * to one Circuit per contour. On any other platform it builds the outline from a GraphicsPath
 * instead. Contours are finished in AddContour, which closes each one and picks its tool from the
 * winding of its first entity, and the collected Circuits are returned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Torriro.Common;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	internal class TTFGlyphExtractor
	{
		private struct MAT2
		{
			[MarshalAs(UnmanagedType.Struct)]
			public FIXED eM11;

			[MarshalAs(UnmanagedType.Struct)]
			public FIXED eM12;

			[MarshalAs(UnmanagedType.Struct)]
			public FIXED eM21;

			[MarshalAs(UnmanagedType.Struct)]
			public FIXED eM22;
		}

		/// <summary>
		/// Win32 16.16 fixed-point number: value is the signed integer part, and fract is the
		/// fraction in 65536ths.
		/// </summary>
		private struct FIXED
		{
			public short fract;

			public short value;
		}

		private struct POINT
		{
			public int x;

			public int y;
		}

		private struct GLYPHMETRICS
		{
			public int gmBlackBoxX;

			public int gmBlackBoxY;

			[MarshalAs(UnmanagedType.Struct)]
			public POINT gmptGlyphOrigin;

			public short gmCellIncX;

			public short gmCellIncY;
		}

		private struct POINTFX
		{
			[MarshalAs(UnmanagedType.Struct)]
			public FIXED x;

			[MarshalAs(UnmanagedType.Struct)]
			public FIXED y;
		}

		/// <summary>
		/// Starts each contour in the outline buffer; cb is the byte length of the whole contour
		/// including this header, and pfxStart is its first point.
		/// </summary>
		private struct TTPOLYGONHEADER
		{
			public int cb;

			public int dwType;

			[MarshalAs(UnmanagedType.Struct)]
			public POINTFX pfxStart;
		}

		/// <summary>
		/// Precedes each run of cpfx points; wType tells line records from spline records.
		/// </summary>
		private struct TTPOLYCURVEHEADER
		{
			public short wType;

			public short cpfx;
		}

		[DllImport("gdi32.dll", EntryPoint = "GetGlyphOutlineW")]
		private static extern uint GetGlyphOutlineW(IntPtr hdc, uint uChar, uint uFormat, out GLYPHMETRICS lpgm, uint cbBuffer, IntPtr lpvBuffer, ref MAT2 lpmat2);

		[DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr objectHandle);

		/// <summary>
		/// fract is read as unsigned, so the fraction always adds: value -1 with fract 32768 gives
		/// -1 + 0.5 = -0.5.
		/// </summary>
		private static float FixedToReal(FIXED f)
		{
			return f.value + (ushort)f.fract / 65536f;
		}

		private static PointD FixedPtToReal(FIXED fx, FIXED fy)
		{
			return new PointD(FixedToReal(fx), FixedToReal(fy));
		}

		public static Circuits GetTTFGlyphCircuits(Font font, char c)
		{
			// A space returns null, not an empty Circuits.
			if (c == ' ')
			{
				return null;
			}
			// Platforms other than Win32NT have no gdi32, so the outline comes from GraphicsPath.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return GetGlyphCircuitsFromPath(font, c);
			}
			MAT2 lpmat = default(MAT2);
			lpmat.eM11.value = 1;
			lpmat.eM12.value = 0;
			lpmat.eM21.value = 0;
			lpmat.eM22.value = 1;
			lpmat.eM11.fract = 1;
			lpmat.eM12.fract = 1;
			lpmat.eM21.fract = 1;
			lpmat.eM22.fract = 1;
			Circuits circuits = new Circuits();
			Circuit circuit = null;
			using (Bitmap bitmap = new Bitmap(1, 1, PixelFormat.Format32bppArgb))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					IntPtr hdc = graphics.GetHdc();
					// The HFONT from ToHfont must be selected into this DC before GetGlyphOutlineW
					// is called, and is deleted with DeleteObject once the buffer has been read.
					IntPtr hFont = font.ToHfont();
					SelectObject(hdc, hFont);
					GLYPHMETRICS lpgm = default(GLYPHMETRICS);
					// Format 2 is GGO_NATIVE; with a zero-sized buffer the call only returns the
					// byte count the outline needs, which then sizes the unmanaged buffer.
					int bufferSize = (int)GetGlyphOutlineW(hdc, c, 2u, out lpgm, 0u, IntPtr.Zero, ref lpmat);
					IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
					try
					{
						uint result = GetGlyphOutlineW(hdc, c, 2u, out lpgm, (uint)bufferSize, buffer, ref lpmat);
						if (result <= 0)
						{
							throw new Exception("Could not retrieve glyph (GDI Error: 0x" + result.ToString("X") + ")");
						}
						int polygonHeaderSize = Marshal.SizeOf(typeof(TTPOLYGONHEADER));
						int curveHeaderSize = Marshal.SizeOf(typeof(TTPOLYCURVEHEADER));
						int pointSize = Marshal.SizeOf(typeof(POINTFX));
						int offset = 0;
						PointD[] splinePoints = new PointD[2];
						// Each pass reads one contour: a polygon header, then curve records until
						// the contour's cb bytes are used up, each record followed by its cpfx
						// points.
						while (offset < bufferSize)
						{
							TTPOLYGONHEADER polygonHeader = (TTPOLYGONHEADER)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(TTPOLYGONHEADER));
							PointD start = FixedPtToReal(polygonHeader.pfxStart.x, polygonHeader.pfxStart.y);
							circuit = new Circuit(new CMCBevelTool(BevelToolType.Normal), 0);
							circuit.PathStart(start);
							int polygonEnd = offset + polygonHeader.cb;
							offset += polygonHeaderSize;
							while (offset < polygonEnd)
							{
								TTPOLYCURVEHEADER curveHeader = (TTPOLYCURVEHEADER)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(TTPOLYCURVEHEADER));
								offset += curveHeaderSize;
								POINTFX[] points = new POINTFX[curveHeader.cpfx];
								for (int i = 0; i < curveHeader.cpfx; i++)
								{
									points[i] = (POINTFX)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(POINTFX));
									offset += pointSize;
								}
								// Type 1 records are straight lines: each point ends a line from
								// the previous point.
								if (curveHeader.wType == 1)
								{
									for (int j = 0; j < curveHeader.cpfx; j++)
									{
										PointD point = FixedPtToReal(points[j].x, points[j].y);
										circuit.PathLine(point);
									}
									continue;
								}
								// Other records are read as quadratic B-splines. Each point is a
								// control point, and between two consecutive controls the on-curve
								// point is their midpoint, so only the last segment ends on a real
								// point. With points A, B and C: segment 0 passes A and (A+B)/2,
								// and segment 1 passes B and C.
								int segmentCount = curveHeader.cpfx - 1;
								for (int k = 0; k < segmentCount; k++)
								{
									POINTFX current = points[k];
									POINTFX next = points[k + 1];
									PointD p1 = FixedPtToReal(current.x, current.y);
									PointD p2 = FixedPtToReal(next.x, next.y);
									if (k < segmentCount - 1)
									{
										p2.X = (p2.X + p1.X) / 2.0;
										p2.Y = (p2.Y + p1.Y) / 2.0;
									}
									splinePoints[0] = p1;
									splinePoints[1] = p2;
									circuit.PathSpline(splinePoints);
								}
							}
							AddContour(circuits, circuit);
						}
						DeleteObject(hFont);
						graphics.ReleaseHdc(hdc);
					}
					finally
					{
						Marshal.FreeHGlobal(buffer);
					}
				}
			}
			return circuits;
		}

		/// <summary>
		/// Closes the contour, sets its direction and chooses the tool from the first entity:
		/// counter-clockwise gets a Normal bevel and any other direction gets an InsideVee, before
		/// the circuit is added.
		/// </summary>
		private static void AddContour(Circuits circuits, Circuit circuit)
		{
			circuit.PathClose();
			circuit.SetDirection();
			if (circuit.Entities[0].Direction == CircuitEntityDirection.COUNTER_CLOCKWISE)
			{
				circuit.Tool = CMCTool.ToolFromBevelType(BevelType.Normal);
			}
			else
			{
				circuit.Tool = CMCTool.ToolFromBevelType(BevelType.InsideVee);
			}
			circuits.Add(circuit);
		}

		/// <summary>
		/// Without gdi32 (Mono) the outline comes from System.Drawing's own text path, turned so y
		/// runs up from the baseline as GetGlyphOutline gives it.
		/// </summary>
		private static Circuits GetGlyphCircuitsFromPath(Font font, char c)
		{
			Circuits circuits = new Circuits();
			using (GraphicsPath path = new GraphicsPath())
			{
				// The text is laid out at the origin with font.Size as the em size; a path with no
				// points returns the empty set.
				path.AddString(c.ToString(), font.FontFamily, (int)font.Style, font.Size, PointF.Empty, StringFormat.GenericTypographic);
				if (path.PointCount == 0)
				{
					return circuits;
				}
				// Ascent in path units, used to put the baseline at y = 0: with size 100, cell
				// ascent 1600 and em height 2000 it is 80, so a point 80 below the top maps to 0.
				float ascent = font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
				PointD[] points = Array.ConvertAll(path.PathPoints, p => new PointD(p.X, ascent - p.Y));
				byte[] types = path.PathTypes;
				Circuit circuit = null;
				for (int i = 0; i < points.Length; i++)
				{
					// Only the point-type bits are tested here; the close flag is checked
					// separately below.
					switch (types[i] & (byte)PathPointType.PathTypeMask)
					{
						case (byte)PathPointType.Start:
							circuit = new Circuit(new CMCBevelTool(BevelToolType.Normal), 0);
							circuit.PathStart(points[i]);
							break;
						case (byte)PathPointType.Line:
							circuit.PathLine(points[i]);
							break;
						default:
							// Anything else is read as a Bezier run of three points, two controls
							// and an end, so the index skips ahead by two.
							circuit.PathSpline(new[] { points[i], points[i + 1], points[i + 2] });
							i += 2;
							break;
					}
					// After a Bezier, i has moved to that run's end point, which is where the
					// CloseSubpath flag is read from.
					if ((types[i] & (byte)PathPointType.CloseSubpath) != 0)
					{
						AddContour(circuits, circuit);
					}
				}
			}
			return circuits;
		}
	}
}
