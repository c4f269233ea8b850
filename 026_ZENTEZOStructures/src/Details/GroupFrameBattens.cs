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
            {
                // Both parents are set first, because the point calculations read ParentFrame1 and
                // ParentFrame2.
                ParentFrame1 = frame1;
                ParentFrame2 = frame2;
                this.SetConnectionStructureElements(frame1, frame2);
                this.UpdateConnection();

                this.ConstraintType = ConstraintTypeEnum.SameLocals;
                this.InvertBattenDirection = invertbatten;

                this.CreatePartsAndConnection(true);
                this.SetPartsInner();
                this.CreateChanges();
                this.SetConnectionStructureElements(frame1, frame2);
                this.UpdateConnection();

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
                return this.ParentElement as Frame;
            }
            set
            {
                this.ParentElement = value;
            }
        }
        public Frame ParentFrame2
        {
            get
            {
                return this.ParentElement2 as Frame;
            }
            set
            {
                this.ParentElement2 = value;
            }
        }
        /// <summary>
        /// Metres in one unit of the model's lengths (the first frame's structure's, mm when it has
        /// none): the sizes below default to metre values in the model's unit.
        /// </summary>
        float LengthScale => (float)(ParentFrame1?.Structure?.LengthScale ?? 0.001);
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
        /// Defaults to 0.100 m when unset.
        /// </summary>
        public float BaslangıcOfset
        {
            get
            {
                return GetPropertyValue(nameof(BaslangıcOfset), 0.100f / LengthScale);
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

                // The battens' height along the frames.
                var sd = GetPropertyValue("BattenPlateB", 0.35f / LengthScale);
                var gap = Gap;


                // One batten on each face of the pair at each point getpoints gives, across the
                // gap from the first frame's axis to the second's.
                var pt11 = getpoints(0);
                foreach (var item in pt11)
                {
                    var pl = new BattenPlate();
                    pl.Position = item;
                    pl.Height = sd;
                    pl.Thickness = d;
                    pl.plateweldTickness = GetPropertyValue("BattenWeldThicknes", 7f);
                    var battenextension = new BattenExtension(GetPropertyValue("BattenExtension", 0f));
                    pl.Width = battenextension.BattenWidth((float)gap.Length, Distance, PlateThickness);
                    parts.Add(pl);
                }

                foreach (var item in parts.OfType<BattenPlate>())
                {
                    // Its width across the gap, its height along the frames.
                    item.RotateToCordinate(gap.Normalize(), ParentFrame1.DirectionX);
                }
               
            }

        }

        /// <summary>
        /// From the first frame's axis to the second's, square to the first frame.
        /// </summary>
        Vector3d Gap
        {
            get
            {
                var gap = ParentFrame2.Start - ParentFrame1.Start;
                return gap - ParentFrame1.DirectionX * gap.Dot(ParentFrame1.DirectionX);
            }
        }

        public override void CreateSampleConnection()
        {
        }

        /// <summary>
        /// The battens' corners on the first frame's axis: from BaslangıcOfset along it every
        /// BattenDistance, as many as end BaslangıcOfset before its end, one on each face of the
        /// pair (the frame's half size across the plane of the two axes and half the thickness
        /// out of it), set back by the extension across the gap.
        /// </summary>
        private Graphics.Vector3d[] getpoints(float splitditance)
        {
            var direction = ParentFrame1.DirectionX;


            var distance = GetPropertyValue("BattenDistance", 0.5f / LengthScale);
            var height = GetPropertyValue("BattenPlateB", 0.35f / LengthScale);
            int catnokta = (int)((ParentFrame1.FrameLength - 2 * BaslangıcOfset - height) / distance + 1e-6) + 1;

            var normal = direction.Cross(Gap).Normalize();
            var side = Math.Abs(normal.Dot(ParentFrame1.DirectionY)) * ParentFrame1.Width / 2 + Math.Abs(normal.Dot(ParentFrame1.DirectionZ)) * ParentFrame1.Height / 2 + PlateThickness / 2;
            var start = ParentFrame1.Start - Gap.Normalize() * GetPropertyValue("BattenExtension", 0f);
            return Enumerable.Range(0, Math.Max(catnokta, 0)).SelectMany(i => new[] { side, -side }.Select(face => start + direction * (BaslangıcOfset + i * distance) + normal * face)).ToArray();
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
