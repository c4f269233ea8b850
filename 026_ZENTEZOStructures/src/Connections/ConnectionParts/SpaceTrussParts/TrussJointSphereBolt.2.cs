using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.ConnectionFabrics;
using ZENTEZO.Structures.Connections.ConnectionProperties.StandartPropertySets;
using ZENTEZO.Structures.Connections.Hesaplar;
using ZENTEZO.SolidL;
using ZENTEZO.Geometry2d;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionDrawings.Components;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{

    /// <summary>
    /// Top jointe bağlı cıvata
    /// </summary>
    public class TrussJointSphereBolt : Part
    {
        /// <summary>
        /// Member the bolt belongs to; otherbeam is the second member passed to the constructor.
        /// </summary>
        internal Frame frame;

        internal Frame otherbeam;

        /// <summary>
        ///  Cıvatanın uzunluğu
        /// </summary>
        internal float l;

        /// <summary>
        /// Konik kısmının uzunluğu
        /// </summary>
        internal float lconic;

        /// <summary>
        /// Cıvatın çapı
        /// </summary>
        internal float d;

        /// <summary>
        /// Cıvatanın kafaasında ön kırılımın derinliği
        /// </summary>
        internal float dvida;

        /// <summary>
        ///  Birleşim üçgen için profilin kaç mm sinden kesileceği.. Bu yüzeyi tasarlanan kesme rakamı büyük profillerde
        /// </summary>
        internal float kesimkenarofseti;


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TrussJointSphereBolt() : base()
        {
        }

        /// <summary>
        /// Takes two members, beam and otherbeam, which appear to fill the frame and otherbeam
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussJointSphereBolt(Frame beam, Frame otherbeam) : base()
        {
        }


        public Frame Frame { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public float L
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float LConic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Read-only total length, next to L and LConic; as written it returns 0.
        /// </summary>
        public float LTotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public float D
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float Dvida
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Public access to kesimkenarofseti, the cut edge offset used for large profiles.
        /// </summary>
        public float KesimKenarOfseti
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {
        }

        /// <summary>
        /// Sets the out flag to false before returning, because C# requires every out parameter to
        /// be assigned on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return null;
        }

        /// <summary>
        /// Takes a float and returns an int; as written it returns 0 for every input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int round(float a)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }

        /// <summary>
        /// As written this returns null rather than an entity array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            return null;
        }
    }
}
