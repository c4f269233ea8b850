using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CopyOperations
{
    public partial class CopyData
    {
        /// <summary>
        /// What the copy/move does with the objects (IMoveObject.Move acts on MoveMode.Move).
        /// </summary>
        public MoveMode Mode { get; set; }

        /// <summary>
        /// When set, moves are recorded here instead of being applied to the objects.
        /// </summary>
        public ObjectMoveSaver ObjectMovesaver { get; set; }

        /// <summary>
        /// The vector an object is moved by: the copy's offset vector.
        /// </summary>
        public Vector3d GetMoveVector(object element)
        {
            return OffsetVector;
        }
    }

    /// <summary>
    /// Records the moves of objects so they can be applied together later.
    /// </summary>
    public class ObjectMoveSaver
    {
        public readonly List<KeyValuePair<object, Vector3d>> Moves = new List<KeyValuePair<object, Vector3d>>();

        public void SetBasicMove(object element, Vector3d movevector)
        {
            Moves.Add(new KeyValuePair<object, Vector3d>(element, movevector));
        }
    }
}
