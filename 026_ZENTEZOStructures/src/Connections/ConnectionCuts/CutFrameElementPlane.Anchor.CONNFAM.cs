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

        /// <summary>
        /// Cuts the column at the plate (at the plate's face when ofsetbyplate).
        /// </summary>
        public CutFrameElementPlane(StructureElements.Frames.Frame column, PartPlate plate, bool ofsetbyplate) : this()
        {
            ParentElement = column;
            CutPlate = plate;
            OfsetByPlate = ofsetbyplate;
        }

        public bool OfsetByPlate { get; set; }

        /// <summary>
        /// Extents of the cut column's section about its axis.
        /// </summary>
        public Foundations.RectOfsetInfo GetRectProperties()
        {
            var bound = (ParentElement as StructureElements.Frames.Frame)?.Section?.GetBound();
            float w = (bound?.Width ?? 0) / 2, h = (bound?.Height ?? 0) / 2;
            return new Foundations.RectOfsetInfo { Top = h, Bottom = -h, Right = w, Left = -w };
        }

        public PartPlate CutPlate { get; set; }

        public double CutOfset { get; set; }
    }
}
