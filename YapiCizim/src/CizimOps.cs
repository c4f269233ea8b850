/*
 * Holds a drawing's options and styles. The constructor builds a KullaniciOpsiyon from its
 * defaults and copies its scales, text height and layer-colour choice into the base class.
 * CizimFormati then makes the drawing's formats, fills them through a new DrawStyles and makes
 * this instance the static WorkingOps, so ds is null until it has run. KullaniciOpsiyon keeps the
 * sheet and scale values on each instance, and a set of program-wide settings in static fields
 * whose first values come from its static constructor. DrawStyles chooses the layer each kind of
 * structure object is drawn on.
 */
using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using static nDrawing.CadEditor.EditorControl;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System;
using System.Collections.Generic;
using static Genel.WpfOglControl;
using static YapiCizim.CizimOps;

namespace YapiCizim
{
    public partial class CizimOps : CizimOpsAlt
    {
        /// <summary>
        /// Stays null until CizimFormati runs; each call of it puts a new DrawStyles here.
        /// </summary>
        DrawStyles drawStyles;
        /// <summary>
        /// The per-drawing options; the constructor fills it, and KullOps reads and replaces it.
        /// </summary>
        KullaniciOpsiyon kullOps;

        internal DrawStyles ds { get { return drawStyles; } }

        internal KullaniciOpsiyon KullOps { get { return kullOps; } set { kullOps = value; } }

        /// <summary>
        /// The assembly scale is the section scale itself, so a change to OlcekKesit changes both.
        /// </summary>
        internal double OlcekAssmMont { get { return OlcekKesit; } }

        /// <summary>
        /// How far the first, second and third dimension lines stand off what they measure, on
        /// paper: four, seven and ten text heights.
        /// </summary>
        internal double OlcuCizUzak { get { return 4 * MinYazYuk; } }

        /// <summary>
        /// With MinYazYuk 2.5 this is 17.5, against 10 for OlcuCizUzak, so a second row of
        /// dimensions sits three text heights beyond the first.
        /// </summary>
        internal double OlcuCizUzak2 { get { return 7 * MinYazYuk; } }

        internal double OlcuCizUzak3 { get { return 10 * MinYazYuk; } }

        /// <summary>
        /// Horizontal dimensions get the first offset and vertical ones the second, so vertical
        /// dimensions stand three text heights further off.
        /// </summary>
        internal void OlcuUzakliklari(out double yatay, out double dusey)
        {
            yatay = OlcuCizUzak;
            dusey = OlcuCizUzak2;
        }

        /// <summary>
        /// Static, so one value is shared by every CizimOps instance.
        /// </summary>
        internal static CizimOps WorkingOps { get { return CizimOpsAlt.WorkingOps as CizimOps; } set { CizimOpsAlt.WorkingOps = value; } }

        /// <summary>
        /// Built anew on each read from KullOps, so it follows later changes to the sheet size; it
        /// throws if KullOps is null.
        /// </summary>
        internal Vec2 PaftaEbatUse { get { return new Vec2(KullOps.PaftaEbatX, KullOps.PaftaEbatY); } }

        /// <summary>
        /// The options of a new drawing: the user's, from their defaults.
        /// </summary>
        public CizimOps()
        {
            // Passing true runs Hazirla, so the values copied below are the default sheet's
            // preferred scales and text height.
            KullOps = new KullaniciOpsiyon(true);
            // The base class is given the same options object as KullOps.
            KulOps = KullOps;
            OlcekEksen = KullOps.OlcekEksen;
            OlcekKesit = KullOps.OlcekKesit;
            OlcekPlan = KullOps.OlcekPlan;
            OlcekGosterBol = KullOps.OpsiyonOlcekGosterBol;
            MinYazYuk = KullOps.MinimumYaziYuksekAyar;
            LayerRenkCizKal = KullOps.LayerRenkCizKalin;
            // The same font Hazirla sets on the options.
            FontName = "romans";
        }

        public CizimOzellikForm EditorForm() { return new CizimOzellikForm(this); }

