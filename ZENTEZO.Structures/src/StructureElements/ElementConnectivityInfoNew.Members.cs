using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.StructureElements
{
    public partial class ElementConnectivityInfoNew
    {
        /// <summary>
        /// Connectivity of an element given by its box (grown by the offset).
        /// </summary>
        public ElementConnectivityInfoNew(BoundingBoxD box, ConnectivtyInfoType infotype, StructureElement element)
        {
            lockobje = new object();
            Box = box;
            InfoType = infotype;
            StructureElement = element;
        }

        /// <summary>
        /// Connectivity of an element given by a solid around it.
        /// </summary>
        public ElementConnectivityInfoNew(Solid solid, ConnectivtyInfoType infotype, StructureElement element)
        {
            lockobje = new object();
            BoundSolid = solid;
            InfoType = infotype;
            StructureElement = element;
        }

        /// <summary>
        /// The element the connectivity belongs to.
        /// </summary>
        public StructureElement StructureElement { get; }

        public ConnectivtyInfoType InfoType { get; }

        public BoundingBoxD Box { get; }

        public Solid BoundSolid { get; }

        /// <summary>
        /// End forces of the link that made the entry (first end, second end).
        /// </summary>
        public double[][] LinkForces { get; set; }
    }
}
