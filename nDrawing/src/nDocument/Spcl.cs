/*
 * Builds tagged report text and fills report tables, choosing Turkish or English text by
 * GnlSet.Quavivel. The static Spcl members hold fixed tag strings and wrap text in bold, italic,
 * underline, overline, colour, superscript and subscript tags; most pick the language at the
 * moment of the call, but _UND and _BLD switch to English only when their marker argument is a
 * boxed int 99. TableMacro keeps one DocObject.Table, set by a constructor, and writes headers in
 * one of two ways: AddHead puts a header row into the table at once, while AddHdBff only holds the
 * header text in BuffStr. Both record in BuyuklukBelirtStunNo every header position whose Buyuk is
 * not NOT. Cell values go straight to EkleStunlar through Add, or are collected by AddBf and
 * handed to Ekle together with the buffered headers by Buff2Table, so the buffering calls must
 * come before Buff2Table. SonSat, ReplaceLast and ConvLastRowToBold work on the row at RCount - 1.
 */
using Genel;
using System.Collections.Generic;

namespace nDocument
{
    /// <summary>
    /// Raporlanacak Dökmanlarda kullanılacak özel Sembor eklentileri
    /// </summary>
    public static partial class Spcl
    {
        /// <summary>
        /// Two table tab markers that differ only in their first character.
        /// </summary>
        public const string tabUnT = "^-|";
        public const string tabUnL = "<-|";

        /// <summary>
        /// Short ~ codes. Each must stay unique, except the deliberate overlap noted at
        /// imgAckIptal.
        /// </summary>
        public const string tabB = "~b";
        /// <summary>
        /// Each of these codes is two characters, a tilde and a letter, so a scan for the tilde
        /// finds tabB, tabM, tabMB, tabR, tabRB, imgAckIptal and Hint alike.
        /// </summary>
        public const string tabM = "~m";
        /// <summary>
        /// tabMB uses the letter w, so its text is not tabM's text with a b added; match it by its
        /// own string.
        /// </summary>
        public const string tabMB = "~w";

        public const string tabR = "~r";
        /// <summary>
        /// tabRB uses q, and like tabMB its text is not the tabR code with a b added.
        /// </summary>
        public const string tabRB = "~q";

        /// <summary>
        /// Bullet item: the same spacing tag as txtS3 followed by a marker and a space.
        /// </summary>
        public const string txtMadde = "<s3>► ";
        /// <summary>
        /// txtMadde begins with this same text, so a plain search for txtS3 in an output string
        /// also matches every bullet item.
        /// </summary>
        public const string txtS3 = "<s3>";
        /// <summary>
        /// The &lt;s&gt; tag is txtS5 and &lt;ss&gt; is txtS10, so the tag name alone does not give
        /// the width.
        /// </summary>
        public const string txtS5 = "<s>";
        /// <summary>
        /// Together with txtS3 these give three spacing tags, &lt;s3&gt;, &lt;s&gt; and &lt;ss&gt;,
        /// each a different string, so none is a prefix of another.
        /// </summary>
        public const string txtS10 = "<ss>";
        /// <summary>
        /// _BLD writes exactly this opening and closing pair around its text, so output from _BLD
        /// can be matched against txtB1 and txtB2.
        /// </summary>
        public const string txtB1 = "<b>";
        public const string txtB2 = "</b>";
        /// <summary>
        /// _ITL writes this pair around whichever of its two texts the language selects.
        /// </summary>
        public const string txtI1 = "<i>";
        public const string txtI2 = "</i>";
        /// <summary>
        /// _UND writes this pair in every overload, whichever text it picks.
        /// </summary>
        public const string txtU1 = "<u>";
        public const string txtU2 = "</u>";
        /// <summary>
        /// _OVR writes this pair around the chosen text.
        /// </summary>
        public const string txtO1 = "<o>";
        public const string txtO2 = "</o>";

        /// <summary>
        /// These caret and underscore tags differ in text from the &lt;sup&gt; and &lt;sub&gt; tags
        /// that _SUP and _SUB build, so each form has to be matched separately.
        /// </summary>
        public const string txtUST1 = "<^>";
        public const string txtUST2 = "</^>";
        /// <summary>
        /// Closing tags follow the same pattern as the other pairs here: a slash right after the
        /// opening angle bracket.
        /// </summary>
        public const string txtALT1 = "<_>";
        public const string txtALT2 = "</_>";

        /// <summary>
        /// Same text as tabR, so the two cannot be told apart in the output string.
        /// </summary>
        public const string imgAckIptal = "~r";
        /// <summary>
        /// Hint's ~h does not collide with any of the other tilde codes in this class.
        /// </summary>
        public const string Hint = "~h";

        /// <summary>
        /// Closing tag shared by every colour tag below, including those built by _COL.
        /// </summary>
        public const string cEND = "</c>";
        /// <summary>
        /// Each named colour tag spells its colour inside the tag, while _COL builds &lt;c followed
        /// by Col.NS(), so one fixed string cannot match both forms; all of them close with cEND.
        /// </summary>
        public const string cRED = "<cRED>";
        public const string cGREEN = "<cGREEN>";
        public const string cBLUE = "<cBLUE>";
        public const string cORANGE = "<cORANGE>";
        public const string cPURPLE = "<cPURPLE>";
        public const string cGRAY = "<cGRAY>";

        /// <summary>
        /// With one argument the text comes back unchanged in every language, so no English form is
        /// ever chosen here.
        /// </summary>
        static public string cl(string tr) { return tr; }
        /// <summary>
        /// Returns en for every language except TR, so any non-TR setting gets English.
        /// </summary>
        static public string cl(string tr, string en) { return GnlSet.Quavivel != eQuavivel.TR ? en : tr; }
        /// <summary>
        /// v is ignored here, and v and v0 in the next overload too. Only tr, en and the language
        /// setting decide the result.
        /// </summary>
        static public string cl(string tr, string en, object v) { return cl(tr, en); }
        /// <summary>
        /// Both extra objects are dropped, as in the three-argument form; TableMacro's first
        /// constructor reaches cl through this overload.
        /// </summary>
        static public string cl(string tr, string en, object v, object v0) { return cl(tr, en); }

