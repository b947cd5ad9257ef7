/*
 * Models one category in a content package: an ID, an optional parent ID and a list of content
 * objects. Its display name comes from a localized string when a resource ID text is set,
 * otherwise from the stored name.
 */
using System;
using System.Collections.Generic;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    public class ContentPackageCategory
    {
        private Guid? id;
        private string name;
        private Guid? parentID;
        private string resourceIDTxt;
        private List<ContentPackageObject> content;

        public Guid? ID { get => id; set => id = value; }
        public string Name
        {
            get
            {
                // A non-empty resource ID text overrides the stored name completely, so values
                // given to the Name setter are not returned while it is set.
                if (string.IsNullOrEmpty(resourceIDTxt))
                {
                    return name;
                }
                else
                {
                    // The text is turned into an integer key by Common.Framework.ToInt before the
                    // locale lookup.
                    return Localization.GetLocaleString(Common.Framework.ToInt(resourceIDTxt));
                }
            }
            set => name = value;
        }
        public Guid? ParentID { get => parentID; set => parentID = value; }
        public string ResourceIDTxt { get => resourceIDTxt; set => resourceIDTxt = value; }
        public List<ContentPackageObject> Content { get => content; set => content = value; }

        public ContentPackageCategory(Guid id, string name)
        {
            this.id = id;
            this.name = name;
            // Content starts as an empty list, so items can be added straight away. The public
            // setter can still replace it with any value.
            this.content = new List<ContentPackageObject>();
        }
    }
}
