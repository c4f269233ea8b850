using System;
using System.Linq;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class EndplateRowClassifyResult
    {
        /// <summary>
        /// distance between first bolt row and flan end.
        /// </summary>
        public double e;
        

        /// <summary>
        /// distance between row and lstiff
        /// </summary>
        public double ex;

        /// <summary>
        /// distance between row and web
        /// </summary>
        public double m;

        /// <summary>
        /// distance between first bolt row and second row.
        /// </summary>
        public double m2;

        /// <summary>
        /// Edge End Row Distances from beam flange
        /// </summary>
        public double mx;

        /// <summary>
        /// Not initialized here; like every field in this class it reads 0 until set.
        /// </summary>
        public double bp;
        public double w;

        /// <summary>
        ///The smallest of the distances from the edge of any bolt to the nearest stiffeners toe, or to the edge
        /// of the flange if there is no stiffener.
        /// </summary>
        public double emin;


        /// <summary>
        /// Index: 0. To the end plate end
        /// </summary>
        public EndPlateRowGroup[] RowLocationgroups;


        /// <summary>
        /// One location per bolt row. It is separate from RowLocationgroups, which hold the grouped
        /// view.
        /// </summary>
        public EndPlateBoltRowLocation[] rowlocations;


        public double[] p;

        /// <summary>
        /// length Pno
        /// </summary>
        public bool[] BoltInweb;
    }
}
