using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using static nDrawing.DrawingBase;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using YapiCizim.Forms;
using static ZENTEZO.Structures.Connections.Connectors.Welds.Weld;

namespace YapiCizim
{
    internal delegate void MesajVerDlgt(string Mesaj);
    internal delegate void BlokEditDelegate(CizimBlok hedefBlk, bool DuzenlemeBasla);

    /// <summary>
    /// What a member's mark on the drawing is made of; the drawing menu's boxes add 1, 2, 4 and
    /// 8.
    /// </summary>
    [Flags]
    internal enum MarkInclude { None = 0, Mark = 1, Section = 2, PartName = 4, ID = 8 }

    internal partial class DrawingEditor : nDrawing.CadEditor.EditorControl.IDrawingEditor
    {
        /// <summary>
        /// Shared 16-point circle, of which StartEdit uses only the first point.
        /// </summary>
        static Vec2[] Daire = Genel.Tools2D.ShapeLib.Circle(16);

        public event MesajVerDlgt MesajVer;
        public event EventHandler ChangeStyle;
        public event BlokEditDelegate EditBlock;

        SelectHelper Isrt;
        internal Forms.StrctDataHolder strHld;
        /// <summary>
        /// The options the open sheets were drawn with; the commands that draw more use them.
        /// </summary>
        internal CizimOps Ops;
        /// <summary>
        /// The join command's options (from the drawing menu): the scale of the connection details
        /// against the sections', and whether their welds and part lists are drawn.
        /// </summary>
        internal double BirlesBuyutOran = 1;
        internal bool DuzKaynakBirles = true, DuzMetrajBirles = true;
        /// <summary>
        /// The detail command's options, and what the format and part commands name the members
        /// by.
        /// </summary>
        internal double DetayBuyutOran = 1;
        internal bool DetayKaynakHesapla = true, DetayMetrajHesapla = true;
        internal MarkInclude FormatMarkInclude, PartMarkInclude;

        /// <summary>
        /// The option sets of the running command, which the drawing menu shows: the first
        /// variable's first tag names the set ("v_f" format, "v_p" part, "v_d" detail, "v_b"
        /// join).
        /// </summary>
        internal KomutDegiskenleri propertiesManager = new KomutDegiskenleri();

        internal class KomutDegiskenleri
        {
            internal List<KomutDegisken> Variables = new List<KomutDegisken>();
        }

        internal class KomutDegisken
        {
            internal object[] TagData;
        }
        DrawingMenu DrwMenu;
        internal UndoHelper UndoHelp;
        byte disposestate;
        internal bool OnOfAmpulEnabled;
        internal bool KalemEnabled;
        internal bool KaydirEnabled;
        int TotalRedrawCount;
        object[] EditBlokPafta;
        internal double MinYaziYuks;
        internal nDrawing.CadEditor.SelectHelper.SnapTypes Snap;
        bool grupislem;

        public nDrawing.CadEditor.EditorControl.ControlBos actKom { get; set; }
        public List<Pafta> Paftalar { get; set; }
        public CadGraphics CadGraphics { get; set; }
        public DrawingFormats Format { get; set; }
        public nDrawing.Layer LaySkipSaveGrph { get; set; }
        public string MouseMesaj { get; set; }
        public Genel.WpfOglControl glCont { get; set; }
        public Vec2 MouseMovePnt { get; set; }
        public int ActiveLayerNo { get; set; }
        public int ActiveTextStyleNo { get; set; }
        public int ActiveDimStyleNo { get; set; }
        public Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar { get; set; }

        /// <summary>
        /// The command chosen in the menu.
        /// </summary>
        internal Komutlar Komut;

        public CadGraphics CadGrp => CadGraphics;

        /// <summary>
        /// An editor on the open sheets drawn with Format: the first layer and styles are
        /// active, nothing is selected and no command runs.
        /// </summary>
        internal DrawingEditor(List<Pafta> Paftalar, DrawingFormats Format)
        {
            this.Paftalar = Paftalar;
            this.Format = Format;
            UndoHelp = new UndoHelper();
            SeciliGruplar = new Dictionary<CizimBlok, List<Actions.GrupSecGoster>>();
            MinYaziYuks = Format.TextStyles.Count == 0 ? 0 : Format.TextStyles.Min(t => t.Height);
            Snap = nDrawing.CadEditor.SelectHelper.SnapTypes.End | nDrawing.CadEditor.SelectHelper.SnapTypes.Mid;
        }

        /// <summary>
        /// Starts the command chosen in the menu; its first step waits for the first click.
        /// </summary>
        internal void KomutBasla(Komutlar c)
        {
            Komut = c;
            switch (c)
            {
                case Komutlar.OlcuEkle: actKom = new KomutOlcuEkle(this); break;
                case Komutlar.AddLabel: actKom = new KomutAddLabel(this); break;
                case Komutlar.Birles: actKom = new KomutBirlesEkle(this); break;
                case Komutlar.KaynakOnOff: actKom = new KomutKaynakOnOff(this); break;
                case Komutlar.StilKopya: actKom = new nDrawing.CadEditor.EditorControl.ControlStilKopya(this); break;
                default: actKom = null; break;
            }
            if (actKom != null) actKom.Adim = 1;
            propertiesManager.Variables.Clear();
            string set = c == Komutlar.Format ? "v_f" : c == Komutlar.AddPart ? "v_p" : c == Komutlar.AddDetail ? "v_d" : c == Komutlar.Birles ? "v_b" : null;
            if (set != null) propertiesManager.Variables.Add(new KomutDegisken { TagData = new object[] { set } });
            ShowEditorLines();
        }

