using System;
using System.Drawing;

namespace Torriro.Common.Controls {
	/// <summary>
	/// One row of a WizRecordList: per-column values, the record it represents, an optional cache
	/// object and thumbnail, and the bounds it was last laid out at.
	/// </summary>
	public class WizRecordListItem : IDisposable {
		public WizRecordListItem() {
			dataItem = null;
			record = null;
			cacheItem = null;
			thumbnail = null;
		}

		/// <summary>
		/// No argument is checked or copied; the array and image are held by reference, so later
		/// changes by the caller show through.
		/// </summary>
		public WizRecordListItem(WizRecordListDataItem[] dataItem, object record, object cacheItem, Image thumbnail) {
			this.dataItem = dataItem;
			this.record = record;
			this.cacheItem = cacheItem;
			this.thumbnail = thumbnail;
		}

		public WizRecordListItem(WizRecordListDataItem[] dataItem, object record, object cacheItem) : this(dataItem, record, cacheItem, null) { }

		public WizRecordListItem(WizRecordListDataItem[] dataItem, object record, Image thumbnail) : this(dataItem, record, null, thumbnail) { }

		public WizRecordListItem(WizRecordListDataItem[] dataItem, object record) : this(dataItem, record, null, null) { }

		/// <summary>
		/// Only drops the parent link; the thumbnail is left for the owner of the image to dispose.
		/// </summary>
		public virtual void Dispose() {
			parent = null;
		}

		private bool enabled = true;

		/// <summary>
		/// Gets or sets the enabled state of the item.
		/// </summary>
		public bool Enabled {
			get { return enabled; }
			set { enabled = value; }
		}

		private WizRecordListDataItem[] dataItem;

		/// <summary>
		/// Gets or sets an array containing all the items (columns) for this record.
		/// </summary>
		public WizRecordListDataItem[] DataItem {
			get { return dataItem; }
			set { dataItem = value; }
		}

		private object record;

		/// <summary>
		/// Gets or sets the associated record.
		/// </summary>
		public object Record {
			get { return record; }
			set { record = value; }
		}

		private object cacheItem;

		/// <summary>
		/// Gets or sets the cache item.
		/// </summary>
		public object CacheItem {
			get { return cacheItem; }
			set { cacheItem = value; }
		}

		private Image thumbnail;

		/// <summary>
		/// Gets or sets the thumbnail.
		/// </summary>
		public Image Thumbnail {
			get { return thumbnail; }
			set { thumbnail = value; }
		}

		private WizRecordList parent;

		/// <summary>
		/// Gets or sets the parent WizRecordList control for this item.
		/// </summary>
		public WizRecordList Parent {
			get { return parent; }
			set { parent = value; }
		}

		private Rectangle bounds;

		/// <summary>
		/// Gets or sets the bounds.
		/// </summary>
		public Rectangle Bounds {
			get { return bounds; }
			set { bounds = value; }
		}
	}
}
