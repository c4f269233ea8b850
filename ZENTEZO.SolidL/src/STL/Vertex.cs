using System.Diagnostics.CodeAnalysis;
using System.Globalization;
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
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>
    /// Moves this vertex in place by the offset's coordinates.
    /// </summary>
    public void Shift(Vertex offset)
    {
        X += offset.X;
        Y += offset.Y;
        Z += offset.Z;
    }

    /// <summary>Text form: the line "vertex x y z".</summary>
    public void Write(StreamWriter w) => w.WriteLine("vertex " + ToString());
    /// <summary>
    /// Binary form writes the coordinates as raw floats, X then Y then Z.
    /// </summary>
    public void Write(BinaryWriter w)
    {
        w.Write(X);
        w.Write(Y);
        w.Write(Z);
    }

    /// <summary>The three coordinates, space separated, in invariant culture.</summary>
    public override string ToString() => string.Join(" ", new[] { X, Y, Z }.Select(v => v.ToString("e6", CultureInfo.InvariantCulture)));

    public bool Equals(Vertex other) => other != null && X == other.X && Y == other.Y && Z == other.Z;

    /// <summary>
    /// The last three numbers of the next line that holds any ("vertex x y z", "facet normal x y
    /// z"); null at "endsolid" or the end of the text.
    /// </summary>
    public static Vertex Read(StreamReader r)
    {
        string line;
        do line = r.ReadLine()?.Trim();
        while (line?.Length == 0);
        if (line == null || line.StartsWith("endsolid"))
            return null;
        var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        var v = words.Skip(words.Length - 3).Select(t => float.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        return new Vertex(v[0], v[1], v[2]);
    }

    public static Vertex Read(BinaryReader r) => new Vertex(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
}
