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

    public STLDocument() { }
    public STLDocument(string name, IEnumerable<Facet> items)
    { }

    /// <summary>
    /// Text form writes the facets as readable STL; use WriteBinary for the compact form.
    /// </summary>
    public void WriteText(Stream stream) { }

    public void WriteBinary(Stream stream) { }

    public void SaveAsText(string pat)
    { }

    public void SaveAsBinary(string pat) { }

    /// <summary>
    /// Adds facets to the existing Facets list rather than replacing it.
    /// </summary>
    public void AppendFacets(IEnumerable<Facet> facets) { }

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
    public override string? ToString() => null;
    public IEnumerator<Facet> GetEnumerator() => null;
    IEnumerator IEnumerable.GetEnumerator() => null;
#pragma warning restore
}
