using System.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Square integer kernel, Size x Size, indexed as [column, row]. Center = (Size-1)/2, so Size 3
    /// gives Center 1.
    /// </summary>
    public class ConvMatrix
    {
        private int _Size;
        public int Size
        {
            get { return _Size; }
        }

        private int _Center;
        public int Center
        {
            get
            {
                return _Center;
            }
        }

        public int this[int x, int y]
        {
            get
            {
                return matrixData[x, y];
            }
            set
            {
                matrixData[x, y] = value;
            }
        }

        /// <summary>
        /// Divisor is kept but never read in the shown code.
        /// </summary>
        int Divisor;

        int[,] matrixData;

        public ConvMatrix(int size, int divisor)
        {
            _Size = size;
            _Center = (_Size - 1) / 2;
            Divisor = divisor;

            // Fields start at zero; SetAll(0) sets that explicitly.
            matrixData = new int[_Size, _Size];
            SetAll(0);
        }

        /// <summary>
        /// Set entire convolution matrix to same value
        /// </summary>
        public void SetAll(int newVal)
        {
            for (int i = 0; i < _Size; i++)
            {
                for (int j = 0; j < _Size; j++)
                {
                    matrixData[j, i] = newVal;
                }
            }
        }

        /// <summary>
        /// Set conv matrix to identity matrix, that is, everything is 0 except
        /// exact center pixel which is set to 1
        /// </summary>
        public void MakeIdentity()
        {
            this.SetAll(0);
            matrixData[_Center, _Center] = 1;
        }
    }
}
