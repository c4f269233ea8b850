/*
 * Combines the per-mode results of a response-spectrum case into peak responses and stores them in
 * this case's result arrays. CalculateResponse runs the steps in a fixed order: the displacements
 * of the structure's last node and of the foundation, the pier forces of the section-cut groups,
 * the frame and link end forces, the forces of the three- and four-node shells, then the node
 * reactions. The force steps share the mode-pair coefficients from GetCqckatsayı and the two
 * Combine overloads. Every step reads the modes through modalcase.Loads, whose getter also
 * renumbers each mode's CQCID to its place in the list.
 */
using System;
using System.Linq;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    // The response-spectrum calculation of LoadCaseResponseSpectrum on arrays of six values a
    // node (NodeFE.GetDofIdex) and twelve an element (GlobalElementNumber), which
    // CalculateLoadVector (LoadCaseResponseSpectrum.ModeCombination.cs) fills.
    public partial class LoadCaseResponseSpectrum
    {
        /// <summary>
        /// Modal hesabı kullanarak dinamik deprem analizi yapar.
        /// </summary>
        /// <param name="yapı"></param>
        /// <param name="cutgroups"></param>
        public void CalculateResponse(FeStructure yapı, SectionCuts.SectionCutGroups[] cutgroups)
        {
            yapı.ExtractKM_Free(out var stiffnessT, out var massT);

            SolveEquivalentStaticLoad(yapı);


            // Fills the six rows of the last node in yapı.Displacementvector. The reactions are
            // then filled the same way, in place, for the foundation node.
            ExtractModalExtremumResponse(yapı.ForceLoadVector, yapı.Nodes.Last(), yapı.Displacementvector);
            ExtractModalExtremumResponse(yapı.ForceLoadVector, yapı.Foundation, yapı.ReactionForces);

            CalculatePierForces(cutgroups);


            CalculateFrameAndLinkForces(yapı);


            CalculateShell3Forces(yapı);
            // CalculateShell4Forces only adds into this array, so it must be allocated first.
            // Example: largest number 9 gives 240 entries; none gives none.
            Shell4Forces = new double[(1 + yapı.Shell4.Select(i => i.GlobalElementNumber).DefaultIfEmpty(-1).Max()) * 24];

            // Runs after the allocation above, because it only writes into Shell4Forces.
            CalculateShell4Forces(yapı);

            // Six slots for each node number. Example: largest GlobalNodeNumber 7 gives 48
            // entries. Only the two slots that CalculateNodeReactions writes become nonzero.
            NodeReactions = new double[(1 + yapı.Nodes.Max(i => i.GlobalNodeNumber)) * 6];
            CalculateNodeReactions(dualmass, yapı.Foundation, yapı.NodalMass, NodeReactions);

        }
        private void SolveEquivalentStaticLoad(FeStructure yapı)
        {
        }
        /// <summary>
        /// modal extrimum response
        /// </summary>
        private void ExtractModalExtremumResponse(double[] forces, NodeFE node, double[] results)
        {
            {
                var displacementindex = node.GetDofIdex();
                // Example: with a force of 2 at a row and a first-mode displacement of 0.01 there,
                // the row gets 0.005. The filter does not depend on the mode, so any nonzero force
                // always picks the first mode.
                for (int i = 0; i < displacementindex.Length; i++)
                {
                    // Zero where the force at that DOF is zero or there are no modal loads.
                    results[displacementindex[i]] = (from otherclass in modalcase.Loads where forces[displacementindex[i]] != 0 select otherclass.Response.Displacement[displacementindex[i]] / forces[displacementindex[i]]).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Cuts every group in node mode and then builds one PierResults for each group, keyed by
        /// the BranchID of the parent of the group's first element. An exception is passed to
        /// ErrorManager and stops the remaining groups, so pierforces can hold only part of the
        /// groups.
        /// </summary>
        private void CalculatePierForces(SectionCuts.SectionCutGroups[] cutgroups)
        {
            try
            {


                foreach (var item in cutgroups)
                {
                    // Every group is switched and cut before any forces are read, so all cuts
                    // exist before the second loop.
                    item.SectionCutStatus = SectionCuts.SectionCutStatus.Nodemode;

                    item.DoSectionCut();
                }

                // Replaces the previous dictionary, so pier results from an earlier run are
                // dropped.
                pierforces = new System.Collections.Generic.Dictionary<int, PierResults>();


                foreach (var item in cutgroups)
                {
                    var resultt = new PierResults();
                    // A factor of 1 is passed to ExtractForcesForModal for every cut.
                    double modalcoef = 1;


                    foreach (var sectionCut in item.SectionCuts)
                    {
                        sectionCut.ExtractForcesForModal(out var forcesresultcombine, FrameForceResults, LinkForceResults, Shell3Forces, Shell4Forces, modalcoef);


                        // Keeps only the first seven entries of the cut's result, in their order.
                        // Any entry after index 6 is not stored.
                        double[] forceresultpiercombine = new double[]
                        {
                        forcesresultcombine[0],forcesresultcombine[1],forcesresultcombine[2],forcesresultcombine[3],  // V2 , V3, P (-bas kuvvet, +üst kuvvet ) 
                        forcesresultcombine[4], forcesresultcombine[5], //M2 ,M3
                        forcesresultcombine[6],  //T
                        };
                        resultt.AddForce(forceresultpiercombine.ToArray());
                    }



                    // A group with no elements, or a second group with the same BranchID, throws
                    // here and ends in the catch below.
                    pierforces.Add(item.elements.First().Parent.BranchID, resultt);
                }
            }
            catch (Exception ex)
            {
                ZENTEZO.Settings.ErrorManager.ErrorExeptionMessage(ex);
            }
        }


        /// <summary>
        /// modal extrimum response
        /// </summary>
        private void CalculateFrameAndLinkForces(FeStructure yapı)
        {
            // Sized (1 + largest GlobalElementNumber) * 12 and indexed at GlobalElementNumber *
            // 12. Example: largest number 4 gives 60 entries, and element 4 fills 48..59. No
            // frames or links give none.
            FrameForceResults = new double[(1 + yapı.Frames.Select(i => i.GlobalElementNumber).DefaultIfEmpty(-1).Max()) * 12];//fx,fy,fz mx,my,mz; üst alt node için
            LinkForceResults = new double[(1 + yapı.Links.Select(i => i.GlobalElementNumber).DefaultIfEmpty(-1).Max()) * 12];//fx,fy,fz mx,my,mz;üst alt node için

            // Row i and column i belong to mode i+1 in the two-argument Combine.
            var cqcfactors = GetCqckatsayı();


            var frame = yapı.Frames;
            var link = yapı.Links;

            // Frames take the slot at their _internalID, and links follow after the frame count.
            // This only works if both kinds number _internalID from 0 within their own list.
            var cqc = new double[frame.Length + link.Length][];


            // Each frame writes only its own cqc row and its own slots in FrameForceResults, so
            // the elements can run in parallel.
            System.Threading.Tasks.Parallel.ForEach(frame, (xx) =>
            {
                // The 12-by-12 transformation built from the element's local axes. It turns each
                // mode's end forces (global) to the element's axes before the modes are combined.
                var frame = ZENTEZO.Geometric.MatrixOperations.U6ToT12(xx.LocalAxis);

                cqc[xx._internalID] = new double[12];
                for (int j = 0; j < 12; j++)
                {
                    var cqcfactor = new double[modalcase.Loads.Count][];
                    for (int i = 0; i < cqcfactors.Length; i++)
                    {
                        cqcfactor[i] = new double[12];
                        for (int k = 0; k < 12; k++) cqcfactor[i][k] = cqcfactors[i][i] * cqcfactors[i][i];
                    }
                    // Component j is turned into the element's axes for every mode, and those
                    // per-mode values are then combined into one peak.
                    cqc[xx._internalID][j] = Combine(InAxes(frame, xx.ElementStateStructuralForces, j), cqcfactors);
                }

                for (int j = 0; j < 12; j++)
                {
                    var val = cqc[xx._internalID][j];

                    // Every stored value is a nonnegative magnitude. Each element writes only its own
                    // 12-slot range, so no lock is taken.
                    FrameForceResults[xx.GlobalElementNumber * 12 + j] = Math.Abs(val);
                }




            });



            // The same steps as for the frames, stored in LinkForceResults and in the cqc rows
            // after the frames.
            System.Threading.Tasks.Parallel.ForEach(link, (xx) =>
            {
                var link = ZENTEZO.Geometric.MatrixOperations.U6ToT12(xx.LocalAxis);
                cqc[xx._internalID + frame.Length] = new double[12];

                for (int j = 0; j < 12; j++)
                {
                    var cqcfactor = new double[modalcase.Loads.Count][];
                    for (int i = 0; i < cqcfactors.Length; i++)
                    {
                        cqcfactor[i] = new double[12];
                        for (int k = 0; k < 12; k++) cqcfactor[i][k] = cqcfactors[i][i] * cqcfactors[i][i];
                    }

                    cqc[xx._internalID + frame.Length][j] = Combine(InAxes(link, xx.ElementStateStructuralForces, j), cqcfactors);
                }

                for (int j = 0; j < 12; j++)
                {
                    var val = cqc[xx._internalID + frame.Length][j];
                    LinkForceResults[xx.GlobalElementNumber * 12 + j] = Math.Abs(val);
                }

            });
        }

        /// <summary>
        /// Component j of each mode's end forces (values[component][mode], global axes) in the
        /// element's axes: row j of the transformation times the mode's 12 values.
        /// </summary>
        static double[] InAxes(ZENTEZO.Numerics.LinearAlgebra.Matrix transformation, double[][] values, int j)
        {
            // values[0].Length sets the number of modes. Example: with the identity
            // transformation, component j of a mode is just values[j][mode].
            return values[0].Select((_, mode) => Enumerable.Range(0, 12).Sum(k => transformation.Multiply(j, k) * values[k][mode])).ToArray();
        }

        private void CalculateShell3Forces(FeStructure yapı)
        {
            // Eighteen slots for each element, six for each of its three nodes. Example: largest
            // GlobalElementNumber 2 gives 54 entries.
            Shell3Forces = new double[(1 + yapı.Shell3.Select(i => i.GlobalElementNumber).DefaultIfEmpty(-1).Max()) * 18];
            // Holds one pair for each shell node: the element's base offset in Shell3Forces and
            // the node's position k.
            var shell3 = new System.Tuple<int, int>[yapı.Shell3.Sum(i => i.n_Nodes)].GetCustomMemoryManager((int)1e+7, 1);
            var cqcfactors = GetCqckatsayı();

            var greatest = yapı.Shell3.Select(i => i.n_Nodes).DefaultIfEmpty(0).Max();

            // One lock for each node position, so that writes for the same position k are
            // serialized.
            object[] olist1 = new object[greatest];
            for (int j = 0; j < greatest; j++) olist1[j] = new object();
            int shell3totalcount = 0;
            // Interlocked.Increment gives every pair its own slot, so slots 0 to the total minus 1
            // are all filled, in no fixed order.
            System.Threading.Tasks.Parallel.ForEach(yapı.Shell3, (xx) =>
            {
                for (int k = 0; k < xx.n_Nodes; k++)
                {
                    lock (olist1[k])
                    {
                        shell3[System.Threading.Interlocked.Increment(ref shell3totalcount) - 1] = new Tuple<int, int>(xx.GlobalElementNumber * 18, k);

                    }
                }
            });
            // Example: element 2, node 1 and value 3 read and write slot 36 + 6 + 3 = 45. Only the
            // first six entries of cqc are used.
            System.Threading.Tasks.Parallel.ForEach(shell3, item =>
            {
                int j = item.Item1;
                int k = item.Item2;
                var cqc = new double[18];
                for (int l = 0; l < 6; l++)
                {
                    // The node's six values in the modes, combined as the frames' end forces.
                    var sourceid = Shell3[j + k * 6 + l];
                    cqc[l] = Combine(sourceid, cqcfactors);
                }
                for (int l = 0; l < 6; l++)
                {
                    lock (olist1[k])
                        Shell3Forces[j + k * 6 + l] = cqc[l];

                }
            });

        }

        /// <summary>
        /// Works like CalculateShell3Forces, with 24 slots for each element because each element
        /// has four nodes.
        /// </summary>
        private void CalculateShell4Forces(FeStructure yapı)
        {
            var shell4 = new System.Tuple<int, int>[yapı.Shell4.Sum(i => i.n_Nodes)].GetCustomMemoryManager((int)1e+7, 1);
            var cqcfactors = GetCqckatsayı();


            var greatest = yapı.Shell4.Select(i => i.n_Nodes).DefaultIfEmpty(0).Max();
            object[] olist1 = new object[greatest];
            for (int j = 0; j < greatest; j++) olist1[j] = new object();
            int shell4totalcount = 0;
            System.Threading.Tasks.Parallel.ForEach(yapı.Shell4, (xx) =>
            {
                for (int k = 0; k < xx.n_Nodes; k++)
                {
                    lock (olist1[k])
                    {
                        shell4[System.Threading.Interlocked.Increment(ref shell4totalcount) - 1] = new Tuple<int, int>(xx.GlobalElementNumber * 24, k);

                    }
                }
            });
            System.Threading.Tasks.Parallel.ForEach(shell4, item =>
            {
                int j = item.Item1;
                int k = item.Item2;
                var cqc = new double[24];

                for (int l = 0; l < 6; l++)
                {
                    // Example: element 3, node 2 and value 5 use slot 72 + 12 + 5 = 89.
                    var sourceid = Shell4[j + k * 6 + l];
                    cqc[l] = Combine(sourceid, cqcfactors);
                }
                for (int l = 0; l < 6; l++)
                {
                    lock (olist1[k])
                        Shell4Forces[j + k * 6 + l] = cqc[l];

                }
            });
        }
        /// <summary>
        /// modal extrimum response
        /// </summary>
        private void CalculateNodeReactions(double dualmass, NodeFE node, double[][] nodalmass, double[] reactions)
        {
            // Both index arrays hold the same rows. Only the first two rows, the X and Y ones, are
            // written.
            var displacementindex = node.GetDofIdex();
            var realdispindex = node.GetDofIdex();

            // The X and Y masses are summed over all nodes. Example: X masses of 10 and 30 give
            // 40, so a first-mode displacement of 0.8 gives a reaction of 0.02.
            var totalmassfx = nodalmass.Sum(m => m[0]);
            var totalmassfy = nodalmass.Sum(m => m[1]);


            // When the total mass is zero or there are no modes, no mode qualifies and First
            // throws.
            var result = (from otherclass in modalcase.Loads where totalmassfx != 0 select otherclass.Response.Displacement[realdispindex[0]] / totalmassfx).First();
            var result2 = (from otherclass in modalcase.Loads where totalmassfy != 0 select otherclass.Response.Displacement[realdispindex[1]] / totalmassfy).First();

            reactions[displacementindex[0]] = result;
            reactions[displacementindex[1]] = result2;



            return;
        }


        public double Combine(double[] values)
        {

            double result;
            // SRSS example: the values 3 and 4 give 5. For CQC and RMS, each mode is tested at the
            // entry of its own CQCID. First throws when every such entry is zero, and for ABS Max
            // throws in the same case.
            switch (CombinationType)
            {
                case ModeCombinationType.CQC:
                case ModeCombinationType.RMS:
                    result = (from otherclass in modalcase.Loads where values[otherclass.CQCID] != 0 select otherclass.Response.Displacement[otherclass.CQCID] / values[otherclass.CQCID]).First();
                    break;
                case ModeCombinationType.ABS:
                    result = (from otherclass in modalcase.Loads where values[otherclass.CQCID] != 0 select otherclass.Response.Displacement[otherclass.CQCID] / values[otherclass.CQCID]).Max(Math.Abs);
                    break;
                case ModeCombinationType.SRSS:
                default:
                    result = Math.Sqrt(values.Sum(i => i * i));
                    break;
            }
            return result;
        }


        /// <summary>
        /// Mode i+1 pairs with row and column i of cqcfactors (GetCqckatsayı), and values[0] is
        /// squared on its own. CQC: the double sum of ρij ri rj over the modes; ABS: the sum of
        /// their sizes; SRSS and RMS: the root of the sum of their squares (as the other Combine).
        /// </summary>
        public double Combine(double[] values, double[][] cqcfactors)
        {
            double result = 0;


            switch (CombinationType)
            {
                case ModeCombinationType.CQC:
                    {
                        // Example: values 0, 3, 4 with coefficients 1 on the diagonal and 0.5 off
                        // it. The cross terms add 6 + 6 and the squares add 9 + 16, so the sum is
                        // 37 and the result is about 6.08.
                        result = values[0] * values[0];
                        for (int i = 0; i < cqcfactors.Length; i++)
                        {
                            for (int j = 0; j < cqcfactors.Length; j++)
                            {
                                if (i == j) continue;
                                result += cqcfactors[i][j] * values[i + 1] * values[j + 1];
                            }


                            result += values[i + 1] * values[i + 1] * cqcfactors[i][i];
                        }

                        // Math.Abs keeps Sqrt defined when negative coefficients drive the sum
                        // below zero.
                        result = Math.Sqrt(Math.Abs(result));
                    }
                    break;
                case ModeCombinationType.ABS:
                    // Example: values 1, -2, 3 with one mode give 1 + 2 = 3 here, and the line at
                    // the end adds |3| for a total of 6.
                    result = values.Take(cqcfactors.Length + 1).Sum(Math.Abs);
                    break;
                case ModeCombinationType.RMS:
                case ModeCombinationType.SRSS:
                default:
                    result = Math.Sqrt(values.Take(cqcfactors.Length + 1).Sum(i => i * i));
                    break;
            }
            // Values past the modes (the additional torsion's static response) are added in full.
            return result + values.Skip(cqcfactors.Length + 1).Sum(Math.Abs);
        }

        #region **************** Properties and Functions ****************


        public override double[] CalculateBaseReaction(FeStructure yapı, bool eliminatefoundation = false)
        {
            // This is the structure's own array, so the sums below are added into
            // yapı.ReactionForces in place.
            var results = yapı.ReactionForces;

            var doflength = yapı.Nodes.Length * 6;

            // The stiffness is negated and transposed over six rows for each structure node. Its
            // rows at a node's DOFs times Displacementvector give that node's reaction share.
            var stiffnesstransposed = this.stiffness.Multiply(-1).GetTranspose(doflength);

            foreach (var item in Nodes)
            {
                var index = item.GetDofIdex();
                var rowresult = stiffnesstransposed.RowsMulVectorWithNonBlock(Displacementvector, index);
                for (int i = 0; i < index.Length; i++) results[index[i]] += rowresult[i];
            }

            // Distinct keeps a support DOF that is shared by several base nodes from being counted
            // twice.
            var reactionindex = yapı.Foundation.BaseAssigment.Nodes.SelectMany(i => i.GetDofIdex()).Distinct().ToArray();

            // Example: a support reaction of 12 with an applied load of 2 at that row becomes 10.
            if (eliminatefoundation) foreach (var item in reactionindex) results[item] -= yapı.ForceLoadVector[item];

            TotalBaseReaction = new double[results.Length];

            // TotalBaseReaction is a separate copy, so later changes to ReactionForces do not
            // change it.
            Array.Copy(results, TotalBaseReaction, TotalBaseReaction.Length);

            return TotalBaseReaction;
        }

        #endregion
    }
}
