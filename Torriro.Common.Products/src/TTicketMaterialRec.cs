using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    /// <summary>
    /// TTicketMaterialRec represents a material that is used on a ticket.
    /// </summary>
    public class TTicketMaterialRec : ISelfTest
    {
        /// <summary>
        /// The ID of the TicketMaterialRec.
        /// </summary>
        Guid ticketProductID;
        /// <summary>
        /// The ID of the ticket that the TicketMaterialRec belongs to.
        /// </summary>
        Guid ticketID = Guid.Empty;
        /// <summary>
        /// The ProductID of the material. If the material is user-defined, it may not have a ProductID.
        /// </summary>
        Guid? productID;
        /// <summary>
        /// The material's name.
        /// </summary>
        string description = string.Empty;
        /// <summary>
        /// The quantity of the material.
        /// </summary>
        float quantity = 1;
        /// <summary>
        /// The amount of material used.
        /// </summary>
        float usage;
        /// <summary>
        /// The amount of material revealed.
        /// </summary>
        float reveal;
        /// <summary>
        /// The amount of material that is beveled.
        /// </summary>
        int bevel;
        /// <summary>
        /// The Layer/Level for this material.
        /// </summary>
        int layer;
        /// <summary>
        /// The width of the material.
        /// </summary>
        float width;
        /// <summary>
        /// The height of the material.
        /// </summary>
        float height;
        /// <summary>
        /// The ID of the material category.
        /// </summary>
        Guid materialCategoryID = Guid.Empty;
        /// <summary>
        /// Mat exact inlay regions ID.
        /// </summary>
        Guid? regionID;
        /// <summary>
        /// Mat exact inlay regions 
        /// </summary>
        ICloneable region;
        /// <summary>
        /// The list of SKUs that are associated with this material.
        /// </summary>
        public List<String> SKUs = new List<String>();
        /// <summary>
        /// The default SKU from the list to use for this material.
        /// </summary>
        string defaultSKU = string.Empty;
        /// <summary>
        /// Layer color
        /// </summary>
        Color? layerColor = null;
        /// <summary>
        /// Layer core color
        /// </summary>
        Color? layerCoreColor = null;

        protected DateTime? insertDT;
        protected DateTime? updateDT;
        protected DateTime? deleteDT;
        Guid? insertByID;
        Guid? updateByID;
        Guid? deleteByID;

        protected byte[] changeTS;

        /// <summary>
        /// Only insertDT and updateDT are reset here; every other field keeps its declared default,
        /// so Quantity starts at 1 and TicketID and MaterialCategoryID start at Guid.Empty.
        /// </summary>
        public TTicketMaterialRec()
        {
            insertDT = null;
            updateDT = null;
        }

        public TTicketMaterialRec(int layer) : this()
        {
            this.layer = layer;
        }

        public Guid TicketProductID
        {
            get { return ticketProductID; }
            set { ticketProductID = value; }
        }

        public Guid TicketID
        {
            get { return ticketID; }
            set { ticketID = value; }
        }

        public Guid? ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public float Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public float Usage
        {
            get { return usage; }
            set { usage = value; }
        }

        public float Reveal
        {
            get { return reveal; }
            set { reveal = value; }
        }

        public int Bevel
        {
            get { return bevel; }
            set { bevel = value; }
        }

        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        public Guid? RegionID
        {
            get { return regionID; }
            set { regionID = value; }
        }

        /// <summary>
        /// Mat exact inlay regions
        /// </summary>
        public ICloneable Region
        {
            get { return region; }
            set { region = value; }
        }

        /// <summary>
        /// Layer color
        /// </summary>
        public Color? LayerColor
        {
            get { return layerColor; }
            set { layerColor = value; }
        }

        /// <summary>
        /// layer is mat inlay core color
        /// </summary>
        public Color? LayerCoreColor
        {
            get { return layerCoreColor; }
            set { layerCoreColor = value; }
        }

        public DateTime? InsertDT
        {
            get { return insertDT; }
            set { insertDT = value; }
        }

        public DateTime? UpdateDT
        {
            get { return updateDT; }
            set { updateDT = value; }
        }

        public DateTime? DeleteDT
        {
            get { return deleteDT; }
            set { deleteDT = value; }
        }

        public Guid? InsertByID
        {
            get { return insertByID; }
            set { insertByID = value; }
        }

        public Guid? UpdateByID
        {
            get { return updateByID; }
            set { updateByID = value; }
        }

        public Guid? DeleteByID
        {
            get { return deleteByID; }
            set { deleteByID = value; }
        }

        public byte[] ChangeTS
        {
            get { return changeTS; }
            set { changeTS = value; }
        }

        /// <summary>
        /// The ID of the material category.
        /// </summary>
        public Guid MaterialCategoryID
        {
            get { return materialCategoryID; }
            set { materialCategoryID = value; }
        }

        /// <summary>
        /// Category is a view over MaterialCategoryID, so an Empty ID reads back as null and
        /// assigning null stores Guid.Empty.
        /// </summary>
        public MasterType Category
        {
            get
            {
                if (materialCategoryID == Guid.Empty)
                    return null;
                else
                    return Types.TypeFromID(materialCategoryID);
            }
            set 
            { 
                materialCategoryID = value != null ? value.Guid : Guid.Empty; 
            }
        }

        /// <summary>
        /// The four Is... checks compare only MaterialCategoryID, so at most one of them is true,
        /// and all are false while the category is Empty.
        /// </summary>
        public bool IsFrame
        {
            get
            {
                return MaterialCategoryID == Types.Ticket.MaterialCategory.Moulding.Frame.guid;
            }
        }
        /// <summary>
        /// Frame Fillet
        /// </summary>
        public bool IsFrameFillet
        {
            get
            {
                return MaterialCategoryID == Types.Ticket.MaterialCategory.Moulding.Fillet.guid;
            }
        }

        public bool IsMatboard
        {
            get
            {
                return MaterialCategoryID == Types.Ticket.MaterialCategory.Matboard.Mat.guid;
            }
        }

        public bool IsMatFillet
        {
            get
            {
                return MaterialCategoryID == Types.Ticket.MaterialCategory.Matboard.Fillet.guid;
            }
        }

        /// <summary>
        /// The default SKU.
        /// </summary>
        public string DefaultSKU { get => defaultSKU; set => defaultSKU = value; }

        /// <summary>
        /// Clears this record completely.
        /// </summary>
        public void ClearRec()
        {
            // This sets ProductID to Guid.Empty, not to null, so after a clear ProductID.HasValue
            // is true and the XML writer emits a ProductID element.
            productID = Guid.Empty;
            description = string.Empty;
            // Quantity, reveal, bevel, layer, width, height, layerColor and the ticket and
            // ticket-product IDs are left unchanged by a clear.
            materialCategoryID = Guid.Empty;
            usage = 0;
            SKUs.Clear();
            defaultSKU = string.Empty;
            region = null;
            regionID = null;
            layerCoreColor = null;
            insertDT = null;
            updateDT = null;
            deleteDT = null;
            insertByID = null;
            updateByID = null;
            deleteByID = null;
            changeTS = null;
        }
        
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        public override string ToString()
        {
            return description;
        }

        /// <summary>
        /// Makes a copy of this TTicketMaterialRec.
        /// </summary>
        /// <returns>TTicketMaterialRec</returns>
        public TTicketMaterialRec Clone()
        {
            TTicketMaterialRec newRec = new TTicketMaterialRec();
            // After ClearRec the new record's ProductID is Guid.Empty; the assignment below
            // overwrites it, so a null ProductID stays null in the copy.
            newRec.ClearRec();

            newRec.productID = productID;
            newRec.description = description;
            newRec.quantity = quantity;
            newRec.reveal = reveal;
            newRec.bevel = bevel;
            newRec.layer = layer;
            newRec.width = width;
            newRec.height = height;
            newRec.materialCategoryID = materialCategoryID;
            // A fresh list is made so that adding or removing SKUs on the copy leaves the source
            // list unchanged.
            newRec.SKUs = new List<string>(SKUs);
            newRec.usage = usage;
            newRec.defaultSKU = defaultSKU;

            // RegionID is copied only together with a Region; a record that has a RegionID but a
            // null Region comes out with a null RegionID.
            if (Region != null)
            {
                // If Region.Clone() returns something that is not ICloneable, the copy's Region
                // becomes null.
                newRec.Region = Region.Clone() as ICloneable;
                newRec.RegionID = RegionID;
            }

            newRec.layerColor = layerColor;
            newRec.layerCoreColor = layerCoreColor;

            return newRec;
        }

        public virtual bool SelfCheck()
        {
            return true;
        }

        public virtual bool SelfCheckQuick()
        {
            return true;
        }

        public virtual bool SelfCheckFull()
        {
            return true;
        }
    }

    /// <summary>
    /// TicketMaterialList represents a list of materials included on a ticket.
    /// </summary>
    public class TicketMaterialList : List<TTicketMaterialRec>, ISelfTest
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates a copy of this TicketMaterialList.
        /// </summary>
        /// <returns>TicketMaterialList</returns>
        public TicketMaterialList Clone()
        {
            // The result is a deep copy, one Clone per record, so every copied record also loses
            // its TicketProductID and TicketID.
            TicketMaterialList newMaterialList = new TicketMaterialList();

            this.ForEach(materialRec =>
            {
                newMaterialList.Add(materialRec.Clone());
            });

            return newMaterialList;
        }

        /// <summary>
        /// Finds a TTicketMaterialRec based on its TicketMaterialID.
        /// </summary>
        /// <param name="ticketMaterialID"></param>
        /// <returns></returns>
        public TTicketMaterialRec FindByID(Guid ticketMaterialID)
        {
            // This returns the first match, or null. After Clone every record has an Empty
            // TicketProductID, so a lookup by Guid.Empty matches the first of them.
            return Find(ticketMaterialRec => ticketMaterialRec.TicketProductID == ticketMaterialID);
        }

        public TTicketMaterialRec FindByLayer(int layer)
        {
            // When more than one record shares a layer, only the first in list order is returned;
            // null is returned when none matches.
            return Find(ticketMaterialRec => ticketMaterialRec.Layer == layer);
        }

        /// <summary>
        /// Returns a count of the number of materials that have a given category type.
        /// </summary>
        /// <param name="materialCategoryID"></param>
        /// <returns></returns>
        public int CountByCategory(Guid materialCategoryID)
        {
            int count = 0;

            foreach (TTicketMaterialRec materialRec in this)
            {
                if (materialRec.MaterialCategoryID == materialCategoryID)
                    count++;
            }

            return count;
        }

        public virtual bool SelfCheck()
        {
            return true;
        }

        public virtual bool SelfCheckQuick()
        {
            return true;
        }

        public virtual bool SelfCheckFull()
        {
            return true;
        }
    }
}
