/*
 * Makes drawing sheets of a loaded structure and opens them in a drawing editor inside a WPF user
 * control. ChangeStructure must run first, because every drawing path returns early while the
 * structure holder is null. Ribbon buttons either draw whole-structure sets at once, or start a
 * command (KomutBasla) that fills the options' selection list with EkranKesitCiz rows, which the
 * Tamam button then draws. Each result is wrapped in a DrawingHolder, added to the tree list and
 * opened through ShowCad. ShowCad swaps the editor via ChangeEditor, so the editor's events always
 * reach exactly one handler set. Mouse input on the GL control and the drawing menu's buttons are
 * routed to the editor's running command.
 */
using Genel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using ActiproRibbon = ActiproSoftware.Windows.Controls.Ribbon;
using UserControl = System.Windows.Controls.UserControl;
using Vec3 = Genel.Vec3;

namespace YapiCizim.Forms
{
    /// <summary>
    /// Carries one line of text for the status bar; the AltMenuBilgi event uses this type and is
    /// raised by BilgiVer.
    /// </summary>
    public delegate void altmenubilgi(string bil);

    public partial class WPFDrawer : UserControl
    {
        /// <summary>
        /// The values are separate bits, so they can be combined: Cubuk | Levha is 3, and Yok (0)
        /// means none is set.
        /// </summary>
        [Flags]
        enum SecKomutlar { Yok = 0, Cubuk = 1, Levha = 2, Aks=4 }

        class BuffData
        {
            internal bool CallBeforeSelect;
            private int UcgNoktaSa;
            private int LineHepSa;
            private uint[] StructureBufferObj;
            uint LNvec { get { return 0u; } }
            uint TRcol { get { return 0u; } }
            uint TRvec { get { return 0u; } }
            uint TRnor { get { return 0u; } }
            uint LNcol { get { return 0u; } }

            internal bool Opengl15
            {
                get
                {
                    return true;
                }
            }

            internal BuffData(BuffData old, Vec3[] WorkVolume3D) { }

            internal void DrawPlanes() { }

            internal void DrawOutlines(bool LineSmooth) { }

            internal void DeleteBuff() { }

            internal void GenOutlines(Dictionary<System.Collections.Generic.List<ZENTEZO.Graphics.Vector3d[]>, System.Drawing.Color> LnCol,
                bool QuadLine) { }

            internal void GenPlanes(System.Collections.Generic.List<ListDataHolder> StrYuzeyGLData) { }
        }

        /// <summary>
        /// Only the editor's coordinates and the structure holder below are used by the drawing
        /// paths shown; the remaining fields are kept by the control between calls.
        /// </summary>
        private byte[][] Renkler;
        /// <summary>
        /// Replaced only by ChangeStructure; CizimHazirla, Ribbon_Click, TopluCiz_Click and
        /// KomutBasla check it for null before drawing.
        /// </summary>
        private StrctDataHolder str;
        /// <summary>
        /// The editor whose sheets are open, or null. It is changed only through ChangeEditor so
        /// that its event subscriptions stay paired.
        /// </summary>
        private DrawingEditor editor;
        private int GraphicStructureState;
        private ZENTEZO.Structures.StructureElements.Frames.Frame SeciliOnce;
        private List<object> TumSecililer;
        /// <summary>
        /// The firm name, the full-name flag and HNMax are passed unchanged to the GenelCizim
        /// drawing calls and to the part list saved with a drawing.
        /// </summary>
        private string FirmaIsim;
        private int HNMax;
        private bool TamSur;
        private bool AnimZoom;
        private bool LineSmooth;
        private bool QuadLine;
        private bool CizgiUzakAtla;
        private int HataUyariVerildi;
        private List<int> LastDrawLines;
        private int LastWheel;
        private BuffData buff3D;
        private ShowSolid soliddata;



        private class ListDataHolder
        {
            internal double RFrame2;
            internal object Source;
            internal System.Drawing.Color Color;
            internal bool DisableLight;

            internal ListDataHolder(Vec3 Center, double RFrame2, object obj, Genel.Plane plane, Genel.Vec3f Norm)
            {
            }

            internal Genel.Tools3D.GLList ToGLList()
            {
                return null;
            }
        }

        internal class GununIpucu
        {
            internal Genel.Vec2[] Bounds
            {
                get
                {
                    return null;
                }
            }

            internal GununIpucu() { }
        }

        /// <summary>
        /// One row of the options' selection list. It pairs a view manager (yonet) with the grid
        /// line, frame or story it draws, and carries whether the row is checked.
        /// </summary>
        public class EkranKesitCiz
        {
            internal GenelCizim.GenelCizimYonet yonet;
            internal ZENTEZO.Structures.Grids.GridLine grd;
            internal ZENTEZO.Structures.StructureElements.Frames.Frame frm;
            internal ZENTEZO.Structures.Grids.Story stry;
            private bool _checked;
            private Genel.IglControl glc;

