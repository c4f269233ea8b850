/*
 * Designs a connection detail's bolt groups and welds: it picks a routine by the detail's runtime
 * type, registers a FrameForceInfo for each member whose forces load the joint, attaches bolt and
 * weld designers to pairs of parts and runs every load combination through them. Each routine then
 * runs ConnectionGeneralController.Control, fills each connector's DesignReport from its
 * calculator's Check and calls FormulasMustBeChange on the detail. The order is required: a design
 * request finds its forces only among infos already added, and the reports are read once all
 * combinations are done.
 */
namespace Designer.Steel.Connections.ConnectionDesigners;

using System.Runtime.CompilerServices;


using Designer.Steel.Connections.Welds;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

public static class ConnectionCalculator
{
	/// <summary>
	/// A null detail, or one of no listed type, is left untouched. The type tests run in order and
	/// the first match wins, so a detail matching two of the listed types goes to the earlier
	/// routine.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CalculateConnection(DetailBase detail, LoadCombination[] kombinations)
	{
		if (detail != null)
		{
			// Both mid connections go to CalculateEndPlate; the overload is chosen by the matched
			// type, beam-to-column or column-to-beam.
			if (detail is ConnectionBeamToColumnMidBase base2)
			{
				CalculateEndPlate(base2, kombinations);
			}
			else if (detail is ConnectionColumnToBeamMid mid)
			{
				CalculateEndPlate(mid, kombinations);
			}
			else if (detail is BeamSpliceBase base3)
			{
				CalculateEndPlateSplice(base3, kombinations);
			}
			else if (detail is PurlinConnectionBase base4)
			{
				CalculatePurlin(base4, kombinations);
			}
			else if (detail is PurlinDoubleConnectionBase base5)
			{
				CalculatePurlinDouble(base5, kombinations);
			}
			else if (detail is BeamBeamConnection connection)
			{
				CalculateBeamBeam(connection, kombinations);
			}
			else if (detail is BeamBeamDoubleConnection connection2)
			{
				CalculateBeamBeamDouble(connection2, kombinations);
			}
			else if (detail is ConnectionBraceBase base6)
			{
				CalculateBraceBase(base6, kombinations);
			}
			else if (detail is ConnectionBraceTwoSideBase base7)
			{
				CalculateBraceBaseTwoSide(base7, kombinations);
			}
			else if (detail is ConnectionCFBase columnbase)
			{
				CalculateColumnBase(columnbase, kombinations);
			}
		}
	}

	/// <summary>
	/// Sets each element's DesignReport to its Calculator's Check result for the same detail types
	/// that CalculateConnection handles. The typed foreach casts each element to ElementConnector,
	/// and details of other types are left as they are.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddInfoNotDesign(DetailBase detail)
	{
		if (detail != null)
		{
			if (detail is ConnectionBeamToColumnMidBase @base)
			{
				foreach (ElementConnector connector in @base.Elements)
				{
					connector.DesignReport = connector.Calculator.Check();
				}
			}
			else if (detail is ConnectionColumnToBeamMid mid)
			{
				foreach (ElementConnector connector2 in mid.Elements)
				{
					connector2.DesignReport = connector2.Calculator.Check();
				}
			}
			else if (detail is BeamSpliceBase base2)
			{
				foreach (ElementConnector connector3 in base2.Elements)
				{
					connector3.DesignReport = connector3.Calculator.Check();
				}
			}
			else if (detail is PurlinConnectionBase base3)
			{
				foreach (ElementConnector connector4 in base3.Elements)
				{
					connector4.DesignReport = connector4.Calculator.Check();
				}
			}
			else if (detail is PurlinDoubleConnectionBase base4)
			{
				foreach (ElementConnector connector5 in base4.Elements)
				{
					connector5.DesignReport = connector5.Calculator.Check();
				}
			}
			else if (detail is BeamBeamConnection connection)
			{
				foreach (ElementConnector connector6 in connection.Elements)
				{
					connector6.DesignReport = connector6.Calculator.Check();
				}
			}
			else if (detail is BeamBeamDoubleConnection connection2)
			{
				foreach (ElementConnector connector7 in connection2.Elements)
				{
					connector7.DesignReport = connector7.Calculator.Check();
				}
			}
			else if (detail is ConnectionBraceBase base5)
			{
				foreach (ElementConnector connector8 in base5.Elements)
				{
					connector8.DesignReport = connector8.Calculator.Check();
				}
			}
			else if (detail is ConnectionBraceTwoSideBase base6)
			{
				foreach (ElementConnector connector9 in base6.Elements)
				{
					connector9.DesignReport = connector9.Calculator.Check();
				}
			}
			else if (detail is ConnectionCFBase base7)
			{
				foreach (ElementConnector connector10 in base7.Elements)
				{
					connector10.DesignReport = connector10.Calculator.Check();
				}
			}
		}
	}

