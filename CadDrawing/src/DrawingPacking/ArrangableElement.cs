/*
 * An element the page packer can place. It holds its own packing rectangle and a rectangle it
 * shares with the elements combined with it. An optional constraint positions the constraint's
 * Other element against its Main element through a horizontal and a vertical alignment.
 * AddPositionConstaint stores the constraint and works out the offset at once; passing null
 * removes it. Offsets are in the packer's integer units, with y running down from the top of the
 * page.
 */
namespace CadDrawing.DrawingPacking
{
    public abstract class ArrangableElement
    {
        /// <summary>
        /// Null means the element is placed by the packer alone.
        /// </summary>
        protected Constraint positionconstraint;
        /// <summary>
        /// Own packer rectangle 
        /// </summary>
        internal Rectangle rectangle;

        /// <summary>
        /// Others combined with my packingrectangle 
        /// </summary>
        internal Rectangle CombineRectangle;

        /// <summary>
        /// Left and Top align the near edges of Main and Other, Right and Bottom align their far
        /// edges, and Center centres Other in Main with integer division. Example: Main X = 100,
        /// Width = 200 and Other Width = 51 give 100 + 149 / 2 = 174. An alignment value outside
        /// these cases leaves that offset at 0.
        /// </summary>
        public void CalculateOfset()
        {
            int offsetX = 0;
            int offsetY = 0;

            if (positionconstraint != null)
            {
                // Ana bileşenin hangi konumda olacağını hesapla
                switch (positionconstraint.AligmentH)
                {
                    case AligmentHorizontal.Left:
                        offsetX = positionconstraint.Main.rectangle.X;
                        break;
                    case AligmentHorizontal.Center:
                        offsetX = positionconstraint.Main.rectangle.X + (positionconstraint.Main.rectangle.Width - positionconstraint.Other.rectangle.Width) / 2;
                        break;
                    case AligmentHorizontal.Right:
                        offsetX = positionconstraint.Main.rectangle.X + positionconstraint.Main.rectangle.Width - positionconstraint.Other.rectangle.Width;
                        break;
                }

                switch (positionconstraint.AligmentV)
                {
                    case AligmentVertical.Top:
                        offsetY = positionconstraint.Main.rectangle.Y;
                        break;
                    case AligmentVertical.Center:
                        offsetY = positionconstraint.Main.rectangle.Y + (positionconstraint.Main.rectangle.Height - positionconstraint.Other.rectangle.Height) / 2;
                        break;
                    case AligmentVertical.Bottom:
                        offsetY = positionconstraint.Main.rectangle.Y + positionconstraint.Main.rectangle.Height - positionconstraint.Other.rectangle.Height;
                        break;
                }
                // Chooses where the offset goes: Other writes it into this element's combined
                // rectangle, Main writes it into the main element's rectangle. Either write
                // happens only under the test HasPosition uses, applied to this element's own
                // rectangle.
                switch (positionconstraint.Sunaligment)
                {
                    case SubAling.Other:
                        if (float.IsInfinity(rectangle.X) || float.IsInfinity(rectangle.Y))
                        {
                            CombineRectangle.X = offsetX;
                            CombineRectangle.Y = offsetY;
                        }
                        break;
                    case SubAling.Main:
                        if (float.IsInfinity(rectangle.X) || float.IsInfinity(rectangle.Y))
                        {
                            positionconstraint.Main.rectangle.X = offsetX;
                            positionconstraint.Main.rectangle.Y = offsetY;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        internal bool HasPosition()
        {
            // The same test CalculateOfset uses: an infinite coordinate counts as no position.
            if (float.IsInfinity(rectangle.X) || float.IsInfinity(rectangle.Y))
            {
                return false;
            }
            return true;
        }
        public void AddPositionConstaint(Constraint constraint)
        {
            // Null clears the constraint without recalculating, so any offset already written
            // stays.
            if(constraint==null)
            {
                positionconstraint = null;
                return;
            }
            positionconstraint = constraint;
            CalculateOfset();
        }

    }
}
