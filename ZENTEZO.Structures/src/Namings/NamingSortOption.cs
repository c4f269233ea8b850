/*
 * Holds the three sort axes, whether each is sorted ascending, and the AllReverse flag used for
 * naming order.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Namings
{
    public class NamingSortOption
    {
        private NamingDirection xyz1;
        private NamingDirection xyz2;
        private NamingDirection xyz3;

        private bool artan1;
        private bool artan2;
        private bool artan3;

        public bool AllReverse;
        /// <summary>
        /// Defaults: Y, then X, then Z, all ascending; AllReverse starts false.
        /// </summary>
        public NamingSortOption()
        {
            xyz1 = NamingDirection.Y;
            xyz2 = NamingDirection.X;
            xyz3 = NamingDirection.Z;
            artan1 = true;
            artan2 = true;
            artan3 = true;
        }

        public NamingDirection Direction1
        {
            get { return xyz1; }
            set { xyz1 = value; }
        }

        public NamingDirection Direction2
        {
            get { return xyz2; }
            set { xyz2 = value; }
        }

        public NamingDirection Direction3
        {
            get { return xyz3; }
            set { xyz3 = value; }
        }

        public bool Dir1Ascending
        {
            get { return artan1; }
            set { artan1 = value; }
        }

        public bool Dir2Ascending
        {
            get { return artan2; }
            set { artan2 = value; }
        }

        public bool Dir3Ascending
        {
            get { return artan3; }
            set { artan3 = value; }
        }

        /// <summary>
        /// Each call returns a new array, so later property changes do not reach a copy already
        /// taken, such as a sorter's.
        /// </summary>
        public NamingDirection[] GetDirectionArray()
        {
            return new NamingDirection[] { Direction1, Direction2, Direction3 };
        }

        public bool[] GetIsAscendingArray()
        {
            return new bool[] { Dir1Ascending, Dir2Ascending, Dir3Ascending };
        }

    }
}