	/// <summary>
	/// The right column flange is registered first, meeting the SubFremes2 members and the mid
	/// plate, then the left one, meeting the four stiffeners and the mid plate. A design request
	/// below takes effect only when one of its parts is one of these two frames, and it goes to the
	/// first match in that order; a request naming neither is dropped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateEndPlate(ConnectionBeamToColumnMidBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo item = new(detail.FlangeColumnRight as Frame, [.. detail.SubFremes2 as Frame[], detail.MidPlate]);
		FrameForceInfo info3 = new(detail.FlangeColumnLeft as Frame, detail.StiffenerRight, detail.StiffenerLeft, detail.StiffenerDiagonalLeft, detail.StiffenerDiagonalRight, detail.MidPlate);
		info.AddForceInfo(item);
		info.AddForceInfo(info3);
		// These requests pair stiffeners with FlangeBeam and design something only if the
		// stiffener or FlangeBeam is one of the two registered frames.
		info.CreateConnectorDesignData(detail.StiffenerRight, detail.FlangeBeam as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerLeft, detail.FlangeBeam as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerDiagonalLeft, detail.FlangeBeam as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerDiagonalRight, detail.FlangeBeam as Frame, null);
		// The web's bolt groups are requested once per SubFremes2 member, yet a group joining the
		// web to several of them is designed once, because ConnectorTarget skips an element that
		// already has a BoltDesigner.
		foreach (var element in detail.SubFremes2)
		{
			info.CreateConnectorDesignData(detail.Web, element as Frame);
		}
		// Welds are requested in the plane of BeamWebPlate, which each WeldDesigner takes as its
		// axis plate.
		info.CreateWeldDesignData(detail.StiffenerRight, detail.FlangeBeam as Frame, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.StiffenerLeft, detail.FlangeBeam as Frame, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.StiffenerDiagonalLeft, detail.FlangeBeam as Frame, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.StiffenerDiagonalRight, detail.FlangeBeam as Frame, detail.BeamWebPlate);
		foreach (var item2 in detail.SubFremes2)
		{
			info.CreateWeldDesignData(detail.Web, item2 as Frame, detail.BeamWebPlate);
		}
		// FlangeColumnLeft is the second registered frame, so these welds and bolt groups take its
		// forces unless the right flange, which is searched first, is one of the parts too.
		info.CreateWeldDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerLeft, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerRight, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerDiagonalLeft, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerDiagonalRight, detail.ColumnWebPlate);
		info.CreateConnectorDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerLeft, detail.ColumnWebPlate);
		info.CreateConnectorDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerRight, detail.ColumnWebPlate);
		info.CreateConnectorDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerDiagonalLeft, detail.ColumnWebPlate);
		info.CreateConnectorDesignData(detail.FlangeColumnLeft as Frame, detail.StiffenerDiagonalRight, detail.ColumnWebPlate);
		// For each combination, FrameConnectionInfo.Calculate refreshes every info's ComboResult
		// and then sends each info's end forces to its designers.
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		// The checks and reports follow all combinations, so they see the designers as the last
		// combination left them.
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Mirrors the beam-to-column routine with the roles swapped: the right beam flange is
	/// registered first and the left one second, the stiffeners and web are paired with the column
	/// flange and welded in ColumnWebPlate's plane, and the left beam flange's requests use
	/// BeamWebPlate.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateEndPlate(ConnectionColumnToBeamMid detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo item = new(detail.FlangeBeamRight as Frame, [.. detail.SubFremes2 as Frame[], detail.MidPlate]);
		FrameForceInfo info3 = new(detail.FlangeBeamLeft as Frame, detail.StiffenerRight, detail.StiffenerLeft, detail.StiffenerDiagonalLeft, detail.StiffenerDiagonalRight, detail.MidPlate);
		info.AddForceInfo(item);
		info.AddForceInfo(info3);
		info.CreateConnectorDesignData(detail.StiffenerRight, detail.FlangeColumn as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerLeft, detail.FlangeColumn as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerDiagonalLeft, detail.FlangeColumn as Frame, null);
		info.CreateConnectorDesignData(detail.StiffenerDiagonalRight, detail.FlangeColumn as Frame, null);
		foreach (var element in detail.SubFremes2)
		{
			info.CreateConnectorDesignData(detail.Web, element as Frame);
		}
		info.CreateWeldDesignData(detail.StiffenerRight, detail.FlangeColumn as Frame, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.StiffenerLeft, detail.FlangeColumn as Frame, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.StiffenerDiagonalLeft, detail.FlangeColumn as Frame, detail.ColumnWebPlate);
		info.CreateWeldDesignData(detail.StiffenerDiagonalRight, detail.FlangeColumn as Frame, detail.ColumnWebPlate);
		foreach (var item2 in detail.SubFremes2)
		{
			info.CreateWeldDesignData(detail.Web, item2 as Frame, detail.ColumnWebPlate);
		}
		// The beam's plate welded on the column's face takes the beam's forces to the column.
		item.WeldTarget(detail.Web, detail.FlangeColumn, detail.ColumnWebPlate);
		// The welds and bolt groups of the left beam flange to the stiffeners take info3's forces
		// unless the right flange's info also matches one of the parts.
		info.CreateWeldDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerLeft, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerRight, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerDiagonalLeft, detail.BeamWebPlate);
		info.CreateWeldDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerDiagonalRight, detail.BeamWebPlate);
		info.CreateConnectorDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerLeft, detail.BeamWebPlate);
		info.CreateConnectorDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerRight, detail.BeamWebPlate);
		info.CreateConnectorDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerDiagonalLeft, detail.BeamWebPlate);
		info.CreateConnectorDesignData(detail.FlangeBeamLeft as Frame, detail.StiffenerDiagonalRight, detail.BeamWebPlate);
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Designs one side of an end-plate joint. The end-plate member, meeting the SubFremes2 members
	/// and the mid plate, is registered before the main member, which meets the stiffeners and the
	/// mid plate, so a request naming both goes to the end-plate member's forces. It runs its own
	/// combinations, checks and reports, and marks the detail's formulas as changed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void DesignEndPlateConnection(DetailBase detail, Frame endplateframe, Frame mainframe, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo info2 = new(endplateframe, [.. detail.SubFremes2, detail.MidPlate]);
		FrameForceInfo info3 = new(mainframe, [.. detail.Stiffeners, detail.MidPlate]);
		info.AddForceInfo(info2);
		info.AddForceInfo(info3);
		// WebStiffener and West2 are paired first with EndPlateMain and then with the main member;
		// only pairs that name a registered frame design anything.
		info.CreateConnectorDesignData(detail.WebStiffener, detail.EndPlateMain, null);
		info.CreateConnectorDesignData(detail.West2, detail.EndPlateMain, null);
		info.CreateConnectorDesignData(detail.WebStiffener, mainframe, null);
		info.CreateConnectorDesignData(detail.West2, mainframe, null);
		foreach (var item2 in detail.SubFremes2)
		{
			info.CreateConnectorDesignData(detail.EndPlateSub, item2 as Frame);
		}
		info.CreateWeldDesignData(detail.WebStiffener, detail.EndPlateMain, detail.MainWebPlate);
		info.CreateWeldDesignData(detail.West2, detail.EndPlateMain, detail.MainWebPlate);
		info.CreateWeldDesignData(detail.WebStiffener, mainframe, detail.MainWebPlate);
		info.CreateWeldDesignData(detail.West2, mainframe, detail.MainWebPlate);
		foreach (var item3 in detail.SubFremes2)
		{
			info.CreateWeldDesignData(detail.EndPlateSub, item3 as Frame, detail.MainWebPlate);
		}
		// Each SubFremes2 member is welded to the mid plate in the main web plate's plane, while
		// the stiffeners' welds to the mid plate take no axis plate.
		foreach (var element in detail.SubFremes2)
		{
			info.CreateWeldDesignData(element as Frame, detail.MidPlate, detail.MainWebPlate);
		}
		foreach (var element2 in detail.Stiffeners)
		{
			info.CreateWeldDesignData(element2, detail.MidPlate);
		}
		foreach (var element3 in detail.Stiffeners)
		{
			info.CreateConnectorDesignData(element3, detail.MidPlate);
		}
		foreach (var element4 in detail.SubFremes2)
		{
			info.CreateConnectorDesignData(element4 as Frame, detail.MidPlate);
		}
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Designs the two sides in turn, SubFremes2[0] against the right main member and SubFremes2[1]
	/// against the left, so SubFremes2 needs at least two entries. The detail's elements are
	/// shared: a bolt group or weld given a designer on the first side is skipped on the second, so
	/// it is designed only under the first side's forces. The checks and reports run once more
	/// after both sides.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateEndPlateSplice(BeamSpliceBase detail, LoadCombination[] kombinations)
	{
		DesignEndPlateConnection(detail, detail.SubFremes2[0], detail.MainFrameRight, kombinations);
		DesignEndPlateConnection(detail, detail.SubFremes2[1], detail.MainFrameLeft, kombinations);
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Registers the tie member first, meeting the main member and the FI plate, then the main
	/// member, meeting the tie, the stiffeners and the FI plate. A request naming both members goes
	/// to the tie's forces, because the search for (MainFrame, TieFrame) finds the tie's info
	/// first. Stiffeners needs at least two entries.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculatePurlin(PurlinConnectionBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo item = new(detail.TieFrame, [detail.MainFrame, detail.FIPlate]);
		FrameForceInfo forceinfo = new(detail.MainFrame, [detail.TieFrame, .. detail.Stiffeners, detail.FIPlate]);
		info.AddForceInfo(item);
		info.AddForceInfo(forceinfo);
		info.CreateConnectorDesignData(detail.MainFrame, detail.TieFrame, detail.WebPlate);
		// The main member's bolt groups to the FI plate take the main member's forces, since the
		// tie is not part of this pair.
		info.CreateConnectorDesignData(detail.MainFrame, detail.FIPlate);
		// The FI plate to stiffener requests design something only when the FI plate or a
		// stiffener is one of the two registered frames.
		info.CreateConnectorDesignData(detail.FIPlate, detail.Stiffeners[0]);
		info.CreateConnectorDesignData(detail.FIPlate, detail.Stiffeners[1]);
		info.CreateWeldDesignData(detail.MainFrame, detail.TieFrame, detail.WebPlate);
		info.CreateWeldDesignData(detail.MainFrame, detail.FIPlate);
		info.CreateWeldDesignData(detail.FIPlate, detail.Stiffeners[0]);
		info.CreateWeldDesignData(detail.FIPlate, detail.Stiffeners[1]);
		foreach (var kombination in kombinations)
		{
			info.Calculate(kombination);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Follows the single purlin scheme with the FrameTie, FrameMain and PlateFi names; the main
	/// member also meets the web plate, and the FI plate gets a weld request to the web plate as
	/// well.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculatePurlinDouble(PurlinDoubleConnectionBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo firstinfo = new(detail.FrameTie, [detail.FrameMain, detail.PlateFi]);
		FrameForceInfo forceinfo = new(detail.FrameMain, [detail.FrameTie, .. detail.Stiffeners, detail.WebPlate, detail.PlateFi]);
		info.AddForceInfo(firstinfo);
		info.AddForceInfo(forceinfo);
		info.CreateConnectorDesignData(detail.FrameMain, detail.FrameTie, detail.WebPlate);
		info.CreateConnectorDesignData(detail.FrameMain, detail.PlateFi);
		info.CreateConnectorDesignData(detail.PlateFi, detail.Stiffeners[0]);
		info.CreateConnectorDesignData(detail.PlateFi, detail.Stiffeners[1]);
		info.CreateWeldDesignData(detail.FrameMain, detail.FrameTie, detail.WebPlate);
		info.CreateWeldDesignData(detail.FrameMain, detail.PlateFi);
		info.CreateWeldDesignData(detail.PlateFi, detail.WebPlate);
		info.CreateWeldDesignData(detail.PlateFi, detail.Stiffeners[0]);
		info.CreateWeldDesignData(detail.PlateFi, detail.Stiffeners[1]);
		foreach (var kombination in kombinations)
		{
			info.Calculate(kombination);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Registers the secondary member first, then the stiffener as a frame. Requests go to the
	/// first match: (Stiffener, FrameMain) takes the stiffener's forces, while (Stiffener,
	/// FrameSub) and (FrameMain, FrameSub) take the secondary member's forces, since its info is
	/// searched first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateBeamBeam(BeamBeamConnection detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo info3 = new(detail.FrameSub as Frame, [detail.FrameMain, detail.SolidPlateAxis, detail.Stiffener]);
		FrameForceInfo info2 = new(detail.Stiffener, [detail.FrameSub, detail.FrameMain, detail.SolidPlateAxis]);
		info.AddForceInfo(info3);
		info.AddForceInfo(info2);
		info.CreateConnectorDesignData(detail.Stiffener, detail.FrameMain, null);
		info.CreateConnectorDesignData(detail.Stiffener, detail.FrameSub as Frame, null);
		info.CreateConnectorDesignData(detail.FrameMain, detail.FrameSub as Frame, null);
		info.CreateWeldDesignData(detail.Stiffener, detail.FrameMain, detail.SolidPlateAxis);
		info.CreateWeldDesignData(detail.Stiffener, detail.FrameSub as Frame, detail.SolidPlateAxis);
		info.CreateWeldDesignData(detail.FrameMain, detail.FrameSub as Frame, detail.SolidPlateAxis);
		info.CreateWeldDesignData(detail.SolidPlateAxis, detail.Plate1Axis);
		info.CreateWeldDesignData(detail.SolidPlateAxis, detail.Plate2Axis);
		info.CreateConnectorDesignData(detail.SolidPlateAxis, detail.Plate1Axis);
		info.CreateConnectorDesignData(detail.SolidPlateAxis, detail.Plate2Axis);
		// These repeat the member pair with Plate1Axis and Plate2Axis as axis plates. WeldTarget
		// and ConnectorTarget skip an element that already has a designer, so welds and bolt
		// groups taken by the earlier SolidPlateAxis requests keep those designers.
		info.CreateWeldDesignData(detail.FrameMain, detail.FrameSub as Frame, detail.Plate1Axis);
		info.CreateWeldDesignData(detail.FrameMain, detail.FrameSub as Frame, detail.Plate2Axis);
		info.CreateConnectorDesignData(detail.FrameMain, detail.FrameSub as Frame, detail.Plate1Axis);
		info.CreateConnectorDesignData(detail.FrameMain, detail.FrameSub as Frame, detail.Plate2Axis);
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Registers Frame1, meeting the sub members and the mid plate, before Frame2, meeting the
	/// stiffeners and the mid plate, so the (Frame2, Frame1) bolt groups and welds take Frame1's
	/// forces. SubFrames, Plates1, Plates2 and Stiffeners each need at least two entries for the
	/// indexed requests.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateBeamBeamDouble(BeamBeamDoubleConnection detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo info3 = new(detail.Frame1 as Frame, [.. detail.SubFrames, detail.MidPlate]);
		FrameForceInfo info2 = new(detail.Frame2 as Frame, [.. detail.Stiffeners, detail.MidPlate]);
		info.AddForceInfo(info3);
		info.AddForceInfo(info2);
		// Passing null as the axis plate is the same as giving none, for these bolts and for the
		// matching weld request below.
		info.CreateConnectorDesignData(detail.Frame2, detail.Frame1 as Frame, null);
		foreach (var element in detail.SubFrames)
		{
			info.CreateConnectorDesignData(element, detail.MidPlate);
		}
		foreach (var element2 in detail.Stiffeners)
		{
			info.CreateConnectorDesignData(element2, detail.MidPlate);
		}
		info.CreateWeldDesignData(detail.Frame2, detail.Frame1 as Frame, null);
		foreach (var element3 in detail.SubFrames)
		{
			info.CreateWeldDesignData(element3, detail.MidPlate);
		}
		foreach (var element4 in detail.Stiffeners)
		{
			info.CreateWeldDesignData(element4, detail.MidPlate);
		}
		// Each of the first two sub members is paired with both plates of each set; a request
		// designs something only where one of its parts is Frame1 or Frame2.
		info.CreateConnectorDesignData(detail.SubFrames[0], detail.Plates1[0]);
		info.CreateConnectorDesignData(detail.SubFrames[0], detail.Plates1[1]);
		info.CreateConnectorDesignData(detail.SubFrames[1], detail.Plates1[0]);
		info.CreateConnectorDesignData(detail.SubFrames[1], detail.Plates1[1]);
		info.CreateConnectorDesignData(detail.SubFrames[0], detail.Plates2[0]);
		info.CreateConnectorDesignData(detail.SubFrames[0], detail.Plates2[1]);
		info.CreateConnectorDesignData(detail.SubFrames[1], detail.Plates2[0]);
		info.CreateConnectorDesignData(detail.SubFrames[1], detail.Plates2[1]);
		info.CreateWeldDesignData(detail.Plates1[0], detail.MidPlate);
		info.CreateWeldDesignData(detail.Plates1[1], detail.MidPlate);
		info.CreateWeldDesignData(detail.Plates2[0], detail.MidPlate);
		info.CreateWeldDesignData(detail.Plates2[1], detail.MidPlate);
		info.CreateWeldDesignData(detail.Plates1[0], detail.Stiffeners[0]);
		info.CreateWeldDesignData(detail.Plates1[0], detail.Stiffeners[1]);
		info.CreateWeldDesignData(detail.Plates2[0], detail.Stiffeners[0]);
		info.CreateWeldDesignData(detail.Plates2[0], detail.Stiffeners[1]);
		info.CreateConnectorDesignData(detail.Plates1[0], detail.Stiffeners[0]);
		info.CreateConnectorDesignData(detail.Plates1[0], detail.Stiffeners[1]);
		info.CreateConnectorDesignData(detail.Plates2[0], detail.Stiffeners[0]);
		info.CreateConnectorDesignData(detail.Plates2[0], detail.Stiffeners[1]);
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Column base: each column owns the base plate, and its weld on the plate takes the forces
	/// at its foot.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateColumnBase(ConnectionCFBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		// A null Columns list registers nothing, yet the combinations, checks and reports still
		// run.
		foreach (var column in detail.Columns ?? [])
		{
			// With the base plate as its only main part, the column's connected end is the one
			// nearer the plate's PartPosition when the plate is a ConnectionElement and not a
			// Frame.
			info.AddForceInfo(new FrameForceInfo(column, detail.BasePlate));
			// The weld request names the column, so it finds that column's own info.
			info.CreateWeldDesignData(column, detail.BasePlate);
		}
		foreach (var kombination in kombinations)
		{
			info.Calculate(kombination);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Registers the brace element, meeting the joint plate and the ordinary brace, before the
	/// ordinary brace, meeting the source member, the brace plate and the joint plate. Where the
	/// brace element is a different member, requests naming the ordinary brace take the ordinary
	/// brace's forces. The BracePlate to FrameSource requests design something only if one of those
	/// parts is a registered frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateBraceBase(ConnectionBraceBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo item = new(detail.BraceElement as Frame, detail.JointPlate, detail.OrdinaryBrace);
		FrameForceInfo info3 = new(detail.OrdinaryBrace as Frame, detail.FrameSource as Frame, detail.BracePlate, detail.JointPlate);
		info.AddForceInfo(item);
		info.AddForceInfo(info3);
		info.CreateConnectorDesignData(detail.OrdinaryBrace as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateConnectorDesignData(detail.OrdinaryBrace as Frame, detail.JointPlate);
		info.CreateConnectorDesignData(detail.BracePlate, detail.FrameSource as Frame);
		info.CreateWeldDesignData(detail.OrdinaryBrace as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateWeldDesignData(detail.OrdinaryBrace as Frame, detail.JointPlate);
		info.CreateWeldDesignData(detail.BracePlate, detail.FrameSource as Frame);
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}

	/// <summary>
	/// Registers the first brace, the second brace and the ordinary brace, in that order. Requests
	/// that name FrameBrace1 take its forces even when they also name the ordinary brace, because
	/// (OrdinaryBrace, FrameBrace1) finds the first brace's info first. Requests naming FrameBrace2
	/// take its forces, and those naming only the ordinary brace among the registered frames take
	/// the ordinary brace's forces.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CalculateBraceBaseTwoSide(ConnectionBraceTwoSideBase detail, LoadCombination[] kombinations)
	{
		FrameConnectionInfo info = new();
		FrameForceInfo item = new(detail.FrameBrace1 as Frame, detail.JointPlate, detail.OrdinaryBrace);
		FrameForceInfo info3 = new(detail.FrameBrace2 as Frame, detail.JointPlate, detail.FrameSource as Frame, detail.BracePlate);
		FrameForceInfo info4 = new(detail.OrdinaryBrace as Frame, detail.FrameBrace1 as Frame, detail.FrameSource as Frame, detail.BracePlate, detail.JointPlate);
		info.AddForceInfo(item);
		info.AddForceInfo(info3);
		info.AddForceInfo(info4);
		info.CreateConnectorDesignData(detail.OrdinaryBrace as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateConnectorDesignData(detail.OrdinaryBrace as Frame, detail.FrameBrace1 as Frame, detail.BracePlate);
		info.CreateConnectorDesignData(detail.OrdinaryBrace as Frame, detail.JointPlate);
		// This pair names no registered frame unless one of its parts is one of the braces above,
		// so it may design nothing.
		info.CreateConnectorDesignData(detail.BracePlate, detail.FrameSource as Frame);
		info.CreateConnectorDesignData(detail.FrameBrace1 as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateConnectorDesignData(detail.FrameBrace1 as Frame, detail.JointPlate);
		info.CreateConnectorDesignData(detail.FrameBrace2 as Frame, detail.JointPlate);
		info.CreateConnectorDesignData(detail.FrameBrace2 as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateWeldDesignData(detail.OrdinaryBrace as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateWeldDesignData(detail.OrdinaryBrace as Frame, detail.FrameBrace1 as Frame, detail.BracePlate);
		info.CreateWeldDesignData(detail.OrdinaryBrace as Frame, detail.JointPlate);
		info.CreateWeldDesignData(detail.BracePlate, detail.FrameSource as Frame);
		info.CreateWeldDesignData(detail.FrameBrace1 as Frame, detail.FrameSource as Frame, detail.BracePlate);
		info.CreateWeldDesignData(detail.FrameBrace1 as Frame, detail.JointPlate);
		info.CreateWeldDesignData(detail.FrameBrace2 as Frame, detail.JointPlate);
		info.CreateWeldDesignData(detail.FrameBrace2 as Frame, detail.FrameSource as Frame, detail.BracePlate);
		foreach (var kombinations2 in kombinations)
		{
			info.Calculate(kombinations2);
		}
		ConnectionGeneralController.Control(detail);
		AddInfoNotDesign(detail);
		detail.FormulasMustBeChange();
	}
}