        /// <summary>
        /// A new drawing's formats, with the layers and styles the drawings use.
        /// </summary>
        internal nDrawing.DrawingFormats CizimFormati()
        {
            // Each call makes fresh formats and a fresh DrawStyles, replacing the styles ds gave
            // before.
            var d = new nDrawing.DrawingFormats();
            drawStyles = new DrawStyles();
            drawStyles.GenerateStyles(d, this);
            // The base class's drst gets the same styles object as ds.
            drst = drawStyles;
            // These are the options the drawing is now drawn with.
            WorkingOps = this;
            return d;
        }

        [Serializable]
        internal partial class KullaniciOpsiyon : CizimOpsAlt.KullaniciOpsiyonAlt
        {
            internal bool OtoOlcek { get { return true; } }

            private static Vec2 A0Kagit { get { return default(Vec2); } }

            /// <summary>
            /// The settings' values, from their first-run defaults (set in the static constructor)
            /// on; the Ayar_ properties read and change them.
            /// </summary>
            static string KayitYer, firstfont, StilAyrac;
            static int Ilk_ElemanIsmi3DOps;
            static int Ilk_BulonOpsiyon;
            static int Ilk_TekCizAlttaKalanCizgiOps;
            static bool Ilk_YuksekliklerKotGosterimi;
            static bool Ilk_TersdenBakis;
            static bool Ilk_GenelYerlesim3DAksIsim;
            static bool Ilk_GenelYerlesim3DLevhaIsmi;
            static bool Ilk_DuzEgimLevCiz;
            static bool Ilk_DuzDikElIsim;
            static bool Ilk_Detay3Dciz;
            static bool Ilk_AssmTelPArcAtla;
            static bool Ilk_AssmTekTekPafta;
            static bool Ilk_WireFrame;
            static bool Ilk_AyniKesimliCubukOtomatikSec;
            static bool Ilk_PlanAssmIsimKullan;
            static bool Ilk_YuzeyGizle;
            static bool Ilk_OkOlcusuKullan;
            static bool Ilk_Opengl15;
            static int Ilk_CizElemanTip;
            /// <summary>
            /// Ilk_TabloAğırlıkEkle and Ilk_ElmIsim take their first values here, at declaration;
            /// the static constructor does not set them.
            /// </summary>
            static bool Ilk_TabloAğırlıkEkle = true;
            static ElemanIsimYaz Ilk_ElmIsim = ElemanIsimYaz.Isim;

            /// <summary>
            /// What is written beside a member in a drawing; the bits combine.
            /// </summary>
            [Flags]
            internal enum ElemanIsimYaz
            {
                /// <summary>
                /// Yok is zero, no bits set; for example Isim | Kesit is 3, name and section
                /// together. The default, Ilk_ElmIsim, is Isim alone.
                /// </summary>
                Yok = 0, Isim = 1, Kesit = 2, PartName = 4, ID = 8
            }

            /// <summary>
            /// The Ayar_ properties are static: a value set here holds for every KullaniciOpsiyon
            /// at once, and Kopyala does not copy it.
            /// </summary>
            internal static ElemanIsimYaz Ayar_ElmIsim { get { return Ilk_ElmIsim; } set { Ilk_ElmIsim = value; } }

            internal static int Ayar_CizElemanTip { get { return Ilk_CizElemanTip; } set { Ilk_CizElemanTip = value; } }

            internal static int Ayar_ElemanIsmi3DOps { get { return Ilk_ElemanIsmi3DOps; } set { Ilk_ElemanIsmi3DOps = value; } }

            internal static int Ayar_BulonOpsiyon { get { return Ilk_BulonOpsiyon; } set { Ilk_BulonOpsiyon = value; } }

            internal static int Ayar_TekCizAlttaKalanCizgiOps { get { return Ilk_TekCizAlttaKalanCizgiOps; } set { Ilk_TekCizAlttaKalanCizgiOps = value; } }

            internal static bool Ayar_Detay3Dciz { get { return Ilk_Detay3Dciz; } set { Ilk_Detay3Dciz = value; } }

            internal static bool Ayar_AssmTelPArcAtla { get { return Ilk_AssmTelPArcAtla; } set { Ilk_AssmTelPArcAtla = value; } }

