/*
 * Adds plates between two frames, copying each plate's position, thickness and width from the
 * battens in FrameBattens.EndPlates: the front ones, plus the back ones when UseSecontPlane is
 * set. CreateDetail stores the frames as the detail connection's first and second parents, then
 * lays out the parts in the same transaction, so SetPartsInner can read both frames. Each plate is
 * made at least as high as the gap between the frames, then turned and offset into the battens'
 * plane. getmidpoints and GetPlatePoints share the midpoints field, and splittwopoints lays points
 * from a start along the first frame's X axis. Default sizes are metre values divided by
 * LengthScale.
 */
using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureElements.Frames;
namespace ZENTEZO.Structures.Details
{
    public partial class GroupFrameInnerPlateDetail : Detail
    {
      
        public GroupFrameInnerPlateDetail()
        {
            
        }
        public override bool IsVisibleForMenü()
        {
            return true;
        }
        #region==========Methods=============

        public void CreateDetail(Frame frame1, Frame frame2)
        {
            // A missing frame writes an error line and returns before the transaction starts, so
            // nothing is changed.
            if (frame1 == null)
            {
                this.WriteErrorLine("Parent laminate frame not found");
                return;
            }
            if (frame2 == null)
            {
                this.WriteErrorLine("Parent 1 frame not found");
                return;
            }
            using (var tran = ITransaction.Begin("Create Group frame battens"))
            {
                // Both parents are set before SetPartsInner, which measures the distance between
                // them.
                ParentFrame1 = frame1;
                ParentFrame2 = frame2;
                this.DetailConnection.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();

                this.ConstraintType = ConstraintTypeEnum.SameLocals;
                this.CalculationExecute(true);
                this.Execute();
                this.SetPartsInner();

                this.DetailConnection.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();

                tran.Commit();
            }
        }
       

        public Frame ParentFrame1
        {
            get
            {
                // Null when the first parent element is not a Frame; ParentFrame2 reads the second
                // parent element the same way.
                return this.DetailConnection.ParentElement as Frame;
            }
            set
            {
                this.DetailConnection.ParentElement = value;
            }
        }
        public Frame ParentFrame2
        {
            get
            {
                return this.DetailConnection.ParentElement2 as Frame;
            }
            set
            {
                this.DetailConnection.ParentElement2 = value;
            }
        }
        /// <summary>
        /// Metres in one unit of the model's lengths (the first frame's structure's, mm when it has
        /// none): the offsets below default to metre values in the model's unit.
        /// </summary>
        float LengthScale => (float)(ParentFrame1?.Structure?.LengthScale ?? 0.001);
        public float SecontPlateOfset
        {
            get
            {
                // A 0.2 m default in model units: with the mm fallback of LengthScale, 0.2 / 0.001
                // = 200.
                return GetPropertyValue(nameof(SecontPlateOfset), 0.2f / LengthScale);
            }
            set
            {
                SetPropertyValue(nameof(SecontPlateOfset), value);
            }
        }
        public bool UseSecontPlane
        {
            get
            {
                // Unset, both front and back plates are built.
                return GetPropertyBool(nameof(UseSecontPlane), true);
            }
            set
            {
                SetPropertyBool(nameof(UseSecontPlane), value);
            }
        }
        public float PlateDistance
        {
            get
            {
                // Unset, this is 0.1 / 0.001 = 100 in a model measured in mm.
                return GetPropertyValue(nameof(PlateDistance), 0.1f / LengthScale);
            }
            set
            {
                SetPropertyValue(nameof(PlateDistance), value);
            }
        }
        #endregion

        #region=========Set Parts=============
        //1. Önce Çizgileri Bulur,
        //2. Boyutlarını bulur
        //3. uçlarından kesilir
        //4. Uygun nokatalara atılırlar.
        Vector3d[] midpoints;
        public override void SetPartsInner()
        {//Sadece Fronta verilir
            // Cleared first, so each call rebuilds the plates, and the loop at the end moves only
            // the new ones.
            this.BaseParts.Clear();
            // getmidpoints reads and rewrites the midpoints field (the points along the first
            // frame, from its start).
            midpoints = getmidpoints(0);
            if (UseSecontPlane)
            {
                // Each plate stands at the batten it copies, the front ones and the back ones.
                foreach (var item in FrameBattens.EndPlates.FrontPlates)
                {
                    var pl = new BattenPlate();
                    pl.Position = item.Position;
                    var dist = ParentFrame1.Distance(ParentFrame2);
                    // No lower than the gap between the two frames: a gap of 400 and a batten
                    // height of 350 give 400.
                    pl.Height = (float)Math.Max(dist, item.Height);
                    pl.Thickness = item.Thickness;
                    // The weld thickness is this detail's own, not the batten's.
                    pl.plateweldTickness = this.WeldThickness;
                    pl.Width = item.Width;
                    BaseParts.Add(pl);
                }
                foreach (var item in FrameBattens.EndPlates.BackPlates)
                {
                    var pl = new BattenPlate();
                    pl.Position = item.Position;
                    var dist = ParentFrame1.Distance(ParentFrame2);
                    pl.Height = (float)Math.Max(dist, item.Height);
                    pl.Thickness = item.Thickness;
                    pl.plateweldTickness = this.WeldThickness;
                    pl.Width = item.Width;
                    BaseParts.Add(pl);
                }
            }
            else
            {
                // Only the front battens are copied when UseSecontPlane is false.
                foreach (var item in FrameBattens.EndPlates.FrontPlates)
                {
                    var pl = new BattenPlate();
                    pl.Position = item.Position;
                    var dist = ParentFrame1.Distance(ParentFrame2);
                    pl.Height = (float)Math.Max(dist, item.Height);
                    pl.Thickness = item.Thickness;
                    pl.plateweldTickness = this.WeldThickness;
                    pl.Width = item.Width;
                    BaseParts.Add(pl);
                }
            }

            foreach (var item in BaseParts)
            {
                // Each new plate is turned by 90 about Y before it is offset and rotated to the
                // first frame's X direction and the battens' Across.
                item.MeshRotateY(90);
                // In the battens' plane, moved PlateDistance along the frames and across them.
                item.Offset((ParentFrame1.FrameXAxis.ToVerctor3d() + FrameBattens.Across) * PlateDistance);
                item.RotateToCordinate(ParentFrame1.DirectionX, FrameBattens.Across);
            }
        }
 

