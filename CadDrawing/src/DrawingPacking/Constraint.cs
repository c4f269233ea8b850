/*
 * Links two packer elements: Main, the element whose rectangle the offset is measured from, and
 * Other, the element being placed. It adds a horizontal and a vertical alignment and, in
 * Sunaligment, the rectangle that receives the result. ArrangableElement.CalculateOfset reads all
 * of these.
 */
using System.Linq;

namespace CadDrawing.DrawingPacking
{
    public class Constraint
    {
        /// <summary>
        /// Ofset calculate  comes from
        /// </summary>
        public ArrangableElement Main;
        /// <summary>
        /// What Puts
        /// </summary>
        public ArrangableElement Other;
        public SubAling Sunaligment;
        public AligmentHorizontal AligmentH; 
        public AligmentVertical AligmentV;
        public Constraint(ArrangableElement mainelement, ArrangableElement other, AligmentHorizontal aligmenth, AligmentVertical aligmentv, SubAling subaling)
        {
            Main = mainelement;
            Other = other;
            AligmentH = aligmenth;
            AligmentV = aligmentv;
            Sunaligment = subaling;
        }
        public void CalculateConstaintOfset()
        {

        }
    }
}
