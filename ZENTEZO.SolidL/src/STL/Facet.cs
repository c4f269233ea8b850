/*
 * Models one STL triangle as a Normal, a vertex list and a 16-bit attribute byte count, and moves
 * it to and from the text and binary STL forms. Each Read parses the fields in file order and
 * hands them to the three-argument constructor, which copies the vertices into a new list. Each
 * Write emits them in that same order. Enumerating a Facet walks its vertex list directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZENTEZO.SolidL.STL;

public class Facet : IEnumerable<Vertex>
{
    private Normal normal;
    private IList<Vertex> verts;
    /// <summary>
    /// Written last in each binary record; the text Read sets it to 0.
    /// </summary>
    private ushort acbc;

    public Normal Normal
    {
        #region Getter

        get { return normal; }

        #endregion

        #region Setter

        set { normal = value; }
        #endregion
    }

    public IList<Vertex> Vertices
    {
        #region Getter

        get { return verts; }

        #endregion

        #region Setter

        set { verts = value; }

        #endregion
    }

    public ushort AttributeByteCount
    {
        get { return acbc; }
        set { acbc = value; }
    }

    #region Constructors
    /// <summary>
    /// Starts with a Normal from its parameterless constructor and an empty vertex list, so Write
    /// emits no vertices until Vertices is filled.
    /// </summary>
    public Facet()
    {
        this.Normal = new Normal();
        this.Vertices = new List<Vertex>();
    }

    public Facet(Normal normal,IEnumerable<Vertex> Vertices, ushort acbc)
    {
        this.Normal = normal;
        // Throws if the vertices argument is null.
        this.verts = Vertices.ToList();
        this.acbc = acbc;
    }
    #endregion

    #region Writing methods
    /// <summary>Text form: "facet normal ...", the outer loop of vertices, "endfacet".</summary>
    public void Write(StreamWriter writer)
    {
        writer.WriteLine("facet " + Normal);
        writer.WriteLine("outer loop");
        foreach (var v in verts)
            v.Write(writer);
        writer.WriteLine("endloop");
        writer.WriteLine("endfacet");
    }

    /// <summary>Binary form: the normal, the three vertices, the attribute byte count.</summary>
    public void Write(BinaryWriter writer)
    {
        normal.Write(writer);
        foreach (var v in verts)
            v.Write(writer);
        writer.Write(acbc);
    } 
    #endregion

    public override string ToString()
    {
        return "facet " + Normal + " (" + verts.Count + " vertices)";
    }

    public IEnumerator<Vertex> GetEnumerator()
    {
        return verts.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #region Static methods
    /// <summary>
    /// The text facet from its "facet normal" line to "endfacet"; null at "endsolid" or the end.
    /// </summary>
    public static Facet Read(StreamReader reader)
    {
        var normal = Normal.Read(reader);
        if (normal == null)
            return null;
        // Discards the "outer loop" line without checking its text.
        reader.ReadLine();
        var verts = new[] { Vertex.Read(reader), Vertex.Read(reader), Vertex.Read(reader) };
        // Discards the "endloop" and "endfacet" lines unread.
        reader.ReadLine();
        reader.ReadLine();
        // Text STL has no attribute field, so the count is 0.
        return new Facet(normal, verts, 0);
    }

    public static Facet Read(BinaryReader reader)
    {
        // C# evaluates arguments left to right, so the normal, the three vertices and the UInt16
        // count are read in the order they sit in the record.
        return new Facet(Normal.Read(reader), new[] { Vertex.Read(reader), Vertex.Read(reader), Vertex.Read(reader) }, reader.ReadUInt16());
    }
    #endregion
}
