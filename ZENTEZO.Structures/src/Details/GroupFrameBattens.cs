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
    /// <summary>
    /// Detail between two frames: the first is stored as ParentElement and the second as
    /// ParentElement2.
    /// </summary>
    public partial class GroupFrameBattens : Detail
    {
      
        public GroupFrameBattens()
        {

        }

        public override bool IsVisibleForMenü()
        {
            return true;
        }
        #region==========Methods=============

        /// <summary>
        /// Both frames are checked before the transaction opens. invertbatten is stored as
        /// InvertBattenDirection.
        /// </summary>
        public void CreateDetail(Frame frame1, Frame frame2, bool invertbatten = false)
        {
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
                // Both parents are set first, because the point calculations read ParentFrame1 and
                // ParentFrame2.
                ParentFrame1 = frame1;
                ParentFrame2 = frame2;
                this.DetailConnection.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();

                this.ConstraintType = ConstraintTypeEnum.SameLocals;
                // This must be set before SetPartsInner, since getpoints and getpoints2 branch on
                // it.
                this.InvertBattenDirection = invertbatten;

                this.CalculationExecute(true);
                this.Execute();
                this.SetPartsInner();
                this.CreateChanges();
                this.DetailConnection.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();

                tran.Commit();
            }
        }
        public bool InvertBattenDirection
        {
            get
            {
                return GetPropertyBool(nameof(this.InvertBattenDirection), false);
            }
            set
            {
                SetPropertyBool(nameof(this.InvertBattenDirection), value);
            }
        }
        public Frame ParentFrame1
        {
            get
            {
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
        /// none): the sizes below default to metre values in the model's unit.
        /// </summary>
        float LengthScale => (float)(ParentFrame1?.Structure?.LengthScale ?? 0.001);
        /// <summary>
        /// The way across from the first frame's axis to the second's, square to the first.
        /// </summary>
        internal Vector3d Across => (ParentFrame2.FrameMidPoint - ParentFrame1.FrameMidPoint - ParentFrame1.DirectionX * (ParentFrame2.FrameMidPoint - ParentFrame1.FrameMidPoint).Dot(ParentFrame1.DirectionX)).Normalize();
        /// <summary>
        /// Distance between plate.
        /// </summary>
        public float Distance
        {
            get
            {
                return GetPropertyValue(nameof(Distance), 0.1f / LengthScale);
            }
            set
            {
                SetPropertyValue(nameof(Distance), value);
            }
        }
        public float PlateB
        {
            get
            {
                return GetPropertyValue(nameof(PlateB), 0.1f / LengthScale);
            }
            set
            {
                SetPropertyValue(nameof(PlateB), value);
            }
        }
        public float PlateThickness
        {
            get
            {
                return GetPropertyValue(nameof(PlateThickness), 0.015f / LengthScale);
            }
            set
            {
                SetPropertyValue(nameof(PlateThickness), value);
            }
        }
        public float HOfset
        {
            get
            {
                return GetPropertyValue(nameof(HOfset), 0.00f);
            }
            set
            {
                SetPropertyValue(nameof(HOfset), value);
            }
        }
        public float WeldThicknes
        {
            get
            {
                return GetPropertyValue(nameof(WeldThicknes), 0.00f);
            }
            set
            {
                SetPropertyValue(nameof(WeldThicknes), value);
            }
        }
        /// <summary>
        /// Defaults to 0.100 when unset.
        /// </summary>
        public float BaslangıcOfset
        {
            get
            {
                return GetPropertyValue(nameof(BaslangıcOfset), 0.100f);
            }
            set
            {
                SetPropertyValue(nameof(BaslangıcOfset), value);
            }
        }
        public bool IsMaxWeld
        {
            get
            {
                return GetPropertyBool(nameof(IsMaxWeld), true);
            }
            set
            {
                SetPropertyBool(nameof(IsMaxWeld), value);
            }
        }
        #endregion
   

        #region=========Set Parts=============
        //1. Önce Çizgileri Bulur,
        //2. Boyutlarını bulur
        //3. uçlarından kesilir
        //4. Uygun nokatalara atılırlar.

        public override void SetPartsInner()
        {//Sadece Fronta verilir
            // Cleared so that rebuilding replaces the plates instead of adding more.
            this.parts.Clear();

            // When Angle is in use, no plates are added and BaseParts stays empty.
            if (GetPropertyBool("Angle", false) == true)
            {

            }
            else
            {
                var d = PlateThickness;

                var dist1 = GetPropertyValue("BattenDistance", 0.5f / LengthScale);
                // width1 is this detail's own Distance, not the batten Distance read into dist1.
                var width1 = Distance;
                var sd = GetPropertyValue("BattenPlateB", 0.35f / LengthScale);


                // getpoints always returns four points, and one plate is placed at each.
                var pt11 = getpoints(0);
                foreach (var item in pt11)
                {
                    var pl = new BattenPlate();
                    pl.Position = item;
                    // At least as high as the gap between the frames' axes (as the inner plates).
                    pl.Height = (float)Math.Max(dist1, ParentFrame1.Distance(ParentFrame2));
                    pl.Thickness = d;
                    pl.plateweldTickness = GetPropertyValue("BattenWeldThicknes", 7f);
                    var battenextension = new BattenExtension(GetPropertyValue("BattenExtension", 0f));
                    // Here BattenWidth gets (dist1, width1, PlateThickness). The second loop
                    // passes (width1 + d, dist1, PlateThickness) instead.
                    pl.Width = battenextension.BattenWidth(dist1, width1, PlateThickness);
                    parts.Add(pl);
                }
                // getpoints2 returns two point pairs. Each plate sits at the first point of its
                // pair.
                var pt22 = getpoints2(0);
                foreach (var item1 in pt22)
                {
                    var pl1 = new BattenPlate();
                    pl1.Position = item1[0];
                    pl1.Height = (float)Math.Max(sd, ParentFrame1.Distance(ParentFrame2));
                    pl1.Thickness = d;

                    // A plate counts as horizontal when its pair's X coordinates differ by less
                    // than 0.001.
                    pl1.isHorizantal = Math.Abs(item1[0].X - item1[1].X) < 0.001;
                    pl1.plateweldTickness = GetPropertyValue("BattenWeldThicknes", 7f);
                    if (pl1.isHorizantal == false) pl1.plateweldTickness = Math.Max(pl1.plateweldTickness, pl1.Thickness / 2);

                    var battenextension = new BattenExtension(GetPropertyValue("BattenExtension", 0f));
                    pl1.Width = battenextension.BattenWidth(width1 + d, dist1, PlateThickness);
                    parts.Add(pl1);
                }

                foreach (var item in parts.OfType<BattenPlate>())
                {
                    // Each plate runs across from the first frame to the second, its middle half way
                    // between their axes: gap 400 and height 500 move it 50 back. Its width runs
                    // along the frames.
                    item.MeshRotateY(90);
                    item.Offset(Across * ((ParentFrame1.Distance(ParentFrame2) - item.Height) / 2));
                    item.RotateToCordinate(ParentFrame1.DirectionX, Across);
                }
               
            }

        }

        private Graphics.Vector3d[][] getpoints2(float splitditance)
        {

            var gottendistance = ParentFrame1.Distance(ParentFrame2);          //Önce iki frame arasındaki mesafeyi bul

            var direction = ParentFrame1.FrameXAxis.ToVerctor3d();


            var distance = GetPropertyValue("BattenDistance", 0.5f / LengthScale);
            int catnokta = (int)(gottendistance / distance);

            // Each pair stands on the frames' two faces (front and back, off their axes' plane)
            // at its place along them: split by PlateThickness, each plate lies on its face (a
            // 200 deep frame and 15 thick plates: 100 + 22.5 = 122.5, less 15, 107.5); split by
            // bitiş (2 x 122.5 - 15 = 230), each lies on the other face.
            var normal = direction.Cross(Across);
            var bslangıc = ParentFrame1.HalfExtent(normal) + PlateThickness * 1.5;
            var bitiş = 2 * bslangıc - PlateThickness;
            var mid = this.ParentFrame1.FrameMidPoint.ToVerctor3d();
            var leftpoint = mid + normal * bslangıc;
            var rightpoint = mid - normal * bslangıc;
            // The second pair the batten distance further along the frames.
            var pt1 = leftpoint.Add(direction.Multiply(distance));
            var pt2 = rightpoint.Add(direction.Multiply(distance));

            // Not inverted: the first pair is split by bitiş and the second by PlateThickness
            // (the first plate on the back face, the second on the front); inverted, the other
            // way.
            if (InvertBattenDirection == false)
            {
                var lst1 = splittwopoints(leftpoint, rightpoint, (float)bitiş);
                var lst2 = splittwopoints(pt1, pt2, this.PlateThickness);
                var pnts = lst1.Concat(lst2).ToArray();
                // splittwopoints always returns two points, so pnts always has exactly four.
                return new Vector3d[][]
                {
                     new Vector3d[] {pnts[0],pnts[1]}  , new Vector3d[] {pnts[2],pnts[3]}
                };
            }
            else
            {
                var lst1 = splittwopoints(leftpoint, rightpoint, this.PlateThickness);
                var lst2 = splittwopoints(pt1, pt2, (float)bitiş);
                var pnts = lst1.Concat(lst2).ToArray();
                return new Vector3d[][]
                {
                     new Vector3d[] {pnts[0],pnts[1]}  , new Vector3d[] {pnts[2],pnts[3]}
                };
            }
        }

        public override void CreateSampleConnection()
        {
        }

        private Graphics.Vector3d[] getpoints(float splitditance)
        {
            var gottendistance = ParentFrame1.Distance(ParentFrame2);          //Önce iki frame arasındaki mesafeyi bul

            var direction = ParentFrame1.FrameXAxis.ToVerctor3d();


            var distance = GetPropertyValue("BattenDistance", 0.5f / LengthScale);
            int catnokta = (int)(gottendistance / distance);

            // The end battens, on both faces as getpoints2's pairs: the first Distance in from
            // the frames' start, the last (the batten distance wide) Distance in from their end.
            var normal = direction.Cross(Across);
            var bslangıc = ParentFrame1.HalfExtent(normal) + PlateThickness * 1.5;
            var bitiş = 2 * bslangıc - PlateThickness;
            var start = this.ParentFrame1.DrawStart + direction * Distance;
            var leftpoint = start + normal * bslangıc;
            var rightpoint = start - normal * bslangıc;
            var pt1 = leftpoint.Add(direction.Multiply(this.ParentFrame1.FrameLength - distance - 2 * Distance));
            var pt2 = rightpoint.Add(direction.Multiply(this.ParentFrame1.FrameLength - distance - 2 * Distance));

            if (InvertBattenDirection == false)
            {
                return splittwopoints(leftpoint, rightpoint, (float)bitiş).Concat(splittwopoints(pt1, pt2, this.PlateThickness)).ToArray();
            }
            else
            {
                return splittwopoints(leftpoint, rightpoint, this.PlateThickness).Concat(splittwopoints(pt1, pt2, (float)bitiş)).ToArray();
            }
        }


        /// <summary>
        /// Moves each point toward the other by distance along p1→p2. Example: (0,1,0), (0,-1,0)
        /// and 0.2 give (0,0.8,0) and (0,-0.8,0). A distance over half the gap makes the points
        /// cross.
        /// </summary>
        private Graphics.Vector3d[] splittwopoints(Graphics.Vector3d p1, Graphics.Vector3d p2, float distance)
        {
            var direc = p1.To(p2).GetUnitVector().Multiply(distance);
            var pt1 = p1.Add(direc);
            var pt2 = p2.Add(-direc);
            return new Graphics.Vector3d[] { pt1, pt2 }; ;
        }

        #endregion

        #region==========Get Set===========

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        #endregion

    

    }
}
