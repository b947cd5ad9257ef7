// Event arguments that carry one value, and their handlers. A handler may set Value to answer
// the sender.
using System;
using System.Drawing;

namespace Torriro.Common
{
	public delegate void IntEventHandler(object sender, IntEventArgs e);
	public delegate void BoolEventHandler(object sender, BoolEventArgs e);
	public delegate void StringEventHandler(object sender, StringEventArgs e);
	public delegate void SizeEventHandler(object sender, SizeEventArgs e);

	public class IntEventArgs : EventArgs
	{
		public int Value;

		public IntEventArgs(int value)
		{
			Value = value;
		}
	}

	public class BoolEventArgs : EventArgs
	{
		public bool Value;

		/// <summary>
		/// Value stays false until a handler sets it.
		/// </summary>
		public BoolEventArgs() { }

		public BoolEventArgs(bool value)
		{
			Value = value;
		}
	}

	public class StringEventArgs : EventArgs
	{
		/// <summary>
		/// A public field, so a handler can replace the array to answer the sender. A call with no
		/// arguments gives an empty array.
		/// </summary>
		public string[] Value;

		public StringEventArgs(params string[] value)
		{
			Value = value;
		}
	}

	public class SizeEventArgs : EventArgs
	{
		public SizeF Value;

		public SizeEventArgs(SizeF value)
		{
			Value = value;
		}
	}
}
