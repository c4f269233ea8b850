/*
 * Describes plate corners in two ways: CornerInfoNew refers to a corner by point index and
 * CornerInfo by a 2D location, each with an optional chamfer. The constructors do not store their
 * arguments, and the direction checks report true for any plate and direction.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    public partial class CornerInfoNew
    {
        int bmw;

        public CornerInfoNew(int pointindex, ChamferBase chamfer)
        {

        }

        public ChamferBase Chamfer { get; set; }
        public int PointIndex { get; set; }

        public bool GetDirectionInfo(PartPlate plate, Vector3d dir)
        {
            return true;
        }
    }

    public partial class CornerInfo
    {
        int bmy;

        public CornerInfo(Vector2d location,ChamferBase chamfer)
        {

        }
        public CornerInfo(Vector2d location)
        {

        }

        public ChamferBase Chamfer { get; set; }
        public int PointIndex { get; set; }
        public Vector2d Location { get; }

        public bool GetDirectionInfo(PartPlate plate, Vector3d dir)
        {
            return true;
        }

        /// <summary>
        /// Returns null for any input, including an empty array or a zero tolerance, and never
        /// returns a filtered array.
        /// </summary>
        public static CornerInfo[] RemoveSameLocations(CornerInfo[] infos, int tolerance)
        {
            return null;
        }



        /// <summary>
        /// Lets a Vector2d be used wherever a CornerInfo is expected, but the conversion yields
        /// null rather than an object.
        /// </summary>
        public static implicit operator CornerInfo(Vector2d d)
        {
            return null;
        }

    }
}
