using System;
using System.Linq;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// User load cases
    /// </summary>
    public partial class LoadCaseResponseSpectrum : LoadCase
    {
        /// <summary>
        /// Sign load. nor used
        /// </summary>
        public LoadCase SignLoad;

        /// <summary>
        /// The design spectrum: spectral acceleration (m/s²) at each period (s), read between them
        /// straight and beyond them at the end values.
        /// </summary>
        public double[] SpectrumPeriods { get; set; }

        public double[] SpectrumAccelerations { get; set; }

        public double GetSpectralAcceleration(double period)
        {
            int last = SpectrumPeriods.Length - 1;
            if (period <= SpectrumPeriods[0]) return SpectrumAccelerations[0];
            if (period >= SpectrumPeriods[last]) return SpectrumAccelerations[last];
            int i = 1;
            while (SpectrumPeriods[i] < period) i++;
            double t = (period - SpectrumPeriods[i - 1]) / (SpectrumPeriods[i] - SpectrumPeriods[i - 1]);
            return SpectrumAccelerations[i - 1] + (SpectrumAccelerations[i] - SpectrumAccelerations[i - 1]) * t;
        }

        /// <summary>
        /// The responses of the modes to the spectrum (CalculateLoadVector); the sign load is the
        /// dominant one.
        /// </summary>
        public LoadCase[] ModeResponses { get; private set; }

        double[] modeomegas;

        /// <summary>
        /// Stiffness of all six degrees of freedom of every node (FeStructure.ExtractK_All).
        /// </summary>
        ZENTEZO.MKL.SparseMatrix stiffness;

        /// <summary>
        /// The nodes of the structure the case was worked out on, and its combined displacements,
        /// six a node (NodeFE.GetDofIdex).
        /// </summary>
        public NodeFE[] Nodes { get; private set; }
        public double[] Displacementvector { get; private set; }

        /// <summary>
        /// The three- and four-node shells' node forces in global axes (K u), 18 and 24 a shell from
        /// GlobalElementNumber times 18 and 24, each the modes' values after a 0 (as the frames'
        /// ElementStateStructuralForces).
        /// </summary>
        double[][] Shell3, Shell4;

        /// <summary>
        /// The effective mass of the modes combined, in the case's direction.
        /// </summary>
        public double dualmass;

        /// <summary>
        /// refrence to modal analys case
        /// </summary>
        LoadCaseModal modalcase;

        /// <summary>
        /// results of frames forces after the response spektrum analyz. Each element has a 12 lenght vector starting at Frames[i].GlobalElementNumber * 12.
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] FrameForceResults;

        /// <summary>
        /// results of link forces after the response spektrum analyz. Each element has a 12 lenght vector starting at Links[i].GlobalElementNumber * 12.
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] LinkForceResults;

        /// <summary>
        /// results of Shell3 forces after the response spektrum analyz. Each element has 18 lenght vector, six a node (global axes).
        /// id = Shell3[i].GlobalElementNumber * 18; node k's Fx = Shell3Forces[id + k * 6] ... Mz = Shell3Forces[id + k * 6 + 5];
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] Shell3Forces;

        /// <summary>
        /// results of Shell4 forces after the response spektrum analyz. 
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] Shell4Forces;

        /// <summary>
        /// pier forces <see cref="PierResults"/>
        /// </summary>
        public System.Collections.Generic.Dictionary<int, PierResults> pierforces;

        /// <summary>
        /// Usable only for =<see cref="CaseDirection.Number"/> direction types.
        /// </summary>
        double directionValue;

        /// <summary>
        /// Şartnamede belirlenmiş olan eşdeğer deprem yüklemesi. Stactic deprem yüklemesi göreceli sapmaları hesaplamaya veya mod sayısının az olduğu durumlarda eğilme ve burulma olarak ikiye ayrılmış yükler için
        /// spektrum yüklemesi ile karşılaştırmaya yarar.
        /// </summary>
        public LoadCaseStatic eşdeğerdepremload;

        public float Eksantiriste;
        public float EksantristeScaleForDesignCode;

        public bool ControlEquivalenTorsionScale = true;

        /// <summary>
        /// Stays null until CalculateBaseReaction runs.
        /// </summary>
        public double[] TotalBaseReaction = null;
        /// <summary>
        /// Filled by CalculateResponse.
        /// </summary>
        public double[] NodeReactions;

        private object lockobject = new object();

        AccelerationLoad[] loods;
        private ModeCombinationType combinationType;



        /// <summary>
        /// calculated using modal analysis result
        /// </summary>
        /// <param name="loadcasemodal"><see cref="LoadCaseModal"/></param>
        /// <param name="direction"></param>
        /// <param name="sönümoranı"></param>
        public LoadCaseResponseSpectrum(LoadCaseModal loadcasemodal, CaseDirection direction, double sönümoranı = 0.05)
        {
            // Damping defaults to 0.05 and is stored in the inherited Sönümoranı field.
            modalcase = loadcasemodal;
            ModalCase = loadcasemodal;
            Direction = direction;
            SpectrumDirection = (SpectrumDirection)(int)direction;
            Sönümoranı = sönümoranı;
        }

        /// <summary>
        /// A named spectrum case, its damping ratio given as the case value.
        /// </summary>
        public LoadCaseResponseSpectrum(string name, float Value = 0) : base(name)
        {
            this.Value = Value;
        }

        /// <summary>
        /// A seismic case by its number (LoadCaseBase.X, Y, Z, Delta).
        /// </summary>
        public LoadCaseResponseSpectrum(int number) : base(number.ToString())
        {
        }

        /// <summary>
        /// Reads and writes the inherited field Sönümoranı, whose name differs only by letter case.
        /// </summary>
        public double SönümOranı
        {
            get
            {
                return Sönümoranı;
            }
            set
            {
                Sönümoranı = value;
            }
        }


        public bool IsExistEksantriste
        {
            get
            {
                return true;
            }
        }

        public float getusedeksantriste()
        {
            return EksantiristeUse;
        }

        public float EksantiristeUse
        {
            get
            {
                return Eksantiriste * EksantristeScaleForDesignCode;
            }
        }

        /// <summary>
        /// Solves the structure's stiffness for a load vector (the solver's, set before the case is
        /// worked out): the additional torsion's static response.
        /// </summary>
        internal Action<double[], double[]> staticsolve;

        /// <summary>
        /// The additional torsion of the case's eccentricity e (getusedeksantriste): each storey's
        /// force Fi (the modes' inertia forces ω² M u at its level in the case's direction,
        /// combined) acting e L off its mass centre, L the storey's width across the direction: the
        /// moment Fi e L laid on its nodes as Fi e L mn dn / Σ mk dk² (dn the node's distance across
        /// from the centre), solved statically; null without an eccentricity.
        /// </summary>
        LoadCase AdditionalTorsion(FeStructure yapı, ModalCaseResult[] modes, LoadCase[] responses, double[] mr)
        {
            float e = getusedeksantriste();
            if (e == 0 || staticsolve == null || modes.Length == 0) return null;
            int d = (int)SpectrumDirection;
            var inertia = responses.Select((r, j) => (yapı.MassMatrix * r.GetDisplacment()).Select(x => x * modes[j].AngularFrequency * modes[j].AngularFrequency).ToArray()).ToArray();
            var loads = new double[yapı.bilinmeyensayısı];
            double across(NodeFE n) => d == 0 ? n.Position.Y : n.Position.X;
            foreach (var level in yapı.Nodes.Where(n => n.index != null && n.index[d] >= 0 && mr[n.index[d]] > 0).GroupBy(n => Math.Round(n.Position.Z, 3)))
            {
                var force = new double[1];
                Combine(inertia.Select(f => new[] { level.Sum(n => f[n.index[d]]) }).ToArray(), GetCqckatsayı(), null, force, 0);
                double mass = level.Sum(n => mr[n.index[d]]), centre = level.Sum(n => mr[n.index[d]] * across(n)) / mass;
                double polar = level.Sum(n => mr[n.index[d]] * Math.Pow(across(n) - centre, 2));
                if (polar == 0) continue;
                double moment = force[0] * e * (level.Max(across) - level.Min(across));
                foreach (var n in level) loads[n.index[d]] += moment * mr[n.index[d]] * (across(n) - centre) / polar;
            }
            var torsion = (ModalCaseResult)modes[0].CreateCopy();
            torsion.Name = Name + " ek burulma";
            torsion.e_vectors = new double[loads.Length];
            staticsolve(loads, torsion.e_vectors);
            return torsion;
        }


        /// <summary>
        /// Fills as many slots as each values[j] has, starting at results[resultstartindex]; buffer
        /// is never read.
        /// </summary>
        public void Combine(double[][] values, double[][] cqcfactors, double[] buffer, double[] results, int resultstartindex)
        {
            // Each component of the modes' values (values[mode][component]) combined: CQC with the modes'
            // correlation factors, ABS as the sum of the sizes, SRSS (and RMS) as the root of the sum of
            // squares. Values past the modes (the additional torsion's static response) are added in
            // full.
            int count = values[0].Length, modes = cqcfactors.Length;
            for (int i = 0; i < count; i++)
            {
                double sum = 0;
                switch (CombinationType)
                {
                    case ModeCombinationType.CQC:
                        for (int a = 0; a < modes; a++)
                            for (int b = 0; b < modes; b++)
                                sum += cqcfactors[a][b] * values[a][i] * values[b][i];
                        results[resultstartindex + i] = Math.Sqrt(Math.Abs(sum));
                        break;
                    case ModeCombinationType.ABS:
                        results[resultstartindex + i] = values.Take(modes).Sum(v => Math.Abs(v[i]));
                        break;
                    default:
                        results[resultstartindex + i] = Math.Sqrt(values.Take(modes).Sum(v => v[i] * v[i]));
                        break;
                }
                for (int s = modes; s < values.Length; s++) results[resultstartindex + i] += Math.Abs(values[s][i]);
            }
        }






        public override string LoadTypeSymbol
        {
            // Short type label for response spectrum cases.
            get { return "RS"; }
        }



        public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, LoadCaseBase stateparent, double[] finalresults)
        {
            // The response of each mode (up to MassEffectiveMode, all when 0) to the spectrum in the case's
            // direction: u = Γ Sa(T) / ω² · φ, Γ = φᵀ M r / φᵀ M φ; the peak displacements are the modes'
            // combined, with the signs of the dominant mode (the largest effective mass).
            var modal = ModalCase ?? modalcase;
            if (modal?.Results == null) { ClearResults(); return; }
            var M = yapı.MassMatrix;
            var mr = M * yapı.FreedomInfo.Select(f => (int)f == (int)SpectrumDirection ? 1.0 : 0).ToArray();
            var modes = MassEffectiveMode > 0 ? modal.Results.Take(MassEffectiveMode).ToArray() : modal.Results;
            var responses = new LoadCase[modes.Length];
            modeomegas = modes.Select(m => m.AngularFrequency).ToArray();
            double dominant = -1;
            dualmass = 0;
            for (int j = 0; j < modes.Length; j++)
            {
                var phi = modes[j].e_vectors;
                double l = phi.Zip(mr, (a, b) => a * b).Sum(), m = phi.Zip(M * phi, (a, b) => a * b).Sum();
                double gamma = l / m, w = modes[j].AngularFrequency;
                var response = (ModalCaseResult)modes[j].CreateCopy();
                response.Name = Name + " " + modes[j].Name;
                response.e_vectors = phi.Select(x => x * gamma * GetSpectralAcceleration(modes[j].Period) / (w * w)).ToArray();
                responses[j] = response;
                dualmass += l * l / m;
                if (l * l / m > dominant) { dominant = l * l / m; SignLoad = response; }
            }
            var torsion = AdditionalTorsion(yapı, modes, responses, mr);
            if (torsion != null) responses = responses.Concat(new[] { torsion }).ToArray();
            ModeResponses = responses;
            var combined = new double[yapı.bilinmeyensayısı];
            Combine(responses.Select(r => r.GetDisplacment()).ToArray(), GetCqckatsayı(), null, combined, 0);
            if (BirinciModİşaretiniUygula)
                Isaretayarla(new Numerics.LinearAlgebra.Vector(SignLoad.GetDisplacment()), new Numerics.LinearAlgebra.Vector { Data = combined }, combined.Length);
            SetDisplacement(combined);
            if (finalresults != null) Array.Copy(combined, finalresults, Math.Min(combined.Length, finalresults.Length));
            // The same over six values a node, with the stiffness, the loads (K u at the free
            // degrees of freedom) and each frame's and link's end forces in each mode, for the
            // reactions and the modal forces (CalculateBaseReaction, CalculateResponse).
            Nodes = yapı.Nodes;
            double[] sixanode(double[] values)
            {
                var result = new double[Nodes.Length * 6];
                foreach (var n in Nodes) for (int d = 0; d < 6; d++) if (n.index[d] >= 0) result[n.GlobalNodeNumber * 6 + d] = values[n.index[d]];
                return result;
            }
            Displacementvector = sixanode(combined);
            for (int j = 0; j < modes.Length; j++) modes[j].Displacement = sixanode(responses[j].GetDisplacment());
            stiffness = yapı.ExtractK_All();
            yapı.Displacementvector = (double[])Displacementvector.Clone();
            yapı.ReactionForces = new double[Displacementvector.Length];
            yapı.ForceLoadVector = stiffness * Displacementvector;
            foreach (var n in Nodes) for (int d = 0; d < 6; d++) if (n.index[d] < 0) yapı.ForceLoadVector[n.GlobalNodeNumber * 6 + d] = 0;
            foreach (var e in yapı.Frames.Cast<FiniteElement>().Concat(yapı.Links))
            {
                var forces = responses.Select(r => e is FrameFE frame ? frame.GetEndForcesGlobal(r) : (e.GetStiffnesMatrix(null, 1) * e.GetDisplacement(r)).Data).ToArray();
                e.ElementStateStructuralForces = Enumerable.Range(0, 12).Select(j => new[] { 0.0 }.Concat(forces.Select(f => f[j])).ToArray()).ToArray();
            }
            Shell3 = ShellForces(yapı.Shell3, 18);
            Shell4 = ShellForces(yapı.Shell4, 24);
            if (SpectrumDirection == SpectrumDirection.X) modal.SpecX = this;
        }

        double[][] ShellForces(ShellFE[] shells, int size)
        {
            var forces = new double[(1 + shells.Select(s => s.GlobalElementNumber).DefaultIfEmpty(-1).Max()) * size][];
            foreach (var shell in shells)
            {
                var modes = ModeResponses.Select(r => (shell.GetStiffnesMatrix(null, 1) * shell.GetDisplacement(r)).Data).ToArray();
                for (int i = 0; i < size; i++) forces[shell.GlobalElementNumber * size + i] = new[] { 0.0 }.Concat(modes.Select(m => m[i])).ToArray();
            }
            return forces;
        }





        /// <summary>
        /// The base shear of the spectrum in its direction at the given nodes: each mode's
        /// reactions there summed, the modes' sums combined (CombinationType), without the
        /// additional torsion.
        /// </summary>
        public double CalculateBaseShear(NodeFE[] nodes)
        {
            var shear = new double[1];
            Combine(ModeResponses.Take(modeomegas.Length).Select(m => new[] { nodes.Sum(n => n.GetReactionForces(m)[(int)SpectrumDirection]) }).ToArray(), GetCqckatsayı(), null, shear, 0);
            return shear[0];
        }

        public void ClearResults()
        {
            ModeResponses = null;
            SignLoad = null;
            SetDisplacement(null);
        }

        /// <summary>
        /// Returns an n-by-n matrix, where n is the number of modes combined; no modes gives an
        /// empty array.
        /// </summary>
        public double[][] GetCqckatsayı()
        {
            // CQC correlation of each pair of modes with the case's damping ratio ξ (r = ωj / ωi):
            // ρ = 8ξ² (1 + r) r^1.5 / ((1 - r²)² + 4ξ² r (1 + r)²); 1 for a mode with itself.
            int n = modeomegas?.Length ?? 0;
            double ksi = SönümOranı;
            var result = new double[n][];
            for (int i = 0; i < n; i++)
            {
                result[i] = new double[n];
                for (int j = 0; j < n; j++)
                {
                    double r = modeomegas[j] / modeomegas[i];
                    result[i][j] = i == j ? 1 : 8 * ksi * ksi * (1 + r) * Math.Pow(r, 1.5) / ((1 - r * r) * (1 - r * r) + 4 * ksi * ksi * r * (1 + r) * (1 + r));
                }
            }
            return result;
        }



        /// <summary>
        /// Combination of responses
        /// </summary>
        public ModeCombinationType CombinationType
        {
            // Until set, it holds the enum's zero value; any value other than CQC, RMS or ABS
            // combines as SRSS.
            get { return combinationType; }
            set { combinationType = value; }
        }


    }
}
