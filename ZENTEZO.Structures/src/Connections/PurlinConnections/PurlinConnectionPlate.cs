/*
 * Joins a purlin to a main frame with a shear plate, bolts through the plate and the purlin, an
 * end cut on the purlin and, for main-frame webs outside a thickness band, a welded gusset.
 * SetPartsInner places each part from the main frame's local point at EndPoint and the purlin's
 * Euler angles. Of these parts, only the bolt is added to Parts directly. The gusset is built in
 * one conditional block and attached in a second block with the same test, so both blocks run or
 * neither does.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using UnitConversionLib;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Single-plate purlin joint; ShearPlate, Bolt and Gusset hold the parts built by the last
    /// SetPartsInner, and Gusset is not reassigned when the web test fails.
    /// </summary>
    public class PurlinConnectionPlate : PurlinConnectionBase
    {
        public ShearPlateAsık ShearPlate { get; set; }
        public BoltFramePlate Bolt { get; set; }
        public GirtPurlinGusset Gusset { get; set; }
       
        public override void SetPartsInner()
        { 
            //Connection Points
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);

            // Euler angles are taken from the purlin unchanged, unlike the angle joints, which
            // negate X.
            var euler = new Euler(this.SubFrame.StartEndEulerAngles.X, this.SubFrame.StartEndEulerAngles.Y, this.SubFrame.StartEndEulerAngles.Z);

            // ispurlinsmall only affects how the gusset is constructed.
            bool ispurlinsmall = false;

            // All three points have X = 0, so the bolt plane is the local YZ plane.
            var plateboltplane = new CoreApi.FuncLib.Plane(
                                                               PlaneLevelType.OnPlane,
                                                               new Point3d(0, 1, 1),
                                                               new Point3d(0, 2, 0),
                                                               new Point3d(0, 0, 0));

            //o profilin ortasına. Dikkat altta isimlendirme daha eski olabilir.
            ShearPlate = new ShearPlateAsık(this);
            ShearPlate.IsHeightVariable = true;
            ShearPlate.SectionOrijantationPoint = index1;
            ShearPlate.WY = 180;
            ShearPlate.Width = 16; 
            // The plate height is the main frame's depth less gooffset; IsHeightVariable is set as
            // well.
            ShearPlate.Height = this.MainFrame.sectionProperties.h - gooffset;
            ShearPlate.UpdateOrijantationMatrix();
            ShearPlate.BoltPlane = plateboltplane;
            ShearPlate.Tranform(index1, euler, this);
            ShearPlate.SetPart();

            // The bolt is built on the plate after its SetPart and runs into the purlin.
            Bolt = new BoltFramePlate(this, ShearPlate) { Frame = SubFrame };
            Bolt.BaseOnSetPoint = true;
            Bolt.BoltLengthDecreaseValue = 1.5d;
            Parts.Add(Bolt);
            //Kesici tip ve yeri
            Point3d x = this.SubFrame.sectionProperties.YMaxPnt;

         
            // Example: purlinAngle 0 gives a square cut (π/2) at the origin, at the purlin's End.
            new CutFrameFrameEnd(this, null, Point3d.O, Math.PI / 2 - purlinAngle, FrameEnds.End);




            //Purlin Web
            Euler euler30 = new Euler(0, 0, Math.PI / 2);
            // ispurlinsmall is true when 30.14 · (h/2 + gooffset) − 30.14 · (purlin depth − h/2 +
            // gooffset) · cos(purlinAngle) exceeds the main frame's depth h.
            if (30.14*(this.MainFrame.sectionProperties.h/2+gooffset)-(30.14) *(this.SubFrame.sectionProperties.h- this.MainFrame.sectionProperties.h / 2 + gooffset)* Math.Cos(purlinAngle) > this.MainFrame.sectionProperties.h)
                ispurlinsmall = true;
            // The gusset is made only when the main frame's web thickness is below 6.1 or above
            // 8.1; a web of 7, for example, gets none.
            if (this.MainFrame.sectionProperties.tw < 6.1 || this.MainFrame.sectionProperties.tw > 8.1)
            {
                Gusset = new GirtPurlinGusset(this, ispurlinsmall);
                Gusset.TotalLength = this.MainFrame.sectionProperties.h;
                Gusset.Width = 15;
                Gusset.BottomDeepnes = 150;
                Gusset.BaseOnWebLine = true;
                Gusset.UpdateOrijantationMatrix();
                // The plane through points with X = 0 is stored in this connection's Plane and
                // given to the gusset as well.
                Plane = new CoreApi.FuncLib.Plane(
                                                                   PlaneLevelType.OnPlane,
                                                                   new Point3d(0, 0, 1),
                                                                   new Point3d(0, 1, 0),
                                                                   new Point3d(0, 0, 0));
                Gusset.Plane = Plane;
                Gusset.IsTaperRequired = true;
                Gusset.Tranform(index1, euler30, this);
                Gusset.SetPart();

            }
            // Same test as above, so Gusset here is the one just built.
            if (this.MainFrame.sectionProperties.tw < 6.1 || this.MainFrame.sectionProperties.tw > 8.1)
            {
                // Example: with Width 15, x moves 7.5 in −Y, is turned by euler30 about index1 and
                // offset by index1, giving the gusset's attach point on the main frame.
                x = x + new Point3d(0, -Gusset.Width / 2, 0);
                x.Transform(index1, euler30, this);
                x = index1 + x;
                Gusset.AutoWeldSetting(15, 15, 6, null);
                Gusset.SectionOrijantationPoint = index1;
                Gusset.Attach(this.MainFrame, x);
            }


        }
       
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConstraint(5, feedback);
        }
        public override void SetDefaults()
        {
            // The joint's single connection point is the purlin end.
            ConnectionPoints = new List<Point3d>()
            {
                this.EndPoint
            };
        }
       
    }

}