        /// <summary>
        /// The block of the open sheets under a point on the sheet; null when there is none.
        /// </summary>
        internal CizimBlok BlokBul(Vec2 NoktaPaftada) =>
            CizimBlok.BlokFindFirstMatch(NoktaPaftada, Paftalar.SelectMany(p => p.Blocks), b => b.CerPnt.ToArray());

        /// <summary>
        /// How far the outline of a selected group stands off its entities: half the smallest
        /// text height.
        /// </summary>
        public double SecCevreOfset => MinYaziYuks / 2;

        /// <summary>
        /// Ends the running command; with KomutAktif the command stays chosen for the next pick.
        /// </summary>
        public void KomutBitir(bool KomutAktif)
        {
            actKom = null;
            if (!KomutAktif)
                Komut = Komutlar.None;
            ShowEditorLines();
        }

        public void ApplyStyle() => ChangeStyle?.Invoke(this, EventArgs.Empty);

        public void ShowEditorLines() => glCont?.InvalidateVisual();

        public void Undo(UndoHelper.Action act, bool MakeUndo) => UndoHelp.Undo(act, MakeUndo, CadGrp, glCont, SecCevreOfset, Paftalar, SeciliGruplar);

        #region ActAddLabel


        /// <summary>
        /// Eleman yaz Aksiyon
        /// </summary>
        internal class ActAddLabel : UndoHelper.Action
        {
            internal object YapiElemani;
            internal string Label;
            double KayNokOr0;

            bool Existing;
            CizimBlok blok;
            TextStyle txst;
            nDrawing.Layer ent_lay;
            object group;
            Vec2 MousePnt2;
            Vec2 MousePnt;
            internal ActAddLabel(Vec2 ln0, Vec2 ln1,  Vec2 MousePnt, object YapiElemani, string Label, nDrawing.Layer lay,TextStyle txst, CizimBlok blok , object group=null)
            {
                this.YapiElemani = YapiElemani;
                this.Label = Label;
                this.blok = blok;
                this.txst = txst;
                this.ent_lay = lay;
                this.group = group;
                this.MousePnt = MousePnt;
              
                // The anchor comes from the segment ln0-ln1 and a ray running 1000 units to the
                // right of the mouse. KayNokOr0 keeps the anchor's distance from ln0.
                Vec2 KesimNoktasi = Tools2D.CizgiIntr(ln0, ln1, MousePnt, Vec2.Topla(MousePnt, new Vec2(1000, 0)));
                // A level member never meets the ray: the anchor is then the point of the member
                // square below the mouse.
                if (double.IsNaN(KesimNoktasi.X) || double.IsInfinity(KesimNoktasi.X))
                {
                    Vec2 yon = (ln1 - ln0).NormalisedVal();
                    KesimNoktasi = ln0 + yon * Vec2.DotPr(MousePnt - ln0, yon);
                }
                this.KayNokOr0 = ln0.Uzaklik(KesimNoktasi);
                this.MousePnt2 = KesimNoktasi;
            }


            /// <summary>
            /// The label's text and its leader from the text to the member.
            /// </summary>
            internal List<Entity> Eklenen = new List<Entity>();

            public override bool Do(UndoHelper undo)
            {
                // The label stands where the mouse was, its leader running to the member's line
                // level with it.
                {
                    Text t = blok.AEC.AddText(MousePnt, Label);
                    t.TextStyle = txst;
                    t.Height = txst.Height;
                    t.Just = Text.Justify.BottomLeft;
                    t.Layer = ent_lay;
                    Eklenen.Add(t);
                    if (MousePnt2 != null && MousePnt.Uzaklik(MousePnt2) > 1e-9)
                        Eklenen.Add(blok.AEC.AddLine(MousePnt2, MousePnt, ent_lay));
                }
                Existing = true;
                return true;
            }
            public override void UnDo(UndoHelper undo)
            {
                foreach (Entity e in Eklenen)
                {
                    blok.AEC.Entities.Remove(e);
                    if (e is Text t) blok.AEC.Texts.Remove(t); else blok.AEC.Lines.Remove(e);
                }
                Eklenen.Clear();
                Existing = false;
            }


            public override void Process<T>(bool MakeUndo, CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar, UndoHelper uh)
            {
                glCont?.InvalidateVisual();
            }
        }

        #endregion


        internal enum Komutlar
        {
            None,
            OlcuEkle,
            KaynakOnOff,
            StilKopya,
            CikisIptal,
            Snap,
            ActiveLayer,
            ActiveTextStyle,
            ActiveDimStyle,
            SelectMode,
            Explode,
            Delete,
            OnOffAll,
            AddLabel,
            AddDetail,
            AddPart,
            Format,
            Birles
        }
    }
}
