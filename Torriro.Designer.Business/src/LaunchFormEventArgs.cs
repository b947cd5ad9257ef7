/*
 * Event data carrying a launch type, a project asset and a quantity, all set by the constructor
 * and changeable afterwards.
 */
using Torriro.Common.Business;
using System;

namespace Torriro.Designer.Business
{
	public class LaunchFormEventArgs : EventArgs
	{
		#region Interface

		private LaunchType type;
		public LaunchType Type
		{
			get { return type; }
			set { type = value; }
		}

		private AssetRec project;
		public AssetRec Project
		{
			get { return project; }
			set { project = value; }
		}

		private int quantity;
		public int Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}

		/// <summary>
		/// None of the arguments is checked.
		/// </summary>
		public LaunchFormEventArgs(LaunchType type, AssetRec project, int quantity)
		{
			this.type = type;
			this.project = project;
			this.quantity = quantity;
		}

		#endregion
	}
}
