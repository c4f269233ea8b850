using ZENTEZO.SolidL;
using ZENTEZO.Structures;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// A cut range along X from Start to End. The constructor requires Start to be less than End.
    /// </summary>
    public class partsegment
    {
        public double boundmin, boundmax;
        /// <summary>
        /// Defaults to 25 drawing units.
        /// </summary>
        public double CutLengthMinumum = 25d;
        public double spacebetweencutparts;
        public double Start;
        public double End;
        public static partsegment[] CombineSegments(partsegment[] segmentstest, double min, double max)
        {
            return null;
        }

        public double UnTranslateDelta(double coord)
        {
            return 0;
        }
        public double TranslateDelta(double coord)
        {
            return 0;
        }

        public partsegment Combine(partsegment other, double min, double max)
        {
            return null;
        }

        public bool Intersect(partsegment other)
        {
            
            return true;
        }



        public partsegment(double start, double end)
        {
            // Trace.Assert stays active in release builds, so equal or reversed ends trip it.
            System.Diagnostics.Trace.Assert(start < end);
            this.Start = start;
            this.End = end;
        }

        public double getlength()
        {

            // This is positive only while Start and End keep the constructor's order, because both
            // are public fields.
            return this.End - this.Start;
        }
    }
}
