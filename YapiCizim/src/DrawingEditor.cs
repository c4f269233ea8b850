/*
 * Holds the state of the drawing editor over the open sheets (Paftalar): the running command, its
 * option sets, the active layer and style numbers, the selected groups, the undo history and the
 * weld marks. KomutBasla chooses a command, makes its command object where one exists and puts the
 * matching option set in propertiesManager; KomutBitir ends it, and both repaint glCont. Labels
 * and weld marks are UndoHelper actions: Do adds a text and a line to the block's AEC and records
 * them in Eklenen, UnDo removes those same entities and clears the list, and Process only
 * repaints. The SelectHelper part builds the marker outlines drawn while a group is picked or
 * edited. Its StartEdit rewrites capacity texts and picks the cursor position GrupInd before
 * editing begins.
 */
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
using ZENTEZO.Structures.StructureElements.Frames;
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
        /// A circle shape from ShapeLib.Circle(16), built once and shared by every editor;
        /// StartEdit takes its first point when it places the edit arrow.
        /// </summary>
        static Vec2[] Daire = Genel.Tools2D.ShapeLib.Circle(16);

        public event MesajVerDlgt MesajVer;
        /// <summary>
        /// Raised by ApplyStyle, with this editor as sender and empty arguments.
        /// </summary>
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
        /// <summary>
        /// Both start as None (0), so a mark includes nothing until the menu sets the flags.
        /// </summary>
        internal MarkInclude FormatMarkInclude, PartMarkInclude;

        /// <summary>
        /// The option sets of the running command, which the drawing menu shows: the first
        /// variable's first tag names the set ("v_f" format, "v_p" part, "v_d" detail, "v_b"
        /// join).
        /// </summary>
        internal KomutDegiskenleri propertiesManager = new KomutDegiskenleri();

        /// <summary>
        /// The weld marks on the sheets, by block, member and end (0 start, 1 end).
        /// </summary>
        internal Dictionary<(CizimBlok, Frame, int), ActAddkayak> KaynakIsaretleri = new Dictionary<(CizimBlok, Frame, int), ActAddkayak>();

        /// <summary>
        /// The member's connections, the one whose other members come nearest to the end uc first.
        /// </summary>
        internal List<DetailBase> UcBaglantilari(Frame fr, ZENTEZO.Graphics.Vector3d uc) =>
            strHld.Yapi.Connections.Where(c => c.ConnectionStructureElements.Contains(fr))
                .OrderBy(c => c.ConnectionStructureElements.OfType<Frame>().Where(o => o != fr).Select(o => Math.Min(o.DrawStart.DistanceTo(uc), o.DrawEnd.DistanceTo(uc))).DefaultIfEmpty(0).Min()).ToList();

        /// <summary>
        /// The list of the running command's variables; KomutBasla empties it and then adds at most
        /// one.
        /// </summary>
        internal class KomutDegiskenleri
        {
            internal List<KomutDegisken> Variables = new List<KomutDegisken>();
        }

        internal class KomutDegisken
        {
            /// <summary>
            /// The variable's tags; KomutBasla puts the set name here as the only tag.
            /// </summary>
            internal object[] TagData;
        }
        DrawingMenu DrwMenu;
        /// <summary>
        /// Made in the constructor; Undo hands it the editor's graphics, control, outline offset,
        /// sheets and selected groups.
        /// </summary>
        internal UndoHelper UndoHelp;
        byte disposestate;
        internal bool OnOfAmpulEnabled;
        internal bool KalemEnabled;
        internal bool KaydirEnabled;
        int TotalRedrawCount;
        object[] EditBlokPafta;
        /// <summary>
        /// The smallest text height among Format's text styles, or 0 when Format has none;
        /// SecCevreOfset is half of it.
        /// </summary>
        internal double MinYaziYuks;
        internal nDrawing.CadEditor.SelectHelper.SnapTypes Snap;
        bool grupislem;

        /// <summary>
        /// The command object that gets the editor's clicks; null while no command object runs.
        /// KomutBasla sets it and KomutBitir clears it.
        /// </summary>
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
        /// <summary>
        /// The selected groups of each block; starts empty and is passed to every undo call.
        /// </summary>
        public Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar { get; set; }

        /// <summary>
        /// The command chosen in the menu.
        /// </summary>
        internal Komutlar Komut;

        /// <summary>
        /// Another name for CadGraphics, which Undo passes on.
        /// </summary>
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
            // Example: style heights 2.5 and 3.5 give 2.5 here, so a selected group's outline
            // stands 1.25 off its entities.
            MinYaziYuks = Format.TextStyles.Count == 0 ? 0 : Format.TextStyles.Min(t => t.Height);
            // Snapping to ends and midpoints is on from the start.
            Snap = nDrawing.CadEditor.SelectHelper.SnapTypes.End | nDrawing.CadEditor.SelectHelper.SnapTypes.Mid;
        }

        /// <summary>
        /// Starts the command chosen in the menu; its first step waits for the first click.
        /// </summary>
        internal void KomutBasla(Komutlar c)
        {
            Komut = c;
            // Only OlcuEkle, AddLabel, Birles, KaynakOnOff and StilKopya get a command object;
            // every other command, Format, AddPart and AddDetail among them, leaves actKom null.
            switch (c)
            {
                case Komutlar.OlcuEkle: actKom = new KomutOlcuEkle(this); break;
                case Komutlar.AddLabel: actKom = new KomutAddLabel(this); break;
                case Komutlar.Birles: actKom = new KomutBirlesEkle(this); break;
                case Komutlar.KaynakOnOff: actKom = new KomutKaynakOnOff(this); break;
                case Komutlar.StilKopya: actKom = new nDrawing.CadEditor.EditorControl.ControlStilKopya(this); break;
                default: actKom = null; break;
            }
            // A new command object starts at step 1; nothing is set when none was made.
            if (actKom != null) actKom.Adim = 1;
            // The previous command's option set is dropped first, so the menu only ever shows the
            // current command's set.
            propertiesManager.Variables.Clear();
            // Example: Birles gets both a command object and the set "v_b"; OlcuEkle gets a
            // command object but no set, so Variables stays empty.
            string set = c == Komutlar.Format ? "v_f" : c == Komutlar.AddPart ? "v_p" : c == Komutlar.AddDetail ? "v_d" : c == Komutlar.Birles ? "v_b" : null;
            if (set != null) propertiesManager.Variables.Add(new KomutDegisken { TagData = new object[] { set } });
            // Repaints so that the previous command's marks disappear.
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
            // actKom is cleared in both cases; only Komut records whether the command stays
            // chosen.
            actKom = null;
            if (!KomutAktif)
                Komut = Komutlar.None;
            ShowEditorLines();
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void ApplyStyle() => ChangeStyle?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Does nothing until glCont has been set.
        /// </summary>
        public void ShowEditorLines() => glCont?.InvalidateVisual();

        /// <summary>
        /// Hands the action and the editor's graphics, control, outline offset, sheets and selected
        /// groups to UndoHelp.Undo.
        /// </summary>
        public void Undo(UndoHelper.Action act, bool MakeUndo) => UndoHelp.Undo(act, MakeUndo, CadGrp, glCont, SecCevreOfset, Paftalar, SeciliGruplar);

        #region ActAddLabel


        /// <summary>
        /// Eleman yaz Aksiyon
        /// </summary>
        #region ActAddkayak
        /// <summary>
        /// Kaynak Ekle Aksiyon
        /// </summary>
        internal class ActAddkayak : UndoHelper.Action
        {
            /// <summary>
            /// The weld the mark belongs to; its DirsekRotation gives Rot.
            /// </summary>
            internal ZENTEZO.Structures.Connections.Connectors.Welds.Weld weld;
            string weldLabel;
            /// <summary>
            /// The distance from the chosen weld end to the pick; Do places the label this far
            /// along the member from that end.
            /// </summary>
            double weldNodeOffset;
            CizimBlok blok;
            TextStyle txst;
            /// <summary>
            /// The constructor sets both from the same layer.
            /// </summary>
            nDrawing.Layer ent_lay, lay;
            /// <summary>
            /// The weld's end on the sheet that the mark points at, the turn of the mark's bend,
            /// and the end the tie runs to.
            /// </summary>
            Vec2 Dirsek, MousePnt2;
            /// <summary>
            /// DirsekRotation at the start end, half a turn further at the other; for example 3π/2
            /// becomes 5π/2 mod 2π = π/2.
            /// </summary>
            double Rot;
            /// <summary>
            /// The weld's two ends on the sheet; Do compares Dirsek with Lim0 to learn which of
            /// them was chosen.
            /// </summary>
            Vec2 Lim0, Lim1;

            internal ActAddkayak(Vec2 Lim0, Vec2 Lim1, Vec2 MousePnt, string weldLabel, nDrawing.Layer lay, TextStyle txst, ZENTEZO.Structures.Connections.Connectors.Welds.Weld weld, CizimBlok blok, List<CizimBlok.MoveStickBil> MoveStick)
            {
                this.blok = blok;
                this.txst = txst;
                this.ent_lay = lay;

                this.weld = weld; this.lay = lay; this.txst = txst; this.weldLabel = weldLabel;
                this.Lim0 = Lim0; this.Lim1 = Lim1;


                Vec2 Lim00;
                // A tie goes to the start. Example: Lim0 (0,0), Lim1 (10,0) and a pick at (3,2)
                // are 3.61 and 7.28 apart, so Lim0 is chosen and weldNodeOffset is 3.61.
                if (Lim0.Uzaklik(MousePnt) <= Lim1.Uzaklik(MousePnt))//0 noktaya daha yakınsa 0:a kaynak yaz
                {
                    Lim00 = Lim0;
                    this.Dirsek = Lim0;
                    this.Rot = weld.DirsekRotation;
                    this.MousePnt2 = Lim00;
                    this.weldNodeOffset = Lim0.Uzaklik(MousePnt);
                }
                else
                {
                    Lim00 = Lim1;
                    this.Dirsek = Lim1;
                    // Marking the far end turns the bend half a turn, because that end looks back
                    // along the member.
                    this.Rot = (weld.DirsekRotation + Math.PI) % (Math.PI * 2);
                    this.MousePnt2 = Lim00;
                    this.weldNodeOffset = this.MousePnt2.Uzaklik(MousePnt);
                }
            }

            /// <summary>
            /// The pick's distance from the nearest point of the segment Lim0–Lim1, as a fraction
            /// of the segment's length.
            /// </summary>
            internal static double IsaterOranSec(Vec2 Lim0, Vec2 Lim1, Vec2 MousePnt)
            {
                Vec2 ab = Lim1 - Lim0;
                // t is clamped to 0..1 so that the nearest point stays on the segment. Example:
                // Lim0 (0,0), Lim1 (10,0), pick (4,3) give t 0.4, nearest point (4,0), distance 3
                // and a result of 0.3; a pick at (-3,4) clamps to t 0 and gives 5/10 = 0.5. When
                // Lim0 equals Lim1, 0/0 makes t NaN, and the result is NaN too.
                double t = Math.Max(0, Math.Min(1, Vec2.DotPr(MousePnt - Lim0, ab) / Vec2.DotPr(ab, ab)));
                double En2Kısa = (Lim0 + ab * t).Uzaklik(MousePnt);

                return En2Kısa / Lim0.Uzaklik(Lim1);
            }
            /// <summary>
            /// Works out the point in the frame of the line from Lim0 to Lim1, with X along the
            /// line and Y across it, then turns it into sheet coordinates.
            /// </summary>
            internal static void IsaretYerSec(ref Vec2 IsaretYer, Vec2 Lim0, Vec2 Lim1, double KayNokOr0, CizimBlok blok, nDrawing.TextStyle txst, double Wd, double Hg, bool KaynakDirsek)
            {
                // The text height, multiplied by YaziDuzEl only when YaziYukHer is set.
                Properties.Settings Settings = Properties.Settings.Default;
                double a = txst.Height * (Settings.YaziYukHer ? Settings.YaziDuzEl : 1);

                // This is 4.6·Wd; with Wd 2.5 the mark stands 11.5 past KayNokOr0.
                double hgoffsetsabit = 2 * Wd * 1.15 * 2; //0 nokta ile kaynak arasinada bosluk

                bool KYaz0sa0 = KaynakDirsek;

                // With KaynakDirsek true the point moves forward along the line, and with it false
                // it moves backward.
                double dxx = KYaz0sa0 ? hgoffsetsabit : -hgoffsetsabit;

                // Y is 0.57·Hg below the line, raised by YaziDuzkaynakalt percent of a. Example:
                // Hg 2.5, a 2.5 and a setting of 40 give -1.425 + 1 = -0.425.
                Vec2 yer = new Vec2(KayNokOr0 + dxx, -Hg * 0.57 + a * Settings.YaziDuzkaynakalt / 100);
                double aci = Lim0.Aci(Lim1), cos = Math.Cos(aci), sin = Math.Sin(aci);
                // The local point is turned by aci with the usual rotation formula and then moved
                // to Lim0; with aci π/2, (10,-1) becomes (1,10) from Lim0.
                IsaretYer = Lim0 + new Vec2(yer.X * cos - yer.Y * sin, yer.X * sin + yer.Y * cos);
            }


            /// <summary>
            /// The mark's tie from the weld's end and its label.
            /// </summary>
            internal List<Entity> Eklenen = new List<Entity>();

            public override bool Do(UndoHelper undo)
            {
                // The label stands along the member as far from the weld's end as the pick was;
                // the tie runs from the end to it.
                bool basta = Dirsek == Lim0;
                Vec2 yer = default;
                // At the end Lim1 the frame runs from Lim1 back toward Lim0, so the offset still
                // points into the member. Wd and Hg both take the text height.
                IsaretYerSec(ref yer, basta ? Lim0 : Lim1, basta ? Lim1 : Lim0, weldNodeOffset, blok, txst, txst.Height, txst.Height, true);
                // The text goes into Eklenen before the tie, and UnDo removes both the same way.
                Text t = blok.AEC.AddText(yer, weldLabel);
                t.TextStyle = txst;
                t.Height = txst.Height;
                t.Just = Text.Justify.BottomLeft;
                t.Layer = ent_lay;
                Eklenen.Add(t);
                // The tie runs from the chosen weld end to the label's bottom-left corner.
                Eklenen.Add(blok.AEC.AddLine(MousePnt2, yer, ent_lay));
                return true;
            }
            public override void UnDo(UndoHelper undo)
            {
                foreach (Entity e in Eklenen)
                {
                    blok.AEC.Entities.Remove(e);
                    // Each entity also leaves Texts or Lines, whichever list matches its kind.
                    if (e is Text t) blok.AEC.Texts.Remove(t); else blok.AEC.Lines.Remove(e);
                }
                // Cleared so that a later Do, which adds new entities, does not leave the removed
                // ones in the list.
                Eklenen.Clear();
            }


            /// <summary>
            /// Only repaints; the entities were already changed by Do or UnDo.
            /// </summary>
            public override void Process<T>(bool MakeUndo, CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar, UndoHelper uh)
            {
                glCont?.InvalidateVisual();
            }

            /// <summary>
            /// Takes a weld mark off the sheet (the weld command on a mark already there); undone,
            /// the mark is back.
            /// </summary>
            internal class Kaldir : UndoHelper.Action
            {
                readonly ActAddkayak isaret;
                internal Kaldir(ActAddkayak isaret) { this.isaret = isaret; }
                /// <summary>
                /// Reverses the mark's own action: Do runs its UnDo, and UnDo runs its Do.
                /// </summary>
                public override bool Do(UndoHelper undo) { isaret.UnDo(undo); return true; }
                /// <summary>
                /// The mark's Do builds new text and tie entities and adds them to its Eklenen.
                /// </summary>
                public override void UnDo(UndoHelper undo) => isaret.Do(undo);
                public override void Process<T>(bool MakeUndo, CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar, UndoHelper uh)
                {
                    glCont?.InvalidateVisual();
                }
            }
        }



        #endregion


        internal class ActAddLabel : UndoHelper.Action
        {
            internal object YapiElemani;
            internal string Label;
            /// <summary>
            /// The distance along the member from ln0 to the anchor, set by the constructor.
            /// </summary>
            double KayNokOr0;

            /// <summary>
            /// True after Do, false after UnDo.
            /// </summary>
            bool Existing;
            CizimBlok blok;
            TextStyle txst;
            nDrawing.Layer ent_lay;
            object group;
            /// <summary>
            /// The anchor on the member's line where the leader ends.
            /// </summary>
            Vec2 MousePnt2;
            /// <summary>
            /// Where the text stands: the pick itself.
            /// </summary>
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
              
                // The member's line through ln0 and ln1 is met by a level line through the mouse,
                // whose second point lies 1000 to the right, so the anchor is level with the text.
                Vec2 KesimNoktasi = Tools2D.CizgiIntr(ln0, ln1, MousePnt, Vec2.Topla(MousePnt, new Vec2(1000, 0)));
                // A level member never meets the ray: the anchor is then the point of the member
                // square below the mouse.
                if (double.IsNaN(KesimNoktasi.X) || double.IsInfinity(KesimNoktasi.X))
                {
                    Vec2 yon = (ln1 - ln0).NormalisedVal();
                    // Example: ln0 (0,0), ln1 (10,0) and the mouse at (4,3) give yon (1,0), a dot
                    // product of 4 and the anchor (4,0).
                    KesimNoktasi = ln0 + yon * Vec2.DotPr(MousePnt - ln0, yon);
                }
                // In the example above this is 4.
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
                    // No leader is drawn when the mouse lies on the member itself (within 1e-9).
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
                // Cleared so that a redo starts with a fresh list of entities.
                Eklenen.Clear();
                Existing = false;
            }


            public override void Process<T>(bool MakeUndo, CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar, UndoHelper uh)
            {
                glCont?.InvalidateVisual();
            }
        }

        #endregion

        #region SelectHelper
        internal partial class SelectHelper
        {
            /// <summary>
            /// The group being edited, set by the group-edit constructor; StartEdit chooses its
            /// branch by the kind of this object.
            /// </summary>
            internal object Target;
            internal bool CubukIsimDuz;
            /// <summary>
            /// True from the group-edit constructor; the block-only constructor leaves it false.
            /// </summary>
            internal bool OnEditing;
            internal int KayGrpDuzenOk;
            /// <summary>
            /// EditIsaretOKS adds markers only while this is 0.
            /// </summary>
            internal int DimDuzenleKomut;

            /// <summary>
            /// The reference point of the helper's block.
            /// </summary>
            internal Vec2 TanimNok => this.Blok.TanimNok;

            #region Duzenleme Tan
            /// <summary>
            /// A helper on the block alone: no target and no editing.
            /// </summary>
            internal SelectHelper(CizimBlok Blk)
            {
                this.Blok = Blk;
            }
            //grup edit için

            internal SelectHelper(CizimBlok Blk, CizimBlok.Grup Grp, bool CubukIsimDuz, CizimBlok.IKaydirYazVar YazKay)
            {
                
                    this.Blok = Blk;
                    this.Target = Grp;
                    this.CubukIsimDuz = CubukIsimDuz;
                    // A non-null YazKay is cast to MoveStickBil and passed to this helper's
                    // YazKay.CopyFrom; a null one is skipped.
                    if(YazKay != null)this.YazKay.CopyFrom((CizimBlok.MoveStickBil)YazKay);
                    this.OnEditing = true;
                    this.KayGrpDuzenOk = 0;

            }
            #endregion
            #region fonk

            internal bool Ayni(SelectHelper B)
            {
                return true;
            }
            #endregion

            internal List<Vec2[]> BlokCevre()
            {
                return FrmEditor.TanimSekli(this.Bnd, false);
            }
            #region Cizim

           
           
            internal List<Vec2[]> EditIsaretOKS(Vec2 MouseDwnPnt, Vec2 MouseMovePnt, out bool Draw)
            {
                // Draw stays false unless a snap or edit-arrow mode is on.
                Draw = false;

                // GrupSec gives the outlines of the group under the mouse, or null, and YaziCevre
                // gives its text outline.
                List<Vec2[]> GrpSec = this.GrupSec(MouseMovePnt, out var YaziCevre);

                if (this.DimDuzenleKomut == 0)
                {
                  
                    if (this.EditOkSnap || this.EdtOkInSnap || this.OnOfAmpulYerDegErr)
                    {
                        // With snapping on, every outline is moved by SnapPnt, and when there are
                        // snap markers they are added to the end of each outline.
                        if (this.Snap != SelectHelper.SnapTypes.none)
                        {
                            if (GrpSec != null)
                            {
                                // Read once before the loop, since every outline gets the same
                                // markers.
                                bool exists = this.SnapIsaretler.Count != 0;
                                for (int j = 0; j < GrpSec.Count; j++)
                                {
                                    GrpSec[j] = GrpSec[j].Select((Vec2 l) => l.Topla(this.SnapPnt)).ToArray<Vec2>();
                                    if (exists)
                                    {
                                        GrpSec[j] = GrpSec[j].Concat(this.SnapIsaretler).ToArray<Vec2>();
                                    }
                                }
                            }
                        }

                        // Arrow-snap mode adds a line from the reference point to the mouse, then
                        // the arrow's points.
                        if (this.EditOkSnap)
                        {
                            if (GrpSec == null) GrpSec = new List<Vec2[]>();
                            GrpSec.Add(new Vec2[] { this.TanimNok, MouseMovePnt });
                            GrpSec.Add(this.SnapEditOk);
                        }

                        if (this.EdtOkInSnap)
                        {
                            if (GrpSec == null) GrpSec = new List<Vec2[]>();

                            Vec2[] ln = new Vec2[] { MouseDwnPnt, this.InEditOkSnap };
                            GrpSec.Add(this.SnapEditOk);
                            GrpSec.Add(ln);

                            // When the arrow points into another block, one more arrow links the
                            // two blocks across their sheets, from points offset by Vec2(200) and
                            // Vec2(150) from each block's first bound corner.
                            if (this.Blok != this.EdtOkBlok)
                            {
                                Vec2 PafAra4 = this.Blok.Bnd[0].Topla(new Vec2(200));
                                Vec2 PafAra41 = this.EdtOkBlok.Bnd[0].Topla(new Vec2(150));
                                GrpSec.Add(Ol2D.NinjaOklari(this.Blok.Pafta.Loc.Top(PafAra4), this.EdtOkBlok.Pafta.Loc.Top(PafAra41)));
                            }

                        }
                    

                        Draw = true;
                    }


                    if (YaziCevre != null)
                    {
                        // A text outline alone only starts a new list when the mouse has gone down
                        // (X is not float.MinValue) and the edit has changed.
                        if ((GrpSec == null) && ((MouseDwnPnt.X != float.MinValue) && this.EditDegisti)) GrpSec = new List<Vec2[]>();

                        if (GrpSec != null) GrpSec.Add(YaziCevre);

                    }
                }




                // Null when there is nothing to draw.
                return GrpSec;
            }
            internal List<Vec2[]>[] GroupMouseMoveMarkers(Vec2 MouseMovePnt)
            {
                // Only the outline lists are returned; the text outline is dropped.
                return this.GrupSec_Kay(MouseMovePnt, out var YaziCevre);
            }
            internal static Vec2 OnOfAmpulYerHesap(CizimBlok.IYaziVar FrmGrp, ITanimNok paf)
            {
                // SagUstNok less one of these: paf.TanimNok when OnOfHatYazYukDeg is null or
                // locked; otherwise BirlerVec when OnOfHatYaz is true; otherwise OnOfHatYazYukDeg
                // as a vector.
                Vec2 nok = FrmGrp.SagUstNok - (((FrmGrp != null) && ((FrmGrp.OnOfHatYazYukDeg == null) || ((Genel.IAciK)FrmGrp.OnOfHatYazYukDeg).Kilitli)) ? paf.TanimNok : ((FrmGrp.OnOfHatYaz == true) ? Vec2.BirlerVec : FrmGrp.OnOfHatYazYukDeg.ToVec()));
                // With no OnOfHatYazYukDeg, that point is the result.
                if (FrmGrp.OnOfHatYazYukDeg == null) return nok;

                // Otherwise the point moves further by OnOfHatYazYukDeg scaled by 16·pix5 times
                // its Value.
                return ((Vec2)FrmGrp.OnOfHatYazYukDeg).Olcekle(KesitHesabindaCizim.pix5 * 16 * ((OnOfVar)FrmGrp.OnOfHatYazYukDeg).Value).Topla(nok);

            }
            #endregion
            #region KesitHesabindaCizim clas

            private static List<Vec2[]> SekilEkle(byte komut, Vec2 mer, double YazYuk, bool SoldanSaga)
            {
                // The shapes grow with the text but never past MinYaziYuks; for example YazYuk 1.8
                // gives 2.8 before that cap.
                double scl = Math.Min(YazYuk * 14 / 9.0, CizimBlok.MinYaziYuks);

                // Each command owns 8 shapes in SelectShapeList; komut 2 starts at shape 16.
                int startind = komut * 8;

                if (komut >= (int)CizimBlok.YaziVar.En.ust1 && komut <= (int)CizimBlok.YaziVar.En.alt9)
                {
                   

                    // For ust1 to alt9, right-to-left text starts 4 shapes later, so komut 2 then
                    // uses shapes 20 to 27.
                    if (!SoldanSaga) startind += 4;
                }


                List<Vec2[]> va = new List<Vec2[]>();
                for (int i = startind; i < startind + 8; i++)
                {
                    Vec2[] vv = new Vec2[SelectShapeList[i].Length];
                    for (int j = 0; j < vv.Length; j++)
                    {
                        // Each point is scaled and then moved to mer.
                        vv[j] = SelectShapeList[i][j].Olcekle(scl).Topla(mer);
                    }
                    va.Add(vv);

                }
                return va;
            }


            internal bool StartEdit(Genel.Vec2 MouseMovePnt, double pix5)
            {

               

                // In arrow-snap mode only the arrow's two points are placed, 8·pix5 off the mouse,
                // and editing starts.
                if (this.EditOkSnap)
                { 
                    this.SnapEditOk[0] = MouseMovePnt.Topla(Vec2.NolVec2.Topla(this.TanimNok.Top(Daire[0]), pix5 * 8));
                    this.SnapEditOk[1] = MouseMovePnt.Topla(Vec2.NolVec2.Topla(this.TanimNok.Sag(Daire[0]), pix5 * 8));
                    return true;
                }

                object Target = this.Target;
                // Only a group with a HedefCapacity is looked at further; any other target returns
                // true with nothing changed.
                if ((Target is CizimBlok.Grup Grp) && (Grp.HedefCapacity != null))
                {
                    // Only an outline nearer than 12 can set GrupInd, and a nearer one replaces an
                    // earlier one.
                    double EnKucukOffset = 12;
                    // Only the first point, the mouse, is used below.
                    Vec2[] bnd = new Vec2[] { MouseMovePnt, MouseMovePnt.Topla(new Vec2(2, 0)) }; ;

                    if ((Target is CizimBlok.YaziileTag Yzilotag && EdtYazGrp != null) && (((CizimBlok.Grup)Yzilotag.yaz).Parent is CizimBlok.HedefCapacity HC && HC.ListTipi == CizimBlok.ListelenenTip.OlmayanKM))
                    {

                        double maxpct;
                        int olmrind, newind = 0;
                        double rm = HC.HedefCapacity_NotAccepted_getMember.GetCapMaxRatio(out maxpct, out olmrind);
                        string kont = Yzilotag.Text;
                        // Starts at the first entry when the highest ratio is under 1, otherwise
                        // at entry olmrind.
                        for (int i = maxpct < 1 ? 0 : olmrind; i < HC.HedefCapacity_NotAccepted_getMember.craryam.Length; i++)
                        {
                            int retind = kont.IndexOf(HC.HedefCapacity_NotAccepted_getMember.cret[i]);
                            if (retind < 0) continue;

                            string word = HC.HedefCapacity_NotAccepted_getMember.cretayr[i];
                            int retind1 = kont.IndexOf(word);
                            string prm = ((HC.CyaziUnits == CizimBlok.Units.m) ? HC.HedefCapacity_NotAccepted_getMember.craryam[i] : HC.HedefCapacity_NotAccepted_getMember.crary[i]).ToString();
                            if (retind1 < 0)
                            {
                                // When word is missing, "= word:prm " is inserted where cret was.
                                // Example: kont "A x", cret "x", word "w" and prm "3" give "A =
                                // w:3 ".
                                string tmpkont = kont.Substring(0, retind);

                                if (!tmpkont.EndsWith("="))
                                {

                                    tmpkont += "= ";
                                }
                                else while (tmpkont.EndsWith(" ")) tmpkont = tmpkont.Substring(0, tmpkont.Length - 1);

                                tmpkont += word + ":" + prm + " " + kont.Substring(retind + HC.HedefCapacity_NotAccepted_getMember.cret[i].Length);

                                kont = tmpkont;
                                continue;
                            }
                            else
                            {
                                retind1 += word.Length;
                            }

                            // Example: kont "w:12.5 kN", word "w" and prm "14" give retind1 1,
                            // retind2 1 and retind3 6, so kont becomes "w:14 kN".
                            int retind2 = kont.LastIndexOf(":", retind1);
                            int retind3 = Math.Max(retind1, retind2 + 1);

                            for (; retind3 < kont.Length; retind3++)
                            {
                                if (double.TryParse(kont[retind3].ToString(), out _) || kont[retind3] == '.' || kont[retind3] == ',') continue;
                                break;
                            }

                            // retind3 first skips the digits, '.' and ',' that directly follow
                            // word or its ':'. The text from just after the last ':' at or before retind1 up
                            // to retind3 is then replaced by prm.
                            kont = kont.Substring(0, retind2 + 1) + (prm) + kont.Substring(retind3);
                            int indwrd = kont.IndexOf(word);
                            // The position just after word's ':' (2 in the example above).
                            newind = kont.IndexOf(":", indwrd) + 1;
                        }

                        // Where the edit cursor starts: after the last replaced value's ':', or 0
                        // when nothing was replaced.
                        this.GrupInd = newind;
                    }
                    else if (Grp.Parent is CizimBlok.HedefCapacity HC_Used && HC_Used.HedefCapacity_Used_getMember.Capacity_KullanimListesi != null)
                    {
                        IHedefCap hc_used_getBond = HC_Used.HedefCapacity_Used_getMember;
                        double maxpct;
                        int olmrind, newind = 0;
                        double rm = hc_used_getBond.GetCapMaxRatio(out maxpct, out olmrind);
                        // The same rewrite as above, on the list text from DefaultValue, except
                        // that an inserted '=' gets no space after it.
                        string kont = HC_Used.DefaultValue.GrupListeleneni;
                        for (int i = maxpct < 1 ? 0 : olmrind; i < hc_used_getBond.craryam.Length; i++)
                        {
                            int retind = kont.IndexOf(hc_used_getBond.cret[i]);
                            if (retind < 0) continue;

                            string word = hc_used_getBond.cretayr[i];
                            int retind1 = kont.IndexOf(word);
                            string prm = (HC_Used.CyaziUnits == CizimBlok.Units.m ? hc_used_getBond.craryam[i] : hc_used_getBond.crary[i]).ToString();
                            if (retind1 < 0)
                            {
                                string tmpkont = kont.Substring(0, retind);

                                if (!tmpkont.EndsWith("="))
                                {

                                    tmpkont += "=";
                                }
                                else while (tmpkont.EndsWith(" ")) tmpkont = tmpkont.Substring(0, tmpkont.Length - 1);

                                tmpkont += word + ":" + prm + " " + kont.Substring(retind + hc_used_getBond.cret[i].Length);

                                kont = tmpkont;
                                continue;
                            }
                            else
                            {
                                retind1 += word.Length;
                            }

                            int retind2 = kont.LastIndexOf(":", retind1);
                            int retind3 = Math.Max(retind1, retind2 + 1);

                            for (; retind3 < kont.Length; retind3++)
                            {
                                if (double.TryParse(kont[retind3].ToString(), out _) || kont[retind3] == '.' || kont[retind3] == ',') continue;
                                break;
                            }

                            kont = kont.Substring(0, retind2 + 1) + (prm) + kont.Substring(retind3);

                        }
                        // The first '=' of the rewritten text, or -1 when there is none.
                        newind = kont.IndexOf("=");
                        // The rewritten text is stored in MinDesValue when IsMinDes is set,
                        // otherwise back in DefaultValue. GrupInd is the first ';' at or after
                        // newind (searched from 0 when there is no '='), or -1 when no ';'
                        // follows.
                        if (IsMinDes)
                        {
                            HC_Used.MinDesValue.GrupListeGoruntuleme = kont;
                            this.GrupInd = HC_Used.MinDesValue.GrupListeGoruntuleme.IndexOf(";", newind < 0 ? 0 : newind);
                        }
                        else
                        {
                            HC_Used.DefaultValue.GrupListeleneni = kont;
                            this.GrupInd = HC_Used.DefaultValue.GrupListeleneni.IndexOf(";", newind < 0 ? 0 : newind);
                        }

                    }
                    else if (Grp.Parent is CizimBlok.HedefCapacity HC_Cap)
                    {


                        for (int i = 0; i < HC_Cap.HedefCapacity_getMember.val.Length; i++)
                        {
                            // Each value is written with ToString2("[deg]") and looked for in the
                            // group's text.
                            string vl = HC_Cap.HedefCapacity_getMember.val[i].ToString2("[deg]");

                            int retind = Grp.Text.IndexOf(vl);
                            if (retind < 0) continue;
                            // Among the dimension outlines whose value equals the entry, the first
                            // one nearer than the best offset so far sets GrupInd to the match
                            // position plus its text start; the scan then moves to the next value.
                            foreach (CizimBlok.CizimCevre cjc in Grp.OlcuNums)
                            {
                                OlcuVar olcvr = (OlcuVar)cjc.yaz;

                                if (olcvr.Value == HC_Cap.HedefCapacity_getMember.val[i])
                                {
                                    double offset = cjc.SatirCevreEdit(Vec2.NolVec2, bnd[0], olcvr.Hizalama == OlcuVar.OlcuYaz.Sol);

                                    if (offset < EnKucukOffset)
                                    {
                                        EnKucukOffset = offset;
                                        this.GrupInd = retind + cjc.CevreYaziBas;
                                        break;
                                    }

                                }

                            }

                        }

                    }

                }

                // Returns true in every case; only GrupInd and the texts change.
                return true;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// The menu's commands. KomutBasla makes command objects for five of them (OlcuEkle,
        /// AddLabel, Birles, KaynakOnOff, StilKopya) and option sets for Format, AddPart, AddDetail
        /// and Birles.
        /// </summary>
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
