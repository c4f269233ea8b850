/*
 * Declares the types nested in CizimBlok that drawing objects build on: interfaces for holders of
 * blocks, entities, texts and element references, a flag set, weld setting enums, and a family of
 * Grup-derived classes. Each class adds its own fields and operations on top of Grup. YapiElemani
 * and OnemNokYapEl both carry an element reference typed as object, but in separate fields because
 * they sit on different branches of Grup. MoveStickBil.CopyFrom moves its three settings from one
 * instance to another. YapiElemani's constructor stores the reference that subclasses then read
 * through the protected field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using static nDrawing.CadEditor;

namespace nDrawing
{
    public partial class CadEditor
    {
        public partial class CizimBlok : BlockAlt, BlockAlt.IDisCevre, ITanimNok
        {
            /// <summary>
            /// Implemented by containers that keep a list of CizimBlok beside entities that belong
            /// to no block. Pafta in this document is one: its NonBlockEntities returns its own
            /// AEC.Entities.
            /// </summary>
            public interface IBlocked : ITanimNok
            {
                List<CizimBlok> Blocks
                {
                    get;
                }
                Entities NonBlockEntities
                {
                    get;
                }
            }

            /// <summary>
            /// Marked [Flags], so values combine bitwise: 1 and 2 occupy separate bits, 3 carries
            /// both, and Belirtilmemis at 0 means no bit is set. A new member should take the next
            /// power of two (4) so it does not overlap the existing bits.
            /// </summary>
            [Flags]
            public enum BlokCizKonu : int
            {
                Belirtilmemis = 0,
                IskeleDetayKonst = 1,
                Ipucu = 2,
            }

            /// <summary>
            /// YapiElemaniKaynak and OnemNokYapEl below implement it, handing out their entities as
            /// a List&lt;Entity&gt; that callers can add to or remove from.
            /// </summary>
            public interface IContainEntities
            {
                List<Entity> Entities
                {
                    get;
                }
            }

            /// <summary>
            /// OnemNok and OkUzakBil below implement it; both also declare SelectTxtBnds, which is
            /// not part of this contract.
            /// </summary>
            public interface IYaziVar
            {
                Text Yazi
                {
                    get;
                }

                /// <summary>
                /// The only member here with a setter, so implementers must accept a new layer name
                /// as well as report it.
                /// </summary>
                string TextEnabledLayer
                {
                    get;
                    set;
                }

                /// <summary>
                /// The upper right corner of the text, and its on/off mark (see Grup).
                /// </summary>
                Vec2 SagUstNok { get; }
                OnOfVar OnOfHatYazYukDeg { get; }
                /// <summary>
                /// Being bool?, it has a third state, null, beside true and false, and callers must
                /// handle all three.
                /// </summary>
                bool? OnOfHatYaz { get; }


                /// <summary>
                /// Returns an array, so an implementer can name several entities at once, or none
                /// with an empty array.
                /// </summary>
                Entity[] EditorCanHide();
            }

            public interface IYapiElemani
            {
                /// <summary>
                /// Typed as object, so callers must cast it to whatever type they expect.
                /// </summary>
                object YapElm { get; }
            }

            /// <summary>
            /// Abstract, so by language rule it is created only through subclasses such as
            /// YapiElemaniKaynak, whose constructors must pass the element on to the protected
            /// constructor.
            /// </summary>
            public abstract class YapiElemani : Grup, IYapiElemani
            {
                public object YapElm
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return null; }
                }
                /// <summary>
                /// Holds the value given to the constructor; protected, so subclasses read it
                /// directly.
                /// </summary>
                protected object yapielemani;

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected YapiElemani(object yapielemani)
                {
                    // Stored as given with no check, so a null argument is kept as null.
                    this.yapielemani = yapielemani;
                }
            }

            public class MoveStickBil : Grup, IDisCevre
            {
                /// <summary>
                /// A ushort holds 0 to 65535. Because the field is private, CopyFrom is the way
                /// another instance's value reaches this one.
                /// </summary>
                private ushort RefElm;
                public double OzelOlcek;
                public bool EkranIsaret;

                public bool Valid
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public MoveStickBil(int FromEnt, AllEntityCollections AEC)
                {
                }

                /// <summary>
                /// Takes the entity it refers to and its scale and screen mark from B.
                /// </summary>
                public void CopyFrom(MoveStickBil B)
                {
                    // Fields are copied one by one, and B is read without a null check, so a null
                    // B throws NullReferenceException here. Members inherited from Grup are left
                    // as they were.
                    RefElm = B.RefElm;
                    OzelOlcek = B.OzelOlcek;
                    EkranIsaret = B.EkranIsaret;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private Vec2 ReferansNokta()
                {
                    return default(Vec2);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void AfterEdit()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void CalcTan2Bnd()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2[] DisCevreOffset(double offset)
                {
                    return default(Vec2[]);
                }
            }

            public class KesitBil : Grup
            {
                public string KesitIsim;

                public List<int> KesitGoster;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public KesitBil(string KesitIsim)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Entity KesitGosEntEkle(Entity ent)
                {
                    return default(Entity);
                }
            }

            public class ReferansBil : Grup
            {
                public string Isaret;

                public Text Yazi
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ReferansBil(Text txt, string Isaret)
                {
                }
            }

            public partial class KaynakBil : Grup, IYapiElemani
            {
                /// <summary>
                /// Values are implicit by position (WorkShop 0, Site 1), so reordering members
                /// changes what any stored number means.
                /// </summary>
                public enum ConnectorCreatingType
                {
                    WorkShop,
                    Site
                }

                /// <summary>
                /// Implicit values 0 to 3 in declaration order; add new members at the end to keep
                /// existing numbers stable.
                /// </summary>
                public enum WeldPositionType
                {
                    Single,
                    Symetric,
                    Unsymetric,
                    /// <summary>
                    /// The leader bends at vertex 2 of the arrow.
                    /// </summary>
                    Dirsek
                }

                /// <summary>
                /// Implicit values 0 to 4 in declaration order; the trailing comma has no effect on
                /// them.
                /// </summary>
                public enum WeldType
                {
                    Corner,
                    Bevel,
                    Square,
                    J,
                    BevelFullPenetration,
                }

                /// <summary>
                /// Its wt1, wt2, ct and pt parameters carry the same four settings that
                /// WeldNonStrElm holds as WeldType1, WeldType2, CreatingType and PositionType.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void GenerateEntities(double KayNokOr0, Vec2 DirsekNok, Vec2 Lim0, Vec2 Lim1, bool ForceKenarFullWeld, WeldType wt1, WeldType wt2, ConnectorCreatingType ct, WeldPositionType pt, AllEntityCollections aec, Layer lay, TextStyle txst)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private int ParcaSayisi()
                {
                    return 0;
                }

                /// <summary>
                /// Takes the same point arguments as GenerateEntities, but with a Vec2 KayNok where
                /// GenerateEntities takes the double KayNokOr0. It takes no enum settings, layer or
                /// text style.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void UpdateEntities(Vec2 KayNok, Vec2 DirsekNok, Vec2 Lim0, Vec2 Lim1)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2 OkKaydirNok(Vec2 MouseDwnPnt)
                {
                    return default(Vec2);
                }

                /// <summary>
                /// Static, so it works from its arguments alone and needs no KaynakBil instance.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static Vec2 DirsekNokOner(Vec2 KayNok, Vec2[] Bosluk)
                {
                    return default(Vec2);
                }

                /// <summary>
                /// eaf is passed by ref, so any reassignment inside reaches the caller's variable;
                /// bndBuyut is false when omitted.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static Vec2[] BosYerOnerSolAlt(ref DrawingGeneratorTools.EmptyAreaFinder2 eaf, CizimBlok blk, Vec2[] bnd, Vec2 StrPnt, Vec2 EndPnt, Vec2 MousePntOnLine, double Wd, double Hg, bool bndBuyut = false)
                {
                    return null;
                }

                /// <summary>
                /// A plain holder of weld settings whose public fields callers set directly.
                /// </summary>
                public class WeldNonStrElm
                {
                    /// <summary>
                    /// The constructor sets nothing, so a new instance starts with each enum at its
                    /// first member (Corner, WorkShop, Single) and with WeldPartsA null until
                    /// assigned.
                    /// </summary>
                    public WeldType WeldType1;

                    public WeldType WeldType2;

                    public ConnectorCreatingType CreatingType;

                    public WeldPositionType PositionType;

                    public List<float> WeldPartsA;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public WeldNonStrElm()
                    {

                    }
                }
            }

            public partial class YapiElemaniKaynak : YapiElemani, IYapiElmEnties, IContainEntities
            {
                public class KaynakEkranBil
                {
                    public Line Ln;

                    public string a1;

                    public float[] GorunUzk;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public KaynakEkranBil(Line Ln, string a1)
                    {
                    }

                    /// <summary>
                    /// Like BosYerOnerSolAlt, takes the EmptyAreaFinder2 by ref together with a
                    /// block and a boundary array, so it shares the caller's finder rather than a
                    /// copy of the variable.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void KayCiz(KaynakBil.WeldNonStrElm WldCnv, object YapiElm, ref DrawingGeneratorTools.EmptyAreaFinder2 eaf, CizimBlok blk, Vec2[] bnd, Layer Lay, TextStyle txst)
                    {
                    }
                }

                /// <summary>
                /// Public and settable by any caller; AddEkrBil is the method that creates
                /// KaynakEkranBil entries for this class.
                /// </summary>
                public List<KaynakEkranBil> KaynakA;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public KaynakEkranBil AddEkrBil(Line Ln, string a1)
                {
                    return default(KaynakEkranBil);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public string EnYakinKayA(Vec2[] GrpIsaret)
                {
                    return null;
                }
            }

            /// <summary>
            /// Implements both IKaydirYazVar and IYaziVar, so it serves callers of either contract
            /// through the same Yazi, TextEnabledLayer and EditorCanHide members.
            /// </summary>
            public class OnemNok : Grup, IKaydirYazVar, IYaziVar
            {
                public byte OkTip;

                private string yaziKatmani;

                /// <summary>
                /// Stored as ushort, so values above 65535 cannot be held.
                /// </summary>
                private ushort MoveTextEntNo;

                private ushort MoveTextShowEntNo;

                public string TextEnabledLayer
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public Text Yazi
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public PoliLine YaziGoster
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                /// <summary>
                /// Internal, so instances are created only from within this assembly, either
                /// directly or through subclasses such as OnemNokYapEl.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal OnemNok()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override void RemoveEntity(CizimBlok blok, Entity item, bool CallAfterEdit)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Entity[] EditorCanHide()
                {
                    return default(Entity[]);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2[] SelectTxtBnds()
                {
                    return default(Vec2[]);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void MoveText(Vec2 Delta)
                {
                }

                /// <summary>
                /// Static: it works from the given Circle alone and needs no OnemNok instance.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static Vec2 CrcOkSivriYer(Circle crc)
                {
                    return default(Vec2);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void AddText(Text txt)
                {
                }

                /// <summary>
                /// txtWDTH is 0 when omitted, the same default that YaziSinirlari gives its width
                /// argument.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Entity[] AddTextAndArrow(Text txt, Vec2 OkSivri, double EndArrSize, AllEntityCollections AEC, bool GosterimOku, Layer LayCizgi9, double txtWDTH = 0)
                {
                    return default(Entity[]);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private Vec2[] YaziSinirlari(Text txt, Vec2 nokta, double genislik = 0)
                {
                    return default(Vec2[]);
                }
            }

            /// <summary>
            /// Adds to OnemNok an element reference and the IYapiElmEnties and IContainEntities
            /// contracts.
            /// </summary>
            public class OnemNokYapEl : OnemNok, IYapiElmEnties, IContainEntities, IYapiElemani
            {
                /// <summary>
                /// OnemNokYapEl derives from OnemNok, not YapiElemani, so it keeps its own private
                /// field rather than the protected yapielemani.
                /// </summary>
                private object yapiElemani;

                /// <summary>
                /// Unlike YapiElemani.YapElm, this property has a setter, so the reference can be
                /// replaced after construction.
                /// </summary>
                public object YapElm
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public OnemNokYapEl(object YapiElemani)
                {
                }
            }

            public partial class OnemNokBulon : OnemNokYapEl
            {
                /// <summary>
                /// CutDiameter is float, so a double value passed in must be cast explicitly.
                /// </summary>
                public class BoltNonStrElm
                {
                    public float CutDiameter;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public BoltNonStrElm(Vec3 Dir1, float CutDiameter)
                    {
                    }
                }

                public class BulonAyar
                {
                    /// <summary>
                    /// Public and assignable by any caller; the constructor takes a single
                    /// BoltNonStrElm.
                    /// </summary>
                    public List<BoltNonStrElm> Bolts;

                    public object YapiElemn;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public BulonAyar(BoltNonStrElm Bolt, object YapiElemn)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void DirAyar(Vec3 Right, Vec3 Up)
                    {
                    }

                    /// <summary>
                    /// Dir1 and Dir2 are passed by ref, so the method can write new vectors back
                    /// into the caller's variables.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void CalcBnd(ref Vec2 Dir1, ref Vec2 Dir2)
                    {
                    }

                    /// <summary>
                    /// Takes another BulonAyar and a double limit, and reports its outcome as a
                    /// bool.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public bool Birlestir(BulonAyar diger, double AraMax)
                    {
                        return true;
                    }
                }

                public object Bolt
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                private Vec2 Tanim
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return default(Vec2);
                    }
                }

                /// <summary>
                /// Takes a Circle and returns a Circle, so a caller can keep using the returned
                /// entity.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Circle AddBold(Circle BldCrc)
                {
                    return default(Circle);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<Vec2> TanimNok()
                {
                    return default(List<Vec2>);
                }
            }

            /// <summary>
            /// Has only a constructor, so every value it uses must be supplied when it is created.
            /// </summary>
            public class KotBil : Grup
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                public KotBil(Vec2 NesneNok, Vec2 IsaretUcu, Vec2 OkYon, Vec2 KirYon, string Kot, bool NoktaKont, AllEntityCollections aec, Layer lay, TextStyle txt, double MinYazYuk)
                {
                }
            }

            public class OkUzakBil : Grup, IYaziVar
            {
                /// <summary>
                /// Each of these byte fields holds 0 to 255.
                /// </summary>
                private byte EkCizNo;

                private byte Yaz1No;

                private byte Yaz2No;

                private string yaziKatmani;

                public PoliLine Ok
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public Line EkCizgi
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public Text Yazi
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public Text Yazi2
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public string TextEnabledLayer
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public Vec2 ObjPos
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return default(Vec2);
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                /// <summary>
                /// Flag is a byte, so it can carry up to eight separate bits.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public OkUzakBil(PoliLine ok, Vec2 OkDir, byte Flag)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Text Yazi1Ekle(Text txt)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Text Yazi2Ekle(Text txt)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Line EkCizgiAta(AllEntityCollections AEC, Linetype LineHIDDEN)
                {
                    return null;
                }

                /// <summary>
                /// Takes the same AEC and hidden linetype arguments as EkCizgiAta.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OkKaydir(Vec2 Move, AllEntityCollections AEC, Linetype LineHIDDEN)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2 MoveVector(Vec2 YeniNokta)
                {
                    return default(Vec2);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2[] SelectTxtBnds()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Entity[] EditorCanHide()
                {
                    return null;
                }
            }

            /// <summary>
            /// Its private fields, which start with Def2, and ozellik belong to each instance
            /// alone.
            /// </summary>
            public class DimBil : Grup
            {
                private double Def2Cizgi;

                private double Def2Ayak;

                private double[] Def2Points;

                private byte ozellik;

                public bool ParalelOlcu
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public Vec2 DefPnt
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return default(Vec2);
                    }
                }

                public double OlcuCizIzd
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0;
                    }
                }

                public double OlcuAyakIzd
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public DimBil(Vec2 OlcYon, Vec2 OlcDik, bool ParalelOlcu, List<double> SiraliNokIzd, Vec2[] NesneBndsOnYonDik, byte Yerles, double EkNesneUz, double OlcCizNesUzak, AllEntityCollections aec, Layer lay, DimStyle style)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2[] NesneBndsOnYonDik()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void OlcIzd(byte Yerles, Vec2[] NesneBndsOnYonDik, double EkNesneUz, double OlcCizNesUzak, out double OlcuCizIzd, out double OlcuAyakIzd)
                {
                    // C# requires both out parameters to be assigned on every path before the
                    // method returns.
                    OlcuCizIzd = 0;
                    OlcuAyakIzd = 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public double[] SiraliNokIzd()
                {
                    return null;
                }

                /// <summary>
                /// The IList&lt;double&gt; parameter accepts the double[] that SiraliNokIzd
                /// returns, since arrays implement IList&lt;T&gt;. It also accepts the
                /// List&lt;double&gt; form that the constructor takes.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void DimGuncelle(AllEntityCollections aec, Layer Lay, DimStyle style, double OlcuCizIzd, double OlcuAyakIzd, IList<double> SiraliNokIzd, Vec2[] NesneBndsOnYonDik)
                {
                }

                /// <summary>
                /// Overload chosen when a Vec2 is passed in.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public int NesneTaraf(Vec2 MousePnt)
                {
                    return 0;
                }

                /// <summary>
                /// Overload chosen for a double; an int argument converts implicitly to double and
                /// also lands here.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public int NesneTaraf(double izd)
                {
                    return 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Vec2[] PosIsaret(Vec2 MousePnt, bool Ayak)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public byte EditStart(Vec2 MousePnt)
                {
                    return 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<Dimension> Olculer()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void RoundToHalfMM(double Olcek)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void CalcDefntsFromDim()
                {
                }
            }
        }
    }

}
