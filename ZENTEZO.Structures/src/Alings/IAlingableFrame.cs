using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.Alings
{
    /// <summary>
    /// Something a FrameAlinger can align like a single frame (a frame, a truss): its axes and a
    /// rotation that does not rebuild it.
    /// </summary>
    public interface IAlingableFrame
    {
        FrameAxis Axis { get; }

        void SetRotationAngleNotUpdate(float angle, bool use90angleforrotatedock);
    }
}
