/*
 * Finds the axis-aligned box around a point array once, at construction, and keeps its four edges
 * and its width and height in public fields.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.DesingCodes.ConcreteSectionDesigs
{
    /// <summary>
    /// betonarme sınır noktaları, işlem hızını arttırmak için tüm metodlara verilir;
    /// </summary>
    public class ConcreteBound
    {
        public double Left;
        public double Right;
        public double Top;
        public double Bottom;
        public double Height;
        public double Width;


        public ConcreteBound(Vector2d[] pos)
        {
            calculate(pos);
        }






        /// <summary>
        /// Top takes the largest Y and Bottom the smallest; for (0,0) and (3,5) this gives Width 3
        /// and Height 5, and an empty array leaves all six fields at 0.
        /// </summary>
        void calculate(Vector2d[] pos)
        {

            bool first = true;

            foreach (var point in pos)
            {
                if (first)
                {
                    Left = point.X; Right = point.X;
                    Top = point.Y; Bottom = point.Y;
                    first = false;
                }



                if (point.X <= Left) { Left = point.X; }
                if (point.X >= Right) { Right = point.X; }

                if (point.Y >= Top) { Top = point.Y; }
                if (point.Y <= Bottom) { Bottom = point.Y; }

                Height = Top - Bottom;
                Width = Right - Left;





            }



        }








    }
}
