/*
 * Models the pieces of a document. Each DocObject pairs an ObjType tag with an untyped payload in
 * o and a set of layout Flags. Nested types supply the payloads. Table collects string rows,
 * formats values and strips inline color tags as rows arrive. EquationSystem builds a tree of
 * Assambly nodes whose SetFont overrides measure sizes bottom-up through one shared dictionary,
 * and Heading numbers a DocBase's headings. DrawBase gathers line, polyline, circle, text, image
 * and equation shapes, and the static DrawBase.AddToEnd switch decides which of a drawing's lists
 * receives each shape made by any Add or CopyTo.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Threading.Tasks;
using Genel;
using static Genel.Tools2D;
using static nDocument.DocView;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Bir = Genel.Bir;
using Drawing = System.Drawing;
using nDrawing;
using System.Drawing.Drawing2D;
using FBG = Genel.FastBitmapGetPixel;

namespace nDocument
{
    [Serializable]
    public partial class DocObject
    {
        /// <summary>
        /// Every constructor sets this together with o, but the pairing is not one to one. The
        /// (byte, string) constructor tags a Heading payload as ObjType.Header, while the
        /// string-only constructor tags a plain string as ObjType.Heading. Code reading o therefore
        /// cannot rely on ot alone to know the payload's type.
        /// </summary>
        public ObjType ot;
        /// <summary>
        /// The payload, typed by the constructor used: null, a string, a Heading, a PictInfo or a
        /// Table. Heading.ApplyHeadingNumbers overwrites it with the text "No header" when a
        /// heading's Start points at an object whose payload is neither a Heading nor a string.
        /// </summary>
        public object o;
        /// <summary>
        /// Apart from None and the combined member, each member is a distinct power of two, so
        /// several can be ORed into Flag and tested with bitwise AND.
        /// </summary>
        [Flags]
        public enum Flags
        {
            None = 0,
            PicRight = 1,
            PicCent = 2,
            NoIncreaseLoc = 4,
            AutoExtraSpace = 8,
            VerticalSpaceUntilAutoExtraSpaceEnd = 16,
            /// <summary>
            /// Equals 12, the OR of AutoExtraSpace (8) and NoIncreaseLoc (4). Flag ==
            /// AutoExtraSpANDNoIncLoc needs exactly those two bits.
            /// Flag.HasFlag(AutoExtraSpANDNoIncLoc) also accepts values that carry extra bits, such
            /// as disableSave.
            /// </summary>
            AutoExtraSpANDNoIncLoc = AutoExtraSpace | NoIncreaseLoc,
            /// <summary>
            /// The object is not saved with the document, and is not broken across pages.
            /// </summary>
            disableSave = 32,
            /// <summary>
            /// This is a separate bit (64) from disableSave (32), so each can be set without the
            /// other.
            /// </summary>
            disableBreak = 64
        }
        /// <summary>
        /// No constructor assigns Flag, so a new DocObject starts at Flags.None (0).
        /// </summary>
        public Flags Flag;

        /// <summary>
        /// Leaves o null; ToString then prints the tag followed by "&lt;null&gt;".
        /// </summary>
        public DocObject(ObjType ot)
        {
            this.ot = ot;
            o = null;
        }

        /// <summary>
        /// Stores the string under whichever ObjType the caller passes; nothing checks that the tag
        /// suits a string payload.
        /// </summary>
        public DocObject(ObjType ot, string s)
        {
            this.ot = ot;
            o = s;
        }

        /// <summary>
        /// The Heading starts with an empty SectNo, which ApplyHeadingNumbers fills in later.
        /// </summary>
        public DocObject(byte HeadNo, string s)
        {
            this.ot = ObjType.Header;
            o = new Heading(HeadNo, s);
        }

        /// <summary>
        /// A bare string becomes a Heading-tagged object with a string payload. ApplyHeadingNumbers
        /// builds a Heading from such strings as it numbers. It reads the level from the first
        /// space-separated token that parses as a byte, or uses level 1.
        /// </summary>
        public DocObject(string s)
        {
            this.ot = ObjType.Heading;
            o = s;
        }

        /// <summary>
        /// Holds the PictInfo reference itself, so later changes to picinf show in the document.
        /// </summary>
        public DocObject(PictInfo picinf)
        {
            ot = ObjType.Picture;
            o = picinf;
        }

        /// <summary>
        /// Holds the Table reference itself; rows added to tablo afterwards appear in this object.
        /// </summary>
        public DocObject(Table tablo)
        {
            ot = ObjType.Table;
            o = tablo;
        }

        /// <summary>
        /// Builds debug text: ot's name, a space, then the payload summarised by type. A string
        /// prints as itself, a Table as "Table" and a DrawBase as "Drawing". An Image prints its
        /// Size between ":..." and "..:", so a 640 by 480 image gives ":...{Width=640,
        /// Height=480}..:". Anything else, including Heading and PictInfo payloads, prints as
        /// "IMG".
        /// </summary>
        public override string ToString()
        {
            return ot + " " +
                ((o == null) ? "<null>" :
                ((o is string) ? o : ((o is Table) ? "Table" : ((o is DrawBase) ? "Drawing" : ((o is System.Drawing.Image) ? ":..."+((System.Drawing.Image)o).Size+"..:" : "IMG")))));
        }

        [Serializable]
        public partial class LinkInfo
        {
            /// <summary>
            /// The callback a LinkInfo carries. RunCommand gets the link, the index of the clicked
            /// part and the document. The viewer and form are typed as object, so an implementation
            /// has to cast them to the UI types it expects.
            /// </summary>
            public interface IAutoRun
            {
                void RunCommand(LinkInfo lnk, int PartClick, DocBase doc, object viewer, object form);
            }

            /// <summary>
            /// Both ConvToLink overloads pass 1 here.
            /// </summary>
            internal byte VisibleInPrint;
            /// <summary>
            /// The link's display name. ConvToLink takes it from one Baslik cell, or from a column
            /// joined across all Baslik rows.
            /// </summary>
            internal string Name;
            /// <summary>
            /// Holds one entry per cell of the Govde row the link was made from: the part of each
            /// cell before its first "\0\0" separator.
            /// </summary>
            public string[] LinkText;
            /// <summary>
            /// Invoked through IAutoRun.RunCommand; the same instance is shared by every link that
            /// one ConvToLink call creates.
            /// </summary>
            internal IAutoRun AutoRun;

            /// <summary>
            /// Stores the references as given. The LinkText array is not copied, so later writes to
            /// it by the caller show through the link.
            /// </summary>
            internal LinkInfo(string Name, byte VisibleInPrint, string[] LinkText, IAutoRun AutoRun)
            {
                this.VisibleInPrint = VisibleInPrint;
                this.Name = Name;
                this.LinkText = LinkText;
                this.AutoRun = AutoRun;
            }

            /// <summary>
            /// An IAutoRun bound to one Table. Its constructor is private, so only this class's own
            /// members can create instances.
            /// </summary>
            [Serializable]
            public class Table2Xls : IAutoRun
            {
                private Table table;

                private Table2Xls(Table table)
                {
                    this.table = table;
                }

                public static void AddTable2Xls(DocBase dbase, Table table, bool TablodanOnceYerlestir = false)
                {
                }

                public void RunCommand(LinkInfo lnk, int PartClick, DocBase doc, object viewer, object form)
                {
                }
            }

            /// <summary>
            /// An IAutoRun bound to one DrawBase, with the same private-constructor pattern as
            /// Table2Xls. Its static CopyDrawing is the entry point DrawBase.AddDrawing uses to
            /// bring an nDrawing.DrawingBase into a DrawBase.
            /// </summary>
            public class VecGrp2Dxf : IAutoRun
            {
                private DrawBase draw;

                private VecGrp2Dxf(DrawBase draw)
                {
                    this.draw = draw;
                }

                public static void AddVecGrp2Dxf(DocBase dbase, DrawBase draw)
                {
                }

                public void RunCommand(LinkInfo lnk, int PartClick, DocBase doc, object viewer, object form)
                {
                }

                /// <summary>
                /// DrawBase.AddDrawing calls this with that DrawBase as target.
                /// </summary>
                internal static void CopyDrawing(nDrawing.DrawingBase drawing, DrawBase target)
                {
                }

                private static void CopyEntity(nDrawing.Entity entity, DrawBase.DrawObject target)
                {
                }
            }
        }

        [Serializable]
        public partial class Table
        {
            /// <summary>
            /// Bits ORed into Flag, powers of two from 1 to 512. AddHead, AddHead2, Add(Buyuk,
            /// ...), every Add2 and each Buff2Table OR in TableGray4 (64). A table filled through
            /// them therefore carries that bit whatever Flag it was built with.
            /// </summary>
            [Flags]
            public enum Flags
            {
                None = 0,
                TableNoExtraSpace = 1,
                TableLastLine = 2,
                NoBorder = 4,
                BorderBottomOnly = 8,
                TableGray2 = 16,
                TableGray3 = 32,
                TableGray4 = 64,
                TableGrayEqHead = 128,
                CiftStun = 256,
                /// <summary>
                /// The first row is a head row: the first column starts further in.
                /// </summary>
                IlkSatirBaslik = 512,
            }

            /// <summary>
            /// Starts as None or as the constructor's argument. The add methods and ApplyColorTags
            /// then OR bits in and never clear any.
            /// </summary>
            public Flags Flag;
            /// <summary>
            /// Holds the rows added by AddHead, AddHead2 and Buff2Table(true). SutunSa sizes the
            /// table from these rows alone, and ConvToLink reads link names from them.
            /// </summary>
            public List<string[]> Baslik;
            /// <summary>
            /// Holds the rows added by Add, Add2 and Buff2Table(false); Sort reorders them and
            /// ConvToLink turns them into links. Rows are stored by reference, so editing an array
            /// after adding it changes the table.
            /// </summary>
            public List<string[]> Govde;
            /// <summary>
            /// Null until a ConvToLink call, which replaces the whole list. CopyFrom and the array
            /// and list constructors reset it to null.
            /// </summary>
            internal List<LinkInfo> Links;
            /// <summary>
            /// The constructors that take this text drop one trailing '?' together with the
            /// whitespace before it.
            /// </summary>
            public string Aciklama;
            /// <summary>
            /// The staging row for the BuffAdd methods; Buff2Table copies it into Baslik or Govde
            /// and clears it. Nothing creates it until the first BuffAdd or BuffAdd2 call.
            /// </summary>
            private List<string> buff;

            /// <summary>
            /// Creates an empty table with Flag None; Links, Aciklama and buff stay null.
            /// </summary>
            public Table()
            {
                Baslik = new List<string[]>();
                Govde = new List<string[]>();
                Flag = Flags.None;
            }
            /// <summary>
            /// Rows with an index below baslik go to Baslik via AddHead, and the rest go to Govde
            /// via Add. For example, a 5 by 3 array with baslik = 1 gives one Baslik row and four
            /// Govde rows. Each of those calls re-runs ApplyColorTags over every row added so far,
            /// and AddHead also sets TableGray4.
            /// </summary>
            internal Table(string[,] hepsi, int baslik)
            {
                this.Flag = Flags.None;
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Links = null;

                int h = hepsi.GetLength(0);
                for (int i = 0; i < h; i++)
                {
                    if (i < baslik) AddHead(hepsi.Row(i));
                    else Add(hepsi.Row(i));
                }
            }

            /// <summary>
            /// Splits rows the same way as the array overload: the first baslik rows go to Baslik
            /// and the rest to Govde, with the caller's row arrays added by reference.
            /// </summary>
            internal Table(List<string[]> hepsi, int baslik)
            {
                this.Flag = Flags.None;
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Links = null;

                int h = hepsi.Count;
                int ind = 0;
                for (int i = 0; i < h; i++)
                {
                    while (ind < hepsi[i].Length)
                    {
                        if (string.IsNullOrWhiteSpace(hepsi[i][ind])) break;
                        else ind++;
                    }
                    if (i < baslik) AddHead(hepsi[i]);
                    else Add(hepsi[i]);

                    ind = Math.Max(ind, hepsi[i].Length);
                    if (ind < hepsi[i].Length) hepsi[i] = hepsi[i].SubArray(0, ind);
                }
            }

            /// <summary>
            /// Uses the given Flag; Aciklama and Links stay null.
            /// </summary>
            public Table(Flags Flag)
            {
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Flag = Flag;
            }

            /// <summary>
            /// A trailing '?' is removed along with the spaces before it, so "Loads ?" is stored as
            /// "Loads". A null argument stays null, because the ?. yields null and null == true is
            /// false.
            /// </summary>
            public Table(string Aciklama)
            {
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Flag = Flags.None;
                if (Aciklama?.EndsWith("?") == true) Aciklama = Aciklama.Substring(0, Aciklama.Length - 1).TrimEnd();
                this.Aciklama = Aciklama;
            }

            /// <summary>
            /// Trims the same way as the Aciklama-only constructor, with Flag taken from the
            /// caller.
            /// </summary>
            public Table(Flags Flag, string Aciklama)
            {
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Flag = Flag;
                if (Aciklama?.EndsWith("?") == true) Aciklama = Aciklama.Substring(0, Aciklama.Length - 1).TrimEnd();
                this.Aciklama = Aciklama;
            }

            /// <summary>
            /// The params array becomes the first Baslik row as is, and calling with no strings
            /// adds an empty row. AddHead ORs TableGray4 into the given Flag.
            /// </summary>
            public Table(Flags Flag, params string[] Baslik)
            {
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Flag = Flag;
                AddHead(Baslik);
            }

            /// <summary>
            /// Works like the Flags overload but starts from None; AddHead still sets TableGray4.
            /// </summary>
            public Table(params string[] Baslik)
            {
                this.Baslik = new List<string[]>();
                this.Govde = new List<string[]>();
                this.Flag = Flags.None;
                AddHead(Baslik);
            }

            /// <summary>
            /// Sorts Govde rows in place by column ColNo, ascending. It uses an insertion sort that
            /// swaps each row together with its numeric key. Every Govde row needs a cell at ColNo.
            /// If no cell parses as a number, the rows stay as they are.
            /// </summary>
            public void Sort(int ColNo)
            {
                double[] isnum = new double[Govde.Count];
                int numcount = 0;
                for (int i = 0; i < isnum.Length; i++)
                {
                    // Maps 'İ' to 'i' and 'I' to 'ı', then upper-cases the cell; the result is
                    // matched against the keyword list and parsed.
                    string ss = Govde[i][ColNo].Replace('İ', 'i').Replace('I', 'ı').ToUpper();
                    // Not-a-number and infinity spellings, and the text of -double.MaxValue, all
                    // get the key -double.MaxValue, so those rows sort to the front. They don't
                    // count toward numcount. Text that cannot be parsed gets NaN.
                    if (ss == "NAN" ||
                        ss == "NA" ||
                        ss == "INF" ||
                        ss == "-∞" ||
                        ss == "∞" ||
                        ss == "+∞" ||
                        ss == "∞+" ||
                        ss == "∞-" ||
                        ss == (-double.MaxValue).ToString()) isnum[i] = -double.MaxValue;
                    else if (double.TryParse(ss, out isnum[i])) numcount++;
                    else isnum[i] = double.NaN;
                }
                // Trace for keys 3, 1, NA, 2: NA becomes -MaxValue, and the passes give 1,3,NA,2
                // then NA,1,3,2 then NA,1,2,3. A NaN key never compares less than anything, and
                // nothing compares less than it. Rows holding non-numeric text therefore stay put,
                // and rows on either side of them are ordered only within their own run.
                if (numcount > 0)
                {
                    for (int i = 1; i < isnum.Length; i++)
                    {
                        int j = i;
                        while (j > 0 && isnum[j] < isnum[j - 1])
                        {
                            isnum.SwapValues(j, j - 1);
                            Govde.SwapValues(j, j - 1);
                            j--;
                        }
                    }
                }
            }

            /// <summary>
            /// Copies Flag and refills both lists from b through AddArray. Links is reset to null,
            /// while Aciklama and buff keep this table's own values.
            /// </summary>
            internal void CopyFrom(Table b)
            {
                this.Flag = b.Flag;
                this.Baslik = new List<string[]>();
                this.Baslik.AddArray(b.Baslik, true);
                this.Govde = new List<string[]>();
                this.Govde.AddArray(b.Govde, true);
                this.Links = null;
            }

            /// <summary>
            /// Turns every Govde row into a LinkInfo named after column Sut, all sharing one
            /// AutoRun. It needs at least one Baslik row. It scans at most the first 200 Govde rows
            /// for a cell in column Sut whose trimmed text is longer than six characters. The first
            /// such row starts the conversion of all rows; if none is found, the method throws.
            /// </summary>
            public void ConvToLink(int Sut, LinkInfo.IAutoRun AutoRun)
            {
                if (Baslik.Count == 0) throw new Exception("Köprü oluşturmak için tabloda en az 1 satır olmalıdır.");
                for (int r = 0; r < Math.Min(200, Govde.Count); r++) if (Govde[r].Length > Sut) if (!string.IsNullOrWhiteSpace(Govde[r][Sut])) if (Govde[r][Sut].Trim().Length > 6)
                            {
                                // The name comes from column Sut of the last Baslik row.
                                var xx = Baslik[Baslik.Count - 1];
                                string Name = xx[Sut];
                                // For these two marker names, the name is widened with the
                                // neighbouring head cells. With Sut = 1 and a last head row of
                                // three cells, it becomes cell 0 + cell 1 + cell 2. At column 0
                                // the left neighbour is left out, and at the last column the right
                                // one.
                                if (Name == "IsĞŇŘİ1cDkGî" || Name == "IsÐÐÐI1cDkGî") Name = ((Sut - 1 >= 0) ? xx[Sut - 1] : "") + xx[Sut] + ((Sut + 1 != xx.Length) ? xx[Sut + 1] : "");


                                // Replaces any earlier links. One LinkInfo is added per Govde row,
                                // so Links.Count ends equal to Govde.Count.
                                Links = new List<LinkInfo>();
                                for (int R = 0; R < Govde.Count; R++)
                                {
                                    // Creates a fresh RaporItem per row, named like the link, to
                                    // rebuild the value-unit text.
                                    Genel.Misc.RaporItem ri = new Genel.Misc.RaporItem(Name, 1, 2);
                                    string[] LinkText = new string[Govde[R].Length];
                                    // Handles each item Scan.SepEx yields from the row with '<'
                                    // and '>' as delimiters. The value comes from item[0] and the
                                    // unit from item[1] minus its last character, and item[0] is
                                    // then rewritten to ValUnitStr. item[1] therefore needs at
                                    // least one character.
                                    foreach (string[] item in Scan.SepEx(Govde[R], '<', '>'))
                                    {
                                        ri.Value = item[0];
                                        ri.Unit = item[1].Remove(item[1].Length - 1, 1);
                                        item[0] = ri.ValUnitStr;
                                    }
                                    // Each cell is passed by ref to Scan.Sep with the "\0\0"
                                    // separator, so the call may rewrite the cell in Govde. The
                                    // first part it returns becomes that cell's link text.
                                    for (int S = 0; S < Govde[R].Length; S++) LinkText[S] = Scan.Sep(new string[] { "\0\0" }, true, ref Govde[R][S])[0];
                                    Links.Add(new LinkInfo(Name, 1, LinkText, AutoRun));
                                }
                                // Returns once the first qualifying row has triggered the
                                // conversion; the throw below is reached only when no scanned row
                                // qualified.
                                return;
                            }
                throw new Exception("Tabloda en az 1 adet (" + Sut + ") sütunu link oluşturmak için formüle (internal LinkInfo(string Name, byte VisibleInPrint, string[] LinkText) edilmiş olmalıdır.");
            }

            /// <summary>
            /// Makes exactly one LinkInfo, for Govde row SatGovde, and replaces Links with it. It
            /// throws when there is no Baslik row or when SatGovde is not below Govde.Count.
            /// </summary>
            public void ConvToLink(int SatGovde, int Sut, LinkInfo.IAutoRun AutoRun)
            {
                if (Baslik.Count == 0) throw new Exception("Köprü oluşturmak için tabloda en az 1 satır olmalıdır.");
                if (SatGovde >= Govde.Count) throw new Exception("Sütun: " + Sut + " " + "Govde de bulunan satır sayısı: " + Govde.Count + " " + "İfade edilen (" + SatGovde + ") Sütun olmadığı için link oluşturulmadı.");

                Links = new List<LinkInfo>();
                string Name = "";
                // The name joins column Sut of every Baslik row from top to bottom. For example,
                // head rows with "Length" and "[m]" in that column give "Length[m]". Each Baslik
                // row needs a cell at Sut.
                for (int i = 0; i < Baslik.Count; i++)
                {
                    Name += Baslik[i][Sut];
                }
                int r = SatGovde;

                Genel.Misc.RaporItem ri = new Genel.Misc.RaporItem(Name, 1, 2);
                string[] LinkText = new string[Govde[r].Length];
                // Applies the same value-unit rewrite and "\0\0" split as the all-rows overload,
                // to this one row.
                foreach (string[] item in Scan.SepEx(Govde[r], '<', '>'))
                {
                    ri.Value = item[0];
                    ri.Unit = item[1].Remove(item[1].Length - 1, 1);
                    item[0] = ri.ValUnitStr;
                }
                for (int S = 0; S < Govde[r].Length; S++) LinkText[S] = Scan.Sep(new string[] { "\0\0" }, true, ref Govde[r][S])[0];
                Links.Add(new LinkInfo(Name, 1, LinkText, AutoRun));
            }

            /// <summary>
            /// Number of Baslik rows, or 0 when the list is null.
            /// </summary>
            public int SatirSa
            {
                get
                {
                    if (Baslik == null) return 0;
                    return Baslik.Count;
                }
            }

            /// <summary>
            /// Number of Govde rows; every constructor sets Govde.
            /// </summary>
            public int SatirSaGovde
            {
                get
                {
                    return Govde.Count;
                }
            }

            /// <summary>
            /// Width of the widest Baslik row. Govde rows are not consulted, and a table with no
            /// Baslik rows reports 0.
            /// </summary>
            public int SutunSa()
            {
                int sut = 0;
                for (int i = 0; i < Baslik.Count; i++) sut = Math.Max(sut, Baslik[i].Length);
                return sut;
            }

            /// <summary>
            /// Returns a new list holding the Baslik rows followed by the Govde rows, in that
            /// order.
            /// </summary>
            public List<string[]> Hepsi()
            {
                List<string[]> ret = new List<string[]>();
                ret.AddArray(Baslik);
                ret.AddArray(Govde);
                return ret;
            }

            /// <summary>
            /// Returns a rectangular copy with one row per Baslik and Govde row and SutunSa()
            /// columns. Cells past a row's end are filled with a single space. For example, a
            /// Baslik row {a,b,c} and a Govde row {1} give a 2 by 3 array whose second row is 1, "
            /// ", " ".
            /// </summary>
            public string[,] ToStrArr()
            {
                string[,] ret = new string[Baslik.Count + Govde.Count, SutunSa()];
                int k = 0;
                for (int i = 0; i < Baslik.Count; i++)
                {
                    for (int j = 0; j < Baslik[i].Length; j++) ret[k, j] = Baslik[i][j];
                    for (int j = Baslik[i].Length; j < ret.GetLength(1); j++) ret[k, j] = " ";
                    k++;
                }
                for (int i = 0; i < Govde.Count; i++)
                {
                    for (int j = 0; j < Govde[i].Length; j++) ret[k, j] = Govde[i][j];
                    for (int j = Govde[i].Length; j < ret.GetLength(1); j++) ret[k, j] = " ";
                    k++;
                }
                return ret;
            }

            /// <summary>
            /// Scans every cell of both lists for color markup and strips it. The chosen colors go
            /// into HepColors rather than into the table, and TableGray4 is ORed into Flag when a
            /// marker is found. Markers are removed from the cells, so running it again over rows
            /// already processed finds nothing new in them.
            /// </summary>
            internal void ApplyColorTags()
            {
                // Color names whose position k also indexes DrawinColors.Set64 in the suffix check
                // below.
                string[] colors = DrawinColors.All.Names.ToArray();
                for (int r = 0; r < Baslik.Count; r++)
                {
                    for (int c = 0; c < Baslik[r].Length; c++)
                    {
                        // A cell starting with "!#" holds a tag word as its first space-separated
                        // token and a color as the second. A tagged cell without a second token
                        // throws on x[1].
                        if (Baslik[r][c].StartsWith("!#"))
                        {
                            var x = Baslik[r][c].Split(' ');
                            var coli = x[0].Substring(2);
                            if (coli == "TABLEHEADCOLORSET216")
                            {
                                // A second token ending in "^^^^^^" is read with
                                // Misc.GetColorFromHex6; otherwise it is a key into the set named
                                // by the tag.
                                if (x[1].EndsWith("^^^^^^")) HepColors.HeadC = Misc.GetColorFromHex6(x[1]); else HepColors.HeadC = DrawinColors.Set216[x[1]];
                            }
                            else if (coli == "TABLEHEADCOLORSET64")
                            {
                                if (x[1].EndsWith("^^^^^^")) HepColors.HeadC = Misc.GetColorFromHex6(x[1]); else HepColors.HeadC = DrawinColors.Set64[x[1]];
                            }
                            else if (coli == "TABLEHEADCOLOR")
                            {
                                if (x[1].EndsWith("^^^^^^")) HepColors.HeadC = Misc.GetColorFromHex6(x[1]); else HepColors.HeadC = HepColors.DrawinColorsTable[x[1]];
                            }
                            else throw new Exception(nameof(ex.BGEPOWSMC));

                            // Only the tag token and one space after it are cut from the cell
                            // text.
                            Baslik[r][c] = Baslik[r][c].Substring(x[0].Length);
                            if (Baslik[r][c].StartsWith(" ")) Baslik[r][c] = Baslik[r][c].Substring(1);

                            Flag |= Flags.TableGray4;
                        }

                        // A cell ending in "!#" plus a known color name loses that suffix and any
                        // trailing spaces. HeadC then takes Set64[k], the entry at the name's
                        // index in the list.
                        for (int k = 0; k < colors.Length; k++)
                        {
                            if (Baslik[r][c].EndsWith("!#" + colors[k])) { Baslik[r][c] = Baslik[r][c].Substring(0, Baslik[r][c].Length - 2 - colors[k].Length).TrimEnd(); HepColors.HeadC = DrawinColors.Set64[k]; Flag |= Flags.TableGray4; }
                        }
                    }
                }
                for (int r = 0; r < Govde.Count; r++)
                {
                    for (int c = 0; c < Govde[r].Length; c++)
                    {
                        // Govde tags set two color pairs: Cont1/HeadC1 from col, and Cont2/HeadC2
                        // from a second key derived from col.
                        if (Govde[r][c].StartsWith("!#"))
                        {
                            var x = Govde[r][c].Split(' ');
                            var coli = x[0].Substring(2);
                            var col = x[1];
                            // A hex color is turned into the decimal text of its ARGB value, and
                            // underscores become spaces before the lookup.
                            if (col.EndsWith("^^^^^^")) col = "" + Misc.GetColorFromHex6(col).ToArgb();
                            col = col.Replace('_', ' ');

                            // Ana set renk (Set_No ise hepsine) uygular
                            if (coli == "TABLEHEADCOLORSET216")
                            {
                                // The second key keeps col's first four characters, adds " E",
                                // then appends col from index 5 on, so col needs at least five
                                // characters. For example, "abcd_f" becomes "abcd f" and yields
                                // "abcd Ef".
                                HepColors.Cont1 = DrawinColors.Set216[col];
                                HepColors.HeadC1 = HepColors.Cont1;
                                HepColors.Cont2 = DrawinColors.Set216[col.Remove(4) + ' ' + 'E' + col.Substring(5)];
                                HepColors.HeadC2 = HepColors.Cont2;
                            }
                            else if (coli == "TABLEHEADCOLORSET64")
                            {
                                HepColors.Cont1 = DrawinColors.Set64[col];
                                HepColors.HeadC1 = HepColors.Cont1;
                                HepColors.Cont2 = DrawinColors.Set64[col.Remove(4) + ' ' + 'E' + col.Substring(5)];
                                HepColors.HeadC2 = HepColors.Cont2;
                            }
                            else if (coli == "TABLEHEADCOLOR")
                            {
                                // Falls back to Set64 when DrawinColorsTable gives null for the
                                // key.
                                HepColors.Cont1 = HepColors.DrawinColorsTable[col] ?? DrawinColors.Set64[col];
                                HepColors.HeadC1 = HepColors.Cont1;
                                HepColors.Cont2 = HepColors.DrawinColorsTable[col.Remove(4) + ' ' + 'E' + col.Substring(5)] ?? DrawinColors.Set64[col.Remove(4) + ' ' + 'E' + col.Substring(5)];
                                HepColors.HeadC2 = HepColors.Cont2;
                            }
                            else throw new Exception(nameof(ex.BGEPOWSMC));

                            Govde[r][c] = Govde[r][c].Substring(x[0].Length);
                            if (Govde[r][c].StartsWith(" ")) Govde[r][c] = Govde[r][c].Substring(1);
                            Flag |= Flags.TableGray4;
                        }

                        for (int k = 0; k < colors.Length; k++)
                        {
                            // The suffix rule for Govde cells sets HeadC, the same field the
                            // Baslik rule sets.
                            if (Govde[r][c].EndsWith("!#" + colors[k])) { Govde[r][c] = Govde[r][c].Substring(0, Govde[r][c].Length - 2 - colors[k].Length).TrimEnd(); HepColors.HeadC = DrawinColors.Set64[k]; Flag |= Flags.TableGray4; }
                        }
                    }
                }
            }

            /// <summary>
            /// Adds the array itself as a Baslik row, sets TableGray4 and re-runs ApplyColorTags,
            /// which may strip markers from that array's cells.
            /// </summary>
            public void AddHead(params string[] Baslik)
            {
                Flag |= Flags.TableGray4;
                this.Baslik.Add(Baslik);
                ApplyColorTags();
            }

            /// <summary>
            /// Takes values in pairs and builds two Baslik rows of the same length. Even-index
            /// values fill the first row and odd-index values the second, each placed at the even
            /// positions, with odd positions left null. For example, {a, A, b, B} gives {a, null,
            /// b, null} and {A, null, B, null}. An odd count throws.
            /// </summary>
            public void AddHead2(params string[] BaslikTrEn)
            {
                Flag |= Flags.TableGray4;
                if (BaslikTrEn.Length % 2 != 0) throw new Exception();
                string[] baslik1 = new string[BaslikTrEn.Length];
                for (int i = 0; i < BaslikTrEn.Length; i += 2) baslik1[i] = BaslikTrEn[i];
                this.Baslik.Add(baslik1);

                string[] baslik = new string[BaslikTrEn.Length];
                for (int i = 0; i < BaslikTrEn.Length; i += 2) baslik[i] = BaslikTrEn[i + 1];
                this.Baslik.Add(baslik);
                ApplyColorTags();
            }

            /// <summary>
            /// Stores the array as a Govde row. Unlike the formatted overloads it does not set
            /// TableGray4 itself, though ApplyColorTags sets it when it strips a marker.
            /// </summary>
            public void Add(params string[] Satir)
            {
                this.Govde.Add(Satir);
                ApplyColorTags();
            }

            /// <summary>
            /// Formats each value: IFormattable values go through Misc.ToString with
            /// Property.Data.TableFormatTypes, others through ToString, so a null element throws
            /// NullReferenceException. C# picks the string[] overload when every argument is a
            /// string, so this overload handles mixed values.
            /// </summary>
            public void Add(params object[] Satir)
            {
                string[] ss = new string[Satir.Length];
                for (int i = 0; i < ss.Length; i++)
                {
                    if (Satir[i] is IFormattable) ss[i] = Misc.ToString((IFormattable)Satir[i], Property.Data.TableFormatTypes);
                    else ss[i] = Satir[i].ToString();
                }
                this.Add(ss);
            }


            /// <summary>
            /// Works like the object[] overload, but each IFormattable is formatted with the single
            /// key buy, and TableGray4 is set directly.
            /// </summary>
            public void Add(Bir.Buyuk buy, params object[] Satir)
            {
                string[] ss = new string[Satir.Length];
                for (int i = 0; i < ss.Length; i++)
                {
                    if (Satir[i] is IFormattable) ss[i] = Misc.ToString((IFormattable)Satir[i], buy);
                    else ss[i] = Satir[i].ToString();
                }
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }

            /// <summary>
            /// Builds a row twice as wide as the number of values: value n goes to index 2n and the
            /// odd indexes stay null. Every p is cast to IFormattable first, so a value that
            /// doesn't implement it throws InvalidCastException. For example, Add2(1.5, b1, 2.0,
            /// b2) gives {f(1.5), null, f(2.0), null}, each value formatted with its own Buyuk.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1)
            {
                string[] ss = new string[2];
                IFormattable item = (IFormattable)p1;
                if (item is IFormattable) ss[0] = Misc.ToString(item, b1); else ss[0] = item.ToString() ?? " ";
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts two values at indexes 0 and 2 of a four-cell row, with the same cast and layout
            /// rules as the one-value form.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2)
            {
                string[] ss = new string[4];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString() ?? " ";
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString() ?? " ";
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts three values at indexes 0, 2 and 4 of a six-cell row.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3)
            {
                string[] ss = new string[6];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4)
            {
                string[] ss = new string[8];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts five values at even indexes 0 to 8 of a ten-cell row.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5)
            {
                string[] ss = new string[10];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6)
            {
                string[] ss = new string[12];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7)
            {
                string[] ss = new string[14];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts eight values at indexes 0 to 14 of a sixteen-cell row.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8)
            {
                string[] ss = new string[16];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8, object p9, Bir.Buyuk b9)
            {
                string[] ss = new string[18];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                item = (IFormattable)p9;
                ss[16] = (item is IFormattable) ? Misc.ToString(item, b9) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts ten values at indexes 0 to 18 of a twenty-cell row.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8, object p9, Bir.Buyuk b9, object p10, Bir.Buyuk b10)
            {
                string[] ss = new string[20];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                item = (IFormattable)p9;
                ss[16] = (item is IFormattable) ? Misc.ToString(item, b9) : item.ToString();
                item = (IFormattable)p10;
                ss[18] = (item is IFormattable) ? Misc.ToString(item, b10) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8, object p9, Bir.Buyuk b9, object p10, Bir.Buyuk b10, object p11, Bir.Buyuk b11)
            {
                string[] ss = new string[22];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                item = (IFormattable)p9;
                ss[16] = (item is IFormattable) ? Misc.ToString(item, b9) : item.ToString();
                item = (IFormattable)p10;
                ss[18] = (item is IFormattable) ? Misc.ToString(item, b10) : item.ToString();
                item = (IFormattable)p11;
                ss[20] = (item is IFormattable) ? Misc.ToString(item, b11) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts twelve values at indexes 0 to 22 of a 24-cell row.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8, object p9, Bir.Buyuk b9, object p10, Bir.Buyuk b10, object p11, Bir.Buyuk b11, object p12, Bir.Buyuk b12)
            {
                string[] ss = new string[24];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                item = (IFormattable)p9;
                ss[16] = (item is IFormattable) ? Misc.ToString(item, b9) : item.ToString();
                item = (IFormattable)p10;
                ss[18] = (item is IFormattable) ? Misc.ToString(item, b10) : item.ToString();
                item = (IFormattable)p11;
                ss[20] = (item is IFormattable) ? Misc.ToString(item, b11) : item.ToString();
                item = (IFormattable)p12;
                ss[22] = (item is IFormattable) ? Misc.ToString(item, b12) : item.ToString();
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }
            /// <summary>
            /// Puts thirteen values in a 26-cell row. The last one is formatted with Misc.ToString
            /// directly, without the is IFormattable test the others carry.
            /// </summary>
            public void Add2(object p1, Bir.Buyuk b1, object p2, Bir.Buyuk b2, object p3, Bir.Buyuk b3, object p4, Bir.Buyuk b4, object p5, Bir.Buyuk b5, object p6, Bir.Buyuk b6, object p7, Bir.Buyuk b7, object p8, Bir.Buyuk b8, object p9, Bir.Buyuk b9, object p10, Bir.Buyuk b10, object p11, Bir.Buyuk b11, object p12, Bir.Buyuk b12, object p13, Bir.Buyuk b13)
            {
                string[] ss = new string[26];
                IFormattable item = (IFormattable)p1;
                ss[0] = (item is IFormattable) ? Misc.ToString(item, b1) : item.ToString();
                item = (IFormattable)p2;
                ss[2] = (item is IFormattable) ? Misc.ToString(item, b2) : item.ToString();
                item = (IFormattable)p3;
                ss[4] = (item is IFormattable) ? Misc.ToString(item, b3) : item.ToString();
                item = (IFormattable)p4;
                ss[6] = (item is IFormattable) ? Misc.ToString(item, b4) : item.ToString();
                item = (IFormattable)p5;
                ss[8] = (item is IFormattable) ? Misc.ToString(item, b5) : item.ToString();
                item = (IFormattable)p6;
                ss[10] = (item is IFormattable) ? Misc.ToString(item, b6) : item.ToString();
                item = (IFormattable)p7;
                ss[12] = (item is IFormattable) ? Misc.ToString(item, b7) : item.ToString();
                item = (IFormattable)p8;
                ss[14] = (item is IFormattable) ? Misc.ToString(item, b8) : item.ToString();
                item = (IFormattable)p9;
                ss[16] = (item is IFormattable) ? Misc.ToString(item, b9) : item.ToString();
                item = (IFormattable)p10;
                ss[18] = (item is IFormattable) ? Misc.ToString(item, b10) : item.ToString();
                item = (IFormattable)p11;
                ss[20] = (item is IFormattable) ? Misc.ToString(item, b11) : item.ToString();
                item = (IFormattable)p12;
                ss[22] = (item is IFormattable) ? Misc.ToString(item, b12) : item.ToString();
                item = (IFormattable)p13;
                ss[24] = Misc.ToString(item, b13);
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }

            /// <summary>
            /// The array form of Add2: Satir[i] goes to index 2i. Pattern matching replaces the
            /// cast, so values that aren't IFormattable fall back to ToString instead of throwing.
            /// buy must be at least as long as Satir.
            /// </summary>
            public void Add2(object[] Satir, Bir.Buyuk[] buy)
            {
                string[] ss = new string[Satir.Length * 2];
                for (int i = 0; i < Satir.Length; i++)
                {
                    if (Satir[i] is IFormattable item) ss[i * 2] = Misc.ToString(item, buy[i]); else ss[i * 2] = Satir[i].ToString() ?? " ";
                }
                Flag |= Flags.TableGray4;
                this.Govde.Add(ss);
                ApplyColorTags();
            }

            /// <summary>
            /// Appends value/text pairs to a staging list. An odd argument count throws
            /// FormatException before anything else. When the first argument is a
            /// List&lt;string&gt;, it is treated as an earlier staging list and dropped from the
            /// values; otherwise a new list becomes this.buff.
            /// </summary>
            public void BuffAdd2(params object[] txtTrEn)
            {
                if (txtTrEn.Length % 2 == 1) throw new FormatException(ex.BuffAdd2ParidebğilBF);

                string txt;
                List<string> buff = txtTrEn[0] as List<string>;
                // In the case without a list, the local buff and this.buff are the same list, so
                // the pairs below land in the table's staging row.
                if (buff == null) this.buff = buff = new List<string>();
                else
                {
                    // With a passed list, this.buff becomes a new list of that list's later half:
                    // 6 items keep the last 3. TableGray4 is set when Baslik has fewer rows than
                    // half the list's count. The pairs below are appended to the passed list
                    // itself.
                    int ss = buff.Count / 2;
                    if (Baslik.Count < ss) Flag |= Flags.TableGray4;
                    this.buff = new List<string>(buff.Skip(ss));
                    txtTrEn = txtTrEn.Skip(1).ToArray();
                }


                // With a list first, the remaining count is odd. A single remaining value is added
                // with a " " partner. Three or more values go through the pair loop, which stops
                // before the unpaired last value.
                if (txtTrEn.Length == 0) return;
                if (txtTrEn.Length >= 2)
                {
                    for (int i = 0; i + 1 < txtTrEn.Length; i += 2)
                    {
                        // Misc.ToString is chosen at run time through dynamic, so its overload
                        // follows the value's real type. The partner must be a string, or the cast
                        // throws.
                        txt = Misc.ToString((dynamic)txtTrEn[i]);
                        buff.Add(txt);
                        buff.Add((string)txtTrEn[i + 1]);
                    }
                }
                else if (txtTrEn.Length == 1)
                {
                    txt = (string)txtTrEn[0];
                    buff.Add(txt);
                    buff.Add(" ");
                }
            }

            /// <summary>
            /// Adds each item followed by a null spacer, so n items give 2n cells. Items that
            /// aren't strings become null through as. A single string argument binds to
            /// BuffAdd(string) instead.
            /// </summary>
            public void BuffAdd(params object[] txt)
            {
                if (buff == null) buff = new List<string>();
                for (int i = 0; i < txt.Length; i++)
                {
                    buff.Add(txt[i] as string);
                    buff.Add(null);
                }
            }

            /// <summary>
            /// Adds one cell per value, formatted with the format string TableFormatTypes holds for
            /// b, with no spacer.
            /// </summary>
            public void BuffAdd(Bir.Buyuk b, params double[] vals)
            {
                if (buff == null) buff = new List<string>();
                for (int i = 0; i < vals.Length; i++) buff.Add(vals[i].ToString(Property.Data.TableFormatTypes[b]));
            }

            /// <summary>
            /// Adds txt and a " " spacer cell.
            /// </summary>
            public void BuffAdd(string txt)
            {
                if (buff == null) buff = new List<string>();
                buff.Add(txt);
                buff.Add(" ");
            }

            /// <summary>
            /// Adds formatted value cells without spacers, one per value and Buyuk pair.
            /// </summary>
            public void BuffAdd(double val1, Bir.Buyuk b1)
            {
                if (buff == null) buff = new List<string>();
                buff.Add(val1.ToString(Property.Data.TableFormatTypes[b1]));
            }
            /// <summary>
            /// Adds two formatted cells, each with its own format.
            /// </summary>
            public void BuffAdd(double val1, Bir.Buyuk b1, double val2, Bir.Buyuk b2)
            {
                if (buff == null) buff = new List<string>();
                buff.Add(val1.ToString(Property.Data.TableFormatTypes[b1]));
                buff.Add(val2.ToString(Property.Data.TableFormatTypes[b2]));
            }
            /// <summary>
            /// Adds three formatted cells.
            /// </summary>
            public void BuffAdd(double val1, Bir.Buyuk b1, double val2, Bir.Buyuk b2, double val3, Bir.Buyuk b3)
            {
                if (buff == null) buff = new List<string>();
                buff.Add(val1.ToString(Property.Data.TableFormatTypes[b1]));
                buff.Add(val2.ToString(Property.Data.TableFormatTypes[b2]));
                buff.Add(val3.ToString(Property.Data.TableFormatTypes[b3]));
            }


            /// <summary>
            /// Copies the staging list into a new Baslik or Govde row and clears it, then sets
            /// TableGray4 and re-runs ApplyColorTags. buff must exist, meaning a BuffAdd or
            /// BuffAdd2 call came first.
            /// </summary>
            public void Buff2Table(bool Head)
            {
                if (Head) this.Baslik.Add(buff.ToArray());
                else this.Govde.Add(buff.ToArray());
                buff.Clear();

                this.Flag |= Flags.TableGray4;
                this.ApplyColorTags();
            }

            /// <summary>
            /// Does the same as Buff2Table(Head), then pads the target list with filler rows until
            /// it has MaxSat rows. Each filler has SutunSa() cells: the first three copy the
            /// current last row and the rest are empty strings, so that row needs at least three
            /// cells. For example, Govde with 2 rows and MaxSat 5 gains 3 fillers; with MaxSat at
            /// or below the count, nothing is added.
            /// </summary>
            public void Buff2Table(bool Head, int MaxSat)
            {
                if (Head) this.Baslik.Add(buff.ToArray());
                else this.Govde.Add(buff.ToArray());

                buff.Clear();

                int sa = SutunSa();
                if (Head)
                {
                    while (Baslik.Count < MaxSat) Baslik.Add(new string[sa].Fill((i, item) => (i < 3) ? Baslik[Baslik.Count - 1][i] : ""));
                }
                else
                {
                    while (Govde.Count < MaxSat) Govde.Add(new string[sa].Fill((i, item) => (i < 3) ? Govde[Govde.Count - 1][i] : ""));
                }

                this.Flag |= Flags.TableGray4;
                this.ApplyColorTags();
            }

            /// <summary>
            /// Adds the staged row and increments the caller's counter, then may hand the table's
            /// numbers to a graph dialog.
            /// </summary>
            public void Buff2Table(bool Head, ref int SatCalc)
            {
                if (Head) this.Baslik.Add(buff.ToArray());
                else this.Govde.Add(buff.ToArray());
                buff.Clear();
                SatCalc++;

                if (this.Baslik.Count > 0)
                    if (this.Baslik[this.Baslik.Count - 1].Length > 1)
                        if (Govde.Count > 0)
                            if (double.TryParse(Govde[Govde.Count - 1][0], out _) &&
                                double.TryParse(Govde[Govde.Count - 1][1], out _))
                            {
                                string ss1 = Baslik[Baslik.Count - 1][0].Replace("i", "").Replace("I", "").Replace("İ", "").ToLower();
                                string ss2 = Baslik[Baslik.Count - 1][1].Replace("i", "").Replace("I", "").Replace("İ", "").ToLower();
                                if ((ss1.Contains("x") || ss1.Contains("X")) && (ss2.Contains("y") || ss2.Contains("Y")))
                                {
                                    // Axis labels come from Baslik rows 0 and 1, not the last row,
                                    // so at least two Baslik rows are needed. A first cell other
                                    // than "x" or "y" gets ASCIIcnv.U_Oprtt4 appended, and cells 1
                                    // to 3 of both rows add further label lines where present.
                                    Graphs.Dialog g = new Graphs.Dialog();
                                    if ((string)Baslik[0][0] != "x") g.Axlabl = (string)Baslik[0][0] + ' ' + ASCIIcnv.U_Oprtt4;
                                    else g.Axlabl = (string)Baslik[0][0];
                                    if ((string)Baslik[1][0] != "y") g.Axlabl += " + " + (string)Baslik[1][0] + ' ' + ASCIIcnv.U_Oprtt4;
                                    else g.Axlabl += " + " + (string)Baslik[1][0];

                                    if (Baslik[0].Length >= 2) g.Axlabl += '\n' + (string)Baslik[0][1];
                                    if (Baslik[1].Length >= 2) g.Axlabl += " + " + (string)Baslik[1][1];
                                    if (Baslik[0].Length >= 3 && Baslik[1].Length >= 3) g.Axlabl += '\n' + (string)Baslik[0][2] + " + " + (string)Baslik[1][2];
                                    if (Baslik[0].Length >= 4 && Baslik[1].Length >= 4) g.Axlabl += '\n' + (string)Baslik[0][3] + " + " + (string)Baslik[1][3];

                                    // Each Govde row feeds two chained SetXY calls: NaN with the
                                    // first cell's text, then the second cell's text with 1/√x +
                                    // √y from the two cells. For example, cells 4 and 9 give 0.5 +
                                    // 3 = 3.5. Only the last row was checked as numeric, so every
                                    // earlier row must also hold numbers or double.Parse throws.
                                    for (int i = 0; i < Govde.Count; i++) g.SetXY(double.NaN, Govde[i][0]).SetXY(Govde[i][1], 1 / Math.Sqrt(double.Parse(Govde[i][0])) + Math.Sqrt(double.Parse(Govde[i][1])));
                                    g.AddData();
                                    g.AddXYZ(1, 0);
                                }
                                else Document.SendMessage("\r\n BUFFDF17 ERROR: " + GetType().FullName + ".Buff2Table(bool Head, ref int SatCalc)" + "\r\n Head=" + Head);
                            }
            }

        }

        public static partial class EquationSystem
        {
            /// <summary>
            /// Base of the equation tree. SetFont measures a node into an AssmSz and throws by
            /// default, so each node kind that can be measured overrides it. MoveToSub is a no-op
            /// that container kinds override to recurse. The six typed properties are as-casts.
            /// </summary>
            [Serializable]
            public abstract class Assambly
            {
                /// <summary>
                /// The three measures, Ust, Alt and Gen, that every SetFont override fills; parent
                /// nodes combine them through the formulas in each override.
                /// </summary>
                [Serializable]
                internal class AssmSz
                {
                    internal float Ust, Alt, Gen;
                    /// <summary>
                    /// Clamps Gen to the range 5 to 20 and scales it by 1.7: Gen 3 gives 8.5, 12
                    /// gives 20.4 and 40 gives 34.
                    /// </summary>
                    internal float CarpmaIsaret() { return (float)Math.Max(Math.Min(Gen, 20), 5) * 1.7f; }

                    public override string ToString()
                    {
                        return "Boyut_Ust: " + Ust + " Boyut_Alt: " + Alt + " Gen: " + Gen;
                    }
                }
                /// <summary>
                /// Every override asks AssmSizes.Renewal for this node's entry and recomputes only
                /// when it returns true. Otherwise the siz it handed out is returned as is. The
                /// dictionary passed down the whole tree thus works as a per-node store of results.
                /// </summary>
                internal virtual AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes) { throw new Exception(nameof(ex.URKTI3TQLETGU1)); }
                public virtual void MoveToSub() { }
                /// <summary>
                /// Each typed view is null when the node is another kind, so Parantez on a Root
                /// node gives null.
                /// </summary>
                public EquationSystem.Parantez Parantez { get { return this as EquationSystem.Parantez; } }
                public EquationSystem.Serial Serial { get { return this as EquationSystem.Serial; } }
                public EquationSystem.Root Root { get { return this as EquationSystem.Root; } }
                public EquationSystem.Matrix Matrix { get { return this as EquationSystem.Matrix; } }
                public EquationSystem.Division Division { get { return this as EquationSystem.Division; } }
                public EquationSystem.Integ Integration { get { return this as EquationSystem.Integ; } }
            }

            [Serializable]
            public class Serial : Assambly
            {
                /// <summary>
                /// Internal, static and mutable, so assigning it affects every Serial.
                /// </summary>
                internal static float KaydirX = 3f;
                /// <summary>
                /// Children in drawing order; SetFont combines them from left to right.
                /// </summary>
                public List<Assambly> Assms;

                public Serial()
                {
                    this.Assms = new List<Assambly>();
                }

                /// <summary>
                /// Adds the given nodes in argument order.
                /// </summary>
                public Serial(params Assambly[] ekle)
                {
                    this.Assms = new List<Assambly>();
                    Assms.AddRange(ekle);
                }
                /// <summary>
                /// Recurses into each child in order.
                /// </summary>
                public override void MoveToSub()
                {
                    base.MoveToSub();
                    for (int i = 0; i < Assms.Count; i++) Assms[i].MoveToSub();
                }

                /// <summary>
                /// Each Add overload wraps its text in a new String node (italic by default),
                /// appends it and returns it, so callers can adjust the styling.
                /// </summary>
                public String Add(string s)
                {
                    String ss = new String(s);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Adds the fixed text "Uygun" or "Uygun değil", bold and upright.
                /// </summary>
                public String Add(bool Uygun)
                {
                    String ss = new String(Uygun ? "Uygun" : "Uygun değil");
                    ss.Bold = true;
                    ss.Italic = false;
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Builds on + ASCIIcnv.EQUALS + val formatted with TableFormatTypes[buy] +
                /// Grafik2B.SID.UnitNorSpace(buy). Bit 1 and bit 2 of opt both clear Italic, so opt
                /// 1, 2 or 3 give upright text and 0 keeps italic.
                /// </summary>
                public String Add(string on, double val, Bir.Buyuk buy = default, int opt = 0)
                {
                    String ss = new String(on + ASCIIcnv.EQUALS + val.ToString(Property.Data.TableFormatTypes[buy]) + Grafik2B.SID.UnitNorSpace(buy));
                    if ((opt & 1) == 1) ss.Italic = false;
                    if ((opt & 2) == 2) ss.Italic = false;
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Builds the text v1, ASCIIcnv.COMPARE, v2 with both values in buy's format.
                /// UnitNorSpace(buy) is appended once, after v2, when AddUnit is true.
                /// </summary>
                public String Add(double v1, double v2, Bir.Buyuk buy = default, bool AddUnit = true)
                {
                    String ss = new String(v1.ToString(Property.Data.TableFormatTypes[buy]) + ASCIIcnv.COMPARE + v2.ToString(Property.Data.TableFormatTypes[buy]));
                    if (AddUnit) ss.s += Grafik2B.SID.UnitNorSpace(buy);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Both strings go into one node, separated by a single '\0'.
                /// </summary>
                public String Add(string s, string sEN)
                {
                    String ss = new String(s + "\0" + sEN);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// The int is cast straight to the Type flags and replaces the default Italic: 3
                /// means Bold and Italic, 0 means plain.
                /// </summary>
                public String Add(string s, int ozel)
                {
                    String ss = new String(s) { Ozellik = (String.Type)ozel };
                    this.Assms.Add(ss);
                    return ss;
                }
                public String Add(string s, String.Type ozel)
                {
                    String ss = new String(s) { Ozellik = ozel };
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Creates a Sat by Sut matrix with every cell null; fill the cells through the
                /// returned node's indexer.
                /// </summary>
                public Matrix AddMatrix(int Sat, int Sut)
                {
                    Matrix ss = new Matrix(Sat, Sut);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Creates an empty Division. Both parts stay null until set, and SetFont treats a
                /// null part as size 0.
                /// </summary>
                public Division AddDivision()
                {
                    Division ss = new Division();
                    this.Assms.Add(ss);
                    return ss;
                }
                public Division AddDivision(Assambly ust, Assambly alt)
                {
                    Division ss = new Division(ust, alt);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Division AddDivision(string ust, Assambly alt)
                {
                    Division ss = new Division(new String(ust), alt);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Division AddDivision(Assambly ust, string alt)
                {
                    Division ss = new Division(ust, new String(alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                public Division AddDivision(string ust, string alt)
                {
                    Division ss = new Division(new String(ust), new String(alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Creates two empty Serials for the upper and lower parts and hands them back
                /// through out. The caller fills them after the Division is already in Assms.
                /// </summary>
                public Division AddDivision(out Serial ust, out Serial alt)
                {
                    Division ss = new Division(ust = new Serial(), alt = new Serial());
                    this.Assms.Add(ss);
                    return ss;
                }
                public Serial AddSerial()
                {
                    Serial ss = new Serial();
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Adds the Sup, then NormAfterSup as a separate String node when it is not empty;
                /// a null NormAfterSup throws on Length.
                /// </summary>
                public Sup AddSup(string Norm, string Ust, string NormAfterSup)
                {
                    Sup ss = new Sup(new String(Norm), new String(Ust));
                    this.Assms.Add(ss);
                    if (NormAfterSup.Length > 0) Add(NormAfterSup);
                    return ss;
                }
                public Sup AddSup(string Norm, string Ust)
                {
                    Sup ss = new Sup(new String(Norm), new String(Ust));
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// The int style applies to the superscript only; Norm keeps the default Italic.
                /// </summary>
                public Sup AddSup(string Norm, string Ust, int ozel)
                {
                    Sup ss = new Sup(new String(Norm), new String(Ust) { Ozellik = (String.Type)ozel });
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Here the style replaces Italic on both parts.
                /// </summary>
                public Sup AddSup(string Norm, string Ust, String.Type ozel)
                {
                    Sup ss = new Sup(new String(Norm) { Ozellik = ozel }, new String(Ust) { Ozellik = ozel });
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sup AddSup(Assambly Norm, string Ust)
                {
                    Sup ss = new Sup(Norm, new String(Ust));
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sup AddSup(Assambly Norm, Assambly Ust)
                {
                    Sup ss = new Sup(Norm, Ust);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Norm, the upper text and the lower text each become a default italic String.
                /// </summary>
                public SubSup AddSubSup(string Norm, string Ust, string Alt)
                {
                    SubSup ss = new SubSup(new String(Norm), new String(Ust), new String(Alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// The Integ gets an empty Serial as its body, Ust as its upper part and Alt as its
                /// lower part, even though Alt comes first in this parameter list. dPart holds the
                /// trailing text.
                /// </summary>
                public Integ AddInteg(string Alt, string Ust, string dPart)
                {
                    Integ ss = new Integ(new Serial(), new String(Ust), new String(Alt));
                    ss.dPart = new String(dPart);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Integ AddInteg(string Alt, string Ust, string dPart, Assambly Norm)
                {
                    Integ ss = new Integ(Norm, new String(Ust), new String(Alt));
                    ss.dPart = new String(dPart);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Works like the overload with a body, and also sets the Integral or Toplam shape.
                /// </summary>
                public Integ AddInteg(string Alt, string Ust, string dPart, Assambly Norm, Integ.Tip Sekil)
                {
                    Integ ss = new Integ(Norm, new String(Ust), new String(Alt));
                    ss.dPart = new String(dPart);
                    ss.Sekil = Sekil;
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// ozel replaces the default style on all three parts.
                /// </summary>
                public SubSup AddSubSup(string Norm, string Ust, string Alt, String.Type ozel)
                {
                    SubSup ss = new SubSup(new String(Norm) { Ozellik = ozel }, new String(Ust) { Ozellik = ozel }, new String(Alt) { Ozellik = ozel });
                    this.Assms.Add(ss);
                    return ss;
                }
                public SubSup AddSubSup(Assambly Norm, string Ust, string Alt)
                {
                    SubSup ss = new SubSup(Norm, new String(Ust), new String(Alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                public SubSup AddSubSup(Assambly Norm, Assambly Ust, Assambly Alt)
                {
                    SubSup ss = new SubSup(Norm, Ust, Alt);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sub AddSub(string Norm, string Alt)
                {
                    Sub ss = new Sub(new String(Norm), new String(Alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// After the Sub, appends a String made by the (string, double) Add with an empty
                /// prefix: EQUALS, then the value in b's format, then b's unit text.
                /// </summary>
                public Sub AddSub(string Norm, string Alt, double NormAfterSub, Bir.Buyuk b)
                {
                    Sub ss = new Sub(new String(Norm), new String(Alt));
                    this.Assms.Add(ss);
                    Add("", NormAfterSub, b);
                    return ss;
                }
                /// <summary>
                /// NormAfterSub follows as its own String when it is not empty.
                /// </summary>
                public Sub AddSub(string Norm, string Alt, string NormAfterSub)
                {
                    Sub ss = new Sub(new String(Norm), new String(Alt));
                    this.Assms.Add(ss);
                    if (NormAfterSub.Length > 0) Add(NormAfterSub);
                    return ss;
                }
                /// <summary>
                /// The int style applies only to the subscript.
                /// </summary>
                public Sub AddSub(string Norm, string Alt, int ozel)
                {
                    Sub ss = new Sub(new String(Norm), new String(Alt) { Ozellik = (String.Type)ozel });
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sub AddSub(string Norm, string Alt, String.Type ozel)
                {
                    Sub ss = new Sub(new String(Norm) { Ozellik = ozel }, new String(Alt) { Ozellik = ozel });
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sub AddSub(Assambly Norm, Assambly Alt)
                {
                    Sub ss = new Sub(Norm, Alt);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Sub AddSub(Assambly Norm, string Alt)
                {
                    Sub ss = new Sub(Norm, new String(Alt));
                    this.Assms.Add(ss);
                    return ss;
                }
                public Parantez AddParantez()
                {
                    Parantez ss = new Parantez();
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Creates an empty Serial as the bracket's content and returns it through out for
                /// the caller to fill.
                /// </summary>
                public Parantez AddParantez(out Serial Ic)
                {
                    Ic = new Serial();
                    Parantez ss = new Parantez(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Ic may be null; SetFont then sizes the bracket from CarpmaIsaret alone.
                /// </summary>
                public Parantez AddParantez(EquationSystem.Parantez.Tip KoseTipi, Assambly Ic = null)
                {
                    Parantez ss = new Parantez(KoseTipi, Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                public Parantez AddParantez(Assambly Ic)
                {
                    Parantez ss = new Parantez(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Wraps Ic in an italic String under a Root node.
                /// </summary>
                public Root AddRoot(string Ic)
                {
                    Root ss = new Root(new String(Ic));
                    this.Assms.Add(ss);
                    return ss;
                }
                public Root AddRoot(Assambly Ic)
                {
                    Root ss = new Root(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Returns the content through out, as AddParantez(out Serial) does.
                /// </summary>
                public Root AddRoot(out Serial Ic)
                {
                    Ic = new Serial();
                    Root ss = new Root(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                /// <summary>
                /// Creates a LineSup over a String; SetFont makes it 2 units higher in Ust than its
                /// content.
                /// </summary>
                public LineSup AddLineSup(string Ic)
                {
                    LineSup ss = new LineSup(new String(Ic));
                    this.Assms.Add(ss);
                    return ss;
                }
                public LineSup AddLineSup(Assambly Ic)
                {
                    LineSup ss = new LineSup(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }
                public LineSup AddLineSup(out Serial Ic)
                {
                    Ic = new Serial();
                    LineSup ss = new LineSup(Ic);
                    this.Assms.Add(ss);
                    return ss;
                }

                /// <summary>
                /// Creates a Space node. Its SetFont gives Ust = space × Space.Carp (3 unless
                /// changed) and zero Alt and Gen.
                /// </summary>
                public Space Add(byte space)
                {
                    Space ss = new Space(space);
                    this.Assms.Add(ss);
                    return ss;
                }

                /// <summary>
                /// Adds "max" or "min" plus ASCIIcnv.UNDERLINE, with parcalar[0] as subscript,
                /// superscript or lower part, chosen by flag. 1 gives a max sub; 2 and 3 a max sup;
                /// 4, 8 and 18 a max SubSup; 16 a min sub; 32 and 64 a min sup; 128 and 33 a min
                /// SubSup. Any other flag throws, and parcalar must hold at least one part.
                /// </summary>
                public void AddMinMax(byte flag, params Assambly[] parcalar)
                {
                    // In the SubSup cases, parcalar[1] is the upper part, or an empty italic
                    // String when only one part is given. So flag 4 with (a, b) puts b above and a
                    // below.
                    Assambly ust = (parcalar.Length > 1) ? parcalar[1] : new String("");
                    switch (flag)
                    {
                        case 1: AddSub(new String("max" + ASCIIcnv.UNDERLINE), parcalar[0]); break;
                        case 2:
                        case 3: AddSup(new String("max" + ASCIIcnv.UNDERLINE), parcalar[0]); break;
                        case 4:
                        case 8:
                        case 2 + 16: AddSubSup(new String("max" + ASCIIcnv.UNDERLINE), ust, parcalar[0]); break;
                        case 16: AddSub(new String("min" + ASCIIcnv.UNDERLINE), parcalar[0]); break;
                        case 32:
                        case 64: AddSup(new String("min" + ASCIIcnv.UNDERLINE), parcalar[0]); break;
                        case 128:
                        case 32 + 1: AddSubSup(new String("min" + ASCIIcnv.UNDERLINE), ust, parcalar[0]); break;
                        default: throw new Exception(nameof(ex.UOYKUOU));
                    }
                }

                /// <summary>
                /// Combines children left to right, starting from the first child's sizes. Gen
                /// keeps the largest child Gen. For each next child x after z, Ust becomes
                /// max(z.Gen − z.Alt, x.Gen − x.Alt) + Ust + 2·x.Ust, and Alt grows by 2·x.Alt. For
                /// z (Ust 2, Alt 1, Gen 10) then x (3, 2, 12): Gen 12, Ust = max(9, 10) + 2 + 6 =
                /// 18, Alt = 1 + 4 = 5. With no children, all three stay 0.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        siz.Ust = siz.Alt = siz.Gen = 0;
                        if (Assms.Any())
                        {
                            var z = Assms[0].SetFont(soz, dc, AssmSizes);
                            siz.Ust = z.Ust;
                            siz.Alt = z.Alt;
                            siz.Gen = z.Gen;
                            for (int i = 1; i < Assms.Count; i++)
                            {
                                var k = Assms[i];
                                var x = k.SetFont(soz, dc, AssmSizes);
                                siz.Gen = Math.Max(siz.Gen, x.Gen);
                                siz.Ust = Math.Max(z.Gen - z.Alt, x.Gen - x.Alt) + siz.Ust + x.Ust * 2;
                                siz.Alt += x.Alt * 2;
                                z = x;
                            }
                        }
                    }
                    return siz;
                }

                /// <summary>
                /// Joins the children's own ToString with commas inside parentheses; one italic
                /// String "a" gives ("a" :Ozellik=Italic).
                /// </summary>
                public override string ToString()
                {
                    List<string> txt = new List<string>();
                    for (int i = 0; i < Assms.Count; i++) txt.Add(Assms[i].ToString());
                    return "(" + string.Join(",", txt) + ")";
                }
            }

            /// <summary>
            /// The leaf node, holding text and style flags.
            /// </summary>
            [Serializable]
            public class String : Assambly
            {
                public string s;
                /// <summary>
                /// A flag set combining the values below; the constructor starts it at Italic.
                /// </summary>
                public Type Ozellik;
                [Flags]
                public enum Type { Norm = 0, Bold = 1, Italic = 2, SubSup = 4, SubSupAra = 8, Special = 16 }
                /// <summary>
                /// Each bool property sets or clears one bit of Ozellik and leaves the others
                /// alone.
                /// </summary>
                public bool SubSup
                {
                    get { return (Ozellik & Type.SubSup) == Type.SubSup; }
                    set { if (value) Ozellik |= Type.SubSup; else Ozellik &= ~Type.SubSup; }
                }
                public bool SubSupAra
                {
                    get { return (Ozellik & Type.SubSupAra) == Type.SubSupAra; }
                    set { if (value) Ozellik |= Type.SubSupAra; else Ozellik &= ~Type.SubSupAra; }
                }
                public bool Bold
                {
                    get { return (Ozellik & Type.Bold) == Type.Bold; }
                    set { if (value) Ozellik |= Type.Bold; else Ozellik &= ~Type.Bold; }
                }
                public bool Italic
                {
                    get { return (Ozellik & Type.Italic) == Type.Italic; }
                    set { if (value) Ozellik |= Type.Italic; else Ozellik &= ~Type.Italic; }
                }

                public String(string s)
                {
                    this.s = s;
                    Ozellik = Type.Italic;
                }

                /// <summary>
                /// Walks s up to its second-to-last character and inserts a backslash after each
                /// 'α', 'ß', 'ç', 'ş' or 'ö'. The loop re-reads the growing length and steps over
                /// each inserted backslash; a match in the last position is not checked. The
                /// Replace chain then doubles the backslash that follows ğ, Ğ, ç, Ç, ş, Ş, ö or Ö,
                /// so 'α' and 'ß' keep a single one. "çx" becomes ç, backslash, x, and then ç, two
                /// backslashes, x; "xç" stays unchanged.
                /// </summary>
                public override void MoveToSub()
                {
                    base.MoveToSub();
                    for (int i = 0; i < s.Length - 1; i++)
                    {
                        if (s[i] == 'α') s = s.Insert(i + 1, "\\");
                        else if (s[i] == 'ß') s = s.Insert(i + 1, "\\");
                        else if (s[i] == 'ç') s = s.Insert(i + 1, "\\");
                        else if (s[i] == 'ş') s = s.Insert(i + 1, "\\");
                        else if (s[i] == 'ö') s = s.Insert(i + 1, "\\");
                    }

                    s = s.Replace("ğ\\", "ğ\\\\").Replace("Ğ\\", "Ğ\\\\").Replace("ç\\", "ç\\\\").Replace("Ç\\", "Ç\\\\")
                        .Replace("ş\\", "ş\\\\").Replace("Ş\\", "Ş\\\\").Replace("ö\\", "ö\\\\").Replace("Ö\\", "Ö\\\\");
                }

                /// <summary>
                /// Returns b unchanged.
                /// </summary>
                internal static string CleanText(string b)
                {
                    return b;
                }

                /// <summary>
                /// mm is the largest symbol size soz.SymbolFind reports for any character. Plain
                /// text gets Gen = mm, with Ust and Alt 0. An empty s leaves mm at float.MinValue,
                /// which then becomes Gen.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        siz.Ust = 0;
                        siz.Alt = 0;
                        float mm = float.MinValue;
                        // SymbolFind receives UnicodeString.UnicodeRange[i] by ref, indexed by
                        // character position, and the switch below reads that same element back.
                        for (int i = 0; i < s.Length; i++) mm = Math.Max(mm, soz.SymbolFind(s[i], ref UnicodeString.UnicodeRange[i]).Size);
                        var mm2 = mm;
                        // For SubSup text, characters in Aralik0 to Aralik3 or PrivateUse raise
                        // Ust to the largest Size − mm and Alt to the largest −(Origin.Y + Size −
                        // mm); other characters set Gen to mm. Afterwards Gen is mm, Ust gains mm
                        // − 2 and Alt gains mm − 4. With mm 12 and every character of size 12 and
                        // Origin.Y 0, the result is Ust 10, Alt 8, Gen 12.
                        if (SubSup)
                        {
                            for (int i = 0; i < s.Length; i++)
                            {
                                var zz = soz.SymbolFind(s[i], ref UnicodeString.UnicodeRange[i]);
                                switch (UnicodeString.UnicodeRange[i])
                                {
                                    case UnicodeRange.Aralik0:
                                    case UnicodeRange.Aralik1:
                                    case UnicodeRange.Aralik2:
                                    case UnicodeRange.Aralik3:
                                    case UnicodeRange.PrivateUse:
                                        siz.Ust = Math.Max(siz.Ust, zz.Size - mm);
                                        siz.Alt = Math.Max(siz.Alt, -(zz.Origin.Y + zz.Size - mm));
                                        break;
                                    default:
                                        siz.Gen = mm2;
                                        break;
                                }
                            }
                            siz.Ust += (siz.Gen = mm) - 2;
                            siz.Alt += mm - 4;
                        }
                        else siz.Gen = mm;
                    }
                    return siz;
                }
                /// <summary>
                /// Prints the text in quotes, plus " :Ozellik=" and the flag names unless the style
                /// is Norm; the default style prints ":Ozellik=Italic".
                /// </summary>
                public override string ToString()
                {
                    return '"' + (string)s + '"' + ((Ozellik == DocObject.EquationSystem.String.Type.Norm) ? "" : " :Ozellik=" + Ozellik);
                }

                /// <summary>
                /// A backslash followed by '*' (two characters). MultiplyChar is the middle dot
                /// U+00B7.
                /// </summary>
                public const string MultiplyUse = "\\*";
                public static char MultiplyChar = '\u00B7';
            }

            /// <summary>
            /// A bracket around one child Ic, of the kind named by Kose.
            /// </summary>
            [Serializable]
            public class Parantez : Assambly
            {
                /// <summary>
                /// Dis2 and Dis4 are computed from Dis once, when the type initialises, so changing
                /// Dis later leaves them at 4 and 8.
                /// </summary>
                internal static float Dis = 2f;
                internal static float Dis2 = 2f * Dis;
                internal static float Dis4 = 4f * Dis;
                public Assambly Ic;
                public Tip Kose;
                public enum Tip { Daire, Koseli, Abs, SatirBirles }

                public Parantez()
                {
                    Kose = Tip.Daire;
                }

                public Parantez(Tip KoseTipi, Assambly Ic = null)
                {
                    Kose = KoseTipi;
                    this.Ic = Ic;
                }
                public Parantez(Assambly Ic)
                {
                    Kose = Tip.Daire;
                    this.Ic = Ic;
                }
                public Parantez(out Serial Ic)
                {
                    Kose = Tip.Daire;
                    Ic = new Serial();
                    this.Ic = Ic;
                }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Ic != null) Ic.MoveToSub();
                }

                /// <summary>
                /// With no content, all three sizes equal CarpmaIsaret of this node's own siz, for
                /// example 8.5 when its Gen is 0. With content s, Gen and Alt start at
                /// s.CarpmaIsaret() and Ust at that plus Dis. If s.Ust exceeds limit = (Gen −
                /// s.Alt) + Dis, Ust grows by the excess; otherwise Alt grows by limit − s.Ust. For
                /// s (Ust 15, Alt 3, Gen 10): 17, Ust 19, limit 16, and Alt becomes 18.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        if (Ic == null) { siz.Gen = siz.Alt = siz.Ust = siz.CarpmaIsaret(); }
                        else
                        {
                            var s = Ic.SetFont(soz, dc, AssmSizes);
                            siz.Ust = (siz.Alt = siz.Gen = s.CarpmaIsaret()) + Dis;
                            if (s.Ust > (siz.Gen - s.Alt) + Dis) siz.Ust += s.Ust - ((siz.Gen - s.Alt) + Dis);
                            else siz.Alt += ((siz.Gen - s.Alt) + Dis) - s.Ust;
                        }
                    }
                    return siz;
                }

                /// <summary>
                /// Places Ic between corner characters from ASCIIcnv; a null Ic prints as nothing.
                /// </summary>
                public override string ToString()
                {
                    return ASCIIcnv.Rigth_Up_Corner + "" + ASCIIcnv.Left_Up_Corner + (object)Ic + ASCIIcnv.Rigth_Down_Corner + "" + ASCIIcnv.Left_Down_Corner;
                }
            }

            /// <summary>
            /// A Root node over Ic; XKay, YUst and YBos are the padding SetFont adds.
            /// </summary>
            [Serializable]
            public class Root : Assambly
            {
                internal static float XKay = 3f;
                internal static float YUst = 2f;
                internal static float YBos = 2f;
                public Assambly Ic;
                public Root(Assambly Ic) { this.Ic = Ic; }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Ic != null) Ic.MoveToSub();
                }

                /// <summary>
                /// Adds YBos to Ust, YUst to Alt and XKay to Gen. With the defaults 3/2/2, content
                /// (Ust 10, Alt 4, Gen 20) gives (12, 6, 23). Ic must be set before measuring.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        var s = Ic.SetFont(soz, dc, AssmSizes);
                        siz.Ust = s.Ust + YBos;
                        siz.Alt = s.Alt + YUst;
                        siz.Gen = s.Gen + XKay;
                    }
                    return siz;
                }

                public override string ToString()
                {
                    // Prints the U_Square11 character followed by Ic in parentheses.
                    return ASCIIcnv.U_Square11 + "(" + (object)Ic + ")";
                }
            }

            [Serializable]
            public class LineSup : Assambly
            {
                public Assambly Ic;

                public LineSup(Assambly Ic) { this.Ic = Ic; }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Ic != null) Ic.MoveToSub();
                }

                /// <summary>
                /// Copies the content's sizes and adds 2 to Ust.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        var s = Ic.SetFont(soz, dc, AssmSizes);
                        siz.Ust = s.Ust + 2;
                        siz.Alt = s.Alt;
                        siz.Gen = s.Gen;
                    }
                    return siz;
                }

            }

            /// <summary>
            /// A spacer node; spc is fixed at construction.
            /// </summary>
            [Serializable]
            public class Space : Assambly
            {
                internal static float Carp = 3f;
                private byte spc;

                public Space(byte space) { this.spc = space; }

                /// <summary>
                /// Sets Ust = spc × Carp and Alt and Gen to 0, so spc 4 gives Ust 12 with Carp at
                /// 3.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        siz.Ust = spc * Carp;
                        siz.Alt = 0;
                        siz.Gen = 0;
                    }
                    return siz;
                }

            }

            /// <summary>
            /// A fraction node; either part may be null.
            /// </summary>
            [Serializable]
            public class Division : Assambly
            {
                public Assambly Ust;
                public Assambly Alt;

                public Division() { }

                public Division(Assambly Ust, Assambly Alt)
                {
                    this.Ust = Ust;
                    this.Alt = Alt;
                }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Ust != null) Ust.MoveToSub();
                    if (Alt != null) Alt.MoveToSub();
                }

                /// <summary>
                /// Ust and Alt take the Gen of the upper and lower parts, or 0 for a missing part.
                /// Gen is the larger of the two, clamped to 5..30, times 0.275: 12 and 40 give 30 ×
                /// 0.275 = 8.25.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        siz.Ust = siz.Alt = siz.Gen = 0;
                        if (Ust != null) siz.Ust = Ust.SetFont(soz, dc, AssmSizes).Gen;
                        if (Alt != null) siz.Alt = Alt.SetFont(soz, dc, AssmSizes).Gen;
                        siz.Gen = Math.Max(Math.Min(Math.Max(siz.Ust, siz.Alt), 30), 5) * 0.275f;
                    }
                    return siz;
                }

                /// <summary>
                /// Wraps both parts in the U_Square55/U_Square66 characters and separates them with
                /// '/'.
                /// </summary>
                public override string ToString()
                {
                    return ASCIIcnv.U_Square55 + (object)Ust + ASCIIcnv.U_Square66 + "/" + ASCIIcnv.U_Square55 + (object)Alt + ASCIIcnv.U_Square66;
                }
            }

            /// <summary>
            /// A grid of child nodes; cells may be null.
            /// </summary>
            [Serializable]
            public class Matrix : Assambly
            {
                /// <summary>
                /// An internal static spacing factor that SetFont multiplies into the width.
                /// </summary>
                internal static float Aralik = 2f;
                public Ozellik MatOzel;
                /// <summary>
                /// A plain enum, not flags; Izgara has the value 3.
                /// </summary>
                public enum Ozellik { Yok = 0, Satir = 1, Sutun = 2, Izgara = 3, SutunOrtala = 4 }
                public Assambly[,] Mat;

                public Matrix(int Sat, int Sut)
                {
                    this.Mat = new Assambly[Sat, Sut];
                }

                /// <summary>
                /// Throws when any row's first cell is a String holding a fixed marker text, before
                /// touching anything else. Otherwise it recurses into every non-null cell.
                /// </summary>
                public override void MoveToSub()
                {
                    base.MoveToSub();
                    for (int r = 0; r < Mat.GetLength(0); r++) if (Mat[r, 0] is String ds && ds.s == "RXYZRX") throw new Exception("(" + nameof(ex.QUIRYIWMXCFET) + DocBase.SayiTut);
                    for (int r = 0; r < Mat.GetLength(0); r++) for (int s = 0; s < Mat.GetLength(1); s++) if (Mat[r, s] != null) Mat[r, s].MoveToSub();
                }

                /// <summary>
                /// Takes the largest Ust, Alt and Gen over all non-null cells, then multiplies Gen
                /// by (columns − 1) × Aralik. Three columns with a widest cell of 10 give 10 × 2 ×
                /// 2 = 40, and a single column gives Gen 0.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        siz.Ust = siz.Alt = siz.Gen = 0;
                        for (int r = 0; r < Mat.GetLength(0); r++)
                        {
                            for (int s = 0; s < Mat.GetLength(1); s++)
                            {
                                if (Mat[r, s] != null)
                                {
                                    var rs = Mat[r, s].SetFont(soz, dc, AssmSizes);
                                    siz.Ust = Math.Max(siz.Ust, rs.Ust);
                                    siz.Alt = Math.Max(siz.Alt, rs.Alt);
                                    siz.Gen = Math.Max(siz.Gen, rs.Gen);
                                }
                            }
                        }
                        siz.Gen *= (Mat.GetLength(1) - 1) * Aralik;
                    }
                    return siz;
                }

                /// <summary>
                /// Gives direct access to Mat; out-of-range indexes throw as for any array.
                /// </summary>
                public Assambly this[int Sat, int Sut] { get { return Mat[Sat, Sut]; } set { Mat[Sat, Sut] = value; } }

                /// <summary>
                /// Prints one text line per row, ending in "\r\n". Non-null cells before the last
                /// are followed by a space, and null cells print as "()".
                /// </summary>
                public override string ToString()
                {
                    string str = "";
                    for (int r = 0; r < Mat.GetLength(0); r++)
                    {
                        for (int s = 0; s < Mat.GetLength(1) - 1; s++)
                        {
                            if (Mat[r, s] != null) str += Mat[r, s] + " ";
                            else str += "()";
                        }
                        if (Mat[r, Mat.GetLength(1) - 1] != null) str += Mat[r, Mat.GetLength(1) - 1] + "\r\n";
                        else str += "()\r\n";
                    }
                    return str;
                }
            }

            /// <summary>
            /// A subscript node: Norm with Alt below it.
            /// </summary>
            [Serializable]
            public class Sub : Assambly
            {
                /// <summary>
                /// Internal static tuning values; SetFont adds KaydirX to the width.
                /// </summary>
                internal static float KaydirX = 1f;
                internal static float EkKayY = 2f;
                public Assambly Norm, Alt;

                public Sub(string Norm, string Alt)
                {
                    this.Norm = new String(Norm);
                    this.Alt = new String(Alt);
                }
                public Sub(Assambly Norm, Assambly Alt)
                {
                    this.Norm = Norm;
                    this.Alt = Alt;
                }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Norm != null) Norm.MoveToSub();
                    if (Alt != null) Alt.MoveToSub();
                }

                /// <summary>
                /// Gen = (Norm.Gen + Alt.Gen) × 0.75 + KaydirX. Ust starts as Norm's Alt + Ust
                /// minus SubOffset and is clamped at 0. Alt then becomes the larger of the lower
                /// part's Alt and that value, and Ust is reset to 0. For Norm (0, 10, 12) and Alt
                /// (0, 6, 8): Gen 16, offset 2 + 0.26 = 2.26, raw Ust 7.74, Alt 7.74, Ust 0.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        var n = Norm.SetFont(soz, dc, AssmSizes);
                        var s = Alt.SetFont(soz, dc, AssmSizes);
                        siz.Gen = (n.Gen + s.Gen) * 0.75f + KaydirX;
                        siz.Ust = n.Alt + n.Ust - SubOffset(n, s, Norm);
                        siz.Alt = s.Alt;
                        siz.Ust = Math.Max(siz.Ust, 0);
                        siz.Alt = Math.Max(siz.Alt - siz.Ust, 0) + siz.Ust;
                        siz.Ust = 0;
                    }
                    return siz;
                }

                /// <summary>
                /// Returns c.Gen × 0.25 plus (b.Gen − b.Alt) × 0.13, plus an Integ term when d is
                /// an Integ. That term comes from IntegOffset called with null as its last
                /// argument, for which it returns 0.
                /// </summary>
                internal static float SubOffset(
                    AssmSz b,
                    AssmSz c,
                    Assambly d)
                {
                    return c.Gen * 0.25f + (b.Gen - b.Alt) * 0.13f + ((d as Integ)?.IntegOffset(b, c, null) ?? 0);
                }

                /// <summary>
                /// Prints Norm, then Italic_L, then Alt between D_LTTR_L and D_LTTR_R.
                /// </summary>
                public override string ToString()
                {
                    return Norm + "" + ASCIIcnv.Italic_L + ASCIIcnv.D_LTTR_L + Alt + ASCIIcnv.D_LTTR_R;
                }
            }

            /// <summary>
            /// A superscript node: Norm with Ust above it.
            /// </summary>
            [Serializable]
            public class Sup : Assambly
            {
                public Assambly Norm, Ust;

                public Sup(string Norm, string Ust)
                {
                    this.Norm = new String(Norm);
                    this.Ust = new String(Ust);
                }
                public Sup(Assambly Norm, Assambly Ust)
                {
                    this.Norm = Norm;
                    this.Ust = Ust;
                }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Norm != null) Norm.MoveToSub();
                    if (Ust != null) Ust.MoveToSub();
                }

                /// <summary>
                /// Gen = (Norm.Gen + Ust.Gen) × 0.65 + 1. Ust adds both parts' Alt and Ust minus
                /// SupOffset, then is clamped and folded into Alt the same way as in Sub. For Norm
                /// (0, 10, 12) and Ust (0, 6, 8): Gen 14, raw Ust 16 − 2.26 = 13.74, Alt 13.74, Ust
                /// 0.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        var n = Norm.SetFont(soz, dc, AssmSizes);
                        var s = Ust.SetFont(soz, dc, AssmSizes);
                        siz.Gen = (n.Gen + s.Gen) * 0.65f + 1f;
                        siz.Ust = n.Alt + n.Ust + s.Alt + s.Ust - SupOffset(n, s, Norm);
                        siz.Alt = n.Alt;
                        siz.Ust = Math.Max(siz.Ust, 0);
                        siz.Alt = Math.Max(siz.Alt - siz.Ust, 0) + siz.Ust;
                        siz.Ust = 0;
                    }
                    return siz;
                }

                /// <summary>
                /// Uses the same offset as subscripts.
                /// </summary>
                internal static float SupOffset(
                    AssmSz b,
                    AssmSz c,
                    Assambly d)
                {
                    return Sub.SubOffset(b, c, d);
                }

                /// <summary>
                /// Prints Norm, then UP_ARROW, then Ust between D_LTTR_L and D_LTTR_R.
                /// </summary>
                public override string ToString()
                {
                    return Norm + "" + StringOp.UP_ARROW + ASCIIcnv.D_LTTR_L + Ust + ASCIIcnv.D_LTTR_R;
                }
            }

            /// <summary>
            /// A node with an upper and a lower part around Norm; Integ builds on it.
            /// </summary>
            [Serializable]
            public class SubSup : Assambly
            {
                public Assambly Norm, Ust, Alt;

                public SubSup(string Norm, string Ust, string Alt)
                {
                    this.Norm = new String(Norm);
                    this.Ust = new String(Ust);
                    this.Alt = new String(Alt);
                }
                public SubSup(Assambly Norm, string Ust, string Alt)
                {
                    this.Norm = Norm;
                    this.Ust = new String(Ust);
                    this.Alt = new String(Alt);
                }
                public SubSup(Assambly Norm, Assambly Ust, Assambly Alt)
                {
                    this.Norm = Norm;
                    this.Ust = Ust;
                    this.Alt = Alt;
                }

                public override void MoveToSub()
                {
                    base.MoveToSub();
                    if (Norm != null) Norm.MoveToSub();
                    if (Ust != null) Ust.MoveToSub();
                    if (Alt != null) Alt.MoveToSub();
                }

                /// <summary>
                /// Ust and Alt each add Norm's full height (Alt + Ust) to the full height of the
                /// upper or lower part. Gen is max(Norm.Gen, Alt.Gen + Ust.Gen) × 0.65 + 1. For
                /// Norm (2, 10, 12), upper (0, 5, 6) and lower (0, 4, 5): Ust 17, Alt 16, Gen 12 ×
                /// 0.65 + 1 = 8.8.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        var n = Norm.SetFont(soz, dc, AssmSizes);
                        var s = Ust.SetFont(soz, dc, AssmSizes);
                        var a = Alt.SetFont(soz, dc, AssmSizes);
                        siz.Ust = n.Alt + n.Ust + s.Alt + s.Ust;
                        siz.Alt = n.Alt + n.Ust + a.Alt + a.Ust;
                        siz.Gen = (Math.Max(n.Gen, a.Gen + s.Gen)) * 0.65f + 1f;
                    }
                    return siz;
                }
            }

            [Serializable]
            public partial class Integ : SubSup
            {
                /// <summary>
                /// Integral or Toplam; AddInteg's overload with a Sekil argument sets it.
                /// </summary>
                public Tip Sekil;
                /// <summary>
                /// Trailing text, measured separately and added to the width.
                /// </summary>
                public Assambly dPart;
                public enum Tip { Integral, Toplam }
                internal const float UstAltMinGen = 10f;
                /// <summary>
                /// A cast view of Norm; it throws InvalidCastException when Norm is not a Serial,
                /// as after AddInteg with some other node as Norm.
                /// </summary>
                public Serial NormS { get { return (Serial)Norm; } }

                /// <summary>
                /// Runs the SubSup measurement first so Norm, Ust and Alt have entries in
                /// AssmSizes. It then measures dPart before looking it up, since the Dictionary
                /// indexer needs both entries. Gen ends at 20 plus dPart's width, Alt at a quarter
                /// of soz.BaseHeadSize.Size, and Ust at IntegOffset. With base size 16, Norm (Alt
                /// 10, Gen 12) and dPart Gen 8: Alt 4, Ust 1 + 2 + 0.26 = 3.26, Gen 28.
                /// </summary>
                internal override AssmSz SetFont(SayfaOzellikleri soz, Graphics dc, Dictionary<Assambly, AssmSz> AssmSizes)
                {
                    if (AssmSizes.Renewal(this, out var siz))
                    {
                        base.SetFont(soz, dc, AssmSizes);
                        siz.Gen = 20;
                        siz.Alt = soz.BaseHeadSize.Size * 0.5f;

                        var n = dPart.SetFont(soz, dc, AssmSizes);

                        siz.Ust /= 2;
                        siz.Alt /= 2;
                        siz.Ust = IntegOffset(AssmSizes[Norm], AssmSizes[dPart], AssmSizes[Norm]);

                        siz.Gen += n.Gen;
                    }
                    return siz;
                }

                /// <summary>
                /// Returns 0 when d is null, otherwise 1 plus SubOffset of b and c.
                /// </summary>
                internal float IntegOffset(
                    AssmSz b,
                    AssmSz c,
                    AssmSz d)
                {
                    return d == null ? 0 : 1 + Sub.SubOffset(b, c, null);
                }

                /// <summary>
                /// Prints dPart followed by base.ToString(). Neither SubSup nor Assambly overrides
                /// ToString, so that second part is the type's full name from object.
                /// </summary>
                public override string ToString()
                {
                    return dPart + base.ToString();
                }
            }

            /// <summary>
            /// The top-level equation: a Serial with a running reference number and New* aliases.
            /// </summary>
            [Serializable]
            public class Main : EquationSystem.Serial
            {
                /// <summary>
                /// The base for the next number shown; AddRef replaces it with its s argument after
                /// displaying.
                /// </summary>
                public string RefNo;

                /// <summary>
                /// Increments the number after the last '.' when it parses as an int, and writes
                /// the result back. "3.4" gives "3.5", "7" gives "8", and "A.b" stays "A.b". A null
                /// RefNo becomes "EqRef".
                /// </summary>
                public static string ShowRef(ref string RefNo)
                {
                    if (RefNo is null) return RefNo = "EqRef";
                    var wd = RefNo.Split('.');
                    if (int.TryParse(wd[wd.Length - 1], out int son)) wd[wd.Length - 1] = (son + 1).ToString();
                    return RefNo = string.Join(".", wd);
                }
                /// <summary>
                /// Appends a Space, s in plain style, then "(", the bold next reference, and ")".
                /// The reference shown comes from the previous RefNo, and s becomes the base only
                /// afterwards. Starting from null, AddRef(2, "4.1") shows (EqRef), and a following
                /// AddRef(2, "x") shows (4.2).
                /// </summary>
                public void AddRef(byte space, string s)
                {
                    Add(space);
                    Add(s, String.Type.Norm);
                    Add("(", String.Type.Norm);
                    Add(ShowRef(ref RefNo), String.Type.Bold);
                    Add(")", String.Type.Norm);
                    RefNo = s;
                }

                /// <summary>
                /// The New* members forward to Serial's Add* methods, so each created node goes
                /// into this equation's Assms and is returned for further building.
                /// </summary>
                public EquationSystem.String New(string s) { return Add(s); }
                public EquationSystem.String New(string s, int ozel) { return Add(s, ozel); }
                public EquationSystem.String New(string s, String.Type ozel) { return Add(s, ozel); }
                public EquationSystem.Matrix NewMatrix(int Sat, int Sut) { return AddMatrix(Sat, Sut); }
                public EquationSystem.Division NewDivision() { return AddDivision(); }
                public EquationSystem.Division NewDivision(EquationSystem.Assambly ust, EquationSystem.Assambly alt) { return AddDivision(ust, alt); }
                public EquationSystem.Division NewDivision(string ust, string alt) { return AddDivision(ust, alt); }
                public EquationSystem.Division NewDivision(string ust, EquationSystem.Assambly alt) { return AddDivision(ust, alt); }
                public EquationSystem.Division NewDivision(EquationSystem.Assambly ust, string alt) { return AddDivision(ust, alt); }
                /// <summary>
                /// Creates an Integ with empty bounds and dPart around the given body.
                /// </summary>
                public EquationSystem.Integ NewIntegration(Integ.Tip Sekil, Assambly Norm) { return AddInteg("", "", "", Norm, Sekil); }
                public EquationSystem.Serial NewSerial() { return AddSerial(); }
                /// <summary>
                /// Appends a Serial that already holds ekle; NewSerial() with no arguments gives an
                /// empty one.
                /// </summary>
                public EquationSystem.Serial NewSerial(params Assambly[] ekle) { var serial = new Serial(ekle); this.Assms.Add(serial); return serial; }
                /// <summary>
                /// Returns the new empty Serial both as the result and through target.
                /// </summary>
                public EquationSystem.Serial NewSerial(out Assambly target) { var serial = new Serial(); this.Assms.Add(serial); target = serial; return serial; }
                /// <summary>
                /// In these composite helpers, the new Serial is attached to this equation first
                /// and then filled. String arguments become italic String nodes through Serial.Add.
                /// </summary>
                public EquationSystem.Serial NewSerial(string ekle0, Assambly ekle1) { var serial = NewSerial(); serial.Add(ekle0); serial.Assms.Add(ekle1); return serial; }
                public EquationSystem.Serial NewSerial(Assambly ekle0, string ekle1) { var serial = NewSerial(); serial.Assms.Add(ekle0); serial.Add(ekle1); return serial; }
                public EquationSystem.Serial NewSerial(Assambly ekle0, string ekle1, Assambly ekle2) { var serial = NewSerial(); serial.Assms.Add(ekle0); serial.Add(ekle1); serial.Assms.Add(ekle2); return serial; }
                public EquationSystem.Serial NewSerial(string ekle0, Assambly ekle1, string ekle2) { var serial = NewSerial(); serial.Add(ekle0); serial.Assms.Add(ekle1); serial.Add(ekle2); return serial; }
                public EquationSystem.Sup NewSup(string Norm, string Ust) { return AddSup(Norm, Ust); }
                /// <summary>
                /// Wraps Norm in a String before calling AddSup.
                /// </summary>
                public EquationSystem.Sup NewSup(string Norm, Assambly Ust) { return AddSup(new String(Norm), Ust); }
                public EquationSystem.Sup NewSup(Assambly Norm, string Ust) { return AddSup(Norm, Ust); }
                public EquationSystem.Sup NewSup(string Norm, string Ust, String.Type ozel) { return AddSup(Norm, Ust, ozel); }
                public EquationSystem.Sup NewSup(Assambly Norm, Assambly Ust) { return AddSup(Norm, Ust); }
                public EquationSystem.SubSup NewSubSup(string Norm, string Ust, string Alt) { return AddSubSup(Norm, Ust, Alt); }
                public EquationSystem.SubSup NewSubSup(string Norm, string Ust, string Alt, int ozel) { return AddSubSup(Norm, Ust, Alt, (String.Type)ozel); }
                public EquationSystem.SubSup NewSubSup(string Norm, string Ust, string Alt, String.Type ozel) { return AddSubSup(Norm, Ust, Alt, ozel); }
                public EquationSystem.SubSup NewSubSup(Assambly Norm, Assambly Ust, Assambly Alt) { return AddSubSup(Norm, Ust, Alt); }
                public EquationSystem.Sub NewSub(string Norm, string Alt) { return AddSub(Norm, Alt); }
                /// <summary>
                /// Returns the wrapper Serial holding the Sub and its trailing text, not the Sub
                /// itself.
                /// </summary>
                public EquationSystem.Serial NewSub(string Norm, string Alt, string NormAfterSub) { var serial = NewSerial(); serial.AddSub(Norm, Alt, NormAfterSub); return serial; }
                public EquationSystem.Sub NewSub(string Norm, string Alt, int ozel) { return AddSub(Norm, Alt, ozel); }
                public EquationSystem.Sub NewSub(string Norm, string Alt, String.Type ozel) { return AddSub(Norm, Alt, ozel); }
                public EquationSystem.Sub NewSub(Assambly Norm, Assambly Alt) { return AddSub(Norm, Alt); }

                /// <summary>
                /// A byte argument makes a Space node.
                /// </summary>
                public EquationSystem.Space New(byte spc) { return Add(spc); }
                public EquationSystem.Parantez NewParantez() { return AddParantez(); }
                public EquationSystem.Parantez NewParantez(EquationSystem.Parantez.Tip KoseTipi, EquationSystem.Assambly Ic = null) { return AddParantez(KoseTipi, Ic); }
                public EquationSystem.Parantez NewParantez(EquationSystem.Assambly Ic) { return AddParantez(Ic); }
                public EquationSystem.Root NewRoot(EquationSystem.Assambly Ic) { return AddRoot(Ic); }
                public EquationSystem.Root NewRoot(string Ic) { return AddRoot(Ic); }
                public EquationSystem.LineSup NewLineSup(EquationSystem.Assambly Ic) { return AddLineSup(Ic); }
                public EquationSystem.LineSup NewLineSup(string Ic) { return AddLineSup(Ic); }
            }
        }
        /// <summary>
        /// The heading payload: level, text, and the document positions ApplyHeadingNumbers reads.
        /// </summary>
        [Serializable]
        public class Heading
        {
            public string Name;
            /// <summary>
            /// ApplyHeadingNumbers numbers levels 0 to 3 and leaves levels 4 and above without a
            /// number.
            /// </summary>
            public byte HeadNo;
            /// <summary>
            /// Marked NonSerialized, so it is not written when a Heading is serialized and comes
            /// back null.
            /// </summary>
            [NonSerialized]
            public object Tag;
            /// <summary>
            /// Start is the index passed to DocBase.GetDocObj to find this heading's object; End is
            /// copied along when headings are rebuilt.
            /// </summary>
            public int Start;
            public int End;
            /// <summary>
            /// Empty until ApplyHeadingNumbers sets it.
            /// </summary>
            private string SectNo;
            /// <summary>
            /// Gives SectNo + ". " + Name. A Name ending in '?' loses the '?' and gets five
            /// underscores in front, so SectNo "2" and "Loads?" give "_____2. Loads".
            /// </summary>
            public string Print
            {
                get
                {
                    string prnt;
                    if (Name.EndsWith("?")) prnt = "_____" + SectNo + ". " + Name.Remove(Name.Length - 1);
                    else prnt = SectNo + ". " + Name;
                    return prnt;
                }
            }

            public Heading(byte HeadNo, string Name)
            {
                this.HeadNo = HeadNo;
                this.SectNo = "";
                this.Name = Name;
            }

            /// <summary>
            /// Returns the name only, without the section number.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Rebuilds LastDoc's heading list and gives each heading a section-number string. Each
            /// entry is re-read from the document object at its Start, so the number lands on the
            /// Heading held in the document when there is one. It returns 0, including for an empty
            /// list.
            /// </summary>
            public static int ApplyHeadingNumbers(DocBase LastDoc)
            {
                Heading[] headings = LastDoc.headings.ToArray();
                if(headings.Length == 0) return 0;

                int max = 4;
                int[] numpart = new int[max + 1];

                DocObject docObj;
                Heading pH;
                string pA;
                int ind;

                for (int i = 0; i < headings.Length; i++)
                {
                    docObj = LastDoc.GetDocObj(headings[i].Start);

                    // A Heading payload replaces the list entry, so that same object is numbered
                    // and stored back.
                    if (docObj.o is Heading H) headings[i] = H;
                    else if (docObj.o is string str)
                    {
                        // For a string payload, the first space-separated token that
                        // Asgari2.TryFind accepts as a byte marks the level, and the text is cut
                        // just before it. For "Loads 2" the match is token 1, so "Loads" is kept.
                        // Without a match the level is 1.
                        if (Asgari2.TryFind<byte>(str.Split(' '), x => byte.TryParse(x, out _), out var vv, out ind))
                        {
                            str = str.Remove(string.Join(" ", str.Split(' ').Take(ind)).Length);
                            pH = new Heading(vv, str);
                        }
                        else pH = new Heading(1, str);
                        // The new Heading takes Start, Tag and End from the list entry; it is not
                        // written back into the document object.
                        pH.Start = headings[i].Start;
                        pH.Tag = headings[i].Tag;
                        pH.End = headings[i].End;
                        headings[i] = pH;
                    }
                    else
                    {
                        // Any other payload is logged to the console and replaced in the document
                        // by the text "No header", and a level-1 heading with that name takes its
                        // place in the list.
                        Console.WriteLine(
                                "(XMLK270rhP27T) ERROR(XMLK270rhP27T), ( ttype:" + (object)docObj.ot + "  obj:" + docObj.o +
                                "  Headings[index]: " + headings[i].Name + " (start:" + (object)headings[i].Start + " len:" + LastDoc.Length + ") )  NULL EFF " +
                                (object)(docObj.o ?? (object)"<A=null>"));
                        docObj.o = "No header";

                        pH = new Heading(1, "No header");
                        pH.Start = headings[i].Start;
                        pH.Tag = headings[i].Tag;
                        pH.End = headings[i].End;
                        headings[i] = pH;
                    }

                    // Levels 4 and above are skipped and keep whatever SectNo they had.
                    if (headings[i].HeadNo >= max) continue;

                    // numpart counts headings per level and is never reset when a higher level
                    // advances, so deeper counters keep running across sections.
                    ++numpart[headings[i].HeadNo];

                    // The number joins counters 0 to HeadNo with StringOp.sect, then appends ". "
                    // and counters HeadNo+1 to 4 joined with sect. Writing S for sect, a level-1
                    // heading with counters {2, 1, 0, 0, 0} gets "2S1. 0S0S0".
                    pA = "";
                    for (ind = 0; ind <= headings[i].HeadNo; ind++)
                    {
                        pA = pA + numpart[ind] + (ind == headings[i].HeadNo ? "" : StringOp.sect);
                    }

                    if (headings[i].HeadNo + 1 <= max)
                    {
                        for (ind = headings[i].HeadNo + 1; ind <= max; ind++)
                        {
                            pA = pA + ((ind == headings[i].HeadNo + 1) ? ". " : StringOp.sect) + numpart[ind];
                        }
                    }

                    headings[i].SectNo = pA;
                }

                // Replaces the document's list with a new list in the same order, holding the
                // rebuilt or reused Heading objects.
                LastDoc.headings = new List<Heading>(headings);
                return 0;
            }
        }

        /// <summary>
        /// The picture payload: a bitmap plus the Name and Aciklama strings and two layout numbers.
        /// </summary>
        [Serializable]
        public class PictInfo
        {
            public string Name;//Figure No
            public string Aciklama;//Açıklama
            /// <summary>
            /// Held by reference, not copied.
            /// </summary>
            public Bitmap Bitmap;
            /// <summary>
            /// The scale factor given at construction; AdditionalPosY starts at 0.
            /// </summary>
            public float SizeMultip;
            public float AdditionalPosY;

            public PictInfo(string Name, Bitmap Bitmap, float SizeMultip)
            {
                this.Name = Name;
                this.Bitmap = Bitmap;
                this.SizeMultip = SizeMultip;
                this.AdditionalPosY = 0;
            }
        }

        /// <summary>
        /// Places b1 and b2 side by side with aralik pixels between them, each centred vertically,
        /// and paints a narrow band in the gap when aralik &gt; 0. The width is b1.Width + b2.Width
        /// + aralik and the height is the larger of the two, truncated to int. For 100×50 and 80×70
        /// with aralik 4, the result is 184×70, with b1 at y 10 and b2 at x 104, y 0.
        /// </summary>
        public static Bitmap UnitePicture(Bitmap b1, Bitmap b2, float aralik)
        {
            float wd = b1.Width + b2.Width + aralik;
            float hg = Math.Max(b1.Height, b2.Height);
            Bitmap bb = new Bitmap((int)wd, (int)(hg));
            float f1 = 0;
            float f3 = 0;
            int denicn2 = 0, denicn1 = 0;
            // Parallel.Invoke may run the two lambdas at the same time; each measures its image's
            // brightness and draws it into the shared bb at its own position.
            Parallel.Invoke(
                () =>
                {
                    f1 = FBG.Brightness(b1, 0, b1.Height - 1, 3);
                    denicn1 = FBG.DrawImage(bb, b1, 0, (int)((hg - b1.Height) / 2));
                },
                () =>
                {
                    f3 = FBG.Brightness(b2, 0, b2.Height - 1, 3);
                    denicn2 = FBG.DrawImage(bb, b2, (int)(wd - b2.Width), (int)((hg - b2.Height) / 2));
                }
                );
            if (aralik > 0)
            {
                // res is 0.5 plus the brightness difference f3 − f1, and sets the band's first two
                // color bytes to 255·res and 255·(1 − res). Equal brightness gives about 127 for
                // each.
                float res = (f3 - f1) + 0.5f;
                // The band spans x from b1.Width + (aralik − 1)/2 to b1.Width + (aralik + 1)/2,
                // truncated, over the full height. For a width of 100 and aralik 4 that is 101 to
                // 102.
                int denicn = FBG.FillBoxC(bb, (int)(b1.Width + (aralik - 1) / 2), 0, (int)(b1.Width + (aralik + 1) / 2), bb.Height - 1, (byte)(255 * res), (byte)(255 * (1 - res)), 0);
            }
            return bb;
        }
        /// <summary>
        /// Crops bb vertically to the rows FBG finds, keeping the full width and passing offset to
        /// Misc.TrimImage. FBG.ClearTopRows runs first. Which row search follows depends on whether
        /// it returned -1 and on the height of the first span found; a span under 50 rows on the
        /// second try throws.
        /// </summary>
        public static Bitmap TrimPicture(Bitmap bb, int offset = 0)
        {
            int clex = FBG.ClearTopRows(bb);//X en az bir pixeli olan büyük beyaz boşluk yukardan kırpıldı
            int col1, row1, row2;
            Rectangle? ret;
            if (clex == -1)
            {
                ret = FBG.IsColor(bb, false, out col1, out row1, out row2);//Beyaz. Geri kalAn Kenar boşluğu bulundu.
            }
            else
            {
                ret = FBG.IsColor(bb, true, out col1, out row1, out row2);//Beyaz. Geri kalAn Kenar boşluğu bulundu.
                if (row2 - row1 >= 50)//Beyaz
                {
                    ret = FBG.IsColor(bb, false, out row1, out row2);//X
                }
                else
                {
                    ret = FBG.IsColor(bb, false, out col1, out row1, out row2);//X
                    if (row2 - row1 < 50) throw new Exception(nameof(ex.ASDDAFZHLERb));
                }
            }

            // Only row1 and row2 from the chosen search define the crop; the rectangle starts at
            // row1 and runs for row2 − row1 rows.
            return Misc.TrimImage(bb, new Rectangle(0, row1, bb.Width, row2 - row1), offset);
        }

        [Serializable]
        public partial class DrawBase
        {
            /// <summary>
            /// Shared by every DrawBase. When true, new shapes go to Entities. When false, lines,
            /// polylines, circles and single-line text go to DrawLast, while the line-splitting
            /// text overloads, images, equations and copies of Text, Image and EquationObj go to
            /// DrawFirst. Bounds, Lines and Rotate look only at Entities.
            /// </summary>
            public static bool AddToEnd = true;
            [Serializable]
            public enum BorderTypes { None, Single, Double }
            /// <summary>
            /// The main shape list; the bounds, line and rotate helpers here work on it.
            /// </summary>
            public List<DrawObject> Entities;

            public List<DrawObject> DrawLast;
            public List<DrawObject> DrawFirst;
            public byte AlignHor;
            public byte AddKoordY;
            public BorderTypes BorderType;
            /// <summary>
            /// The drawing scale, 1 unless OranAyarla computed another.
            /// </summary>
            public float CizOran;
            /// <summary>
            /// The hatch styles CreateBrush uses for FillStyle 4 and 5.
            /// </summary>
            public HatchStyle SPECIALFillStyle1, SPECIALFillStyle2;
            public string Aciklama;
            /// <summary>
            /// The sentinel -1, meaning no size limit.
            /// </summary>
            internal const float DisableCizimBoyut = -1;

            /// <summary>
            /// Starts at scale 1. When either limit is above -1, OranAyarla computes CizOran from
            /// the current Bounds before any shape exists. Four Reset-colored lines then outline
            /// (0,0) to (MaxWd, MaxHg), routed by AddToEnd. With the defaults, that outline runs to
            /// (-1, -1).
            /// </summary>
            public DrawBase(float MaxWd = DisableCizimBoyut, float MaxHg = DisableCizimBoyut)
            {
                CizOran = 1f;
                Entities = new List<DrawObject>();
                DrawLast = new List<DrawObject>();
                DrawFirst = new List<DrawObject>();
                if (MaxWd > DisableCizimBoyut || MaxHg > DisableCizimBoyut)
                    OranAyarla(MaxWd, MaxHg);
                DrawObject drw;

                drw = AddLine(0, 0, (double)MaxWd, 0);
                drw.Color = (byte)DrawinColors.@byte.Reset;

                drw = AddLine((double)MaxWd, 0, (double)MaxWd, (double)MaxHg);
                drw.Color = (byte)DrawinColors.@byte.Reset;

                drw = AddLine((double)MaxWd, (double)MaxHg, 0, (double)MaxHg);
                drw.Color = (byte)DrawinColors.@byte.Reset;

                drw = AddLine(0, (double)MaxHg, 0, 0);
                drw.Color = (byte)DrawinColors.@byte.Reset;
            }

            /// <summary>
            /// Appends d2's Entities to d1 and returns d1 itself, so d1 is changed. d2's DrawFirst
            /// and DrawLast lists are not carried over.
            /// </summary>
            public static DrawBase operator +(DrawBase d1, DrawBase d2)
            {
                var z = d1; z.Entities.AddArray(d2.Entities);
                return z;
            }

            public Vec2f[] Bounds(Graphics g)
            {
                return Bounds(0, Entities.Count);
            }

            public Vec2f[] Bounds()
            {
                return Bounds(0, Entities.Count);
            }

            public Vec2f[] Bounds(int FromEnt)
            {
                return Bounds(FromEnt, Entities.Count);
            }

            /// <summary>
            /// Returns the smallest first corner and largest second corner over entities from
            /// FromEnt up to, but not including, ToEntity. A null Bounds is skipped. An empty range
            /// returns (MaxValue, MaxValue) and (MinValue, MinValue).
            /// </summary>
            public Vec2f[] Bounds(int FromEnt, int ToEntity)
            {
                float x1 = float.MaxValue, y1 = float.MaxValue, x2 = float.MinValue, y2 = float.MinValue;
                for (int i = FromEnt; i < ToEntity; i++)
                {
                    Vec2f[] vc;
                    if (Entities[i] is Text txt) vc = txt.Bounds(); else vc = Entities[i].Bounds();
                    if (vc == null) continue;
                    x1 = Math.Min(x1, vc[0].X);
                    x2 = Math.Max(x2, vc[1].X);
                    y1 = Math.Min(y1, vc[0].Y);
                    y2 = Math.Max(y2, vc[1].Y);
                }
                return new Vec2f[] { new Vec2f(x1, y1), new Vec2f(x2, y2) };//x1,y1,x2,y2
            }

            /// <summary>
            /// Stores the scale that fits the current Bounds into the limits.
            /// </summary>
            public void OranAyarla(float MaxWidth, float MaxHeight)
            {
                CizOran = OranAyarla(MaxWidth, MaxHeight, Bounds());
            }

            /// <summary>
            /// A zero width limit fits the height only, and a zero height limit the width only;
            /// otherwise the smaller ratio wins. A 200×100 drawing in 50×50 gives min(0.25, 0.5) =
            /// 0.25. A flat drawing divides by zero and yields Infinity or NaN rather than
            /// throwing.
            /// </summary>
            public static float OranAyarla(float MaxWidth, float MaxHeight, Vec2f[] CizimBnds)
            {
                float oran;
                float odaWidth = CizimBnds[1].X - CizimBnds[0].X;
                if(MaxWidth == 0)//Genişlik hesaplanmak zorunda!!
                    oran = MaxHeight / (CizimBnds[1].Y - CizimBnds[0].Y);
                else if (MaxHeight == 0)//Yükseklik hesaplanmak zorunda!!
                    oran = MaxWidth / odaWidth;
                else
                {
                    oran = Math.Min(MaxWidth / odaWidth, MaxHeight / (CizimBnds[1].Y - CizimBnds[0].Y));
                }
                return oran;
            }

            /// <summary>
            /// Returns only the Line entities from Entities, in order; polylines are not included.
            /// </summary>
            public List<Line> Lines()
            {
                List<Line> ret = new List<Line>();
                for (int i = 0; i < Entities.Count; i++) if (Entities[i] is Line l) ret.Add(l);
                return ret;
            }

            /// <summary>
            /// Every Add* shape method creates the shape, routes it by AddToEnd and returns it, so
            /// the caller can set color or style afterwards.
            /// </summary>
            public Line AddLine(float p1X, float p1Y, float p2X, float p2Y)
            {
                Line l = new Line(p1X, p1Y, p2X, p2Y);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            /// <summary>
            /// The double overload narrows the coordinates to float.
            /// </summary>
            public Line AddLine(double p1X, double p1Y, double p2X, double p2Y)
            {
                Line l = new Line((float)p1X, (float)p1Y, (float)p2X, (float)p2Y);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Line AddLine(Vec2f p1, Vec2f p2)
            {
                Line l = new Line(p1.X, p1.Y, p2.X, p2.Y);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Line AddLine(Vec2 p1, Vec2 p2)
            {
                Line l = new Line((float)p1.X, (float)p1.Y, (float)p2.X, (float)p2.Y);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            /// <summary>
            /// The center and radius are narrowed to float.
            /// </summary>
            public Circle AddCircle(Vec2 cent, double rad)
            {
                Circle l = new Circle((float)cent.X, (float)cent.Y, (float)rad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Circle AddCircle(Vec2f cent, float rad)
            {
                Circle l = new Circle(cent.X, cent.Y, rad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Circle AddCircle(double cX, double cY, double rad)
            {
                Circle l = new Circle((float)cX, (float)cY, (float)rad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Circle AddCircle(float cX, float cY, float rad)
            {
                Circle l = new Circle(cX, cY, rad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            /// <summary>
            /// Builds a polyline of ten vertices. It starts at Pnt1, then places zigzag points at
            /// w, 3w, 4w, 5w, 7w, 8w and 9w along the unit direction, with z1 or z2 side offsets
            /// from l2x.KOORD. A point w back from Pnt2 and then Pnt2 close it. The zigzag occupies
            /// about the first 9w of the segment, whatever its length. Equal points give r = 0 and
            /// NaN coordinates.
            /// </summary>
            public PoliLine AddZigZag(double Pnt1x, double Pnt1y, double Pnt2x, double Pnt2y, float w)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);

                double l2x = Pnt2x - Pnt1x;
                double l2y = Pnt2y - Pnt1y;
                double r = Math.Sqrt(l2x * l2x + l2y * l2y);
                l2x /= r;
                l2y /= r;
                double[] z1 = l2x.KOORD(-l2y, w);
                double[] z2 = l2x.KOORD(l2y, w);
                l.Append(
                    (float)Pnt1x, (float)Pnt1y,
                    (float)(Pnt1x + (l2x + z1[0]) * w), (float)(Pnt1y + (l2y + z1[1]) * w),
                    (float)(Pnt1x + (l2x + z2[0]) * w * 3), (float)(Pnt1y + (l2y + z2[1]) * w * 3),
                    (float)(Pnt1x + l2x * w * 4), (float)(Pnt1y + l2y * w * 4),
                    (float)(Pnt1x + (l2x + z1[0]) * w * 5), (float)(Pnt1y + (l2y + z1[1]) * w * 5),
                    (float)(Pnt1x + (l2x + z2[0]) * w * 7), (float)(Pnt1y + (l2y + z2[1]) * w * 7),
                    (float)(Pnt1x + l2x * w * 8), (float)(Pnt1y + l2y * w * 8),
                    (float)(Pnt1x + (l2x + z1[0]) * w * 9), (float)(Pnt1y + (l2y + z1[1]) * w * 9),
                    (float)(Pnt2x - (l2x + z2[0]) * w), (float)(Pnt2y - (l2y + z2[1]) * w),
                    (float)Pnt2x, (float)Pnt2y);
                return l;
            }

            /// <summary>
            /// Uses the same vertex layout as the double overload, from Vec2 inputs.
            /// </summary>
            public PoliLine AddZigZag(Vec2 Pnt1, Vec2 Pnt2, float w)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);

                double l2x = (Pnt2 - Pnt1).X;
                double l2y = (Pnt2 - Pnt1).Y;
                double r = Math.Sqrt(l2x * l2x + l2y * l2y);
                l2x /= r;
                l2y /= r;
                double[] z1 = l2x.KOORD(-l2y, w);
                double[] z2 = l2x.KOORD(l2y, w);
                l.Append(
                    (float)Pnt1.X, (float)Pnt1.Y,
                    (float)(Pnt1.X + (l2x + z1[0]) * w), (float)(Pnt1.Y + (l2y + z1[1]) * w),
                    (float)(Pnt1.X + (l2x + z2[0]) * w * 3), (float)(Pnt1.Y + (l2y + z2[1]) * w * 3),
                    (float)(Pnt1.X + l2x * w * 4), (float)(Pnt1.Y + l2y * w * 4),
                    (float)(Pnt1.X + (l2x + z1[0]) * w * 5), (float)(Pnt1.Y + (l2y + z1[1]) * w * 5),
                    (float)(Pnt1.X + (l2x + z2[0]) * w * 7), (float)(Pnt1.Y + (l2y + z2[1]) * w * 7),
                    (float)(Pnt1.X + l2x * w * 8), (float)(Pnt1.Y + l2y * w * 8),
                    (float)(Pnt1.X + (l2x + z1[0]) * w * 9), (float)(Pnt1.Y + (l2y + z1[1]) * w * 9),
                    (float)(Pnt2.X - (l2x + z2[0]) * w), (float)(Pnt2.Y - (l2y + z2[1]) * w),
                    (float)Pnt2.X, (float)Pnt2.Y);
                return l;
            }

            /// <summary>
            /// Uses the same layout from Vec2f inputs.
            /// </summary>
            public PoliLine AddZigZag(Vec2f Pnt1, Vec2f Pnt2, float w)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);

                double l2x = (Pnt2 - Pnt1).X;
                double l2y = (Pnt2 - Pnt1).Y;
                double r = Math.Sqrt(l2x * l2x + l2y * l2y);
                l2x /= r;
                l2y /= r;
                double[] z1 = l2x.KOORD(-l2y, w);
                double[] z2 = l2x.KOORD(l2y, w);
                l.Append(
                    (float)Pnt1.X, (float)Pnt1.Y,
                    (float)(Pnt1.X + (l2x + z1[0]) * w), (float)(Pnt1.Y + (l2y + z1[1]) * w),
                    (float)(Pnt1.X + (l2x + z2[0]) * w * 3), (float)(Pnt1.Y + (l2y + z2[1]) * w * 3),
                    (float)(Pnt1.X + l2x * w * 4), (float)(Pnt1.Y + l2y * w * 4),
                    (float)(Pnt1.X + (l2x + z1[0]) * w * 5), (float)(Pnt1.Y + (l2y + z1[1]) * w * 5),
                    (float)(Pnt1.X + (l2x + z2[0]) * w * 7), (float)(Pnt1.Y + (l2y + z2[1]) * w * 7),
                    (float)(Pnt1.X + l2x * w * 8), (float)(Pnt1.Y + l2y * w * 8),
                    (float)(Pnt1.X + (l2x + z1[0]) * w * 9), (float)(Pnt1.Y + (l2y + z1[1]) * w * 9),
                    (float)(Pnt2.X - (l2x + z2[0]) * w), (float)(Pnt2.Y - (l2y + z2[1]) * w),
                    (float)Pnt2.X, (float)Pnt2.Y);
                return l;
            }

            /// <summary>
            /// Places four corners around Center: half of w along DirXNorm and half of h along its
            /// 90-degree turn, forming an open four-point polyline. The offsets scale with
            /// DirXNorm's length, so w and h are taken as given only for a unit vector.
            /// </summary>
            public PoliLine AddRectange(Vec2 Center, Vec2 DirXNorm, double w, double h)
            {
                return AddPoliLine(false,
                    Center + DirXNorm * (w / 2) - DirXNorm.R90DegVec * (h / 2),
                    Center - DirXNorm * (w / 2) - DirXNorm.R90DegVec * (h / 2),
                    Center - DirXNorm * (w / 2) + DirXNorm.R90DegVec * (h / 2),
                    Center + DirXNorm * (w / 2) + DirXNorm.R90DegVec * (h / 2));
            }

            /// <summary>
            /// Builds a band of width w around the segment Pnt1–Pnt2, where del is the normalized
            /// perpendicular times w/2. For (0,0) to (10,0) with w 2, the corners are (0,-1),
            /// (0,1), (10,1), (10,-1).
            /// </summary>
            public PoliLine AddRectange(Vec2f Pnt1, Vec2f Pnt2, float w)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                Vec2f del = Pnt2 - Pnt1;
                del = new Vec2f(-del.Y, del.X);
                del.Normalize();
                del *= w / 2;
                l.Append(
                    Pnt1.X - del.X, Pnt1.Y - del.Y,
                    Pnt1.X + del.X, Pnt1.Y + del.Y,
                    Pnt2.X + del.X, Pnt2.Y + del.Y,
                    Pnt2.X - del.X, Pnt2.Y - del.Y);
                return l;
            }

            /// <summary>
            /// Builds the same band from Vec2 inputs, appending one corner at a time.
            /// </summary>
            public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2, double w)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                Vec2 del = Pnt2 - Pnt1;
                del = new Vec2(-del.Y, del.X);
                del.Normalize();
                del *= w / 2;
                l.Append(Pnt1.X - del.X, Pnt1.Y - del.Y);
                l.Append(Pnt1.X + del.X, Pnt1.Y + del.Y);
                l.Append(Pnt2.X + del.X, Pnt2.Y + del.Y);
                l.Append(Pnt2.X - del.X, Pnt2.Y - del.Y);
                return l;
            }

            /// <summary>
            /// Builds an axis-aligned rectangle from opposite corners, in the order Pnt1, (Pnt1.X,
            /// Pnt2.Y), Pnt2, (Pnt2.X, Pnt1.Y).
            /// </summary>
            public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(Pnt1.X, Pnt1.Y);
                l.Append(Pnt1.X, Pnt2.Y);
                l.Append(Pnt2.X, Pnt2.Y);
                l.Append(Pnt2.X, Pnt1.Y);
                return l;
            }

            public PoliLine AddRectange(Vec2f Pnt1, Vec2f Pnt2)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    Pnt1.X, Pnt1.Y,
                    Pnt1.X, Pnt2.Y,
                    Pnt2.X, Pnt2.Y,
                    Pnt2.X, Pnt1.Y);
                return l;
            }

            /// <summary>
            /// Uses the same corner order from four doubles.
            /// </summary>
            public PoliLine AddRectange(double x1, double y1, double x2, double y2)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)x1, (float)y1,
                    (float)x1, (float)y2,
                    (float)x2, (float)y2,
                    (float)x2, (float)y1);
                return l;
            }

            /// <summary>
            /// Draws the two diagonals of a Width-sided square around Center, with a (-99999,
            /// -99999) vertex between them, as the arrow builders also use.
            /// </summary>
            public PoliLine AddCross(Vec2 Center, double Width)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)(Center.X - Width / 2), (float)(Center.Y + Width / 2),
                    (float)(Center.X + Width / 2), (float)(Center.Y - Width / 2),
                    -99999, -99999,
                    (float)(Center.X + Width / 2), (float)(Center.Y + Width / 2),
                    (float)(Center.X - Width / 2), (float)(Center.Y - Width / 2));
                return l;
            }

            public PoliLine AddCross(Vec2f Center, float Width)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (Center.X - Width / 2), (Center.Y + Width / 2),
                    (Center.X + Width / 2), (Center.Y - Width / 2),
                    -99999, -99999,
                    (Center.X + Width / 2), (Center.Y + Width / 2),
                    (Center.X - Width / 2), (Center.Y - Width / 2));
                return l;
            }

            /// <summary>
            /// Steps RotateInRad / ParSa at a time. It emits two opening vertices, then ParSa − 1
            /// points at StartInRad + RotateInRad − i·step, then two closing vertices. OkUcu's sign
            /// picks which end is Arr1, and its size offsets the extra vertex at each end.
            /// RotateInRad π/2 with ParSa 3 gives a π/6 step and inner points at start + π/3 and
            /// start + π/6. ParSa must be positive.
            /// </summary>
            public PoliLine AddArc(Vec2 Cent, double R, double StartInRad, double RotateInRad, int ParSa, double OkUcu = 0)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);

                double increasedAngle = RotateInRad / ParSa;
                double[] Ext = StartInRad.KOORD(R);
                double[] End = (StartInRad + RotateInRad).KOORD(R);
                double[] Arr1 = (OkUcu < 0) ? Ext : End;
                double[] Arr2 = (OkUcu < 0) ? End : Ext;

                l.Append((float)(Arr1[0] + Cent.X), (float)(Arr1[1] + Cent.Y),
                    (float)(-(OkUcu * Math.Cos(increasedAngle) + Arr2[0]) + Cent.X), (float)(-(OkUcu * Math.Sin(increasedAngle) + Arr2[1]) + Cent.Y));
                for (int i = 1; i < ParSa; i++)
                {
                    double[] Koord = (StartInRad + RotateInRad - i * increasedAngle).KOORD(R);
                    l.Append((float)(Koord[0] + Cent.X), (float)(Koord[1] + Cent.Y));
                }

                l.Append((float)(Arr2[0] + Cent.X), (float)(Arr2[1] + Cent.Y),
                    (float)((OkUcu * Math.Cos(increasedAngle) + Arr1[0]) + Cent.X), (float)((OkUcu * Math.Sin(increasedAngle) + Arr1[1]) + Cent.Y));
                return l;
            }

            /// <summary>
            /// Uses the same construction with a Vec2f center.
            /// </summary>
            public PoliLine AddArc(Vec2f Cent, float R, double StartInRad, double RotateInRad, int ParSa, double OkUcu = 0)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);

                double increasedAngle = RotateInRad / ParSa;
                double[] Ext = StartInRad.KOORD(R);
                double[] End = (StartInRad + RotateInRad).KOORD(R);
                double[] Arr1 = (OkUcu < 0) ? Ext : End;
                double[] Arr2 = (OkUcu < 0) ? End : Ext;

                l.Append((float)(Arr1[0] + Cent.X), (float)(Arr1[1] + Cent.Y),
                    (float)(-(OkUcu * Math.Cos(increasedAngle) + Arr2[0]) + Cent.X), (float)(-(OkUcu * Math.Sin(increasedAngle) + Arr2[1]) + Cent.Y));
                for (int i = 1; i < ParSa; i++)
                {
                    double[] Koord = (StartInRad + RotateInRad - i * increasedAngle).KOORD(R);
                    l.Append((float)(Koord[0] + Cent.X), (float)(Koord[1] + Cent.Y));
                }

                l.Append((float)(Arr2[0] + Cent.X), (float)(Arr2[1] + Cent.Y),
                    (float)((OkUcu * Math.Cos(increasedAngle) + Arr1[0]) + Cent.X), (float)((OkUcu * Math.Sin(increasedAngle) + Arr1[1]) + Cent.Y));
                return l;
            }

            /// <summary>
            /// Draws the shaft from start to end, a (-99999, -99999) vertex, then the head: end +
            /// (d + p/2)·size, end, end + (d − p/2)·size, with d = start − end and p = (d.Y, −d.X).
            /// The head grows with the shaft, since d isn't normalized: start (10,0), end (0,0),
            /// size 0.2 give head points (2,-1) and (2,1). Close adds the first head offset again,
            /// applied at start: (12,-1).
            /// </summary>
            public PoliLine AddArrow(double StartX, double StartY, double EndX, double EndY, double EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)(StartX), (float)(StartY),
                    (float)(EndX), (float)(EndY),
                    -99999, -99999,
                    (float)(EndX + (StartX - EndX + (StartY - EndY) * 0.5) * EndArrSize), (float)(EndY + (StartY - EndY - (StartX - EndX) * 0.5) * EndArrSize),
                    (float)(EndX), (float)(EndY),
                    (float)(EndX + (StartX - EndX - (StartY - EndY) * 0.5) * EndArrSize), (float)(EndY + (StartY - EndY + (StartX - EndX) * 0.5) * EndArrSize));
                if (Close) l.Append((float)(StartX + (StartX - EndX + (StartY - EndY) * 0.5) * EndArrSize), (float)(StartY + (StartY - EndY - (StartX - EndX) * 0.5) * EndArrSize));
                return l;
            }

            /// <summary>
            /// Draws the same arrow from Vec2 points.
            /// </summary>
            public PoliLine AddArrow(Vec2 Start, Vec2 End, double EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)(Start.X), (float)(Start.Y),
                    (float)(End.X), (float)(End.Y),
                    -99999, -99999,
                    (float)(End.X + (Start.X - End.X + (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(End.Y + (Start.Y - End.Y - (Start.X - End.X) * 0.5) * EndArrSize),
                    (float)(End.X), (float)(End.Y),
                    (float)(End.X + (Start.X - End.X - (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(End.Y + (Start.Y - End.Y + (Start.X - End.X) * 0.5) * EndArrSize));
                if (Close) l.Append((float)(Start.X + (Start.X - End.X + (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(Start.Y + (Start.Y - End.Y - (Start.X - End.X) * 0.5) * EndArrSize));
                return l;
            }

            /// <summary>
            /// Draws the same arrow from Vec2f points.
            /// </summary>
            public PoliLine AddArrow(Vec2f Start, Vec2f End, float EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (Start.X), (Start.Y),
                    (End.X), (End.Y),
                    -99999, -99999,
                    (float)(End.X + (Start.X - End.X + (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(End.Y + (Start.Y - End.Y - (Start.X - End.X) * 0.5) * EndArrSize),
                    (float)(End.X), (float)(End.Y),
                    (float)(End.X + (Start.X - End.X - (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(End.Y + (Start.Y - End.Y + (Start.X - End.X) * 0.5) * EndArrSize));
                if (Close) l.Append((float)(Start.X + (Start.X - End.X + (Start.Y - End.Y) * 0.5) * EndArrSize), (float)(Start.Y + (Start.Y - End.Y - (Start.X - End.X) * 0.5) * EndArrSize));
                return l;
            }

            public PoliLine AddArrow2(double EndX, double EndY, double DeltaX, double DeltaY, double EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)(EndX - DeltaX), (float)(EndY - DeltaY),
                    (float)(EndX), (float)(EndY),
                    -99999, -99999,
                    (float)(EndX + ((DeltaX) + (DeltaY) * 0.5) * EndArrSize), (float)(EndY + ((DeltaY) - (DeltaX) * 0.5) * EndArrSize),
                    (float)(EndX), (float)(EndY),
                    (float)(EndX + ((DeltaX) - (DeltaY) * 0.5) * EndArrSize), (float)(EndY + ((DeltaY) + (DeltaX) * 0.5) * EndArrSize));
                if (Close) l.Append((float)(EndX - DeltaX + ((DeltaX) + (DeltaY) * 0.5) * EndArrSize), (float)(EndY - DeltaY + ((DeltaY) - (DeltaX) * 0.5) * EndArrSize));
                return l;
            }

            public PoliLine AddArrow2(Vec2 End, Vec2 Delta, double EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (float)(End.X - Delta.X), (float)(End.Y - Delta.Y),
                    (float)(End.X), (float)(End.Y),
                    -99999, -99999,
                    (float)(End.X + ((Delta.X) + (Delta.Y) * 0.5) * EndArrSize), (float)(End.Y + ((Delta.Y) - (Delta.X) * 0.5) * EndArrSize),
                    (float)(End.X), (float)(End.Y),
                    (float)(End.X + ((Delta.X) - (Delta.Y) * 0.5) * EndArrSize), (float)(End.Y + ((Delta.Y) + (Delta.X) * 0.5) * EndArrSize));
                if (Close) l.Append((float)(End.X - Delta.X + ((Delta.X) + (Delta.Y) * 0.5) * EndArrSize), (float)(End.Y - Delta.Y + ((Delta.Y) - (Delta.X) * 0.5) * EndArrSize));
                return l;
            }

            public PoliLine AddArrow2(Vec2f End, Vec2f Delta, float EndArrSize, bool Close)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                l.Append(
                    (End.X - Delta.X), (End.Y - Delta.Y),
                    (End.X), (End.Y),
                    -99999, -99999,
                    (End.X + ((Delta.X) + (Delta.Y) * 0.5f) * EndArrSize), (float)(End.Y + ((Delta.Y) - (Delta.X) * 0.5f) * EndArrSize),
                    (End.X), (End.Y),
                    (End.X + ((Delta.X) - (Delta.Y) * 0.5f) * EndArrSize), (float)(End.Y + ((Delta.Y) + (Delta.X) * 0.5f) * EndArrSize));
                if (Close) l.Append((float)(End.X - Delta.X + ((Delta.X) + (Delta.Y) * 0.5f) * EndArrSize), (float)(End.Y - Delta.Y + ((Delta.Y) - (Delta.X) * 0.5f) * EndArrSize));
                return l;
            }

            public PoliLine AddSpLine(int NoktaSa, params double[] Points)
            {
                PoliLine l = new PoliLine(false);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                if (Points.Length < 4) throw new Exception("AddSpLine ex.BFQ1QZMQXOZFgQ" + Points.Length);
                Vec2 D1 = new Vec2(Points[2] - Points[0], Points[3] - Points[1]);
                Vec2 K1 = new Vec2(Points[0], Points[1]);

                int LSayisi = Points.Length / 2 - 1;

                for (int i = 0; i < LSayisi - 1; i++)
                {
                    Vec2 D2 = new Vec2(Points[4 + i * 2] - Points[2 + i * 2], Points[5 + i * 2] - Points[3 + i * 2]);
                    Vec2 K2 = new Vec2(Points[2 + i * 2], Points[3 + i * 2]);

                    Vec2 K2New = K2 - D2 / 4L;
                    Vec2 K1New = K1 + D1 / 4L;
                    Vec2 D5 = (D2 / 4L - D1 / 4L) / NoktaSa;

                    for (int j = 0; j <= NoktaSa; j++)
                    {
                        Vec2 D3 = D1 * ((double)(NoktaSa - j) / NoktaSa) + D5 * j;
                        Vec2 D4 = D5 * (NoktaSa - j) + D2 * ((double)j / NoktaSa);
                        Vec2 D6 = D3 * ((double)(NoktaSa - j) / NoktaSa) + D4 * j / NoktaSa;
                        if (j == 0) l.Append((float)K1.X, (float)K1.Y);
                        l.Append((float)(K1New + D6).X, (float)(K1New + D6).Y);
                    }

                    D1 = D2;
                    K1 = K2;
                }

                l.Append(
                    (float)Points[Points.Length - 2], (float)Points[Points.Length - 1]);
                return l;
            }

            public PoliLine AddSpLine(Vec2f strt, Vec2f end, double thck, int AraKirim = 2)
            {
                PoliLine c = AddPoliLine(false, strt, new Vec2f((float)(end.X+thck), (float)(end.Y-thck)));
                c.AppendDelta(new Vec2((strt.X-end.X) / AraKirim, (strt.Y - end.Y) / AraKirim));
                c.AppendDelta(new Vec2(2 * (end.X - (strt.X / 2)), 2 * (end.Y - (strt.Y / 2))));
                c.AppendDelta(new Vec2((end.X - strt.X) / AraKirim, (end.Y - strt.Y) / AraKirim));
                return c;
            }

            public PoliLine AddSpLine(Vec2 strt, Vec2 end, double thck, int AraKirim = 2)
            {
                PoliLine c = AddPoliLine(false, strt + new Vec2(thck, -thck));
                c.AppendDelta(new Vec2((strt.X - end.X) / AraKirim, (strt.Y - end.Y) / AraKirim));
                c.AppendDelta(new Vec2(2 * (end.X - strt.X), 2 * (end.Y - strt.Y)));
                c.AppendDelta(new Vec2((end.X - strt.X) / AraKirim, (end.Y - strt.Y) / AraKirim));
                return c;
            }

            public PoliLine AddPoliLine(bool Closed)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public PoliLine AddPoliLine(bool Closed, params double[] kordXY)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                for (int i = 0; i < kordXY.Length; i += 2) l.Append((float)kordXY[i], (float)kordXY[i + 1]);
                return l;
            }

            public PoliLine AddPoliLine(bool Closed, params Vec2[] kord)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                for (int i = 0; i < kord.Length; i++) l.Append((float)kord[i].X, (float)kord[i].Y);
                return l;
            }

            public PoliLine AddPoliLine(bool Closed, params Vec2f[] kord)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                for (int i = 0; i < kord.Length; i++) l.Append(kord[i].X, kord[i].Y);
                return l;
            }

            public PoliLine AddPoliLine(IList<Vec2> koord, bool Closed)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                for (int i = 0; i < koord.Count; i++) l.Append((float)koord[i].X, (float)koord[i].Y);
                return l;
            }

            public PoliLine AddPoliLine(IList<Vec2f> koord, bool Closed)
            {
                PoliLine l = new PoliLine(Closed);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                for (int i = 0; i < koord.Count; i++) l.Append(koord[i].X, koord[i].Y);
                return l;
            }

            public Text AddText(Vec2f yer, string txt, float Hght)
            {
                if (txt is null) Console.WriteLine("AddText(Vec2f yer, string txt, float Hght)" + "\r\n" + "txt is null");
                var lns = txt.Split('\n');
                Text ret = null;
                for (int i = 0; i < lns.Length; i++)
                {
                    Text l = new Text(lns[i], yer.X, yer.Y - Hght * i, Hght, 0);
                    if (AddToEnd) Entities.Add(l);
                    else DrawFirst.Add(l);
                    if (ret == null) ret = l;
                }
                return ret;
            }

            public Text AddText(Vec2 yer, string txt, float Hght)
            {
                return AddText((float)yer.X, (float)yer.Y, txt, Hght);
            }

            public Text AddText(double X, double Y, string txt, float Hght)
            {
                return AddText((float)X, (float)Y, txt, Hght);
            }

            public Text AddText(float X, float Y, string txt, float Hght)
            {
                var lns = txt.Split('\n');
                Text ret = null;
                for (int i = 0; i < lns.Length; i++)
                {
                    Text l = new Text(lns[i], X, Y - Hght * i, Hght, 0);
                    if (AddToEnd) Entities.Add(l);
                    else DrawFirst.Add(l);
                    if (ret == null) ret = l;
                }
                return ret;
            }

            public List<Text> AddText(float X, float Y, float Hght, byte Flags, params string[] Satirlar)
            {
                List<Text> txts = new List<Text>();
                Text t;

                if ((Flags & 16) == 16) Hght *= 1.3f;
                if ((Flags & 1) == 1) AddText(X, Y += Hght * 0.95f, Satirlar[0], Hght).LeftAlign = false;
                else
                {
                    t = AddText(X, Y += Hght * 0.95f, Satirlar[0], Hght);
                    txts.Add(t);
                }
                for (int i = 1; i < Satirlar.Length; i++)
                {
                    if ((Flags & 2) == 2) AddText(X, Y += MathExt.R(Hght), Satirlar[i], Hght).LeftAlign = false;
                    else if ((Flags & 8) == 8) AddText(X, Y += MathExt.R(Hght), Satirlar[i], Hght).LeftAlign = false;
                    else if ((Flags & 1) == 1) AddText(X, Y += MathExt.R(Hght), Satirlar[i], Hght).LeftAlign = false;
                    else if ((Flags & 4) == 4) AddText(X, Y += MathExt.R(Hght), Satirlar[i], Hght).AllCenterAlign = true;
                    else
                    {
                        t = AddText(X, Y += MathExt.R(Hght), Satirlar[i], Hght);
                        txts.Add(t);
                    }
                }
                return txts;
            }

            public Text AddText(string txt, float X, float Y, float Hght)
            {
                Text l = new Text(txt, X, Y, Hght, 0);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Text AddText(string txt, float X, float Y, float Hght, float RotInRad)
            {
                Text l = new Text(txt, X, Y, Hght, RotInRad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Text AddText(string txt, Vec2f loc, float Hght, float RotInRad)
            {
                Text l = new Text(txt, loc.X, loc.Y, Hght, RotInRad);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Text AddText(string txt)
            {
                Text l = new Text(txt, 0, 0, 1f, 0);
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Text AddText(Vec2 loc, string txt, float Hght, Vec2 Dir, bool CorrectAngleAndLocation)
            {
                Text l = new Text(txt, (float)loc.X, (float)loc.Y, Hght, (float)Dir.Angle);
                if (CorrectAngleAndLocation)
                {
                    if (Dir.X < 0) l.RotInRad += MathExt.pi;
                    l.Move(new Vec2(0, -Hght / 2));
                }
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            public Text AddText(Vec2f loc, string txt, float Hght, Vec2f Dir, bool CorrectAngleAndLocation)
            {
                Text l = new Text(txt, loc.X, loc.Y, Hght, (float)Dir.Angle);
                if (CorrectAngleAndLocation)
                {
                    if (Dir.X < 0) l.RotInRad += MathExt.pi;
                    l.Move(new Vec2f(0, -Hght / 2));
                }
                if (AddToEnd) Entities.Add(l);
                else DrawLast.Add(l);
                return l;
            }

            /// <summary>
            /// BITMAP Image verir !!
            /// </summary>
            /// <param name="img"></param>
            /// <param name="X"></param>
            /// <param name="Y"></param>
            /// <returns></returns>
            public Image AddImage(Bitmap img, float X, float Y)
            {
                Image l = new Image(img, X, Y);
                if (AddToEnd) Entities.Add(l);
                else DrawFirst.Add(l);
                return l;
            }

            public EquationObj AddEquation(float X, float Y, float Wd, float Hg)
            {
                EquationObj l = new EquationObj(new Vec2f(X, Y), new Vec2f(Wd, Hg));
                if (AddToEnd) Entities.Add(l);
                else DrawFirst.Add(l);
                return l;
            }

            public EquationObj AddEquation(Vec2f merk, float Wd, float Hg)
            {
                EquationObj l = new EquationObj(merk, new Vec2f(Wd, Hg));
                if (AddToEnd) Entities.Add(l);
                else DrawFirst.Add(l);
                return l;
            }

            public void AddDim(string txt, double p1X, double p1Y, double p2X, double p2Y, double LX, double LY, float Hght)
            {
                Vec2f M = new Vec2f(((p1X + p2X) / 2), (((p1Y + p2Y) / 2)));
                Vec2f P1 = new Vec2f(p1X, p1Y);
                Vec2f P2 = new Vec2f(p2X, p2Y);
                Vec2f LocH = new Vec2f(LX, LY);
                AddDimension(txt, P1, P2, LocH, M, Hght, (float)((LocH - M).Dot(P1 - M) < 0 ? 0 : Math.PI), 1.5f * Hght);
            }

            public void AddDim(string txt, double p1X, double p1Y, double p2X, double p2Y, double uzak, float Hght)
            {
                Vec2f p1 = new Vec2f((float)p1X, (float)p1Y);
                Vec2f p2 = new Vec2f((float)p2X, (float)p2Y);
                Vec2f dX = new Vec2f((p2.X - p1.X), (p2.Y - p1.Y));
                float len = (float)Math.Sqrt(dX.X * dX.X + dX.Y * dX.Y);
                dX.X /= len;
                dX.Y /= len;
                Vec2f dY = new Vec2f(-dX.Y, dX.X);
                Vec2f M = new Vec2f((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                AddDimension(txt, p1, p2,
                    new Vec2f((float)(M.X + dY.X * uzak), (float)(M.Y + dY.Y * uzak)), M,
                    Hght, (float)Math.Atan2(dY.Y, dY.X), Math.Abs(1.5f * Hght));
            }

            public void AddDim(string txt, float p1X, float p1Y, float p2X, float p2Y, float uzak, float Hght)
            {
                Vec2f p1 = new Vec2f(p1X, p1Y);
                Vec2f p2 = new Vec2f(p2X, p2Y);
                Vec2f dX = new Vec2f((p2.X - p1.X), (p2.Y - p1.Y));
                float len = (float)Math.Sqrt(dX.X * dX.X + dX.Y * dX.Y);
                dX.X /= len;
                dX.Y /= len;
                Vec2f dY = new Vec2f(-dX.Y, dX.X);
                Vec2f M = new Vec2f((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                AddDimension(txt, p1, p2,
                    new Vec2f(M.X + dY.X * uzak, M.Y + dY.Y * uzak), M,
                    Hght, (float)Math.Atan2(dY.Y, dY.X), Math.Abs(1.5f * Hght));
            }

            public void AddDrawing(nDrawing.DrawingBase drw)
            {
                LinkInfo.VecGrp2Dxf.CopyDrawing(drw, this);
            }

            private void AddDimension(string txt, Vec2f p1, Vec2f p2, Vec2f Yer, Vec2f M, float Hght, float RotInRad, float Bosluk)
            {
                if (string.IsNullOrEmpty(txt)) return;
                Vec2f kay = Yer - M;
                AddLine(p1, p1 + kay);
                AddLine(p2, p2 + kay);
                AddLine(p1 + kay, p2 + kay);
                AddText(Yer, txt, Hght).AllCenterAlign = true;
            }

            public void Rotate(double RotInRad)
            {
                for (int i = 0; i < Entities.Count; i++)
                {
                    if (Entities[i] is PoliLine) Entities[i].Rotate(0f, 0f, (float)RotInRad);
                    else Entities[i].Rotate(0, 0, RotInRad);
                }
            }

            public void SkaleCizimiEkle(GerilmeRenkSec r, bool DegerVer)
            {
                CicekIMGBar cb = new CicekIMGBar(r.Data, r.iMin, r.iMax, r.LimitUst, 550, 30, DegerVer);
                if (r.LimitUst is double v)
                {
                    cb.SetLimit(v, v, r.Decimal.Value, false);
                    cb.UpdateTexts(null);
                }

                cb.DrawOn2D(this, 25, 25, CicekIMGBar.TypeDir.SolAlt2Saga, 20);

                double mp1 = cb.txtMaxC.Length * cb.HX1;
                double mp2 = cb.txtMinC.Length * cb.HX1;

                cb.DrawOn2D(this, 25, 25, CicekIMGBar.TypeDir.SolAlt2Saga, 20, 0, 0);

                if (r.LimitUst is double)
                {
                    AddText(0, Entities[Entities.Count - 0 - 2].Bounds()[1].Y + 10, r.LimitText(), 30);
                    AddText(25 + cb.SW1 / 2 - mp1, Entities[Entities.Count - 1 - 2].Bounds()[1].Y - 6, r.MaxText(), 16).Italic = true;
                    AddText(
                        (r.LimitUst is double) ? 25 + cb.SW1 / 2 - mp2 :
                        25 + cb.SW1 / 2 - mp2, Entities[Entities.Count - 2 - 2].Bounds()[1].Y - 6, r.MinText(), 16).Italic = true;
                }
                else
                {
                    AddText(25 + cb.SW1 / 2 + mp2, Entities[Entities.Count - 0 - 2].Bounds()[1].Y - 16, r.MaxText(), 16).Italic = true;
                    AddText(25 + cb.SW1 / 2 - mp2, Entities[Entities.Count - 1 - 2].Bounds()[1].Y - 16, r.MinText(), 16).Italic = true;
                }
            }

            [Serializable]
            public partial class DrawObject
            {
                [Serializable]
                public enum Types { Line, PolyLine, Circle, Text, Image, Equation }
                public virtual Types Type { get { return default; } }
                private const ushort PENWIDTH = 0b111;
                private const ushort LINETYPE = 0b11 << 3;
                private const ushort FILLSTYLE = 0b111 << 5;
                private const ushort TRANS100 = 0b1 << 8;
                private ushort ozellik;

                public byte Color
                {
                    get
                    {
                        if ((ozellik & TRANS100) != TRANS100) return RenkR;
                        return 0;
                    }
                    set
                    {
                        ozellik &= unchecked((ushort)~TRANS100);
                        RenkR = value;
                        RenkG = value;
                        RenkB = value;
                    }
                }

                public void SetColor(Color c, bool TransCol100 = false)
                {
                    ozellik &= unchecked((ushort)~TRANS100);
                    RenkR = c.R;
                    RenkG = c.G;
                    RenkB = c.B;
                    if (TransCol100) ozellik |= TRANS100;
                }

                private byte RenkR, RenkG, RenkB;

                public DrawinColors ColorDC
                {
                    get
                    {
                        return (DrawinColors.@byte)RenkR;
                    }
                    set
                    {
                        RenkR = (byte)value;
                        RenkG = (byte)value;
                        RenkB = (byte)value;
                        TransCol100 = false;
                    }
                }

                public int FillStyle
                {
                    get
                    {
                        return (ozellik & FILLSTYLE) >> 5;
                    }
                    set
                    {
                        ozellik = (ushort)((value << 5) + ozellik - (ozellik & FILLSTYLE));
                    }
                }

                public int LineType
                {
                    get
                    {
                        return (ozellik & LINETYPE) >> 3;
                    }
                    set
                    {
                        ozellik = (ushort)((value << 3) + ozellik - (ozellik & LINETYPE));
                    }
                }

                public int PenWidth
                {
                    get
                    {
                        return ozellik & PENWIDTH;
                    }
                    set
                    {
                        ozellik = (ushort)(value + ozellik - (ozellik & PENWIDTH));
                    }
                }

                private bool TransCol100
                {
                    get
                    {
                        return (ozellik & TRANS100) == TRANS100;
                    }
                    set
                    {
                        if (value) ozellik |= TRANS100;
                        else ozellik &= unchecked((ushort)~TRANS100);
                    }
                }

                internal Color GetColor()
                {
                    return !TransCol100
                                    ? ((DrawinColors.@byte)RenkR).ToColor()
                                    : System.Drawing.Color.FromArgb(RenkR, RenkG, RenkB);
                }

                internal Pen CreatePen()
                {
                    if (PenWidth == 0) return null;
                    Pen hhd = new Pen(GetColor(), PenWidth);
                    if (hhd.Width > 2.5f && ozellik.BetweenInc(2, 3 << 2)) hhd.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                    if (hhd.Width > 2.5f && ozellik.BetweenInc(2, 3 << 2)) hhd.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                    switch (LineType)
                    {
                        case 0:
                            break;
                        case 1: //Noktalı
                            hhd.DashPattern = new float[] { 6, 2 };
                            break;
                        case 2: //Çizgili daha ince
                            hhd.DashPattern = new float[] { 16, 5 };
                            break;
                        case 3: //Çizgili daha kalın
                            hhd.DashPattern = new float[] { 24, 4, 4, 3 };
                            break;
                        default:
                            throw new Exception(nameof(ex.AS3QODRE));
                    }
                    return hhd;
                }

                internal Brush CreateBrush(DrawBase b)
                {
                    if (FillStyle == 0) return null;

                    Brush shd;
                    switch (FillStyle)
                    {
                        case 1: shd = new SolidBrush(Misc.ConvertToColor(RenkR / 255f)); break;
                        case 2: shd = new SolidBrush(Misc.ConvertToColor(RenkG / 255f)); break;
                        case 3: shd = new SolidBrush(Misc.ConvertToColor(RenkB / 255f)); break;
                        case 4: shd = new HatchBrush(b.SPECIALFillStyle1, Misc.ConvertToColor(Misc.Averag(RenkR / 255f, RenkG / 255f, RenkB / 255f))); break;
                        case 5: shd = new HatchBrush(b.SPECIALFillStyle2, Misc.ConvertToColor(Misc.Averag(RenkR / 255f, RenkG / 255f, RenkB / 255f))); break;
                        default: throw new Exception(nameof(ex.SXJGTHM));
                    }
                    return shd;
                }

                public virtual Vec2f[] Bounds()
                {
                    return new Vec2f[] { new Vec2f(-10, -10), new Vec2f(10, 10) };
                }

                public virtual void Move(Vec2f Kayd)
                {
                }

                public virtual void Move(Vec2 Kayd)
                {
                    Move(Kayd.X, Kayd.Y);
                }

                public virtual void Move(double X, double Y)
                {
                }

                public virtual void Move(float X, float Y)
                {
                }

                public virtual DrawObject CopyTo(double X, double Y, DrawBase dbase)
                {
                    DrawObject obj = new DrawObject();
                    CopyTo(obj);
                    dbase.Entities.Add(obj);
                    obj.Move(X, Y);
                    return obj;
                }

                public virtual DrawObject CopyTo(float X, float Y, DrawBase dbase)
                {
                    DrawObject obj = new DrawObject();
                    CopyTo(obj);
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    obj.Move(X, Y);
                    return obj;
                }

                public virtual DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    DrawObject obj = new DrawObject();
                    CopyTo(obj);
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    obj.Move(X, Y);
                    return obj;
                }

                protected void CopyTo(DrawObject target)
                {
                    target.ozellik = this.ozellik;
                    target.RenkR = this.RenkR;
                    target.RenkG = this.RenkG;
                    target.RenkB = this.RenkB;
                }

                public virtual void Rotate(double X, double Y, double RotInRad)
                {
                    Vec2f unt = (new Vec2f(X, Y).Rotate(RotInRad, new Vec2(0, 0)));
                    Move(unt);
                }

                public virtual void Rotate(float X, float Y, float RotInRad)
                {
                    Vec2f unt = (new Vec2f(X, Y).Rotate(RotInRad, new Vec2(0, 0)));
                    Move(unt);
                }

                public virtual void Scale(float Oran)
                {

                }
            }

            [Serializable]
            public class Line : DrawObject
            {
                public override DrawObject.Types Type { get { return Types.Line; } }

                internal Line(float p1X, float p1Y, float p2X, float p2Y)
                {
                    Entities.Add(new Vec2f(p1X, p1Y));
                    Entities.Add(new Vec2f(p2X, p2Y));
                }

                public override Vec2f[] Bounds()
                {
                    Vec2f[] vc = new Vec2f[2];
                    Vec2f p1 = (Vec2f)Entities[0];
                    Vec2f p2 = (Vec2f)Entities[1];
                    vc[0] = new Vec2f(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
                    vc[1] = new Vec2f(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                    return vc;
                }

                public override void Move(Vec2f Kayd)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] += Kayd;
                }

                public override void Move(double X, double Y)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] += new Vec2f((float)X, (float)Y);
                }

                public override void Move(float X, float Y)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] += new Vec2f(X, Y);
                }

                public override void Rotate(double X, double Y, double RotInRad)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = ((Vec2f)Entities[i]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override void Rotate(float X, float Y, float RotInRad)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = ((Vec2f)Entities[i]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    var yy = new Line(0, 0, 0, 0);
                    yy.Entities[0] = (Vec2f)this.Entities[0] * Multip + new Vec2f(X, Y);
                    yy.Entities[1] = (Vec2f)this.Entities[1] * Multip + new Vec2f(X, Y);
                    CopyTo(yy);
                    if (AddToEnd) dbase.Entities.Add(yy);
                    else dbase.DrawLast.Add(yy);
                    return yy;
                }
            }

            [Serializable]
            public class PoliLine : DrawObject
            {
                public override DrawObject.Types Type { get { return Types.PolyLine; } }

                public byte Closed;

                internal PoliLine(bool Closed)
                {
                    this.Closed = Closed ? (byte)1 : (byte)0;
                }

                /// <summary>
                /// Son koordinatı ekliyor. (X, Y) 
                /// </summary>
                /// <param name="X"></param>
                /// <param name="Y"></param>
                public void Append(float X, float Y)
                {
                    Entities.Add(new Vec2f(X, Y));
                }

                /// <summary>
                /// Son koordinatı ekliyor. (X, Y) 
                /// </summary>
                /// <param name="X"></param>
                /// <param name="Y"></param>
                public void Append(double X, double Y)
                {
                    Entities.Add(new Vec2f((float)X, (float)Y));
                }

                /// <summary>
                /// Son koordinatı ekliyor. (X, Y) 
                /// </summary>
                /// <param name="val"></param>
                public void Append(Vec2f val)
                {
                    Entities.Add(val);
                }

                /// <summary>
                /// İlk koordinat olarak ekliyor. (X, Y) 
                /// </summary>
                /// <param name="val"></param>
                public void AppendToStart(Vec2f val)
                {
                    Entities.Insert(0, val);
                }

                /// <summary>
                /// Son koordinatları ekliyor. (X1,Y1), (X2,Y2), ...
                /// </summary>
                /// <param name="vals"></param>
                public void Append(params Vec2f[] vals)
                {
                    Entities.AddRange(vals);
                }

                /// <summary>
                /// Son koordinatları ekliyor. (X1,Y1), (X2,Y2), ...
                /// </summary>
                /// <param name="X_Y"></param>
                public void Append(params float[] X_Y)
                {
                    for (int i = 0; i < X_Y.Length; i += 2)
                        if (i + 1 < X_Y.Length)
                            Append(X_Y[i], X_Y[i + 1]);
                }

                /// <summary>
                /// Son koordinatı ekliyor. (X, Y) 
                /// </summary>
                /// <param name="val"></param>
                public void Append(Vec2 val)
                {
                    Entities.Add(new Vec2f((float)val.X, (float)val.Y));
                }

                /// <summary>
                /// Son koordinata göre val kadar fark noktası ekliyor. (X+val.X, Y+val.Y) 
                /// </summary>
                /// <param name="val"></param>
                public void AppendDelta(Vec2 val)
                {
                    Vec2f koord = (Vec2f)Entities[Entities.Count - 1];
                    Entities.Add(new Vec2f(koord.X + (float)val.X, koord.Y + (float)val.Y));
                }

                /// <summary>
                /// Son koordinata göre val kadat fark noktası ekliyor. (X+val.X, Y+val.Y) 
                /// </summary>
                /// <param name="val"></param>
                public void AppendDelta(Vec2f val)
                {
                    Vec2f koord = (Vec2f)Entities[Entities.Count - 1];
                    Entities.Add(new Vec2f(koord.X + (float)val.X, koord.Y + (float)val.Y));
                }

                /// <summary>
                /// Son koordinata göre val kadat fark noktası ekliyor. (X+val.X, Y+val.Y) 
                /// </summary>
                /// <param name="X"></param>
                /// <param name="Y"></param>
                public void AppendDelta(double X, double Y)
                {
                    Vec2f koord = (Vec2f)Entities[Entities.Count - 1];
                    Entities.Add(new Vec2f(koord.X + X, koord.Y + Y));
                }

                public Vec2f CenterPoints()
                {
                    if (Entities.Count == 0) return default;

                    double cx = 0, cy = 0;
                    double sum = 0;

                    for (int i = 1; i < Entities.Count; i++)
                    {
                        var p1 = (Vec2f)Entities[i - 1];
                        var p2 = (Vec2f)Entities[i];
                        double cross = p1.X * p2.Y - p1.Y * p2.X;
                        cx += (p1.X + p2.X) * cross;
                        cy += (p1.Y + p2.Y) * cross;
                        sum += cross;
                    }

                    if (sum == 0) return default;   // Tüm noktalar lineer grupta ise

                    sum *= 3.0;
                    return new Vec2f((float)(cx / sum), (float)(cy / sum));
                }

                public override Vec2f[] Bounds()
                {
                    float x1 = float.MaxValue, y1 = float.MaxValue, x2 = float.MinValue, y2 = float.MinValue;
                    for (int i = 0; i < Entities.Count; i++)
                    {
                        Vec2f vc = ((Vec2f)Entities[i]);
                        x1 = Math.Min(x1, vc.X);
                        x2 = Math.Max(x2, vc.X);
                        y1 = Math.Min(y1, vc.Y);
                        y2 = Math.Max(y2, vc.Y);
                    }
                    return new Vec2f[] { new Vec2f(x1, y1), new Vec2f(x2, y2) };
                }

                public Vec2f this[int No]
                {
                    get
                    {
                        return (Vec2f)Entities[No];
                    }
                }

                public Vec2f Last
                {
                    get
                    {
                        return (Vec2f)Entities[Entities.Count - 1];
                    }
                }

                public override void Move(double X, double Y)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = (Vec2f)Entities[i] + new Vec2f((float)X, (float)Y);
                }

                public override void Move(float X, float Y)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = (Vec2f)Entities[i] + new Vec2f(X, Y);
                }

                public override void Move(Vec2f Kayd)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = (Vec2f)Entities[i] + Kayd;
                }

                public override DrawObject CopyTo(double X, double Y, DrawBase dbase)
                {
                    PoliLine obj = new PoliLine(Closed == 1);
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    CopyTo(obj);
                    for (int i = 0; i < Entities.Count; i++) obj.Append(((Vec2f)Entities[i]) + new Vec2 (X, Y));
                    return obj;
                }

                public override DrawObject CopyTo(float X, float Y, DrawBase dbase)
                {
                    PoliLine obj = new PoliLine(Closed == 1);
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    CopyTo(obj);
                    for (int i = 0; i < Entities.Count; i++) obj.Append(((Vec2f)Entities[i]) + new Vec2f(X, Y));
                    return obj;
                }

                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    PoliLine obj = new PoliLine(Closed == 1);
                    CopyTo(obj);
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    for (int i = 0; i < Entities.Count; i++) obj.Append(((Vec2f)Entities[i]) * Multip + new Vec2f(X, Y));
                    return obj;
                }

                public override void Rotate(float CentX, float CentY, float AngInRad)
                {
                    Vec2f Cent = new Vec2f(CentX, CentY);
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = ((Vec2f)Entities[i] - new Vec2f(CentX, CentY)).Rotate(AngInRad) + Cent;
                }

                public override void Scale(float Oran)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] = ((Vec2f)Entities[i] - new Vec2f(0, 0)) * Oran;
                }

                public void ConvertToArrow(float OkGen)
                {
                    Entities.Add(Entities[Entities.Count - 2]);
                    Entities.Add(((((Vec2f)Entities[Entities.Count - 1]) - (Vec2f)Entities[Entities.Count - 2]).Normalize() * OkGen).Rotate(3 * Math.PI / 6) + (Vec2f)Entities[Entities.Count - 3]);
                    Entities.Add(Entities[Entities.Count - 5]);
                    Entities.Add(((((Vec2f)Entities[Entities.Count - 1]) - (Vec2f)Entities[Entities.Count - 2]).Normalize() * OkGen).Rotate(-3 * Math.PI / 6) + (Vec2f)Entities[Entities.Count - 6]);
                }

                public void Extrude(float thickness)
                {
                    var yLog = new List<string>();
                    if (Closed == 1)
                    {
                        Vec2f del = ((Vec2f)Entities[Entities.Count - 1] - (Vec2f)Entities[Entities.Count - 2]);
                        Vec2f delN = new Vec2f(-del.Y, del.X).Normalize() * thickness / 2;
                        Vec2f del2 = ((Vec2f)Entities[0] - (Vec2f)Entities[1]);
                        Vec2f delN2 = new Vec2f(-del2.Y, del2.X).Normalize() * thickness / 2;
                        for (int i = Entities.Count - 1; i >= 0; i--)
                        {
                            Vec2f del3 = ((Vec2f)Entities[i > 0 ? i - 1 : Entities.Count - 1] - (Vec2f)Entities[i]);
                            Vec2f delN3 = new Vec2f(-del3.Y, del3.X).Normalize() * thickness / 2;

                            Entities[i] = ((Vec2f)Entities[i] + delN3.Mean(delN));
                            delN = delN3;
                        }
                        if (DrawOP.DotProduct(((Vec2f)Entities[1] - (Vec2f)Entities[2]).Normalize(), (delN - delN2).Normalize()) < -0.99f) DrawOP.SilVeBitisikleriNVar11(Entities, 1, ref yLog);
                    }
                    else
                    {
                        Vec2f del = ((Vec2f)Entities[Entities.Count - 1] - (Vec2f)Entities[Entities.Count - 2]);
                        Vec2f delN = new Vec2f(-del.Y, del.X).Normalize() * thickness / 2;
                        Vec2f del2 = ((Vec2f)Entities[0] - (Vec2f)Entities[1]);
                        Vec2f delN2 = new Vec2f(-del2.Y, del2.X).Normalize() * thickness / 2;

                        Entities[0] = ((Vec2f)Entities[0]) + delN2;

                        for (int i = Entities.Count - 1; i > 0; i--)
                        {
                            Vec2f del3 = ((Vec2f)Entities[i - 1] - (Vec2f)Entities[i]);
                            Vec2f delN3 = new Vec2f(-del3.Y, del3.X).Normalize() * thickness / 2;

                            Entities[i] = ((Vec2f)Entities[i]) + delN3.Mean(delN);
                            delN = delN3;
                        }
                        if (DrawOP.DotProduct(((Vec2f)Entities[1] - (Vec2f)Entities[2]).Normalize(), (delN - delN2).Normalize()) > 0.99f) DrawOP.SilVeBitisikleriNVar11(Entities, 1, ref yLog);

                        Entities.Add(null);
                        for (int i = Entities.Count - 1; i > 1; i--)
                        {
                            Entities[i] = Entities[i - 1];
                        }
                        Entities[0] = ((Vec2f)Entities[0]) + delN2;
                    }
                }
            }

            [Serializable]
            public class Circle : DrawObject
            {
                public float rad;
                public override DrawObject.Types Type { get { return Types.Circle; } }

                internal Circle(float X, float Y, float r)
                {
                    Entities.Add(new Vec2f(X, Y));
                    rad = r;
                }

                public override Vec2f[] Bounds()
                {
                    Vec2f vc = (Vec2f)Entities[0];
                    return new Vec2f[]{new Vec2f (vc.X - rad, vc.Y - rad), new Vec2f (vc.X + rad, vc.Y + rad)};
                }

                public override DrawObject CopyTo(double X, double Y, DrawBase dbase)
                {
                    Circle obj;
                    CopyTo(obj = new Circle((float)(((Vec2f)Entities[0]).X + X), (float)(((Vec2f)Entities[0]).Y + Y), rad));
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    return obj;
                }

                public override DrawObject CopyTo(float X, float Y, DrawBase dbase)
                {
                    Circle obj;
                    CopyTo(obj = new Circle(((Vec2f)Entities[0]).X + X, ((Vec2f)Entities[0]).Y + Y, rad));
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    return obj;
                }

                /// <summary>
                /// Giriş olarak girilen X,Y,Multip parametreleri, kendi içerisindeki koordinatları çarpar ve 
                /// Bu sınıf tipinin OBJE olarak -> "dbase" nin Entity(dbase.Entity dizisi) dizisine X,Y ye göre ekler ve geri döner.
                /// </summary>
                /// <param name="X">Kordinat eklentisi</param>
                /// <param name="Y">Kordinat eklentisi</param>
                /// <param name="Multip">Kordinat çarpanı</param>
                /// <returns></returns>
                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    Circle obj;
                    CopyTo(obj = new Circle(((Vec2f)Entities[0]).X * Multip + X, ((Vec2f)Entities[0]).Y * Multip + Y, rad * Multip));
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawLast.Add(obj);
                    return obj;
                }

                public override void Move(Vec2f Kayd)
                {
                    for (int i = 0; i < Entities.Count; i++) Entities[i] += Kayd;
                }

                public override void Move(double X, double Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f((float)X, (float)Y);
                }

                public override void Move(float X, float Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f(X, Y);
                }

                public override void Rotate(double X, double Y, double RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override void Rotate(float X, float Y, float RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override void Scale(float Oran)
                {
                    Entities[0] = ((Vec2f)Entities[0]) * Oran;
                }
            }

            [Serializable]
            public partial class Text : DrawObject
            {
                public float RotInRad;
                public string txt;
                static string fntuse = "Calibri";
                public static string FontUse { get { return fntuse; } set { fntuse = value; } }
                private byte Ozellik;
                private float hght;
                public static float StandartFont = float.MinValue;
                private static Dictionary<float, Font> Fnts = new Dictionary<float, Font>();
                private static Dictionary<float, Font> FntsB = new Dictionary<float, Font>();
                private static Dictionary<float, Font> FntsI = new Dictionary<float, Font>();
                private static Dictionary<float, Font> FntsBI = new Dictionary<float, Font>();

                public float DrawingHeight
                {
                    get { return hght * 0.99f; }
                }

                public bool LeftAlign
                {
                    get { return (Ozellik & 1) != 1; }
                    set { Ozellik = (byte)((Ozellik & ~1) | ((!value) ? 1 : 0)); }
                }

                public bool TopAlign
                {
                    get { return (Ozellik & 2) != 2; }
                    set { Ozellik = (byte)((Ozellik & ~2) | ((!value) ? 2 : 0)); }
                }

                public bool Bold
                {
                    get { return (Ozellik & 4) == 4; }
                    set { Ozellik = (byte)(((Ozellik & ~4)) | ((value) ? 4 : 0)); }
                }

                public bool Italic
                {
                    get { return (Ozellik & 8) == 8; }
                    set { Ozellik = (byte)((Ozellik & ~8) | ((value) ? 8 : 0)); }
                }

                public bool AllCenterAlign
                {
                    get { return (Ozellik & 16) == 16; }
                    set { Ozellik = (byte)((Ozellik & ~16) | ((value) ? 16 : 0)); }
                }

                public override DrawObject.Types Type { get { return Types.Text; } }

                internal Text(string txt, float X, float Y, float Hght, float RotInRad)
                {
                    this.txt = txt;
                    Entities.Add(new Vec2f(X, Y));
                    this.hght = Hght;
                    this.RotInRad = RotInRad;
                    this.LeftAlign = true;
                }

                public void SetHeight(float NewHght)
                {
                    if (StandartFont / NewHght >= 2)
                    {
                        if (!Fnts.TryGetValue(StandartFont, out var std))
                        {
                            std = new Font(FontUse, StandartFont, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                            Fnts.Add(StandartFont, std);
                        }
                        if (!Fnts.TryGetValue(NewHght, out var lclnw))
                        {
                            lclnw = new Font(std.FontFamily, NewHght, FontStyle.Regular, std.Unit);
                            Fnts.Add(NewHght, lclnw);
                        }
                        hght = NewHght;
                    }
                    else hght = NewHght;
                }

                internal void CopyFrom(Text b)
                {
                    Entities[0] = (Vec2f)b.Entities[0];
                    this.txt = b.txt;
                    this.Ozellik = b.Ozellik;
                    this.hght = b.hght;
                    this.RotInRad = b.RotInRad;
                    this.hght = b.hght;

                    this.KLKTIPI = b.KLKTIPI;
                }

                internal Font GetFont(float b, SayfaOzellikleri c)
                {
                    if (KLKTIPI == Klktipi.Normal || KLKTIPI == Klktipi.Exponent)
                    {
                        if (Bold && Italic)
                        {
                            if (!FntsBI.TryGetValue(b, out var fnt))
                                FntsBI.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUse, b * 0.9f, true, FontStyle.Bold | FontStyle.Italic).Font);
                            return (FntsBI.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        if (Bold)
                        {
                            if (!FntsB.TryGetValue(b, out var fnt))
                                FntsB.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUse, b * 0.9f, true, FontStyle.Bold).Font);
                            return (FntsB.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        if (Italic)
                        {
                            if (!FntsI.TryGetValue(b, out var fnt))
                                FntsI.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUse, b * 0.9f, true, FontStyle.Italic).Font);
                            return (FntsI.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        return GetRegularFont(b);
                    }
                    else //Special
                    {
                        if (Bold && Italic)
                        {
                            if (!FntsBI.TryGetValue(b, out var fnt))
                                FntsBI.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUseSpec, b * 0.9f, true, FontStyle.Bold | FontStyle.Italic).Font);
                            return (FntsBI.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        if (Bold)
                        {
                            if (!FntsB.TryGetValue(b, out var fnt))
                                FntsB.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUseSpec, b * 0.9f, true, FontStyle.Bold).Font);
                            return (FntsB.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        if (Italic)
                        {
                            if (!FntsI.TryGetValue(b, out var fnt))
                                FntsI.TryAdd(b, TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUseSpec, b * 0.9f, true, FontStyle.Italic).Font);
                            return (FntsI.TryGetValue(b, out fnt)) ? fnt : GetRegularFont(b);
                        }
                        return GetRegularFont(b);
                    }
                }

                private Font GetRegularFont(float b) => Fnts.TryGetValue(b, out var fnt) ? fnt : TextDrawLenC.ToNewSize(SayfaOzellikleri.TextSizeFontUse, b * 0.9f).Font;

                public Vec2f WidthHeight()
                {
                    return new Vec2f(hght * txt.Length * DrawOP.LengtMeter(txt), hght);
                }

                public override Vec2f[] Bounds()
                {
                    Vec2f vc0 = (Vec2f)Entities[0];
                    Vec2f wh = WidthHeight();
                    return new Vec2f[] {vc0, new Vec2f (vc0.X + wh.X, vc0.Y - wh.Y).Rotate(RotInRad, (Vec2f)Entities[0])};
                }

                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    Text ret;
                    CopyTo(ret = new Text(txt, ((Vec2f)Entities[0]).X * Multip + X, ((Vec2f)Entities[0]).Y * Multip + Y, hght * Multip, RotInRad));
                    if (AddToEnd) dbase.Entities.Add(ret);
                    else dbase.DrawFirst.Add(ret);
                    return ret;
                }

                public override void Move(Vec2f Kayd)
                {
                    Entities[0] = (Vec2f)Entities[0] + Kayd;
                }

                public override void Move(double X, double Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f((float)X, (float)Y);
                }

                public override void Move(float X, float Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f(X, Y);
                }

                public override void Rotate(double X, double Y, double RotInRad)
                {
                    Vec2f ret = ((Vec2f)Entities[0]).Rotate(RotInRad, new Vec2f((float)X, (float)Y));
                    this.RotInRad += (float)RotInRad;
                    Entities[0] = ret;
                }
            }

            [Serializable]
            public class EquationObj : DrawObject
            {
                public EquationSystem.Main Equation;
                public override DrawObject.Types Type { get { return Types.Equation; } }

                public EquationObj(Vec2f Pnt, Vec2f WH)
                {
                    Entities.Add(Pnt);
                    Entities.Add(WH);
                    Equation = new EquationSystem.Main();
                }

                public override Vec2f[] Bounds()
                {
                    Vec2f vc0 = (Vec2f)Entities[0];
                    Vec2f wh = (Vec2f)Entities[1];
                    return new Vec2f[] { vc0, vc0 + wh };
                }

                public override DrawObject CopyTo(float X, float Y, DrawBase dbase)
                {
                    EquationObj obj;
                    CopyTo(obj = new EquationObj(((Vec2f)Entities[0]) + new Vec2f(X, Y), ((Vec2f)Entities[1])));
                    obj.Equation = Equation;
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawFirst.Add(obj);
                    return obj;
                }

                public override DrawObject CopyTo(double X, double Y, DrawBase dbase)
                {
                    EquationObj obj;
                    CopyTo(obj = new EquationObj(((Vec2f)Entities[0]) + new Vec2f((float)X, (float)Y), (Vec2f)Entities[1]));
                    obj.Equation = Equation;
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawFirst.Add(obj);
                    return obj;
                }

                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    EquationObj obj;
                    CopyTo(obj = new EquationObj(((Vec2f)Entities[0]) + new Vec2f(X, Y), ((Vec2f)Entities[1]) * Multip));
                    obj.Equation = Equation;
                    if (AddToEnd) dbase.Entities.Add(obj);
                    else dbase.DrawFirst.Add(obj);
                    return obj;
                }

                public override void Move(float X, float Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f(X, Y);
                }

                public override void Move(double X, double Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f((float)X, (float)Y);
                }

                public override void Move(Vec2f Kayd)
                {
                    Entities[0] = (Vec2f)Entities[0] + Kayd;
                }

                public override void Move(Vec2 Kayd)
                {
                    Entities[0] = (Vec2f)Entities[0] + (Vec2f)Kayd;
                }

                public override void Rotate(double X, double Y, double RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, X, Y);
                    Entities[1] = ((Vec2f)Entities[1]).Rotate(RotInRad, 0, 0);
                }

                public override void Rotate(float X, float Y, float RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, X, Y);
                    Entities[1] = ((Vec2f)Entities[1]).Rotate(RotInRad, 0, 0);
                }

                public override void Scale(float Oran)
                {
                    Entities[1] = ((Vec2f)Entities[1]) * Oran;
                }
            }

            public class Image : DrawObject
            {
                internal Bitmap Img;
                public override DrawObject.Types Type { get { return Types.Image; } }

                internal Image(Bitmap Img, float X, float Y)
                {
                    this.Img = Img;
                    Entities.Add(new Vec2f(X, Y));
                }

                public override Vec2f[] Bounds()
                {
                    Vec2f vc = (Vec2f)Entities[0];
                    return new Vec2f[]{vc, new Vec2f ((float)(vc.X + Img.Width), (float)(vc.Y + Img.Height))};
                }

                public override DrawObject CopyTo(float X, float Y, DrawBase dbase)
                {
                    Image ret;
                    CopyTo(ret = new Image(Img, ((Vec2f)Entities[0]).X + X, ((Vec2f)Entities[0]).Y + Y));
                    if (AddToEnd) dbase.Entities.Add(ret);
                    else dbase.DrawFirst.Add(ret);
                    return ret;
                }

                public override DrawObject CopyTo(double X, double Y, DrawBase dbase)
                {
                    Image ret;
                    CopyTo(ret = new Image(Img, (float)(((Vec2f)Entities[0]).X + X), (float)(((Vec2f)Entities[0]).Y + Y)));
                    if (AddToEnd) dbase.Entities.Add(ret);
                    else dbase.DrawFirst.Add(ret);
                    return ret;
                }

                public override DrawObject CopyTo(float X, float Y, float Multip, DrawBase dbase)
                {
                    Image ret;
                    CopyTo(ret = new Image(Img, ((Vec2f)Entities[0]).X * Multip + X, ((Vec2f)Entities[0]).Y * Multip + Y));
                    if (AddToEnd) dbase.Entities.Add(ret);
                    else dbase.DrawFirst.Add(ret);
                    return ret;
                }

                public override void Move(float X, float Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f(X, Y);
                }

                public override void Move(double X, double Y)
                {
                    Entities[0] = (Vec2f)Entities[0] + new Vec2f((float)X, (float)Y);
                }

                public override void Move(Vec2f Kayd)
                {
                    Entities[0] += Kayd;
                }

                public override void Move(Vec2 Kayd)
                {
                    Entities[0] = (Vec2f)((Vec2f)Entities[0] + Kayd);
                }

                public override void Rotate(double X, double Y, double RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override void Rotate(float X, float Y, float RotInRad)
                {
                    Entities[0] = ((Vec2f)Entities[0]).Rotate(RotInRad, new Vec2(X, Y));
                }

                public override void Scale(float Oran)
                {
                    Entities[0] = ((Vec2f)Entities[0]) * Oran;
                }
            }
        }

    }
}
