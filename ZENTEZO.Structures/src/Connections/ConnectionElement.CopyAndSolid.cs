using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement : SolidL.ISolidModel
    {
        /// <summary>
        /// The part's drawing solids as one solid (for the clash check).
        /// </summary>
        /// <summary>
        /// On a copy, the element it was made from.
        /// </summary>
        public object BaseElement { get; set; }

        /// <summary>
        /// The other object is a part of the same shape.
        /// </summary>
        public bool IsSameElement(object other)
        {
            return other is ConnectionElement part && IsShapeCongruent(part, new ShapeCongruentOption());
        }

        SolidL.Solid SolidL.ISolidModel.Solid => SolidL.Solid.CombineAll(GetTechDrawingSolid(new DrawingSolidOption()) ?? new SolidL.Solid[0]);
    }
}
