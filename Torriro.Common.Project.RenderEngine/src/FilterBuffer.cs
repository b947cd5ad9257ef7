/*
 * Keeps a sliding window of N consecutive bitmap rows, copied out as colour arrays. A convolution
 * can therefore read the original pixels around the row it writes, even after rows of the same
 * bitmap have been overwritten. The indexer takes a column and a window row from 0 to N-1.
 */
using System.Collections;
using System.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    public class FilterBuffer
    {
        public Color this[int col, int row]
        {
            get
            {
                Color[] theRow = (Color[])lines[row];
                return theRow[col];
            }
            set
            {
                Color[] theRow = (Color[])lines[row];
                theRow[col] = value;
            }
        }

        int numLines;
        int NextRow;
        Bitmap b;
        ArrayList lines;

        public FilterBuffer(int N, Bitmap bmp)
        {
            numLines = N;
            b = bmp;

            lines = new ArrayList(N);

            for (int i = 0; i < N; i++)
            {
                Color[] aLine = new Color[b.Width];

                for (int j = 0; j < b.Width; j++)
                {
                    aLine[j] = b.GetPixel(j, i);
                }
                lines.Add(aLine);
            }

            // The window starts at rows 0 to N-1, so N is the next row to load; past the bitmap's
            // bottom, Roll stops changing the window.
            NextRow = N;
        }
        public void Roll()
        {
            if (NextRow < b.Height)
            {
                lines.Remove(lines[0]);

                Color[] aLine = new Color[b.Width];

                for (int j = 0; j < b.Width; j++)
                {
                    aLine[j] = b.GetPixel(j, NextRow);
                }

                lines.Add(aLine);
            }
            NextRow++;
        }
    }
}
