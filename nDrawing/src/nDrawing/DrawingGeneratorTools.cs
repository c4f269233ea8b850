/*
 * Holds static 2D helpers for lines and points, plus nested helper classes for projection and
 * free-space search. The routines that do real work sort points by distance from a centre, remove
 * lines of one list that lie inside lines of another, and join touching aligned lines in place.
 * The two line routines take the tolerance by ref and halve it for the caller, so reusing one
 * variable across calls halves it each time. The CutBackLines overloads return new lists without
 * comparing any areas. Most other members return null, zero, default or true, and the GorOz struct
 * caches its unmanaged size in a static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using Genel.Tools3D;
using Klasor;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace nDrawing
{
    public static partial class DrawingGeneratorTools
    {


        /// <summary>
        /// Convenience overload that fixes the overlap tolerance at 1e-3 and forwards to the
        /// overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines<T>(IList<T> UstAlanlar, IList<Vec2> KesilecekAlan, bool KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines)
            where T : IList<Vec2>

        {
            // With the overload below, any input gives two empty lists, so the tolerance passed
            // here has no effect on the result.
            CutBackLines(UstAlanlar, KesilecekAlan, KesilecekAlanKapali, out VisibleLines, out UnVisibleLines, 1e-3);
        }
        /// <summary>
        /// Like most methods here, this one is marked NoInlining, which keeps it a separate frame
        /// in stack traces. UstAlanlar, KesilecekAlan, KesilecekAlanKapali and the tolerance are
        /// never read, so even null lists give two empty outputs without throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines<T>(IList<T> UstAlanlar, IList<Vec2> KesilecekAlan, bool KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines, double UstUsteCizgiKabulTolerans)
            where T : IList<Vec2>

        {
            // Both outputs are always created new, so callers get empty lists rather than null.
            UnVisibleLines = new List<Vec2[]>();
            // Both out parameters must be assigned before the method returns, and here each gets
            // its own new, empty list.
            VisibleLines = new List<Vec2[]>();
        }



        /// <summary>
        /// Single-area overload: the whole KesilecekAlan goes into UnVisibleLines as one polyline
        /// and VisibleLines stays empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CutBackLines(IList<Vec2> UstAlan, IList<Vec2> KesilecekAlan,
            bool KesilecekAlanKapali, out List<Vec2[]> VisibleLines, out List<Vec2[]> UnVisibleLines)
        {
            // ToArray copies the points, so later edits to this entry do not touch the caller's
            // KesilecekAlan list.
            UnVisibleLines = new List<Vec2[]> { KesilecekAlan.ToArray() };
            // UstAlan and KesilecekAlanKapali are never read, so open and closed areas give the
            // same single entry. A null KesilecekAlan makes ToArray throw ArgumentNullException
            // before either output is set.
            VisibleLines = new List<Vec2[]>();
        }


        /// <summary>
        /// Sorts Noktalar in place by distance from Merkez, nearest first, using a simple exchange
        /// sort (O(n²) compares).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UzaklikSirala(Vec2 Merkez, List<Vec2> Noktalar)
        {
            // Squared lengths are cached once per point so each compare avoids a square root;
            // squaring keeps the order, e.g. distances 2 and 3 compare as 4 and 9.
            List<double> Uzakliklar = new List<double>();
            // Uzakliklar is built in the same order as Noktalar, so index k of one always belongs
            // to index k of the other.
            foreach (Vec2 v in Noktalar) Uzakliklar.Add((v - Merkez).LenSqr);
            // With zero or one point the outer loop never runs and the list is left unchanged.
            for (int i = 0; i < Noktalar.Count - 1; ++i)
            {
                // Each pass of i leaves the smallest remaining distance in slot i, swapping
                // whenever a smaller value turns up. Example with distances 9, 4, 1: j=1 gives 4,
                // 9, 1 and j=2 gives 1, 9, 4, then i=1 gives 1, 4, 9. The order is not stable:
                // with distances 2, 2, 1 the two equal points end up reversed.
                for (int j = i + 1; j < Noktalar.Count; ++j)
                {
                    // The cached distance must be swapped together with its point, or later
                    // compares would read the wrong point's value.
                    if (Uzakliklar[i] > Uzakliklar[j])
                    {
                        Vec2 tmp = Noktalar[i];
                        Noktalar[i] = Noktalar[j];
                        Noktalar[j] = tmp;
                        double t = Uzakliklar[i];
                        Uzakliklar[i] = Uzakliklar[j];
                        Uzakliklar[j] = t;
                    }
                }
            }
        }


        /// <summary>
        /// Returns null for any input, so callers get null rather than an empty list and must test
        /// for it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 Baslangic, Vec2 Yon, double DuzlemUzak, IList<double> Izd,
            AllEntityCollections Drawing, DimStyle style)
        {
            return null;
        }

        /// <summary>
        /// Takes a LinePosition point instead of a plane distance. No argument is read, and the
        /// result is also null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 Baslangic, Vec2 Yon, Vec2 LinePosition, IList<double> Izd,
            AllEntityCollections Drawing, DimStyle style)
        {
            return null;

        }

        /// <summary>
        /// Layer-based form. The layers, Epsilon and Drawing are not read, and null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, IList<Layer> layers,
            double Epsilon, AllEntityCollections Drawing)
        {
            return null;
        }

        /// <summary>
        /// Same inputs as the previous overload plus YanlizDikKesisim. Neither true nor false
        /// changes the null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, IList<Layer> layers,
            double Epsilon, AllEntityCollections Drawing, bool YanlizDikKesisim)
        {
            return null;
        }

        /// <summary>
        /// Point-list form. Noktalar is neither read nor reordered, and the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Dimension> OtomatikOlcu(Vec2 DuzlemNokta1, Vec2 DuzYon, double DuzlemUzak, List<Vec2> Noktalar,
            double Epsilon, AllEntityCollections Drawing)
        {
            return null;
        }

        /// <summary>
        /// Takes the four corners as separate x and y values. None of them, nor DirX or maxlen, is
        /// read, and null is returned for every quadrilateral.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2[]> MakeGrid(double p1x, double p1y,
                                                double p2x, double p2y,
                                                double p3x, double p3y,
                                                double p4x, double p4y,
                                                Vec2 DirX,
                                                double maxlen)

        {


            return null;

        }

        /// <summary>
        /// Vec2 form of the grid call. It does not forward to the coordinate overload above and
        /// returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2[]> MakeGrid(Vec2 P1, Vec2 P2, Vec2 P3, Vec2 P4, Vec2 DirX, double PreferredGridSize)

        {


            return null;

        }


        /// <summary>
        /// Static and not readonly, so a new value assigned anywhere is seen by every caller in the
        /// process.
        /// </summary>
        private static double kont = 0.2;

        /// <summary>
        /// Yon and Dik are both set to the default (zero) vector and the list is null, so callers
        /// must test the result before relying on either direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> FindEmptyPlace(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg,
            int EntityStart, int TextSearchFlag, out Vec2 Yon, out Vec2 Dik)
        {
            Yon = default;
            Dik = default;
            return null;
        }

        /// <summary>
        /// Private helper with seven out values. Each is set to its default, zero vectors and 0.0,
        /// and the returned list is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<Vec2> findempty(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg, int EntitStart,
            int TextSearchFlag, out Vec2 Dik, out Vec2 DikSol, out Vec2 DikSag, out Vec2 DikGen, out double DikCalc, out double DikSolCalc, out double DikSagCalc)
        {
            Dik = default;
            DikSol = default;
            DikSag = default;
            DikGen = default;
            DikCalc = default;
            DikSolCalc = default;
            DikSagCalc = default;
            return null;
        }

        /// <summary>
        /// Returns true with nok at the default zero point for every input, so a true result does
        /// not carry a searched position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FindEmptyPlace(AllEntityCollections d, Vec2 p0, Vec2 p1, Vec2 WdHg,
            int EntityStart, int flag, int TextSearchFlag, bool SolNoktaGonder, out Vec2 nok)
        {
            nok = default;
            return true;
        }





        /// <summary>
        /// The ref arguments come back exactly as passed. Only nok is written, to its default, and
        /// the return value is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool findemptyminmax(List<Vec2> min, ref double hgg, ref double wd, ref Vec2 d, ref Vec2 WdHg,
             ref Vec2 Yon, int EntityStart, out Vec2 nok)
        {
            nok = default;
            return true;
        }


        /// <summary>
        /// Empty body: every ref value keeps what the caller passed, and the list p is neither read
        /// nor changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void calcmin(ref Vec2 p0, ref Vec2 p1, ref Vec2 a, ref Vec2 Dik, ref Vec2 DikSol, ref Vec2 DikSag, ref Vec2 DikGen,
            ref double DikCalc, ref double DikSolCalc, ref double DikSagCalc, ref double DikGenCalc, ref double wd, ref double hg, ref double tol, List<double[]> p)

        {

        }
        /// <summary>
        /// Returns 0 for any collection, direction and start entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(AllEntityCollections AEC,
            Vec2 Dir, int FromEnt)
        {
            return 0;
        }

        /// <summary>
        /// Range form with FromEnt and ToEnt. Neither index is checked against the collection, and
        /// 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(AllEntityCollections AEC,
          Vec2 Dir, int FromEnt, int ToEnt)
        {
            return 0;
        }

        /// <summary>
        /// Entity-list form. The list is not read, so null or empty lists return 0 without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(Vec2 Dir, IList<Entity> Entities)
        {
            return 0;
        }

        /// <summary>
        /// Line-list form, which also returns 0 for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindEndPoint(Vec2 Dir, IList<Line> Lines)
        {
            return 0;
        }

        /// <summary>
        /// n is passed by ref but never written, so a running value comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void findendptsingleent(Entity entity, ref Vec2 Dir, ref double n)
        {

        }

        /// <summary>
        /// Adds nothing to aec. The rows, table position, layer and text style are not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TabloYap(List<string[]> Satirlar, AllEntityCollections aec,
            double TabloSol, double TabloUst, Layer lay, TextStyle txtst)

        {

        }





        /// <summary>
        /// Removes from Altta every line that lies within some line of Ustte; Ustte itself is never
        /// changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AlttaKalanSil(List<Vec2[]> Ustte, List<Vec2[]> Altta, ref double Tol)

        {
            // Tol is a ref: the halved value is written back, so the caller sees Tol/2 after the
            // call. For example, 0.01 in gives 0.005 out, and calling twice halves it twice.
            var toltr = Tol / 2;
            // The write-back happens before the scan, so the caller's Tol is halved even when
            // Altta is empty.
            Tol = toltr;
            // Altta.Count is read again on every pass, which keeps the bound correct as RemoveAt
            // shrinks the list.
            for (int i = 0; i < Altta.Count; ++i)
            {
                // With an empty Ustte the inner loop never runs and nothing is removed.
                var st = Altta[i];
                for (int j = 0; j < Ustte.Count; j++)
                {
                    // IciceGirmik gets the halved tolerance, so a caller Tol of 0.01 tests against
                    // 0.005. The Altta line is passed first and the Ustte candidate second.
                    if (LineMath.IciceGirmik(st, Ustte[j], toltr))
                    {
                        // After RemoveAt the next line moves down into index i, so i is
                        // decremented to check it too, and break stops testing a line that is
                        // gone.
                        Altta.RemoveAt(i);
                        --i;
                        break; ;
                    }
                }
            }
        }

        /// <summary>
        /// Joins pairs of lines whose directions pass the parallel test and where one line's end
        /// meets the other's start within the tolerance. The arrays in the list are changed in
        /// place, and merged partners are removed from the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CizgiBirlestir(List<Vec2[]> CizgiP0P1, ref double Tol)
        {

            // Tol is a ref and is halved for the caller as well. The halved value is also the
            // extension length used further down, 2 * Tol.
            Tol /= 2;
            // The bound is re-read each pass because merged partners are removed from the list
            // inside the inner loop.
            for (int i = 0; i < CizgiP0P1.Count; ++i)
            {
                // a is the array stored at index i, not a copy, so writes made later through k
                // show up here and in the list.
                var a = CizgiP0P1[i];
                // The direction is normalised with the minimum calculation angle as a parameter,
                // so both lines are compared on the same basis.
                var ap = Klasor.Com.NormVec2(a[1] - a[0], DunyaRadyan.MinCalcAcisi * MathM.Deg2Radyan);

                // Only later entries are paired with line i. ap is computed once per i and not
                // refreshed after a merge, while a shares k's array and does see the moved end
                // points.
                for (int j = i + 1; j < CizgiP0P1.Count; ++j)
                {

                    // b and l below refer to the same array, the one stored at index j.
                    var b = CizgiP0P1[j];

                    // Checking against both bp and -bp lets lines with opposite orientation still
                    // count as aligned.
                    var bp = Klasor.Com.NormVec2(b[1] - b[0], DunyaRadyan.MinCalcAcisi * MathM.Deg2Radyan);


                    // The pair qualifies when KesisirlerMi returns non-null for (ap, bp) or for
                    // (ap, -bp), and a[0] meets b[1] or a[1] meets b[0] within Tol. Both
                    // conditions must hold, and start-to-start or end-to-end contact is not tested
                    // here.
                    if (

                           (

                               !(LineMath.KesisirlerMi(ap, bp) == null
                                          &&
                                          LineMath.KesisirlerMi(ap, -bp) == null)
                               &&
                               (LineMath.IciceGirmik(a[0], b[1], Tol)
                                        ||
                                        LineMath.IciceGirmik(a[1], b[0], Tol))))
                    {
                        // k and l are read again from the list by the same indices, so they are
                        // the same arrays as a and b.
                        var k = CizgiP0P1[i];
                        var l = CizgiP0P1[j];
                        // When KesisirlerMi returns null the pair is left as it is and the scan
                        // goes on with the next j.
                        var cnt = LineMath.KesisirlerMi(k, l);

                        if (cnt != null)
                        {
                            // The first end point whose squared length is not smaller than its
                            // squared distance to the intersection is cleared to default. Only one
                            // end per line is cleared, because of the break.
                            for (int k1 = 0; k1 < k.Length; k1++)
                            {
                                // k1 = 0 is tested first, so when both ends meet the rule only the
                                // start is cleared.
                                var q = k[k1];

                                // Example: q = (3,0) and cnt = (2,0) give len 9 and cntlen 1.
                                // Since 9 < 1 is false, this end is cleared.
                                var len = q.LengthSquared();
                                var cntlen = (q - cnt.Value).LengthSquared();
                                // Relational operators bind tighter than ==, so this reads (len <
                                // cntlen) == false, that is len >= cntlen. A NaN on either side
                                // also clears the end.
                                if (len < cntlen == false)
                                {
                                    k[k1] = default;
                                    break;
                                }

                            }
                            // The same clearing rule runs on l. A cleared end of l is not set to
                            // cnt, so the extension below starts from the default value.
                            for (int k1 = 0; k1 < l.Length; k1++)
                            {
                                var q = l[k1];


                                var len = q.LengthSquared();
                                var cntlen = (q - cnt.Value).LengthSquared();
                                if (len < cntlen == false)
                                {
                                    l[k1] = default;
                                    break;
                                }

                            }
                            // l is pushed out by 2 * Tol at both ends. The second line uses the
                            // l[0] that was just moved, so the two extensions are not symmetric.
                            l[0] += Com.NormVec2(l[0] - l[1], Tol * 2);
                            l[1] += Com.NormVec2(l[1] - l[0], Tol * 2);
                            // Cleared ends of k, detected through the default value, are moved
                            // onto the intersection point. An end point that is really at the
                            // origin would also match this test.
                            if (k[0] == default)
                            {
                                // k stays in slot i, so the merged line replaces line i in place,
                                // while l's slot is removed just below.
                                k[0] = cnt.Value;
                            }
                            if (k[1] == default)
                            {
                                k[1] = cnt.Value;
                            }
                            // j is decremented after removal so the item that moves into slot j is
                            // still compared against line i.
                            CizgiP0P1.RemoveAt(j);
                            cnt = null;
                            --j;

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Holds four distance fields, of which only MinDir is public. The constructor and the
        /// three NoktaDene_ methods leave all of them at 0.0.
        /// </summary>
        public class DisNoktaAra
        {


            /// <summary>
            /// Starts at 0.0, and nothing in this class writes to it.
            /// </summary>
            public double MinDir;
            double MinDirTk;
            double MinDirTb;
            double MinDirMinDik;

            /// <summary>
            /// GeriAra is not stored, so true and false build identical objects.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DisNoktaAra(bool GeriAra)
            { }

            /// <summary>
            /// Returns true and leaves Nok, DirAna, Dik and Tol as passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]



            public bool NoktaDene_IG(Vec2 Nok, ref Vec2 DirAna, ref Vec2 Dik, ref double Tol)
            {

                return true;
            }

            /// <summary>
            /// Same behaviour as NoktaDene_IG: it returns true and changes no ref argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool NoktaDene_GG(Vec2 Nok, ref Vec2 DirAna, ref Vec2 Dik, ref double Tol)
            {

                return true;
            }

            /// <summary>
            /// Also returns true with every ref argument unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool NoktaDene_GI(Vec2 Nok, ref Vec2 DirAna, ref Vec2 Dik, ref double Tol)
            {

                return true;
            }


        }


        /// <summary>
        /// Bu sinif gozden gizli taraflari bulmakta kullanilmak icindir
        /// </summary>
        public partial class BackLineFinder
        {
            /// <summary>
            /// Starts false, and nothing in this class assigns it.
            /// </summary>
            private bool UseOrigin = false;
            /// <summary>
            /// Private float constant 1e-4. Being const, it cannot change at run time.
            /// </summary>
            private const float TolF = 0.0001f;
            /// <summary>
            /// The getter returns a zero vector and the setter discards its value, so Origin always
            /// reads as zero, even after the three-argument constructor.
            /// </summary>
            public Vec3 Origin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {

                }
            }
            /// <summary>
            /// Look, Up and Origin are not stored, so this constructor and the two-argument one
            /// leave the object in the same state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BackLineFinder(Vec3 Look, Vec3 Up, Vec3 Origin)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BackLineFinder(Vec3 Look, Vec3 Up)
            {

            }

            /// <summary>
            /// Returns the default 2D point for every p, and the ref overload below behaves the
            /// same way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 Nok3Dto2D(Vec3 p)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 Nok3Dto2D(ref Vec3 p)
            {
                return default;
            }




            /// <summary>
            /// Returns null for any solid and either ClosedOptim value, so no ProjObjReal is built
            /// here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ProjObjReal ProjectObj(Solid2 sol, bool ClosedOptim)
            {
                return null;
            }




            public abstract partial class ProjObjBase
            {


                /// <summary>
                /// Protected, so the derived projection classes can use it. Nothing here assigns
                /// it, so it stays 0.
                /// </summary>
                protected float GozeYakinDerinlik;
                /// <summary>
                /// Public array that stays null until outside code assigns it.
                /// </summary>
                public Area[] GorunurAlanlar;
                /// <summary>
                /// Defaults to Yok, the value with no bits set.
                /// </summary>
                public AlanKapa AlanKapaOzellik;
                /// <summary>
                /// Typed as object, so any value can be attached, and readers must cast it back.
                /// </summary>
                public object Source;
                /// <summary>
                /// Null by default; nothing here allocates the list.
                /// </summary>
                public List<ProjObjBase> CheckFirst;

                /// <summary>
                /// Overridden by both derived classes below. The base ignores AddHoles4SolidError
                /// and returns null.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual List<Area.Kenar> GorunurDisCevreKenarlari(bool AddHoles4SolidError = false)
                {
                    return null;
                }

                /// <summary>
                /// The base returns null for any look vector, and both overrides do too.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual List<Area.Kenar> GorunurDisCevreKenarlari(Vec3f Look4ClosedFormOptim, bool AddHoles4SolidError = false)
                {
                    return null;

                }

                /// <summary>
                /// The base returns 0. The nested Area class has a separate dMax field that this
                /// method does not read.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual float dMax()
                {
                    return 0;
                }



                /// <summary>
                /// Returns null instead of a type name, so code that prints the object gets null or
                /// an empty string.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }


                /// <summary>
                /// Flags enum: AlanAtla (0x3) is exactly GorunurCizgiYoksaAlanAtla |
                /// GorunurCizgiYok, so testing for AlanAtla needs both bits.
                /// </summary>
                [Flags]
                public enum AlanKapa : byte
                {
                    /// <summary>
                    /// Yok is zero, so HasFlag(Yok) is true for every value of this enum.
                    /// </summary>
                    Yok = 0,
                    GorunurCizgiYoksaAlanAtla = 0x1,
                    GorunurCizgiYok = 0x2,
                    AlanAtla = 0x3,
                }

                public partial class Area
                {


                    /// <summary>
                    /// Public floats that start at 0, and the Area constructors do not set them.
                    /// </summary>
                    public float dMax;
                    public float dMin;

                    /// <summary>
                    /// Each end point is kept as two internal floats, so code in this assembly can
                    /// read the coordinates directly.
                    /// </summary>
                    internal float b0X;
                    internal float b0Y;


                    internal float b1X;
                    internal float b1Y;

                    /// <summary>
                    /// Private plane values, left at 0 by every Area constructor.
                    /// </summary>
                    private float PlaneD;
                    private float PlaneNormX;
                    private float PlaneNormYAlt;
                    private float PlaneNormZ;

                    /// <summary>
                    /// No argument is stored or checked, so a null Cevre3D or AlanDelik does not
                    /// throw here.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Area(BackLineFinder blf, IList<Vec3> Cevre3D, Solid2.Alan solAreaKars, List<Vec3[]> AlanDelik = null)
                    {

                    }



                    /// <summary>
                    /// solArea and ButunAlanlar are not read, and the fields keep their defaults.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Area(BackLineFinder blf, Solid2.Alan solArea, IList<Solid2.Alan> ButunAlanlar)
                    {

                    }

                    /// <summary>
                    /// Private, so only code inside Area can create an instance without arguments.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private Area()
                    { }

                    /// <summary>
                    /// Returns null for every Area, so no copy is made.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal Area Kopyala()
                    {
                        return null;
                    }

                    /// <summary>
                    /// All ref arguments, including the AllLines array and the ushort counters,
                    /// come back unchanged, and Durum is not read.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void GorunurKes(ref ushort Bas, ref ushort Son, ref ushort Last, ref Kenar kenar, ref GorOz[] AllLines, byte Durum)
                    {

                    }

                    /// <summary>
                    /// Private static helper. Its ref values keep what was passed in, and Izdler
                    /// gets no entries.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private static void IzdusumHesapla(ref Vec2 p0, ref Vec2 p1, ref double izd0, ref double izd1, Kenar[] Kenarlar,
                        List<double> Izdler, ref double tol, ref float derinlik0, ref double uzunluk, ref float derinlik1)
                    {

                    }

                    /// <summary>
                    /// Declares two read-write bool flags; nothing in this class implements it.
                    /// </summary>
                    public interface ISekil
                    {
                        bool Gorunur
                        {
                            get;
                            set;
                        }

                        bool OlcuNokKullan
                        {
                            get;
                            set;
                        }


                    }

                    /// <summary>
                    /// Pack = 1 leaves no padding, so the native size is 8 + 8 + 1 = 17 bytes for
                    /// izd0, izd1 and gordurum. Properties add no size.
                    /// </summary>
                    [StructLayout(LayoutKind.Sequential, Pack = 1)]
                    public struct GorOz
                    {


                        /// <summary>
                        /// izd0 and izd1 fill the first 16 bytes of the packed layout.
                        /// </summary>
                        public double izd0;
                        public double izd1;

                        /// <summary>
                        /// Sits at byte offset 16 with no padding. Being internal, only this
                        /// assembly can set it.
                        /// </summary>
                        internal byte gordurum;
                        /// <summary>
                        /// Returns true whatever gordurum holds.
                        /// </summary>
                        public bool Gorunur
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {
                                return true;
                            }
                        }
                        /// <summary>
                        /// Returns true whatever gordurum holds, like Gorunur.
                        /// </summary>
                        public bool NesneKendiCizgisiniKapatiyor
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {

                                return true;
                            }
                        }

                        /// <summary>
                        /// Also returns true without reading gordurum.
                        /// </summary>
                        public bool NesneCizgisiniBaskaNesneKapatiyor

                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {
                                return true;
                            }
                        }

                        /// <summary>
                        /// Returns null for any Kenar.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public Vec2[] P0P1(ref Area.Kenar ken)

                        {

                            return null;
                        }

                        /// <summary>
                        /// Returns default(Line) for any Kenar.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public Line ToLine(ref Kenar ken)
                        {

                            return default;
                        }
                        /// <summary>
                        /// Olcek is taken by ref but neither read nor changed.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public Line ToLine(ref Kenar ken, ref double Olcek)
                        {

                            return default;
                        }

                        /// <summary>
                        /// Returns null instead of a text form of the two values.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public override string ToString()
                        {
                            return null;
                        }

                        /// <summary>
                        /// Returns 0 for any Kenar.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public float dMax(ref Kenar ken)
                        {

                            return 0;
                        }

                        /// <summary>
                        /// Returns 0, whatever izd0 and izd1 hold.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public double Len()
                        {
                            return 0;
                        }





                        /// <summary>
                        /// The size is computed once per type load and cached in StrLen. Adding or
                        /// reordering fields changes this value.
                        /// </summary>
                        static GorOz()
                        {
                            // Marshal.SizeOf measures the unmanaged layout, which honours Pack =
                            // 1, not the managed size.
                            StrLen = (uint)Marshal.SizeOf(default(GorOz));
                        }



                        /// <summary>
                        /// Set by the static constructor before GorOz is first used, to 17 with the
                        /// current fields. It is internal and not readonly, so code elsewhere in
                        /// the assembly can overwrite it.
                        /// </summary>
                        internal static uint StrLen;
                    }
                }
                /// <summary>
                /// Holds the full object list (Hepsi) and, separately, the objects already used
                /// (Kullanildi), together with a sorted area array and a GorOz buffer.
                /// </summary>
                public class SortedPrjObj
                {

                    /// <summary>
                    /// Starts null, and none of the constructors allocates it.
                    /// </summary>
                    public List<ProjObjBase> Hepsi;

                    /// <summary>
                    /// Also null by default, because no constructor fills it.
                    /// </summary>
                    public List<ProjObjBase> Kullanildi;

                    /// <summary>
                    /// Bu liste bir sinirlamadan dolayi mecburi ayrica tutuluyor
                    /// </summary>
                    private AreaAndProjObj[] AreaSorted;
                    /// <summary>
                    /// Private GorOz buffer that stays null until something assigns it.
                    /// </summary>
                    private Area.GorOz[] Buffer;

                    /// <summary>
                    /// kaynak is not read, so the new object has null lists rather than copies of
                    /// the source.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public SortedPrjObj(SortedPrjObj kaynak)
                    {


                    }


                    /// <summary>
                    /// params lets callers list objects inline. StartSort and Objs are not used, so
                    /// no sort starts.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public SortedPrjObj(bool StartSort = true, params ProjObjBase[] Objs)
                    {
                    }

                    /// <summary>
                    /// Objs is not stored, and StartSort has no effect.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public SortedPrjObj(List<ProjObjBase> Objs, bool StartSort = true)
                    { }

                    /// <summary>
                    /// Leaves every field at its default.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public SortedPrjObj()
                    { }


                    /// <summary>
                    /// Neither Sort overload changes any field; this public one does not call the
                    /// private one.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void Sort()
                    {

                    }

                    /// <summary>
                    /// HepsiOr is not read.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void Sort(List<ProjObjBase> HepsiOr)
                    {

                    }

                    /// <summary>
                    /// Sort cagrilmida ise,
                    /// Yapilacak islemlerin belirlenmesi
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void PrepFindLines(Vec3f Look4ClosedFormOptim)
                    {

                    }

                    /// <summary>
                    /// Returns null for any obj, including one that is not in Hepsi.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public List<Area.Line> FindLines(ProjObjBase obj)
                    {

                        return null;

                    }


                    /// <summary>
                    /// Cant func inline
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void OrthBakisCizgiTemizleHizli(ref Area.Kenar kenar, ref Area.GorOz[] AllLines, ref ushort Last, ProjObjBase kendi,
                        ref AreaAndProjObj[] AreaSortedGenis)
                    {

                    }
                    /// <summary>
                    /// Cant func inline
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void GorunurCizgiler(Area.Kenar kenar, ProjObjBase kendi, ref Area.GorOz[] AllLines, out ushort Last)
                    {
                        // Last is set to 0 and AllLines is left as passed.
                        Last = 0;

                    }

                    /// <summary>
                    /// Pairs an area with the projected object it belongs to, so that sorted areas
                    /// can be traced back to their owner.
                    /// </summary>
                    public class AreaAndProjObj
                    {
                        /// <summary>
                        /// Neither argument is stored, so ProjObj and Area stay null.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal AreaAndProjObj(ProjObjBase ProjObj, Area Area)
                        {

                        }


                        /// <summary>
                        /// Returns null instead of a new pair.
                        /// </summary>
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal AreaAndProjObj Kopyala()
                        {
                            return null;
                        }

                        /// <summary>
                        /// Both fields are internal and default to null.
                        /// </summary>
                        internal ProjObjBase ProjObj;
                        internal ProjObjBase.Area Area;

                    }
                }
            }


            /// <summary>
            /// Overrides the three virtual members of ProjObjBase and returns the same null or zero
            /// results as the base.
            /// </summary>
            public class ProjObjFromLook : ProjObjBase
            {


                /// <summary>
                /// AllLines is not read or stored.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjFromLook(BackLineFinder blf, IList<Vec3[]> AllLines)
                {

                }

                /// <summary>
                /// params accepts zero or more open polylines after solAreaKars, but none are
                /// stored.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]

                public ProjObjFromLook(BackLineFinder blf, Vec3[] KapatanAlan,
                    Solid2.Alan solAreaKars, params Vec3[][] AcikPoliKenHep)
                {

                }


                /// <summary>
                /// Alan and solAreaKars are not stored.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjFromLook(BackLineFinder blf, Vec3[] Alan, Solid2.Alan solAreaKars)
                {

                }


                /// <summary>
                /// Neither the hole nor DelikKapali is stored, so open and closed holes give the
                /// same object.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjFromLook(BackLineFinder blf, Vec3[] Alan, Vec3[] Delik, bool DelikKapali, Solid2.Alan solAreaKars)
                {
                }

                /// <summary>
                /// Returns null, the same as the base.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override List<Area.Kenar> GorunurDisCevreKenarlari(bool AddHoles4SolidError = false)
                {
                    return null;
                }


                /// <summary>
                /// Returns null for any look vector.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override List<Area.Kenar> GorunurDisCevreKenarlari(Vec3f Look4ClosedFormOptim, bool AddHoles4SolidError = false)
                {
                    return null;
                }

                /// <summary>
                /// Returns 0, the same as the base.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override float dMax()
                {
                    return 0;
                }
            }

            /// <summary>
            /// Adds an array of all areas and a closed-form option on top of ProjObjBase.
            /// </summary>
            public class ProjObjReal : ProjObjBase
            {
                /// <summary>
                /// Public array that stays null, because no constructor fills it.
                /// </summary>
                public Area[] ButunAlanlar;


                /// <summary>
                /// Kept as a byte while the constructors take a bool. It stays 0 because they do
                /// not assign it.
                /// </summary>
                private byte ClosedOptim;

                /// <summary>
                /// alan and ClosedOptim are not stored.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjReal(BackLineFinder blf, Solid2.Alan alan, bool ClosedOptim)

                {

                }

                /// <summary>
                /// The solid is not read, so ButunAlanlar stays null.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjReal(BackLineFinder blf, Solid2 sol, bool ClosedOptim)
                {

                }


                /// <summary>
                /// SolAln is not read or copied.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public ProjObjReal(BackLineFinder blf, IList<Solid2.Alan> SolAln, bool ClosedOptim)

                {

                }



                /// <summary>
                /// Returns null, the same as the base.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override List<Area.Kenar> GorunurDisCevreKenarlari(bool AddHoles4SolidError = false)

                {
                    return null;
                }

                /// <summary>
                /// Also returns null for any look vector.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override List<Area.Kenar> GorunurDisCevreKenarlari(Vec3f Look4ClosedFormOptim, bool AddHoles4SolidError = false)
                {
                    return null;
                }

                /// <summary>
                /// Returns 0, whatever the areas would give.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override float dMax()
                {
                    return 0;
                }





            }



        }


        public partial class EmptyAreaFinder2
        {


            /// <summary>
            /// Two-dimensional byte grid that stays null, because no constructor creates it.
            /// </summary>
            public byte[,] Picture;

            /// <summary>
            /// LastX, LastY and NextUpdateEnt are private ints that start at 0.
            /// </summary>
            private int LastX;
            private int LastY;
            private int NextUpdateEnt;

            /// <summary>
            /// Public ints that start at 0 and are not set by the constructors.
            /// </summary>
            public int Width, Height;


            /// <summary>
            /// Starts at 0.0; PrefCellSize is not copied into it.
            /// </summary>
            public double PictCellSize;
            /// <summary>
            /// Static and mutable, so a new value affects every instance at once.
            /// </summary>
            public static int CellBol = 3;

            /// <summary>
            /// None of the arguments is stored, and FromEntity is not checked against the
            /// collection.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder2(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize, int FromEntity)
            {


            }
            /// <summary>
            /// ToEntity is accepted but not stored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder2(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize, int FromEntity, int ToEntity)
            {
            }

            /// <summary>
            /// The entity list is not read or kept.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder2(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize, IList<Entity> entities)
            {


            }

            /// <summary>
            /// Private, so only the other constructors of this class can call it, and it sets
            /// nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private EmptyAreaFinder2(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize)
            {


            }




            /// <summary>
            /// Virtual, so a subclass can map points another way. The base writes 0 to both outputs
            /// for any p.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected virtual void DrawToPic(Vec2 p, out int x, out int y)
            {
                x = default;
                y = default;
            }


            /// <summary>
            /// NextUpdateEnt is not advanced, so repeated calls leave the same state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void FillEntitySinceLastFilled(AllEntityCollections AEC)
            {

            }




            /// <summary>
            /// Picture is not changed for any entity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void FillEntity(Entity entity)
            {

            }

            /// <summary>
            /// The grid is not touched between p0 and p1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void FillLine(Vec2 p0, Vec2 p1)
            {

            }
            /// <summary>
            /// All four ref bounds are left as passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            void filllinebres(ref int MinX, ref int MinY, ref int MaxX, ref int MaxY)

            {

            }




            /// <summary>
            /// The polygon is not read, and the grid stays as it was.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void FillArea(Vec2[] fill)
            {

            }

            /// <summary>
            /// Returns null. MarkAsFilled has no effect because Picture is not written.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool MarkAsFilled)
            {
                return null;
            }

            /// <summary>
            /// Takes width and height packed into one Vec2. PrefPos is not read, and the result is
            /// null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(Vec2 WH, bool MarkAsFilled, Vec2 PrefPos)
            {
                return null;
            }



            /// <summary>
            /// Returns null whatever the size and preferred position.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool MarkAsFilled, Vec2 PrefPos)
            {
                return null;
            }


            /// <summary>
            /// The ref bounds and sizes come back unchanged, and the result is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Vec2[] findfullareaboyutlu(ref int xx1, ref int yy1, ref int xx2, ref int yy2, ref double Wd, ref double Hg, ref bool MarkAsFilled)
            {

                return null;
            }


            /// <summary>
            /// No cell is marked, whatever the rectangle.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void markareafilled(ref int x, ref int y, ref int xx2, ref int yy2)
            {


            }

            /// <summary>
            /// Returns true for any rectangle, including one whose xx2 lies below x.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool areaempty(ref int x, ref int y, ref int xx2, ref int yy2)
            {
                return true;
            }


            /// <summary>
            /// p, gen2 and flag are not read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IhmalEt(Vec2 p, double gen2, IhmalTip flag)
            {

            }

            /// <summary>
            /// Both default arguments are int.MaxValue, and nothing is written for any value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SavePic(int x0 = int.MaxValue, int y0 = int.MaxValue)
            {

            }


            /// <summary>
            /// Values 1 to 4 choose which sides are ignored; Iptal (0) disables ignoring. This is a
            /// plain enum, not flags, so the values must not be combined.
            /// </summary>
            public enum IhmalTip
            {
                /// <summary>
                /// Iptal is 0, which is also default(IhmalTip).
                /// </summary>
                Iptal = 0,
                UstAltSagSol = 1,
                UstAltTers = 2,
                SagSolTers = 3,
                UstAltSagSolTers = 4
            }

        }

        /// <summary>
        /// Cell-grid counterpart of EmptyAreaFinder2. Its grid, sizes and entity cursor all keep
        /// their defaults, because the constructors and methods set none of them.
        /// </summary>
        public class EmptyAreaFinder
        {



            /// <summary>
            /// Stays null until something assigns a grid.
            /// </summary>
            public Cell[,] Cells;
            /// <summary>
            /// Private double that starts at 0.0.
            /// </summary>
            double circcheck;
            /// <summary>
            /// Constructor parameters of the same name shadow this field, and they are not copied
            /// into it.
            /// </summary>
            public double PrefCellSize;
            /// <summary>
            /// Both cell sizes start at 0.0.
            /// </summary>
            public double CllWd, CllHg;

            /// <summary>
            /// A constructor parameter named d shadows this field, and it is not assigned.
            /// </summary>
            AllEntityCollections d;
            /// <summary>
            /// Public int that starts at 0, and neither Add overload advances it.
            /// </summary>
            public int EntityNext;




            /// <summary>
            /// No bounds or entities are stored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize, int FromEntity)
            {

            }
            /// <summary>
            /// ToEntity is not checked against FromEntity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections AEC, Vec2[] SearchBounds, double PrefCellSize,
                int FromEntity, int ToEntity)
            {
            }

            /// <summary>
            /// The corner values are not ordered or stored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections d, double X1, double Y1,
                double X2, double Y2, double PrefCellSize, int FromEntity)
            {


            }
            /// <summary>
            /// Same as the previous constructor, with an unused ToEntity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections d, double X1, double Y1,
           double X2, double Y2, double PrefCellSize, int FromEntity, int ToEntity)
            {


            }

            /// <summary>
            /// EntitiesSearch is not read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EmptyAreaFinder(AllEntityCollections d, double X1, double Y1,
                double X2, double Y2, double PrefCellSize, IList<Entity> EntitiesSearch)
            {


            }

            /// <summary>
            /// Private, so only the other constructors can call it, and it leaves every field at
            /// its default.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private EmptyAreaFinder(AllEntityCollections d, double X1, double Y1,
                double X2, double Y2, double PrefCellSize)
            {


            }





            /// <summary>
            /// Static. Both out sizes become 0.0 and the returned grid is null for any bounds.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Cell[,] GenerateCellSystem(double X1, double Y1, double Wd, double Hg,
                double PrefCellSize, out double CllWd, out double CllHg)
            {
                CllWd = default;
                CllHg = default;
                return null;
            }





            /// <summary>
            /// Adds no entities to Cells.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int ToEntity)
            {

            }


            /// <summary>
            /// The range is not checked, and nothing is added.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int FromEntity, int ToEntity)
            {

            }


            /// <summary>
            /// crop and MarkAsFilled have no effect, and the result is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool crop, bool MarkAsFilled)
            {
                return null;

            }
            /// <summary>
            /// Width and height come packed in one Vec2. preferredpos is not read, and the result
            /// is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(Vec2 ObjWdHg, bool crop, bool MarkAsFilled, Vec2 preferredpos)
            {

                return null;
            }

            /// <summary>
            /// Returns null for any size and preferred position.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool crop, bool MarkAsFilled, Vec2 preferredpos)
            {
                return null;
            }

            /// <summary>
            /// Pnt and Dir are not read, and the result is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool crop, bool MarkAsFilled, Vec2 Pnt, Vec2 Dir)
            {
                return null;

            }

            /// <summary>
            /// MinUz and MaxUz are not range-checked, and the result is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool crop,
                bool MarkAsFilled, Vec2 Pnt, Vec2 Dir, double MinUz, double MaxUz)
            {
                return null;

            }

            /// <summary>
            /// Static form that works on a supplied grid. It returns null and leaves every
            /// Cell.Filled unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Vec2[] FindEmptyPlace(double ObjWd, double ObjHg, bool crop, bool MarkAsFilled,
                Vec2[] preferPntDirLen, Cell[,] Cells, double CllWd, double CllHg)
            {
                return null;
            }

            /// <summary>
            /// Unlike the EmptyAreaFinder2 method, flag is a raw byte, so any value from 0 to 255
            /// is accepted and none is checked.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IhmalEt(Vec2 nok, double gen2, byte flag)
            {


            }






            /// <summary>
            /// No cell's Filled flag changes for any entity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkEntityCellsAsFilled(Entity e)
            {

            }



            /// <summary>
            /// The point is not tested against any cell.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkPointAsFilled(Vec2 p)
            {

            }


            /// <summary>
            /// No cells along the segment are marked.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkLineAsFilled(Vec2 p1, Vec2 p2)
            {

            }


            /// <summary>
            /// MarkFillBnds is not read, so a null array does not throw here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkBoundsAsFilled(Vec2[] MarkFillBnds)
            {
            }





            /// <summary>
            /// Adds nothing to aec, and the text style is not read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DebugShowCells(AllEntityCollections aec, TextStyle txtst)
            {

            }


            /// <summary>
            /// Holds four public bounds, four private t-suffixed doubles and two flags, all at
            /// their defaults.
            /// </summary>
            public class Cell
            {
                /// <summary>
                /// Private doubles that start at 0.0 and are never assigned.
                /// </summary>
                private double XSolt, XSagt, YAltt, YUstt;
                /// <summary>
                /// Public bounds that stay 0.0, because the constructor does not copy its
                /// arguments.
                /// </summary>
                public double XSol, XSag, YAlt, YUst;
                /// <summary>
                /// Both flags start false, and no method here sets them.
                /// </summary>
                public bool Filled;
                public bool Ihmal;

                /// <summary>
                /// The four bounds and tol are not stored, so a new cell has all-zero bounds.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Cell(double XSol, double XSag, double YAlt, double YUst, double tol)

                {

                }
                /// <summary>
                /// Returns void and does not set Filled.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void IntersectsWithPoint(ref Vec2 p)
                {


                }

                /// <summary>
                /// Neither end point is read, and Filled stays as it was.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void intersectswithline(ref Vec2 p0, ref Vec2 p1)
                {


                }

                /// <summary>
                /// Returns the default Vec2 regardless of the bounds.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Vec2 Center()
                {



                    return default;
                }


                /// <summary>
                /// Returns null instead of a text form of the bounds.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {

                    return null;
                }



            }
        }
    }
}