        private Vector3d[] getmidpoints(float splitditance)
        {
            // Fills midpoints before it is read below.
            GetPlatePoints();
            // The first and last base nodes give the span whose length splittwopoints uses.
            var pnts = this.ParentFrame1.GroundPlateBaseNodes;
            var start = pnts.First().ToVerctor3d();
            var end = pnts.Last().ToVerctor3d();
            // The split distance is the first node's X offset from DrawStart plus half of
            // PlateDistance: a node at the start and PlateDistance 100 give 0 + 50 = 50.
            var pt1 = splittwopoints(ParentFrame1, start, end, (float)(midpoints[0].X + PlateDistance / 2)).ToArray();


            if (UseSecontPlane)
            {
                // Taken from the frame's length: length 6000, PlateDistance 100 and
                // SecontPlateOfset 200 give 6000 + 50 + 200 = 6250.
                var pt2 = splittwopoints(ParentFrame1, start, end, (float)(midpoints[1].X + PlateDistance / 2 + SecontPlateOfset)).ToArray();
                // Four points are returned; the plates stand at their battens and read none of them.
                return pt1.Concat(pt2).ToArray();
            }
            else
            {
                return pt1;
            }
        }

        private void GetPlatePoints() {
            // The nodes in the frame's own place, from its start: the start at 0 along it.
            var pnts = this.ParentFrame1.GroundPlateBaseNodes.Select(p => p - this.ParentFrame1.DrawStart).ToArray();
            // midpoints is set only when the first relative node passes IsOrthagonalXorY;
            // otherwise it keeps what it held, which after SetPartsInner is getmidpoints' last
            // result.
            if (pnts[0].ToVerctor3d().IsOrthagonalXorY)
            {
                midpoints = new Vector3d[2];
                var x = pnts[0].X;
                // The first point sits at the first node's X and the second at the frame's length:
                // a node at the start and a length of 6000 give (0,0,0) and (6000,0,0).
                midpoints[0] = new Graphics.Vector3d(x, 0, 0);
                x = ParentFrame1.FrameLength;
                midpoints[1] = new Graphics.Vector3d(x, 0, 0);
            }
        }
        //              ( ------------------------  ) 0/1,2,3/( -------------------)  0/1,2,3
        // (-------------------------------------  ) 0/1/2,3/ (------------------------------)  0/1/2,3
        // (-------------)  0/1/2/3    (----------)   0/1/2/3
        private Vector3d[] splittwopoints(Frame fr, Vector3d p1, Vector3d p2, float distance)
        {
            // p2 only gives the length; both points are laid from p1 along the frame's normalised
            // X axis, not along the line from p1 to p2.
            var unitvector = fr.FrameXAxis.Normalize();
            var dist1 = (p1.To(p2)).Length;
            var dist2 = dist1 - distance;
            var multiple1 = distance / dist1;
            var multiple2 = dist2 / dist1;


            // dist1 * multiple1 equals distance itself, so pt11 lies distance from p1. For a span
            // of 6000 and distance 50, the points fall at 50 and 5950. Distance 6250 gives 6250
            // and -250, which lies behind p1.
            var direc1 = unitvector.Multiply(dist1 * multiple1);
            var pt11 = p1.Add(direc1);


            // dist1 * multiple2 is the length less distance, so pt22 lies distance short of p2.
            var direc2 = unitvector.Multiply(dist1 * multiple2);
            var pt22 = p1.Add(direc2);

            return new Graphics.Vector3d[] { pt11, pt22 }; ;
        }
        private Vector3d[] splittwopoints_eski(Frame fr, Vector3d p1, Vector3d p2, float distance)
        {
            // FrameXAxis is scaled by distance as it stands, without normalising; p1 moves forward
            // and p2 moves back.
            var direc = fr.FrameXAxis.ToVerctor3d().Multiply(distance);
            var pt1 = p1.Add(direc);
            var pt2 = p2.Add(-direc);
            return new Graphics.Vector3d[] { pt1, pt2 }; ;
        }
        #endregion

        #region==========Get Set===========
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // The parameters are ignored, and the result is always true.
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns null, not an empty array.
            return null;
        }
        #endregion


        #region==========Samples============

        public override void CreateSampleConnection()
        {
        }
        #endregion

    }
}
