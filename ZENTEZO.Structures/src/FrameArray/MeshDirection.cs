/*
 * Holds a start and an end point as a direction; CreateCopy passes the current Start and End to a
 * new instance.
 */
using CoreApi.AutoSaving;

using ZENTEZO.Graphics;

using System.Collections.Concurrent;

namespace ZENTEZO.Structures.FrameArray;

public class MeshDirection : AutoSavable
{
    public MeshDirection(Vector3d start, Vector3d end)
    {
        Start = start;
        End = end;
    }
    public MeshDirection CreateCopy()
    {
        return new(Start, End);
    }

    public Vector3d Start { get; set; }
    public Vector3d End { get; set; }
}
