/*
 * Collects document objects (headings, texts, tables) and turns them into a viewer window, an HTML
 * page, an RTF file, delimited text lines or a new Word document. The table overloads of Add
 * create an object of ObjType.Table through Add(ObjType), cast its payload to Table and fill it
 * from lists, arrays or matrices. Headings and plain texts go through AddObj instead. The static
 * ShowDocObj helpers build a new document around one data set, then show it or write it to a file.
 * Every export walks Objs in order and handles each object by the runtime type of its payload:
 * Heading, Table (rows from Hepsi) or string.
 */
#region Using
using Genel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using static nDocument.DocObject;
using FontDescriptor = DW.RtfWriter.FontDescriptor;
using RtfDocument = DW.RtfWriter.RtfDocument;
#endregion
#pragma warning disable CS1998
 
namespace nDocument
{
    [Serializable]
    public partial class DocBase
    {
        #region Değişkenler ve Propertyler
        /// <summary>
        /// Marked NonSerialized, so binary serialization of a DocBase leaves these rows out.
        /// </summary>
        [NonSerialized]
        public List<Special> SpecialRows;
        public static DocBase DebugDoc;
        #region Converting
#pragma warning disable CS0067
        private ConvertingDelegate ax;
        public event ConvertingDelegate Converting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
#pragma warning restore CS0067
        #endregion
        public bool WorkFromFile;
        public bool WordTableColor;
        public bool WordDocFinishCheck;
        public PageSettings Page;
        /// <summary>
        /// Add(ObjType) passes this value to DocObject.IkinciDalga only for ObjType.IslemKarti;
        /// every other type gets -1 there.
        /// </summary>
        public short GPRMaxSatUz; //En uzun satırın ızgara boyutu
        private ulong docid;
        /// <summary>
        /// Read-only view of docid; nothing in this class writes the field.
        /// </summary>
        public ulong DOCID => docid;
        public object Tag;
        public string Title;
        #endregion
        #region HesapIcerik
        private List<uint> HesapIcerik;

