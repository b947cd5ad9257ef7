/*
 * Pairs a content asset with its loaded data and can produce a new pair whose data is copied in
 * the way that suits the asset's type.
 */
using Torriro.Common.Business;
using Torriro.Plugins.Boxes;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public struct NestSource
    {
        public AssetRec Asset;
        public object Data;

        public NestSource(AssetRec asset, object data)
        {
            Asset = asset;
            Data = data;
        }

        // Create a clone object appropriate for the type of contained data.
        public NestSource Clone()
        {
            // Switches on the asset type's GUID text: a design is cloned, a box setup is copied
            // into a fresh BoxSetupInfo, path text goes through string Clone, and any other type
            // comes back with null data.
            switch (Asset.AssetTypeID.ToString())
            {
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": // DesignProject
                    return new NestSource(Asset, (Data as DesignProject).Clone());
                case "73b57357-3053-4a9d-92e4-b796572a86c4": // Box
                    BoxSetupInfo boxSetupInfo = new BoxSetupInfo();
                    boxSetupInfo.Copy(Data as BoxSetupInfo);
                    return new NestSource(Asset, boxSetupInfo);
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": // ArtworkManager
                    return new NestSource(Asset, (Data as string).Clone());
                default:
                    return new NestSource(Asset, null);
            }
        }
    }
}
