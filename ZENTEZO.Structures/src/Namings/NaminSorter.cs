/*
 * Orders drawing parts for naming by their naming positions. Coordinates are compared along three
 * axes taken from a NamingSortOption, each ascending or descending, and parts at the same position
 * fall back to their IdNum. The axis and direction arrays are copied from the option once, in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Namings
{
    public class NaminSorter: Comparer<IDrawingPart>
    {
        #region Constructors
        private NamingDirection[] xyz;
        private bool[] ascent;
        private NamingSortOption namingsortoption;

        public NaminSorter(NamingSortOption option)
        {
            namingsortoption= option;
            xyz = option.GetDirectionArray();
            ascent=option.GetIsAscendingArray();
        }
        #endregion
        #region Properties
        public NamingDirection[] DirectionArray
        {
            get { return xyz; }
            set { xyz = value; }
        }

        public bool[] DirectionIsAscent
        {
            get { return ascent; }
            set { ascent = value; }
        }

        /// <summary>
        /// Replacing the option does not refresh the axis or direction arrays; only AllReverse is
        /// read from it at compare time.
        /// </summary>
        public NamingSortOption Option
        {
            get { return namingsortoption; }
            set { namingsortoption = value; }
        }
        #endregion
        #region  Methods
        public override int Compare(IDrawingPart x, IDrawingPart y)
        {

            Vector3f vec1 = x.GetNamingPosition();
            Vector3f vec2 = y.GetNamingPosition();

            float[] compare1 = createcomparedata(vec1);
            float[] compare2 = createcomparedata(vec2);

            for (int i = 0; i < 3; i++)
            {
                // An ascending axis puts the smaller coordinate first. Floats are compared
                // without tolerance.
                if (compare1[i] < compare2[i]) 
                    return ascent[i] ? -1 : 1;

                if (compare1[i] > compare2[i]) 
                    return ascent[i] ? 1 : -1;
            }

            // At equal positions, AllReverse sorts by IdNum ascending and otherwise descending:
            // for ids 3 and 7, 3 comes first only when AllReverse is set.
            if (namingsortoption.AllReverse)
                return IdOf(x).CompareTo(IdOf(y));

            return IdOf(y).CompareTo(IdOf(x));
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// The number the structure gave the part (0 for a part that is no structure element).
        /// </summary>
        private static int IdOf(IDrawingPart part)
        {
            return (part as StructureBaseElement)?.IdNum ?? 0;
        }

        /// <summary>
        /// Picks the coordinate for each axis; any direction other than X or Y reads Z.
        /// </summary>
        private float[] createcomparedata(Vector3f vec)
        {
            return new float[] 
            { 
                (xyz[0] == NamingDirection.X ? vec.X : (xyz[0] == NamingDirection.Y ? vec.Y : vec.Z)),
                (xyz[1] == NamingDirection.X ? vec.X : (xyz[1] == NamingDirection.Y ? vec.Y : vec.Z)), 
                (xyz[2] == NamingDirection.X ? vec.X : (xyz[2] == NamingDirection.Y ? vec.Y : vec.Z)) 
            };
        }
        #endregion
    }
}
