/*
 * Carries one candidate direction between two polygon edges: the two segments, a use flag, the
 * distance between the parallels, thickness values and several lengths. The check methods return
 * fixed results (true, or null for Kırp and copy), and the void methods leave every field as it
 * was.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.PolygonConverter
{
    public class TestDirection 
    {
        public sectionsegment seg1;                    // kenarlar
        public sectionsegment seg2;

        public bool isuse = false;                     // paraleller aynımı
        public double twosegmentdistance = 0;          // paraleller arası mesafe
        public double kalınlık;                        // sec uzunluğu  
        public double maxkalınlık;                     // sec uzunluğu  
        public double length_notextent;                 // orjinal kalınlık
        public double lengthextend;
        /// <summary>
        /// Ranking key: sortforlength in PolygonToLinesConverter puts the largest value first.
        /// </summary>
        public double reallength;
        public bool IsMain = false;
        /// <summary>
        /// Returns true for any list, including null or empty, without reading it.
        /// </summary>
        public bool Aynımı(List<TestDirection> testdirs)
        {
            return true;

          
           
        }
        public void Extend(Vector2d[] edgebaş, Vector2d[] edgeson)
        {          
            
        }
        public bool IsUygunmu_poligonkes(sectionsegment[] segments, TestDirection[] directions)
        {
            return true;
      

        }
        public bool IsUygunmu_edgekesişmesuzunal(sectionsegment[] segments, TestDirection[] directions)
        {
            return true;
           
        }
        public void paraleleleme(sectionsegment[] poligonsegments, TestDirection[] directions)
        {
          
        }
        public bool calculate(Vector2d[] edgebaş, Vector2d[] edgeson)
        {
           

            return true;

        }

        /// <summary>
        /// Reports every point as inside, whatever its coordinates.
        /// </summary>
        public bool ispointinside(Vector2d point)
        {

            return true;
           
        }

        /// <summary>
        /// Returns null, so the caller gets no trimmed pieces for any input.
        /// </summary>
        public TestDirection[] Kırp(List<TestDirection> others)
        {
            return null;
        }

        public void Icerdemielemesi(List<TestDirection> others)
        {
          
        }

        /// <summary>
        /// Returns null rather than a new instance.
        /// </summary>
        protected TestDirection copy()
        {
            
            return null;
        }
    }
}
