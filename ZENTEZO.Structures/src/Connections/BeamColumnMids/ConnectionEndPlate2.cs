/*
 * Builds the parts of a beam-to-column connection that uses an extended end plate. SetPartsInner
 * makes the end plate with top and bottom gussets, four bolt groups and seven welds, then two web
 * plates and four stiffeners. Each result goes into a field, and a public property exposes that
 * field. The constructor only resets part selection; parts appear only once SetPartsInner runs
 * with both the right column flange and the beam flange present.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionCuts;
namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
	public partial class ConnectionEndPlate2 : ConnectionBeamToColumnMidBase
	{
		#region Fields

		private PartPlateFrameEndRectangle endPlate;
		private CutFrameElementPlane cut;
		private PartGussetRectangle gussetTop;
		private PartGussetRectangle gussetBottom;
		/// <summary>
		/// SetPartsInner fills these four bolt groups from one array: index 0 is top, 1 is top
		/// center, 2 is bottom and 3 is bottom center. That array order differs from the order of
		/// the fields here.
		/// </summary>
		private BoltFrameEndPlateDock boltEndPlateTop;
		private BoltFrameEndPlateDock boltEndPlateBottom;
		private BoltFrameEndPlateDock boltEndPlateTopCenter;
		private BoltFrameEndPlateDock boltEndPlateBottomCenter;
		/// <summary>
		/// These come from the first three entries of the weld array, in top, center and bottom
		/// order.
		/// </summary>
		private Weld endPlateTopWeld;
		private Weld endPlateCenterWeld;
		private Weld endPlateBottomWeld;
		/// <summary>
		/// Each stiffener comes from CreateStiffener(top, left): true, true gives top left, and
		/// false, false gives bottom right.
		/// </summary>
		private PartStiffener stiffnerTopLeft;
		private PartStiffener stiffnerTopRight;
		private PartStiffener stiffnerBottomLeft;
		private PartStiffener stiffnerBottomRight;
		private WebPlate webPlateLeft;
		private WebPlate webPlateRight;
		/// <summary>
		/// The gusset welds take entries 3 to 6 of the weld array: top gusset to plate, then top
		/// gusset to beam, then the bottom pair in the same order.
		/// </summary>
		private Weld weldTopGussetPlate;
		private Weld weldTopGussetBeam;
		private Weld weldBottomGussetPlate;
		private Weld weldBottomGussetBeam;
		#endregion Fields

		#region Properties

		public PartPlateFrameEndRectangle EndPlate { get => endPlate; set => endPlate = value; }

		public ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGussetRectangle GussetTop { get => gussetTop; set => gussetTop = value; }

		public ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGussetRectangle GussetBottom { get => gussetBottom; set => gussetBottom = value; }

		public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlateDock BoltEndPlateTop { get => boltEndPlateTop; set => boltEndPlateTop = value; }

		public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlateDock BoltEndPlateBottom { get => boltEndPlateBottom; set => boltEndPlateBottom = value; }

		public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlateDock BoltEndPlateTopCenter { get => boltEndPlateTopCenter; set => boltEndPlateTopCenter = value; }

		public ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlateDock BoltEndPlateBottomCenter { get => boltEndPlateBottomCenter; set => boltEndPlateBottomCenter = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld EndPlateTopWeld { get => endPlateTopWeld; set => endPlateTopWeld = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld EndPlateCenterWeld { get => endPlateCenterWeld; set => endPlateCenterWeld = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld EndPlateBottomWeld { get => endPlateBottomWeld; set => endPlateBottomWeld = value; }

		public PartStiffener StiffnerTopLeft { get => stiffnerTopLeft; set => stiffnerTopLeft = value; }

		public PartStiffener StiffnerTopRight { get => stiffnerTopRight; set => stiffnerTopRight = value; }

		public PartStiffener StiffnerBottomLeft { get => stiffnerBottomLeft; set => stiffnerBottomLeft = value; }

		public PartStiffener StiffnerBottomRight { get => stiffnerBottomRight; set => stiffnerBottomRight = value; }

		public ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.WebPlate WebPlateLeft { get => webPlateLeft; set => webPlateLeft = value; }

		public ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.WebPlate WebPlateRight { get => webPlateRight; set => webPlateRight = value; }

		/// <summary>
		/// Each of these four lowercase properties reads and writes the camel-case field spelled
		/// with the same words.
		/// </summary>
		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld weldtopgussetplate { get => weldTopGussetPlate; set => weldTopGussetPlate = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld weldtopgussetbeam { get => weldTopGussetBeam; set => weldTopGussetBeam = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld weldbottomgussetplate { get => weldBottomGussetPlate; set => weldBottomGussetPlate = value; }

		public ZENTEZO.Structures.Connections.Connectors.Welds.Weld weldbottomgussetbeam { get => weldBottomGussetBeam; set => weldBottomGussetBeam = value; }

		#endregion Properties

		#region Constructor

		public ConnectionEndPlate2()
		{
			// Selection state is reset here, before SetPartsInner has created any part.
			PartSelAll = false;
			SelectablePartsClear();
		}

		/// <summary>
		/// Reassigns every part field from the helper results. The bolt and weld indices are read
		/// directly, so the helpers must return at least four bolt groups and seven welds, in the
		/// fixed order given on the fields above.
		/// </summary>
		public override void SetPartsInner()
		{
			// If either flange is missing, nothing is created. Every field then keeps its previous
			// value, which is null unless a property or an earlier full run set it.
			if (FlangeColumnRight == null || FlangeBeam == null)
				return;
			// As ConnectionAlın2: the extended end plate with its ribs, bolts and welds, the
			// column's web plates and stiffeners.
			CreateExtendedEndPlate("EP2.EndPlate", out endPlate, out gussetTop, out gussetBottom, out var bolts, out var welds);
			(boltEndPlateTop, boltEndPlateTopCenter, boltEndPlateBottom, boltEndPlateBottomCenter) = (bolts[0], bolts[1], bolts[2], bolts[3]);
			(endPlateTopWeld, endPlateCenterWeld, endPlateBottomWeld) = (welds[0], welds[1], welds[2]);
			(weldTopGussetPlate, weldTopGussetBeam, weldBottomGussetPlate, weldBottomGussetBeam) = (welds[3], welds[4], welds[5], welds[6]);
			(webPlateLeft, webPlateRight) = CreateWebPlates();
			(stiffnerTopLeft, stiffnerTopRight) = (CreateStiffener(true, true), CreateStiffener(true, false));
			(stiffnerBottomLeft, stiffnerBottomRight) = (CreateStiffener(false, true), CreateStiffener(false, false));
		}

		#endregion Constructor

		#region Overrides

		/// <summary>
		/// Sets no defaults, and because the body is empty no base implementation is called.
		/// </summary>
		public override void SetDefaults()
		{
		}

		#endregion Overrides
	}
}
