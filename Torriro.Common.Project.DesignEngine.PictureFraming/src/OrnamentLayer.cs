/*
 * Holds one ornament layer's template, bevel, cut type, reveal and parameters, and decides whether
 * the layer is cut.
 */
using System;
using System.Dynamic;
using System.Linq.Expressions;

using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class OrnamentLayer
	{
		public int LayerNum { get; set; }
		public Guid TemplateID { get; set; }
		public BevelType Bevel { get; set; }
		public int CutType { get; set; }
		public float Reveal { get; set; }
		public bool OrnamentsOnly { get; set; }
		public TemplateParameters Parameters { get; set; }
		
		public OrnamentLayer(int layer)
		{
			LayerNum = layer;
			TemplateID = WizTemplates.IDToGuid(101);
			Bevel = BevelType.Rectangle;
			CutType = 0;
			// Layer 0 gets no reveal; layer n takes CoreGlobals.Reveals[n - 1], so layer 2 reads
			// Reveals[1].
			Reveal = (layer > 0) ? CoreGlobals.Reveals[layer - 1] : 0;
			OrnamentsOnly = false;
			Parameters = new TemplateParameters();
		}
		
		public OrnamentLayer(OrnamentLayer layer)
		{
			LayerNum = layer.LayerNum;
			TemplateID = layer.TemplateID;
			Bevel = layer.Bevel;
			CutType = layer.CutType;
			Reveal = layer.Reveal;
			OrnamentsOnly = layer.OrnamentsOnly;
			// Parameters is copied, so edits to one layer do not show in the other.
			Parameters = layer.Parameters?.Clone();
		}

		public bool IsCuttingLayer()
		{
			// && binds tighter than ||, so RectInBevel gives true for any CutType, while Rectangle
			// and BevelRect give true only with CutType below 2; BevelRect with CutType 2 gives
			// false.
			return (Bevel == BevelType.Rectangle || Bevel == BevelType.BevelRect) && CutType < 2 || Bevel == BevelType.RectInBevel;
		}
	}
}
