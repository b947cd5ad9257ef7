// SortDirection: the order of a sorted list, under each of the names the callers use.
namespace Torriro.Common
{
	public enum SortDirection
	{
		Ascending,
		Descending,
		Ascend = Ascending,
		Back = Descending
	}
}
