/*
 * Keeps only the end-to-end distance computed at construction; the points themselves are not
 * stored.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.PolygonConverter
{
	public class sectionsegment
	{
        public double length;
        
        public sectionsegment(Vector2d p1, Vector2d p2)
        {
           

            length = p1.Distance(p2);
        }
    }
}
