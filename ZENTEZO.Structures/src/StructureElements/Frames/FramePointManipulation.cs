/*
 * Lets one end of a frame be dragged. The point type picks the start or the end. MoveInfo reports
 * that end's current position as a point move, and Move transforms that position and rebuilds the
 * frame with the other end unchanged. GetParentUpdateObject returns the frame as the object to
 * update.
 */
using System;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;


namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class FramePointManipulation : IMoveObject
    {
        /// <summary>
        /// Backing field for PointType; the property adds no checks.
        /// </summary>
        private FramePoitionType pointType;

        public Frame Frame { get; set; }
        public FramePoitionType PointType
        {
            get { return pointType; }
            set { pointType = value; }
        }
        public void Move(CopyData data)
        {
            MoveLocation(data);
        }

        public virtual object GetParentUpdateObject()
        {
            return Frame;
        }

        /// <summary>
        /// Built fresh on each read, so it follows the frame's current end positions.
        /// </summary>
        public MoveInfo MoveInfo
        {
            get
            {
                MoveInfo mInfo = new MoveInfo();
                mInfo.Add(MoveMode.PointMove, null, GetLocation());
                return mInfo;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fr">Reference Frame / Parent</param>
        /// <param name="pointtype">Type of manipulation</param>
        public FramePointManipulation(Frame fr, FramePoitionType pointtype)
        {
            PointType = pointtype;
            Frame = fr;
        }

        /// <summary>
        /// Explicit implementation, visible only through IMoveObject; it reports Normal although
        /// MoveInfo lists a PointMove entry.
        /// </summary>
        MoveMode IMoveObject.Mode
        {
            get { return MoveMode.Normal; }
        }

        #region private
        private void MoveLocation(CopyData data)
        {
            // Only the handled end moves; the other end stays where it is.
            var location = data.TransformVector(GetLocation());
            // CreateFrame takes start then end, so the moved point fills the slot of the handled
            // end.
            if (PointType == FramePoitionType.StartReferencePoint)
                Frame.CreateFrame(location, Frame.DrawEnd);
            else
                Frame.CreateFrame(Frame.DrawStart, location);
        }

        private Vector3d GetLocation()
        {
            // Any point type other than the start is treated as the end point.
            if (PointType == FramePoitionType.StartReferencePoint)
                return Frame.DrawStart;
            else
                return Frame.DrawEnd;
        }
        #endregion
    }
}
