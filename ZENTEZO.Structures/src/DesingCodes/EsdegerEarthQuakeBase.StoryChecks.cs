using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake;

namespace ZENTEZO.Structures.DesingCodes
{
    // The storey checks of a solved equivalent earthquake case: drifts, second-order index,
    // torsional (A1) and soft-storey (B2) irregularities.
    public abstract partial class EsdegerEarthQuakeBase
    {
        /// <summary>
        /// What the storey checks compare with: the factor giving the design drift of the analysed
        /// one and its limit over the storey height (0: the code gives none here), the factor of
        /// the drift in the second-order index and its limit. By default δ = R Δ, unchecked.
        /// </summary>
        protected virtual void GetStoryCheckLimits(bool xdirection, out double driftscale, out double driftlimit, out double thetascale, out double thetalimit)
        {
            driftscale = xdirection ? Rx : Ry;
            driftlimit = thetalimit = 0;
            thetascale = 1;
        }

        /// <summary>
        /// The share of the equivalent base shear the modal one is raised to (TBDY 2018 4.8.4.1 γE,
        /// TDY 2007 2.8.5 β): 0.90 where the storey checks found an A1 or B2 irregularity, else 0.80.
        /// </summary>
        protected double EşdeğerShare => Yapı.EarthQuakeData.StoryTorsions.Any(r => r.Ratio > r.MaxLimit) || Yapı.EarthQuakeData.StorySoftness.Any(r => r.Ratio > r.MaxLimit) ? 0.9 : 0.8;

        /// <summary>
        /// Checks each storey above the base under the solved earthquake case of the direction and
        /// puts the results in the structure's earthquake data (the earlier ones of the direction
        /// go): Δ of a node is its displacement less that of the node below it (the storey below's
        /// mean where none is); the design drift δmax = scale Δmax against limit h; θ = scale
        /// Δavg Σw / (V h) with Δavg = (Δmax + Δmin) / 2, Σw the weight above and V the storey
        /// shear of the case's loads; A1: ηb = Δmax / Δavg against 1.2; B2: ηk = (Δ/h)avg over
        /// that of the storey above or below against 2.0.
        /// </summary>
        public void ControlStoryDrifts(LoadCaseStatic depremyükü, bool xdirection, double bodrumkatıyüksekliği = 0)
        {
            var fe = Yapı.LastFEyapı;
            var dir = xdirection ? CaseDirection.X : CaseDirection.Y;
            int k = xdirection ? 0 : 1;
            GetStoryCheckLimits(xdirection, out var driftscale, out var driftlimit, out var thetascale, out var thetalimit);
            var masses = GetStoreyMasses(fe, bodrumkatıyüksekliği, out var basez);
            var levels = fe.Nodes.GroupBy(n => Math.Round(n.Position.Z, 3)).OrderBy(g => g.Key).ToArray();
            double u(FiniteElements.NodeFE n) => n.GetDisplacement(depremyükü)[k];
            double force(FiniteElements.NodeFE n) => n.GetNodeLoadsFromCases(depremyükü).OfType<NodePointLoad>().Sum(l => xdirection ? l.Fx : l.Fy);
            var storeys = new List<(double z, double h, double max, double min)>();
            for (int i = 1; i < levels.Length; i++)
            {
                if (levels[i].Key <= basez + 0.001) continue;
                var below = levels[i - 1];
                double belowmean = below.Average(u);
                var drifts = levels[i].Select(n => Math.Abs(u(n) - (below.Where(b => Math.Abs(b.Position.X - n.Position.X) < 0.001 && Math.Abs(b.Position.Y - n.Position.Y) < 0.001).Select(u).Cast<double?>().FirstOrDefault() ?? belowmean))).ToArray();
                storeys.Add((levels[i].Key, levels[i].Key - below.Key, drifts.Max(), drifts.Min()));
            }
            var data = Yapı.EarthQuakeData;
            data.StoryDrifts.RemoveAll(r => r.Direction == dir);
            data.StoryTorsions.RemoveAll(r => r.Direction == dir);
            data.StorySoftness.RemoveAll(r => r.Direction == dir);
            double baseshear = Math.Abs(fe.Nodes.Sum(force));
            double ratio(int i) => (storeys[i].max + storeys[i].min) / 2 / storeys[i].h;
            for (int i = 0; i < storeys.Count; i++)
            {
                var (z, h, max, min) = storeys[i];
                var story = Yapı.AksSystem.Stories?.FirstOrDefault(s => Math.Abs(s.StoryHeight * Yapı.LengthScale - z) < 0.01);
                double avg = (max + min) / 2;
                double weight = masses.Where(l => l.Key >= z - 0.001).Sum(l => l.Sum(n => n.Value)) * FiniteElements.Calculate.Gravity;
                double shear = Math.Abs(fe.Nodes.Where(n => n.Position.Z >= z - 0.001).Sum(force));
                double theta = shear > 0 ? thetascale * avg * weight / (shear * h) : 0;
                data.StoryDrifts.Add(new StoryHDefRes
                {
                    Kat = story, H = (float)h, Direction = dir, DeltaDisp = driftscale * max, MaxLimit = driftlimit * h,
                    StoryShear = shear, TotalStoryShear = shear, EşdeğerShear = baseshear,
                    StoryWeight = masses.Where(l => Math.Abs(l.Key - z) < 0.001).Sum(l => l.Sum(n => n.Value)) * FiniteElements.Calculate.Gravity,
                    TotalStoryWeight = weight, Theta = theta,
                    SafeFactor = (float)Math.Max(driftlimit > 0 ? driftscale * max / (driftlimit * h) : 0, thetalimit > 0 ? theta / thetalimit : 0),
                });
                double ηb = avg > 0 ? max / avg : 1;
                data.StoryTorsions.Add(new StoryTorsionRes(null, dir) { Direction = dir, Kat = story, DeltaDisp = avg, MaxDeltaDisp = max, Ratio = ηb, MaxLimit = 1.2, SafeFactor = (float)(ηb / 1.2) });
                double up = i + 1 < storeys.Count ? ratio(i + 1) : 0, down = i > 0 ? ratio(i - 1) : 0;
                double ηk = Math.Max(up > 0 ? ratio(i) / up : 0, down > 0 ? ratio(i) / down : 0);
                data.StorySoftness.Add(new StoryYumusakRes(null, dir) { Direction = dir, Kat = story, DeltaDisp = ratio(i), DeltaDispUst = up, DeltaDispAlt = down, Ratio = ηk, MaxLimit = 2.0, SafeFactor = (float)(ηk / 2.0) });
            }
        }
    }
}
