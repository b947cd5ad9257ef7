namespace Torriro.Designer.Business
{
    /// <summary>
    /// A category of the content store that a content package is listed under; ParentID names
    /// the category above it.
    /// </summary>
    public class StoreCategory
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }

        public StoreCategory(int id, int parentID, string name, string path)
        {
            ID = id;
            ParentID = parentID;
            Name = name;
            Path = path;
        }
    }
}
