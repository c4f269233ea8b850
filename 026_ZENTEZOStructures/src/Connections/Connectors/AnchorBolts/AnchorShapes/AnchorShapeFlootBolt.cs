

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
        /// Only the type is compared, so e, d and the bottom plate sizes never affect equality.
        /// </summary>
        public override bool IsEqual(AnchorShapeBase other)
        {
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            return true;
        }
        public float e { get; set; }

        public float d { get; set; }

        public float BottomPlateD { get; set; }// Alt Plakanın Genişliği.
        public float BottomPlateT { get; set; } // Alt Plakanın Kalınlığı
    }
}