        public bool HesapIcerikEkle(uint EklenecekIcerik)
        {
            return true;
        }
        #endregion
        #region Colone
        public DocBase Colone()
        {
            return null;
        }
        #endregion
        #region ShowDoc
        /// <summary>
        /// Bir adet çokgeni Table şeklinde yayınlar.
        /// </summary>
        public static DocBase ShowDocObj(IList<Vec2> polikenar, bool show)
        {
            // The document is returned whether or not it was shown, so a caller passing show =
            // false can still add to it or export it.
            DocBase doc = new DocBase();
            doc.Add(polikenar);
            // Format 2 is the one every ShowDocObj overload uses; ShowDoc opens a non-modal
            // DocForm and returns at once.
            if(show)  doc.ShowDoc(2);
            return doc;
        }
        public static void ShowDocObj(IList<double> Table, bool Left2Right)
        {
            DocBase doc = new DocBase();
            doc.Add(Table, Left2Right);
            doc.ShowDoc(2);
        }
        /// <summary>
        /// SaveXlsNum above zero writes a file instead of opening a window; the default -1, or 0,
        /// shows the table in a DocForm.
        /// </summary>
        public static void ShowDocObj(double[,] Table, int SaveXlsNum = -1)
        {
            // A null matrix ends the call before any thread check or document is created.
            if(Table == null)
                return;
            int XlsNum = 0;
            // Degistir is called only when InteractLib.Running.IsStaThread is false, before the
            // document or any form is built, since Windows Forms windows belong on an STA thread.
            if(!InteractLib.Running.IsStaThread ) InteractLib.Running.Degistir();
            var b = new DocBase();
            b.Add(Table);
            if(SaveXlsNum > 0)
            {
                // The loop ends only at the break after a write that throws nothing; each
                // exception waits 500 ms and moves to a new file name.
                while(true)
                    try
                    {
                        // File names by attempt, e.g. SaveXlsNum 3: first d:\w3.xlsx, then
                        // d:\w3-1.xlsx, d:\w3-2.xlsx and so on, one step per failed attempt.
                        if(XlsNum == 0)
                        {
                            // A single tab separator, so each table row becomes one line with
                            // tab-separated cells; the file is not opened and no message box is
                            // shown.
                            b.GenerateExcelCSVDoc(@$"d:\w{SaveXlsNum}.xlsx", new string[] { "\t" }, false, false);
                        }
                        else
                        {
                            b.GenerateExcelCSVDoc(@$"d:\w{SaveXlsNum}-{XlsNum}.xlsx", new string[] { "\t" }, false, false);
                        }
                        break;
                    }
                    catch
                    {
                        // The pause gives whatever held the previous file a moment before the next
                        // name is tried.
                        Thread.Sleep(500);
                        XlsNum++;
                    }
            }
            else
            {
                b.ShowDoc(2);
            }
        }
        /// <summary>
        /// Text matrix counterpart: Add(string[,]) builds the table with heading row count 0, then
        /// the table is shown with format 2.
        /// </summary>
        public static void ShowDocObj(string[,] Table)
        {
            DocBase doc = new DocBase();
            doc.Add(Table);
            doc.ShowDoc(2);
        }
        /// <summary>
        /// Row-list counterpart: each string array is one row, added through
        /// Add(List&lt;string[]&gt;) with heading row count 0, then shown.
        /// </summary>
        public static void ShowDocObj(List<string[]> Table)
        {
            DocBase doc = new DocBase();
            doc.Add(Table);
            doc.ShowDoc(2);
        }
        #endregion
        #region WordEriş
        private static bool WordTableError;
        public static bool WordAutomationExists
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }
        #endregion
        #region MoveData
        public void MoveData(int Move, int No = -1)
        {
        }
        public void MoveData(int Start, int Count, int Target)
        {
        }
        #endregion
        #region Link Api
        public void AddLink(LinkInfo.IAutoRun AutoRun, byte VisibleInPrint, params string[] LinkText)
        {

        }
        #endregion
        #region Equation Api
        public EquationSystem.Main AddEquation(Flags Flag = Flags.None, string RefNo = "")
        {
            return null;
        }
        public EquationSystem.Main AddEquation(EquationSystem.Main eq, Flags Flag = Flags.None, string RefNo = "")
        {
            return null;
        }
        #region Picture Api
        public PictInfo AddPicture(string PictureName)
        {
            return null;
        }
        public PictInfo AddPicture(Bitmap Picture, Flags Flag = Flags.None, string PictureName = "")
        {
            return null;
        }
        public PictInfo AddPicture(Bitmap Picture, float SizeMultip)
        {
            return null;
        }
        public PictInfo AddPicture(Bitmap Bitmap, Flags Flag, float SizeMultip, string PictureName = "")
        {
            return null;
        }
        #endregion
        #region Other
        public DrawBase AddDrawBase(float MaxWd = -1f, float MaxHg = -1f)
        {
            return null;
        }
        public DrawBase AddDrawBase(Flags flag, float MaxWd = -1f, float MaxHg = -1f)
        {
            return null;
        }
        public DrawBase AddDrawBase(DrawBase ekle, Flags flag)
        {
            return null;
        }
        public void ChangePicture(string PictureName, Bitmap Picture)
        {
        }
        #endregion
        #endregion
        #region Apnd
        public void Apnd(string tr, string en)
        {
        }
        public void Apnd(string tr, string en, object v)
        {
        }
        public void Apnd(string tr, string en, object v, object v0)
        {
        }
        public void Apnd(string s, int BoslukSayi = 1, int FazlaysaYeniSatir = int.MaxValue)
        {
        }
        #endregion
        #region Add
        /// <summary>
        /// The object is built by DocObject.IkinciDalga with this document as owner. The table
        /// overloads below rely on its payload o being a Table when _ot is ObjType.Table, because
        /// they cast it without a check.
        /// </summary>
        public DocObject Add(ObjType _ot)
        {
            return DocObject.IkinciDalga(_ot, this, 0, _ot == ObjType.IslemKarti ? GPRMaxSatUz : -1, "");
        }
        public void Add(string s)
        {
            Add(ObjType.Text, s);
        }
        /// <summary>
        /// Lang(tr, en) decides which of the two texts is stored; the chosen string then goes
        /// through Add(ObjType.Text, ...).
        /// </summary>
        public void Add(string tr, string en)
        {
            Add(Lang(tr, en));
        }
        public void Add(string tr, string en, object v)
        {
        }
        public void Add(string tr, string en, object v, object v0)
        {
        }
        public void Add(string tr, string en, object v, object v0, object v1)
        {
        }
        public void Add(string tr, string en, object v, object v0, object v1, object v2)
        {
        }
        public void Add(string tr, string en, double v, Bir.Buyuk b, double v0, Bir.Buyuk b0)
        {
        }
        public void Add(string tr, string en, object v, object v0, object v1, object v2, object v3)
        {
        }
        public void Add(string tr, string en, object v, object v0, object v1, object v2, object v3, object v4)
        {
        }
        public void Add(string tr, string en, object v, object v0, object v1, object v2, object v3, object v4, object v5)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0, double d1, Bir.Buyuk b1)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0, double d1, Bir.Buyuk b1, double d2, Bir.Buyuk b2)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0, double d1, Bir.Buyuk b1, double d2, Bir.Buyuk b2, double d3, Bir.Buyuk b3)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0, double d1, Bir.Buyuk b1, double d2, Bir.Buyuk b2, double d3, Bir.Buyuk b3, double d4, Bir.Buyuk b4)
        {
        }
        public void Add(string s, double d, Bir.Buyuk b, double d0, Bir.Buyuk b0, double d1, Bir.Buyuk b1, double d2, Bir.Buyuk b2, double d3, Bir.Buyuk b3, double d4, Bir.Buyuk b4, double d5, Bir.Buyuk b5)
        {
        }
        #region Anlamlandırılamayan datalar
        public List<DocObject> IsaretTemizle(string isaret)
        {
            return null;
        }
        #endregion
        #region GizliAlan
        public bool GizliAlanKapali()
        {
            return true;
        }

        public bool GizliAlanBasla(string tr, string en, bool GizliAlanKapaliIseBasla = false) 
        {
            return true;
        }
        public bool GizliAlanBasla(string s, bool GizliAlanKapaliIseBasla = false) 
        {
            return true;
        }
        public void GizliAlanBitis()
        {
        }
        #endregion
        #region ExtraSpace
        public void ExtraSpace(float space)
        {
        }
        #endregion
        #region Add TextType
        public void Add(TextType tt, string tr, string en)
        {
        }
        public void Add(TextType tt, string s)
        {
        }
        #endregion
        #region Heading
        /// <summary>
        /// Same as the single-text overload after Lang(tr, en) picks the text, so the returned
        /// Heading is the one created there.
        /// </summary>
        public Heading AddHeading(int HeadNo, string tr, string en)
        {
            return AddHeading(HeadNo, Lang(tr, en));
        }
        public void AddHeading(int HeadNo, string tr, string en, object v)
        {
        }
        public Heading AddHeading(int HeadNo, string s)
        {
            // The head number is cast to byte, which wraps silently outside 0–255; e.g. 257
            // becomes 1 and -1 becomes 255.
            DocObject d = new DocObject((byte)HeadNo, s);
            AddObj(d);
            // The cast assumes the byte-number DocObject constructor puts a Heading in o; it would
            // throw InvalidCastException otherwise.
            return (Heading)d.o;
        }
        /// <summary>
        /// Unlike Add(ObjType), this path builds the DocObject with its constructor and hands it to
        /// AddObj.
        /// </summary>
        public void Add(ObjType ot, string s)
        {
            AddObj(new DocObject(ot, s));
        }
        #endregion
        #region Table
        public Table AddTable(Table.Flags flag, params string[] baslik)
        {
            return null;
        }
        public Table AddTable(string aciklaTR, string aciklaEN)
        {
            return null;
        }
        public Table AddTable(Table.Flags flag, string acikla)
        {
            return null;
        }
        public Table AddTable(string acikla)
        {
            return null;
        }
        public Table AddTable(Table.Flags flag)
        {
            return null;
        }
        public Table AddTable()
        {
            return null;
        }
        /// <summary>
        /// With the IlkSatirBaslik flag set, the first column's Start is set to 2; the same table
        /// instance is returned either way.
        /// </summary>
        public Table Add(Table table)
        {
            if(table.Flag.HasFlag(Table.Flags.IlkSatirBaslik))
            {
                table.Columns[0].Start = 2;
            }
            return table;
        }

        /// <summary>
        /// Heading row count 0 is passed on to SetFrom.
        /// </summary>
        public Table Add(List<string[]> s)
        {
            return Add(s, 0);
        }
        public Table Add(List<string[]> s, int baslik)
        {
            // The cast to IList<string[]> makes the call pick the IList overload of SetFrom.
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom((System.Collections.Generic.IList<string[]>) s, baslik);
            return table;
        }
        public Table Add(IList<string> Tablo)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom(Tablo);
            return table;
        }
        public Table Add(IList<int> Array)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom(Array);
            return table;
        }
        /// <summary>
        /// Defaults to Left2Right = false.
        /// </summary>
        public Table Add(IList<double> Array)
        {
            return Add(Array, false);
        }
        public Table Add(IList<double> Array, bool Left2Right)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom(Array, Left2Right);
            return table;
        }
        public Table Add(IList<Vec2> list)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom(list);
            return table;
        }
        /// <summary>
        /// ZeroVal is 0.0 here; only UseFloat comes from the caller.
        /// </summary>
        public Table Add(double[,] Matrix, bool UseFloat)
        {
            return Add(Matrix, 0.0, UseFloat);
        }
        /// <summary>
        /// Both ZeroVal 0.0 and UseFloat false are fixed here.
        /// </summary>
        public Table Add(double[,] Matrix)
        {
            return Add(Matrix, 0.0, false);
        }
        public Table Add(double[,] Matrix, double ZeroVal, bool UseFloat)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.SetFrom(Matrix, ZeroVal, UseFloat);
            return table;
        }
        /// <summary>
        /// Heading row count 0 is passed on to InitFrom.
        /// </summary>
        public Table Add(string[,] s)
        {
            return Add(s, 0);
        }
        public Table Add(string[,] s, int baslik)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.InitFrom(s, baslik);
            return table;
        }
        public Table Add(string[,] s, Table.Flags Flag)
        {
            Table table = (Table)Add(ObjType.Table).o;
            // Flag-based InitFrom is given false as its last argument, where the next overload
            // passes a heading row count.
            table.InitFrom(Flag, s, false);
            return table;
        }
        public Table Add(string[,] s, Table.Flags Flag, int baslik)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.InitFrom(Flag, s, baslik);
            return table;
        }
        /// <summary>
        /// Passes -1 as the heading row count to the three-argument overload.
        /// </summary>
        public Table Add(List<string[]> s, Flags Flag)
        {
            return Add(s, Flag, -1);
        }
        public Table Add(List<string[]> s, Flags Flag, int baslik)
        {
            Table table = (Table)Add(ObjType.Table).o;
            table.InitFrom(Flag, s, baslik);
            return table;
        }
        #endregion
        #region AddDoc
        public void Add(DocBase add)
        {
        }
        #endregion
        #endregion
        #region Generates
        #region Write Part
        private string SavePicture(Bitmap picture, bool addToList, out int width, out int height)
        {
            width = -1;
            height = -1;
            return null;
        }

        private string GetSizeText(int width, int height)
        {
            return null;
        }

        private string IntToText(int value)
        {
            return null;
        }

        private string EncodeText(string text)
        {
            return null;
        }

        private string ConvertText(string text)
        {
            return null;
        }

        #endregion
        #region Doc ile ilgili görselletirme saymalayai
        public Form ShowDoc(int Format)
        {
            return ShowDoc(Format, null, -1f, -1f);
        }
        private const string Pict = "HTMLPict\\";
        public static string[] CSVAyrac(bool KullaniciyaSor = true)
        {
            return null;
        }

        public Form ShowDoc(int Format, Form ownerform, float PaperWidth, float PaperHeight)
        {
            DocForm f = new DocForm(this, PaperWidth, PaperHeight);
            if (ownerform != null) f.Owner = ownerform;
            f.Show();
            return f;
        }

        #endregion
        #region Sta Grafik GPR Dosyası
        public void GenerateGPRDoc(string FileName, bool Open)
        {
        }
        #endregion
        #region Html
        private int SplitTable(string[,] table, int start, int charsPerLine, bool wrap, out string[,] result)
        {
            result = null;
            return -1;
        }

        /// <summary>
        /// Process.Start is called only when open is true; every export calls this after its file
        /// is written.
        /// </summary>
        private void OpenGeneratedFile(string fileName, bool open)
        {
            if (open) System.Diagnostics.Process.Start(fileName);
        }

        /// <summary>
        /// Headings as h1..h6 by their number, texts as paragraphs, tables with one cell a
        /// value; objects without text (drawings) are left out, as in the other exports.
        /// </summary>
        public void GenerateHTMLDoc(string FileName, bool Open)
        {
            // Local encoder; a null string is treated as empty, so a null Title or cell gives an
            // empty element instead of an exception.
            string E(string t) => System.Net.WebUtility.HtmlEncode(t ?? "");
            // The meta tag declares utf-8, which matches File.WriteAllText's default UTF-8
            // encoding below.
            var html = new System.Text.StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + E(Title) + "</title></head><body>\n");
            foreach (DocObject o in Objs)
            {
                if (o.o is Heading h)
                    html.AppendLine($"<h{Math.Max(1, Math.Min(6, (int)h.HeadNo))}>{E(h.Name)}</h{Math.Max(1, Math.Min(6, (int)h.HeadNo))}>");
                else if (o.o is Table t)
                {
                    html.AppendLine("<table border=\"1\">");
                    // Every row from Hepsi becomes one tr, each cell encoded into its own td.
                    foreach (string[] row in t.Hepsi())
                        html.AppendLine("<tr><td>" + string.Join("</td><td>", Array.ConvertAll(row, E)) + "</td></tr>");
                    html.AppendLine("</table>");
                }
                else if (o.o is string text)
                    html.AppendLine("<p>" + E(text) + "</p>");
            }
            html.AppendLine("</body></html>");
            // Any existing file of that name is overwritten; an I/O error is not caught here.
            System.IO.File.WriteAllText(FileName, html.ToString());
            OpenGeneratedFile(FileName, Open);
        }
        #endregion
        #region Rtf
        /// <summary>
        /// newParagraph is read as the bold switch and then cleared, so a caller reusing the same
        /// variable gets bold only on its first non-empty text. An empty or null text returns early
        /// and leaves both references unchanged, producing no paragraph.
        /// </summary>
        private void AddRtfText(RtfDocument document, FontDescriptor font, float size, ref bool newParagraph, ref string text)
        {
            // The text goes into a new paragraph of this font and size; the text is used up.
            if (string.IsNullOrEmpty(text)) return;
            DW.RtfWriter.RtfParagraph p = document.AddParagraph();
            p.DefaultCharFormat.Font = font;
            p.DefaultCharFormat.FontSize = size;
            p.DefaultCharFormat.Bold = newParagraph;
            p.Text.Append(text);
            text = "";
            newParagraph = false;
        }
        public void GenerateRTFDoc(string FileName, bool Open)
        {
            // Headings bold and larger, texts as paragraphs, table rows with their cells
            // separated by tabs.
            RtfDocument document = new RtfDocument();
            // Page may be null; the font falls back to FirstFont ("Calibri") when Page or its
            // PreferredFontName is null.
            FontDescriptor font = document.CreateFont(Page?.PreferredFontName ?? FirstFont);
            foreach (DocObject o in Objs)
            {
                // True only for headings; a table leaves it false, so no table row is bold.
                bool bas = o.o is Heading;
                // Objects that are neither Heading nor string get null here, which AddRtfText
                // skips, so drawings and pictures produce nothing.
                string text = o.o is Heading h ? h.Name : o.o as string;
                if (o.o is Table t)
                    foreach (string[] row in t.Hepsi())
                    {
                        // Cells joined by tabs; e.g. row {"a", "1"} becomes "a\t1", written as one
                        // 11 pt paragraph.
                        string r = string.Join("\t", row);
                        AddRtfText(document, font, 11, ref bas, ref r);
                    }
                else AddRtfText(document, font, bas ? 14 : 11, ref bas, ref text);
            }
            // The whole RTF is written at this point, after all objects are added.
            document.Save(FileName);
            OpenGeneratedFile(FileName, Open);
        }
        #endregion
        #region Csv
        /// <summary>
        /// One line a heading or text, one line a table row with its cells split by the first
        /// separator; false when the file can't be written.
        /// </summary>
        public bool GenerateExcelCSVDoc(string FileName, string[] seperators, bool Open, bool ErrorMsgBox)
        {
            // Only the first separator is used; a null or empty array falls back to ";", e.g.
            // {"\t", ","} gives tabs and null gives semicolons.
            string ayirac = seperators != null && seperators.Length > 0 ? seperators[0] : ";";
            var satirlar = new List<string>();
            foreach (DocObject o in Objs)
            {
                if (o.o is Heading h) satirlar.Add(h.Name);
                else if (o.o is Table t) foreach (string[] row in t.Hepsi()) satirlar.Add(string.Join(ayirac, row));
                else if (o.o is string text) satirlar.Add(text);
            }
            try
            {
                // Each collected string becomes one line, an existing file is replaced, and
                // nothing reaches the disk before this call.
                System.IO.File.WriteAllLines(FileName, satirlar);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                if (ErrorMsgBox) MessageBox.Show(e.Message);
                return false;
            }
            // The file is opened only after a successful write.
            OpenGeneratedFile(FileName, Open);
            return true;
        }
        #endregion
        #region Doc
                #region Lib
        /// <summary>
        /// A new Word instance is created only when the reference passed in is null; the instance
        /// is made visible in either case.
        /// </summary>
        private void InitWordApplication(ref Microsoft.Office.Interop.Word.Application application)
        {
            if (application == null) application = new Microsoft.Office.Interop.Word.Application();
            application.Visible = true;
        }
        #endregion
        /// <summary>
        /// The document in a new Word document: headings and texts a paragraph each, table rows
        /// a paragraph with their cells split by tabs, as in the RTF export.
        /// </summary>
        public void GenerateDoc()
        {
            // Starting from null means each call gets its own new Word instance.
            Microsoft.Office.Interop.Word.Application application = null;
            InitWordApplication(ref application);
            // Content is the range of the whole new document; each InsertAfter extends it at the
            // end, so text is appended in object order.
            Microsoft.Office.Interop.Word.Range content = application.Documents.Add().Content;
            foreach (DocObject o in Objs)
            {
                // Headings and strings give one paragraph each, tables one per row with
                // tab-separated cells, and every other object an empty sequence. Nothing is added
                // for drawings.
                var paragraphs = o.o is Heading h ? new[] { h.Name } : o.o is Table t ? t.Hepsi().Select(row => string.Join("\t", row)) : o.o is string text ? new[] { text } : new string[0];
                foreach (string paragraph in paragraphs)
                {
                    content.InsertAfter(paragraph);
                    // Without the paragraph mark, consecutive texts would run together in one
                    // paragraph.
                    content.InsertParagraphAfter();
                }
            }
        }
        #endregion
        #endregion
        #region NumberOfSatirs
 
        #region operator overlays
        /// <summary>
        /// A new document with the objects of the first, then of the second.
        /// </summary>
        public static DocBase operator +(DocBase Dokuman1, DocBase Dokuman2)
        {
            // Page and Title come from the first operand only; a null operand throws
            // NullReferenceException. E.g. 2 objects plus 3 objects gives 5 objects, first
            // operand's first.
            DocBase d = new DocBase { Page = Dokuman1.Page, Title = Dokuman1.Title };
            // The objects are passed to AddObj as they are, in order; the operands themselves are
            // not changed by this loop.
            foreach (DocObject o in Dokuman1.Objs.Concat(Dokuman2.Objs).ToList())
                d.AddObj(o);
            return d;
        }

        /// <summary>
        /// A new document with the objects of the document Sayi times over.
        /// </summary>
        public static DocBase operator *(DocBase Dokuman, int Sayi)
        {
            // Sayi 0 or negative gives an empty document that still carries Page and Title; e.g. 2
            // objects times 3 gives 6, the sequence repeated.
            DocBase d = new DocBase { Page = Dokuman.Page, Title = Dokuman.Title };
            for (int i = 0; i < Sayi; i++)
                foreach (DocObject o in Dokuman.Objs.ToList())
                    d.AddObj(o);
            return d;
        }

        /// <summary>
        /// Lets the count stand on either side; the result is the same as Dokuman * Sayi.
        /// </summary>
        public static DocBase operator *(int Sayi, DocBase Dokuman)
        {
            return Dokuman * Sayi;
        }

        /// <summary>
        /// Counts top-level objects only; e.g. a table counts as one however many rows it has.
        /// </summary>
        public int Count => Objs.Count;
        #endregion

        #region Clear
        /// <summary>
        /// Objs and headings are cleared together so the heading list never refers to objects that
        /// are gone.
        /// </summary>
        public void Clear()
        {
            Objs.Clear();
            headings.Clear();
        }
        #endregion
        #region PageSettings
        /// <summary>
        /// Serializable so a DocBase carrying it can be serialized; exports read only
        /// PreferredFontName from it, and treat a null Page as unset.
        /// </summary>
        [Serializable]
        public class PageSettings
        {
            public PageFormats PageFormat;
            public bool AutoAddNumbersForHeadings;
            public int AutoAddIndexOnRender;
            public int IndexStartFrom;
            public string PreferredFontName;
            public string FirmaIs;
            public string ProjeIsim;
            public int PreferredFontHght;
            public int PreferredBckGrnd;
            public bool ProjeBaslikYaz;
            public string ProgIsim;
            public int ParagFontSize;
            public int HeadFontSize;
            public string DocumentSaveName;
            public string ProjectFileName;
            public enum PageFormats
            {
                None,
                PageNoOnly,
                StaDefault,
                LantaViav13
            }
        }
        /// <summary>
        /// Fallback RTF font when no preferred font name is set.
        /// </summary>
        public const string FirstFont = "Calibri";
        #endregion
        #region LastText Api
        public string LastText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        #endregion
        #region Structs
        /// <summary>
        /// Entry type of SpecialRows: a location, a name and an arbitrary kept object.
        /// </summary>
        public class Special
        {
            public int Loc;
            public string Name;
            public object Keep;
        }
        /// <summary>
        /// Sequential layout keeps the fields in declaration order in memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        private struct GRAPHTEXT
        {
            internal short SAYno;
            internal string YA;
            internal short X;
            internal short Y;
            internal byte renk;
            internal short ACI;
            internal short SIZE;
            internal byte FNTTIP;
            internal static short DefSize;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHTEXT(short NO, string TEXT, short X, short Y, byte Renk, short Aci, short Size, byte _FNTTIP)
            {
            }
            /// <summary>
            /// DefSize is set to 8 before the struct type is first used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GRAPHTEXT()
            {
                DefSize = 8;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHTEXT(short NO, string Text, short X, short Y, short Aci)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHTEXT(short NO, string Text, short X, short Y)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHTEXT(short NO, string Text, short X, short Y, bool isEN)
            {
            }
        }
        /// <summary>
        /// Line record with two end points and colour, type, thickness and style fields, laid out
        /// in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        private struct GRAPHLINE
        {
            internal short SAYno;
            internal short X1;
            internal short Y1;
            internal short X2;
            internal short Y2;
            internal byte Brenk;
            internal short Frenk;
            internal byte TIP;
            internal byte TH;
            internal byte STY;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHLINE(short NO, short X, short Y, byte Renk)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GRAPHLINE(short NO, short X1, short Y1, short X2, short Y2, byte Renk)
            {
            }
        }
        /// <summary>
        /// Per-page collection of text and line records and bitmap names, with page margins, line
        /// spacing and per-page counts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        private struct GPRSayfaBil
        {
            internal List<GRAPHTEXT> GRPTEXT;
            internal List<GRAPHLINE> GRPLINE;
            internal List<string> Bitmaps;
            internal short SayUst;
            internal short SayAlt;
            internal short SaySag;
            internal short SatirAra;
            internal short SayfYer;
            internal short SayfNo;
            internal short SatirAded;
            internal short CizAded;
            internal byte NumBmp;
            internal List<short> SayfSatAd;
            internal List<short> SayfCizAd;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddPage(short pageNo)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ClearPage()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddLine(short lineNo)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void FinishPage()
            {
            }
        }
        #endregion 
        #region Form Nesnesi
        /// <summary>
        /// Hosts a DocView filling the client area and defers rendering of the document until the
        /// window loads.
        /// </summary>
        public class DocForm : Form
        {
            private bool rendered;
            private DocBase dbase;
            private DocView dvw;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DocForm(DocBase dbase, float PaperWidth = -1f, float PaperHeight = -1f, bool EskiSistem = false)
            {
                this.dbase = dbase;
                // Positive sizes overwrite the document's own PaperDimension, so the change stays
                // on the DocBase after the form closes; the default -1 keeps the current values.
                if (PaperWidth > 0) dbase.PaperDimension.X = PaperWidth;
                if (PaperHeight > 0) dbase.PaperDimension.Y = PaperHeight;
                Text = dbase.Title ?? "";
                // Starting size in pixels: 900 wide, 1000 high.
                Size = new Size(900, 1000);
                dvw = new DocView() { Dock = DockStyle.Fill };
                Controls.Add(dvw);
                // Rendering waits for Load, so the view already has its size and parent window
                // when the document is drawn.
                Load += DocForm_Load;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DocForm_Load(object sender, EventArgs e)
            {
                // The flag makes RenderDocument run at most once per form even if Load is raised
                // again.
                if (rendered) return;
                dvw.RenderDocument(dbase);
                rendered = true;
            }
            /// <summary>
            /// The viewer the form shows the document in.
            /// </summary>
            public DocView View => dvw;
        }
        #endregion
        #endregion
        #region Diğerleri
        private char[] VB6Chars;
        #endregion
    }
 
 
}
#pragma warning restore CS1998
