/*
 * Plain data holder for one record in the recent-cuts log: the design and config names, the corner
 * count, and the actual versus default depths for openings and V-grooves. CutLogger writes each
 * property on its own labelled line.
 */
namespace Torriro.CutEngine.Business
{
    public class CutLogEntry
    {
        #region fields
        private string designName;
        private string cfgName;
        private int corners;
        private int cutDepth;
        private int defDepth;
        private int vgCutDepth;
        private int vgDefDepth;
        #endregion 

        #region property accessors 
        public string DesignName
        {
            get { return this.designName;}
            set { this.designName = value;}
        }
        public string CfgName
        {
            get { return this.cfgName;}
            set { this.cfgName = value;}
        }
        public int Corners
        {
            get { return this.corners;}
            set { this.corners = value;}
        }
        public int CutDepth
        {
            get { return this.cutDepth;}
            set { this.cutDepth = value;}
        }
        public int DefDepth
        {
            get { return this.defDepth;}
            set { this.defDepth = value;}
        }
        public int VgCutDepth
        {
            get { return this.vgCutDepth;}
            set { this.vgCutDepth = value;}
        }
        public int VgDefDepth
        {
            get { return this.vgDefDepth;}
            set { this.vgDefDepth = value;}
        }
        #endregion 

        #region construction
        /// <summary>
        /// Names start as empty strings rather than null, and CutLogger's quoting turns them into
        /// an empty value after the label. All counts and depths start at 0.
        /// </summary>
        public CutLogEntry()
        {
            this.designName = "";
            this.cfgName = "";
            this.corners = 0;
            this.cutDepth = 0;
            this.defDepth = 0;
            this.vgCutDepth = 0;
            this.vgDefDepth = 0;
        }
        #endregion 
    }
}
