/*
 * Solves linear static load cases on a factorized stiffness and publishes their displacements.
 * SolveLinearStatic passes each case that is not a combination to SolveLinearStaticInner, which
 * may first change element sections and node springs and refactorize, then builds the case's load
 * vector, solves it with the current Pardiso factorization and records the displacement on the
 * case and in the static lists LoadCase keeps. Afterwards every case in LoadCase.LoadCaseList,
 * from this call or earlier ones, becomes one numbered column of the structure's displacement
 * table. Destroy empties those shared lists.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.MKL;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using ZENTEZO.FiniteElements.Solvers.StagedConstruction;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.FiniteElements.Solvers.TimeHistory;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Solvers.NonlinearSolvers;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class StaticSolver
    {
        
        public Solver MainSolver { get; set; }
        public ElementContainer[] Containers { get; set; }
        public FeStructure Structure { get; set; }
        /// <summary>
        /// Number of equations, the length of every load and displacement vector here.
        /// </summary>
        public int DispNumber { get; set; }

        /// <summary>
        /// Given by Solver.CreateSolverAndStifness; replaced by a new factorization whenever a case
        /// requires the rebuilt stiffness, and that one then serves the later cases too.
        /// </summary>
        public Pardiso PardisoSolver { get; set; } = null;
        bool isiterative = false;
        public StaticSolver(Solver solver, FeStructure structure, int bilinmeyensayısı)
        {
            MainSolver = solver;
            Containers= ElementContainer.CreateContainer(structure.elements.ToArray());
            Structure = structure;
            DispNumber = bilinmeyensayısı;
        }
        public void SolveLinearStatic(LoadCase[] staticcases, bool assingresultloadcasedisp = false, MassSource masssource = null)
        {
            // Each static case solved in turn (combinations are read from their cases' results); the
            // displacements go to the case and, one column per case, to the structure.
            var solved = staticcases.Where(c => !(c is LoadCombination)).ToArray();
            foreach (var loadcase in solved)
                SolveLinearStaticInner(loadcase, assingresultloadcasedisp, masssource);
            var all = LoadCase.LoadCaseList;
            // One column per listed case, so every listed case must already hold a displacement of
            // DispNumber entries.
            Structure.DisplacementVector = new double[DispNumber, all.Count];
            for (int j = 0; j < all.Count; j++)
            {
                // Column j carries number j + 1, in list order.
                all[j].CalculatedCombinationNumber = j + 1;
                var disp = all[j].GetDisplacment();
                for (int i = 0; i < DispNumber; i++) Structure.DisplacementVector[i, j] = disp[i];
            }
        }
        private void SolveLinearStaticInner(LoadCase staticcases, bool assingresultloadcasedisp = false, MassSource masssource = null)
        {
            // update stiffness matrix
            if (ControlLoopRequiredAndSet(staticcases))
            {
                PardisoSolver = new Pardiso(MatrixType.ComplexSymmetric, UpdateStiffnesMatrixForFrameLimit(staticcases), null);
            }
            MainSolver.RaiseCallBack("Statik: " + staticcases.Name);
            var loads = new double[DispNumber];
            // Acceleration cases take their loads from the mass source at the nodes, other static
            // cases the element and node loads, and any other case its own load vector.
            if (staticcases is AccelerationLoad acceleration)
                acceleration.CalculateLoadVector(Structure, masssource, Structure.Nodes, null, loads);
            else if (staticcases is LoadCaseStatic loadcase)
                loads = MainSolver.SetForceMatrix(new[] { loadcase }, Structure.GetElementsAll())[0];
            else
                staticcases.CalculateLoadVector(Structure, Structure.GetElementsAll(), loads);
            var displacement = new double[DispNumber];
            // Solves with whichever factorization is current, including one rebuilt for an earlier
            // case.
            PardisoSolver.Solve(loads, displacement);
            staticcases.SetDisplacement(displacement);
            // The same displacement array goes to the case, the shared dictionary and the
            // current-case slot.
            LoadCase.LoadCasesDisplacement[staticcases] = displacement;
            LoadCase.CurrenLoadCaseDisplacement = displacement;
            // Listed once, so solving a case again keeps its column position.
            if (!LoadCase.LoadCaseList.Contains(staticcases)) LoadCase.LoadCaseList.Add(staticcases);
        }

        private bool ControlLoopRequiredAndSet(LoadCase loadcase)
        {
            // Shared by all parallel iterations; once one sets it, iterations that start
            // afterwards return at once, while those already running go on.
            bool loopreuired = false;
            Parallel.For(0, Structure.elements.Count, i =>
            {
                var fe = Structure.elements[i];

                if (loopreuired)
                {
                    return;
                }
                // Trusses and elements for which DofControl(FreedomType.Dz) is true are left
                // unchanged.
                if (fe is FiniteElementTruss)
                {
                    return;
                }
                if (fe.DofControl(FreedomType.Dz))
                {
                    return;
                }
                if (fe is FiniteElementAccordingToTheorem3 fet)
                {
                    for (int j = 0; j < fet.Sections.Length; j++)
                    {
                        var para = fet.GetParameters(j);
                        double emax = para.E;
                        double Amax = para.A;
                        // 3 E A over the case's Defaultlimitstiff; with E = 30000, A = 0.25 and a
                        // limit of 100 this is 3 · 7500 / 100 = 225, given to the section's A, As
                        // and As2.
                        double yekseneneigilme = 3 * ((emax * Amax) / loadcase.Defaultlimitstiff);
                        fet.Structures[j].A = yekseneneigilme;
                        fet.Structures[j].As = yekseneneigilme;
                        fet.Structures[j].As2 = yekseneneigilme;
                        if (j == 0)
                        {
                            // Math.Min only lowers the first node's springs to the value; a spring
                            // of 0 stays 0 when the value is positive.
                            fet.Nodes[0].XRotationSpring = Math.Min(yekseneneigilme, fet.Nodes[0].XRotationSpring);
                            fet.Nodes[0].YRotationSpring= Math.Min(yekseneneigilme, fet.Nodes[0].YRotationSpring);
                        }
                        // Once the second node has any positive spring the rest of this section is
                        // skipped; since the lines below set its zero springs to double.MaxValue,
                        // the tail runs at most once per element, on the first section that
                        // reaches it.
                        if (fet.Nodes[1].XRotationSpring > 0||fet.Nodes[1].YRotationSpring>0)
                        {
                            continue;
                        }
                        if (fet.Nodes[1].XRotationSpring == 0)
                        {
                            fet.Nodes[1].XRotationSpring = double.MaxValue;
                        }
                        if (fet.Nodes[1].YRotationSpring == 0)
                        {
                            fet.Nodes[1].YRotationSpring = double.MaxValue;
                        }

                        // The last section gets the same value and the third node's springs are
                        // capped by it, as the first node's were.
                        int index = fet.Structures.Length - 1;
                        fet.Structures[index].A = yekseneneigilme;
                        fet.Structures[index].As = yekseneneigilme;
                        fet.Structures[index].As2 = yekseneneigilme;
                        fet.Nodes[2].XRotationSpring = Math.Min(yekseneneigilme, fet.Nodes[2].XRotationSpring);
                        fet.Nodes[2].YRotationSpring = Math.Min(yekseneneigilme, fet.Nodes[2].YRotationSpring);
                        // Marks that the stiffness must be rebuilt before this case is solved.
                        loopreuired = true;
                    }

                }
                if (fe is FiniteElementAccordingToTheorem2 fet2)
                {
                    for (int j = 0; j < fet2.Sections.Length; j++)
                    {
                        // Only the first three sections are handled for this kind.
                        if (j > 2)
                        {
                            break;
                        }
                        var para = fet2.GetParameters(j);
                        double emax = para.E;
                        double Amax = para.A;
                        // Same value 3 E A / Defaultlimitstiff as for the other kind, applied to
                        // the section and the end nodes the same way.
                        double yekseneneigilme = 3 * ((emax * Amax) / loadcase.Defaultlimitstiff);
                        fet2.Structures[j].A = yekseneneigilme;
                        fet2.Structures[j].As = yekseneneigilme;
                        fet2.Structures[j].As2 = yekseneneigilme;
                        if (j == 0)
                        {
                          
                            fet2.Nodes[0].XRotationSpring = Math.Min(yekseneneigilme, fet2.Nodes[0].XRotationSpring);
                            fet2.Nodes[0].YRotationSpring = Math.Min(yekseneneigilme, fet2.Nodes[0].YRotationSpring);
                        }
                        if (fet2.Nodes[1].XRotationSpring > 0 || fet2.Nodes[1].YRotationSpring > 0)
                        {
                            continue;
                        }
                        if (fet2.Nodes[1].XRotationSpring == 0)
                        {
                            fet2.Nodes[1].XRotationSpring = double.MaxValue;
                        }
                        if (fet2.Nodes[1].YRotationSpring == 0)
                        {
                            fet2.Nodes[1].YRotationSpring = double.MaxValue;
                        }

                        int index = fet2.Structures.Length - 1;
                        fet2.Structures[index].A = yekseneneigilme;
                        fet2.Structures[index].As = yekseneneigilme;
                        fet2.Structures[index].As2 = yekseneneigilme;
                        fet2.Nodes[2].XRotationSpring = Math.Min(yekseneneigilme, fet2.Nodes[2].XRotationSpring);
                        fet2.Nodes[2].YRotationSpring = Math.Min(yekseneneigilme, fet2.Nodes[2].YRotationSpring);
                        loopreuired = true;
                    }

                }
                else
                {
                    return;
                }
            });

            return loopreuired;
        }
        private SparseMatrix UpdateStiffnesMatrixForFrameLimit(LoadCase loadcase)
        {
            // Rebuilt by the main solver after the section and spring values above have changed.
            return MainSolver.RebuildStiffnessMatrix();
        }
       
        public void Destroy()
        {
            // Clears static lists and results that LoadCase, LoadCombination and StaticResult hold
            // for the whole process, not only for this solver's structure.
            PardisoSolver = null;
            StaticResult.CombinationResults=null;
            LoadCase.LoadCasesDisplacement.Clear();
            LoadCombination.CombinationsList.Clear();
            LoadCase.LoadCaseList.Clear();   
            LoadCase.CurrenLoadCaseDisplacement=null;
        }
    }
}