            /// <summary>
            /// Each of grd, frm and stry stays null unless source has that type. A null source, as
            /// with the roof plan row, leaves Kaynak null. The plan flag is written into the shared
            /// manager itself.
            /// </summary>
            internal EkranKesitCiz(GenelCizim.GenelCizimYonet yonet, Genel.IglControl glc, object source, bool plan, bool Checked)
            {
                this.yonet = yonet;
                this.glc = glc;
                grd = source as ZENTEZO.Structures.Grids.GridLine;
                frm = source as ZENTEZO.Structures.StructureElements.Frames.Frame;
                stry = source as ZENTEZO.Structures.Grids.Story;
                yonet.PlanCizimi = plan;
                _checked = Checked;
            }

            internal static System.Collections.Generic.List<GenelCizim.GenelCizimYonet>
                Hepsi(System.Windows.Controls.ItemCollection Hepsi, double? KesimDerinGeri, double? KesimDerinIleri, double? IzdusumTolerans, bool TersBak)
            {
                // The checked rows' views, with the cut depths and tolerance given.
                return Hepsi.OfType<EkranKesitCiz>().Where(k => k.Checked).Select(k =>
                {
                    // A null argument keeps the manager's own value. For example, KesimDerinGeri
                    // null with IzdusumTolerans 0.5 leaves the depth as it was and sets the
                    // tolerance to 0.5. The values are written into the managers, so they stay set
                    // for later draws.
                    k.yonet.KesimDerinGeri = KesimDerinGeri ?? k.yonet.KesimDerinGeri;
                    k.yonet.KesimDerinIleri = KesimDerinIleri ?? k.yonet.KesimDerinIleri;
                    k.yonet.IzdusumTolerans = IzdusumTolerans ?? k.yonet.IzdusumTolerans;
                    return k.yonet;
                }).ToList();
            }

            /// <summary>
            /// Bound to the row's check box, and read by Hepsi and by butOK_Click to pick the rows
            /// that are drawn.
            /// </summary>
            public bool Checked { get => _checked; set => _checked = value; }

            /// <summary>
            /// The first non-null of grid line, frame and story. It is compared by reference in
            /// KesitIslem to tell rows apart.
            /// </summary>
            internal object Kaynak => (object)grd ?? (object)frm ?? stry;

            /// <summary>
            /// The view manager's description, shown in the list. KesitIslem also uses it to tell
            /// apart rows with the same source.
            /// </summary>
            public string MenuIsim => yonet.Aciklama;
        }

        internal abstract class DrawingHolderBase
        {
            /// <summary>
            /// Set by Savelist_Click once the sheets have been written to a file.
            /// </summary>
            internal bool Saved;
            internal List<PaftaHolderBase> PaftaHolder;
            /// <summary>
            /// Builds a new list on each read and casts every holder to PaftaHolder. This is why
            /// only PaftaHolder objects may go into PaftaHolder; any other subclass throws
            /// InvalidCastException here.
            /// </summary>
            internal System.Collections.Generic.IList<nDrawing.CadEditor.Pafta> Paftalar => PaftaHolder.Select(h => ((PaftaHolder)h).pafta).ToList();
            protected DrawingHolderBase() { }
        }

        /// <summary>
        /// A drawing's row in the tree list (trvCizimListesi), with its sheets as child rows.
        /// </summary>
        private class DrawingHolder : WPFDrawer.DrawingHolderBase
        {
            private string name;
            internal string InitialName;
            /// <summary>
            /// The layers and styles shared by the drawing's sheets. It is handed to the editor
            /// whenever the drawing or one of its sheets is opened.
            /// </summary>
            readonly nDrawing.DrawingFormats format;
          
            public string Name { get => name; set => name = value; }

            // A drawing opens all its sheets in the editor and saves them all; a sheet row saves itself.
            public string PaftaDuzenVis => "Visible";

            public string SaveVis => "Collapsed";

            public string SaveAllVis => "Visible";

            /// <summary>
            /// The child rows of the tree. They are the same objects as in PaftaHolder, so Sahibi
            /// can find a sheet's drawing by reference.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<PaftaHolder> MenuItems { get; }
            private bool _secili;

            internal DrawingHolder(string Name, nDrawing.DrawingFormats f, nDrawing.CadEditor.Pafta.PaftaYonet pafYon)
            {
                // Name may later be changed through the binding; InitialName keeps the name the
                // drawing was made with.
                name = InitialName = Name;
                format = f;
                _secili = true;
                // Each sheet of the manager gets one row, selected at the start like the drawing
                // itself.
                MenuItems = new System.Collections.ObjectModel.ObservableCollection<PaftaHolder>(pafYon.Paftalar().Select(p => new PaftaHolder(p)));
                PaftaHolder = MenuItems.Cast<PaftaHolderBase>().ToList();
            }

            public bool Secili { get => _secili; set => _secili = value; }
            internal nDrawing.DrawingFormats Format => format;

            /// <summary>
            /// Returns the row itself, so a binding can pass it on. The click handlers read the row
            /// from a control's Tag.
            /// </summary>
            public WPFDrawer.DrawingHolder Kendi => this;
        }

        
        private class LayerShow
        {
            private string name;
            private string cizKalinlik;
            private System.Windows.Media.Brush layColor;
            public string Name { get => null; set { } }

