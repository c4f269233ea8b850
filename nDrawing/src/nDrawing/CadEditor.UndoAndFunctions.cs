/*
 * Keeps two stacks of UndoHelper.Action: Prev holds what can be undone and Next holds what can be
 * redone. Undo<T> performs a new action through Do and Process and, with MakeUndo, pushes it onto
 * Prev while emptying Next. GeriAl moves the newest action from Prev to Next, calling UnDo. Yinele
 * moves it back, calling Do. Functions groups static drawing helpers that take the same selection
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using Microsoft.Win32;

namespace nDrawing {
    public partial class CadEditor {
        /// <summary>
        /// For undo purpose
        /// </summary>
        public class UndoHelper {
            /// <summary>
            /// The last element of each list is its top; Prev0 and Next0 read it and give null when
            /// the list is empty.
            /// </summary>
            List<Action> Prev = new List<Action>(), Next = new List<Action>();
            public Action Prev0 => Prev.LastOrDefault();
            public Action Next0 => Next.LastOrDefault();
            /// <summary>
            /// Returns a new list with the Prev entries, oldest first, followed by the Next
            /// entries, most recently undone last.
            /// </summary>
            public List<Action> AllUndoRedo() { return Prev.Concat(Next).ToList(); }
            /// <summary>
            /// add, not process
            /// </summary>
            /// <param name="add"></param>
            public void CalledUndo(Action add) {
                // A null action is ignored. Otherwise clearing Next means that once a new action
                // is recorded, nothing undone earlier can be redone.
                if (add == null) return;
                Prev.Add(add);
                Next.Clear();
            }
            /// <summary>
            /// last undo called already processed
            /// </summary>
            public void ProcessedLastUndo() {
            }
            public void Undo<T>(Action act, bool MakeUndo, DrawingBase.CadGraphics CadGrp
                , WpfOglControl glCont
                , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar)
                where T : CizimBlok.IBlocked
            {
                // The action is done and shown; with MakeUndo it can then be undone.
                if (act == null || !act.Do(this)) return;
                // Process runs only after Do has returned true, and it receives this helper.
                act.Process(MakeUndo, CadGrp, glCont, SecCevreOfset, Paftalar, SeciliGruplar, this);
                // Recording goes through CalledUndo, so it also empties Next. Without MakeUndo the
                // action stays applied, but GeriAl cannot reach it.
                if (MakeUndo) CalledUndo(act);
            }
            /// <summary>
            /// Undoes the last action done, which can then be redone (Yinele); false when there is
            /// none.
            /// </summary>
            public bool GeriAl() {
                Action a = Prev0;
                if (a == null) return false;
                // The action leaves Prev before UnDo runs, so if UnDo throws it is on neither
                // stack.
                Prev.RemoveAt(Prev.Count - 1);
                a.UnDo(this);
                Next.Add(a);
                return true;
            }
            /// <summary>
            /// Does again the last action undone; false when there is none.
            /// </summary>
            public bool Yinele() {
                Action a = Next0;
                if (a == null) return false;
                Next.RemoveAt(Next.Count - 1);
                // Redo calls only Do and ignores its result; Process is not called here. Next is
                // not cleared, so after doing A and B and undoing both, Yinele first redoes A and
                // then B.
                a.Do(this);
                Prev.Add(a);
                return true;
            }
            public UndoHelper() { }
            /// <summary>
            /// Things we can 'undo and redo' with you...
            /// </summary>
            public abstract class Action {
                /// <summary>
                /// By default Do reports success and UnDo changes nothing; subclasses override what
                /// they need.
                /// </summary>
                public virtual bool Do(UndoHelper undo) { return true; }
                public virtual void UnDo(UndoHelper undo) { }
                public virtual void Process<T>(bool MakeUndo, DrawingBase.CadGraphics CadGrp, WpfOglControl glCont
                        , double SecCevreOfset, List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar,UndoHelper uh)
                    where T : CizimBlok.IBlocked { }
                /// <summary>
                /// The constructor is protected, so only derived action classes create instances.
                /// </summary>
                protected Action() { }
                
            }
        }
        public static class Functions {
            private static string[] AdresKarakter = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "K", "L", "M", "N", "O", "P", "R", "S", "T", "U", "V", "Y", "Z" };
            /// <summary>
            /// Not selected
            /// </summary>
            private const byte SecimDisi = 1;
            public static bool RoundToHalfMMOpt = false;
            public static string HarfUret(int HarfNo) { return null; }

            public static bool SecimYap<T>(Vec2[] SelRectGlob,bool CrossingSelectionOK, double SecCevreOfset
                , List<T> Paftalar, Dictionary<CizimBlok, List<Actions.GrupSecGoster>> SeciliGruplar)
                where T:CizimBlok.IBlocked
            {
                return true;
            }
            public static string RoundToHalfMM(double valInMeter) { return null; }
            /// <summary>
            /// Kot (OLCULERTH) gösterir.
            /// </summary>
            public static List<Entity> KotGoster(Vec2 nok, Vec2 OkYon, Vec2 KirYon, string yaz
                , AllEntityCollections d,Layer Lay, TextStyle txtSt, double MinYazYuk) { return null; }
            public static PoliLine YaziCevrele(Vec2 InsPnt, Vec2 YazYon, Vec2 WidthHeight, AllEntityCollections aec
                , out Vec2 SolOrt) { SolOrt = default; return null; }
            public static string OlcekBelirt(double olc, double GosterBol) { return null; }
        }
    }
}
