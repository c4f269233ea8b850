using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Connections.ConnectionsExplorer;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlate
    {
        /// <summary>
        /// The connection's parts are its own members; SetPartsInner reaches them as Part.X.
        /// </summary>
        private BeamHaunchBottomPlate Part => this;

        /// <summary>
        /// The column under the apex, when the joint is given one (none by default); its member
        /// holds the joint's act as the beams do.
        /// </summary>
        public StructureElements.Frames.Frame Column { get; set; }

        /// <summary>
        /// Plates inside the H section where the beams meet; made with the parts but
        /// internal, so not laid as the public parts are.
        /// </summary>
        internal PartPlateHSectionPointInterSectionElement PlateTop { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateBottom { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateRight { get; set; }
        internal PartPlateHSectionPointInterSectionElement PlateLeft { get; set; }

        public PartGussetTriangle GussetTriangle1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// SetPartsInner lists this gusset as an intersection part of BoltBottomPlate2, not
        /// BoltBottomPlate1.
        /// </summary>
        public PartGussetTriangleBottom GussetTriangleBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartGussetTriangle GussetTriangle2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// SetPartsInner lists this gusset as an intersection part of BoltBottomPlate1.
        /// </summary>
        public PartGussetTriangleBottom GussetTriangleBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        /// <summary>
        /// Intersects Beam1 and EndPlate1; SetDefaults gives it Id 3.
        /// </summary>
        public BoltFrameEndPlate BoltTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Intersects Beam2 and EndPlate2; SetDefaults gives it Id 4.
        /// </summary>
        public BoltFrameEndPlate BoltBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// After SetPartsInner its Gussets list holds exactly the two bottom gussets.
        /// </summary>
        public TwoGussetBottomPlatePlate BottomPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Intersects BottomPlate and GussetTriangleBottomPlate2; Id 2.
        /// </summary>
        public BoltPlatePlate BoltBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Intersects BottomPlate and GussetTriangleBottomPlate1; Id 1.
        /// </summary>
        public BoltPlatePlate BoltBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The beam splices' sample (two beams meeting at the origin), laid; egimli gives the first
        /// end plate the fixed sizes 150 wide, 400 long, 25 thick, and lays it again.
        /// </summary>
        protected void CreateSampleConnectionInner(bool egimli)
        {
            base.CreateSampleConnection();
            if (!egimli)
                return;
            Part.EndPlate1.XDim.SetValue(150);
            Part.EndPlate1.YDim.SetValue(400);
            Part.EndPlate1.ZDim.SetValue(25);
            SetParts();
        }
    }
}
