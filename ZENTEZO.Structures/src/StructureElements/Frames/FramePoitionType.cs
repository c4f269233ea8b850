/*
 * Picks a frame's start or end reference point; StartReferencePoint is 0.
 */
namespace ZENTEZO.Structures.StructureElements.Frames
{
  public enum FramePoitionType
    {
        StartReferencePoint,
        EndReferencePoint
    }

  
}
