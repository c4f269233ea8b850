/*
 * Drags one end of a beam group to lengthen or shorten it, acting as an IMoveObject. The
 * constructor fixes which end the object drives, start or finish. MoveInfo offers that end node of
 * the group's line array as the grip point. Move turns the drag in CopyData into a move vector,
 * limited to the two directions from CalculateDir, and passes it to FrameGroup.Extend with the
 * same end flag. GetParentUpdateObject hands back the group so the caller can refresh it.
 */
using System;

using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// grup secime göre olusturulmus aray uzatma
    /// </summary>
    public class FrameGroupExtendManipulation : IMoveObject
    {

        /// <summary>
        /// Only the constructor sets this; Start returns it and discards assignments, so the end an
        /// instance drives stays fixed for its lifetime.
        /// </summary>
        bool startvalue;
        /// <summary>
        /// create new
        /// </summary>
        /// <param name="group"></param>
        /// <param name="start"></param>
        public FrameGroupExtendManipulation(FrameGroupBase group, bool start)
        {
            this.FrameGroup = group;
            startvalue = start;
        }

        /// <summary>
        /// parent groip
        /// </summary>
        public FrameGroupBase FrameGroup { get; set; }

        /// <summary>
        /// baslangıc veya bitisde calissin
        /// </summary>
        public bool Start { get => startvalue; set { } }



        /// <summary>
        /// mind control
        /// </summary>
        /// <param name="data"></param>
        public void Move(CopyData data)
        {
            //frame point datasını hesapla
            Vector3d dir1, dir2;


            // Directions are recomputed on every call, so they follow the group's current geometry
            // rather than its geometry at construction.
            CalculateDir(out dir1, out dir2);
            // The grip is the end node that MoveInfo picks. Points is filled there only when the
            // group's array is an ArrayLine, so Move depends on that array type.
            Vector3d controlpoint = MoveInfo.Points[0];
            // Both directions are allowed, and 0.2 is passed as GetMind's fourth argument; the
            // point manipulation passes 0 in that place.
            Vector3d mind = data.GetMind(controlpoint, DirectionControlMode.Both, .2, dir1, dir2);

            // The same end flag tells Extend which end to move by the computed vector.
            FrameGroup.Extend(mind, startvalue);
        }


        /// <summary>
        /// create movedata
        /// </summary>
        public MoveInfo MoveInfo
        {
            get
            {
                // When the group, its array group or its frame array is missing, this returns null
                // and no grip is offered.
                if (FrameGroup == null || FrameGroup.ArrayGroup == null || FrameGroup.ArrayGroup.IFrameArray == null)
                {
                    return null;
                }
                MoveInfo info = new MoveInfo(this);
                // For any other array type the info is returned without points.
                if (FrameGroup.ArrayGroup.IFrameArray is ArrayLine)
                {
                    ArrayLine array = FrameGroup.ArrayGroup.IFrameArray as ArrayLine;
                    VectorNt[] data;
                    if (startvalue == true)
                    {
                        data = new VectorNt[1];
                        data[0] = array.FirstNodes[0].Point;
                    }
                    else
                    {
                        data = new VectorNt[1];
                        data[0] = array.LastNodes[0].Point;
                    }

                    info.Points = data;
                }

                return info;
               
            }
        }
        /// <summary>
        /// Reports this object to the move framework as a length change (GroupMoveMode.Lenght)
        /// rather than as a manipulation.
        /// </summary>
        MoveMode IMoveObject.Mode => GroupMoveMode.Lenght;

        /// <summary>
        /// kontrol de kullanilan direction
        /// </summary>
        /// <param name="extenddir"></param>
        /// <param name="dir2"></param>
        public void CalculateDir(out Vector3d extenddir, out Vector3d dir2)
        {
            // Single-line beam groups get both directions from the line array's extension helpers
            // for the chosen end, using the group's extendable start or finish line. The cast with
            // as expects the array to be an ArrayLine.
            if (FrameGroup is SingleLineBeamGroup == true)
            {
                SingleLineBeamGroup sline = FrameGroup as SingleLineBeamGroup;

                ArrayLine array = FrameGroup.ArrayGroup.IFrameArray as ArrayLine;
                if (Start == true)
                {
                    if (sline != null)
                    {
                        array.GetZZExtensionDirStart(sline.ExtendableStartLine, false, out extenddir, out dir2);
                    }
                    else
                    {
                        Vector3d size, basepoint;
                        array.GetDirs(out extenddir, out dir2, out size, out basepoint);
                    }

                }
                else
                {
                    if (sline != null)
                    {
                        array.GetZZExtensionDirFinish(sline.ExtendableFinlishLine, false, out extenddir, out dir2);
                    }
                    else
                    {
                        Vector3d size, basepoint;
                        array.GetDirs(out extenddir, out dir2, out size, out basepoint);
                    }
                }
            }
            else
            {
                if (Start == true)
                {

                    // Other groups use the array's Dir1 as the extend direction. The second
                    // direction runs from the end node to that end's rotate point, RotatePoints[0]
                    // for the start and RotatePoints[1] for the finish. Example: node (0,0,0) and
                    // rotate point (0,3,0) give dir2 (0,3,0), which is normalized below to
                    // (0,1,0).
                    Vector3d rotateoint = FrameGroup.FrameGroupData.RotatePoints[0];

                    dir2 = rotateoint - FrameGroup.ArrayGroup.IFrameArray.FirstNodes[0].Point;
                    extenddir = FrameGroup.ArrayGroup.IFrameArray.Dirs.Dir1;
                }
                else
                {
                    Vector3d rotateoint = FrameGroup.FrameGroupData.RotatePoints[1];

                    dir2 = rotateoint - FrameGroup.ArrayGroup.IFrameArray.LastNodes[0].Point;
                    extenddir = FrameGroup.ArrayGroup.IFrameArray.Dirs.Dir1;
                }
            }


            // Both outputs are normalized, so GetMind receives unit directions whichever branch
            // produced them.
            extenddir = extenddir.Normalize();
            dir2 = dir2.Normalize();
        }

        /// <summary>
        /// parent group
        /// </summary>
        /// <returns></returns>
        public object GetParentUpdateObject()
        {
            return FrameGroup;
        }
    }
}