        /// <summary>
        /// Acts as a guard around a string: with the language EN and EsGenel false,
        /// QuavivelKontrol("x") gives "x" and QuavivelKontrol("x", true) gives an empty string,
        /// while a third language throws before either result is built.
        /// </summary>
        static internal string QuavivelKontrol(string b, bool c = false)
        {
            // Throws when UstSub.EsGenel is true or when the language is neither TR nor EN.
            // Otherwise it returns b, or an empty string when c is true.
            if (UstSub.EsGenel == true || (GnlSet.Quavivel != eQuavivel.TR & GnlSet.Quavivel != eQuavivel.EN)) throw new Bir.Hata("Genel Hata 034");

            return !c ? b : string.Empty;
        }

        /// <summary>
        /// Word ve HTML için bu komut (sup) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUP(string superscript)
        {
            // The tag is added with no language switch or position attributes. The overloads
            // taking a Buyuk are the ones that vary the output.
            return "<sup>" + superscript + "</sup>";
        }

        /// <summary>
        /// Word ve HTML için bu komut (sup) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUP(string Normal, string superscript)
        {
            // Plain string concatenation, so a null Normal simply adds nothing in front of the
            // tag.
            return Normal + "<sup>" + superscript + "</sup>";
        }


        /// <summary>
        /// Word ve HTML için bu komut (sup) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUP(string Normal1, string superscript, string Normal2)
        {
            // Normal2 follows the closing tag and stays outside it: ("x", "2", "+1") gives
            // x<sup>2</sup>+1.
            return Normal1 + "<sup>" + superscript + "</sup>" + Normal2;
        }



        /// <summary>
        /// Word ve HTML için bu komut (sup) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUP(string Normal1, string superscript, float XX, Bir.Buyuk buy, Bir b = null)
        {
            // Starts from Normal1; every branch below only appends, so the plain text always leads
            // the result.
            string ret = Normal1;

            // The HTML form, or any call whose b is Bir.TestEdilenler, writes XX into both the X
            // and Y attributes. For example, ("m", "2", 1.5f, HTML) gives m<sup X="1.5"
            // Y="1.5">2</sup>. The float is converted with the current culture, so the decimal
            // separator follows the thread culture.
            if (buy == Bir.Buyuk.HTML || b == Bir.TestEdilenler)
                ret += "<sup X=\"" + XX + "\" Y=\"" + XX + "\">" + superscript + "</sup>";

            else if (buy == Bir.Buyuk.WORD)
                ret += "<sup>" + superscript + "</sup>";

            else if (buy == Bir.Buyuk.NOT)
                ret += superscript;

            // When buy is none of HTML, WORD or NOT and b is not TestEdilenler, only Normal1 comes
            // back and the superscript text is dropped.
            return ret;
        }


