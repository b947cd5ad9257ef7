/*
 * Loads images from a SQL Server database through stored procedures and keeps each decoded image
 * in a static, process-wide ImageCache. ConnectionString must be set before use. Lookups by Guid
 * check the cache first and query only on a miss, while lookups by SKU first resolve the SKU to an
 * ImageID and then take the Guid path. Only images that decode are cached, so misses are queried
 * again on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
    public class ProjectImages
    {
        /// <summary>
        /// Shared by all callers; entries stay until ClearCache is called.
        /// </summary>
        static ImageCache imageCache = new ImageCache();
        static string connectionString = string.Empty;

        public static string ConnectionString
        {
            get { return ProjectImages.connectionString; }
            set { ProjectImages.connectionString = value; }
        }

        /// <summary>
        /// Drops every cached item, so the next lookup of each ID goes back to the database.
        /// </summary>
        public static void ClearCache()
        {
            imageCache.Clear();
        }

        /// <summary>
        /// Returns just the image from LoadImageFull, or null in each case where that returns null.
        /// </summary>
        public static Image LoadImage(Guid imageID)
        {
            ImageCacheItem item = LoadImageFull(imageID);                   
            if(item == null)
            {
                return null;
            }
            else
            {
                return item.Source;
            }
        }
        /// <summary>
        /// An empty Guid or an empty connection string returns null without touching the cache or
        /// the database. Exceptions from opening the connection or reading are not caught here;
        /// they reach the caller after the finally block closes the connection and reader.
        /// </summary>
        public static ImageCacheItem LoadImageFull(Guid imageID)
        {
            if (imageID == Guid.Empty)  //gets triggered on Save New
            {
                return null;
            }

            if (string.IsNullOrEmpty(connectionString))
            {
                return null;
            }
            ImageCacheItem item = imageCache.FindCacheItem(imageID);
            if(item != null)
            {
                return item;
            }
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = connection;
            cmd.CommandText = "ImageNoBlobByImageID_s";  //pulls only description and extension
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ImageId", SqlDbType.UniqueIdentifier);
            cmd.Parameters["@ImageId"].Value = imageID;
            SqlDataReader dr = null;
            try
            {
                connection.Open();
                dr = cmd.ExecuteReader();
                if (!dr.HasRows)
                {
                    return null;
                }
                dr.Read();
                // -1 marks an unknown PPI and is kept when DescriptionTxt is null, empty or has no
                // '|'; for a description like "logo|300", the second element gives 300.
                float ppi = -1.0f;
                if(!dr.IsDBNull(dr.GetOrdinal("DescriptionTxt")))
                {
                    string description = dr["DescriptionTxt"].ToString();
                    if(! string.IsNullOrEmpty(description))
                    {
                        string[] elements = description.Split('|');
                        if(elements.Length > 1)
                        {
                            ppi = Framework.ToFloat(elements[1]);
                        }
                    }
                }
                // The first reader is closed before the same command and connection run the second
                // procedure, which reuses the @ImageId parameter.
                dr.Close();
                cmd.CommandText = "ImageByImageID_s";
                dr = cmd.ExecuteReader();
                if (!dr.HasRows)
                {
                    return null;
                }
                dr.Read();
                Image image = null;
                if(!dr.IsDBNull(dr.GetOrdinal("ImageBin")))
                {
                    image = Image.FromStream(new MemoryStream((byte[])dr["ImageBin"]));
                }
                // A null blob returns null and adds nothing to the cache.
                if(image == null)
                {
                    return null;
                }
                item = new ImageCacheItem(imageID, image, ppi);
                imageCache.Add(item);
                return item;

            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                    dr.Dispose();
                }
            }

        }

        /// <summary>
        /// Resolves a SKU to its ImageID through ImageBySKU_s, then calls the Guid overload, which
        /// opens its own connection while this one is still open. Every exception, including those
        /// from the nested call, is swallowed and returned as null.
        /// </summary>
        public static ImageCacheItem LoadImageFull(string sku)
        {
            if (string.IsNullOrEmpty(sku))
            {
                return null;
            }
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = connection;
            cmd.CommandText = "ImageBySKU_s";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@SKUTxt", SqlDbType.NVarChar);
            cmd.Parameters["@SKUTxt"].Value = sku;
            SqlDataReader dr = null;
            try
            {
                connection.Open();
                dr = cmd.ExecuteReader();
                if (!dr.HasRows)
                {
                    return null;
                }
                dr.Read();
                // A DBNull ImageID makes this cast throw, and the catch below turns that into
                // null.
                return ProjectImages.LoadImageFull((Guid)dr["ImageID"]);
            }
            catch
            {
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                    dr.Dispose();
                }
            }

        }

    }
}
