/*
 * Represents one vibration mode: its period, frequencies, eigenvalue and the mode-shape vector
 * e_vectors, indexed by degree of freedom. It also carries per-direction mass ratios and Smax
 * sums, which the static CalculateMassRatio overloads write onto every mode of one analysis. The
 * first overload works node by node within one block after mass-normalizing each shape. The second
 * uses the sparse mass matrix and the freedom types, and the third also folds in
 * per-degree-of-freedom force arrays and rebuilds the Smax sums. The mass-ratio fields are marked
 * NonSerialized and are left out of CreateCopy; CreateCopy duplicates the shape, while
 * CreateCopyShallow shares it.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.MKL;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class ModalCaseResult : LoadCase
    {
        /// <summary>
        /// Fixed text shared by every mode, unlike the response spectrum case, which builds its
        /// group name from its settings.
        /// </summary>
        public override string Groupname { get { return "Modlar"; } }

        /// <summary>
        /// Period obtained from modal analysys
        /// </summary>
        public double Period { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// circular frequency of mode
        /// </summary>
        public double AngularFrequency { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Frequency of mode
        /// </summary>
        public double Frequency { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// mod eigenvalue
        /// </summary>
        public double Eigenvalue { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// eigenvectors for each mode
        /// </summary>
        public double[] e_vectors { [MethodImpl(MethodImplOptions.NoInlining)]
get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
public double GetNormalizescale()
        {
            return 0;
        }

        /// <summary>
        /// This parameterless form does nothing; the overload that takes a mass array does the
        /// scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private void Normalize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override Vector GetDisplacment(int[] displacementindex)
        {
            // The mode shape at the given degrees of freedom (0 at a restrained one, -1).
            return base.GetDisplacment(displacementindex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex=0)
        {
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
        }

        /// <summary>
        /// Returns the shape array itself, not a copy, so a caller that writes into it changes the
        /// mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override double[] GetDisplacment()
        {
            return e_vectors;
        }


        /// <summary>
        /// Example: Period 0.5, Frequency 2 and Eigenvalue 157.9137 print as "T=0.500000
        /// f=2.000000000 e=157.9137".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
        {
            return "T=" + Period.ToString("0.000000") + " f=" + Frequency.ToString("0.000000000") + " e=" + Eigenvalue.ToString("0.0000");
        }
        /// <summary>
        /// Written only by setratios and the third CalculateMassRatio, so a fresh instance reads 0
        /// until one of them runs.
        /// </summary>
        [NonSerialized]
        private double _MassRatioX;
        public double MassRatioX { [MethodImpl(MethodImplOptions.NoInlining)]
get { return _MassRatioX; } }
        [NonSerialized]
        private double _MassRatioY;
        public double MassRatioY { [MethodImpl(MethodImplOptions.NoInlining)]
get { return _MassRatioY; } }
        [NonSerialized]
        private double _MassRatioZ;
        public double MassRatioZ { [MethodImpl(MethodImplOptions.NoInlining)]
get { return _MassRatioZ; } }
        /// <summary>
        /// Each direction's ratio is scale · l² / phimphi / total, or 0 when phimphi is 0. Scaling
        /// the shape by any factor c leaves the ratio unchanged, since l² and phimphi both grow by
        /// c². Example: l[0] 2, phimphi 1, scale 1 and totalmassx 8 give 4 / 1 / 8 = 0.5.
        /// actualmass is scale · phimphi, which does depend on how the shape is scaled.
        /// </summary>
        void setratios(double[] l, double phimphi, double scale, double totalmassx, double totalmassy, double totalmassz)
        {
            _MassRatioX = phimphi == 0 ? 0 : scale * l[0] * l[0] / phimphi / totalmassx;
            _MassRatioY = phimphi == 0 ? 0 : scale * l[1] * l[1] / phimphi / totalmassy;
            _MassRatioZ = phimphi == 0 ? 0 : scale * l[2] * l[2] / phimphi / totalmassz;
            actualmass = scale * phimphi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, int blockid, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, double[] massarray, double massmatrixscale = 1)
        {
            // A zero scale throws Exception, any zero total throws UserException, and a null massarray
            // returns with the ratios left as they were. With the node masses m of the block, each
            // direction's ratio is (Σ φ·m)² / (Σ φ²·m) · scale / total mass of that direction.
            if (massmatrixscale == 0) throw new Exception("massmatrixscale bu şekilde sıfır hesaba katılamaz");
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }
            if (massarray == null) return;
            // An empty results array does nothing, but the scale and total checks above still run.
            foreach (var mod1 in results)
            {
                // Rescales e_vectors in place and permanently, which fixes actualmass; the ratios
                // would come out the same without it. Example: masses 2, 2, 2 and φ (1, 0, 0)
                // become φ (0.7071, 0, 0).
                mod1.Normalize(massarray);
                var l = new double[3];
                double phimphi = 0;
                foreach (var nd in yapı.Nodes)
                {
                    // Only nodes of the given block count. A negative index marks a degree of
                    // freedom without an equation and is skipped, so it adds to neither l nor
                    // phimphi.
                    if (nd.BlockId != blockid) continue;
                    for (int d = 0; d < 3; d++)
                    {
                        var i = nd.index[d];
                        if (i < 0) continue;
                        var phi = mod1.e_vectors[i];
                        l[d] += phi * nd.Mass[d];
                        phimphi += phi * phi * nd.Mass[d];
                    }
                }
                // Example: one node with masses 2, 2, 2, φ (0.7071, 0, 0) after Normalize, scale 1
                // and totalmassx 4 give l[0] = 1.414, phimphi = 1 and MassRatioX = 2 / 1 / 4 =
                // 0.5.
                mod1.setratios(l, phimphi, massmatrixscale, totalmassx, totalmassy, totalmassz);
            }
        }
        /// <summary>
        /// mass ratio method 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, int dispcount, FreedomType[] freedominfo, SparseMatrix massmatrix, double massmatrixscale = 1)
        {
            // The total check runs before the loop, so it throws even when results is empty.
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }
            // Effective modal mass of each direction over the direction's total mass: with r the unit
            // ground displacement of the direction, (φᵀ M r)² / (φᵀ M φ) · scale / total. Over all modes
            // the ratios of a direction add up to 1.
            foreach (var mod1 in results)
            {
                // m1 is M·φ over the first dispcount entries. phimphi then collects φᵀ M φ, and
                // l[d] collects the sum of M·φ over the degrees of freedom of direction d.
                var m1 = massmatrix * new Vector(dispcount, mod1.e_vectors);
                var l = new double[3];
                double phimphi = 0;
                for (int i = 0; i < dispcount; i++)
                {
                    phimphi += mod1.e_vectors[i] * m1[i];
                    var dim = freedominfo[i];
                    // Only translational freedoms feed l. (int)dim must be 0, 1 or 2 for Dx, Dy
                    // and Dz, and freedominfo must cover dispcount entries, or the indexing
                    // throws.
                    if (dim == FreedomType.Dx || dim == FreedomType.Dy || dim == FreedomType.Dz)
                        l[(int)dim] += m1[i];
                }
                mod1.setratios(l, phimphi, massmatrixscale, totalmassx, totalmassy, totalmassz);
            }
        }

        /// <summary>
        /// Unlike the other two overloads this one never calls setratios. The force arrays and each
        /// e_vectors must hold at least dispcount entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, int dispcount, SparseMatrix massmatrix, double[] xforce, double[] yforce, double[] zforce, double massmatrixscale = 1)
        {
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }

            // These arrays are allocated once, before the mode loop, and overwritten for each mode,
            // so each mode's Smax sums hold only its own terms.
            var fcum1tm = new double[dispcount];

            var fcum1ti_distx_mggx = new double[dispcount];

            var fcum1ti_disty_mggy = new double[dispcount];

            var fcum1ti_distz_mggz = new double[dispcount];


            foreach (var mod1 in results)
            {
                // fcum1tm holds scale · M·φ; mggx, mggy and mggz below multiply it by the total
                // mass of their direction.
                var m1 = massmatrix * mod1.e_vectors;
                for (int i = 0; i < dispcount; i++)
                    fcum1tm[i] = m1[i] * massmatrixscale;

                // Each direction's ratio here becomes Σ (φᵢ · mggᵢ · forceᵢ)² over the degrees of
                // freedom, which is a different measure from the one setratios stores.
                mod1._MassRatioX = 0;
                mod1._MassRatioY = 0;
                mod1._MassRatioZ = 0;

                for (int i = 0; i < dispcount; i++)
                {
                    var distx = mod1.e_vectors[i];

                    var mggx = fcum1tm[i] * totalmassx;
                    var mggy = fcum1tm[i] * totalmassy;
                    var mggz = fcum1tm[i] * totalmassz;

                    var xforcet = xforce[i];
                    var yforcet = yforce[i];
                    var zforcet = zforce[i];

                    var r = distx * mggx * xforcet;
                    mod1._MassRatioX = mod1.MassRatioX + r * r;


                    r = distx * mggy * yforcet;
                    mod1._MassRatioY = mod1.MassRatioY + r * r;

                    r = distx * mggz * zforcet;
                    mod1._MassRatioZ = mod1.MassRatioZ + r * r;

                    // These hold φᵢ · mgg · scale for each direction and are reused as the first
                    // factor of every Smax term in the next loop.
                    fcum1ti_distx_mggx[i] = distx * mggx * massmatrixscale;
                    fcum1ti_disty_mggy[i] = distx * mggy * massmatrixscale;
                    fcum1ti_distz_mggz[i] = distx * mggz * massmatrixscale;
                }

                // All six sums restart at zero for each mode, like the arrays above.
                mod1.Smaxplus = 0;
                mod1.Smaxminus = 0;
                mod1.Smay_plus = 0;
                mod1.Smay_minus = 0;
                mod1.Smaz_plus = 0;
                mod1.Smaz_minus = 0;

                mod1.actualmass = 0;

                for (int i = 0; i < dispcount; i++)
                {
                    //for x 
                    var distx = mod1.e_vectors[i];

                    var mggx = fcum1tm[i] * totalmassx;
                    var mggy = fcum1tm[i] * totalmassy;
                    var mggz = fcum1tm[i] * totalmassz;

                    // Each of the three sign tests sends the x term to Smaxplus or Smaxminus by
                    // the sign of φᵢ · (M·φ)ᵢ · scale² · the total mass of its direction. The y
                    // and z terms go to both their plus and minus sums in every branch, so after
                    // the loop Smay_plus equals Smay_minus and Smaz_plus equals Smaz_minus.
                    if (distx * mggx * massmatrixscale > 0)
                    {
                        mod1.Smaxplus = mod1.Smaxplus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] * mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] * mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }
                    else
                    {
                        mod1.Smaxminus = mod1.Smaxminus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] *
                                         mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] *
                                          mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }

                    //for y
                    if (distx * mggy * massmatrixscale > 0)
                    {
                        mod1.Smaxplus = mod1.Smaxplus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] *
                                         mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] *
                                          mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }
                    else
                    {
                        mod1.Smaxminus = mod1.Smaxminus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] *
                                         mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] *
                                          mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }
                    //for z
                    if (distx * mggz * massmatrixscale > 0)
                    {
                        mod1.Smaxplus = mod1.Smaxplus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] *
                                         mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] *
                                          mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }
                    else
                    {
                        mod1.Smaxminus = mod1.Smaxminus + fcum1ti_distx_mggx[i] * xforce[i] * mod1.MassRatioX;

                        mod1.Smay_plus = mod1.Smay_plus + fcum1ti_disty_mggy[i] * yforce[i] *
                                         mod1._MassRatioY;
                        mod1.Smay_minus = mod1.Smay_minus + fcum1ti_disty_mggy[i] * yforce[i] *
                                          mod1._MassRatioY;

                        mod1.Smaz_plus = mod1.Smaz_plus + fcum1ti_distz_mggz[i] * zforce[i] *
                                         mod1._MassRatioZ;
                        mod1.Smaz_minus = mod1.Smaz_minus + fcum1ti_distz_mggz[i] * zforce[i] *
                                          mod1._MassRatioZ;
                    }

                    // Adds φᵢ · fcum1tm[i] · scale, so actualmass ends as scale² · φᵀ M φ, because
                    // fcum1tm already carries one factor of scale.
                    mod1.actualmass = distx * fcum1tm[i] * massmatrixscale + mod1.actualmass;
                }
            }

        }

        /// <summary>
        /// The sum stops at the shorter of the two arrays, but the scaling covers all of e_vectors.
        /// A non-positive sum, for example from all-zero masses, leaves the shape untouched.
        /// Example: masses (2, 0) and φ (1, 3) give sum 2 and factor 0.7071, so φ becomes (0.7071,
        /// 2.1213).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private void Normalize(double[] accelload)
        {
            // Scaled to Σ m·φ² = 1 over the degrees of freedom that carry mass.
            double sum = 0;
            for (int i = 0; i < e_vectors.Length && i < accelload.Length; i++) sum += accelload[i] * e_vectors[i] * e_vectors[i];
            if (sum <= 0) return;
            var scale = 1 / Math.Sqrt(sum);
            for (int i = 0; i < e_vectors.Length; i++) e_vectors[i] *= scale;
        }

        [NonSerialized]
        internal List<double> dpkk;

        [NonSerialized]
        internal List<double> dpix;

        [NonSerialized]
        internal List<double> dpiy;

        [NonSerialized]
        internal List<double> dpiz;

        /// <summary>
        /// Makes an independent copy of the shape and restarts _saveditr at 0. The mass ratios and
        /// the dpkk, dpix, dpiy and dpiz lists are not carried over, so the copy reads them at
        /// their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override LoadCase CreateCopy()
        {
            var rs = new ModalCaseResult
            {
                actualmass = actualmass,
                caseno = caseno,
                Period = Period,
                _caseno = _caseno,
                _saveditr = 0,
                Smaxplus = Smaxplus,
                Smaxminus = Smaxminus,
                Smay_plus = Smay_plus,
                Smay_minus = Smay_minus,
                Smaz_plus = Smaz_plus,
                Smaz_minus = Smaz_minus,
                Eigenvalue = Eigenvalue,
                Frequency = Frequency,
                AngularFrequency = AngularFrequency,
                Name = Name,
                _resultname = _resultname,
                _groupname = _groupname,
                _groupname_english = _groupname_english,
                _resultname_english = _resultname_english,
                smoothresults = smoothresults,
                eigenvalue = eigenvalue
            };
            // A null shape stays null in the copy.
            if (e_vectors != null)
                rs.e_vectors = (double[])e_vectors.Clone();
            return rs;
        }
        /// <summary>
        /// Copies the same values as CreateCopy, but shares e_vectors, so scaling the shape of
        /// either instance, as Normalize(double[]) does, changes both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal ModalCaseResult CreateCopyShallow()
        {
            var rs = new ModalCaseResult();

            rs.actualmass = actualmass;
            rs.caseno = caseno;
            rs.Period = Period;
            rs._caseno = _caseno;
            rs._saveditr = 0;
            rs.Smaxplus = Smaxplus;
            rs.Smaxminus = Smaxminus;
            rs.Smay_plus = Smay_plus;
            rs.Smay_minus = Smay_minus;
            rs.Smaz_plus = Smaz_plus;
            rs.Smaz_minus = Smaz_minus;
            rs.Eigenvalue = Eigenvalue;
            rs.Frequency = Frequency;
            rs.AngularFrequency = AngularFrequency;
            rs.Name = Name;
            rs._resultname = _resultname;
            rs._groupname = _groupname;
            rs._groupname_english = _groupname_english;
            rs._resultname_english = _resultname_english;
            rs.smoothresults = smoothresults;
            rs.eigenvalue = eigenvalue;
            rs.e_vectors = e_vectors;

            return rs;
        }

        /// <summary>
        /// Used by CreateCopy and CreateCopyShallow; it leaves every value at its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public ModalCaseResult()
        {
        }

    }
}
