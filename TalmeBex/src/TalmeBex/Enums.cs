/*
 * Enumerations naming beam kinds, depth, plane, rotation and bolt types.
 */
namespace TalmeBex
{
    public enum BeamType
    {
        /// <summary>
        /// Without explicit values, members number from 0 in declaration order: Column is 0, Beam
        /// is 1 and SürekliTemel is 2.
        /// </summary>
        Column,
        Beam,
        SürekliTemel
    }
    public enum DepthEnum
    {
        MIDDLE = 0,
        FRONT = 1,
        BEHIND = 2
    }

    public enum PlaneEnum
    {
        MIDDLE = 0,
        LEFT = 1,
        RIGHT = 2
    }

    public enum RotationEnum
    {

        FRONT = 0,
        TOP = 1,
        BACK = 2,
        BELOW = 3
    }

    public enum BoltTypeEnum
    {

        BOLT_TYPE_SITE,
        BOLT_TYPE_WORKSHOP
    }
}
