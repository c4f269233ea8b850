/*
 * Static helpers for frame checks: IsFrameValid accepts every frame, and ControlFrameForError
 * returns without touching the container.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.Steel.AiscBases;

public static class FrameGeneralCalculator
{   

    // Methods ........................................................ Methods 
    #region    Methods

private static bool IsFrameValid(Frame frame)
{return true;}
public static void ControlFrameForError(SteelFrameDesigner container)
{}
    #endregion Methods
}