        /// <summary>
        /// Word ve HTML için bu komut (sup) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUP(string Normal1, string superscript, double XX, Bir.Buyuk buy, Bir b = null)
        {
            // Narrows the double to float before formatting, so the attribute text shows float
            // precision.
            return _SUP(Normal1, superscript, (float)XX, buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string subscript)
        {
            // Fixed tag pair with no label, language choice or output kind; the text goes in as
            // given.
            return "<sub>" + subscript + "</sub>";
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal, string subscript)
        {
            // Normal comes first and stays outside the tag, so ("H", "2") gives H<sub>2</sub>.
            return Normal + "<sub>" + subscript + "</sub>";
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal1, string subscript, string Normal2)
        {
            // Normal2 lands after the closing tag; for example ("x", "i", " + 1") gives
            // x<sub>i</sub> + 1.
            return Normal1 + "<sub>" + subscript + "</sub>" + Normal2;
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal, string NormalEN, string subscript, Vec2f XX, Bir.Buyuk buy, Bir b = null)
        {
            // Converts Vec2f to Vec2 and ends in the Vec2 overload, so all _SUB variants with a
            // position share one formatting path.
            return _SUB(Normal, NormalEN, subscript, new Vec2(XX.X, XX.Y), buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal, string NormalEN, string subscript, double XX, Bir.Buyuk buy, Bir b = null)
        {
            // Narrows to float and calls the float overload, which copies the value into a Vec2;
            // ("a", "b", "c", 1.5, HTML) therefore writes X="1.5" Y="1.5" after a or b, depending
            // on the language, with 1.5 formatted by the current culture.
            return _SUB(Normal, NormalEN, subscript, (float)XX, buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal, string NormalEN, string subscript, float XX, Bir.Buyuk buy, Bir b = null)
        {
            // Copies the single value into both components and continues to the two-label Vec2
            // overload, so ("a", "b", "c", 2f, HTML) ends with X and Y both 2.
            return _SUB(Normal, NormalEN, subscript, new Vec2(XX, XX), buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal, string subscript, float XX, Bir.Buyuk buy, Bir b = null)
        {
            // Both components get the same value, so X equals Y in the output.
            return _SUB(Normal, subscript, new Vec2f((float)XX, (float)XX), buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal1, string subscript, double XX, Bir.Buyuk buy, Bir b = null)
        {
            // Same route as the float form: the value is narrowed once to float, then passed on as
            // Vec2f and Vec2 to the label-choosing overload.
            return _SUB(Normal1, subscript, new Vec2f((float)XX, (float)XX), buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal1, string subscript, Vec2f XX, Bir.Buyuk buy, Bir b = null)
        {
            // Converts Vec2f to Vec2 and continues to the single-label Vec2 overload, which then
            // passes the label in both language slots.
            return _SUB(Normal1, subscript, new Vec2(XX.X, XX.Y), buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal1, string subscript, Vec2 XX, Bir.Buyuk buy, Bir b = null)
        {
            // The same text serves as the Turkish and English label.
            return _SUB(Normal1, Normal1, subscript, XX, buy, b);
        }

        /// <summary>
        /// Word ve HTML için bu komut (sub) komutuyla kullanimlidir.
        /// </summary>
        static public string _SUB(string Normal1, string Normal1EN, string subscript, Vec2 XX, Bir.Buyuk buy, Bir b = null)
        {
            // Unlike the _SUP overloads, this picks the label by language: Normal1 for TR,
            // Normal1EN otherwise. Overloads that take a single label pass it for both, so those
            // never switch.
            string ret = GnlSet.Quavivel == eQuavivel.TR ? Normal1 : Normal1EN;

            // X and Y come from the two vector components. A single float or double given higher
            // up is copied into both. Any Buyuk value other than HTML, WORD or NOT returns only
            // the label.
            if (buy == Bir.Buyuk.HTML || b == Bir.TestEdilenler)
                ret += "<sub X=\"" + XX.X + "\" Y=\"" + XX.Y + "\">" + subscript + "</sub>";

            else if (buy == Bir.Buyuk.WORD)
                ret += "<sub>" + subscript + "</sub>";

            else if (buy == Bir.Buyuk.NOT)
                ret += subscript;

            // With TR selected, ("A", "B", "1", new Vec2(3, 4), WORD) returns A<sub>1</sub>; the X
            // and Y values appear only in the HTML branch.
            return ret;
        }


        /// <summary>
        /// METNİN ALTINDA ÇİZGİ ÇEKMEK İÇİN (Bazı textBox, cmbBox, richTable vb. bileşenlerin Caption'unda kullanılabilir)
        /// </summary>
        static public string _UND(string underline)
        {
            // The same text serves both languages.
            return _UND(underline, underline);
        }

        /// <summary>
        /// Two-text form; it adds the marker 99, the value the three-argument overload needs before
        /// it can choose English.
        /// </summary>
        static public string _UND(string underline, string underlineEN)
        {
            // The literal 99 is boxed as an int here, which is exactly what the object.Equals test
            // in the next overload matches.
            return _UND(underline, underlineEN, 99);
        }

        static public string _UND(string underline, string underlineEN, object v)
        {
            // English text is used only when v is a boxed int equal to 99 and the language is not
            // TR. object.Equals compares type as well as value, so a long 99 or a double 99.0
            // falls back to the Turkish text. The two-argument overload passes 99, so plain calls
            // follow the language setting.
            return object.Equals(v, 99) && GnlSet.Quavivel != eQuavivel.TR ? "<u>" + underlineEN + "</u>" : "<u>" + underline + "</u>";
        }

        /// <summary>
        /// METNİN ÜZERİNE ÇİZGİ ÇEKMEK İÇİN (Bazı textBox, cmbBox, richTable vb. bileşenlerin Caption'unda kullanılabilir)
        /// </summary>
        static public string _OVR(string overline)
        {
            // Passes the same text twice, so the language switch in the next overload changes
            // nothing visible.
            return _OVR(overline, overline);
        }
        static public string _OVR(string overline, string overlineEN)
        {
            // Unlike _UND and _BLD, this switches to English on the language setting alone.
            return GnlSet.Quavivel != eQuavivel.TR ? "<o>" + overlineEN + "</o>" : "<o>" + overline + "</o>";
        }


        /// <summary>
        /// METNİ KALIN YAZDIRIR
        /// </summary>
        static public string _BLD(string bold)
        {
            // Same text for both languages, then through the chain that ends in the four-argument
            // form.
            return _BLD(bold, bold);
        }

        /// <summary>
        /// Supplies 99 so the chain can pick English when the language is not TR.
        /// </summary>
        static public string _BLD(string bold, string boldEN)
        {
            // The literal 99 is boxed as an int, matching the object.Equals test at the end of the
            // chain.
            return _BLD(bold, boldEN, 99);
        }

        /// <summary>
        /// Adds 99 as v0, which the four-argument form does not read; v is passed on unchanged, so
        /// any v other than a boxed int 99 keeps the Turkish text.
        /// </summary>
        static public string _BLD(string bold, string boldEN, object v)
        {
            // For example, _BLD("a", "b", 5) with EN selected returns <b>a</b>, because 5 is not
            // 99, while _BLD("a", "b") returns <b>b</b>.
            return _BLD(bold, boldEN, v, 99);
        }

        static public string _BLD(string bold, string boldEN, object v, object v0)
        {
            // Same rule as _UND: English only when v is a boxed int 99 and the language is not TR.
            // v0 is ignored.
            return object.Equals(v, 99) && GnlSet.Quavivel != eQuavivel.TR ? "<b>" + boldEN + "</b>" : "<b>" + bold + "</b>";
        }


        /// <summary>
        /// METNİ EĞİK YAZDIRIR
        /// </summary>
        static public string _ITL(string italic)
        {
            // Same text for both languages, so the result is <i>italic</i> in every language.
            return _ITL(italic, italic);
        }
        static public string _ITL(string italic, string italicEN)
        {
            // Switches on the language setting alone, like _OVR.
            return GnlSet.Quavivel != eQuavivel.TR ? "<i>" + italicEN + "</i>" : "<i>" + italic + "</i>";
        }


        /// <summary>
        /// One text for both languages; the colour is filled in by the next overload.
        /// </summary>
        static public string _COL(string kirmizi)
        {
            return _COL(kirmizi, kirmizi);
        }
        static public string _COL(string kirmizi, string kirmiziEN)
        {
            // Defaults the colour to Gnl.Renk.Kirmizi.
            return _COL(kirmizi, kirmiziEN, Gnl.Renk.Kirmizi);
        }

        /// <summary>
        /// METNİ RENKLİ YAZDIRIR
        /// </summary>
        static public string _COL(string renkli, byte Col)
        {
            // The same text serves both languages, and only the colour varies.
            return _COL(renkli, renkli, Col);
        }

        /// <summary>
        /// Example: with EN selected, _COL("a", "b", c) returns "&lt;c" + c.NS() +
        /// "&gt;b&lt;/c&gt;", and with TR it returns the same with a in place of b.
        /// </summary>
        static public string _COL(string renkli, string renkliEN, byte Col)
        {
            // The colour byte goes inside the opening tag as <c + Col.NS() + >. This builds a
            // different tag from the named cRED/cGREEN constants. The closing tag is always </c>,
            // matching cEND.
            string ret = GnlSet.Quavivel != eQuavivel.TR ? "<c" + Col.NS() + ">" + renkliEN : "<c" + Col.NS() + ">" + renkli;

            // Added after the language choice, so both branches end with the same closing tag.
            ret += "</c>";
            return ret;
        }

        /// <summary>
        /// Word rapor tablosunu oluşturur.
        /// </summary>
        public partial class TableMacro
        {
            /// <summary>
            /// Set by every constructor and used by every instance member; SonSat, ReplaceLast and
            /// ConvLastRowToBold all act on its last row.
            /// </summary>
            public DocObject.Table Table;

            // Bir sonraki satırın düzenlenmesi
            public Edit EditNext;

            /// <summary>
            /// Null until the first AddHdBff call; holds header texts already resolved to one
            /// language until Buff2Table passes them on.
            /// </summary>
            List<string> BuffStr;
            /// <summary>
            /// Null until the first AddBf call; gathers cell values in argument order across calls
            /// for Buff2Table.
            /// </summary>
            List<object> BuffObj;

            /// <summary>
            /// Başlık satırı
            /// </summary>
            int BaslikSira;

            /// <summary>
            /// BaslikBuyukluk adds zero-based positions here without repeats, but the constructors
            /// copy whatever the caller passes, duplicates included. Being public, outside code can
            /// also change it.
            /// </summary>
            public List<int> BuyuklukBelirtStunNo; //Area_To_Op2, Stün fonksiyonunda otomatik Büyüklük birim eklenmesi yapmak isteyen stünlar buraya eklerder
            /// <summary>
            /// When set, header column calculations choose the smallest unit.
            /// </summary>
            public bool SeperateHeadUnit;//Başlıktaki Stün hesaplamalarda en küçük Birim seçeneği seçilir.

            /// <summary>
            /// Sentinel values in double and float pairs (NA, EMP, UnL). Each pair is matched by
            /// value, so these numbers must not change.
            /// </summary>
            public const double NAd = 3.2685329724769376E+307;
            /// <summary>
            /// NAd lies far beyond float's range of about 3.4E+38, so casting NAd to float gives
            /// infinity rather than NAf; a value must be compared with the constant of its own
            /// type.
            /// </summary>
            public const float NAf = 6.186952E+37f;

            /// <summary>
            /// The EMP pair; EMPd sits below NAd and above UnLd, so the three double sentinels are
            /// distinct values.
            /// </summary>
            public const double EMPd = 2.765681745942024E+307;
            /// <summary>
            /// EMPf, like NAf, is within float range while its double partner is not, so the float
            /// and double forms are never equal to each other.
            /// </summary>
            public const float EMPf = 5.235113E+37f;

            /// <summary>
            /// UnLd, the smallest of the three double sentinels, is still far above float's
            /// maximum.
            /// </summary>
            public const double UnLd = 2.396924179816421E+307;
            /// <summary>
            /// UnLf differs from NAf and EMPf, so each float sentinel can be told apart by exact
            /// comparison.
            /// </summary>
            public const float UnLf = 4.537098E+37f;



            /// <summary>
            /// Static and writable, so a change affects every TableMacro.
            /// </summary>
            public static string BB = "_x_";

            /// <summary>
            /// Keyed by column number.
            /// </summary>
            public Dictionary<int, string> NextHeadBuyukGosterOverwrite;

            /// <summary>
            /// Builds the caption with doc.TableCaption and keeps the returned table; BuffStr and
            /// BuffObj stay null and BaslikSira stays 0 until headers are added.
            /// </summary>
            public TableMacro(DocBase doc, string AciklamaTR, string AciklamaEN, object v, object v0, Bir b = null, params int[] BuyuklukBelirtStunNo)
            {
                // The caption is chosen by the language and the value 18 is passed to
                // TableCaption. The same call appears in the other document-based constructors.
                Table = doc.TableCaption(cl(AciklamaTR, AciklamaEN, v, v0), 18);
                // Copies the params array, so later additions from BaslikBuyukluk do not write
                // into the caller's array. With no column numbers the list starts empty.
                this.BuyuklukBelirtStunNo = new List<int>(BuyuklukBelirtStunNo);
            }

            /// <summary>
            /// Forwards to the first constructor with v and b in its two object slots; cl ignores
            /// both, so the caption depends only on the two texts and the language.
            /// </summary>
            public TableMacro(DocBase doc, string AciklamaTR, string AciklamaEN, object v, Bir b = null, params int[] BuyuklukBelirtStunNo)
                : this(doc, AciklamaTR, AciklamaEN, v, b, null, BuyuklukBelirtStunNo)
            {
            }

            /// <summary>
            /// Same as the first constructor without the extra objects; the caption uses the
            /// two-text cl.
            /// </summary>
            public TableMacro(DocBase doc, string AciklamaTR, string AciklamaEN, Bir b = null, params int[] BuyuklukBelirtStunNo)
            {
                // 18 is passed to TableCaption, as in the other document-based constructors.
                Table = doc.TableCaption(cl(AciklamaTR, AciklamaEN), 18);
                // Each instance gets a new list, so two TableMacro objects never share their
                // column lists.
                this.BuyuklukBelirtStunNo = new List<int>(BuyuklukBelirtStunNo);
            }


            /// <summary>
            /// Single-text form; the caption is the same in every language.
            /// </summary>
            public TableMacro(DocBase doc, string Aciklama, Bir b = null, params int[] BuyuklukBelirtStunNo)
            {
                // One text serves both languages.
                Table = doc.TableCaption(cl(Aciklama, Aciklama), 18);
                // Same copy of the params array as in the other constructors.
                this.BuyuklukBelirtStunNo = new List<int>(BuyuklukBelirtStunNo);
            }

            /// <summary>
            /// Takes a table that already exists, so no caption is created and 18 plays no part.
            /// </summary>
            public TableMacro(DocObject.Table tab, Bir b = null, params int[] BuyuklukBelirtStunNo)
            {
                // Wraps an existing table instead of creating a captioned one.
                Table = tab;
                // Starts the column list from the params as the other constructors do; rows
                // already in tab are not touched here.
                this.BuyuklukBelirtStunNo = new List<int>(BuyuklukBelirtStunNo);
            }


            /// <summary>
            /// SONSATIRI DÖNDÜRÜR
            /// </summary>
            public string[] SonSat()
            {
                // Returns the last row's cell array. With no rows the index is -1.
                return Table.S[Table.RCount - 1];
            }

            #region SONSATIR DEĞİŞTİR
            /// <summary>
            /// One pair only: col0 is the column within the last row and str0 its new text.
            /// </summary>
            public void ReplaceLast(int col0, string str0)
            {
                // Each ReplaceLast overload packs its column/text pairs into HepReplc values, in
                // argument order, and hands them to the table in one call.
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0)
                    );
            }

            /// <summary>
            /// Two pairs, both sent in a single Table.ReplaceLast call in the order given.
            /// </summary>
            public void ReplaceLast(int col0, string str0, int col1, string str1)
            {
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0),
                    new DocObject.Table.HepReplc(col1, str1)
                    );
            }

            /// <summary>
            /// Three pairs, passed in the order they are written.
            /// </summary>
            public void ReplaceLast(int col0, string str0, int col1, string str1, int col2, string str2)
            {
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0),
                    new DocObject.Table.HepReplc(col1, str1),
                    new DocObject.Table.HepReplc(col2, str2)
                    );
            }

            /// <summary>
            /// Four pairs in one call.
            /// </summary>
            public void ReplaceLast(int col0, string str0, int col1, string str1, int col2, string str2, int col3, string str3)
            {
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0),
                    new DocObject.Table.HepReplc(col1, str1),
                    new DocObject.Table.HepReplc(col2, str2),
                    new DocObject.Table.HepReplc(col3, str3)
                    );
            }

