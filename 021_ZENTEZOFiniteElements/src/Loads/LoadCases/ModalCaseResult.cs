using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.MKL;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// One mode of a modal analysis. e_vectors holds the mode shape indexed by global DOF. The mass
    /// ratios and Smax sums are filled only by CalculateMassRatio.
    /// </summary>
    public partial class ModalCaseResult : LoadCase
    {
        /// <summary>
        /// Every mode shares this group name.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
private void Normalize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override Vector GetDisplacment(int[] displacementindex)
        {
            // Returns the whole mode shape, whatever displacementindex holds.
            return new Vector(e_vectors.Length, e_vectors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex=0)
        {
            // With displacementindex null, the element's global DOF numbers index e_vectors.
            // Otherwise displacementindex[j] replaces them and must follow the element's DOF
            // order. disp needs dispstartindex plus the element's DOF count entries.
            var elementindex = element.GetDisplacementIndex();
            for (int j = 0; j < elementindex.Length; j++)
            {
                var i = elementindex[j];
                var dofindex = displacementindex == null ? i : displacementindex[j];
                disp[dispstartindex + j] = e_vectors[dofindex];
            }
        }

        /// <summary>
        /// Returns the stored array itself, so writes by the caller change the mode shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override double[] GetDisplacment()
        {
            return e_vectors;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
        {
            // Formatted with the current culture, so the decimal separator can be a comma.
            // Example: "T=0.500000 f=2.000000000 e=157.9137".
            return "T=" + Period.ToString("0.000000") + " f=" + Frequency.ToString("0.000000000") + " e=" + Eigenvalue.ToString("0.0000");
        }
        /// <summary>
        /// The mass ratios are not serialized and can be set only inside this class, so they must
        /// be recalculated after loading.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, int blockid, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, double[] massarray, double massmatrixscale = 1)
        {
            // A zero scale throws Exception, any zero total throws UserException, and a null
            // massarray returns with the ratios left as they were. The totals are only checked, so
            // the ratios are raw sums, not fractions.
            if (massmatrixscale == 0) throw new Exception("massmatrixscale bu şekilde sıfır hesaba katılamaz");
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }
            if (massarray == null) return;
            foreach (var mod1 in results)
            {
                mod1.Normalize(massarray);

                mod1._MassRatioX =0;
                mod1._MassRatioY = 0;
                mod1._MassRatioZ = 0;
                mod1.actualmass = 0;

                int _b = 0;
                foreach(var nd in yapı.Nodes)
                {
                    // Only nodes of the given block count. DisplacementIndex[0], [1] and [2] are
                    // read as the X, Y and Z DOFs.
                    if (nd.BlockId != blockid) continue;
                    var i = nd.index[0] + _b;
                    var mass = nd.Mass[(int)FreedomType.Dx];
                    var nodemass = mass;
                    var distx = mod1.e_vectors[i];
                    var r = distx * mass;

                    i = nd.index[1] + _b;
                    mass = nd.Mass[(int)FreedomType.Dy];
                    nodemass += mass;
                    var disty = mod1.e_vectors[i];
                    var r2 = disty * mass;

                    i = nd.index[2] + _b;
                    mass = nd.Mass[(int)FreedomType.Dz];
                    nodemass += mass;
                    var distz = mod1.e_vectors[i];
                    var r3 = distz * mass;
                
                    // Each node adds (φ·m)²·scale; φ = 0.1, m = 20 and scale 1 add 4. actualmass
                    // adds the node's X+Y+Z mass times scale, whatever the mode shape.
                    mod1._MassRatioX += r * r * massmatrixscale;
                    mod1._MassRatioY += r2 * r2 * massmatrixscale;
                    mod1._MassRatioZ += r3 * r3 * massmatrixscale;
                    mod1.actualmass += nodemass*massmatrixscale;
                }

            }
        }
        /// <summary>
        /// mass ratio method 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, int dispcount, FreedomType[] freedominfo, SparseMatrix massmatrix, double massmatrixscale = 1)
        {
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }


            foreach (var mod1 in results)
            {

                // e_vectors and freedominfo need at least dispcount entries.
                var fc1 = new Vector(dispcount, mod1.e_vectors);

                var m1 = massmatrix * fc1;
                // Scale enters M·φ here, so r = φ·(Mφ)·scale, and r² is then multiplied by scale
                // again. The ratio therefore grows as scale cubed: φ = 0.1 and (Mφ) = 20 add 4 at
                // scale 1 and 32 at scale 2.
                var fcum1tm = m1 * massmatrixscale;

                mod1._MassRatioX = 0;
                mod1._MassRatioY = 0;
                mod1._MassRatioZ = 0;
                mod1.actualmass = 0;

                for (int i = 0; i < dispcount; i++)
                {
                    var dim = freedominfo[i];
                    var distx = mod1.e_vectors[i];

                    if (dim == FreedomType.Dx)
                    {
                        var mggx = fcum1tm[i];
                        var r = distx * mggx;
                        mod1._MassRatioX = mod1.MassRatioX + r * r * massmatrixscale;
                    }
                    else if (dim == FreedomType.Dy)
                    {
                        var mggy = fcum1tm[i];
                        var r = distx * mggy;
                        mod1._MassRatioY = mod1.MassRatioY + r * r * massmatrixscale;
                    }
                    else if (dim == FreedomType.Dz)
                    {
                        var mggz = fcum1tm[i];
                        var r = distx * mggz;
                        mod1._MassRatioZ = mod1.MassRatioZ + r * r * massmatrixscale;
                    }

                    // Every DOF counts, rotations included, as φ·(Mφ)·scale², so actualmass ends
                    // as scale²·φᵀMφ.
                    mod1.actualmass = distx * fcum1tm[i] * massmatrixscale + mod1.actualmass;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CalculateMassRatio(FeStructure yapı, ModalCaseResult[] results, double totalmassx, double totalmassy, double totalmassz, int dispcount, SparseMatrix massmatrix, double[] xforce, double[] yforce, double[] zforce, double massmatrixscale = 1)
        {
            if (totalmassx == 0 || totalmassy == 0 || totalmassz == 0) { throw new UserException(); }

            // These accumulators are allocated once, before the mode loop, and never cleared. Each
            // mode's Smax sums therefore include terms from the modes before it.
            var fcum1tm = new double[dispcount];

            var fcum1ti_distx_mggx = new double[dispcount];

            var fcum1ti_disty_mggy = new double[dispcount];

            var fcum1ti_distz_mggz = new double[dispcount];


            foreach (var mod1 in results)
            {
                var m1 = massmatrix * mod1.e_vectors;
                for (int i = 0; i < dispcount; i++)
                    fcum1tm[i] = m1[i] * massmatrixscale;

                mod1._MassRatioX = 0;
                mod1._MassRatioY = 0;
                mod1._MassRatioZ = 0;

                for (int i = 0; i < dispcount; i++)
                {
                    var distx = mod1.e_vectors[i];

                    // mgg = (Mφ)_i·scale·total for that direction. r = φ_i·mgg·force_i, and r² is
                    // added with no further scale.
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

                    fcum1ti_distx_mggx[i] += distx * mggx * massmatrixscale;
                    fcum1ti_disty_mggy[i] += distx * mggy * massmatrixscale;
                    fcum1ti_distz_mggz[i] += distx * mggz * massmatrixscale;
                }

                // All six sums restart at zero for each mode, unlike the accumulators above.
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

                    // Three sign tests run per DOF, on mggx, mggy and mggz. Each sends the X term
                    // to Smaxplus when positive and to Smaxminus when zero or negative. The Y and
                    // Z terms go to both their plus and minus sums on either branch, so each sum
                    // receives them three times per DOF.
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

                    // Not scaled by the totals: adds φ_i·(Mφ)_i·scale².
                    mod1.actualmass = distx * fcum1tm[i] * massmatrixscale + mod1.actualmass;
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void Normalize(double[] accelload)
        {
        }

        /// <summary>
        /// Not serialized, and not carried over by either copy method.
        /// </summary>
        [NonSerialized]
        internal List<double> dpkk;

        [NonSerialized]
        internal List<double> dpix;

        [NonSerialized]
        internal List<double> dpiy;

        [NonSerialized]
        internal List<double> dpiz;

        [MethodImpl(MethodImplOptions.NoInlining)]
public override LoadCase CreateCopy()
        {
            // Deep-copies e_vectors and resets _saveditr. The mass ratios and dp lists are not
            // copied, so the copy reports zero ratios until recalculated.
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
            if (e_vectors != null)
                rs.e_vectors = (double[])e_vectors.Clone();
            return rs;
        }
        /// <summary>
        /// Copies the same fields as CreateCopy, but e_vectors is shared, so writing through either
        /// object changes both.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
public ModalCaseResult()
        {
        }

    }
}
