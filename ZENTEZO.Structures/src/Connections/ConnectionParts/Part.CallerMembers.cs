using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Values the callers of Part set and read under these names.
    public partial class Part
    {
        /// <summary>
        /// The block the part's reference geometry is laid by, as its connection's record
        /// (Consistency) refers to it.
        /// </summary>
        public PartBlockReference Ref => reference ??= new PartBlockReference(this);

        PartBlockReference reference;

        public bool ContainsSubElement { get; set; }

        public bool FaceRotated { get; set; }

        public Vector3d MainDirection { get; set; }

        public bool NeedsOffSetAfterUpdating { get; set; }

        public Vector3d Normal { get; set; }

        public bool StandartName { get; set; }

        public Vector3d TopDirection { get; set; }

        public int YAxis { get; set; }

        public FrameSteelMaterial _platematerial { get; set; }

        /// <summary>
        /// The part's block sizes (along the block's x, y and z) and the thickness it is tightened
        /// to: sizes of the part where it has them (BlockSize), else values of their own.
        /// </summary>
        public BlockParameter XDim => xdim ??= BlockSize(0);
        public BlockParameter YDim => ydim ??= BlockSize(1);
        public BlockParameter ZDim => zdim ??= BlockSize(2);
        public BlockParameter TightenThickness { get; } = new BlockParameter();

        BlockParameter xdim, ydim, zdim;

        protected virtual BlockParameter BlockSize(int axis) => new BlockParameter();
    }
}
