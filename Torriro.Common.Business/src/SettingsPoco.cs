//Plain old C# object... to database, mostly for LiteDB
namespace Torriro.Common.Business
{
	using System;
	using Torriro.Common.Core;


	/// <summary>
	/// Flat storage row for a settings object: the owning entity, its master type, the serialized
	/// XML and an update time.
	/// </summary>
	public class SettingsPoco
    {
        public Guid Id { get; set; } 
        public Guid EntityId { get; set; }
        public Guid MasterTypeId { get; set; }
        public string Xml { get; set; }
        public DateTime? UpdateDt { get; set; }


		/// <summary>
		/// Starts every Guid as empty and the XML as an empty string; only UpdateDt is left null.
		/// </summary>
		public SettingsPoco()
		{
			this.Id = Guid.Empty;
			this.EntityId = Guid.Empty;
			this.MasterTypeId = Guid.Empty;
			this.Xml = string.Empty;
			this.UpdateDt = null;
		}


	}
}
