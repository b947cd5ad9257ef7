/*
 * A list entry that pairs display text and a value object (an AssetRec in KineticAssetListControl)
 * with the Current and TotalAdded counters, both starting at 0. The owning control sets and reads
 * its Bounds and Selected state during layout and painting. The entry finds its own position by
 * asking its parent. Dispose only drops the parent reference.
 */
using System;
using Torriro.Common.Controls;
using Torriro.Common.Business;
using System.Drawing;

namespace Torriro.CutEngine.UI
{
	public class KineticAssetListItem : IKineticListItem, IDisposable
	{

		#region Private Fields

		private KineticListControl parent;
		private Rectangle bounds;

		private string text;
		private object itemValue;
		private bool selected;
		private bool enabled = true;
		private int current;
		private int totalAdded;

		#endregion

		#region Construction

		public KineticAssetListItem()
		{
			this.Current = 0;
		}

		public KineticAssetListItem(KineticListControl parent, string text, object value)
			: this()
		{
			this.parent = parent;
			this.text = text;
			this.itemValue = value;
			this.totalAdded = 0;
		}

		public virtual void Dispose()
		{
			parent = null;
		}

		#endregion
		#region IKineticListItem Members

		public KineticListControl Parent
		{
			get { return this.parent; }
			set { this.parent = value; }
		}

		public Rectangle Bounds
		{
			get { return this.bounds; }
			set { this.bounds = value; }
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public object Value
		{
			get { return this.itemValue; }
			set { this.itemValue = value; }
		}

		public bool Selected
		{
			get { return this.selected; }
			set { this.selected = value; }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}
		/// <summary>
		/// Reads the Image of Value treated as an AssetRec.
		/// </summary>
		public Image Thumbnail
		{ get { return (this.itemValue as AssetRec).Image; } }

        public int Current
        {
            get { return current; }
            set { current = value; }
        }

        public int TotalAdded
        {
            get { return totalAdded; }
            set { totalAdded = value; }
        }

		#endregion

		#region Public Members

		internal void UpdateItemInfo()
		{
		}

		#endregion

		#region IKineticListItem Members

		/// <summary>
		/// Gives -1 when there is no parent, for example after Dispose; otherwise it gives the
		/// parent's IndexOf for this entry.
		/// </summary>
		public int Index
		{
			get
			{
				int pos = -1;

				// Retrieve the index from the parent list
				if (parent != null)
					pos = parent.IndexOf(this);

				// Return result
				return pos;
			}
		}

		#endregion
	}
}