            /// <summary>
            /// Five pairs in one call.
            /// </summary>
            public void ReplaceLast(int col0, string str0, int col1, string str1, int col2, string str2, int col3, string str3, int col4, string str4)
            {
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0),
                    new DocObject.Table.HepReplc(col1, str1),
                    new DocObject.Table.HepReplc(col2, str2),
                    new DocObject.Table.HepReplc(col3, str3),
                    new DocObject.Table.HepReplc(col4, str4)
                    );
            }

            /// <summary>
            /// Six pairs, the most any overload here takes; more edits need a second call.
            /// </summary>
            public void ReplaceLast(int col0, string str0, int col1, string str1, int col2, string str2, int col3, string str3, int col4, string str4, int col5, string str5)
            {
                Table.ReplaceLast(
                    new DocObject.Table.HepReplc(col0, str0),
                    new DocObject.Table.HepReplc(col1, str1),
                    new DocObject.Table.HepReplc(col2, str2),
                    new DocObject.Table.HepReplc(col3, str3),
                    new DocObject.Table.HepReplc(col4, str4),
                    new DocObject.Table.HepReplc(col5, str5)
                    );
            }
            #endregion

            #region 02 Başlık ve Tampon

            /// <summary>
            /// Hands over whatever the buffers hold when it runs, so AddHdBff and AddBf must be
            /// called first for their contents to be included.
            /// </summary>
            public void Buff2Table()
            {
                // Hands the buffered header strings and buffered objects to Ekle together. Either
                // may still be null if AddHdBff or AddBf was never called.
                Ekle(BuffStr, BuffObj);
            }


            /// <summary>
            /// Builds the same one-element arrays as AddHead, but keeps the text in BuffStr instead
            /// of writing a header row.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0)
            {
                #region 02 Transfer

                // A one-element array keeps the same shape as the larger overloads, so every
                // overload ends in the same two calls.
                string[] st = new string[1];
                Bir.Buyuk[] bb = new Bir.Buyuk[1];

                st[0] = h0;
                bb[0] = b0;

                #endregion

                // Marks are recorded before the buffer is replaced, so column 0 is marked even if
                // Buff2Table is never called, provided b0 is not NOT.
                BaslikBuyukluk(bb);
                // Each call replaces the buffered header strings entirely, while the column
                // indices from BaslikBuyukluk keep accumulating.
                BuffStr = new List<string>(st);

            }


            /// <summary>
            /// Two-text form: cl resolves the header to one language now, and only that text is
            /// buffered.
            /// </summary>
            public void AddHdBff(string h0, string h0E, Bir.Buyuk b0)
            {
                #region 02 Transfer

                string[] st = new string[1];
                Bir.Buyuk[] bb = new Bir.Buyuk[1];

                // Fixed at this call, so a language change after AddHdBff does not alter the
                // buffered header.
                st[0] = cl(h0, h0E);
                bb[0] = b0;

                #endregion

                // Same order as the single-text form: marks first, then the buffer.
                BaslikBuyukluk(bb);
                // Overwrites any earlier buffered headers, including those from a call with more
                // columns.
                BuffStr = new List<string>(st);

            }


            /// <summary>
            /// Two columns; for ("A", NOT, "B", WORD) only index 1 joins BuyuklukBelirtStunNo, and
            /// BuffStr becomes ["A", "B"].
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1)
            {
                #region 02 Transfer

                string[] st = new string[2];
                Bir.Buyuk[] bb = new Bir.Buyuk[2];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Two columns in two languages; each header goes through cl separately, but both read
            /// the same language setting.
            /// </summary>
            public void AddHdBff(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1)
            {
                #region 02 Transfer

                string[] st = new string[2];
                Bir.Buyuk[] bb = new Bir.Buyuk[2];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Three columns, positions 0 to 2; each Buyuk other than NOT marks its position.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2)
            {
                #region 02 Transfer

                string[] st = new string[3];
                Bir.Buyuk[] bb = new Bir.Buyuk[3];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }


            /// <summary>
            /// Three columns in two languages, each resolved by cl before buffering.
            /// </summary>
            public void AddHdBff(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2)
            {
                #region 02 Transfer

                string[] st = new string[3];
                Bir.Buyuk[] bb = new Bir.Buyuk[3];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Four columns; BuffStr is replaced by a new four-element list.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3)
            {
                #region 02 Transfer

                string[] st = new string[4];
                Bir.Buyuk[] bb = new Bir.Buyuk[4];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }


            /// <summary>
            /// Four columns in two languages.
            /// </summary>
            public void AddHdBff(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3)
            {
                #region 02 Transfer

                string[] st = new string[4];
                Bir.Buyuk[] bb = new Bir.Buyuk[4];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Five columns, positions 0 to 4.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4)
            {
                #region 02 Transfer

                string[] st = new string[5];
                Bir.Buyuk[] bb = new Bir.Buyuk[5];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Five columns in two languages.
            /// </summary>
            public void AddHdBff(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4)
            {
                #region 02 Transfer

                string[] st = new string[5];
                Bir.Buyuk[] bb = new Bir.Buyuk[5];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Six columns, single text each.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5)
            {
                #region 02 Transfer

                string[] st = new string[6];
                Bir.Buyuk[] bb = new Bir.Buyuk[6];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Nine columns, positions 0 to 8; a Buyuk of NOT leaves its position out of
            /// BuyuklukBelirtStunNo.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8)
            {
                #region 02 Transfer

                string[] st = new string[9];
                Bir.Buyuk[] bb = new Bir.Buyuk[9];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                #endregion

                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Ten columns, positions 0 to 9, the widest AddHdBff form.
            /// </summary>
            public void AddHdBff(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9)
            {
                #region 02 Transfer

                string[] st = new string[10];
                Bir.Buyuk[] bb = new Bir.Buyuk[10];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                #endregion

                // As in every AddHdBff overload, Buyuk marks first, then the buffer.
                BaslikBuyukluk(bb);
                BuffStr = new List<string>(st);

            }

            /// <summary>
            /// Unlike AddHdBff, writes the header row into the table at once through BaslikEkle;
            /// the Buyuk marks are recorded first.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0)
            {
                #region 02 Transfer

                string[] st = new string[1];
                Bir.Buyuk[] bb = new Bir.Buyuk[1];

                st[0] = h0;
                bb[0] = b0;

                #endregion

                // Marks are recorded before the header text is written, so both use the same
                // positions.
                BaslikBuyukluk(bb);
                // Writes the text and adds the header row right away; BuffStr is left untouched.
                BaslikEkle(st);

            }


            /// <summary>
            /// Two-text form; cl fixes the language of the header at the moment the row is written.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0)
            {
                #region 02 Transfer

                string[] st = new string[1];
                Bir.Buyuk[] bb = new Bir.Buyuk[1];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }


            /// <summary>
            /// For ("A", NOT, "B", HTML), bb is [NOT, HTML], so only index 1 is added to
            /// BuyuklukBelirtStunNo, and Table.Stun[0] and Table.Stun[1] become "A" and "B".
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1)
            {
                #region 02 Transfer

                string[] st = new string[2];
                Bir.Buyuk[] bb = new Bir.Buyuk[2];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Two columns in two languages; each cl call reads the current language.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1)
            {
                #region 02 Transfer

                string[] st = new string[2];
                Bir.Buyuk[] bb = new Bir.Buyuk[2];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Three columns, each written to Table.Stun at its own position.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2)
            {
                #region 02 Transfer

                string[] st = new string[3];
                Bir.Buyuk[] bb = new Bir.Buyuk[3];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }


            /// <summary>
            /// Three columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2)
            {
                #region 02 Transfer

                string[] st = new string[3];
                Bir.Buyuk[] bb = new Bir.Buyuk[3];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Four columns, so Table.Stun must have at least four slots.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3)
            {
                #region 02 Transfer

                string[] st = new string[4];
                Bir.Buyuk[] bb = new Bir.Buyuk[4];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }


            /// <summary>
            /// Four columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3)
            {
                #region 02 Transfer

                string[] st = new string[4];
                Bir.Buyuk[] bb = new Bir.Buyuk[4];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Five columns; positions marked by an earlier, wider header remain in
            /// BuyuklukBelirtStunNo.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4)
            {
                #region 02 Transfer

                string[] st = new string[5];
                Bir.Buyuk[] bb = new Bir.Buyuk[5];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Five columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4)
            {
                #region 02 Transfer

                string[] st = new string[5];
                Bir.Buyuk[] bb = new Bir.Buyuk[5];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Six columns; calling AddHead twice adds two header rows, and BaslikSira ends on the
            /// second.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5)
            {
                #region 02 Transfer

                string[] st = new string[6];
                Bir.Buyuk[] bb = new Bir.Buyuk[6];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Six columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5)
            {
                #region 02 Transfer

                string[] st = new string[6];
                Bir.Buyuk[] bb = new Bir.Buyuk[6];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Seven columns, positions 0 to 6.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6)
            {
                #region 02 Transfer

                string[] st = new string[7];
                Bir.Buyuk[] bb = new Bir.Buyuk[7];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Seven columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6)
            {
                #region 02 Transfer

                string[] st = new string[7];
                Bir.Buyuk[] bb = new Bir.Buyuk[7];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eight columns, positions 0 to 7.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7)
            {
                #region 02 Transfer

                string[] st = new string[8];
                Bir.Buyuk[] bb = new Bir.Buyuk[8];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eight columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7)
            {
                #region 02 Transfer

                string[] st = new string[8];
                Bir.Buyuk[] bb = new Bir.Buyuk[8];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Nine columns, positions 0 to 8.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8)
            {
                #region 02 Transfer

                string[] st = new string[9];
                Bir.Buyuk[] bb = new Bir.Buyuk[9];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Nine columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8)
            {
                #region 02 Transfer

                string[] st = new string[9];
                Bir.Buyuk[] bb = new Bir.Buyuk[9];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Ten columns, so Table.Stun needs at least ten slots.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9)
            {
                #region 02 Transfer

                string[] st = new string[10];
                Bir.Buyuk[] bb = new Bir.Buyuk[10];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Ten columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9)
            {
                #region 02 Transfer

                string[] st = new string[10];
                Bir.Buyuk[] bb = new Bir.Buyuk[10];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eleven columns, positions 0 to 10.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10)
            {
                #region 02 Transfer

                string[] st = new string[11];
                Bir.Buyuk[] bb = new Bir.Buyuk[11];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eleven columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10)
            {
                #region 02 Transfer

                string[] st = new string[11];
                Bir.Buyuk[] bb = new Bir.Buyuk[11];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Twelve columns, positions 0 to 11.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11)
            {
                #region 02 Transfer

                string[] st = new string[12];
                Bir.Buyuk[] bb = new Bir.Buyuk[12];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Twelve columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11)
            {
                #region 02 Transfer

                string[] st = new string[12];
                Bir.Buyuk[] bb = new Bir.Buyuk[12];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Thirteen columns, positions 0 to 12.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12)
            {
                #region 02 Transfer

                string[] st = new string[13];
                Bir.Buyuk[] bb = new Bir.Buyuk[13];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Thirteen columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12)
            {
                #region 02 Transfer

                string[] st = new string[13];
                Bir.Buyuk[] bb = new Bir.Buyuk[13];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Fourteen columns, positions 0 to 13.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12, string h13, Bir.Buyuk b13)
            {
                #region 02 Transfer

                string[] st = new string[14];
                Bir.Buyuk[] bb = new Bir.Buyuk[14];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                st[13] = h13;
                bb[13] = b13;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Fourteen columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12, string h13, string h13E, Bir.Buyuk b13)
            {
                #region 02 Transfer

                string[] st = new string[14];
                Bir.Buyuk[] bb = new Bir.Buyuk[14];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                st[13] = cl(h13, h13E);
                bb[13] = b13;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Fifteen columns, positions 0 to 14.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12, string h13, Bir.Buyuk b13, string h14, Bir.Buyuk b14)
            {
                #region 02 Transfer

                string[] st = new string[15];
                Bir.Buyuk[] bb = new Bir.Buyuk[15];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                st[13] = h13;
                bb[13] = b13;

                st[14] = h14;
                bb[14] = b14;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Fifteen columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12, string h13, string h13E, Bir.Buyuk b13, string h14, string h14E, Bir.Buyuk b14)
            {
                #region 02 Transfer

                string[] st = new string[15];
                Bir.Buyuk[] bb = new Bir.Buyuk[15];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                st[13] = cl(h13, h13E);
                bb[13] = b13;

                st[14] = cl(h14, h14E);
                bb[14] = b14;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Sixteen columns, positions 0 to 15.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12, string h13, Bir.Buyuk b13, string h14, Bir.Buyuk b14, string h15, Bir.Buyuk b15)
            {
                #region 02 Transfer

                string[] st = new string[16];
                Bir.Buyuk[] bb = new Bir.Buyuk[16];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                st[13] = h13;
                bb[13] = b13;

                st[14] = h14;
                bb[14] = b14;

                st[15] = h15;
                bb[15] = b15;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Sixteen columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12, string h13, string h13E, Bir.Buyuk b13, string h14, string h14E, Bir.Buyuk b14, string h15, string h15E, Bir.Buyuk b15)
            {
                #region 02 Transfer

                string[] st = new string[16];
                Bir.Buyuk[] bb = new Bir.Buyuk[16];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                st[13] = cl(h13, h13E);
                bb[13] = b13;

                st[14] = cl(h14, h14E);
                bb[14] = b14;

                st[15] = cl(h15, h15E);
                bb[15] = b15;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Seventeen columns, positions 0 to 16.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12, string h13, Bir.Buyuk b13, string h14, Bir.Buyuk b14, string h15, Bir.Buyuk b15, string h16, Bir.Buyuk b16)
            {
                #region 02 Transfer

                string[] st = new string[17];
                Bir.Buyuk[] bb = new Bir.Buyuk[17];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                st[13] = h13;
                bb[13] = b13;

                st[14] = h14;
                bb[14] = b14;

                st[15] = h15;
                bb[15] = b15;

                st[16] = h16;
                bb[16] = b16;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Seventeen columns in two languages.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12, string h13, string h13E, Bir.Buyuk b13, string h14, string h14E, Bir.Buyuk b14, string h15, string h15E, Bir.Buyuk b15, string h16, string h16E, Bir.Buyuk b16)
            {
                #region 02 Transfer

                string[] st = new string[17];
                Bir.Buyuk[] bb = new Bir.Buyuk[17];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                st[13] = cl(h13, h13E);
                bb[13] = b13;

                st[14] = cl(h14, h14E);
                bb[14] = b14;

                st[15] = cl(h15, h15E);
                bb[15] = b15;

                st[16] = cl(h16, h16E);
                bb[16] = b16;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eighteen columns, positions 0 to 17, the widest AddHead form; Table.Stun needs at
            /// least 18 slots.
            /// </summary>
            public void AddHead(string h0, Bir.Buyuk b0, string h1, Bir.Buyuk b1, string h2, Bir.Buyuk b2, string h3, Bir.Buyuk b3, string h4, Bir.Buyuk b4, string h5, Bir.Buyuk b5, string h6, Bir.Buyuk b6, string h7, Bir.Buyuk b7, string h8, Bir.Buyuk b8, string h9, Bir.Buyuk b9, string h10, Bir.Buyuk b10, string h11, Bir.Buyuk b11, string h12, Bir.Buyuk b12, string h13, Bir.Buyuk b13, string h14, Bir.Buyuk b14, string h15, Bir.Buyuk b15, string h16, Bir.Buyuk b16, string h17, Bir.Buyuk b17)
            {
                #region 02 Transfer

                string[] st = new string[18];
                Bir.Buyuk[] bb = new Bir.Buyuk[18];

                st[0] = h0;
                bb[0] = b0;

                st[1] = h1;
                bb[1] = b1;

                st[2] = h2;
                bb[2] = b2;

                st[3] = h3;
                bb[3] = b3;

                st[4] = h4;
                bb[4] = b4;

                st[5] = h5;
                bb[5] = b5;

                st[6] = h6;
                bb[6] = b6;

                st[7] = h7;
                bb[7] = b7;

                st[8] = h8;
                bb[8] = b8;

                st[9] = h9;
                bb[9] = b9;

                st[10] = h10;
                bb[10] = b10;

                st[11] = h11;
                bb[11] = b11;

                st[12] = h12;
                bb[12] = b12;

                st[13] = h13;
                bb[13] = b13;

                st[14] = h14;
                bb[14] = b14;

                st[15] = h15;
                bb[15] = b15;

                st[16] = h16;
                bb[16] = b16;

                st[17] = h17;
                bb[17] = b17;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Eighteen columns in two languages, the widest bilingual form.
            /// </summary>
            public void AddHead(string h0, string h0E, Bir.Buyuk b0, string h1, string h1E, Bir.Buyuk b1, string h2, string h2E, Bir.Buyuk b2, string h3, string h3E, Bir.Buyuk b3, string h4, string h4E, Bir.Buyuk b4, string h5, string h5E, Bir.Buyuk b5, string h6, string h6E, Bir.Buyuk b6, string h7, string h7E, Bir.Buyuk b7, string h8, string h8E, Bir.Buyuk b8, string h9, string h9E, Bir.Buyuk b9, string h10, string h10E, Bir.Buyuk b10, string h11, string h11E, Bir.Buyuk b11, string h12, string h12E, Bir.Buyuk b12, string h13, string h13E, Bir.Buyuk b13, string h14, string h14E, Bir.Buyuk b14, string h15, string h15E, Bir.Buyuk b15, string h16, string h16E, Bir.Buyuk b16, string h17, string h17E, Bir.Buyuk b17)
            {
                #region 02 Transfer

                string[] st = new string[18];
                Bir.Buyuk[] bb = new Bir.Buyuk[18];

                st[0] = cl(h0, h0E);
                bb[0] = b0;

                st[1] = cl(h1, h1E);
                bb[1] = b1;

                st[2] = cl(h2, h2E);
                bb[2] = b2;

                st[3] = cl(h3, h3E);
                bb[3] = b3;

                st[4] = cl(h4, h4E);
                bb[4] = b4;

                st[5] = cl(h5, h5E);
                bb[5] = b5;

                st[6] = cl(h6, h6E);
                bb[6] = b6;

                st[7] = cl(h7, h7E);
                bb[7] = b7;

                st[8] = cl(h8, h8E);
                bb[8] = b8;

                st[9] = cl(h9, h9E);
                bb[9] = b9;

                st[10] = cl(h10, h10E);
                bb[10] = b10;

                st[11] = cl(h11, h11E);
                bb[11] = b11;

                st[12] = cl(h12, h12E);
                bb[12] = b12;

                st[13] = cl(h13, h13E);
                bb[13] = b13;

                st[14] = cl(h14, h14E);
                bb[14] = b14;

                st[15] = cl(h15, h15E);
                bb[15] = b15;

                st[16] = cl(h16, h16E);
                bb[16] = b16;

                st[17] = cl(h17, h17E);
                bb[17] = b17;

                #endregion

                BaslikBuyukluk(bb);
                BaslikEkle(st);

            }

            /// <summary>
            /// Büyüklük belirtilen başlık stünlarını kaydeder.
            /// </summary>
            void BaslikBuyukluk(params Bir.Buyuk[] heps)
            {
                // i is the position within this call's header, starting at 0; with the list
                // holding {1} and heps [NOT, WORD, HTML], only 2 is added, giving {1, 2}.
                for (int i = 0; i < heps.Length; i++)
                {
                    // Collects the indices of columns whose Buyuk is not NOT. The list only grows:
                    // it skips duplicates and is never cleared. A later header with fewer columns
                    // keeps indices marked by an earlier one.
                    if (heps[i] != Bir.Buyuk.NOT && !BuyuklukBelirtStunNo.Contains(i))
                        BuyuklukBelirtStunNo.Add(i);
                }
            }

            /// <summary>
            /// Başlık satırını tabloya ekler.
            /// </summary>
            void BaslikEkle(params string[] heps)
            {
                // Header text goes into Table.Stun by position. The header count must not exceed
                // the table's column slots.
                for (int i = 0; i < heps.Length; i++)
                    Table.Stun[i] = heps[i];

                // The header row is added by the merge. BaslikSira has to be read after it,
                // because RCount only then includes the new row.
                Table.TableMerge(Table.StunCount, DocObject.Table.Cmd.Add, Genel.Bir.Pos.H);
                // Zero-based index of the header row just added. With an empty table this becomes
                // 0.
                this.BaslikSira = Table.RCount - 1;
            }

            /// <summary>
            /// Collects cell values across calls for Buff2Table; AddBf(1, "a") followed by AddBf(2)
            /// leaves BuffObj as [1, "a", 2].
            /// </summary>
            public void AddBf(params object[] o)
            {
                // Created on first use. Later calls keep appending, since nothing here clears the
                // buffer.
                if (BuffObj == null)
                    BuffObj = new List<object>();

                // Copies the values in order. Calling with no arguments adds nothing.
                for (TyC TC = Ty.ForBeg(o); Ty.For(TC, o.Length); Ty.ForInd(ref TC))
                    BuffObj.Add(o[TC.I]);
            }

            /// <summary>
            /// Sends the values straight on without touching BuffObj, so anything passed here never
            /// reaches Buff2Table.
            /// </summary>
            public void Add(params object[] o)
            {
                // The same params array is passed on unchanged, in order.
                EkleStunlar(o);
            }

            /// <summary>
            /// Tablomuzun son satırını bold hale getirir.
            /// </summary>
            public void ConvLastRowToBold()
            {
                // Column 0 is the first column of the last row.
                ConvLastRowToBold(0);
            }

            /// <summary>
            /// Tablomuzun son satırındaki stünu bold hale getirir.
            /// </summary>
            public void ConvLastRowToBold(int ColmNo)
            {
                // Only the bold argument is set. The nulls leave the other cell properties to
                // ChgCell.
                Table.ChgCell(Table.RCount - 1, ColmNo, null, true, null, null);
            }


            #endregion

            #region 03 enum's
            /// <summary>
            /// Type of the EditNext field.
            /// </summary>
            public enum Edit
            {
                /// <summary>
                /// None means the next row is added unchanged. Bold is the only other value.
                /// </summary>
                None = 0,
                /// <summary>
                /// Bold is 1 and None is 0, so an EditNext that was never assigned reads as None.
                /// </summary>
                Bold = 1
            }
            #endregion
        }
    }
}
