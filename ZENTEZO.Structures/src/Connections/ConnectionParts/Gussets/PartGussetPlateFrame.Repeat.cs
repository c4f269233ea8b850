/*
 * Builds a gusset plate that sits between a main frame and another plate, sized and placed from a
 * GussetPlatePlateDock. The plate reports both as its dependencies, and changing MainPlate or
 * OtherPlate reruns UpdateInner at once. UpdateInner places the plate relative to OtherPlate's
 * axis, using the dock offsets and the frame angle. It takes H from the dock axis' net Z and B
 * from a projection along the main frame plus the frame height. It writes both to the dock and
 * only then adds the net X for the node end to B.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Bu plaka parçası eğer frame diğer plakanın stiffneri olarak kullanıyorsa tekrar kullanılımasını engellemek için
    /// diğer parçalar tarafından oluşturulabilir bir parçadır.
    /// </summary>
    public class PartGussetPlateFrame : BaseParts.PartPlate
    {

        ChamferBase chamferout;
        ChamferBase chamferin;
        Frame mainplate;
        PartPlate otherplate;
        GussetPlatePlateDock dock = new GussetPlatePlateDock();

        float h;
        float b;
        float normalofset;

        public PartGussetPlateFrame() : base()
        {
        }

        /// <summary>
        /// Parça oluşturulurkens dockedFrame Ptaken platenin stiffner olması istendiği zaman,atakenp atadığı plakayı dockedFrame olarak almıyor 
        /// </summary>
        public PartGussetPlateFrame(Frame mainplate, PartPlate otherplate, GussetPlatePlateDock dock) : base()
        {
            this.mainplate = mainplate;
            this.otherplate = otherplate;
            // Going through the Dock setter copies the dock's Ofset and NormalOfset into this
            // part.
            Dock = dock;
        }

        public ChamferBase ChamferOut
        {
            get
            {
                return chamferout;
            }

            set
            {
                chamferout = value;
            }
        }
        public ChamferBase ChamferIn
        {
            get
            {
                return chamferin;
            }

            set
            {
                chamferin = value;
            }
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            return new ConnectionElement[2] { MainPlate, OtherPlate };
        }

        /// <summary>
        /// Parçanın dayandığı kiriş
        /// </summary>
        public Frame MainPlate
        {
            get => mainplate;
            set
            {
                // Assigning the same frame again does nothing. A new frame recalculates the plate
                // at once, so OtherPlate and Dock must already be usable at that point.
                if (mainplate != value)
                {
                    mainplate = value;

                    UpdateInner();
                }
            }
        }

        /// <summary>
        /// Kiriş-Başlık plakasının ikisinin arasına yerleştirildiği plaka
        /// </summary>
        public PartPlate OtherPlate
        {
            get => otherplate; set
            {
                if (otherplate != value)
                {


                    otherplate = value;
                    UpdateInner();
                }
            }
        }

        /// <summary>
        /// Parçanın üretildiği dock 
        /// </summary>
        public GussetPlatePlateDock Dock
        {
            get => dock; set
            {
                dock = value;
                if (value != null)
                {
                    Ofset = value.Ofset;
                    NormalOfset = value.NormalOfset;
                }
            }
        }

        /// <summary>
        /// Plakanın ağırlık merkezi
        /// </summary>
        public Vector3d center { get; set; }

        public float NormalOfset { get => normalofset; set => normalofset = value; }

        /// <summary>
        ///  Plakanın yüksekliği (Global Y)
        /// </summary>
        public float H
        {
            get
            {
                return h;
            }

            set
            {
                h = value;
            }
        }

        public float B
        {
            get
            {
                return b;
            }

            set
            {
                b = value;
            }
        }

        protected override void CreateInner()
        {
            // The MainPlate assignment below triggers UpdateInner if the value changes, before H and B get
            // their defaults.
            otherplate = Dock.OtherPlate;
            MainPlate = Dock.ParentFrame;
            normalofset = Dock.NormalOfset;
            if (PartAxis == null)
            {
                PartAxis = PartAxis.DefaultPartAxis();
            }
            // These defaults hold only until UpdateInner runs, which recalculates both H and B.
            H = 20;
            B = 20;
            if (IsCreated)
            {

                UpdateInner();
            }
        }

        protected override void UpdateInner()
        {

            // center is the main frame's end point for a start node and its start point otherwise.
            center = !IsStartNode ? this.MainPlate.StartPoint.Clone() as Vector3d : this.MainPlate.EndPoint.Clone() as Vector3d;

            var otherax = Dock.StartAxis;
            // The main frame's X vector is negated for a start node and kept for an end node. It
            // is then expressed in the frame's own X-Y coordinates to measure its angle to the
            // frame's Y vector.
            Vector3d parentframe_xvector = !IsStartNode ? this.mainplate.XVector.Clone() as Vector3d : -this.mainplate.XVector.Clone() as Vector3d;
            Vector3d eatebligi = parentframe_xvector.GetLocalCoordinateSystemVector(MainPlate.XVector, MainPlate.YVector);

            var xangle1 = Vector3d.AngleBetweenVectors(MainPlate.YVector, eatebligi);

            // ss1 carries the sign of cos(xangle1), so the shift along OtherPlate's X direction
            // flips past 90 degrees. For example, xangle1 = 90 gives sin 1 and ss1 = 1, a shift of
            // Ofset. A value of 120 gives sin about 0.866 and ss1 = -1, a shift of about -0.866
            // times Ofset.
            float ss1 = (Math.Cos(MathsUtils.DegToRad(xangle1)) >= 0) ? 1 : -1;
            this.AxisPosition = ((OtherPlate.AxisPosition + Ofset * Math.Sin(MathsUtils.DegToRad(xangle1)) * ss1 * OtherPlate.X_Direction + NormalOfset * OtherPlate.Y_Direction).ProjectYawPlaneAxisTemp());
            var xangle = Vector3d.AngleBetweenVectors(parentframe_xvector, -MainPlate.XVector);

            // Only the value for the current node end can be non-zero, and a NaN net X from the
            // dock axis is treated as 0.
            var netx0 = ((IsStartNode && !double.IsNaN(otherax.GetNetX(xangle, MainPlate.ISection))) ? otherax.GetNetX(xangle, MainPlate.ISection) : 0);
            var netx1 = (!IsStartNode && !double.IsNaN(otherax.GetNetX(xangle, MainPlate.ISection))) ? otherax.GetNetX(xangle, MainPlate.ISection) : 0;

            // H is the absolute value of the net Z, so it is never negative.
            H = (float)Math.Abs((float)otherax.GetNetZ(xangle, Dock.OtherPlate));
            // Both the projection direction and the reference point switch with the node end: a
            // start node uses the frame's X vector and end point, and an end node uses the negated
            // vector and the start point.
            var jotaxvector = IsStartNode ? this.MainPlate.XVector : -this.MainPlate.XVector;
            var ewxvect = IsStartNode ? this.MainPlate.EndPoint : this.MainPlate.StartPoint;
            // The projection is scaled by cos(xangle) and the main frame's height is added. For
            // example, a dot product of 100 with xangle = 0 and a frame height of 300 gives B =
            // 400 before net X is added.
            B = (float)Vector3d.DotProduct(jotaxvector, (ewxvect - (this.AxisPosition + ewxvect.Clone() as Vector3d))) * (float)Math.Cos(MathsUtils.DegToRad(xangle)) + (float)MainPlate.Height;

            // The dock receives B before the net X is added, so Dock.B excludes it while this
            // plate's B includes it.
            this.Dock.B = B;
            this.Dock.H = H;
            if (IsStartNode)
            {
                this.B += (float)netx0;
            }
            else
            {
                this.B += (float)netx1;
            }

            AdjustSize();
        }
        private void AdjustSize()
        {
        }

        protected override Vector3d BaseMidPlanePosition => AxisPosition.GetClonedObject() as Vector3d;

        public override ConnectionElement CreateCopy()
        {
            // The copy is built from the same main frame, other plate and dock, and takes the
            // dock's offsets through the Dock setter.
            PartGussetPlateFrame p = new PartGussetPlateFrame(MainPlate, OtherPlate,Dock);

            
            return p;
        }


    }
}
