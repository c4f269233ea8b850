using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.Geometry2d;
using System.Runtime.CompilerServices;
using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Connections.ConnectionSectionControllers;
using UnitConversionLib;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections.ConnectionProperties;
using ZENTEZO.Structures.Connections.ConnectionDrawings.Components;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    /// <summary>
    /// Üst başlıktaki ekplaka.
    /// </summary>
    public class SplicePlate : PartPlate , IRectanglePlate
    {

        /// <summary>
        /// Birinci kiriş.. Hep Solda
        /// </summary>
        Frame firstframe;

        /// <summary>
        /// İkinci Kiriş . Hep sağda
        /// </summary>
        Frame secondframe;

        /// <summary>
        /// Bu plakanın panel üzerindeki konumu
        /// </summary>
        EkPlatePosition dock;

        EndPartOfsetMode topofsetmode;
        EndPartOfsetMode bottomofsetmode;
        internal float btopofset;
        internal float bbottomofset;
        bool istopofsetfix, isbottomofsetfix;

        internal float h_right;
        internal float h_left;

        internal FrameEndSectionInfo FrameEndSectionInfo;

        /// <summary>
        /// NoInlining keeps this method out of callers, so it stays a separate frame in stack
        /// traces and profiling; the same holds for every member marked with it below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SplicePlate() : base()
        {
        }

        /// <summary>
        /// Ek Plağı
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SplicePlate(Frame frame1, Frame frame2 , EkPlatePosition position) : base()
        {

        }

        /// <summary>
        /// Birinci kiriş.. Hep Solda
        /// </summary>
        public Frame frame1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] internal set { } }

        /// <summary>
        /// İkinci Kiriş . Hep sağda
        /// </summary>
        public Frame frame2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] internal set { } }

        /// <summary>
        /// Bu plakanın panel üzerindeki konumu
        /// </summary>
        public EkPlatePosition Dock { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }


        /// <summary>
        /// Vector3d counterpart to the Dock setting, held apart from the frames the plate joins.
        /// </summary>
        internal Vector3d position { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {



        }

        /// <summary>
        /// Chooses how the top edge offset is measured, together with BTopOfset and IsTopOfsetFix.
        /// </summary>
        public EndPartOfsetMode TopOfsetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Bottom counterpart of TopOfsetMode, paired with BBottomOfset and IsBottomOfsetFix.
        /// </summary>
        public EndPartOfsetMode BottomOfsetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Read-only; it has no setter, unlike B.
        /// </summary>
        public float BBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        public float BTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public float BTopOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float BBottomOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Paired with BTopOfset; as written the getter always returns true.
        /// </summary>
        public bool IsTopOfsetFix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Paired with BBottomOfset; as written the getter always returns true.
        /// </summary>
        public bool IsBottomOfsetFix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float HRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float HLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }


        /// <summary>
        /// Joint value for the HRight and HLeft heights; as written the getter returns 0.
        /// </summary>
        public float HLeftAndRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Read-only height; as written it returns 0 whatever HRight and HLeft hold.
        /// </summary>
        public float H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSize()
        {
           
        }
        protected override Vector3d BaseMidPlanePosition { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Explicit IRectanglePlate members are reached only through an IRectanglePlate reference,
        /// so they do not clash with the public B and H of this class.
        /// </summary>
        float IRectanglePlate.Bleft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        float IRectanglePlate.BRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        float IRectanglePlate.HTop { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        float IRectanglePlate.HBottom { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }

        float IRectanglePlate.H { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
        float IRectanglePlate.B { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }








        /// <summary>
        /// Called with the bolt sizing info when the plate sizes itself automatically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }

        /// <summary>
        /// As written this returns null, so callers get no copy and must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }










    }
}
