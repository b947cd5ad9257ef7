/*
 * Builds 3×3 edge-detection kernels; each factory returns a new ConvMatrix with divisor 1, filled
 * as CM[column, row], the same order in which the panel's convolution reads it.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Torriro.Common.Project.RenderEngine
{
    public class EdgeDetections
    {
        /// <summary>
        ///    -1  0  1
        ///    -2  0  2
        ///    -1  0  1
        /// </summary>
        public static ConvMatrix EdgeDetect_Sobel3X3_DX()
        {
            // Each row of the summary reads left to right, so CM[2, 1] is the right cell of the
            // middle row.
            ConvMatrix CM = new ConvMatrix(3, 1);

            CM[0, 0] = -1;
            CM[1, 0] = 0;
            CM[2, 0] = 1;
            CM[0, 1] = -2;
            CM[1, 1] = 0;
            CM[2, 1] = 2;
            CM[0, 2] = -1;
            CM[1, 2] = 0;
            CM[2, 2] = 1;

            return CM;
        }

        /// <summary>
        /// One Directional
        ///    1  2  1
        ///    0  0  0
        ///    -1 -2 -1
        /// </summary>
        public static ConvMatrix EdgeDetect_Sobel3X3_DY()
        {
            ConvMatrix CM = new ConvMatrix(3, 1);

            CM[0, 0] = 1;
            CM[1, 0] = 2;
            CM[2, 0] = 1;
            CM[0, 1] = 0;
            CM[1, 1] = 0;
            CM[2, 1] = 0;
            CM[0, 2] = -1;
            CM[1, 2] = -2;
            CM[2, 2] = -1;

            return CM;
        }

        /// <summary>
        /// Combines DX and DY
        /// </summary>
        public static ConvMatrix EdgeDetect_Sobel3X3_DXDY()
        {
            // Starts from the DX kernel and replaces the top and bottom of the middle column,
            // giving rows -1 2 1, -2 0 2, -1 -2 1.
            ConvMatrix CM = EdgeDetect_Sobel3X3_DX();

            CM[1, 0] = 2;
            CM[1, 2] = -2;
            return CM;
        }

        /// <summary>
        /// All Directions
        ///    -1 -1 -1 
        ///    -1  9 -1 
        ///    -1 -1 -1 
        /// </summary>
        public static ConvMatrix EdgeDetectAll()
        {
            ConvMatrix CM = new ConvMatrix(3, 1);

            // Every cell becomes -1 before the centre is set to 9, so the weights sum to 1 and a
            // flat area keeps its value.
            CM.SetAll(-1);

            CM[1, 1] = 9;

            return CM;
        }
    }
}
