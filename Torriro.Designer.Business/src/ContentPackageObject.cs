/*
 * Holds one content item in a package: an ID, a name, a source path, an untyped data payload and
 * an optional parent ID. Every value is set through the constructor and stays writable through its
 * property.
 */
using System;

namespace Torriro.Designer.Business
{
        public class ContentPackageObject
        {
            private Guid? id;
            private string name;
            private string sourcePath;


            /// <summary>
            /// Typed as object so any payload can be stored; readers must cast it back to the type
            /// they expect.
            /// </summary>
            private object data;
            private Guid? parentID;

            public Guid? Id { get => id; set => id = value; }
            public string Name { get => name; set => name = value; }
            public string SourcePath { get => sourcePath; set => sourcePath = value; }
           
            public object Data { get => data; set => data = value; }
            public Guid? ParentID { get => parentID; set => parentID = value; }

            /// <summary>
            /// parentID defaults to null, so an item can be created without a parent.
            /// </summary>
            public ContentPackageObject(Guid? id, string name, object data, string sourcePath,Guid? parentID = null)
            {
                this.id = id;
                this.name = name;
                this.data = data;
                this.sourcePath = sourcePath;
            this.parentID = parentID;
            }



        }
    
}
