/*
 * Orders trace elements by Index, ascending by default. Any direction other than Ascending flips
 * the result, so for indexes 2 and 5 the comparer returns -1 when ascending and 1 otherwise. Equal
 * indexes compare as 0.
 */
using System;
using System.Collections.Generic;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceElementComparer : IComparer<TraceElement>
    {
        public SortDirection Direction { get; set; }

        public TraceElementComparer()
        {
            Direction = SortDirection.Ascending;
        }

        public TraceElementComparer(SortDirection direction)
        {
            Direction = direction;
        }

        public int Compare(TraceElement element1, TraceElement element2)
        {
            if (element1.Index < element2.Index)
            {
                if (Direction != SortDirection.Ascending)
                    return 1;

                return -1;
            }

            if (element1.Index > element2.Index)
            {
                if (Direction != SortDirection.Ascending)
                    return -1;

                return 1;
            }

            return 0;
        }
    }
}
