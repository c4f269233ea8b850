using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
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
        /// The column's web plates on either side of its web where the beam meets it, and each
        /// one's stiffeners at the beam's flanges (top, bottom).
        /// </summary>
        protected (WebPlate, WebPlate) CreateWebPlates()
        {
            var left = new WebPlate(FlangeColumnRight, FlangeBeam);
            left.CreateStiffeners();
            var right = new WebPlate(FlangeColumnRight, FlangeBeam) { IsLeft = false };
            right.CreateStiffeners();
            return (left, right);
        }
    }
}
