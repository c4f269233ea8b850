using System.Collections.Generic;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class ColdFormPointData
    {
        /// <summary>
        /// Place of the point along the profile's route.
        /// </summary>
        public int SegmentOrder { get; set; }

        /// <summary>
        /// The design element (plate) the point belongs to; points of one element share it.
        /// </summary>
        public int DesignIndex { get; set; }
    }

    public partial class ColdFormSegments
    {
        /// <summary>
        /// A segment made from profile points (GetSegments fills DesignIndex and ColdFormPoints).
        /// </summary>
        public ColdFormSegments()
        {
        }

        public int DesignIndex { get; set; }

        /// <summary>
        /// The profile points of the segment's design element, in route order.
        /// </summary>
        public List<ColdFormPointData> ColdFormPoints { get; } = new List<ColdFormPointData>();
    }
}
