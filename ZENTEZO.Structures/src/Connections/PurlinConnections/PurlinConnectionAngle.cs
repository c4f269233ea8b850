/*
 * Lays out a bolted purlin seat: two angle profiles beside the purlin's end on the main frame, a
 * bolt through the purlin web and both angles, and an end cut on the purlin. SetPartsInner works
 * in this connection's local frame around EndPoint. It first finds which face of the main frame
 * the purlin meets and how far its end stands from that face, then places and welds the angles and
 * cuts the purlin back. Last, it sets the angles' offset and length from that gap and adds the
 * angles and bolt to Parts. The purlin's Euler angles, purlinAngle and gooffset drive the
 * placement.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using UnitConversionLib;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public partial class PurlinConnectionAngle : PurlinConnectionBase
    {
        public PartAngleAsık angel { get; set; }
        public BoltFrameAngel Bolt { get; set; }
        public PartAngleAsık angel2 { get; set; }

        /// <summary>
        /// Chooses the last AutoWeldSetting argument for the first angle only; the second angle
        /// always gets true.
        /// </summary>
        public bool IsTwoSideAngle { get; set; }
        public override void SetPartsInner()
        {
            //Hesap yap
            double ra, rw, da, a0, asecim;
            double lp;
            Point3d f;
            // Only the X Euler angle is negated here; angel2 uses euler2, with all three negated.
            var euler = new Euler(-this.SubFrame.StartEndEulerAngles.X, this.SubFrame.StartEndEulerAngles.Y, this.SubFrame.StartEndEulerAngles.Z);

            // Main frame's local point for EndPoint, used as the orientation point of both angles.
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            // How far the purlin's end stops short of the main frame's face it comes to (its web's,
            // or its flange's where it comes in across the flanges), along the purlin (below 0
            // where it reaches into it: the end cut cuts it back to the face).
            bool atstart = this.EndPoint == this.SubFrame.StartPoint;
            var along = (atstart ? this.SubFrame.DirectionX : -this.SubFrame.DirectionX).Normalize();
            // The purlin counts as meeting the web when it runs at least as much along the main
            // frame's Y as along its Z, so a tie goes to the web.
            bool onweb = Math.Abs(along.Dot(this.MainFrame.DirectionY.Normalize())) >= Math.Abs(along.Dot(this.MainFrame.DirectionZ.Normalize()));
            var face = (onweb ? this.MainFrame.DirectionY : this.MainFrame.DirectionZ).Normalize();
            // Flipping face to the purlin's side keeps along·face from being negative, so the
            // divisor below turns the normal distance into a distance along the purlin. Example:
            // end point 4 from the main frame's centre plane, half web 5, purlin square to the
            // web: gap = (4 − 5) / 1 = −1 and cutback = 1.
            face = face * Math.Sign(along.Dot(face));
            var gap = ((this.EndPoint - this.MainFrame.DrawStart).Dot(face) - (onweb ? this.MainFrame.GetWebHalfThickness() : this.MainFrame.Height / 2)) / along.Dot(face);
            var cutback = Math.Max(0, -gap);




            angel = new PartAngleAsık(this);
            angel.UpdateOrijantationMatrix();
            angel.BaseOnRotationAngel1 = true;
            angel.BaseOnSetPoint = true;
            angel.Section = SteelSection.GetAngleProfile("L150X100X15");

            // da is half the main frame's depth plus the angle's Z size, less gooffset; both
            // angles take it as the third SetLineType value.
            da = this.MainFrame.sectionProperties.h / 2 + angel.Section.Z - this.gooffset;
            angel.SetLineType(angel.Section.Z, angel.Section.Y - this.MainFrame.sectionProperties.bf / 2, da);
            angel.Tranform(index1, euler, this);
            // Rotationangel is set to π/2 here, before asecim reads it.
            angel.Rotationangel = Math.PI / 2;
            if (this.IsTwoSideAngle)
            {

                angel.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, true);
            }
            else
            {
                angel.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, false);
            }
            angel.SectionOrijantationPoint = index1;

            angel.SetPart(false);

            // ra and rw enter only the end cut's Z offset below.
            ra = 15;
            rw = 10;



            angel2 = new PartAngleAsık(this);
            angel2.UpdateOrijantationMatrix();
            // All three points have X = 0, so the second angle's user plane is the local YZ plane
            // through the origin.
            angel2.UserPlane = new CoreApi.FuncLib.Plane(PlaneLevelType.OnPlane,
                                                               new Point3d(0, 2, 1),
                                                               new Point3d(0, 2, 0),
                                                               new Point3d(0, 0, 0));

            angel2.BaseOnRotationAngel1 = true;
            angel2.BaseOnSetPoint = true;
            angel2.Section = SteelSection.GetAngleProfile("L150X100X15");

            angel2.SectionOrijantationPoint = index1;


            a0 = (this.purlinAngle == 0) ? Math.PI / 2 : this.purlinAngle;
            // With purlinAngle 0, a0 = π/2 and asecim = π − (π/2 + π/2) = 0, so the cut below is
            // square (π/2) and lp = 15 / cos(π/4) ≈ 21.2.
            asecim = Math.PI - (Math.Abs(angel.Rotationangel) + a0);

            var euler2 = new Euler(-this.SubFrame.StartEndEulerAngles.X, -this.SubFrame.StartEndEulerAngles.Y, -this.SubFrame.StartEndEulerAngles.Z);



            // Unlike the first angle, the second gets 0 as its Y value instead of an offset from
            // the main frame's flange width.
            angel2.SetLineType(angel2.Section.Z, 0, da);
            angel2.Tranform(index1, euler2, this);
            angel2.Rotationangel = Math.PI / 2;
            angel2.SectionOrijantationPoint = index1;
            angel2.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, true);
            angel2.SetPart(false);


            lp = 15 / Math.Cos((Math.PI / 2 - asecim) / 2);
            // The cut's X moves by cutback toward the purlin's body (+ at its start, − at its
            // end), and the cut is applied at whichever end EndPoint is.
            var endCut = new CutFrameFrameEnd(this, null, new Point3d(atstart ? cutback : -cutback,
                                                                    this.SubFrame.sectionProperties.h / 2 - this.gooffset - lp + 15 * Math.Sin((Math.PI / 2 - asecim) / 2) * angel.Section.Z,
                                                                    angel.Section.Y-10-15 * Math.Cos((Math.PI / 2 - asecim) / 2) * angel.Section.Z -ra- (rw - 15 * Math.Sin((Math.PI / 2 - asecim) / 2) * angel.Section.Z)
),
                                                                     Math.PI / 2 - asecim, atstart ? FrameEnds.Start : FrameEnds.End);
            endCut.SetParametersApplied(true);

            Euler euler339 = new Euler(3 * Math.PI / 2, 0, 0);

            // The offset 50 along local Z (Lmin of the bolted angle joint's rows) into the purlin
            // from its cut end is turned by euler339 about the origin and then shifted by EndPoint.
            f = new Point3d(0, 0, 50 + cutback);

            f.Transform(Point3d.O, euler339, this);
            f = this.EndPoint + f;

            // The bolt is placed at f with the XY plane and then turned by π in that plane.
            Bolt = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, f, "ıso-m22*50-k");
            Bolt.SetAngelOfXyPlane(Math.PI);
            // The bolt goes through the purlin's web and the two angles.
            Bolt.Frame = SubFrame;
            Bolt.Angel1 = angel;
            Bolt.Angel2 = angel2;
            // The angles stand from the web face and run twice the bolt's 50 into the purlin past
            // its cut end, the bolt in the middle of that.
            angel.StartOfset = angel2.StartOfset = (float)gap;
            // Example: gap 12 gives L = 112 and a start offset of 12; gap −5 gives L = 100 and a
            // start offset of −5, with the end cut taking the purlin back by 5.
            angel.L = angel2.L = (float)(2 * 50 + Math.Max(0, gap));
            // Only the angles and the bolt go into Parts here; the end cut is built but not added.
            foreach (var part in new ConnectionElement[] { angel, angel2, Bolt })
                Parts.Add(part);







        }

       

        public override void SetDefaults()
        {
            // The joint's single connection point is the purlin end.
            ConnectionPoints = new List<Point3d>()
            {
                this.EndPoint
            };
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConstraint(5, feedback);
        }
    }

}
