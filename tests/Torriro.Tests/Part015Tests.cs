// Tests of the Torriro.Common.Products rules the jobs rest on: the materials of a ticket as XML.
using System;
using System.Drawing;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Products;
using Xunit;

namespace Torriro.Tests
{
	public class Part015TicketMaterialTests
	{
		[Fact]
		public void TicketMaterialsAreWrittenToXmlAndReadBack()
		{
			var mat = new TTicketMaterialRec(2) { TicketProductID = Guid.NewGuid(), Description = "Bright white", Quantity = 2, Reveal = 0.25f, Width = 16, Height = 20, LayerColor = Color.White };
			mat.SKUs.Add("B8640");
			mat.SKUs.Add("B8641");
			var frame = new TTicketMaterialRec(0) { ProductID = Guid.NewGuid(), Description = "Oak", InsertDT = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc) };
			var list = new TicketMaterialList { mat, frame };

			var xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, list, "Materials");
			var doc = new XmlDocument();
			doc.LoadXml(xml.ToString());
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
			Assert.Equal(frame.InsertDT.Value, frameRead.InsertDT.Value.ToUniversalTime());
			Assert.Equal(1f, frameRead.Quantity);

			var empty = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(empty, Xml.GetCommonSettings()))
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, new TicketMaterialList(), "Materials");
			Assert.Equal(string.Empty, empty.ToString());
		}
	}
}
