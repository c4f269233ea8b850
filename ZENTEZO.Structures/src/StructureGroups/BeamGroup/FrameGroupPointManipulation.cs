using System;

using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// batılmıs grubun bi indexdeki elemanını mind yapar
    /// </summary>
    public class FrameGroupPointManipulation : IMoveObject
    {
        int index;

        /// <summary>
        /// create new
        /// </summary>
        /// <param name="group"></param>
        /// <param name="point"></param>
        public FrameGroupPointManipulation(FrameGroupBase group, Vector3d point, int index)
        {
            FrameGroup = group;
            Point = point;
            Index = index;
        }

        /// <summary>
        /// group parent
        /// </summary>
        public FrameGroupBase FrameGroup { get; set; }

        /// <summary>
        /// batan nokta
        /// </summary>
        public Vector3d Point { get; set; }

        public int Index { get => index; set => index = value; }

        /// <summary>
        /// mind control
        /// </summary>
        /// <param name="data"></param>
        public void Move(CopyData data)
        {
            // dir1 is the world Y axis. dir2 is the cross product of the Y axis and the array
            // direction from the first node to the last node.
            Vector3d dir1 = Vector3d.YAxis;
            Vector3d dir2 = Vector3d.Cross(dir1, FrameGroup.ArrayGroup.IFrameArray.LastNodes[0].Point - FrameGroup.ArrayGroup.IFrameArray.FirstNodes[0].Point);
            DirectionControlMode control = DirectionControlMode.Both;
            Vector3d mind = data.GetMind(Point, control, 0, dir1, dir2);
            // Rotation is applied before the length check, so the 0.2 threshold tests the rotated
            // move.
            if (FrameGroup.FrameGroupData.HasRotate() == true)
            {
                mind = FrameGroup.FrameGroupData.CalculateRotateMind(mind, Index);
            }
            // A move shorter than 0.2 is replaced by the control move for Index.
            if (mind.Length < 0.2) { mind = FrameGroup.FrameGroupData.CreateControlMind(Index, data, control); }
            FrameGroup.Move(mind);
        }


        /// <summary>
        /// create movedata
        /// </summary>
        public MoveInfo MoveInfo
        {
            get
            {
                if (FrameGroup == null)
                {
                    return null;
                }
                // The handle uses the Point given at construction, not a live node position.
                VectorNt[] data = new VectorNt[1];
                data[0] = Point;
                return new MoveInfo(this, data);
            }
        }

        MoveMode IMoveObject.Mode => GroupMoveMode.Manipulation;
        /// <summary>
        /// kontrol de kullanilan data
        /// </summary>
        /// <returns></returns>
        public object GetParentUpdateObject()
        {
            return FrameGroup;
        }


    }
}
