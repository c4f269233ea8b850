/*
 * Orders partsegment values by Start alone, so ranges with equal starts compare as equal.
 */
using System.Collections.Generic;

namespace CadDrawing.DrawingParts
{
    public class Segmentcomparision : Comparer<partsegment>
    {
        public override int Compare(partsegment x, partsegment y)
        {
            return Comparer<double>.Default.Compare(x.Start, y.Start);
        }
    }
}
