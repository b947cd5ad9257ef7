// Tests of the Torriro.Common.Products rules the jobs rest on: vendors, products and their SKUs in
// the local database, and the materials of a ticket as XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Tests in the "LocalDatabase" collection share one xUnit collection, so they run one after
	/// another and never meet on the same database at the same time.
	/// </summary>
	[Collection("LocalDatabase")]
	public class ProductsVendorAndProductTests : LocalDatabaseTest
	{
		[Fact]
		public void AVendorAndAProductWithItsSkusAreStoredAndFoundAgain()
		{
			var vendors = new TVendorList();
			var vendor = new VendorPoco { Name = "Larson Mouldings", ShortName = "LM" };
			// SaveVendor reports success and gives the new vendor a non-empty ID. The lower-case
			// search right after it only passes if FindVendor matches names regardless of case.
			Assert.True(vendors.SaveVendor(vendor));
			Assert.NotEqual(Guid.Empty, vendor.ID);
			Assert.Equal(vendor.ID, vendors.FindVendor("larson mouldings").ID);
			Assert.True(vendors.LoadAll());
			// A vendor that has only been saved does not count as a subscribed vendor.
			Assert.False(vendors.HasAtLeastOneSubscribedVendor());

			// vendors[0] after LoadAll is taken to be the vendor just saved, so the test expects
			// it to be the only vendor stored.
			var frame = new TFrameRec { vendorID = vendor.ID, vendorRec = vendors[0], Description = "Oak flat", Width = 1.5f, Rgb = Color.Brown };
			frame.VendorSKU = "LM-100";
			frame.UPC = "0123";
			Assert.True(ProductGlobals.SaveLocalProduct(frame));

			TProductRec read = ProductGlobals.GetLocalProduct(frame.ID.Value);
			Assert.IsType<TFrameRec>(read);
			// The vendor SKU comes back as the primary SKU, and HasSKU also matches the UPC.
			Assert.Equal("LM-100", read.PrimarySKU);
			Assert.True(read.HasSKU("0123"));
			Assert.Equal("Larson Mouldings", read.GetVendorName());
			Assert.Equal(Color.Brown.ToArgb(), read.Rgb.ToArgb());

			var skus = new SkuCache();
			// The count for the vendor is one, even though the frame carries two codes.
			Assert.Equal(1, skus.GetCountByVendor("Larson Mouldings"));
			skus.LoadAll();
			// ProcessProductSkus fills the frame cache from the SKU list. The lookup uses lower
			// case while the SKU was stored in upper case, and it must still find the frame. The
			// mat cache stays empty because only a frame was saved.
			ProductGlobals.ProcessProductSkus(skus.List);
			Assert.Equal(frame.ID.Value, ProductGlobals.Frames.Cache[ProductGlobals.Frames.GetCacheIdxBySKU("lm-100")].ID);
			Assert.Empty(ProductGlobals.Mats.Cache);

			// RemoveByVendor returns the number of SKUs it removed; after that the product's SKU
			// is no longer found.
			Assert.Equal(1, skus.RemoveByVendor("Larson Mouldings"));
			Assert.Null(skus.FindSku(frame.ID.Value));
		}

		[Fact]
		public void AVendorBatchIsRolledBackWhenAnItemFails()
		{
			var vendors = new TVendorList();
			var first = new VendorPoco { ID = Guid.NewGuid(), Name = "First" };
			// A batch with a null item fails. The first vendor, valid on its own, is not stored
			// either, so the whole batch is undone.
			Assert.False(vendors.Update(new List<VendorPoco> { first, null }));
			Assert.Null(vendors.FindVendor(first.ID));

			// Update inserts vendors whose IDs are new and changes ones already stored. The Name
			// set here comes back as CompanyName after LoadAll.
			Assert.True(vendors.Update(new List<VendorPoco> { first, new VendorPoco { ID = Guid.NewGuid(), Name = "Second" } }));
			first.Name = "First Renamed";
			Assert.True(vendors.Update(new List<VendorPoco> { first }));
			Assert.True(vendors.LoadAll());
			Assert.Equal(new[] { "First Renamed", "Second" }, vendors.ConvertAll(v => v.CompanyName));
		}
	}

	public class ProductsTicketMaterialTests
	{
		[Fact]
		public void TicketMaterialsAreWrittenToXmlAndReadBack()
		{
			// A layer 2 record has a ticket product ID but no product ID. It also has two SKUs and
			// a layer colour, but no core colour.
			var mat = new TTicketMaterialRec(2) { TicketProductID = Guid.NewGuid(), Description = "Bright white", Quantity = 2, Reveal = 0.25f, Width = 16, Height = 20, LayerColor = Color.White };
			mat.SKUs.Add("B8640");
			mat.SKUs.Add("B8641");
			// A layer 0 record has a product ID and a UTC insert time, and no quantity is set on
			// it.
			var frame = new TTicketMaterialRec(0) { ProductID = Guid.NewGuid(), Description = "Oak", InsertDT = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc) };
			var list = new TicketMaterialList { mat, frame };

			var xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, list, "Materials");
			var doc = new XmlDocument();
			doc.LoadXml(xml.ToString());
			// The read list starts with one blank record; the count of two afterwards shows that
			// the blank record is not kept beside the two parsed ones.
			var read = new TicketMaterialList { new TTicketMaterialRec() };
			TicketMaterialXMLHelper.ParseTicketMaterialListXML(doc.DocumentElement, read);

			Assert.Equal(2, read.Count);
			TTicketMaterialRec matRead = read.FindByLayer(2);
			Assert.Equal(mat.TicketProductID, matRead.TicketProductID);
			Assert.Null(matRead.ProductID);
			Assert.Equal(new[] { "B8640", "B8641" }, matRead.SKUs);
			Assert.Equal(0.25f, matRead.Reveal);
			Assert.Equal(Color.White.ToArgb(), matRead.LayerColor.Value.ToArgb());
			Assert.Null(matRead.LayerCoreColor);
			TTicketMaterialRec frameRead = read.FindByLayer(0);
			Assert.Equal(frame.ProductID, frameRead.ProductID);
			// The parsed time is compared after ToUniversalTime, so it may come back in local time
			// as long as it is the same instant.
			Assert.Equal(frame.InsertDT.Value, frameRead.InsertDT.Value.ToUniversalTime());
			// The frame record was written without a quantity, yet it reads back as 1.
			Assert.Equal(1f, frameRead.Quantity);

			var empty = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(empty, Xml.GetCommonSettings()))
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, new TicketMaterialList(), "Materials");
			// An empty list writes nothing at all, not even the "Materials" element.
			Assert.Equal(string.Empty, empty.ToString());
		}
	}
}
