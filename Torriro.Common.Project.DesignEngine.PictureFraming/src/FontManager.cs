using System.Collections.Generic;

using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// This class is used to Load fonts for use in TR50.
    /// </summary>
    public class FontManager
    {

        #region Class Vars //
        // List of fonts as LetterMatOpening -- a decendant of MatOpening for letters
        private List<LetterMatOpening> fontList;
        public List<LetterMatOpening> FontList
        {
            get { return this.fontList; }
        }
        #endregion

        #region Class Functions //

        //Private object
        static readonly FontManager instance = new FontManager();
        /// <summary>
        /// Private so that the only instance is the static one handed out by GetHelper; every
        /// caller shares the same font list.
        /// </summary>
        private FontManager()
        {
            fontList = new List<LetterMatOpening>();
        }

        public static FontManager GetHelper()
        {
            return instance;
        }

        // Load fonts
        public void LoadFonts()
        {
            // Clear the font list
            fontList.Clear();

            // Load only the letter mat fonts
            AssetList fonts = AssetList.LoadAssetsByAssetType(Types.CutContent.LetterMat.instance);

            // add all fonts to the font list
            for (int i = 0; i < fonts.Count; i++)
            {
                // Each font is built here so callers can use the entries straight from FontList
                // without building them first.
                LetterMatOpening font = new LetterMatOpening(fonts[i]);
                font.BuildElement();
                fontList.Add(font);
            }
        }
        #endregion
    }
}
