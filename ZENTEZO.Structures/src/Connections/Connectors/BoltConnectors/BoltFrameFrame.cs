using System;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Bolt group joining two frames; BoltMainFrame is the main side.
    /// </summary>
    public partial class BoltFrameFrame : BoltLinear
    {
        //İlk profil primary profil olmak zorundadır.
        public BoltFrameFrame()
        {

        }
        public BoltFrameFrame(Frame BoltMainFrame, Frame otherframe)
        {
            create(BoltMainFrame, otherframe);
        }

        #region Properies
        /// <summary>
        /// The two frames the bolts go through, the main one first.
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { BoltMainFrame, OtherFrame };
        public Frame BoltMainFrame { get; set; }
        public Frame OtherFrame { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// The bolts go through both flanges where the other member rests on the main one: on
        /// their contact face (the main member's axis moved half its depth toward the other's),
        /// N1 along the main member within the other's flange width by N2 across it within its
        /// own flange where the other member lies over it (up to the other's end), 1.5 x the hole
        /// (d + 2) in from those edges, as many as fit 2.4 x the hole apart (EN 1993-1-8 Table
        /// 3.3; one in the middle where two do not); the shortest standard bolt of the flanges'
        /// grip + 25.
        /// </summary>
        protected override void createwbolts()
        {
            AllBolts = new System.Collections.Generic.List<BoltLinear>();
            if (BoltMainFrame == null || OtherFrame == null)
                return;
            var axes = BoltMainFrame.GetIntersectionWithChord(OtherFrame);
            // Members whose axes cross rest on the main member's top.
            var up = axes.mLength > 1e-9 ? axes.Direction.Normalize() : BoltMainFrame.DirectionZ;
            var along = BoltMainFrame.DirectionX;
            var across = up.Cross(along);
            var size = BoltLibrary.GetBoltMin((float)(BoltMainFrame.Section.GetThicknessFlange() + OtherFrame.Section.GetThicknessFlange()) + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
            double e = 1.5 * (BoltDiameter + 2);
            var face = axes.Origin + up * (BoltMainFrame.Height / 2);
            double t0 = (OtherFrame.DrawStart - face).Dot(across), t1 = (OtherFrame.DrawEnd - face).Dot(across);
            double min2 = Math.Max(Math.Min(t0, t1), -BoltMainFrame.Width / 2), max2 = Math.Min(Math.Max(t0, t1), BoltMainFrame.Width / 2);
            N1 = Fitting(N1, OtherFrame.Width, e);
            N2 = Fitting(N2, max2 - min2, e);
            double at(int i, int n, double min, double max) => n == 1 ? (min + max) / 2 : min + e + i * (max - min - 2 * e) / (n - 1);
            Matrix = BoltMainFrame.Matrix;
            Direction1 = new xbim.Geometry.Abstractions.IfcDirection(up.X, up.Y, up.Z);
            Direction2 = new xbim.Geometry.Abstractions.IfcDirection(along.X, along.Y, along.Z);
            for (int i = 0; i < N1; i++)
                for (int j = 0; j < N2; j++)
                {
                    Point = face + along * at(i, N1, -OtherFrame.Width / 2, OtherFrame.Width / 2) + across * at(j, N2, min2, max2);
                    var bolt = (BoltFrameFrame)CreateCopy();
                    bolt.ConnectionBoltParr = this;
                    AllBolts.Add(bolt);
                }
        }
        #endregion
        public override Connections.ConnectionElement CreateCopy()
        {
            var copy = new BoltFrameFrame(BoltMainFrame, OtherFrame) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}