            internal static bool Ayar_AssmTekTekPafta { get { return Ilk_AssmTekTekPafta; } set { Ilk_AssmTekTekPafta = value; } }

            internal static bool Ayar_WireFrame { get { return Ilk_WireFrame; } set { Ilk_WireFrame = value; } }

            internal static bool Ayar_AyniKesimliCubukOtomatikSec { get { return Ilk_AyniKesimliCubukOtomatikSec; } set { Ilk_AyniKesimliCubukOtomatikSec = value; } }

            internal static bool Ayar_PlanAssmIsimKullan { get { return Ilk_PlanAssmIsimKullan; } set { Ilk_PlanAssmIsimKullan = value; } }

            internal static bool Ayar_YuzeyGizle { get { return Ilk_YuzeyGizle; } set { Ilk_YuzeyGizle = value; } }

            internal static bool Ayar_OkOlcusuKullan { get { return Ilk_OkOlcusuKullan; } set { Ilk_OkOlcusuKullan = value; } }

            internal static bool Ayar_Opengl15 { get { return Ilk_Opengl15; } set { Ilk_Opengl15 = value; } }

            /// <summary>
            /// Backed by Ilk_GenelYerlesim3DLevhaIsmi, whose first value is false.
            /// </summary>
            internal static bool Ayar_GenelCizimdeLevhaIsmi { get { return Ilk_GenelYerlesim3DLevhaIsmi; } set { Ilk_GenelYerlesim3DLevhaIsmi = value; } }

            internal static bool Ayar_TabloAğırlıkEkle { get { return Ilk_TabloAğırlıkEkle; } set { Ilk_TabloAğırlıkEkle = value; } }

            internal static bool Ayar_GenelYerlesim3DAksIsim { get { return Ilk_GenelYerlesim3DAksIsim; } set { Ilk_GenelYerlesim3DAksIsim = value; } }

            internal static bool Ayar_TersdenBakis { get { return Ilk_TersdenBakis; } set { Ilk_TersdenBakis = value; } }

            internal static bool Ayar_YuksekliklerKotGosterimi { get { return Ilk_YuksekliklerKotGosterimi; } set { Ilk_YuksekliklerKotGosterimi = value; } }

            internal static bool Ayar_DuzEgimLevCiz { get { return Ilk_DuzEgimLevCiz; } set { Ilk_DuzEgimLevCiz = value; } }

            internal static bool Ayar_DuzDikElIsim { get { return Ilk_DuzDikElIsim; } set { Ilk_DuzDikElIsim = value; } }

            /// <summary>
            /// With false Hazirla is skipped and no field is set here.
            /// </summary>
            internal KullaniciOpsiyon(bool varsayilan)
            {
                if (varsayilan) Hazirla();
            }

            internal void Uygula() { }

            /// <summary>
            /// The defaults: the default sheet with the scales and text height it prefers.
            /// </summary>
            private void Hazirla()
            {
                // The sheet's name and size come from the base class's DefPaf.
                Pafta.PaftaEbat paf = CizimOpsAlt.DefPaf;
                PaftaIsim = paf.Name;
                PaftaEbatX = paf.Ebat.X;
                PaftaEbatY = paf.Ebat.Y;
                OlcekEksen = paf.PrefOlcekEksen;
                OlcekKesit = paf.PrefOlcekKesit;
                OlcekPlan = paf.PrefOlcekPlan;
                // The preferred text height is narrowed to float here.
                MinimumYaziYuksekAyar = (float)paf.PrefMinYazBoy;
                OpsiyonOlcekGosterBol = 1;
                fontname = "romans";
            }

            /// <summary>
            /// MemberwiseClone makes a shallow copy: instance fields are copied, fields of
            /// reference type point to the same objects in both, and the static Ayar_ settings stay
            /// shared.
            /// </summary>
            internal KullaniciOpsiyon Kopyala() { return (KullaniciOpsiyon)MemberwiseClone(); }

