using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    public partial class MoveInfo
    {
        /// <summary>
        /// Move offset in the moved object's own plane axes (a plate's MainDirection and
        /// TopDirection).
        /// </summary>
        public Vector2d Moveoffset;
    }
}
