// Settings: base of every settings block. A block is its XML, stored in the local database's
// "Settings" collection as a SettingsPoco under its master type and the entity (business, store or
// user) it belongs to, the rows Torriro.Migrate copies from the old store.
namespace Torriro.Common.Business
{
	using System;
	using LiteDB;
	using Torriro.Common.Core;

	public abstract class Settings
	{
		/// <summary>
		/// The kind of settings block; each subclass sets it in its constructor.
		/// </summary>
		protected MasterType masterType;

		/// <summary>
		/// The stored row last loaded or saved; null makes the next save look the row up again.
		/// </summary>
		protected Guid? settingsID = null;

		public abstract string XML { get; set; }

		public abstract void SetToDefaults();

		internal static ILiteCollection<SettingsPoco> GetCollection()
		{
			try
			{
				return CommonGlobals.DB?.GetCollection<SettingsPoco>("Settings");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Without an entity the block of this master type is found whatever entity it was saved
		/// under.
		/// </summary>
		private SettingsPoco Find(ILiteCollection<SettingsPoco> collection, Guid? entityID)
		{
			Guid typeID = masterType.Guid;
			if (entityID.HasValue)
			{
				Guid id = entityID.Value;
				return collection.FindOne(s => s.MasterTypeId == typeID && s.EntityId == id);
			}
			return collection.FindOne(s => s.MasterTypeId == typeID);
		}

		public bool Load()
		{
			return LoadEntity(null);
		}

		public bool Load(Guid entityID)
		{
			return LoadEntity(entityID);
		}

		/// <summary>
		/// False, with the fields left as they are, when nothing is stored.
		/// </summary>
		private bool LoadEntity(Guid? entityID)
		{
			var collection = GetCollection();
			SettingsPoco data = collection == null ? null : Find(collection, entityID);
			if (data == null)
				return false;

			settingsID = data.Id;
			XML = data.Xml;
			return true;
		}

		public void Save()
		{
			SaveEntity(null);
		}

		public void Save(Guid entityID)
		{
			SaveEntity(entityID);
		}

		/// <summary>
		/// Updates the stored row of this block, or adds one under the entity given, the current
		/// business otherwise.
		/// </summary>
		private void SaveEntity(Guid? entityID)
		{
			var collection = GetCollection();
			if (collection == null)
				return;

			SettingsPoco data = settingsID.HasValue ? collection.FindById(settingsID.Value) : null;
			if (data == null || (entityID.HasValue && data.EntityId != entityID.Value))
				data = Find(collection, entityID);

			if (data == null)
			{
				data = new SettingsPoco();
				data.Id = Guid.NewGuid();
				data.EntityId = entityID ?? CommonGlobals.CurrentBusinessSpaceID;
				data.MasterTypeId = masterType.Guid;
			}
			data.Xml = XML;
			data.UpdateDt = DateTime.Now;
			collection.Upsert(data);
			settingsID = data.Id;
		}
	}
}
