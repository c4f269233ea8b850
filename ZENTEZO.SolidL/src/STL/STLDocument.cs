/*
 * Reads and writes STL meshes held as a name and a list of facets, in either the text or the
 * binary format. Reading a stream first compares its size with the binary layout to pick a format,
 * then hands off to the text or binary reader, which fill the facet list one by one. Writing emits
 * a header, each facet through its own Write, and for text a closing line. File helpers open or
 * create the file and delegate to the stream methods, and the copy helpers chain a read with a
 * write.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace ZENTEZO.SolidL.STL;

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

    public void WriteText(Stream stream)
    {
        // UTF8Encoding(false) writes no byte order mark, so the output begins with the solid
        // keyword; the writer is flushed but not disposed, so the caller's stream stays open.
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
        // Names longer than 80 ASCII bytes are cut at 80; shorter names are followed by zero
        // bytes, which the binary reader trims off again.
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

    public void AppendFacets(IEnumerable<Facet> facets)
    {
        foreach (var facet in facets)
            Facets.Add(facet);
    }

    /// <summary>
    /// Checks whether the stream holds text STL, so a caller can choose the text or binary reader:
    /// a binary file is 84 bytes and 50 a facet of the count it gives; the stream is left where it was.
    /// </summary>
    public static bool IsText(Stream f) => !IsBinary(f);

    public static bool IsBinary(Stream f)
    {
        // Anything shorter than the 84-byte header plus count cannot be binary, so it is judged
        // text.
        if (f.Length < 84) return false;
        var start = f.Position;
        var bytes = new byte[84];
        f.Position = 0;
        f.Read(bytes, 0, 84);
        f.Position = start;
        // Reads Length and moves Position, so the stream must be seekable; for example a count of
        // 2 means binary only when the stream is exactly 84 + 2 * 50 = 184 bytes long.
        return f.Length == 84 + 50L * BitConverter.ToUInt32(bytes, 80);
    }

#pragma warning disable 1591
    /// <summary>
    /// Neither reader is disposed here, so the stream is left open for the caller.
    /// </summary>
    public static STLDocument Read(Stream f) => IsText(f) ? Read(new StreamReader(f)) : Read(new BinaryReader(f));

    /// <summary>"solid name", the facets, "endsolid name".</summary>
    public static STLDocument Read(StreamReader r)
    {
        var first = r.ReadLine()?.Trim() ?? "";
        // A first line without the solid keyword gives an empty name; Substring(5) drops exactly
        // the five letters of that keyword.
        var doc = new STLDocument { Name = first.StartsWith("solid") ? first.Substring(5).Trim() : "" };
        // Keeps adding facets until Facet.Read gives null.
        for (var facet = Facet.Read(r); facet != null; facet = Facet.Read(r))
            doc.Facets.Add(facet);
        return doc;
    }

    public static STLDocument Read(string fpath)
    {
        using (var stream = File.OpenRead(fpath))
            return Read(stream);
    }

    public static STLDocument Open(string fpath) => Read(fpath);

    public static STLDocument Read(BinaryReader r)
    {
        var doc = new STLDocument { Name = System.Text.Encoding.ASCII.GetString(r.ReadBytes(80)).TrimEnd('\0') };
        // The count is read once before the loop, and exactly that many facets are then read.
        for (uint i = 0, count = r.ReadUInt32(); i < count; i++)
            doc.Facets.Add(Facet.Read(r));
        return doc;
    }
#pragma warning restore 1591

    public static STLDocument CopyAsText(Stream input, Stream output)
    {
        // Read(Stream) detects the input format, so either STL form can be copied out as text;
        // CopyAsBinary below works the same way.
        var doc = Read(input);
        doc.WriteText(output);
        return doc;
    }

    public static STLDocument CopyAsBinary(Stream input, Stream output)
    {
        var doc = Read(input);
        doc.WriteBinary(output);
        return doc;
    }

#pragma warning disable
    public override string? ToString() => "solid " + Name + " (" + Facets.Count + " facets)";
    public IEnumerator<Facet> GetEnumerator() => Facets.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
#pragma warning restore
}
