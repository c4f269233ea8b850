/*
 * Defines the DXF layers and line types that exported drawings use, and static helpers around
 * them. The static constructor builds each layer once with a colour, a line weight and sometimes a
 * line pattern. SelectVisibleLayer picks one of these layers for a part's visible lines.
 * GetVisibleLayers and GetLayers list the layers for a document, and GetLineTypes lists the
 * patterns. TransformDxfEntity moves an already exported entity through a caller's point map and
 * scales its sizes by a separate factor.
 */
using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;
using CadDrawing.Snaps;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using Color = WW.Cad.Model.Color;
using EntityColors = WW.Cad.Model.Entities.EntityColors;

namespace CadDrawing.DxfExport
{
    public abstract class DxfExportBase
    {
        /// <summary>
        /// Shared by every drawing. They are set once in the static constructor, so changing one
        /// here changes it for all exports.
        /// </summary>
        public static DxfLayer LayerVisible_Truss, LayerVisible_Purlin, LayerVisible_Column, LayerVisible_Beam, LayerVisible_Brace, LayerVisible_Girt, LayerVisible_Plate, LayerVisible_FramePart, LayerVisible_Bolt, LayerVisible_Anchor;
        public static DxfLayer LayerVisibleModel, LayerHiddenModel, LayerCenterLine, LayerMark, LayerDimension, LayerDimensionText, LayerGrid, LayerBoltHole, LayerRebar;

        /// <summary>
        /// The layer of a part's visible lines, by the kind of element it is.
        /// </summary>
        public static DxfLayer SelectVisibleLayer(Part part)
        {
            // The model object's type is checked first. A part whose ParentObject matches one of
            // these cases gets that layer even when the part is a FrameConElementPart,
            // BoltHolePart or GridPart.
            switch (part.ParentObject)
            {
                case ZENTEZO.Structures.StructureElements.Frames.Column _:

                    return LayerVisible_Column;
                case ZENTEZO.Structures.StructureElements.Frames.Beam _:

                    return LayerVisible_Beam;
                case ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate _:
                    return LayerVisible_Plate;
                case ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt _:
                    return LayerVisible_Anchor;
                case ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltConnector _:
                    return LayerVisible_Bolt;
                case ZENTEZO.Structures.ConcreteRebar.RebarBase _:
                    return LayerRebar;
            }
            // Reached only when the model object matched no case; a part of none of these kinds
            // falls to the plain Part layer.
            if (part is FrameConElementPart)
                return LayerVisible_FramePart;
            if (part is BoltHolePart)
                return LayerBoltHole;
            if (part is GridPart)
                return LayerGrid;
            return LayerVisibleModel;
        }
        /// <summary>
        /// Twelve layers, including rebar. Each call builds a new array.
        /// </summary>
        public static DxfLayer[] GetVisibleLayers()
        {
            return [LayerVisibleModel, LayerVisible_Truss, LayerVisible_Purlin, LayerVisible_Column, LayerVisible_Beam, LayerVisible_Brace, LayerVisible_Girt, LayerVisible_Plate, LayerVisible_FramePart, LayerVisible_Bolt, LayerVisible_Anchor, LayerRebar];
        }
        /// <summary>
        /// Adds the seven hidden, annotation, grid and hole layers, for 19 in all, so each of the
        /// 19 layer fields appears exactly once.
        /// </summary>
        public static DxfLayer[] GetLayers()
        {
            return [.. GetVisibleLayers(), LayerHiddenModel, LayerCenterLine, LayerMark, LayerDimension, LayerDimensionText, LayerGrid, LayerBoltHole];
        }

