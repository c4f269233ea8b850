using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Solvers.StagedConstruction;
using System;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    public abstract class NonlinearSolverBase
    {
        protected NonlinearSolverBase()
        {
        }
        public abstract void Destroy();
    }
    /// <summary>
    /// Maps an element's matrix entries into fixed positions in the global sparse data, so
    /// stiffness can be updated without reassembling the whole matrix.
    /// </summary>
    public abstract class NonlinearElementContainer
    {
        public int[] ElementIndex;
        internal int[] SparsedataIndex;
        internal int[] elementmatrixindex;
        public NonlinearElementContainer(FiniteElement element)
        {
            Element = element;
        }

        /// <summary>
        /// The element whose matrix the container keeps.
        /// </summary>
        public FiniteElement Element { get; }

        /// <summary>
        /// One container for each element (all of them are written as general elements; the
        /// frames' second-order terms come from their own axial forces also with floor P-delta).
        /// </summary>
        public static NonlinearElementContainer[] CreateContainer(FiniteElement[] feall, bool isfloorpdelta)
        {
            return feall.Select(e => (NonlinearElementContainer)new GeneralContainer(e)).ToArray();
        }
        /// <summary>
        /// Writes the element's current matrix into the global sparse values.
        /// </summary>
        public abstract unsafe void UpdateGlobalMatrix(LoadCase load, double* globaldata);

        /// <summary>
        /// Recomputes the element's matrix for the state of the given case.
        /// </summary>
        public abstract void UpdateElementMatrix(LoadCase load);

        public virtual void UpdateElementMatrix(LoadCase load, bool usetension, bool usecompression)
        {
            UpdateElementMatrix(load);
        }

        protected abstract void CreateInitialData(LoadCase loadcase);

        protected virtual Matrix gettestmatrix()
        {
            return null;
        }
        /// <summary>
        /// Resolves the sparse data indices against the global matrix's pattern. This must run
        /// before InsertGlobalMatrix.
        /// </summary>
        internal void CreateData(SparseMatrix globalmatrix, LoadCase startload)
        {
            // Each entry (i, j) of the element matrix between two free degrees of freedom, and its
            // place among the global matrix's values.
            ElementIndex = Element.GetDisplacementIndex();
            var sparse = new List<int>();
            var local = new List<int>();
            int n = ElementIndex.Length;
            for (int i = 0; i < n; i++)
            {
                int row = ElementIndex[i];
                if (row < 0) continue;
                for (int j = 0; j < n; j++)
                {
                    if (ElementIndex[j] < 0) continue;
                    int k = Array.IndexOf(globalmatrix.indices, ElementIndex[j], globalmatrix.pointerB[row], globalmatrix.pointerE[row] - globalmatrix.pointerB[row]);
                    if (k < 0) continue;
                    sparse.Add(k);
                    local.Add(i * n + j);
                }
            }
            SparsedataIndex = sparse.ToArray();
            elementmatrixindex = local.ToArray();
            CreateInitialData(startload);
        }
        /// <summary>
        /// Writes the scaled element data straight into the global value array using the
        /// precomputed indices.
        /// </summary>
        protected unsafe void InsertGlobalMatrix(double* globaldata, double[] elementmatrixdata, double scaler)
        {
            for (int p = 0; p < SparsedataIndex.Length; p++)
                globaldata[SparsedataIndex[p]] += elementmatrixdata[elementmatrixindex[p]] * scaler;
        }
        /// <summary>
        /// Combines three element matrices with separate scale factors in a single pass.
        /// </summary>
        protected unsafe void InsertGlobalMatrix(double* globaldata, double[] elementmatrixdata1, double[] elementmatrixdata2, double[] elementmatrixdata3, double scaler1, double scaler2, double scaler3)
        {
            for (int p = 0; p < SparsedataIndex.Length; p++)
            {
                int e = elementmatrixindex[p];
                globaldata[SparsedataIndex[p]] += elementmatrixdata1[e] * scaler1 + elementmatrixdata2[e] * scaler2 + elementmatrixdata3[e] * scaler3;
            }
        }
    }

    /// <summary>
    /// Newton iteration driven by caller-supplied delegates that update stiffness and solve the
    /// equations.
    /// </summary>
    public class NonlinearIterativeSolver
    {

        public double tolerance = 1e-6;

        /// <summary>
        /// Most iterations before the solution is given up.
        /// </summary>
        public int MaxIteration = 100;
        public Action<double[], NonlinearIterativeSolver> updatestiffness;
        public Action<double[], NonlinearIterativeSolver, double[]> SolveEquation;
        /// <summary>
        /// The iteration count is -1 when no iteration has run.
        /// </summary>
        public bool Solve(double[] globaldisplacement, double[] deltaload, double[] newton_forces, double[] newton_deltadisp, out int newtoniteration, out double residual, double maxerrorkat = 500)
        {
            // Repeated until the displacements settle: the stiffness of the present displacements
            // (updatestiffness), then the displacements it gives under the load (SolveEquation);
            // residual is the change over the new displacements' size. A residual growing past
            // maxerrorkat, or no settling within MaxIteration, fails.
            newtoniteration = -1;
            residual = 0;
            for (int iteration = 1; iteration <= MaxIteration; iteration++)
            {
                newtoniteration = iteration;
                updatestiffness(globaldisplacement, this);
                SolveEquation(deltaload, this, newton_deltadisp);
                findmaxindex(newton_deltadisp, out double size, out _);
                for (int i = 0; i < newton_forces.Length; i++) newton_forces[i] = newton_deltadisp[i] - globaldisplacement[i];
                findmaxindex(newton_forces, out double change, out _);
                residual = size == 0 ? 0 : change / size;
                Array.Copy(newton_deltadisp, globaldisplacement, globaldisplacement.Length);
                if (residual < tolerance) return true;
                if (residual > maxerrorkat) return false;
            }
            return false;
        }
        private void findmaxindex(double[] seri, out double absvalue, out int maxindex)
        {
            absvalue = 0;
            maxindex = 0;
            for (int i = 0; i < seri.Length; i++)
                if (Math.Abs(seri[i]) > absvalue) { absvalue = Math.Abs(seri[i]); maxindex = i; }
        }
    }



}
