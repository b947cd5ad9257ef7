using Torriro.Common;
using System;
using System.Drawing;
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Represents the RGB value of a pixel.
    /// </summary>
    public struct RGBPixel
    {
        /// <summary>
        /// Channels are floats, so convolution results can fall below 0 or go above 255. They are
        /// clamped only when converted back in ToBitmap.
        /// </summary>
        float red;
        float green;
        float blue;
        /// <summary>
        /// Gets or sets the red value.
        /// </summary>
        public float Red
        {
            get { return red; }
            set { red = value;}
        }
        /// <summary>
        /// Gets or sets the green value.
        /// </summary>
        public float Green
        {
            get { return green; }
            set { green = value; }
        }
        /// <summary>
        /// Gets or sets the blue value.
        /// </summary>
        public float Blue
        {
            get { return blue; }
            set { blue = value; }
        }
        /// <summary>
        /// Sets the value of the pixel.
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        public void SetValue(float red, float green, float blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }
    }
    /// <summary>
    /// Represents a matrix of RGB values.
    /// </summary>
    public class RGBMatrix
    {
        /// <summary>
        /// The array is indexed [x, y]: the first index runs across the width, the second down the
        /// height.
        /// </summary>
        RGBPixel[,] values;
        Size size;
        /// <summary>
        /// Gets or sets the pixel data.
        /// </summary>
        public RGBPixel[,] Values
        {
            get { return values; }
            set { values = value; }
        }
        /// <summary>
        /// Gets the width.
        /// </summary>
        public int Width
        {
            get { return size.Width; }
        }
        /// <summary>
        /// Gets the height.
        /// </summary>
        public int Height
        {
            get { return size.Height; }
        }
        /// <summary>
        /// Creates an instance of RGBMatrix from another RGBMatrix.
        /// </summary>
        /// <param name="input"></param>
        public RGBMatrix(RGBMatrix input)
        {
            // With setSize true, a new array is allocated, so the copy does not share pixel
            // storage with the input.
            this.LoadArray(input, true);
        }
        /// <summary>
        /// Creates an instance of RGBMatrix a Bitmap.
        /// </summary>
        /// <param name="bmp"></param>
        public RGBMatrix(Bitmap bmp)
        {
            this.LoadBitmap(bmp);
        }
        /// <summary>
        /// Creates an instance of RGBMatrix with a given matrix size.
        /// </summary>
        /// <param name="size"></param>
        public RGBMatrix(Size size)
        {
            this.SetSize(size);
        }
        /// <summary>
        /// Copies the specified values from a RGBMatrix instance to the current instance.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="setSize"></param>
        public void LoadArray(RGBMatrix input, bool setSize)
        {
            if (setSize)
                this.SetSize(input.size);

            // The loop bounds come from input, so when setSize is false the input must be no
            // larger than this matrix.
            for (int x = 0; x < input.Width; x++)
                for (int y = 0; y < input.Height; y++)
                {
                    values[x,y].Red = input.values[x,y].Red;
                    values[x,y].Green = input.values[x,y].Green;
                    values[x,y].Blue = input.values[x,y].Blue;
                }
        }
        /// <summary>
        /// Defines a new matrix for the image.
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(Size size)
        {
            // This replaces the array; every pixel starts at 0, 0, 0.
            values = new RGBPixel[size.Width, size.Height];
            this.size = size;
        }
        /// <summary>
        /// Copies the RGB values of a Bitmap to the RGBMatrix.
        /// </summary>
        /// <param name="bmp"></param>
        public void LoadBitmap(Bitmap bmp)
        {
            // The size is set first so the array matches the bitmap's dimensions before any pixel
            // is read.
            SetSize(bmp.Size);
            LockableBitmap lockBmp = new LockableBitmap(bmp);
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                {
                    // Only R, G and B are kept; alpha is dropped.
                    Color clr = lockBmp.Pixel[x, y];
                    values[x,y].Red = clr.R;
                    values[x,y].Green = clr.G;
                    values[x,y].Blue = clr.B;
                }

            lockBmp.Dispose();
        }
        /// <summary>
        /// Converts the RGB values of the matrix into a Bitmap.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Bitmap ToBitmap()
        {
            Bitmap result = new Bitmap(size.Width, size.Height);

            LockableBitmap lockBmp = new LockableBitmap(result);
            // Channels are truncated to int and then clamped to 0..255; for example, 300.7 becomes
            // 300 and then 255, and -12.4 becomes -12 and then 0.
            for (int x = 0; x < result.Width; x++)
                for (int y = 0; y < result.Height; y++)
                    lockBmp.Pixel[x,y] = GetBoundedColor((int)values[x,y].Red, (int)values[x,y].Green, (int)values[x,y].Blue);

            // The bitmap returned by Flush is what the caller gets.
            Bitmap newBmp = lockBmp.Flush();

            lockBmp.Dispose();

            return newBmp;
        }
        /// <summary>
        /// Adds a specified matrix to the current RGBMatrix.
        /// </summary>
        /// <param name="matrix"></param>
        public void Add(RGBMatrix matrix)
        {
            // The outer one-pixel border is skipped, matching Convolve. The other matrix must be
            // at least this size, and the sums are not clamped here.
            for (int i = 1; i < size.Height - 1; i++)
                for (int j = 1; j < size.Width - 1; j++)
                {
                    values[j, i].Red += matrix.values[j, i].Red;
                    values[j, i].Green += matrix.values[j, i].Green;
                    values[j, i].Blue += matrix.values[j, i].Blue;
                }
        }
        /// <summary>
        /// Convolves the matrix with a given convolution kernel.
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="bias"></param>
        public void Convolve(SquareMatrix mask, int bias)
        {
            //create a matrix for the results
            RGBMatrix mat = new RGBMatrix(size);

            //calculate the coefficient of the mask
            int coefficient = 0;
            // The coefficient is the sum of the 3x3 entries. The Sobel masks sum to 0, so it
            // becomes 1 and the weighted sum is used unscaled.
            for (int s = 0; s <= 2; s++)
                for (int t = 0; t <= 2; t++)
                    coefficient += mask[t, s];

            if (coefficient == 0)
                coefficient = 1;

            //calculate the convolved value for each matrix value
            float tempR, tempG, tempB;
            tempR = tempG = tempB = 0;

            // Border pixels are skipped so the 3x3 window stays in range. In the result matrix
            // they remain 0 and are copied back as 0.
            for (int i = 1; i < size.Height - 1; i++)
                for (int j = 1; j < size.Width - 1; j++)
                {
                    tempR = tempG = tempB = 0;

                    // mask[t, s] is paired with the pixel at x offset t - 1 and y offset s - 1, so
                    // the window is centered only for a size-3 mask.
                    for (int s = 0; s < mask.Size; s++)
                        for (int t = 0; t < mask.Size; t++)
                        {
                            tempR += values[j + t - 1, i + s - 1].Red * mask[t, s];
                            tempG += values[j + t - 1, i + s - 1].Green * mask[t, s];
                            tempB += values[j + t - 1, i + s - 1].Blue * mask[t, s];
                        }
                    // For example, a weighted sum of -40 with coefficient 1 and bias 64 stores 24.
                    mat.Values[j, i].SetValue(tempR / coefficient + bias, tempG / coefficient + bias, tempB / coefficient + bias);
                }

            //replace the current matrix with the results
            LoadArray(mat, false);
        }
        /// <summary>
        /// Converts any pixels with any RGB value over a certain amount
        /// to white, while converting all other pixels to black.
        /// </summary>
        /// <param name="min">The minimum value a pixel must have in its RGB to be converted to white.</param>
        public void Threshold(int min)
        {
            RGBPixel value;

            // Every pixel, border included, becomes pure white or pure black.
            for (int i = 0; i < size.Height; i++)
                for (int j = 0; j < size.Width; j++)
                {
                    value = values[j, i];
                    // A single channel at or above min is enough to make the pixel white.
                    if (value.Red >= min || value.Green >= min || value.Blue >= min)
                        values[j, i].SetValue(255, 255, 255);
                    else
                        values[j, i].SetValue(0, 0, 0);
                }
        }
        /// <summary>
        /// Returns a Color of a pixel whose RGB values are checked to be in valid range.
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns></returns>
        Color GetBoundedColor(int red, int green, int blue)
        {
            // This clamps each channel to 0..255, because Color.FromArgb rejects values outside
            // that range.
            red = Math.Min(Math.Max(0, red), 255);
            green = Math.Min(Math.Max(0, green), 255);
            blue = Math.Min(Math.Max(0, blue), 255);

            return Color.FromArgb(red, green, blue);
        }
    }
}
