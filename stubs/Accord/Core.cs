// Stand-in for the Accord core types the code uses: integer and float points and ranges.
namespace Accord
{
	public struct IntPoint
	{
		public int X;
		public int Y;

		public IntPoint(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public struct Point
	{
		public float X;
		public float Y;

		public Point(float x, float y)
		{
			X = x;
			Y = y;
		}
	}

	public struct Range
	{
		public float Min;
		public float Max;

		public Range(float min, float max)
		{
			Min = min;
			Max = max;
		}
	}

	public struct IntRange
	{
		public int Min;
		public int Max;

		public IntRange(int min, int max)
		{
			Min = min;
			Max = max;
		}
	}
}
