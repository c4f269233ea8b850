/*
 * Builds the load combinations for one kind of check from a structure's load cases. The
 * constructor's flags choose the rule set. Uret sorts the cases into permanent (G), variable (Q)
 * and earthquake (E) groups and builds each combination through its local Ekle. That produces
 * CombEk objects whose entries hold the case, its factor and its index in the input list.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace KesitHesap
{
    /// <summary>
    /// How the combinations of one kind of check are generated from the structure's load cases:
    /// under EN 1990 (6.10 and 6.12b, Table A1.1 and A1.2(B)), the Turkish load and resistance
    /// factor rules of the steel code (YDKT) or those of TS 500 6.2.6 for concrete.
    /// </summary>
    internal class CmbGenPlan
    {
        /// <summary>
        /// Uret tests EC first, then Betonarme, then Emniyet, so EC overrides the other two flags.
        /// The last branch runs only when all three flags are false.
        /// </summary>
        readonly bool EC;
        /// <summary>
        /// The service combinations of an allowable stress code (TS 648): G + Q (H) and with wind
        /// or earthquake (HZ), all factors 1.
        /// </summary>
        readonly bool Emniyet;
        /// <summary>
        /// TS 500 6.2.6: 1.4G + 1.6Q, 1.0G + 1.3Q + 1.3W, 0.9G + 1.3W, G + Q ± E and 0.9G ± E.
        /// </summary>
        readonly bool Betonarme;

        internal CmbGenPlan(bool EC, bool Emniyet = false, bool Betonarme = false)
        {
            this.EC = EC;
            this.Emniyet = Emniyet;
            this.Betonarme = Betonarme;
        }

        /// <summary>
        /// A NoDesign case belongs to none of the three groups, so it never enters any combination.
        /// Every other case falls into exactly one group.
        /// </summary>
        static bool Kalici(LoadCase c) => c.CaseType == LoadCaseType.Dead || c.CaseType == LoadCaseType.SelfWeight || c.CaseType == LoadCaseType.Soil;
        static bool Deprem(LoadCase c) => c.CaseType == LoadCaseType.Quake || c.CaseType == LoadCaseType.ELF;
        static bool Degisken(LoadCase c) => !Kalici(c) && !Deprem(c) && c.CaseType != LoadCaseType.NoDesign;

        /// <summary>
        /// ψ0 and ψ2 of EN 1990 Table A1.1 (imposed loads of category A, snow below 1000 m).
        /// </summary>
        static float Psi0(LoadCaseType t) => t == LoadCaseType.Live ? 0.7f : t == LoadCaseType.Snow ? 0.5f : t == LoadCaseType.Wind || t == LoadCaseType.Temperature ? 0.6f : t == LoadCaseType.Crane ? 1f : 0f;
        /// <summary>
        /// Only Live has a nonzero ψ2. In the EC seismic combinations every other variable case
        /// gets factor 0, and Ekle then drops it.
        /// </summary>
        static float Psi2(LoadCaseType t) => t == LoadCaseType.Live ? 0.3f : 0f;

        /// <summary>
        /// The combinations of the cases; each case's slot in the result arrays is its index in
        /// cases.
        /// </summary>
        internal List<CombEk> Uret(IList<LoadCase> cases)
        {
            var ret = new List<CombEk>();
            var G = cases.Where(Kalici).ToList();
            var Q = cases.Where(Degisken).ToList();
            var E = cases.Where(Deprem).ToList();
            // A group with factor 0 adds nothing. LType is the case's first index in cases, so
            // equal cases listed twice share one slot.
            void Ekle(string isim, params (IEnumerable<LoadCase> Cases, float Carpan)[] gruplar)
            {
                var cmb = new CombEk { Isim = isim };
                foreach (var g in gruplar)
                    foreach (var c in g.Cases)
                        if (g.Carpan != 0)
                            cmb.Cases.Add(new CombEk.LCaseTek { LCase = c, Carpan = g.Carpan, LType = cases.IndexOf(c) });
                // A combination left without cases is not added. For example, with no permanent
                // cases, "1.35G" is missing from the result.
                if (cmb.Cases.Count > 0) ret.Add(cmb);
            }
            LoadCase[] Tek(LoadCase c) => new[] { c };
            if (EC)
            {
                Ekle("1.35G", (G, 1.35f));
                foreach (var q in Q)
                {
                    var cmb = new List<(IEnumerable<LoadCase>, float)> { (G, 1.35f), (Tek(q), 1.5f) };
                    // Each other variable case acts as a companion at 1.5ψ0, but only if its type
                    // differs from the leading case's type. With leading wind, a Live case gets
                    // 1.5·0.7 = 1.05 and a Snow case 0.75. A second Live case beside a leading
                    // Live case is left out.
                    cmb.AddRange(Q.Where(o => o.CaseType != q.CaseType).Select(o => ((IEnumerable<LoadCase>)Tek(o), 1.5f * Psi0(o.CaseType))));
                    Ekle("1.35G+1.5" + q.Name, cmb.ToArray());
                    // For wind only, a second combination takes G at 1.0 and has no companions.
                    if (q.CaseType == LoadCaseType.Wind) Ekle("1.0G+1.5" + q.Name, (G, 1f), (Tek(q), 1.5f));
                }
                // Each earthquake case appears twice, with factor +1 and with −1. G is at 1 and
                // every variable case is at its ψ2.
                foreach (var e in E)
                    foreach (var isaret in new[] { 1f, -1f })
                    {
                        var cmb = new List<(IEnumerable<LoadCase>, float)> { (G, 1f), (Tek(e), isaret) };
                        cmb.AddRange(Q.Select(o => ((IEnumerable<LoadCase>)Tek(o), Psi2(o.CaseType))));
                        Ekle("G" + (isaret > 0 ? "+" : "-") + e.Name, cmb.ToArray());
                    }
            }
            else if (Betonarme)
            {
                // QH holds every variable case but wind, so wind enters only through its own
                // combinations.
                var QH = Q.Where(c => c.CaseType != LoadCaseType.Wind).ToList();
                Ekle("1.4G+1.6Q", (G, 1.4f), (QH, 1.6f));
                foreach (var w in Q.Where(c => c.CaseType == LoadCaseType.Wind))
                {
                    Ekle("G+1.3Q+1.3" + w.Name, (G, 1f), (QH, 1.3f), (Tek(w), 1.3f));
                    Ekle("0.9G+1.3" + w.Name, (G, 0.9f), (Tek(w), 1.3f));
                }
                foreach (var e in E)
                    foreach (var isaret in new[] { 1f, -1f })
                    {
                        string ad = (isaret > 0 ? "+" : "-") + e.Name;
                        Ekle("G+Q" + ad, (G, 1f), (QH, 1f), (Tek(e), isaret));
                        Ekle("0.9G" + ad, (G, 0.9f), (Tek(e), isaret));
                    }
            }
            else if (Emniyet)
            {
                // Here every combination, wind and earthquake included, has all factors 1.
                var QH = Q.Where(c => c.CaseType != LoadCaseType.Wind).ToList();
                Ekle("G+Q", (G, 1f), (QH, 1f));
                foreach (var w in Q.Where(c => c.CaseType == LoadCaseType.Wind))
                    Ekle("G+Q+" + w.Name, (G, 1f), (QH, 1f), (Tek(w), 1f));
                foreach (var e in E)
                    foreach (var isaret in new[] { 1f, -1f })
                        Ekle("G+Q" + (isaret > 0 ? "+" : "-") + e.Name, (G, 1f), (QH, 1f), (Tek(e), isaret));
            }
            else
            {
                // This branch reads only Live, LiveRoof, Snow and Wind cases. Temperature or crane
                // cases appear in none of its combinations.
                var L = Q.Where(c => c.CaseType == LoadCaseType.Live || c.CaseType == LoadCaseType.LiveRoof).ToList();
                var S = Q.Where(c => c.CaseType == LoadCaseType.Snow).ToList();
                var W = Q.Where(c => c.CaseType == LoadCaseType.Wind).ToList();
                Ekle("1.4G", (G, 1.4f));
                Ekle("1.2G+1.6Q+0.5S", (G, 1.2f), (L, 1.6f), (S, 0.5f));
                Ekle("1.2G+1.6S+Q", (G, 1.2f), (S, 1.6f), (L, 1f));
                foreach (var w in W)
                {
                    Ekle("1.2G+1.6S+0.8" + w.Name, (G, 1.2f), (S, 1.6f), (Tek(w), 0.8f));
                    Ekle("1.2G+1.6" + w.Name + "+Q+0.5S", (G, 1.2f), (Tek(w), 1.6f), (L, 1f), (S, 0.5f));
                    Ekle("0.9G+1.6" + w.Name, (G, 0.9f), (Tek(w), 1.6f));
                }
                // The earthquake sign is applied as the factor, so +E and −E are separate
                // combinations. Snow enters them at 0.2.
                foreach (var e in E)
                    foreach (var isaret in new[] { 1f, -1f })
                    {
                        string ad = (isaret > 0 ? "+" : "-") + e.Name;
                        Ekle("1.2G+Q+0.2S" + ad, (G, 1.2f), (L, 1f), (S, 0.2f), (Tek(e), isaret));
                        Ekle("0.9G" + ad, (G, 0.9f), (Tek(e), isaret));
                    }
            }
            // The combinations come out in the order Ekle was called.
            return ret;
        }
    }
}
