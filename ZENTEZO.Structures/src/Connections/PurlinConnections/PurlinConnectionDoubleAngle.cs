/*
 * Joins two purlins that meet over one main frame with a single shared angle. Each purlin is
 * bolted to the angle on its own side of EndPoint, the first purlin gets an end cut, and for a
 * one-sided angle the second purlin gets an angle cut. SetPartsInner first places and welds the
 * angle and then derives the bolt points. It adds the angle and both bolts to Parts, places the
 * angle again with a second SetLineType and attaches it to the first purlin. Only then does it
 * build the cuts. The three frames come from the double-purlin base.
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
    public partial class PurlinConnectionDoubleAngle : PurlinDoubleConnectionBase
    {
        /// <summary>
        /// Bolts the first purlin to the angle; BoltSub2 mirrors it for the second purlin.
        /// </summary>
        public BoltFrameAngel BoltSub1 { get; set; }
        public BoltFrameAngel BoltSub2 { get; set; }
        /// <summary>
        /// End cut of the first purlin, kept in a property so it can be read after SetPartsInner.
        /// </summary>
        public CutFrameFrameEnd EndCut { get; set; }
        public PartAngleAsık angel2 { get; set; }

       
        public bool IsTwoSideAngle { get; set; }
        public override void SetPartsInner()
        {
            //hesap yap
            double ra, rw, da, a0, asecim;
            double dy, lp, d = 0;
            Point3d deneme;
            // The X Euler angle is negated from the first purlin's; the other two are kept.
            var euler = new Euler(-this.SubFrame1.StartEndEulerAngles.X, this.SubFrame1.StartEndEulerAngles.Y, this.SubFrame1.StartEndEulerAngles.Z);
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var index2 = this.SubFrame1.GetLocalpointIndex(this, this.EndPoint);


            // All three points have X = 1, so the angle's user plane is parallel to local YZ at X
            // = 1.
            var angelPlane = new CoreApi.FuncLib.Plane(
                                                               PlaneLevelType.OnPlane,
                                                               new Point3d(1, 1, 1),
                                                               new Point3d(1, 2, 0),
                                                               new Point3d(1, 0, 0));
            
            angel2 = new PartAngleAsık(this);
            angel2.UpdateOrijantationMatrix();

            angel2.UserPlane = angelPlane;
            angel2.Section = SteelSection.GetAngleProfile("L150X100X15");
            angel2.Tranform(index1, euler, this);
            angel2.SectionOrijantationPoint = index1;
            angel2.BaseOnRotationAngel1 = true;
            angel2.Rotationangel = Math.PI / 2;


            // Same rule as the single-angle joint: half the main frame's depth plus the angle's Z
            // size, less gooffset.
            da = this.MainFrame.sectionProperties.h / 2 + angel2.Section.Z - this.gooffset;
            angel2.SetLineType(angel2.Section.Z, angel2.Section.Y - this.MainFrame.sectionProperties.bf/2, da);

            angel2.BaseOnSetPoint = true;
            if (this.IsTwoSideAngle)
            {

                angel2.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, true);
            }
            else
            {
                angel2.AutoWeldSetting(20, 10, 6, WeldLocation.Outer, false);
            }
            angel2.SetPart();
           
            a0 = (this.purlinAngle == 0) ? Math.PI / 2 : this.purlinAngle;
            // Example: purlinAngle 0 gives a0 = π/2 and asecim = π − (π/2 + π/2) = 0; a purlin
            // angle of π/3 gives asecim = π − 5π/6 = π/6.
            asecim = Math.PI- (angel2.Rotationangel + a0);

            ra = 15;
            rw = 10;
            // d is the M22 bolt's diameter: the bolt stands ra + rw + d / 2 = 36 = 1.5 (d + 2)
            // in from the purlin's end, the edge distance the bolt groups take.
            d = 22;

            // The offset is rotated by Euler339 (3π/2 as its first angle) about sz, then moved
            // onto EndPoint.
            var boltPoint= new Point3d(0, 0, ra + rw+d/2);
            var x = this.EndPoint;
            
            Euler Euler339 = new Euler(3 * Math.PI / 2, 0, 0);

            boltPoint.Transform(sz, Euler339, this);
            boltPoint = x + boltPoint;

            BoltSub1 = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, boltPoint, "ıso-m22*50-k");
            BoltSub1.SetAngelOfXyPlane(Math.PI);
            // The bolt goes through the first purlin's web and the angle.
            BoltSub1.Frame = SubFrame1;
            BoltSub1.Angel1 = angel2;
            // The second purlin bolted to the angle as the first, on the other side of the joint.
            BoltSub2 = new BoltFrameAngel(this, true, CoreApi.FuncLib.Plane.XY, x + (x - (ZENTEZO.Graphics.Vector3d)boltPoint), "ıso-m22*50-k");
            BoltSub2.SetAngelOfXyPlane(Math.PI);
            BoltSub2.Frame = SubFrame2;
            BoltSub2.Angel1 = angel2;
            // The angle runs twice the bolts' distance into each purlin, each bolt in the middle
            // of its half.
            angel2.L = (float)(4 * (ra + rw + d / 2));
            foreach (var part in new ConnectionElement[] { angel2, BoltSub1, BoltSub2 })
                Parts.Add(part);

            // dy is the first purlin's depth plus 100; half of it comes off the angle's new Z
            // along with d / 2.
            dy = this.SubFrame1.sectionProperties.h + 100;
            var size = new Point3d(a1,this.EndPoint.Y-b1/2,da - d / 2 - dy/2);
            // For two-sided angles, Y moves to the other side of EndPoint, by b1/2 plus half of
            // 150.
            if(this.IsTwoSideAngle)
            {
                size.Y = this.EndPoint.Y + b1 / 2 + 150 / 2;
            }
            size.Transform(sz, Euler339, this);
            size = x + size;

            // This second SetLineType replaces the first one's values with those taken from size,
            // after the angle has already been set once and added to Parts.
            angel2.SetLineType(angel2.Section.Z-tp-150/2, size.Y, size.Z);

            angel2.SectionOrijantationPoint = size;
            if (IsTwoSideAngle)

                angel2.Attach(this.SubFrame1, index2);
            else
                 angel2.Attach(this.SubFrame1, index2);

            // The cut's terms use 2·asecim; with asecim = 0, lp = 15 / cos(π/4) ≈ 21.2 and the cut
            // angle is π/2.
            lp = 15 / Math.Cos((Math.PI / 2 - 2*asecim) / 2);
            ( deneme) = new Point3d(0,
                                                                    this.SubFrame1.sectionProperties.h / 2 - this.gooffset - lp + d / 2 + rw - 15 * Math.Sin((Math.PI / 2 - 2 * asecim) / 2) *Math.Sin(Math.PI/2-2*asecim)+(this.purlinAngle!=0?Math.Cos(this.purlinAngle)*(ra+rw):0),
                                                                    this.EndPoint.Z-15 * Math.Cos((Math.PI / 2 - 2 * asecim) / 2) * Math.Sin(Math.PI / 2 - 2 * asecim) - (ra + rw - 15 * Math.Sin((Math.PI / 2 - 2 * asecim) / 2) * Math.Cos(Math.PI / 2 - 2 * asecim) ) * (Math.Sin((Math.PI/2)-this.purlinAngle))
                                                                    );
            // Cut at the End side at deneme, with angle π/2 − asecim.
            EndCut = new CutFrameFrameEnd(this, null, deneme, Math.PI / 2 - asecim, FrameEnds.End);



            // Only for a one-sided angle: deneme is turned twice, about (1,1,0) by euler300 and
            // then about the origin by Euler339, and added to EndPoint to place a cut on the
            // second purlin; that cut is not stored in a field.
            if(!this.IsTwoSideAngle)
            {
                Euler euler300 = new Euler(Math.PI / 2, Math.PI, 0);
                deneme.Transform(new Point3d(1,1,0), euler300, this);
                deneme.Transform(new Point3d(0,0,0), Euler339, this);

                EndPoint.Transform(new Point3d(0, 0, 0), Euler339, this);
                var angelcut = new CutAngelFrameEnd(this, this.SubFrame2, this.EndPoint+deneme, (Math.PI / 2) - asecim, FrameEnds.End);
            }




            
            return;
        }

        public override void SetDefaults()
        {
            ConnectionPoints = new List<Point3d>()
            {
                this.EndPoint
            };
        }
        /// <summary>
        /// The double joint passes 15 here, where the single purlin joints pass 5.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConstraint(15, feedback);
        }
    }

}
