using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public abstract partial class ConnectionBeamToColumnMidBase
    {
        /// <summary>
        /// The column the beams are connected to, and the connected beams: the members the
        /// connection joins (its parts find by them which end of a beam meets the column).
        /// </summary>
        public Frame ParentColumn { get => parentColumn; set { parentColumn = value; SetConnectionStructureElements(ParentBeams.Prepend(value).ToArray()); } }
        private Frame parentColumn;

        public Frame[] ParentBeams { get => parentBeams; set { parentBeams = value ?? new Frame[0]; SetConnectionStructureElements(parentBeams.Prepend(ParentColumn).ToArray()); } }
        private Frame[] parentBeams = new Frame[0];

        /// <summary>
        /// The members are set before the parts, which read them; the parts take their defaults
        /// as they are laid.
        /// </summary>
        public void CreateConnection(Frame column, params Frame[] beams)
        {
            ParentColumn = column; ParentBeams = beams;
            SetParts();
        }

        /// <summary>
        /// The beam's end plate of its defaults (ConnectionColumnToBeam1's) on the column's face,
        /// the beam cut at it.
        /// </summary>
        protected PartPlateFrameEndRectangle CreateEndPlateOnColumn(string name, out ConnectionCuts.CutFrameElementPlane cut)
        {
            var plate = new PartPlateFrameEndRectangle(name, FlangeBeam, Utility.ReferanceSide.H2) { OnColumnFace = FlangeColumnRight };
            AddConnectionElementsInner(plate);
            plate.SetDefault();
            cut = new ConnectionCuts.CutFrameElementPlane(FlangeBeam, plate, true);
            return plate;
        }

        /// <summary>
        /// The beam welded to the plate at its top flange, its web and its bottom flange.
        /// </summary>
        protected (Weld, Weld, Weld) WeldBeamTo(ConnectionParts.Part plate)
        {
            Weld weld(ElementPart part)
            {
                var w = new Weld(FlangeBeam, plate);
                w.Set(part, WeldGap.Middle);
                return w;
            }
            return (weld(ElementPart.Flange), weld(ElementPart.Web), weld(ElementPart.Flange));
        }

        /// <summary>
        /// The weak-axis end plate: the beam's end plate (its defaults) on the column's web face,
        /// or, bolted, on the main plate there (the same), bolted through both; the beam cut at it
        /// and welded to it (top flange, web, bottom flange); the plate on the web welded to the
        /// column.
        /// </summary>
        protected PartPlateFrameEndRectangle CreateWebEndPlate(string name, bool bolted, out PartPlateFrameEndRectangle main, out BoltFrameEndPlate bolts, out ConnectionCuts.CutFrameElementPlane cut, out (Weld, Weld, Weld) welds)
        {
            var plate = CreateEndPlateOnColumn(name + ".EndPlate", out cut);
            main = bolted ? new PartPlateFrameEndRectangle(name + ".EndPlateMain", FlangeBeam, Utility.ReferanceSide.H2) { OnColumnFace = FlangeColumnRight } : null;
            bolts = bolted ? new BoltFrameEndPlate(FlangeBeam, plate, main) : null;
            if (bolted)
                AddConnectionElementsInner(main);
            main?.SetDefault();
            welds = WeldBeamTo(plate);
            AddConnectionElementsInner(new Weld(FlangeColumnRight, main ?? plate));
            return plate;
        }

        /// <summary>
        /// A shear plate on the beam's web (ConnectionShear's: 100 along the beam, 200 high, 15
        /// thick) and plates over its top flange and under its bottom one (100 along it, as wide as
        /// the flange, 15 thick), each from the face of the plates on the column's face (thickness
        /// in all) along the beam, welded to the plate there and to the beam.
        /// </summary>
        protected (PartShearPlate, PartShearPlateFullDepth, PartShearPlateFullDepth) CreatePlatesOnEndPlate(string name, ConnectionParts.Part plate, double thickness)
        {
            var beam = FlangeBeam;
            var column = FlangeColumnRight;
            var atstart = column.DistanceToAxis(beam.DrawStart) <= column.DistanceToAxis(beam.DrawEnd);
            var along = atstart ? beam.DirectionX : -beam.DirectionX;
            var n = (along - column.DirectionX * along.Dot(column.DirectionX)).Normalize();
            var off = (float)((column.FaceDistance(n) + thickness - ((atstart ? beam.DrawStart : beam.DrawEnd) - column.DrawStart).Dot(n)) / along.Dot(n));
            var web = new PartShearPlate(beam, atstart, default, null) { B = 100, H0 = 200, Thickness = 15, LengthOfset = off };
            PartShearPlateFullDepth flange(string part, Utility.ReferanceSide side) => new PartShearPlateFullDepth(name + part, beam, side, true, 15, beam.Width, 100, off, 0);
            var (top, bottom) = (flange(".TopPlate", Utility.ReferanceSide.H1), flange(".BottomPlate", Utility.ReferanceSide.H2));
            AddConnectionElementsInner(web, top, bottom);
            foreach (var p in new ConnectionParts.Part[] { web, top, bottom })
                AddConnectionElementsInner(new Weld(plate, p), new Weld(beam, p));
            return (web, top, bottom);
        }

        /// <summary>
        /// The end plate on the column's face reaching over and under the beam by twice its bolts'
        /// edge distance (ConnectionHaunch's 2 x 1.5 x (20 + 2) = 66 over the top flange), the beam
        /// cut at it and welded to it; its bolts docked at each flange, outside (top, bottom) and
        /// inside (the centre rows); a rib over the top flange and under the bottom one against it
        /// (ConnectionHaunch's top gusset; on a sloping beam its edge on the plate along the
        /// column, as the haunch's), each welded to the plate and the beam. Welds: the
        /// beam's (top, centre, bottom), the top rib's (plate, beam), the bottom rib's.
        /// </summary>
        protected void CreateExtendedEndPlate(string name, out PartPlateFrameEndRectangle plate, out PartGussetRectangle top, out PartGussetRectangle bottom, out BoltFrameEndPlateDock[] bolts, out Weld[] welds)
        {
            var beam = FlangeBeam;
            plate = CreateEndPlateOnColumn(name, out var cut);
            plate.TopDifference = plate.BottomDifference = 66;
            plate.Lenght = (float)beam.Height + 2 * 66;
            var endplate = plate;
            PartGussetRectangle rib(bool over)
            {
                var lay = new PartGussetTriangle();
                lay.LayAtBeamEnd(beam, FlangeColumnRight, over, true, endplate.Thickness);
                return new PartGussetRectangle(GetNextPartNumber(), this) { B = 66, H = 66, Lean = lay.Lean, Thickness = (float)beam.Section.tw, MainDirection = lay.MainDirection, TopDirection = lay.TopDirection, Normal = lay.Normal, center = lay.Position };
            }
            (top, bottom) = (rib(true), rib(false));
            bolts = new[] { (DockMode.Upper, false), (DockMode.Under, false), (DockMode.Upper, true), (DockMode.Under, true) }.Select(b => new BoltFrameEndPlateDock(beam, b.Item1, endplate) { AtBottomFlange = b.Item2 }).ToArray();
            var (weldtop, weldmid, weldbottom) = WeldBeamTo(plate);
            welds = new[] { weldtop, weldmid, weldbottom, new Weld(plate, top), new Weld(beam, top), new Weld(plate, bottom), new Weld(beam, bottom) };
            AddConnectionElementsInner(top, bottom, cut);
        }

        /// <summary>
        /// The column's web plates on either side of its web where the beam meets it.
        /// </summary>
        protected (WebPlate, WebPlate) CreateWebPlates()
        {
            return (new WebPlate(FlangeColumnRight, FlangeBeam), new WebPlate(FlangeColumnRight, FlangeBeam) { IsLeft = false });
        }

        /// <summary>
        /// A stiffener of the column at the beam's top or bottom flange, left or right of its web.
        /// </summary>
        protected PartStiffener CreateStiffener(bool top, bool left)
        {
            return new PartStiffener().AtBeamFlange(FlangeColumnRight, FlangeBeam, top, left);
        }

        /// <summary>
        /// How the joint stands in the FE model: its beams held rigidly to the column (end plates,
        /// haunches, welded and flange plate joints; the clip angles pin theirs).
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateFemModelInfo(FlangeColumnRight, false, SubFremes2);
        }
    }
}
