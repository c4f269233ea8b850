using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCF2
    {
        /// <summary>
        /// The parts welded at the column foot, made anew by CreateWelds.
        /// </summary>
        public FoundationWeld Weld { get; set; }

        /// <summary>
        /// The short stiffeners laid at the docks shown, made by CreateGussetPlate.
        /// </summary>
        public PartFoundationStiffnerEk[] Stiffeners { get; set; }

        /// <summary>
        /// The sizes the stiffener builders give the top and bottom stiffeners' and the left and
        /// right ones' plates (GetTopBottomGussets, GetLeftRightGussets).
        /// </summary>
        public float TopBottomPlateWidth { get; set; }
        public float TopBottomPlateHeight { get; set; }
        public float GussetWidth { get; set; }

        // The docks of the short (Ek) stiffeners around the column, each named by its side and
        // place: SetVisiblity copies the matching *Visible flag onto it.
        public FoundStiffDockEk TopLeftFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk TopFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk TopRightFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk BottomFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk BottomLeftFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk BottomRightFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk LeftFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk RightFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk LeftTopFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk LeftBottomFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk RightTopFrontBack { get; set; } = new FoundStiffDockEk();
        public FoundStiffDockEk RightBottomFrontBack { get; set; } = new FoundStiffDockEk();
    }
}
