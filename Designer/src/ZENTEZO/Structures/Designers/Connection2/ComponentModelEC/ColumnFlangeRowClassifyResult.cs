using System.Linq;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnFlangeRowClassifyResult
    {
        /// <summary>
        /// One entry per bolt row, in the same order as the index values used in RowLocationgroups.
        /// </summary>
        public StifColumnFlangeBoltRowLocation[] rowtypes;
        /// <summary>
        /// eg.  if there is two ends of outer end row and 4 edgerow inside
        /// rowgroups={ {1(index of first row),1(lenght of number of rows)},{2,3},{5,2}}
        /// </summary>
        public ColumnFlangeRowGroup[] RowLocationgroups;



        /// <summary>
        /// distance of bolt rows or groups from web toe fillet
        /// </summary>
        public double e;

        /// <summary>
        /// distance between bolt row - web and bolt row - flange edge
        /// </summary>
        public double m;


        /// <summary>
        /// The smallest of the distances from the edge of any bolt to the nearest stiffeners toe, or to the edge
        ///of the flange if there is no stiffener.
        /// </summary>
        public double emin;

        /// <summary>
        /// Edge End Row Distances from web
        /// </summary>
        public double[] e1;

        /// <summary>
        /// /Distance between the row of Boltrow and first bottom row
        /// length: Pno-1
        /// </summary>
        public double[] m2;


        /// <summary>
        /// Vertical distance between consecutive bolt rows, from the first to the last PN
        /// </summary>
        public double[] p;


    }
}
