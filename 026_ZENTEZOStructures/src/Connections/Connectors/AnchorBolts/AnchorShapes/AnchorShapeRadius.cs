

using System.Security.AccessControl;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    public class AnchorShapeRadius : AnchorShapeBase
    {
        public AnchorShapeRadius() : base()
        {

        }

        /// <summary>
        /// Only the type is compared, so a, b and c never make two radius shapes differ.
        /// </summary>
        public override bool IsEqual(AnchorShapeBase other)
        {
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            return true;
        }


        public float a
        {
            get; set;
        }



        public float b
        {
            get; set;
        }


        public float c
        {
            get; set;
        }
    }
}
