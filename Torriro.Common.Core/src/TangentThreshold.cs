/*
 * Declares a nested configuration type that exposes one shared instance and two fixed identifiers.
 */
namespace Torriro.Common.Core {
    using System;

	public abstract partial class Types {
		public partial class Config : MasterType
		{
			public partial class Ninety : MasterType {
				public partial class Master : MasterType {
					public partial class TangentThreshold : MasterType {
						
						/// <summary>
						/// Created once when the type initializes; unlike the identifiers it is not
						/// readonly, so it can be replaced.
						/// </summary>
						public static TangentThreshold instance = new TangentThreshold();
						public static readonly System.Guid guid = new Guid("428cbb9b-4cf2-4bcc-99ab-e78ce7e0f63f");
						/// <summary>
						/// A second fixed identifier, separate from the type's own guid.
						/// </summary>
						public static readonly System.Guid parentID = new Guid("248778b8-cf11-4c67-bdb7-113eabef71d7");
					}
				}
			}
		}
   }
}
