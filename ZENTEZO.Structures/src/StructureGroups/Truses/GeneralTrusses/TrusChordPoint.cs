using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// TrussChord points
    /// </summary>
    public class TrusChordPoint
    {
        /// <summary>
        /// length ratio start 0 end 1
        /// </summary>
        float lengthratio;
        /// <summary>
        /// heigth
        /// </summary>
        float height;

        public TrusChordPoint()
        {

        }

        public TrusChordPoint(float lengthratio, float height)
        {
            this.LengthRatio = lengthratio;
            this.Height = height;
        }

        /// <summary>
        /// length ratio start 0 end 1
        /// </summary>
        public float LengthRatio { get => lengthratio; set => lengthratio = value; }
        /// <summary>
        /// heigth
        /// </summary>
        public float Height { get => height; set => height = value; }

        /// <summary>
        /// createcopy
        /// </summary>
        /// <returns></returns>
        public TrusChordPoint CreateCopy()
        {
            // Both fields are floats, so MemberwiseClone gives a fully independent copy.
            return this.MemberwiseClone() as TrusChordPoint;
        }

        /// <summary>
        /// isequal count kadar basamak toleransi yapar
        /// </summary>
        /// <param name="other"></param>
        /// <param name="round"></param>
        /// <returns></returns>
        public bool Isequal(TrusChordPoint other, int round)
        {
            // Each value is rounded to round decimal digits before comparing. With round 2, 0.401
            // and 0.399 both become 0.40 and match, while 0.41 and 0.40 do not. round must be 0 to
            // 15, or Math.Round throws ArgumentOutOfRangeException; other must not be null.
            if (Math.Round(LengthRatio, round) != Math.Round(other.LengthRatio, round))
            {
                return false;
            }
            if (Math.Round(Height, round) != Math.Round(other.Height, round))
            {
                return false;
            }
            return true;
        }
    }
}
