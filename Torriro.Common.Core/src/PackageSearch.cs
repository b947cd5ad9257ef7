/*
 * Plain holder for a search type and the start and end strings of a range, set through the
 * constructor or the public setters.
 */
namespace Torriro.Common.Core
{
    public class PackageSearch
    {
        public SearchType SearchType { get; set; }
        public string RangeStart { get; set; }
        public string RangeEnd { get; set; }

        public PackageSearch(SearchType searchType, string rangeStart, string rangeEnd)
        {
            SearchType = searchType;
            RangeStart = rangeStart;
            RangeEnd = rangeEnd;
        }
    }
}
