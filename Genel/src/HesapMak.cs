/*
 * Runs a line calculator form with an optional unit conversion panel. Enter in txtIn passes the
 * text to YaziHesaplayici.Hesapla and appends it with its result or error to rchOut, and each
 * non-blank line is kept in Gecmis for arrow-key recall. YaziHesaplayici reads the text into Temel
 * tokens in Ayristir, folding functions, powers and bracketed parts into numbers as they arrive,
 * and reduces the list in SonucHesapla. Its static currentPosition and AngInRad are shared, so
 * bracket recursion saves and restores the position and the angle toggle affects every later
 * calculation. The conversion panel evaluates its input the same way and rescales it through
 * Carpanlar.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Windows.Forms;

using Button = System.Windows.Forms.Button;
using Application = System.Windows.Forms.Application;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Genel
{
    public partial class HesapMak : Form
    {
        /// <summary>
        /// Decimal separator put into displayed results in place of the '.' that invariant
        /// formatting produces; menuSonOnda_Click switches it.
        /// </summary>
        private string SonucOndaAyr;
        private string SonucMenuText;
        public static string[] Rakamlar = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        private static string[] Boyutlar;
        /// <summary>
        /// Unit names per physical kind; each list's order must match the row of Carpanlar at the
        /// same position, since BirimCevir pairs names and factors by index.
        /// </summary>
        private static string[] B_Uzunluk = new string[] { "mm", "cm", "m", "inch", "feet" };
        private static string[] B_Kuvvet = new string[] { "N", "kN", "TonF", "kgF", "kips", "poundF" };
        private static string[] B_Kutle = new string[] { "kg", "Ton", "pound" };
        private static string[] B_Aci = new string[] { "Deg", "Rad" };
        private static string[] B_Basinc = new string[] { "Pa", "N/m²", "kN/m²", "kN/cm²", "TonF/m²", "kgF/cm²", "MPa", "GPa", "PSI", "KSI", "pnd/in²", "pnd/ft²" };
        private static string[] B_Enerji = new string[] { "J", "Nm", "erg", "ft.lbf" };
        /// <summary>
        /// Lines entered in txtIn, oldest first, including lines whose evaluation failed.
        /// </summary>
        private Arayuz.List2<string> Gecmis;
        /// <summary>
        /// Index into Gecmis of the line last shown by the arrow keys; set to Gecmis.Count after
        /// each Enter.
        /// </summary>
        private int LastCalled;
        private int SelChange;
        private double SonSonuc;
        private double valX;
        private double valY;
        private double valZ;
        public bool Unloaded;
        public bool TopWindowOnLoad;

        /// <summary>
        /// Controls of the form: txtIn is the input line, rchOut the output log, and groupBox2 the
        /// part that MenuBirimCev shows or hides.
        /// </summary>
        private IContainer components;
        private RichTextBox rchOut;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dosyaToolStripMenuItem;
        private ToolStripMenuItem MenuCik;
        private ToolStripMenuItem ayarlarToolStripMenuItem;
        private ToolStripMenuItem MenuUst;
        private ToolStripMenuItem yardımToolStripMenuItem;
        private ToolStripMenuItem MenuYarGen;
        private ToolStripMenuItem MenuWinHes;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox txtIn;
        private TextBox txtBrmCev;
        private ComboBox CombBoyut;
        private ComboBox combBirim;
        private ListBox lstBrmCev;
        private Button butBrmKAp;
        private RadioButton radBr2Pano;
        private Label label1;
        private RadioButton radBr2Veri;
        private ToolStripMenuItem ButDerRad;
        public ToolStripMenuItem MenuBirimCev;
        private ToolStripMenuItem menuSonOnda;

        /// <summary>
        /// How many SI units (m, N, kg, rad, Pa, J) one unit of each list of B_ is, in the order
        /// of Boyutlar.
        /// </summary>
        private static readonly string[][] Birimler = { B_Uzunluk, B_Kuvvet, B_Kutle, B_Aci, B_Basinc, B_Enerji };
        /// <summary>
        /// Each row lines up index for index with the Birimler list at the same position, and the
        /// row is picked by CombBoyut's index, so a unit added to a B_ list needs its factor at the
        /// same place here. Example: 2 feet is 2 * 0.3048 = 0.6096 m, which BirimCevir lists as
        /// 0.6096 / 0.01 = 60.96 cm; kN/cm² is 1000 N over 1e-4 m², hence 1e7.
        /// </summary>
        private static readonly double[][] Carpanlar =
        {
            new[] { 0.001, 0.01, 1, 0.0254, 0.3048 },
            new[] { 1, 1000, 9806.65, 9.80665, 4448.2216, 4.4482216 },
            new[] { 1, 1000, 0.45359237 },
            new[] { Math.PI / 180, 1 },
            new[] { 1, 1, 1000, 1e7, 9806.65, 98066.5, 1e6, 1e9, 6894.757, 6894757, 6894.757, 47.880259 },
            new[] { 1, 1, 1e-7, 1.3558179 },
        };

        /// <summary>
        /// Rewrites the angle and decimal separator menu items from the current state; both toggle
        /// handlers call it right after changing a setting.
        /// </summary>
        private void AciMenuYaz()
        {
            ButDerRad.Text = YaziHesaplayici.AngInRad ? "Açı: radyan" : "Açı: derece";
            SonucMenuText = "Ondalık ayracı: " + SonucOndaAyr;
            menuSonOnda.Text = SonucMenuText;
        }

        /// <summary>
        /// Enter works out the line and writes it with its result (or its error) in the output;
        /// the up and down arrows go back and forth through the lines worked out before.
        /// </summary>
        private void txtIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from being passed on to the single-line text box once it has
                // been handled here.
                e.SuppressKeyPress = true;
                string denklem = txtIn.Text;
                // Blank or all-space lines are neither evaluated nor added to the history.
                if (denklem.Trim().Length == 0) return;
                // The line is stored before evaluation, so failed lines can be recalled too;
                // LastCalled one past the end makes the first Up press show this line.
                Gecmis.Add(denklem);
                LastCalled = Gecmis.Count;
                try
                {
                    SonSonuc = YaziHesaplayici.Hesapla(denklem);
                    // The result is formatted with '.' and then given the chosen separator: 2.5
                    // shows as "2,5" when SonucOndaAyr is ','.
                    rchOut.AppendText(denklem + " = " + SonSonuc.ToString(CultureInfo.InvariantCulture).Replace(".", SonucOndaAyr) + "\n");
                    // Only a successful line is cleared; after an error the text stays in txtIn
                    // for editing.
                    txtIn.Clear();
                }
                catch (Exception ex)
                {
                    rchOut.AppendText(denklem + " : " + ex.Message + "\n");
                }
            }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && Gecmis.Count > 0)
            {
                // Up steps back and Down forward, clamped to the stored range: with three lines
                // and LastCalled 3, Up gives min(2, 2) = 2, and Down at index 2 gives min(2, 3) =
                // 2 again.
                LastCalled = Math.Max(0, Math.Min(Gecmis.Count - 1, LastCalled + (e.KeyCode == Keys.Up ? -1 : 1)));
                txtIn.Text = Gecmis[LastCalled];
                txtIn.SelectionStart = txtIn.Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        private void ButDerRad_Click(object sender, EventArgs e)
        {
            // AngInRad is static, so the switch changes every later evaluation, the conversion
            // panel's included.
            YaziHesaplayici.AngInRad = !YaziHesaplayici.AngInRad;
            AciMenuYaz();
        }

        private void menuSonOnda_Click(object sender, EventArgs e)
        {
            // Anything other than "." becomes ".", and "." becomes ",".
            SonucOndaAyr = SonucOndaAyr == "." ? "," : ".";
            AciMenuYaz();
        }

        private void MenuBirimCev_Click(object sender, EventArgs e)
        {
            // The item's Checked state drives both the panel's visibility and the client width,
            // 538 with the panel and 312 without; the height is kept.
            groupBox2.Visible = MenuBirimCev.Checked;
            ClientSize = new System.Drawing.Size(groupBox2.Visible ? 538 : 312, ClientSize.Height);
        }

        private void CombBoyut_SelectedIndexChanged(object sender, EventArgs e)
        {
            combBirim.Items.Clear();
            // The unit list is rebuilt from the Birimler row at the chosen kind's index, so
            // CombBoyut's items must follow Birimler's order; the first unit is then selected.
            combBirim.Items.AddRange(Birimler[CombBoyut.SelectedIndex]);
            combBirim.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the value in txtBrmCev (an expression too), given in the chosen unit, in every
        /// unit of its kind.
        /// </summary>
        private void BirimCevir()
        {
            lstBrmCev.Items.Clear();
            // With no kind or unit chosen there is nothing to scale, so the list stays empty.
            if (CombBoyut.SelectedIndex < 0 || combBirim.SelectedIndex < 0) return;
            double deger;
            // The input goes through the same calculator, so "2*3" converts as 6; input that fails
            // to evaluate leaves the list empty.
            try { deger = YaziHesaplayici.Hesapla(txtBrmCev.Text); }
            catch (Exception) { return; }
            var carpan = Carpanlar[CombBoyut.SelectedIndex];
            // The value is turned into SI units and then divided by each unit's factor: 5 kN gives
            // si = 5000, listed as 5000 N, 5 kN, about 0.50986 TonF and so on, always with '.'
            // from the invariant G10 format whatever SonucOndaAyr is.
            double si = deger * carpan[combBirim.SelectedIndex];
            for (int i = 0; i < carpan.Length; i++)
                lstBrmCev.Items.Add((si / carpan[i]).ToString("G10", CultureInfo.InvariantCulture) + " " + Birimler[CombBoyut.SelectedIndex][i]);
        }

        /// <summary>
        /// A double-clicked value goes to the clipboard, or to the end of the input line.
        /// </summary>
        private void lstBrmCev_DoubleClick(object sender, EventArgs e)
        {
            if (lstBrmCev.SelectedItem == null) return;
            // Each list entry is the number, a space and the unit name, so the part before the
            // first space is the bare number.
            string deger = lstBrmCev.SelectedItem.ToString().Split(' ')[0];
            // radBr2Pano selects the clipboard; otherwise the number is appended to whatever txtIn
            // already holds.
            if (radBr2Pano.Checked)
                Clipboard.SetText(deger);
            else
                txtIn.AppendText(deger);
        }

        private void MenuYarGen_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Denklemi yazıp Enter'a basın: + - * / ^ ve parantez kullanılabilir, ondalık ayracı nokta ya da virgül olabilir. Yukarı ve aşağı oklar önceki denklemleri getirir.", Text);
        }

        private void MenuWinHes_Click(object sender, EventArgs e)
        {
            // A failure to start the program is shown in a message box rather than thrown.
            try { System.Diagnostics.Process.Start("calc.exe"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, Text); }
        }

        public static partial class YaziHesaplayici
        {
            /// <summary>
            /// One token of a parsed expression: either a number in sayi, marked by islem being
            /// Islemler.sayi, or an operator or function in islem with sayi left at 0.
            /// </summary>
            internal struct Temel
            {
                internal Islemler islem;
                internal double sayi;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Temel(Islemler islem)
                {
                    this.islem = islem;
                    this.sayi = 0;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Temel(double sayi)
                {
                    this.islem = 0;
                    this.sayi = sayi;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    // Turns a token back into text, giving functions by name; an islem value
                    // outside the enum gives an empty string.
                    if (islem == Islemler.sayi) return sayi.ToString();
                    if (islem == Islemler.top) return "+";
                    if (islem == Islemler.cik) return "-";
                    if (islem == Islemler.carp) return "*";
                    if (islem == Islemler.bol) return "/";
                    if (islem == Islemler.sin) return "sin";
                    if (islem == Islemler.cos) return "cos";
                    if (islem == Islemler.tan) return "tan";
                    if (islem == Islemler.ust) return "^";
                    if (islem == Islemler.ln) return "ln";
                    if (islem == Islemler.log) return "log";
                    if (islem == Islemler.atan) return "atan";
                    if (islem == Islemler.sinh) return "sinh";
                    if (islem == Islemler.cosh) return "cosh";
                    if (islem == Islemler.exp) return "exp";
                    return "";
                }
            }

            /// <summary>
            /// sayi is the first member and so the value 0, which the number constructor of Temel
            /// stores to mark a token as a number.
            /// </summary>
            internal enum Islemler
            {
                sayi, top, cik, carp, bol, sin, cos, tan, ust, exp, ln, log, atan, sinh, cosh
            }

            /// <summary>
            /// True means radians; when false, sin, cos, tan, sinh and cosh convert their argument
            /// from degrees and atan returns degrees.
            /// </summary>
            public static bool AngInRad = true;

            /// <summary>
            /// Function names and π appear in the expression as these single characters. Ayristir's
            /// unary-minus test treats every character from sin to exp in char order as a function
            /// start, a range that also holds pi, doglog, ln, log, atan, sinh and cosh.
            /// </summary>
            private const char sin = 'à';
            private const char cos = 'á';
            private const char tan = 'â';
            private const char pi = 'ã';
            /// <summary>
            /// Placeholder that FonkHes(string, string) replaces with a value; Ayristir has no case
            /// for it, so it must be replaced before evaluation.
            /// </summary>
            private const char doglog = 'å';
            private const char ln = 'æ';
            private const char log = 'è';
            private const char atan = 'é';
            private const char sinh = 'ê';
            private const char cosh = 'ë';
            private const char exp = 'ì';
            private const char dr = 'í';
            private const char rd = 'î';
            private const char fakt = 'ï';

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool SayiMi(double Deger)
            {
                string SayiMiCalc = SayiMiCalc_(Deger.ToString());
                return SayiMiCalc == "" || (SayiMiCalc != "NaN" && double.TryParse(SayiMiCalc, out _));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string SayiMiCalc_(string data)
            {
                if (data.Contains("NaN")) return "NaN";
                if (data.Contains("Sonsuz")) return string.Empty;
                return "765";
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double Hesapla(string Denklem)
            {
                // currentPosition is shared by all calls and Ayristir calls Hesapla again for each
                // bracket, so the caller's position is saved here and put back once this text has
                // been read.
                int oncekiKonum = currentPosition;
                currentPosition = 0;
                char[] denk = Denklem.ToCharArray();
                List<Temel> temel = Ayristir(denk);
                currentPosition = oncekiKonum;
                return SonucHesapla(temel);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double SonrakiKarakter(char[] data)
            {
                return currentPosition < data.Length ? data[currentPosition++] : '\0';
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double BoslukAtla(char[] data)
            {
                while (currentPosition < data.Length && data[currentPosition] == ' ')
                    currentPosition++;
                return currentPosition < data.Length ? data[currentPosition] : '\0';
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static List<Temel> Ayristir(char[] denk)
            {
                List<Temel> temel = new List<Temel>();

                char next = (char)SonrakiKarakter(denk);

                while (next != '\0')
                {
                    // Spaces between tokens are skipped: "3 + 4" reads as "3+4".
                    if (next == ' ')
                    {
                        BoslukAtla(denk);
                        next = (char)SonrakiKarakter(denk);
                        continue;
                    }
                    // A '-' opens a number when nothing or an operator comes before it: in "3-4"
                    // it follows the number 3 and is subtraction, while in "-4" or "3*-4" it
                    // becomes part of -4.
                    if ((next >= '0' && next <= '9') || next == '.' || next == ',' ||
                        (next == '-' && (temel.Count == 0 || temel[^1].islem != Islemler.sayi)))
                    {
                        string num = next.ToString();
                        next = (char)SonrakiKarakter(denk);

                        // "-(", "-π" or a '-' before a function has no digits to read, so it
                        // becomes -1 * (...).
                        if (num == "-" && (next == '(' || next == pi || (next >= sin && next <= exp)))
                        {
                            Sablon(-1.0);
                            Sablon(Islemler.carp);
                            // next still holds the '(' or function character, so the loop goes
                            // round without reading another one.
                            continue;
                        }

                        // Digits, '.' and ',' are gathered into one string, so "12,5" and "12.5"
                        // each come out as a single token text.
                        while (!(next != '.' && next != ',' && (next < '0' || next > '9')) && currentPosition <= denk.Length)
                        {
                            num += next;
                            next = (char)SonrakiKarakter(denk);
                        }

                        // The invariant parse takes "12.5"; "12,5" fails it and is retried as
                        // "12.5". Text that fails both, such as a lone "-" or "1.2.3", leaves d at
                        // 0, as TryParse does on failure.
                        if (!double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                        {
                            string dinput = num.Replace(',', '.');
                            double.TryParse(dinput, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                        }

                        Sablon(d);

                        continue;
                    }
                    switch (next)
                    {
                        case '+':
                            Sablon(Islemler.top); break;
                        case '-':
                            Sablon(Islemler.cik); break;
                        case '*':
                            Sablon(Islemler.carp); break;
                        case '/':
                            Sablon(Islemler.bol); break;
                        case pi:
                            Sablon(Math.PI); break;
                        case sin:
                            Sablon(Islemler.sin); break;
                        case cos:
                            Sablon(Islemler.cos); break;
                        case tan:
                            Sablon(Islemler.tan); break;
                        case '^':
                            Sablon(Islemler.ust); break;
                        case ln:
                            Sablon(Islemler.ln); break;
                        case log:
                            Sablon(Islemler.log); break;
                        case atan:
                            Sablon(Islemler.atan); break;
                        case sinh:
                            Sablon(Islemler.sinh); break;
                        case cosh:
                            Sablon(Islemler.cosh); break;
                        case exp:
                            Sablon(Islemler.exp); break;
                        default:
                            if (next == '(')
                            {
                                // Finds the matching ')' by counting depth; brackets that never
                                // balance are an error.
                                int parantezSay = 1;
                                // Scanning starts just after the '(' already read, at depth 1, and
                                // pos ends one past the matching ')': for "(2+3)" currentPosition
                                // is 1 and pos ends at 5.
                                int pos = currentPosition;
                                while (pos < denk.Length && parantezSay > 0)
                                {
                                    if (denk[pos] == '(') parantezSay++;
                                    if (denk[pos] == ')') parantezSay--;
                                    pos++;
                                }
                                if (parantezSay != 0)
                                    throw new Exception("Parantez kapanmamış");

                                // For "(2+3)" the inner length excludes the closing ')', giving
                                // "2+3".
                                int uzunluk = pos - currentPosition - 1;
                                char[] parantezIc = new ArraySegment<char>(denk, currentPosition, uzunluk).ToArray();
                                // Reading resumes after the ')'; the nested Hesapla saves and
                                // restores this position.
                                currentPosition = pos;

                                double d = Hesapla(new string(parantezIc));

                                // A bracket right after a number multiplies it: "2(3+1)" becomes 2
                                // * 4.
                                if (temel.Count > 0 && temel[^1].islem == Islemler.sayi)
                                {
                                    Sablon(Islemler.carp);
                                }
                                Sablon(d);

                                break;
                            }

                            // Any other character, including a ')' with no '(' before it, is
                            // rejected with its own text in the message.
                            throw new Exception($"{next} olarak bilinilmiyor");
                    }


                    next = (char)SonrakiKarakter(denk);

                    // Adds a number or operator, first letting the last token act on it: after '^'
                    // a number replaces base and '^' with the power, after a function a number
                    // replaces the function with its value, and anything else is appended as is.
                    void Sablon(object nesne)
                    {
                        if (temel.Count == 0)
                        {
                            if (nesne is Islemler isl) temel.Add(new Temel(isl));
                            if (nesne is double d) temel.Add(new Temel(d));
                            return;
                        }

                        switch (temel[^1].islem)
                        {
                            case Islemler.ust:
                                if (nesne is Islemler isl)
                                {
                                    // An operator right after '^' has the whole list so far
                                    // reduced by Hesapla_ to one number, which is then followed by
                                    // the new operator.
                                    double d = Hesapla_(temel);
                                    temel.Clear();
                                    temel.Add(new Temel(d));
                                    temel.Add(new Temel(isl));
                                }
                                if (nesne is double d2)
                                {
                                    // The power is applied at once, left to right: "2^3^2" becomes
                                    // 8, then 8^2 = 64, and since "-2" is one number token, "-2^2"
                                    // gives 4.
                                    double l = temel[^2].sayi;
                                    temel.RemoveAt(temel.Count - 1);
                                    temel.RemoveAt(temel.Count - 1);
                                    temel.Add(new Temel(Math.Pow(l, d2)));
                                }
                                break;
                            case Islemler.sin:
                                temel.RemoveAt(temel.Count - 1);
                                // A function takes the single number that follows it, which may be
                                // a bracket's value: in degree mode sin followed by 30 gives
                                // sin(30 / 180 * π) = 0.5, and sin followed by 2+3 gives sin(2) +
                                // 3.
                                temel.Add(new Temel(Math.Sin(AngInRad ? (double)nesne : (double)nesne / 180 * Math.PI)));
                                if (nesne is Islemler isl2)
                                    temel.Add(new Temel(isl2));
                                break;
                            case Islemler.cos:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Cos(AngInRad ? (double)nesne : (double)nesne / 180 * Math.PI)));
                                if (nesne is Islemler isl3)
                                    temel.Add(new Temel(isl3));
                                break;
                            case Islemler.tan:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Tan(AngInRad ? (double)nesne : (double)nesne / 180 * Math.PI)));
                                if (nesne is Islemler isl4)
                                    temel.Add(new Temel(isl4));
                                break;
                            case Islemler.sinh:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Sinh(AngInRad ? (double)nesne : (double)nesne / 180 * Math.PI)));
                                if (nesne is Islemler isl5)
                                    temel.Add(new Temel(isl5));
                                break;
                            case Islemler.cosh:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Cosh(AngInRad ? (double)nesne : (double)nesne / 180 * Math.PI)));
                                if (nesne is Islemler isl6)
                                    temel.Add(new Temel(isl6));
                                break;
                            case Islemler.ln:
                                temel.RemoveAt(temel.Count - 1);
                                // Natural logarithm of the following value; log below is base 10,
                                // and exp raises e to the value.
                                temel.Add(new Temel(Math.Log((double)nesne)));
                                if (nesne is Islemler isl7)
                                    temel.Add(new Temel(isl7));
                                break;
                            case Islemler.log:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Log10((double)nesne)));
                                if (nesne is Islemler isl8)
                                    temel.Add(new Temel(isl8));
                                break;
                            case Islemler.atan:
                                temel.RemoveAt(temel.Count - 1);
                                // Here the result, not the argument, is converted: in degree mode
                                // atan followed by 1 gives 45.
                                temel.Add(new Temel(AngInRad ?
                                    Math.Atan((double)nesne) : Math.Atan((double)nesne) * 180 / Math.PI));
                                if (nesne is Islemler isl9)
                                    temel.Add(new Temel(isl9));
                                break;
                            case Islemler.exp:
                                temel.RemoveAt(temel.Count - 1);
                                temel.Add(new Temel(Math.Exp((double)nesne)));
                                if (nesne is Islemler isl10)
                                    temel.Add(new Temel(isl10));
                                break;
                            // After a plain number or operator, the new item is appended without
                            // folding.
                            default:
                                if (nesne is Islemler isl11) temel.Add(new Temel(isl11));
                                if (nesne is double d3) temel.Add(new Temel(d3));
                                break;
                        }
                    }
                }

                return temel;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double SonucHesapla(List<Temel> temel)
            {
                double d = Hesapla_(temel);
                return SayiMiCalc_(d.ToString()) switch
                {
                    "NaN" => throw new Exception("Hesaplanan sayı Tanımsız veya 0'a bölünme gerçekleşmiştir."),
                    _ => d
                };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double FonkHes(string Fonk, string DegDeg)
            {
                return Hesapla(Fonk.Replace(doglog.ToString(), DegDeg));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double FonkHes(string Fonk, params string[] Degiskenler)
            {
                string input = Fonk;
                int i = 0;
                int konum = input.IndexOf('a');
                while (konum >= 0 && i < Degiskenler.Length)
                {
                    input = input.Remove(konum, 1).Insert(konum, Degiskenler[i]);
                    // The next search starts after the inserted text, so an 'a' inside a
                    // substituted value is not replaced again.
                    konum = input.IndexOf('a', konum + Degiskenler[i].Length);
                    i++;
                }

                return Hesapla(input);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double FonkHes(string Fonk, params double[] Degiskenler)
            {
                string[] Sayilar = new string[Degiskenler.Length];
                int i = 0;
                foreach (double item in Degiskenler)
                {
                    Sayilar[i] = item.ToString();
                    i++;
                }

                return FonkHes(Fonk, Sayilar);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double FonkHes2(string Fonk, string DegIsim, string DegDeg)
            {
                return Hesapla(string.IsNullOrEmpty(DegIsim) ? Fonk : Fonk.Replace(DegIsim, DegDeg));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double FonkHes(string Fonk, string[] DegIsim, string[] DegDeg)
            {
                string input = Fonk;

                for (int i = 0; i < Math.Min(DegIsim.Length, DegDeg.Length); i++)
                    input = input.Replace(DegIsim[i], DegDeg[i]);

                return Hesapla(input);
            }
        }
    }
}
