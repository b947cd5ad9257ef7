/*
 * Enumerations for customer list sort columns and server connection modes, each with explicit
 * numeric values.
 */
using Torriro.Common.Core;
using System.Data.SqlTypes;

namespace Torriro.Common.Business
{
	#region "All Enums"
    public enum CustomerSortBy { Last = 0, First = 1, Company = 2, Phone = 3, City = 4, State = 5, Zip = 6, Country = 7, Email = 8, CreatedDate = 9 };
		
	public enum ServerConnectMode {Unknown=0, Full = 1, ClientOnly = 2};
	#endregion
	
  
}