        /// <summary>
        /// Moves an exported entity's points by the given map; sizes (text heights, radii) are
        /// multiplied by sizefactor.
        /// </summary>
        public static void TransformDxfEntity(DxfEntity entity, System.Func<Vector3d, Vector3d> map, double sizefactor)
        {
            // Only the point and size members listed here change; an entity of any other type is
            // left untouched. An insert is only moved, not scaled. Example: with a map that
            // doubles coordinates and a sizefactor of 2, a circle at (1,1) with radius 3 ends at
            // (2,2) with radius 6. The map and sizefactor are independent, so the caller must keep
            // them matched.
            switch (entity)
            {
                case DxfLine l: l.Start = map(l.Start); l.End = map(l.End); break;
                // Each 2D vertex is passed through the map as a point with z = 0, and the result's
                // z is dropped. The vertex array is replaced rather than edited in place.
                case DxfPolyline2D p: p.Vertices = System.Array.ConvertAll(p.Vertices, v => { var m = map(new Vector3d(v.x, v.y, 0)); return new Vector2d(m.x, m.y); }); break;
                case DxfPolyline p3: foreach (var v in p3.Vertices) v.Position = map(v.Position); break;
                case DxfText t: t.AlignmentPoint = map(t.AlignmentPoint); t.Height *= sizefactor; break;
                case DxfCircle c: c.Center = map(c.Center); c.Radius *= sizefactor; break;
                case DxfArc a: a.Center = map(a.Center); a.Radius *= sizefactor; break;
                case DxfPoint pt: pt.Center = map(pt.Center); break;
                case DxfInsert ins: ins.InsertionPoint = map(ins.InsertionPoint); break;
                case DxfDimension d:
                    d.ExtensionLine1StartPoint = map(d.ExtensionLine1StartPoint); d.ExtensionLine2StartPoint = map(d.ExtensionLine2StartPoint);
                    d.DimensionLineLocation = map(d.DimensionLineLocation); d.TextHeight *= sizefactor; d.ArrowSize *= sizefactor;
                    break;
            }
        }
        /// <summary>
        /// DXF dash patterns: a positive value is a dash, a negative value a gap and 0 a dot. The
        /// center pattern repeats every 2.0 units as a long dash, gap, short dash, gap. CenterLine
        /// and Grid use center, and HiddenPart uses dashed.
        /// </summary>
        static DxfLineType dashedLineType = new DxfLineType("Dashed", new double[] { 0.5, -0.25 });
        static DxfLineType dashDotLineType = new DxfLineType("Dash dot", new double[] { 0.5, -0.25, 0, -0.25 });
        static DxfLineType center = new DxfLineType("Center", new double[] { 1.25, -0.25, 0.25, -0.25 });
        public static DxfLineType[] GetLineTypes()
        {
            return [dashedLineType, dashDotLineType, center];
        }
        /// <summary>
        /// Static field initializers run before this body, so center and dashedLineType already
        /// exist when the layers below take them. The body runs once, before the first use of any
        /// static member.
        /// </summary>
        static DxfExportBase()
        {
            LayerRebar = new DxfLayer("Donatı");
            LayerRebar.Color = Color.CreateFrom(EntityColors.Brown);
            // A DXF line weight is in hundredths of a millimetre, so 25 gives 0.25 mm lines. All
            // the model layers set here use it.
            LayerRebar.LineWeight = 25;

            LayerVisibleModel = new DxfLayer("Part");
            LayerVisibleModel.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisibleModel.LineWeight = 25;

            LayerVisible_Truss = new DxfLayer("Truss");
            LayerVisible_Truss.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Truss.LineWeight = 25;


            LayerVisible_Purlin = new DxfLayer("Purlin");
            LayerVisible_Purlin.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Purlin.LineWeight = 25;


            LayerVisible_Column = new DxfLayer("Column");
            LayerVisible_Column.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Column.LineWeight = 25;


            LayerVisible_Beam = new DxfLayer("Beam");
            LayerVisible_Beam.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Beam.LineWeight = 25;


            LayerVisible_Brace = new DxfLayer("Brace");
            LayerVisible_Brace.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Brace.LineWeight = 25;


            LayerVisible_Girt = new DxfLayer("Girt");
            LayerVisible_Girt.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Girt.LineWeight = 25;


            LayerVisible_Plate = new DxfLayer("Plate");
            LayerVisible_Plate.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Plate.LineWeight = 25;


            LayerVisible_FramePart = new DxfLayer("PartFrme");
            LayerVisible_FramePart.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_FramePart.LineWeight = 25;

            LayerVisible_Bolt = new DxfLayer("Bolt");
            LayerVisible_Bolt.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Bolt.LineWeight = 25;

            LayerVisible_Anchor = new DxfLayer("Anchor");
            LayerVisible_Anchor.Color = Color.CreateFrom(EntityColors.Green);
            LayerVisible_Anchor.LineWeight = 25;

            LayerMark = new DxfLayer("Mark");
            LayerMark.Color = Color.CreateFrom(EntityColors.LightGray);
            LayerMark.LineWeight = 15;


            // Dimension gets only a weight, and DimensionText gets nothing, so both keep the layer
            // defaults for everything else.
            LayerDimension = new DxfLayer("Dimension");
            LayerDimension.LineWeight = 15;

            LayerDimensionText = new DxfLayer("DimensionText");

            LayerCenterLine = new DxfLayer("CenterLine");
            LayerCenterLine.Color = Color.CreateFrom(EntityColors.LightGray);
            LayerCenterLine.LineWeight = 15;
            LayerCenterLine.LineType = center;


            LayerBoltHole = new DxfLayer("BoltHole");
            LayerBoltHole.LineWeight = 10;


            LayerGrid = new DxfLayer("Grid");
            LayerGrid.LineWeight = 15;
            LayerGrid.LineType = center;


            // The thinnest layer, at 0.05 mm, light grey and dashed, so hidden edges read as
            // behind the visible ones.
            LayerHiddenModel = new DxfLayer("HiddenPart");
            LayerHiddenModel.Color = Color.CreateFrom(EntityColors.LightGray);
            LayerHiddenModel.LineWeight = 5;
            LayerHiddenModel.LineType = dashedLineType;
        }
    }
}