            public string CizKalinlik { get => null; set { } }
            public System.Windows.Media.Brush LayColor
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }
            internal LayerShow(string Name, string CizKalinlik, System.Drawing.Color c)
            {
            }
        }

       
        internal abstract class PaftaHolderBase
        {
            protected PaftaHolderBase() { }
        }

        /// <summary>
        /// A single sheet's row under its drawing. It has no format of its own; Sahibi finds the
        /// owning drawing for that.
        /// </summary>
        private class PaftaHolder : WPFDrawer.PaftaHolderBase
        {
            private bool _secili;
            internal readonly nDrawing.CadEditor.Pafta pafta;
            public string Name => pafta.Name;

            public string PaftaDuzenVis => "Visible";

            public string SaveVis => "Visible";

            public string SaveAllVis => "Collapsed";

            internal PaftaHolder(nDrawing.CadEditor.Pafta pafta)
            {
                this.pafta = pafta;
                _secili = true;
            }

            public bool Secili { get => _secili; set => _secili = value; }
            public WPFDrawer.PaftaHolder Kendi => this;
        }

        /// <summary>
        /// Raised by BilgiVer with the editor's mouse message on every mouse move while a command
        /// runs.
        /// </summary>
        public event altmenubilgi AltMenuBilgi;
        private GununIpucu Ipucu;
        altmenubilgi altMenuBilgiDelegate;


        public WPFDrawer()
        {
            InitializeComponent();
            // The drawing menu's buttons and lists all come here; their control names pick the
            // command through MenuKomutlari.
            DrwMenu.MenuDugme += DrwMenu_MenuDugme;
        }

        /// <summary>
        /// The drawing editor's command behind each button and list of the drawing menu.
        /// </summary>
        static readonly Dictionary<string, DrawingEditor.Komutlar> MenuKomutlari = new Dictionary<string, DrawingEditor.Komutlar>
        {
            { "editCIK", DrawingEditor.Komutlar.CikisIptal }, { "editOlcu", DrawingEditor.Komutlar.OlcuEkle },
            { "stilkopya", DrawingEditor.Komutlar.StilKopya }, { "kaynakOnOff", DrawingEditor.Komutlar.KaynakOnOff },
            { "AddLabel", DrawingEditor.Komutlar.AddLabel }, { "AddDetail", DrawingEditor.Komutlar.AddDetail },
            { "AddPart", DrawingEditor.Komutlar.AddPart }, { "butDelete", DrawingEditor.Komutlar.Delete },
            { "butExplode", DrawingEditor.Komutlar.Explode }, { "ekrOnoffHepsi", DrawingEditor.Komutlar.OnOffAll },
            { "CmbLayers", DrawingEditor.Komutlar.ActiveLayer }, { "CmbTextstyles", DrawingEditor.Komutlar.ActiveTextStyle },
            { "CmbDimstyles", DrawingEditor.Komutlar.ActiveDimStyle }
        };

