/*
 * Holds the settings of a move tool, a size and six flags that enable translation and rotation
 * along three directions, which callers read and write directly as fields.
 */
namespace ZENTEZO.Structures
{
    /// <summary>
    /// Represents move tool in <see cref="StructuresViewer3D"/>.
    /// </summary>
    public partial class MoveInfo
    {
        /// <summary>
        /// There is no range check, so any double, zero or negative included, is stored as given.
        /// </summary>
        public double Size;
        public bool TranslateDir1;
        public bool TranslateDir2;
        public bool TranslateDir3;
        public bool RotateDir1;
        public bool RotateDir2;
        public bool RotateDir3;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MoveInfo()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAllDisable()
        {
        }
    }

}
