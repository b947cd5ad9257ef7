/*
 * An asset record fixed to the path project type that also carries a string of path data.
 */
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    public class PathProjectRec : AssetRec
    {
        public string PathData
        {
            get { return pathData; }
            set { pathData = value; }
        }

        private string pathData = string.Empty;

        public PathProjectRec()
        {
            AssetTypeID = Types.Project.Path.guid;
        }

        /// <summary>
        /// Base asset fields come over through UpdateFromAsset, and pathData is copied separately.
        /// </summary>
        public PathProjectRec Clone()
        {
            var path = new PathProjectRec();
            path.UpdateFromAsset(this);
            path.pathData = pathData;
            return path;
        }
    }
}
