using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// A point standing free in space (not yet joined to the model), at whose location a member's
    /// end is laid.
    /// </summary>
    public class FlyingElement
    {
        public Vector3d Location { get; set; }

        public bool DisableCreateUndoRedo { get; set; }
    }
}
