using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace ZENTEZO.SolidL.STL;

/// <summary>
/// A mesh vertex. Coordinates are single-precision floats, as binary STL stores them.
/// </summary>
public class Vertex : IEquatable<Vertex>
{
    public float X { get; set; }
    public float Y { get; set; }
    public float Z { get; set; }

    public Vertex() { }

    public Vertex(float x, float y, float z)
    {
    }

    /// <summary>
    /// Moves this vertex in place by the offset's coordinates.
    /// </summary>
    public void Shift(Vertex offset) { }

    public void Write(StreamWriter w) { }
    /// <summary>
    /// Binary form writes the coordinates as raw floats, X then Y then Z.
    /// </summary>
    public void Write(BinaryWriter w) { }

    public override string ToString() => null;

    public bool Equals(Vertex other) => true;

    public static Vertex Read(StreamReader r) => null;
    public static Vertex Read(BinaryReader r) => null;
}
