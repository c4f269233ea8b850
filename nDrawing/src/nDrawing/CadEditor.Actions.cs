/*
 * Defines the undoable editing actions that UndoHelper runs, most of them derived from
 * UndoHelper.Action. UndoHelper.Undo<T> calls an action's Do, then its Process, and records it
 * when asked. GeriAl later calls UnDo, and Yinele calls Do again on the same object, so Do has to
 * be repeatable after UnDo. ActAddDim shows the full cycle: it turns picked offsets into a chain
 * of aligned dimensions. Do adds them to blok.AEC.Dimensions and UnDo removes them. Selection is
 * passed around as a dictionary from each CizimBlok to its GrupSecGoster entries, and every
 * Process receives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using Genel;

namespace nDrawing {
    public partial class CadEditor {
        /// <summary>
        /// Bütün Actionlar
        /// </summary>
        public partial class Actions {
            /// <summary>
            /// Bloklar birleştir
            /// </summary>
            public partial class ActUniteBlock : UndoHelper.Action {
                public override void UnDo(UndoHelper undo) {
                }
                /// <summary>
                /// C# overrides inherit the base method's constraints, so T here is bound by
                /// CizimBlok.IBlocked as in UndoHelper.Action.Process&lt;T&gt;; the same holds for
                /// every Process override below.
                /// </summary>
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Ölçü/dim eklemek için...
            /// </summary>
            public class ActAddDim : UndoHelper.Action {
                /// <summary>
                /// Offsets of the picked points along OlcuParalel. The constructor sorts them
                /// ascending, so each neighbour difference in Do is zero or positive.
                /// </summary>
                List<double> SeciliNoktalarIzd;
                /// <summary>
                /// Offsets along OlcuDik: OlcuAyakIzd places the two definition points (feet) of
                /// each dimension, and CizDikIzd places its dimension line.
                /// </summary>
                public double CizDikIzd, OlcuAyakIzd;
                /// <summary>
                /// DimLay and DimStyl are given to every dimension Do builds. Do adds those
                /// dimensions to the AEC.Dimensions collection of blok, and UnDo removes them from
                /// it.
                /// </summary>
                public Layer DimLay;
                public DimStyle DimStyl;
                public CadEditor.CizimBlok blok;
                public CadEditor.CizimBlok.DimBil DimGrup;
                private CadEditor.CizimBlok.MoveStickBil MoveStck;
                /// <summary>
                /// The constructor only stores values and leaves the drawing untouched; blok
                /// changes only when Do runs.
                /// </summary>
                public ActAddDim(Vec2 OlcuParalel, Vec2 OlcuDik, List<double> SeciliNoktalarIzd, Vec2[] BndDirDik, double CizDikIzd, double OlcuAyakIzd
                    , Layer DimLay, DimStyle DimStyl, CadEditor.CizimBlok blok) {
                    this.OlcuParalel = OlcuParalel; this.OlcuDik = OlcuDik;
                    // OrderBy with ToList builds a new sorted list, so the caller's list keeps its
                    // order; for example 7, 2, 4 is stored as 2, 4, 7.
                    this.SeciliNoktalarIzd = SeciliNoktalarIzd.OrderBy(d => d).ToList();
                    this.CizDikIzd = CizDikIzd; this.OlcuAyakIzd = OlcuAyakIzd;
                    this.DimLay = DimLay; this.DimStyl = DimStyl; this.blok = blok;
                }
                /// <summary>
                /// Every point Do makes is OlcuParalel times an along-offset plus OlcuDik times an
                /// across-offset, so the two vectors set the frame of the whole chain.
                /// </summary>
                Vec2 OlcuParalel, OlcuDik;
                /// <summary>
                /// The dimensions Do added, one between each two neighbouring points.
                /// </summary>
                public List<Dimension> Olculer = new List<Dimension>();
                /// <summary>
                /// A chain of dimensions along OlcuParalel between the picked points, their feet
                /// OlcuAyakIzd and their line CizDikIzd along OlcuDik.
                /// </summary>
                public override bool Do(UndoHelper undo) {
                    // Dimensions are built only on the first Do. When Yinele calls Do again after
                    // GeriAl, the same Dimension objects are added back and Olculer does not grow.
                    if (Olculer.Count == 0)
                        for (int i = 1; i < SeciliNoktalarIzd.Count; i++)
                        {
                            // Coincident or near-coincident neighbours give no dimension: sorted
                            // offsets 0, 0, 5, 12 yield two dimensions, 0 to 5 and 5 to 12, and
                            // the 0 to 0 pair is skipped.
                            if (SeciliNoktalarIzd[i] - SeciliNoktalarIzd[i - 1] <= 1e-9) continue;
                            // Worked example: with OlcuParalel (1,0), OlcuDik (0,1), offsets 2 and
                            // 7, OlcuAyakIzd 0.5 and CizDikIzd 3, this gives DefPoint1 (2,0.5),
                            // DefPoint2 (7,0.5) and LinePosition (2,3).
                            Olculer.Add(new DimAligned
                            {
                                LockCalculations = true,
                                DefPoint1 = OlcuParalel * SeciliNoktalarIzd[i - 1] + OlcuDik * OlcuAyakIzd,
                                DefPoint2 = OlcuParalel * SeciliNoktalarIzd[i] + OlcuDik * OlcuAyakIzd,
                                LinePosition = OlcuParalel * SeciliNoktalarIzd[i - 1] + OlcuDik * CizDikIzd,
                                Style = DimStyl,
                                Layer = DimLay
                            });
                        }
                    // Runs on the first Do and on every redo, putting each stored dimension into
                    // the block.
                    foreach (Dimension d in Olculer) blok.AEC.Dimensions.Add(d);
                    // Returns false when there are fewer than two distinct offsets, for example a
                    // single point or all equal points. UndoHelper.Undo<T> then skips Process and
                    // does not record the action.
                    return Olculer.Count > 0;
                }
                public override void UnDo(UndoHelper undo) {
                    // Removes exactly the objects Do added. Olculer is kept, so a later Do from
                    // Yinele puts the same dimensions back.
                    foreach (Dimension d in Olculer) blok.AEC.Dimensions.Remove(d);
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Değişik multis'ler (ActMultipleUndo) eklenebilir
            /// </summary>
            public class ActChangeLayMultip : ActMultipleUndo {
                CadEditor.EditorControl.IDrawingEditor Editor;
                /// <summary>
                /// key = Pafta, values value = selected entities
                /// </summary>
                public Dictionary<ITanimNok, List<Entity>> Update;

                public ActChangeLayMultip(CadEditor.EditorControl.IDrawingEditor Editor) { }
                public ActChangeLay Add(ActChangeLay add) { return add; }
                private void OnLayerChanged(object sender, EventArgs e) {
                }

                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// katman değişikliği
            /// </summary>
            public class ActChangeLay : UndoHelper.Action {
                List<Entity> ents;
                Layer OldLay, NewLay;
                public CadEditor.CizimBlok.Grup FCizGrp;
                public CadEditor.CizimBlok blok;
                public ActChangeLay(Layer NewLay,CadEditor.CizimBlok.Grup FCizGrp
                    , CadEditor.CizimBlok blok, Entity[] ee) { }

                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }

                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Ölçü Yazısı Harici kaydırılan yazılar
            /// </summary>
            public class ActMOVEtext : UndoHelper.Action {
                public CadEditor.CizimBlok.IKaydirYazVar FCizGrp;
                public CadEditor.CizimBlok blok;
                public ActMOVEtext(CadEditor.CizimBlok.IKaydirYazVar FCizGrp
                    , CadEditor.CizimBlok blok, Vec2 Move) { }
                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar
                    , Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar, UndoHelper uh) {
                }
            }
            /// <summary>
            /// Ölçü (dim block) kaydırma.
            /// </summary>
            public class ActMOVEdim : UndoHelper.Action {
                public CadEditor.CizimBlok.DimBil DimGrp;
                private byte DimDuzenleKomut;
                int tarafonce, tarafyeni;
                CadEditor.CizimBlok blok;
                public ActMOVEdim(CadEditor.CizimBlok.DimBil DimGrp, CadEditor.CizimBlok blok, byte DimDuzenleKomut
                    , Vec2 YeniNokta, int tarafonce, int tarafyeni) { }

                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Ferit Conta Gibi Olan Yuvarlacıkları Değiştir
            /// </summary>
            public class ActMOVEent : UndoHelper.Action {
                public List<Entity> Entities;
                public CadEditor.CizimBlok blok;
                public ActMOVEent(List<Entity> Entities
                    , CadEditor.CizimBlok blok, Vec2 Move) { }
                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Kaynak hareket ettir/dizayn değiştir
            /// </summary>
            public class ActMOVEkaynak : UndoHelper.Action {
                bool KayGrpDuzenOk;
                public CadEditor.CizimBlok.KaynakBil KayGrp;
                CadEditor.CizimBlok blok;
                public ActMOVEkaynak(CadEditor.CizimBlok.KaynakBil KayGrp, CadEditor.CizimBlok blok, bool KayGrpDuzenOk, Vec2 Param) { }
                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }

                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// Parçala olayı
            /// </summary>
            public class ActExplode : UndoHelper.Action {
                private Dictionary<CadEditor.CizimBlok, List<GrupSecGoster>> Bloklar;
                public ActExplode(Dictionary<CadEditor.CizimBlok, List<GrupSecGoster>> SeciliBloklar) { }
                public bool Valid => true;
                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// parçalarsız sayfa sil
            /// </summary>
            public class ActDelete: UndoHelper.Action {
                /// <summary>
                /// Maps each entity to delete to its Ilisik record, which holds the pafta and block
                /// it belongs to.
                /// </summary>
                public Dictionary<Entity, Ilisik> SilEnt;
                /// <summary>
                /// Per block, the groups this action touches.
                /// </summary>
                Dictionary<CadEditor.CizimBlok, List<CadEditor.CizimBlok.Grup>> Bloklar;
                /// <summary>
                /// Per group, the entities taken out of it.
                /// </summary>
                Dictionary<CadEditor.CizimBlok.Grup, List<Entity>> GruptanSilinenler;
                public bool Valid => true;
                /// <summary>
                /// The constructor is private, so code outside ActDelete can obtain an instance
                /// only through the static New&lt;T&gt;.
                /// </summary>
                private ActDelete() { }
                /// <summary>
                /// Action burdan tanımla. (hani "New" var ya)
                /// </summary>
                public static ActDelete New<T>(List<T> Paftalar, Dictionary<CadEditor.CizimBlok, List<GrupSecGoster>> SeciliBloklar)
                    where T:CadEditor.CizimBlok.IBlocked { return null; }
                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }
                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }

                /// <summary>
                /// Ilisik holds, for one entity, the ITanimNok pafta and the CizimBlok it belongs
                /// to.
                /// </summary>
                public class Ilisik {
                    public ITanimNok Pafta;
                    public CadEditor.CizimBlok Blok;
                    public Ilisik(Entity Entity, CadEditor.CizimBlok Blok, ITanimNok Pafta, List<CizimBlok.Grup> BlokGrpHepsi, List<CizimBlok.Grup> Degisecek) { 
                    }
                }
            }
            /// <summary>
            /// Ok uzaklık bloğu kaydır
            /// </summary>
            public class ActMOVEokuzaklik : UndoHelper.Action {
                public CadEditor.CizimBlok.OkUzakBil OkGrp;
                private CadEditor.CizimBlok blok;
                private Linetype LineHIDDEN;
                public ActMOVEokuzaklik(CadEditor.CizimBlok.OkUzakBil OkGrp, CadEditor.CizimBlok blok
                    , Vec2 Move, Linetype LineHIDDEN) {}

                public override bool Do(UndoHelper undo) { return true; }
                public override void UnDo(UndoHelper undo) {
                }

                public override void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                    , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<GrupSecGoster>> SeciliGruplar
                    , UndoHelper uh) {
                }
            }
            /// <summary>
            /// GrupSecGoster wraps one CizimBlok.Grup. Lists of it form the values of the
            /// SeciliGruplar and SeciliBloklar dictionaries, keyed by block, that move through
            /// UndoHelper.Undo&lt;T&gt;, every Process and ActDelete.New&lt;T&gt;.
            /// </summary>
            public class GrupSecGoster {
                public CadEditor.CizimBlok.Grup grp;
                public GrupSecGoster(CadEditor.CizimBlok.Grup grp, double SecCevreOfset) { }
            }
        }
    }
}
