

using System.Security.AccessControl;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    public class AnchorShapeFlootBolt : AnchorShapeBase
    {
        public AnchorShapeFlootBolt() : base()
        {

        }

        /// <summary>
        /// Besides the base sizes, e, d and the bottom plate sizes must match.
        /// </summary>
        public override bool IsEqual(AnchorShapeBase other)
        {
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            return base.IsEqual(other) && e == ((AnchorShapeFlootBolt)other).e && d == ((AnchorShapeFlootBolt)other).d
                && BottomPlateD == ((AnchorShapeFlootBolt)other).BottomPlateD && BottomPlateT == ((AnchorShapeFlootBolt)other).BottomPlateT;
        }
        public float e { get; set; }

        public float d { get; set; }

        public float BottomPlateD { get; set; }// Alt Plakanın Genişliği.
        public float BottomPlateT { get; set; } // Alt Plakanın Kalınlığı
    }
}
