// Small stand-in for the DW.RtfWriter library (not served by any registry here): an RTF document
// of paragraphs, each in one font, size and weight, written out as RTF text.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// An RTF document being written.
    /// </summary>
    public class RtfDocument
    {
        readonly List<string> fonts = new List<string>();
        readonly List<RtfParagraph> paragraphs = new List<RtfParagraph>();

        /// <summary>
        /// The font of that name in the document's font table (added on first use).
        /// </summary>
        public FontDescriptor CreateFont(string Name)
        {
            int i = fonts.IndexOf(Name);
            if (i < 0)
            {
                fonts.Add(Name);
                i = fonts.Count - 1;
            }
            return new FontDescriptor(i);
        }

        public RtfParagraph AddParagraph()
        {
            RtfParagraph p = new RtfParagraph();
            paragraphs.Add(p);
            return p;
        }

        /// <summary>
        /// The document as RTF text.
        /// </summary>
        public string Render()
        {
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl");
            for (int i = 0; i < fonts.Count; i++) sb.Append(@"{\f" + i + " " + fonts[i] + ";}");
            sb.Append("}\r\n");
            foreach (RtfParagraph p in paragraphs)
            {
                RtfCharFormat f = p.DefaultCharFormat;
                sb.Append(@"\pard\plain");
                if (f.Font != null) sb.Append(@"\f" + f.Font.Value);
                sb.Append(@"\fs" + (int)(f.FontSize * 2));
                if (f.Bold) sb.Append(@"\b");
                sb.Append(' ');
                foreach (char c in p.Text.ToString())
                {
                    if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                    else if (c == '\n') sb.Append(@"\line ");
                    else if (c == '\t') sb.Append(@"\tab ");
                    else if (c > 127) sb.Append(@"\u" + (short)c + "?");
                    else if (c != '\r') sb.Append(c);
                }
                sb.Append("\\par\r\n");
            }
            sb.Append('}');
            return sb.ToString();
        }

        public void Save(string FileName)
        {
            File.WriteAllText(FileName, Render(), Encoding.ASCII);
        }
    }

    /// <summary>
    /// A font of a document's font table, by its number.
    /// </summary>
    public class FontDescriptor
    {
        internal readonly int Value;

        internal FontDescriptor(int Value)
        {
            this.Value = Value;
        }
    }

    public class RtfParagraph
    {
        public StringBuilder Text { get; } = new StringBuilder();
        public RtfCharFormat DefaultCharFormat { get; } = new RtfCharFormat();
    }

    /// <summary>
    /// Font, size (in points) and weight of the characters of a paragraph.
    /// </summary>
    public class RtfCharFormat
    {
        public FontDescriptor Font;
        public float FontSize = 11;
        public bool Bold;
    }
}
