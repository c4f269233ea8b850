using System;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Which end-node degrees of freedom of an element are held (bits, combined with |), and the
    /// two ways of making the constraints.
    /// </summary>
    [Flags]
    public enum NodeConstraintsMode
    {
        None = 0,
        FirstNodeMoveX = 1,
        FirstNodeMoveY = 2,
        FirstNodeMoveZ = 4,
        FirstNodeRotateX = 8,
        FirstNodeRotateY = 16,
        FirstNodeRotateZ = 32,
        SecondNodeMoveX = 64,
        SecondNodeMoveY = 128,
        SecondNodeMoveZ = 256,
        SecondNodeRotateX = 512,
        SecondNodeRotateY = 1024,
        SecondNodeRotateZ = 2048,
        CreateNoPositionssOnlySupport = 4096,
        CreateRelaxIkSolut = 8192,
    }
}
