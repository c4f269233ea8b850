/*
 * Drives steel design for a structure in two flows. Calculate refreshes the structure's blocks
 * and, for an LRFD or ASD code designer, runs four configuration stages of frame and beam passes.
 * CalculateSteel does the same refresh and then, for an Ec3Designer, repeats the Eurocode pass
 * Calculate_ec3 while the Ec8_1 earthquake object strengthens sections, until members pass or
 * MaxIteration is exceeded. Optional beam, point and column control stages follow.
 * Scale3Direction, Scale3Application, PrimaryBeamConstant and the Ec8_1 mode flags are shared
 * state that each stage sets before calling Calculate_ec3, so the stage order matters. Connection
 * details are designed last, through calculateconnection, when IsCalculateConnection is set.
 */
using System;
using System.Linq;
using Designer;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements;
using System.Runtime.CompilerServices;

namespace Designer
{
    /// <summary>
    /// Runs member design passes and, when IsCalculateConnection is set, connection design.
    /// </summary>
    public class Calculator
    {
        /// <summary>
        /// Read at every stage: it gates connection detail design inside Calculate_ec3 and the
        /// final calculateconnection call of both flows. In the AISC flow it also gates the whole
        /// staged member run.
        /// </summary>
        public bool IsCalculateConnection;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Calculator(bool calculateconnection)
        {
            IsCalculateConnection = calculateconnection;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Calculate(Structure yapı)
        {
            // The steel code of the structure's code group. The codes of the AISC formulas (AISC
            // LRFD and ASD, the Turkish YDKT and GKT) are run from here; Eurocode 3 runs through
            // CalculateSteel.
            CodeDesigner desinger = yapı.DesignCodeGroup?.SteelCode;
            // The design results are kept by the structure's blocks.
            yapı.CalculateBlocks();
            // Any other design type, a steel code that is not a CodeDesignerBase, or a missing
            // DesignCodeGroup (desinger is then null) leaves only the recalculated blocks.
            if (desinger is CodeDesignerBase code && (code.DesignType == CodeDesignerType.LrfdAisc || code.DesignType == CodeDesignerType.ASD))
            {
                Calculate_lrdf_YDKT(code);
            }
        }

        /// <summary>
        /// Only the CalculateBlocks refresh happens unless designer is an Ec3Designer; a null
        /// designer also fails the cast and is skipped.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void CalculateSteel(Structure yapı, CodeDesigner designer)
        {
            var ec3designer = designer as ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3Designer;
            yapı.CalculateBlocks();
            if (ec3designer != null)
            {


                // ea supplies MaxIteration, the strengthening steps and the beam, point and column
                // mode flags read through the rest of the method.
                var ea = ec3designer.Earthquake as Ec8_1;

                // Counts strengthening rounds; it is reset to 1 before the 3D beam stage, which
                // uses it to switch strategy after round 5.
                int say = 1;

                // These three settings apply to the first pass and the strengthening loop; the 3D
                // stages switch Scale3Direction to 3, and the beam stage sets it back to -1
                // afterwards.
                ec3designer.Scale3Direction = -1;
                ec3designer.Scale3Application = 1;
                ec3designer.PrimaryBeamConstant = 0.11f;

                // Calculate_ec3 designs every column, brace, beam and connection in one pass.
                Calculate_ec3(ec3designer);




                // The cap is tested before strengthening. With MaxIteration 3, say takes the
                // values 1, 2 and 3 through the loop and it breaks at 4, so Strengthen runs at
                // most three times; a structure that still fails keeps its last sections.
                while (designer.Frames.AllChecksOk == false || ec3designer.Beams.AllChecksOk == false)
                {
                    if (say > ea.MaxIteration)
                    {
                        break;
                    }

                    // Strengthen changes sections first; the result checks below still hold the
                    // previous design until Calculate_ec3 reruns.
                    ea.Strengthen(ec3designer);

                    // Calculate_ec3 does not use item and designs all members. The full design
                    // therefore reruns once for each failing frame or beam found in this round.
                    foreach (SteelFrameDesigner item in ec3designer.Frames.Concat(ec3designer.Beams))
                    {
                        // The full design is rerun only while some frame or beam still fails its
                        // result check.
                        if (!item.SteelFrameDesignAiscResult.Check())
                        {
                            Calculate_ec3(ec3designer);
                        }


                    }


                    say += 1;
                }



                // Runs once after the loop, whether it ended with all checks passing or at the
                // iteration cap.
                ea.BeamMerge(ec3designer);
                // The comparison with old sections runs only when it is enabled and Iteration is
                // above 1.
                if (ea.CompareWithOldSectionCalculation && ea.Iteration > 1)
                {
                    ea.CompareWithOldSection(ec3designer);
                }

                if (ea.useBeamControl)
                {
                    if (ea.IsBeam3DMode)
                    {
                        // The 3D beam stage turns beam plane mode off until round 6 below turns it
                        // back on.
                        ea.IsBeamPlaneMode = false;
                        say = 1;

                         // 3D settings for this stage only; Scale3Direction is set back to -1
                         // after the loop.
                         ec3designer.Scale3Direction = 3;
                        ec3designer.Scale3Application = 1;
                        ec3designer.PrimaryBeamConstant = 0.11f;

                        // One full design pass per frame, so the pass count equals the frame
                        // count.
                        foreach (SteelFrameDesigner item in ec3designer.Frames)
                        {
                            Calculate_ec3(ec3designer);

                        }
                        // This loop has no iteration cap; it ends when Frames.i1 and Beams.i1
                        // become empty, or when none of them can take a heavier section.
                        while (ec3designer.Frames.i1.Count > 0 || ec3designer.Beams.i1.Count > 0)
                        {
                            bool stronger;
                            // Rounds 1 to 5 mark the frames in i1 as yss and strengthen them in
                            // 3D. From round 6 on (say = 6, 7, …), beam plane mode is switched on
                            // with separate Mx and My load passes before strengthening.
                            if (say <= 5)
                            {

                                ec3designer.Frames.i1.ForEach(cv => { cv.SectionDesignType = EnumSectionDesignType.yss; });
                                stronger = ea.Stronghten3Dimensional(ec3designer);
                            }
                            else
                            {
                                if (say > 5)
                                {
                                    ea.IsBeamPlaneMode = true;
                                    ea.BeamPlaneModeBothAxisLoad = false;
                                    ea.BeamPlaneModeMxLoads(ec3designer);
                                    ea.BeamPlaneModeMyLoads(ec3designer);
                                }
                                stronger = ea.Stronghten3Dimensional(ec3designer);




                            }


                            // A false result ends the stage even while i1 still holds members.
                            if (!stronger)
                                break;
                            // One full design pass for each frame or beam still left in i1.
                            foreach (SteelFrameDesigner item in ec3designer.Frames.i1.Concat(ec3designer.Beams.i1))
                            {
                                Calculate_ec3(ec3designer);

                            }

                            say += 1;
                        }

                         // Back to the plane setting. Each frame recomputes its loads before
                         // another full design pass.
                         ec3designer.Scale3Direction = -1;


                        foreach (SteelFrameDesigner item in ec3designer.Frames)
                        {
                            item.LoadCalculator();
                            Calculate_ec3(ec3designer);
                        }


                    }
                    else
                    {
                        // In plane mode, the frames are redesigned only when
                        // BeamPlaneModeFindedMaximumMomentAxis is false.
                        if (ea.BeamPlaneModeFindedMaximumMomentAxis == false)
                        {
                            foreach (SteelFrameDesigner item in ec3designer.Frames)
                            {
                                Calculate_ec3(ec3designer);
                            }
                        }
                    }

                }


                // Point and Cd control run only when both flags are set.
                if (ea.IsPointControlWanted && ea.IsCdControlWanted)
                {


                    foreach (SteelFrameDesigner item in ec3designer.Frames)
                    {
                        // ControlPointParameters runs for every frame. A yok frame that fails both
                        // its right and its center result is then switched to k1 before
                        // strengthening.
                        ea.ControlPointParameters(item);
                        if ((item.SectionDesignType == EnumSectionDesignType.yok && 
                            item.SteelFrameDesign_RightResult.Check() == false && 
                            item.SteelFrameDesign_CenterResult.Check() == false))
                        {
                            item.SectionDesignType = EnumSectionDesignType.k1;
                        }
                    }
                    // A separate counter with the same cap rule as say: at most MaxIteration
                    // strengthening rounds.
                    int saycd = 1;
                    while (ec3designer.Frames.AllPointchecksOk == false)
                    {
                        if (saycd > ea.MaxIteration)
                        {
                            break;
                        }

                        ea.StrengtenPointControls(ec3designer);

                        // After strengthening, every frame recomputes its loads. A full pass
                        // follows for each frame whose center or right result fails.
                        foreach (SteelFrameDesigner item in ec3designer.Frames)
                        {
                            item.LoadCalculator();
                            if (!item.SteelFrameDesign_CenterResult.Check() || !item.SteelFrameDesign_RightResult.Check())
                            {
                                Calculate_ec3(ec3designer);
                            }


                        }


                        saycd += 1;
                    }

                }


                if (ea.useColumnControl)
                {
                    // 3D column mode clears column plane mode, which Calculate_ec3 copies to every
                    // frame. Scale3Direction stays at 3 when the method returns.
                    if (ea.IsColumn3DMode)
                    {
                        ea.IsColumnPlaneMode = false;
                        
                        say = 1;
                        ec3designer.Scale3Direction = 3;
                        ec3designer.Scale3Application = 1;
                        ec3designer.PrimaryBeamConstant = 0.11f;

                        foreach (SteelFrameDesigner item in ec3designer.Frames)
                        {
                            Calculate_ec3(ec3designer);

                        }
                        

                        

                    }
                    else                    {
                        
                            // In plane column mode, a full pass runs once per frame with no
                            // further condition.
                            foreach (SteelFrameDesigner item in ec3designer.Frames)
                            {
                                Calculate_ec3(ec3designer);
                            }
                        
                    }
            
            }


                // When this flag is set, each Calculate_ec3 pass has already designed details.
                // This final call revisits every detail by its check result.
                if (IsCalculateConnection)
                {
                    calculateconnection(ec3designer);
                }


            }




        }

        /// <summary>
        /// Runs four configuration stages (FirstRun to FourthRun), each with repeated frame then
        /// beam passes, then the connections while IsCalculateConnection holds, and last the code's
        /// own run (designer.RunDesign()).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Calculate_lrdf_YDKT(CodeDesignerBase designer)
        {
            // The staged run is entered only with IsCalculateConnection set. Otherwise the method
            // goes straight to RunDesign.
            if (IsCalculateConnection)
            {
                // FirstRun changes Configs before the pass; each stage's passes run under the
                // settings its Run call leaves.
                designer.Configs.FirstRun();
                #region Run
                // A stage skips frames as a whole when all pass. Otherwise every frame reruns,
                // passing or not, iterating a ToList copy of the collection.
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                #endregion
                if (designer.Beams.AllChecksOk == false)
                {
                    // Each beam runs the diaphragm and CB steps, then one compression step chosen
                    // by CompressionPartsShouldConsiderBuckling (Aec if true, concentric Rankine
                    // if false), and Calculate last.
                    foreach (var item in designer.Beams.ToList())
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }

                        item.Calculate();
                    }
                }

                // Second stage, with the same frame-then-beam pass shape.
                designer.Configs.SecondRun();
                #region Run
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                if (designer.Beams.AllChecksOk == false)
                {
                    foreach (var item in designer.Beams.ToList())
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }
                        item.Calculate();
                    }
                }
                #endregion



