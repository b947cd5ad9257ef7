/*
 * Finds edges in a bitmap by convolving four copies of its pixels with Sobel kernels, which form
 * two pairs of opposite sign, turning each result black or white and summing the four into one
 * black-and-white image. Progress is reported five times, each with the same amount.
 */
using Torriro.Common;
using System.Drawing;
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Represents a tool for manipulating images.
    /// </summary>
    public class ImageFilter
    {
        /// <summary>
        /// Edge-detects the given bitmap.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="onProgress"></param>
		/// <param name="progressTotal"></param>
        /// <returns></returns>
		public static Bitmap SobelFilter(Bitmap source, IntEventHandler onProgress, int progressTotal)
		{
			RGBMatrix matrix = new RGBMatrix(source);
			RGBMatrix edgesH1 = new RGBMatrix(matrix);
			RGBMatrix edgesH2 = new RGBMatrix(matrix);
			RGBMatrix edgesV1 = new RGBMatrix(matrix);
			SquareMatrix mask = new SquareMatrix(3);

			// Each of the five progress reports sends this same fifth of progressTotal.
			int progressInterval = (int)(progressTotal / 5.0).ToInt();

			//horizontal mask
			mask.SetValues(new short[] {
				-1, -2, -1, 
				 0,  0,  0, 
				 1,  2,  1   });
			// The kernel sums to zero, so Convolve divides by 1 and adds 64. A pixel turns white
			// in Threshold(255) only if its weighted sum is at least 191: a step of 100 across the
			// weighted sides gives 4 × 100 + 64 = 464.
			matrix.Convolve(mask, 64);

			if (onProgress != null)
				onProgress(null, new IntEventArgs(progressInterval));

            // horizontal 2
			mask.SetValues(new short[] {
				1,  2,  1, 
				0,  0,  0, 
			   -1, -2, -1   });
			// The negated kernel catches edges whose change runs the other way, which the first
			// pass makes negative.
			edgesH1.Convolve(mask, 64);

			if (onProgress != null)
				onProgress(null, new IntEventArgs(progressInterval));

            //vertical mask
			mask.SetValues(new short[] {
               -1,  0,  1, 
			   -2,  0,  2, 
               -1,  0,  1   });
			edgesH2.Convolve(mask, 64);

			if (onProgress != null)
				onProgress(null, new IntEventArgs(progressInterval));

            // vertical 2
			mask.SetValues(new short[] {
                1,  0, -1, 
				2,  0, -2, 
				1,  0, -1});
			edgesV1.Convolve(mask, 64);

			if (onProgress != null)
				onProgress(null, new IntEventArgs(progressInterval));

            //threshold the result
			matrix.Threshold(255);
			edgesH1.Threshold(255);
			edgesH2.Threshold(255);
			edgesV1.Threshold(255);

            //mix the image with the result
			matrix.Add(edgesH1);
			// Sums can reach 1020 per channel. ToBitmap clamps them to 255, so a pixel that is
			// white in any pass stays white.
			matrix.Add(edgesH2);
			matrix.Add(edgesV1);

			if (onProgress != null)
				onProgress(null, new IntEventArgs(progressInterval));

            return matrix.ToBitmap();
		}
    }
}
