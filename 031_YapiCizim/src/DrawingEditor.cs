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
        Forms.StrctDataHolder strHld;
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
            internal ActAddLabel(Vec2 ln0, Vec2 ln1,  Vec2 MousePnt, object YapiElemani, string Label, nDrawing.Layer lay,TextStyle txst, CizimBlok blok , object group=null)
            {
                this.YapiElemani = YapiElemani;
                this.Label = Label;
                this.blok = blok;
                this.txst = txst;
                this.ent_lay = lay;
                this.group = group;
              
                // The anchor comes from the segment ln0-ln1 and a ray running 1000 units to the
                // right of the mouse. KayNokOr0 keeps the anchor's distance from ln0.
                Vec2 KesimNoktasi = Tools2D.CizgiIntr(ln0, ln1, MousePnt, Vec2.Topla(MousePnt, new Vec2(1000, 0)));
                this.KayNokOr0 = ln0.Uzaklik(KesimNoktasi);
                this.MousePnt2 = KesimNoktasi;
            }


            public override bool Do(UndoHelper undo)
            {
                return true;
            }
            public override void UnDo(UndoHelper undo)
            {
            }


            public override void Process<T>(bool MakeUndo, CadGraphics CadGrp, Genel.WpfOglControl glCont, double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar, UndoHelper uh)
            {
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