                // An extra pass with no configuration change.
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                if (designer.Beams.AllChecksOk == false)
                {
                    foreach (var item in designer.Beams.ToList())
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }
                        item.Calculate();
                    }
                }

                // Third stage. Its beam pass differs from the others.
                designer.Configs.ThirdRun();
                #region Run
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                if (designer.Beams.AllChecksOk == false)
                {
                    // Only failing beams rerun here; the other beam passes redo every beam once
                    // any beam fails.
                    foreach (var item in designer.Beams.ToList().FindAll(x => !x.Check()))
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }
                        item.Calculate();
                    }
                }
                #endregion






                // A repeat pass under the ThirdRun settings.
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                if (designer.Beams.AllChecksOk == false)
                {
                    foreach (var item in designer.Beams.ToList())
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }
                        item.Calculate();
                    }
                }

                // The last stage before connections.
                designer.Configs.FourthRun();
                #region Run
                if (designer.Frames.AllChecksOk == false)
                {
                    foreach (var item in designer.Frames.ToList())
                    {
                        item.CalculateWithCircularBracing();
                    }
                }

                if (designer.Beams.AllChecksOk == false)
                {
                    foreach (var item in designer.Beams.ToList())
                    {
                        item.CalculateDiaphragmReplated();
                        item.CalculateCBReplated();
                        if (designer.Configs.CompressionPartsShouldConsiderBuckling)
                        {
                            item.CalculateAecReplated();
                        }
                        else
                        {
                            item.CalculateConcentricRankineReplated();
                        }
                        item.Calculate();
                    }
                }
                #endregion
            }

            if (IsCalculateConnection)
            {
                // Reached after the FourthRun pass, so the connections see the staged member
                // sections.
                calculateconnection(designer);
            }

            // The code's own run of the members follows either way, failing beams or not.
            designer.RunDesign();
        }

        /// <summary>
        /// One full Eurocode pass. Frames take ColumnPlaneMode from ea and are designed with
        /// circular bracing, then beams are designed. With IsCalculateConnection set, every
        /// connection detail is then prepared and designed as needed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]

        private void Calculate_ec3(Ec3Designer designer)
        {
            var ea = designer.Earthquake as Ec8_1;

            designer.Frames.ForEach(cv => { cv.Properties.ColumnPlaneMode = ea.IsColumnPlaneMode; });

            designer.Frames.CalculateWithCircularBracing();
            // As in the AISC passes, the beams are held by their diaphragm.
            designer.Beams.ForEach(cv => cv.CalculateDiaphragmReplated());
            designer.Beams.Calculate();


            if (IsCalculateConnection)
            {

                #region Connection Calculation

                // alpha_ is 0.025 when primerygorocolumn holds, else 0.05. It is written into
                // every detail below.
                float alpha_=0;
                if (ea.primerygorocolumn)
                {
                    alpha_ = 0.025f;
                }
                else
                {
                    alpha_ = 0.05f;
                }
                
                

                foreach (var item in designer.ConnectionDetails.ToList())
                {
                    // Links the beam whose MemberId equals the detail's SecondaryMemberId. With no
                    // match, the ?. below yields null, and null == false is false, so such a
                    // detail falls to the else branch.
                    item.DesignPrimerGirderForConnection = designer.Beams.Find(cv => cv.MemberId.Equals(((Ec3Detail)item).SecondaryMemberId));

                    // Calculate_rz and PrimaryMemberIsSafe are reset on every pass, before any
                    // design of the detail.
                    item.Calculate_rz = false;
                    ((ZENTEZO.Structures.Connections.DetailBetam)item).Alpha = alpha_;
                    ((Ec3Detail)item).PrimaryMemberIsSafe = false;

                    // A detail that carries none of the beams (a column base) has no girder to
                    // check: it is designed below when it has no design yet.
                    if ((item.PrimaryMemberStartHingly && item.PrimaryMemberEndHingly) ||
                        item.DesignPrimerGirderForConnection?.Check(SteelFrameDesigner.PartialComboName_Ec3_Control) == false)
                    {
                        // The flag is set whenever any detail is recalculated on this branch and
                        // is not cleared in this class.
                        item.Calculate();
                        ea.useBeamConrolAfterConnectionCalculation = true;
                    }
                    else
                    {
                        // Otherwise a detail is designed only when Design_I_Link returns null; an
                        // existing design is kept.
                        if (item.Design_I_Link() == null)
                        {
                            item.Calculate();
                        }

                    }
                }

                #endregion
            }

        }


        /// <summary>
        /// Failing details get Calculate_Safe and then a full Calculate only when Pre_Designer is
        /// null; passing details are always recalculated. A failing detail with a Pre_Designer
        /// therefore ends with only the Calculate_Safe result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void calculateconnection(CodeDesignerBase designer)
        {

            foreach (var item in designer.ConnectionDetails.ToList())
            {
                if (!item.Check())
                {
                    item.Calculate_Safe();
                    if (item.Pre_Designer == null)
                    {
                        item.Calculate();
                    }
                }
                else
                {
                    item.Calculate();
                }

            }
        }
    }
}
