using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Hesaplar;
using Drawing.Entities.SurfaceEntities;
using System.Runtime.CompilerServices;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{


    /// <summary>
    /// Sphere node of a space truss; the frames array holds the members that meet at it.
    /// </summary>
    public class TrussJointSphere : Part
    {

        /// <summary>
        /// Top konik dairenin tepe noktası tepe noktası ile solid merkezi birikince üsteki her yüzeyi kesicek bir frame 
        /// </summary>
        private Frame[] frames;

        /// <summary>
        /// Ön kesimli Cıvata çapı
        /// </summary>
        internal float d;

        /// <summary>
        /// Kafadan açılan derin yüzeyin cıvata çapından ne kadar daha derin olacağı
        /// </summary>
        public float[] cutd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TrussJointSphere() : base()
        {
        }

        /// <summary>
        /// Takes a cutd value as double; as written it returns 0 for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Calcultedistanceforcutd(double cutd)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussJointSphere(Frame[] beams) : base()
        {
        }

        public Vector3d Center { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        public float D { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCylindir()
        {
        }

        /// <summary>
        /// As written this returns null rather than an empty array, so callers must check for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlaneD[] GetCuts()
        {
            return null;
        }

        /// <summary>
        /// The out flag is always set to false here, so the caller does not attach a parent object
        /// to these solids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return null;
        }

        /// <summary>
        /// As with the B-rep solids, the out flag is false and the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            return null;
        }

    }
}