            /// <summary>
            /// Runs once, before the class is first used, and gives the settings their first-run
            /// values.
            /// </summary>
            static KullaniciOpsiyon()
            {
                KayitYer = "CizAyar";
                firstfont = "";
                StilAyrac = "ϐ¶";
                Ilk_ElemanIsmi3DOps = 1;
                Ilk_BulonOpsiyon = 0;
                Ilk_TekCizAlttaKalanCizgiOps = 0;
                Ilk_YuksekliklerKotGosterimi = true;
                Ilk_TersdenBakis = false;
                Ilk_GenelYerlesim3DAksIsim = true;
                Ilk_GenelYerlesim3DLevhaIsmi = false;
                Ilk_DuzEgimLevCiz = false;
                Ilk_DuzDikElIsim = false;
                Ilk_Detay3Dciz = true;
                Ilk_AssmTelPArcAtla = false;
                Ilk_AssmTekTekPafta = false;
                Ilk_WireFrame = false;
                Ilk_AyniKesimliCubukOtomatikSec = true;
                Ilk_PlanAssmIsimKullan = true;
                Ilk_YuzeyGizle = false;
                Ilk_OkOlcusuKullan = false;
                Ilk_Opengl15 = true;
                Ilk_CizElemanTip = int.MaxValue;
            }
        }

        internal partial class PaftaBilgisiCiz
        {
            internal PaftaBilgisiCiz(float ds, bool ak2) { }

            internal void Ciz(AllEntityCollections alO, Vec2 pssLoc, global::YapiCizim.CizimOps ops, PaftaBilgisiCiz.Bilgi pastaBilgi) { }

            internal List<Vec2> NoktalariHesapla(double xax, double yax, double ass, PaftaBilgisiCiz.Bilgi pastaBilgi) { return (List<Vec2>) null; }

            internal static double MesafeHesapla(List<Vec2> ScrcCrs, Vec2[] BoundT) { return 0.0; }

            internal Vec2 WidHg { get { return default(Vec2); } }

            internal Vec2[] BoundBil { get { return (Vec2[])null; } }

            /// <summary>
            /// Gives the extra lines written in the title block for a structure.
            /// </summary>
            internal delegate string[] EkBilgiEkle(Structure str);

            internal partial class Bilgi
            {
                internal Bilgi(Structure pls, double d, double d2, double d3, string prf, string wdt, EkBilgiEkle eke, params string[] EkAciklamalar) { }

                internal Vec2[] Sinirlar() { return (Vec2[])null; }
            }

            internal class Text
            {
                internal Text(double xaa, double yaa, string ttx, float appy) { }

                internal Text(Vec2 loct, string ttx, float appy) { }
            }
        }

        internal class DrawStyles : CizimOpsAlt.DrawStylesAlt
        {
            /// <summary>
            /// The layer an object is drawn on; melr draws a member on its own kind's layer, else
            /// on the second profile layer.
            /// </summary>
            internal Layer KatmanGetir(object acq, bool melr)
            {
                // Cases are tried top to bottom and the first match wins; null, like any other
                // type, falls to default and LayPro.
                switch (acq)
                {
                    // With melr false every member goes to LayPro2, whatever its kind.
                    case ZENTEZO.Structures.StructureElements.Frames.Frame f: return melr ? CubukKatmani(f) : LayPro2;
                    case ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate _: return LayLevDet;
                    case ZENTEZO.Structures.Connections.Connectors.Connector _: return LayBir;
                    case ZENTEZO.Structures.StructureElements.Foundation.IFoundation _: return LayTemel;
                    default: return LayPro;
                }
            }

            /// <summary>
            /// Columns on the column layer, truss members on the truss layer, other members on the
            /// beam layer.
            /// </summary>
            internal Layer CubukKatmani(ZENTEZO.Structures.StructureElements.Frames.Frame frm2)
            {
                // Checked before the truss test, so a near-vertical truss member goes on the
                // column layer; if DirectionX is a unit vector, a z above 0.99 in size means
                // within about 8.1 degrees of vertical, pointing up or down.
                if (Math.Abs(frm2.DirectionX.z) > 0.99) return LayKol;
                if (frm2.ParentGroup is ZENTEZO.Structures.StructureGroups.Truses.Truss) return LayMakas;
                return LayKir;
            }

            public DrawStyles() { }
        }
    }
}