        /// <summary>
        /// A sender without a name, or one not in the table, is looked up as "" or its own name and
        /// matches nothing, so nothing happens. For example, a button named "butDelete" maps to
        /// Komutlar.Delete and reaches the default branch, which starts that command.
        /// </summary>
        private void DrwMenu_MenuDugme(object sender, bool ElemanIslem)
        {
            if (MenuKomutlari.TryGetValue((sender as FrameworkElement)?.Name ?? "", out DrawingEditor.Komutlar c))
                DrwMenu_MenuDugme(c, sender);
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The values are cast to int and passed to GenelCizim.SeciliCiz and
        /// GenelCizim.SecimListesi, so each number must match what those calls expect.
        /// </summary>
        internal enum EkranKomut
        {
            Yok = 0,
            CubTek = 1,
            AssmTek = 2,
            Genel3D = 3,
            PlanToplu = 6,
            AksToplu = 7,
            CubSolid = 8,
            KolonHepsi = 9,       // Toplu Kolon Ciz
            BirlesHepsi = 11,
            IskeleToplu = 12,     // Toplu Iskele Ciz
            AssmToplu = 13,       // Toplu Asmolen Ciz
            AssmSecim = 14,       // Asmolen Sec
            DuzlemToplu = 15,     // Toplu Döşeme Ciz
            SteelSecili = 16,     // Seçili Çubuk Üzerinden Ciz
            Iptal = 200,
            Tamam = 201,
        }

        /// <summary>
        /// Genelkomut is the command whose drawings CizimHazirla makes; ButOKKomut decides what the
        /// Tamam button does. KomutBasla sets both to the same value, and Reset clears both.
        /// </summary>
        internal EkranKomut Genelkomut;
        internal EkranKomut ButOKKomut;

        private SecKomutlar SecKomut;

        private void MenuAll_Click(object sender, ActiproRibbon.Controls.ExecuteRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Roof plan rows have a null source, so only their names tell them apart. Pressing Tamam
        /// twice with the roof option on therefore adds "ÇATI PLANI" only once. Two rows for the
        /// same grid line with different descriptions are both kept.
        /// </summary>
        private void KesitIslem(EkranKesitCiz ekle)
        {
            // A row to choose from, once for each thing it draws.
            if (!GenerateOpt.ListSecItems.OfType<EkranKesitCiz>().Any(k => k.Kaynak == ekle.Kaynak && k.MenuIsim == ekle.MenuIsim))
                GenerateOpt.ListSecItems.Add(ekle);
        }

        private void BeforeDrawStart()
        {
        }

        public void ChangeStructure(ZENTEZO.Structures.Structure str, string FirmaIsim, bool TamSur, int hnmx)
        {
            // The structure the drawings are made of, and the firm named on their sheets.
            this.str = new StrctDataHolder();
            // A new holder is made for each structure. Drawings already in the list keep the
            // sheets they were made with.
            this.str.YapiYukle(str);
            this.FirmaIsim = FirmaIsim;
            this.TamSur = TamSur;
            HNMax = hnmx;
        }

        private void Reset()
        {
            // No command running, nothing to choose, no drawings listed or open.
            Genelkomut = ButOKKomut = EkranKomut.Yok;
            GenerateOpt.ListSecItems.Clear();
            trvCizimListesi.Items.Clear();
            // Unhooks the open editor's events before it is dropped.
            ChangeEditor(null);
            LabYardim.Text = "";
        }

        /// <summary>
        /// Give the host the ribbon tab, the content area and the ribbon of this control to place
        /// in its own window.
        /// </summary>
        public ActiproRibbon.Controls.Tab AllMenu()
        {
            return MenuAll;
        }

        public System.Windows.Controls.ContentControl AllContent()
        {
            return ContentAll;
        }

        public ActiproRibbon.Ribbon AllRibbon()
        {
            return AnaRibbon;
        }

        private void glcontrol_HandleDestroyed(object sender, EventArgs e)
        {
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void glcontrol_MouseDown2(object sender, Genel.WpfOglControl.MouseInfo e, Genel.Vec2 PointIN_Control, Vec3 vec)
        {
            // On an open sheet the click goes to the editor's running command.
            editor?.actKom?.MouseDown(new Genel.Vec2(vec.X, vec.Y), e);
            // The editor's lines are redrawn after every click, even with no command running. Only
            // the X and Y of the model point are used, because sheets are flat.
            editor?.ShowEditorLines();
        }

        bool FrstRun;
        int LasrDr;
        private void glcontrol_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
        }

        private void glcontrol_MouseMove2(object sender, Genel.WpfOglControl.MouseInfo e, Genel.Vec2 PointIN_Control, Vec3 vec)
        {
            // With no editor or no running command, moving the mouse does nothing, and no status
            // text is sent.
            if (editor?.actKom == null) return;
            Genel.Vec2 p = new Genel.Vec2(vec.X, vec.Y);
            editor.MouseMovePnt = p;
            // The editor's pick tolerance is copied into a static field before the command runs,
            // so drawing code that reads pix5 uses the current value.
            KesitHesabindaCizim.pix5 = editor.SecCevreOfset;
            // The block under the pointer and the tolerance, as a float, go to the command along
            // with the point.
            editor.actKom.MouseMove(p, editor.BlokBul(p), (float)editor.SecCevreOfset, editor);
            BilgiVer(editor.MouseMesaj);
        }

        bool HataMesajVerildi;

        /// <summary>
        /// The old editor is unhooked before the new one is stored. Passing the same editor again
        /// therefore leaves exactly one subscription per event rather than two.
        /// </summary>
        private void ChangeEditor(DrawingEditor NewEditor)
        {
            if (editor != null)
            {
                editor.MesajVer -= editor_MesajVer;
                editor.ChangeStyle -= editor_ChangeStyle;
                editor.EditBlock -= editor_ChangeEditor;
            }
            editor = NewEditor;
            if (editor == null) return;
            editor.MesajVer += editor_MesajVer;
            editor.ChangeStyle += editor_ChangeStyle;
            editor.EditBlock += editor_ChangeEditor;
            // The menu's style lists are refilled from the new editor's formats, then set to its
            // active styles. With null the menu is left as it was.
            DrwMenu.FillStyles(editor.Format);
            DrwMenu.editor_ChangeStyle(editor);
        }

        private void editor_ChangeEditor(nDrawing.CadEditor.CizimBlok hedefBlk, bool DuzenlemeBasla)
        {
        }

        private void editor_MesajVer(string Mesaj)
        {
            // Messages from the editor are shown on the drawing menu.
            DrwMenu.MesajVer(Mesaj);
        }

        private void SolidHazirla(Genel.Tools3D.GLList CizElm)
        {
        }

        private static ZENTEZO.Structures.StructureElements.Frames.Frame FrmSec(Genel.Tools3D.GLList CizElm, out Genel.Plane yuzey)
        {
            yuzey = default;
            return null;
        }

        private static GenelCizim.LevhaCizimYN LevhaSec(Genel.Tools3D.GLList CizElm, out Genel.Plane yuzey)
        {
            yuzey = default;
            return null;
        }

        internal void CizimHazirla(Genel.Tools3D.GLList CizElm, params object[] ekBilgi)
        {
            // The running command's drawings of the members given (or of its views chosen), on
            // sheets listed and opened in the editor. The 3D view's picking (CizElm) is not
            // rebuilt: the members come in ekBilgi.
            if (str == null) return;
            // Only the Frame objects in ekBilgi count. A call such as CizimHazirla(null) passes an
            // empty array, so no members are given and only the chosen views are drawn.
            List<ZENTEZO.Structures.StructureElements.Frames.Frame> cubuklar = ekBilgi.OfType<ZENTEZO.Structures.StructureElements.Frames.Frame>().ToList();
            // The checked rows come with the options' cut depths, and the working options are used
            // if any are set, otherwise defaults.
            nDrawing.CadEditor.Pafta.PaftaYonet p = GenelCizim.SeciliCiz((int)Genelkomut, EkranKesitCiz.Hepsi(GenerateOpt.ListSecItems, GenerateOpt.KesimDerinlikGeri,
                GenerateOpt.KesimDerinlikIleri, GenerateOpt.KesimIzdTol, false), cubuklar, str, out nDrawing.DrawingFormats f, CizimOps.WorkingOps ?? new CizimOps(), FirmaIsim, GenerateOpt.Ekle3DGor);
            // The drawing is named by the ribbon button's label that Ribbon_Click kept in
            // LabYardim.Tag, or else by the command's name, such as "Genel3D". When SeciliCiz
            // returns null, nothing is listed or opened.
            if (p != null) ShowCad(f, AddToList(new DrawingHolder(LabYardim.Tag as string ?? Genelkomut.ToString(), f, p)).Paftalar.ToList());
        }

        private GenelCizim.GenelCizimYonet CatiPlani(out double ust, out double alt)
        {
            // The roof plan: seen from above, cut at the upper level, deep enough to hold what
            // stands down to the lower level.
            ust = GenerateOpt.CatiUst;
            alt = GenerateOpt.CatiAlt;
            // The cut plane lies at the higher of the two levels with its normal along +Z; the
            // view looks along -Z with Y up. For example, ust 12 and alt 9 put the cut at z = 12.
            // Swapping them to ust 9 and alt 12 gives the same plane.
            GenelCizim.GenelCizimYonet y = GenelCizim.PlanCiz(-ZENTEZO.Graphics.Vector3d.ZAxis, ZENTEZO.Graphics.Vector3d.YAxis, new Genel.Plane(new Vec3(0, 0, Math.Max(ust, alt)), new Vec3(0, 0, 1)));
            // Nothing behind the cut is drawn. The forward depth spans the two levels, 3 in the
            // example above.
            y.KesimDerinGeri = 0;
            y.KesimDerinIleri = Math.Abs(ust - alt);
            y.Aciklama = "ÇATI PLANI";
            return y;
        }

        private class ShowSolid
        {
            internal GenelCizim.SolidDrawData FrameSolidInfo;
        }

        bool window_KeyDownAssigned;

        private DrawingHolder AddToList(DrawingHolder dHolder)
        {
            // The holder is returned so that the caller can open its sheets in the same
            // expression.
            trvCizimListesi.Items.Add(dHolder);
            return dHolder;
        }

        private void ShowCad(object show)
        {
        }

        private void ShowCad(nDrawing.DrawingFormats f, List<nDrawing.CadEditor.Pafta> paftalar)
        {
            // The sheets open in the editor, with the structure and the options they were drawn of.
            ChangeEditor(new DrawingEditor(paftalar, f) { strHld = str, Ops = CizimOps.WorkingOps });
        }

        private void glcontrol_DrawModelEvent(object sender, EventArgs e)
        {
        }

        private void ChangeView(byte View)
        {
        }

        /// <summary>
        /// Windows SetupAPI and registry functions declared for platform invoke, with their
        /// structures laid out in sequence for marshalling.
        /// </summary>
        private class Win32DeviceMgmt
        {
            private struct DeviceInfo
            {
                public string name;
                public string decsription;
            }

            /// <summary>
            /// Flag and property values as the SetupAPI and registry functions define them.
            /// </summary>
            private const uint DIGCF_PRESENT = 0x00000002;
            private const uint DIGCF_DEVICEINTERFACE = 0x00000010;
            private const uint SPDRP_DEVICEDESC = 0x00000000;
            private const uint SPDRP_HARDWAREID = 0x00000001;
            private const uint DICS_FLAG_GLOBAL = 0x00000001;
            private const uint DIREG_DEV = 0x00000001;
            private const uint KEY_QUERY_VALUE = 0x00000001;

            private const string GUID_DEVINTERFACE_COMPORT =
                "86E0D1E0-8089-11D0-9CE4-08003E301F73";

            // API declarations...

            [System.Runtime.InteropServices.DllImport("setupapi.dll")]
            private static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

            [System.Runtime.InteropServices.DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern bool SetupDiEnumDeviceInterfaces(
                IntPtr hDevInfo, IntPtr devInfo, ref System.Guid
                   interfaceClassGuid, UInt32 memberIndex,
                ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);

            [System.Runtime.InteropServices.DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern bool SetupDiGetDeviceInterfaceDetail(
                IntPtr hDevInfo, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
                ref SP_DEVICE_INTERFACE_DETAIL_DATA deviceInterfaceDetailData,
                UInt32 deviceInterfaceDetailDataSize, out UInt32 requiredSize,
                ref SP_DEVINFO_DATA deviceInfoData);

            [System.Runtime.InteropServices.DllImport("setupapi.dll")]
            private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet,
                Int32 MemberIndex, ref SP_DEVINFO_DATA DeviceInterfaceData);

            [System.Runtime.InteropServices.DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern bool SetupDiGetDeviceRegistryProperty(
                IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData,
                UInt32 property, out UInt32 propertyRegDataType,
                System.Text.StringBuilder propertyBuffer,
                UInt32 propertyBufferSize, out UInt32 requiredSize);

            [System.Runtime.InteropServices.DllImport("setupapi.dll", SetLastError = true)]
            private static extern IntPtr SetupDiGetClassDevs(ref System.Guid
               gClass, UInt32 iEnumerator, IntPtr hParent, UInt32 nFlags);

            [System.Runtime.InteropServices.DllImport("Setupapi", CallingConvention = CallingConvention.StdCall,
            CharSet = CharSet.Auto, SetLastError = true)]
            private static extern IntPtr SetupDiOpenDevRegKey(IntPtr hDeviceInfoSet,
               ref SP_DEVINFO_DATA deviceInfoData, UInt32 scope, UInt32 hwProfile,
               UInt32 parameterRegistryValueKind, UInt32 samDesired);

            /// <summary>
            /// RegQueryValueExW is bound with Unicode strings; lpcbData gives the buffer size in
            /// bytes on entry and the size written on return.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet =CharSet.Unicode, SetLastError=true)]
            private static extern int RegQueryValueEx(IntPtr hKey,
               string lpValueName, int lpReserved, out uint lpType,
               System.Text.StringBuilder lpData, ref uint lpcbData);

            [System.Runtime.InteropServices.DllImport("advapi32.dll",ExactSpelling=true,CharSet =CharSet.Ansi,SetLastError=true)]
            private static extern int RegCloseKey(IntPtr hKey);

            [System.Runtime.InteropServices.DllImport("kernel32.dll")]
            private static extern int GetLastError();

            internal static int HaspExChk()
            {
                return 0;
            }

            private static string GetDeviceDescription(IntPtr hDeviceInfoSet,
               SP_DEVINFO_DATA deviceInfoData, UInt32 property)
            {
                return null;
            }

            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            private struct SP_DEVICE_INTERFACE_DATA
            {
                public Int32 cbSize;
                public System.Guid InterfaceClassGuid;
                public Int32 DevInst;
                public UIntPtr Reserved;
            }

            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private struct SP_DEVICE_INTERFACE_DETAIL_DATA
            {
                public UInt32 cbSize;
                /// <summary>
                /// DevicePath is marshalled as a 256-character buffer inside the structure, not as
                /// a pointer.
                /// </summary>
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
                public string DevicePath;
            }

            private struct SP_DEVINFO_DATA
            {
                public Int32 cbSize;
                public System.Guid ClassGuid;
                public Int32 DevInst;
                public UIntPtr Reserved;
            }
        }

        private bool DuzenlemeAcik
        {
            // Whether sheets are open in the editor; closing it closes them.
            get
            {
                return editor != null;
            }
            set
            {
                // Setting it to true does nothing; sheets are opened only through ShowCad.
                if (!value) ChangeEditor(null);
            }
        }

        private void Ribbon_Click(object sender, ActiproRibbon.Controls.ExecuteRoutedEventArgs e)
        {
            // Undo and redo of the editor's commands, the drawing options; then the drawings of the
            // whole structure that the button names, opened in the editor.
            string ad = (sender as FrameworkElement)?.Name;
            // Used by the settings dialog and by the whole-structure drawings below. A new default
            // instance is made when no working options are set.
            CizimOps o = CizimOps.WorkingOps ?? new CizimOps();
            if (ad == "DuzenUndo" || ad == "DuzenRedo")
            {
                // Lines are redrawn only when an undo or redo step took place. Without an editor,
                // the null-conditional result is not true, so nothing happens.
                if (ad == "DuzenUndo" ? editor?.UndoHelp.GeriAl() == true : editor?.UndoHelp.Yinele() == true) editor.ShowEditorLines();
                return;
            }
            if (ad == "DrawingList")
            {
                trvCizimListesi.Visibility = trvCizimListesi.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                return;
            }
            if (ad == "DuzenBasla")
            {
                // The selected item may be a drawing row, a sheet row or null; Duzenle ignores
                // anything but the two row types.
                Duzenle(trvCizimListesi.SelectedItem);
                return;
            }
            if (ad == "butSetting")
            {
                // The dialog edits the options object in place and is disposed once it closes.
                using (CizimOzellikForm ayar = new CizimOzellikForm(o)) ayar.ShowDialog();
                return;
            }
            if (ad == "DwgVer")
            {
                DwgVerDusur();
                return;
            }
            if (ad == "ResetMetraj")
            {
                Reset();
                return;
            }
            // These buttons start a command instead of drawing. The button's label is kept in
            // LabYardim.Tag to name the drawing later in CizimHazirla.
            if (Secimli.TryGetValue(ad ?? "", out EkranKomut komut))
            {
                LabYardim.Tag = (sender as ActiproRibbon.Controls.Button)?.Label;
                KomutBasla(komut);
                return;
            }
            // The remaining buttons draw from the structure, so without one they do nothing.
            if (str == null) return;
            nDrawing.DrawingFormats f;
            nDrawing.CadEditor.Pafta.PaftaYonet p;
            switch (ad)
            {
                case "SingleToplu": p = GenelCizim.CubukCizHepsi(str, out f, o, FirmaIsim); break;
                case "BirlesToplu": p = GenelCizim.BirlesCizHepsi(str, out f, o, FirmaIsim); break;
                case "TemelToplu": p = GenelCizim.TemelCizHepsi(str.Yapi, out f, o, FirmaIsim); break;
                case "TemelAplk": p = GenelCizim.TemelAplikasyon(str.Yapi, out f, o, FirmaIsim); break;
                case "MakasToplu": p = GenelCizim.MakCapCizHepsi(true, str, out f, o, FirmaIsim); break;
                case "CaprazToplu": p = GenelCizim.MakCapCizHepsi(false, str, out f, o, FirmaIsim); break;
                case "IskeleToplu": p = GenelCizim.IskeleCizHepsi(str, out f, o, FirmaIsim); break;
                // Every view from the selection list is drawn, whatever its initial checked state.
                case "PlanToplu": p = GenelCizim.BakisToplu(GenelCizim.SecimListesi((int)EkranKomut.PlanToplu, str.Yapi).Select(k => k.Yonet).ToList(), str, out f, FirmaIsim); break;
                case "AksToplu": p = GenelCizim.BakisToplu(GenelCizim.SecimListesi((int)EkranKomut.AksToplu, str.Yapi).Select(k => k.Yonet).ToList(), str, out f, FirmaIsim); break;
                default: return;
            }
            // The drawing takes the button's label as its name, or the control's name when there
            // is no label.
            if (p != null) ShowCad(f, AddToList(new DrawingHolder((sender as ActiproRibbon.Controls.Button)?.Label ?? ad, f, p)).Paftalar.ToList());
        }

        /// <summary>
        /// The ribbon buttons whose drawings are chosen from a list first, and their commands.
        /// </summary>
        static readonly Dictionary<string, EkranKomut> Secimli = new Dictionary<string, EkranKomut>
        {
            { "Yapi3D", EkranKomut.Genel3D }, { "SelectSingle", EkranKomut.SteelSecili }, { "KolHeps", EkranKomut.KolonHepsi },
            { "DuzlemSec", EkranKomut.DuzlemToplu }, { "CubukTek", EkranKomut.CubTek }, { "AssmTek", EkranKomut.AssmTek }
        };

        private void TopluCiz_Click(object sender)
        {
            // The views checked in the options' list, with its cut depths, drawn on sheets.
            if (str == null) return;
            nDrawing.CadEditor.Pafta.PaftaYonet p = GenelCizim.BakisToplu(EkranKesitCiz.Hepsi(GenerateOpt.ListSecItems, GenerateOpt.KesimDerinlikGeri,
                GenerateOpt.KesimDerinlikIleri, GenerateOpt.KesimIzdTol, false), str, out nDrawing.DrawingFormats f, FirmaIsim);
            // The name comes from the sender's content when it is a string, as with the Tamam
            // button's text.
            if (p != null) ShowCad(f, AddToList(new DrawingHolder((sender as ContentControl)?.Content as string, f, p)).Paftalar.ToList());
        }

        private void butOK_Click(object sender, RoutedEventArgs e)
        {
            // The command's drawings of the members chosen, or of the views chosen (with the roof
            // plan when asked for).
            if (ButOKKomut == EkranKomut.CubTek || ButOKKomut == EkranKomut.AssmTek || ButOKKomut == EkranKomut.KolonHepsi)
                CizimHazirla(null, GenerateOpt.ListSecItems.OfType<EkranKesitCiz>().Where(k => k.Checked && k.frm != null).Select(k => (object)k.frm).ToArray());
            else
            {
                // The roof plan row is added checked before the draw, so it is drawn along with
                // the chosen views. Its levels are not needed here.
                if (GenerateOpt.CatiCiz) KesitIslem(new EkranKesitCiz(CatiPlani(out _, out _), null, null, true, true));
                TopluCiz_Click(sender);
            }
        }

        internal static void DwgVerDusur()
        {
            // Sheets saved from now on are written as DXF R12, which older CAD programs read.
            nDrawing.DrawingBase.DXFSaveVer = nDrawing.SupportedDxfSave.DXF12;
        }

        private void Savelist_Click(object sender, RoutedEventArgs e)
        {
            // A sheet row saves its sheet, a drawing row all its sheets side by side, as DXF; with
            // all the sheets of a drawing the part list of the structure is saved too.
            object tag = (sender as FrameworkElement)?.Tag;
            // The Tag holds either row type. A sheet row is mapped to its drawing for the format
            // and the default name.
            DrawingHolder d = tag as DrawingHolder ?? Sahibi(tag as PaftaHolder);
            if (d == null) return;
            SaveFileDialog dlg = new SaveFileDialog { Filter = "DXF|*.dxf", FileName = tag is PaftaHolder ph ? ph.Name : d.Name };
            if (dlg.ShowDialog() != true) return;
            // Only the clicked sheet is written for a sheet row. For a drawing row, all its sheets
            // are written in one file.
            GenelCizim.Pafta.PaftaKaydet(d.Format, tag is PaftaHolder p ? new[] { p.pafta } : d.Paftalar, dlg.FileName, 0);
            d.Saved = true;
            // The part list goes next to the DXF file with the same name: plan.dxf gives plan.txt.
            if (tag is DrawingHolder) GenerateStructureLists(System.IO.Path.ChangeExtension(dlg.FileName, ".txt"));
        }

        /// <summary>
        /// Returns the listed drawing whose sheets include this row, or null when there is none,
        /// such as after Reset has cleared the list.
        /// </summary>
        private DrawingHolder Sahibi(PaftaHolder p) => trvCizimListesi.Items.OfType<DrawingHolder>().FirstOrDefault(d => d.PaftaHolder.Contains(p));

        private void GenerateStructureLists(string DosyaIsim)
        {
            // Nothing is saved when no structure is loaded. AyriDosya false is passed on to the
            // part list save.
            if (str?.Yapi != null) ListeKaydet(DosyaIsim, false, FirmaIsim, TamSur, HNMax, str.Yapi);
        }

        internal static void ListeKaydet(object islem, bool AyriDosya, string FirmaIsim, bool TamSur, int HNMax, ZENTEZO.Structures.Structure str)
        {
            // islem is cast to string, so the caller must pass the file name; any other object
            // type throws InvalidCastException.
            Metraj.MetrajYonet.ListeKaydet((string)islem, AyriDosya, FirmaIsim, TamSur, HNMax, str);
        }

        private void DeleteGLData()
        {
        }

        private void SolidIslem(object sender, RoutedEventArgs e)
        {
        }

        private void editMenu_Click(object sender, RoutedEventArgs e)
        {
            // The row to open is carried in the clicked control's Tag.
            Duzenle((sender as FrameworkElement)?.Tag);
        }

        /// <summary>
        /// Opens a drawing's sheets, or one sheet, of the list in the editor.
        /// </summary>
        private void Duzenle(object satir)
        {
            // A drawing opens with all its sheets. A single sheet opens alone, with its owner's
            // formats.
            if (satir is DrawingHolder d) ShowCad(d.Format, d.Paftalar.ToList());
            else if (satir is PaftaHolder p) ShowCad(Sahibi(p).Format, new List<nDrawing.CadEditor.Pafta> { p.pafta });
        }

        private void editor_ChangeStyle(object sender, EventArgs e)
        {
            // When the editor changes a style, the menu shows its active styles again.
            DrwMenu.editor_ChangeStyle(editor);
        }

        void KomutBasla(EkranKomut yeni)
        {
            // The command the Tamam button completes, and the rows to choose its drawings from;
            // the structure in 3D has nothing to choose and is drawn at once.
            Genelkomut = ButOKKomut = yeni;
            // The previous command's rows are cleared before the new ones are listed, even when no
            // structure is loaded.
            GenerateOpt.ListSecItems.Clear();
            if (str == null) return;
            // Each entry gives the source, its view manager and whether its row starts checked.
            foreach ((object kaynak, GenelCizim.GenelCizimYonet yonet, bool secili) in GenelCizim.SecimListesi((int)yeni, str.Yapi))
                KesitIslem(new EkranKesitCiz(yonet, null, kaynak, yonet.PlanCizimi, secili));
            // The 3D view is drawn at once with no members and no rows to choose. The other
            // commands wait for Tamam.
            if (yeni == EkranKomut.Genel3D) CizimHazirla(null);
            else LabYardim.Text = "Çizilecekleri seçip Tamam'a basın.";
        }

        private void DrwMenu_MenuDugme(DrawingEditor.Komutlar c, object val)
        {
            if (editor == null) return;
            // The lists set the active layer and styles; the exit button ends the command; the
            // others start theirs.
            object secili = (val as System.Windows.Controls.ComboBox)?.SelectedItem;
            switch (c)
            {
                case DrawingEditor.Komutlar.ActiveLayer:
                    // The active layer and text and dimension styles are stored as indexes into
                    // the editor's format lists.
                    if (secili is nDrawing.Layer lay) editor.ActiveLayerNo = editor.Format.Layers.IndexOf(lay);
                    break;
                case DrawingEditor.Komutlar.ActiveTextStyle:
                    if (secili is nDrawing.TextStyle ts) editor.ActiveTextStyleNo = editor.Format.TextStyles.IndexOf(ts);
                    break;
                case DrawingEditor.Komutlar.ActiveDimStyle:
                    if (secili is nDrawing.DimStyle ds) editor.ActiveDimStyleNo = editor.Format.DimStyles.IndexOf(ds);
                    break;
                case DrawingEditor.Komutlar.CikisIptal:
                    editor.KomutBitir(false);
                    break;
                default:
                    editor.KomutBasla(c);
                    // After the command starts, the menu shows that command's options.
                    DrwMenu.ShowOpt(editor, c);
                    break;
            }
        }

        private void BilgiVer(string bil)
        {
            // Does nothing when no handler is attached.
            AltMenuBilgi?.Invoke(bil);
        }

        private void window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
    }
}
