

/*
 * Adds two float sizes, a and b, to the base anchor shape, and extends equality so that two L
 * shapes match only when the base fields and both sizes agree.
 */
using System.Security.AccessControl;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    public class AnchorShapeL : AnchorShapeBase
    {
        public AnchorShapeL() : base()
        {

        }

        /// <summary>
        /// Besides the base sizes, a and b must match.
        /// </summary>
        public override bool IsEqual(AnchorShapeBase other)
        {
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            // The cast cannot fail here, because any other runtime type has already returned false
            // above.
            return base.IsEqual(other) && a == ((AnchorShapeL)other).a && b == ((AnchorShapeL)other).b;
        }
        public float a
        { get; set; }

        public float b
        { get; set; }
    }
}
