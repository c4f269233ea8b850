

/*
 * Adds three float sizes, a, b and c, to the base anchor shape, and extends equality so that two
 * radius shapes match only when the base fields and all three sizes agree.
 */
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
        /// Besides the base sizes, a, b and c must match.
        /// </summary>
        public override bool IsEqual(AnchorShapeBase other)
        {
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            // The type check above has already returned false for any other runtime type, so these
            // casts never meet a different class.
            return base.IsEqual(other) && a == ((AnchorShapeRadius)other).a && b == ((AnchorShapeRadius)other).b && c == ((AnchorShapeRadius)other).c;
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
