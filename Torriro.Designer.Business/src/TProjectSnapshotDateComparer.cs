/*
 * Orders records for sorting by the insert timestamp of project snapshot records, in the direction
 * held in the public field. Records that are not snapshots sort before all snapshots when
 * ascending and after them otherwise, and undated snapshots sit the same way relative to dated
 * ones.
 */
using System;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Business;

namespace Torriro.Designer.Business
{
    public class TProjectSnapshotDateComparer : IComparer<TRMSBaseRec>
    {
        /// <summary>
        /// The parameterless constructor leaves this at the enum's default value unless it is set
        /// afterwards.
        /// </summary>
        public SortDirection dir;

        public TProjectSnapshotDateComparer()
        {

        }

        public TProjectSnapshotDateComparer(SortDirection direction)
        {
            dir = direction;
        }

        int IComparer<TRMSBaseRec>.Compare(TRMSBaseRec rec1, TRMSBaseRec rec2)
        {
            // A null record, or one that is not a snapshot, becomes null here and is handled by
            // the null branches below.
            TProjectSnapshotRec s1 = rec1 as TProjectSnapshotRec;
            TProjectSnapshotRec s2 = rec2 as TProjectSnapshotRec;

            if (s1 == null && s2 == null)
            {
                return 0;
            }
            else if (s1 == null && s2 != null)
            {
                // Any direction other than Ascending is treated as descending.
                if (dir == SortDirection.Ascending)
                    return -1;
                return 1;

            }
            else if (s1 != null && s2 == null)
            {
                if (dir == SortDirection.Ascending)
                    return 1;
                return -1;
            }

            if (!s1.InsertDT.HasValue && !s2.InsertDT.HasValue)
                return 0;
            if (!s1.InsertDT.HasValue && s2.InsertDT.HasValue)
            {
                if (dir == SortDirection.Ascending)
                    return -1;
                return 1;
            }
            if (s1.InsertDT.HasValue && !s2.InsertDT.HasValue)
            {
                if (dir == SortDirection.Ascending)
                    return 1;
                return -1;
            }

            // Descending swaps the arguments, so an earlier s1 gives a negative result ascending
            // and a positive one descending, which puts the later snapshot first.
            if (dir == SortDirection.Ascending)
                return (DateTime.Compare((DateTime)s1.InsertDT, (DateTime)s2.InsertDT));
            return (DateTime.Compare((DateTime)s2.InsertDT, (DateTime)s1.InsertDT));
        }
    }
}
