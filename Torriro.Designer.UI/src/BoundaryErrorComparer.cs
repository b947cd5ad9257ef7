/*
 * Orders BoundaryError items for sorting, first by Type and then by Value, with Down boundaries
 * ranked by descending Value and every other type ranked ascending.
 */
using System;
using System.Collections.Generic;
using static Torriro.Common.Project.DesignEngine.ConvertConfig;

namespace Torriro.Designer.UI
{
  public class BoundaryErrorComparer:IComparer<BoundaryError>
  {
    #region IComparer< BoundaryError > Members
    public int Compare( BoundaryError boundary1,BoundaryError boundary2 )
    {
          // Type decides first, so Value is only compared between boundaries of the same type.
          if (boundary1.Type < boundary2.Type)
          {
              return -1;
          }
          else if (boundary1.Type > boundary2.Type)
          {
              return 1;
          }

          if (boundary1.Value < boundary2.Value)
          {
              // The sign is flipped for Down: Down values 5 and 3 order as 5, then 3.
              if (boundary1.Type == BoundaryType.Down)
              {
                  return 1;
              }
              else
              {
                  return -1;
              }
          }
          else if (boundary1.Value > boundary2.Value)
          {
              if (boundary1.Type == BoundaryType.Down)
              {
                  return -1;
              }
              else
              {
                  return 1;
              }
          }

          // Same Type and equal Value.
          return 0;
    }
    #endregion 
  }
}
