
/*
 * Holds one point of a cold-formed profile: a centre-line position and a bend radius, kept in
 * three private floats that are each exposed through a read-write property, plus a method that
 * copies the point.
 */
namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class ColdFormPointData 
    {
        private float tk;
        private float tl;
        private float tm;

        /// <summary>
        /// A point of the profile's centre line (x, y) and the inner radius r of its bend.
        /// </summary>
        public ColdFormPointData(float x, float y, float r)
        {
            tk = x;
            tl = y;
            tm = r;
        }

        public float X
        {
            get
            {
                return tk;
            }
            set
            {
                tk = value;
            }
        }

        public float Y
        {
            get
            {
                return tl;
            }
            set
            {
                tl = value;
            }
        }

        public float R
        {
            get
            {
                return tm;
            }
            set
            {
                tm = value;
            }
        }

        public ColdFormPointData CreateCopy()
        {
            // Builds a new instance from the three stored values and carries SegmentOrder and
            // DesignIndex across, so later changes to the copy's X, Y or R leave this point
            // unchanged.
            return new ColdFormPointData(tk, tl, tm) { SegmentOrder = SegmentOrder, DesignIndex = DesignIndex };
        }
    }
}
