using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Cut of a concrete element at a plate, for the steel-to-concrete connections.
    public partial class CutFrameElementPlane
    {
        /// <summary>
        /// Cuts the concrete element at the plate, the given distance off it.
        /// </summary>
        public CutFrameElementPlane(IAncharableObject element, PartPlate plate, double ofset) : this()
        {
            ParentElement = element?.StructureElement;
            CutPlate = plate;
            CutOfset = ofset;
        }

        public PartPlate CutPlate { get; set; }

        public double CutOfset { get; set; }
    }
}
