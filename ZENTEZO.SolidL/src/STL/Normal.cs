using ZENTEZO.Graphics;
using System.IO;

namespace ZENTEZO.SolidL.STL;

/// <summary>
/// An STL normal vector stored as a Vertex, with three float components.
/// </summary>
public class Normal : Vertex
{
    public Normal()
    {
    }

    public Normal(float x, float y, float z) : base(x, y, z)
    {
    }


    public void Invert()
    {
        X = -X;
        Y = -Y;
        Z = -Z;
    }

    /// <summary>Text form: "normal x y z".</summary>
    public override string ToString()
    {
        return "normal " + base.ToString();
    }

    #region Static methods

    /// <summary>The normal of a "facet normal x y z" line.</summary>
    public static Normal Read(StreamReader reader)
    {
        var v = Vertex.Read(reader);
        return v == null ? null : FromVertex(v);
    }

    public static Normal Read(BinaryReader reader)
    {
        return FromVertex(Vertex.Read(reader));
    }

    /// <summary>
    /// Converts a plain vertex to the Normal type.
    /// </summary>
    public static Normal FromVertex(Vertex v)
    {
        return new Normal(v.X, v.Y, v.Z);
    }
    #endregion
}
