namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Describes a square array.
    /// </summary>
    public class SquareMatrix
    {
        /// <summary>
        /// The array is indexed [x, y], the same way as the mask lookup in RGBMatrix.Convolve.
        /// </summary>
        short[,] data;
        int size;

        /// <summary>
        /// Creates a new instance of SquareMatrix.
        /// </summary>
        /// <param name="size"></param>
        public SquareMatrix(int size)
        {
            data = new short[size, size];
            this.size = size;
        }

        /// <summary>
        /// Sets the values of the array.
        /// </summary>
        /// <param name="values"></param>
        public void SetValues(short[] values)
        {
            // A length that does not equal size * size is ignored, and the previous values are
            // kept.
            if (values.Length != size * size)
                return;

            // values[i] goes to data[i / size, i % size]; for a 3x3 matrix, values[1] lands in
            // data[0, 1]. Each written group of three therefore shares one first index, which
            // Convolve treats as the x offset.
            int x = 0, y = 0;
            for (int i = 0; i < values.Length; i++)
            {
                data[x, y] = values[i];
                y = (y + 1) % size;
                if (y == 0)
                    x++;
            }
        }

        /// <summary>
        /// Returns the values of the specified array row in a 1-dimensional array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public short[] GetRow(int index)
        {
            // The first index is held fixed while the second varies.
            short[] output = new short[size];
            for (int i = 0; i < size; i++)
                output[i] = data[index, i];
            return output;
        }

        /// <summary>
        /// Returns the values of the specified array column in a 1-dimensional array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public short[] GetCol(int index)
        {
            short[] output = new short[size];
            for (int i = 0; i < size; i++)
                output[i] = data[i, index];
            return output;
        }

        /// <summary>
        /// Sets the values of the specified array row from a given 1-dimensional array.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="values"></param>
        public void SetRow(int index, short[] values)
        {
            if (values.Length != size)
                return;

            // A length that does not equal size has already returned, so no partial write happens.
            for (int i = 0; i < size; i++)
                data[index, i] = values[i];
        }

        /// <summary>
        /// Sets the values of the specified array column from a given 1-dimensional array.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="values"></param>
        public void GetCol(int index, short[] values)
        {
            // This overload writes values into data[i, index], and a wrong length is ignored.
            if (values.Length != size)
                return;

            for (int i = 0; i < size; i++)
                data[i, index] = values[i];
        }

        /// <summary>
        /// Gets or sets the value at the specified position.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public short this[int x, int y]
        {
            get { return data[x, y]; }
            set { data[x, y] = value; }
        }

        /// <summary>
        /// Gets or sets the size of the array.
        /// </summary>
        public int Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        /// <summary>
        /// Returns the calculated coefficient for the matrix.
        /// </summary>
        public int Coefficient
        {
            get
            {
                // A sum of zero becomes 1 so that callers can divide by the result.
                int total = 0;
                for (int x = 0; x < size; x++)
                    for (int y = 0; y < size; y++)
                        total += data[x, y];

                if (total == 0)
                    total = 1;

                return total;
            }
        }
    }
}
