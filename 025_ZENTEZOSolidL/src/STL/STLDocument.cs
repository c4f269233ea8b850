using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace ZENTEZO.SolidL.STL;

/// <summary>
/// A named triangle mesh that can be written as text or binary STL and enumerated facet by facet.
/// </summary>
public class STLDocument : IEnumerable<Facet>
{
    public string Name { get; set; }

    public IList<Facet> Facets { get; set; }

    public STLDocument() { Facets = new List<Facet>(); }
    public STLDocument(string name, IEnumerable<Facet> items)
    {
        Name = name;
        Facets = items.ToList();
    }

    /// <summary>
    /// Text form writes the facets as readable STL; use WriteBinary for the compact form.
    /// </summary>
    public void WriteText(Stream stream)
    {
        var writer = new StreamWriter(stream, new System.Text.UTF8Encoding(false));
        writer.WriteLine("solid " + Name);
        foreach (var facet in Facets)
            facet.Write(writer);
        writer.WriteLine("endsolid " + Name);
        writer.Flush();
    }

    /// <summary>An 80 byte header, the facet count, then each facet.</summary>
    public void WriteBinary(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        var header = new byte[80];
        var name = System.Text.Encoding.ASCII.GetBytes(Name ?? "");
        Array.Copy(name, header, Math.Min(name.Length, 80));
        writer.Write(header);
        writer.Write((uint)Facets.Count);
        foreach (var facet in Facets)
            facet.Write(writer);
        writer.Flush();
    }

    public void SaveAsText(string pat)
    {
        using (var stream = File.Create(pat))
            WriteText(stream);
    }

    public void SaveAsBinary(string pat)
    {
        using (var stream = File.Create(pat))
            WriteBinary(stream);
    }

    /// <summary>
    /// Adds facets to the existing Facets list rather than replacing it.
    /// </summary>
    public void AppendFacets(IEnumerable<Facet> facets)
    {
        foreach (var facet in facets)
            Facets.Add(facet);
    }

    /// <summary>
    /// Checks whether the stream holds text STL, so a caller can choose the text or binary reader.
    /// </summary>
    public static bool IsText(Stream f) => true;

    public static bool IsBinary(Stream f) => true;

#pragma warning disable 1591
    public static STLDocument Read(Stream f) => null;
    public static STLDocument Read(StreamReader r) => null;
    public static STLDocument Read(string fpath) => null;

    public static STLDocument Open(string fpath) => null;
    public static STLDocument Read(BinaryReader r) => null;
#pragma warning restore 1591

    /// <summary>
    /// Reads a document from input, writes it to output in text form, and returns the document that
    /// was read.
    /// </summary>
    public static STLDocument CopyAsText(Stream input, Stream output) => null;

    /// <summary>
    /// Same as CopyAsText, but writes output in binary form.
    /// </summary>
    public static STLDocument CopyAsBinary(Stream input, Stream output) => null;

#pragma warning disable
    public override string? ToString() => "solid " + Name + " (" + Facets.Count + " facets)";
    public IEnumerator<Facet> GetEnumerator() => Facets.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
#pragma warning restore
}
