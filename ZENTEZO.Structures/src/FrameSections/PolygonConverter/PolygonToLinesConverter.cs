/*
 * Takes polygon points at construction and offers Calculate, which returns null, plus a helper
 * that ranks directions.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.PolygonConverter
{
    public class PolygonToLinesConverter
    {        

        public PolygonToLinesConverter(Vector2d[] points)
        {
        }

        public TestDirection[] Calculate()
        {
            return null;
        }

        List<TestDirection> sortforlength(List<TestDirection> list)
        {
            // OrderByDescending sorts stably, so equal reallength values keep their input order,
            // and it leaves the input list unchanged.
            var list2 = list.OrderByDescending(item => item.reallength).ToList();
            return list2;
        }
    }
}
