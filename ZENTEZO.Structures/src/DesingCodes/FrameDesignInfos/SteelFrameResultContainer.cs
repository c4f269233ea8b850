/*
 * Runs an AISC design of the parent frame at three relative positions. CalculateAisc builds a
 * SectionInfo and a result row for each position. Then, for each load combination that IsUygun
 * accepts, it calls the code base's DesignSection and passes the results through
 * updatecapacityratios and select_designresultpart. Depending on the container option, it either
 * tracks the highest unity ratios through the result headers or appends every design result to a
 * flat list. State held in the base class, such as results, ResultHeaders, Section_CapPaths and
 * the capacity ratio arrays, carries over between calls.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes;
using CoreApi.Design;
using CoreApi.Primitives;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.LocalChecks;
using CoreApi;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using CoreApi.AutoSaving;

#endregion

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public partial class SteelFrameResultContainer : FrameResultContainerBase
    {
        #region Constructors
        internal SteelFrameResultContainer() //For Serialization
        {
        }
        public SteelFrameResultContainer(Frame frame): base(frame)
        {
        }
        #endregion

        #region Methods

        public T GetBadResult<T>() where T:FrameResultBase
        {
            return null;
        }

        #region ICodeDesignable


        /// <summary>
        /// Returns a new array holding only those entries of results that are FrameResultBase
        /// instances, in insertion order; any other DesignResult type is dropped.
        /// </summary>
        public override FrameResultBase[] GetResults()
        {
            return this.results.OfType<FrameResultBase>().ToArray();
        }

        public override void Calculate(LoadCombination[] combinations)
        {
        }

        /// <summary>
        /// codebase must be an AISC360_16DesignCodeBase, because CreteriaExtractor and
        /// DesignSection are both reached through an explicit cast that throws InvalidCastException
        /// otherwise. With an empty combinations array, the headers and rows are still built but no
        /// design runs.
        /// </summary>
        public void CalculateAisc(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, LoadCombination[] combinations)
        {
            List<SectionInfo> sectioninfolist = new List<SectionInfo>();

            #region controlpoints

            float[] ControlPoints;

            // The positions are relative distances along the frame: start, midpoint and end. Index
            // i ties ControlPoints[i], sectioninfolist[i], lr[i] and testHeaders.Section_values[i]
            // together in the loops below.
            ControlPoints = new float[3];
            ControlPoints[0] = 0;
            ControlPoints[1] = 0.5f;
            ControlPoints[2] = 1;

            foreach (var l in ControlPoints)
            {
                SectionInfo secinf = new SectionInfo();
                // Each position gets its own SectionInfo built from ParentFrame, with isconcrete
                // passed as false.
                secinf.Create(this.ParentFrame, l, false);
                sectioninfolist.Add(secinf);
            }
            #endregion

            #region SOLID TEST(UTL)


            #region TEST HEADER
            //Header
            SteelFrameAISC360_16TestHeaders testHeaders = this.ResultHeaders as SteelFrameAISC360_16TestHeaders;
            // An existing header set of the right type is reused; a missing one, or one of another
            // type, is replaced by a new SteelFrameAISC360_16TestHeaders.
            if (testHeaders == null)
            {
                this.ResultHeaders = new SteelFrameAISC360_16TestHeaders();
                testHeaders = this.ResultHeaders as SteelFrameAISC360_16TestHeaders;
            }

            // The order of the AddChild calls fixes the column indices used below: 0 location, 1
            // axial, 2 flexure X, 3 flexure Y, 4 shear, 5 LTB check, 6 FLB check, 7 FcrFlb, 8
            // FcrLtb, 9 the second LTB check header. Inserting or moving a child shifts every
            // later index.
            SteelFrameAISC360_16TestHeader hh = new SteelFrameAISC360_16TestHeader(testHeaders);
            hh.AddChild(new UnityCheckTestLocationHeader());
            hh.AddChild(new UnityCheckAxialHeader());
            hh.AddChild(new UnityCheckFlexXHeader());
            hh.AddChild(new UnityCheckFlexYHeader());
            hh.AddChild(new UnityCheckShearHeader());
            hh.AddChild(new CheckLtbBmomentHeader());
            hh.AddChild(new CheckFlbBMomentHeader());
            hh.AddChild(new FcrFlb(typeof(LocalChecks.FlbBMoment)));
            hh.AddChild(new FcrLtb(typeof(LtbBMoment)));
            hh.AddChild(new CheckLtbBmomentHeader());
            // The rows below also fill columns 10 to 12 with their location (columns of values
            // only) and read the LTB criterion from column 13.
            hh.AddChild(new CodeLibResultHeaderBase());
            hh.AddChild(new CodeLibResultHeaderBase());
            hh.AddChild(new CodeLibResultHeaderBase());
            hh.AddChild(new LtbBMoment());
            #endregion

            #region TEST RESULTS
            //Results
            List<SteelFrameAiscTestLocationResult> lr = new List<SteelFrameAiscTestLocationResult>();
            // Builds one row per section, so three rows, and lr[i] must line up with res[i] later.
            for (int i = 0; i < sectioninfolist.ToArray().Length; i++)
            {
                SteelFrameAiscTestLocationResult locationResult = new SteelFrameAiscTestLocationResult((SteelFrameAISC360_16TestHeader)ResultHeaders);
                // Gives the row child slots that mirror hh's children, which the SetValue calls
                // below fill by index.
                hh.AddChildsTo(locationResult);
                sectioninfolist[i].i2 = Math.Sqrt(sectioninfolist[i].I2 / sectioninfolist[i].A);
                sectioninfolist[i].i3 = Math.Sqrt(sectioninfolist[i].I3 / sectioninfolist[i].A);

                // The location, axial and flexure X columns take the SectionInfo itself as their
                // value.
                hh.ChildHeaders[0].SetValue(locationResult, sectioninfolist[i]);
                hh.ChildHeaders[1].SetValue(locationResult, sectioninfolist[i]);
                hh.ChildHeaders[2].SetValue(locationResult, sectioninfolist[i]);

                // Both buckling lengths come from the LTB and FLB check columns and are passed
                // into the unity-check containers for columns 3 and 4.
                double LTB = ((IResultHeaderAbstract)hh.ChildHeaders[5]).GetBucklingLength(sectioninfolist[i]);
                double FLB = ((IResultHeaderAbstract)hh.ChildHeaders[6]).GetBucklingLength(sectioninfolist[i]);

                hh.ChildHeaders[3].SetValue(locationResult, new UnityCheckContainerTest(ControlPoints[i], sectioninfolist[i], ParentFrame, LTB, FLB));
                hh.ChildHeaders[4].SetValue(locationResult, new UnityCheckContainerTest(ControlPoints[i], sectioninfolist[i], ParentFrame, LTB, FLB));
                // The out-of-plane instability object for LTB uses the criterion of column 13, and
                // the one for FLB uses that of column 7. Each cast to ConstantCriteria throws
                // InvalidCastException if the criterion is of another type.
                hh.ChildHeaders[5].SetValue(locationResult, new UutOfPlaneInstability(hh.ChildHeaders[5], testHeaders.Section_values[i], (ConstantCriteria)((LtbBMoment)hh.ChildHeaders[13]).Creteria, ParentFrame));
                hh.ChildHeaders[6].SetValue(locationResult, new UutOfPlaneInstability(hh.ChildHeaders[6], testHeaders.Section_values[i], (ConstantCriteria)((FlbBMoment)hh.ChildHeaders[7]).Creteria, ParentFrame));

                // Columns 8 and 9 also get the bare relative position rather than a computed
                // value.
                hh.ChildHeaders[8].SetValue(locationResult, ControlPoints[i]);
                hh.ChildHeaders[9].SetValue(locationResult, ControlPoints[i]);
                hh.ChildHeaders[10].SetValue(locationResult, ControlPoints[i]);
                hh.ChildHeaders[11].SetValue(locationResult, ControlPoints[i]);
                hh.ChildHeaders[12].SetValue(locationResult, ControlPoints[i]);
                hh.ChildHeaders[12].SetValue(locationResult, ControlPoints[i]);

                lr.Add(locationResult);
            }
            #endregion
            #endregion

            ((AISC360_16DesignCodeBase)codebase).CreteriaExtractor(sectioninfolist.ToArray(), codetype);

            #region TEST COMBINATIONS

            #region DESIGN RESULTS
            //Design Results
            DesignResult[] res;

            #endregion

            foreach (LoadCombination combo in combinations)
            {

                // Combinations rejected by the frame's include or exclude list are skipped without
                // being designed.
                if (!this.IsUygun(combo)) continue;
                #region Design
                // res[i] is paired with lr[i], so DesignSection must return no more results than
                // there are control points, or lr[i] throws ArgumentOutOfRangeException.
                res = ((AISC360_16DesignCodeBase)codebase).DesignSection(ControlPoints, codetype, combo, deprem, sectioninfolist.ToArray());
                #endregion


                #region KararVer
                for (int i = 0; i < res.Length; i++)
                {
                    // Takes the whole res array, not res[i], so each pass of this loop recomputes
                    // the per-column ratios and the frame maximum from all of this combination's
                    // results.
                    this.updatecapacityratios(res); //design sonucundan büyürlükler alınıyor

                    // OnlyMax keeps only the governing values through the result headers; any
                    // other option appends each design result to results.
                    if (this.resultcontainer_OPTION == ResultContainer_Options.OnlyMax)
                    {
                        #region Sections

                        // This list is filled once per container. The frame's property path and
                        // index come first, then the capacity paths of each code-library column in
                        // column order; later calls leave it as it is.
                        if (this.Section_CapPaths == null)
                        {
                            this.Section_CapPaths = new List<Tuple<string, int>>();
                            //steel section
                            Tuple<string, int> t = new Tuple<string, int>(this.ParentFrame.PropertyPath, this.ParentFrame.PropertyPath_Index);
                            this.Section_CapPaths.Add(t);
                            //AISC results capacities
                            for (int j = 0; j < this.ResultHeaders.ChildHeaders.Length; j++)
                            {
                                if (ResultHeaders.ChildHeaders[j] is IResultHeaderCodeLib)
                                {
                                    var e = ResultHeaders.ChildHeaders[j] as IResultHeaderCodeLib;
                                    for (int k = 0; k < e.Capacities.Length; k++)
                                    {
                                        this.Section_CapPaths.Add(e.Capacities[k].GetPath());
                                    }
                                }

                            }
                        }


                        #region OnlyMaxs
                        for (int j = 0; j < this.ResultHeaders.ChildHeaders.Length; j++)
                        {
                            //Section capacity values
                            if (this.ResultHeaders.ChildHeaders[j] is IResultHeaderCodeLib)
                            {
                                IResultHeaderCodeLib k = ResultHeaders.ChildHeaders[j] as IResultHeaderCodeLib;
                                IResultHeaderCodeLib q = lr[i].ChildHeaders[j] as IResultHeaderCodeLib;

                                for (int m = 0; m < k.Capacities.Length; m++)
                                {
                                    // An empty slot is filled with a new instance of the
                                    // capacity's UnityCheckType through Activator.CreateInstance,
                                    // which needs a public parameterless constructor.
                                    if (lr[i].ChildValues[j] == null)
                                    {
                                        ((IResultHeaderCodeLib)lr[i].ChildHeaders[j]).SetValue(lr[i], Activator.CreateInstance(k.Capacities[m].UnityCheckType));
                                    }
                                    // q is the row's column and k the shared header column. For
                                    // native AISC cases, the part with the highest allratio across
                                    // all results wins; otherwise the row's own design result for
                                    // res[i] is used.
                                    var designPart = select_designresultpart(q.GetDesingResult(res[i]), k.GetDesingResults(res));
                                    ((ICodeLibCheckBase)q.Capacities[m]).SetContainer(ParentFrame);
                                    ((ICodeLibCheckBase)q.Capacities[m]).SetValue(lr[i].ChildValues[j], designPart[m]);
                                    // When the row's ratio exceeds the shared header's,
                                    // updatecapacityvalues runs with the row and both columns. A
                                    // row ratio of 0.8 against a header ratio of 0.6 triggers it;
                                    // 0.5 does not.
                                    if (((ICodeLibCheckBase)q.Capacities[m]).UnityRatio > ((ICodeLibCheckBase)k.Capacities[m]).UnityRatio)
                                    {
                                        ((ICodeLibCheckBase)q.Capacities[m]).SetValue(lr[i].ChildValues[j], designPart[m]);

                                        this.updatecapacityvalues(lr[i], k, q);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #endregion
                    else
                    #region All results
                    {
                        // Each result of every accepted combination is appended, so results grows
                        // by res.Length per combination and is not cleared here; CollectionChanged
                        // flags the change.
                        this.CollectionChanged = true;
                        this.results.Add(res[i]);

                        //Section capacity values

                        #region OUT OF PLANE

                        for (int j = 0; j < ResultHeaders.ChildHeaders.Length; j++)
                        {
                            if (ResultHeaders.ChildHeaders[j] is IResultHeaderCodeLib)
                            {
                                IResultHeaderCodeLib k = ResultHeaders.ChildHeaders[j] as IResultHeaderCodeLib;
                                for (int m = 0; m < k.Capacities.Length; m++)
                                {
                                    if (lr[i].ChildValues[j] == null)
                                    {
                                        ((IResultHeaderCodeLib)lr[i].ChildHeaders[j]).SetValue(lr[i], Activator.CreateInstance(k.Capacities[m].UnityCheckType));
                                    } //taşıma gucu sonuclari kontrol rsultlarından secılıyor 

                                    // Here the part is chosen against the row's current value in
                                    // column j rather than against the design result for res[i],
                                    // and the whole selection is written into the row.
                                    var designPart = select_designresultpart(lr[i].ChildValues[j], k.GetDesingResults(res));
                                    ((ICodeLibCheckBase)lr[i].ChildHeaders[j]).SetValue(lr[i], designPart);
                                }

                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }

        private void designcombo(LoadCombination[] combos, SectionInfo[] sectioninfos, float[] controlpoints, AiscCodeType codetype)
        {

        }

        /// <summary>
        /// Works in two passes over the code-library columns. The first pass keeps, for each
        /// column, the largest OriginalCapacityRatio in orjinalcapsharrat. Both class arrays are
        /// re-created before the second pass, so only that local array carries over.
        /// </summary>
        private void updatecapacityratios(DesignResult[] res)
        {
            #region Cap Share&Average Ratio
            this.capacityshareratios = new float[this.ResultHeaders.ChildHeaders.Length];
            this.capacityaveragesofratios = new float[this.ResultHeaders.ChildHeaders.Length];
            float[] orjinalcapsharrat = new float[this.ResultHeaders.ChildHeaders.Length];

            for (int i = 0; i < res.Length; i++)
            {
                for (int j = 0; j < this.ResultHeaders.ChildHeaders.Length; j++)
                {
                    if (ResultHeaders.ChildHeaders[j] is IResultHeaderCodeLib)
                    {
                        IResultHeaderCodeLib k = ResultHeaders.ChildHeaders[j] as IResultHeaderCodeLib;
                        var designResult = k.GetDesingResult(res[i]);
                        if (designResult == null) continue;
                        var selectedPart = select_designresultpart(designResult, k.GetDesingResults(res));
                        float t = (float)selectedPart.CapacityRatio;
                        float t1 = (float)selectedPart.OriginalCapacityRatio;
                        if ((float)this.capacityshareratios[j] < t)
                        {
                            this.capacityshareratios[j] = t;
                        }
                        this.capacityaveragesofratios[j] = (this.capacityaveragesofratios[j] + (float)t / (float)(res.Length + 1));
                        if ((float)orjinalcapsharrat[j] < t1)
                        {
                            orjinalcapsharrat[j] = t1;
                        }
                    }
                }
            }
            // mcr tracks the largest CapacityRatio over all columns and results; it starts at 0,
            // so the frame gets 0 when no column yields a part.
            float mcr = 0;
            this.capacityaveragesofratios = new float[this.ResultHeaders.ChildHeaders.Length];
            this.capacityshareratios = new float[this.ResultHeaders.ChildHeaders.Length];
            for (int j = 0; j < this.ResultHeaders.ChildHeaders.Length; j++)
            {
                for (int i = 0; i < res.Length; i++)
                {
                    if (ResultHeaders.ChildHeaders[j] is IResultHeaderCodeLib)
                    {
                        IResultHeaderCodeLib k = ResultHeaders.ChildHeaders[j] as IResultHeaderCodeLib;
                        var designResult = k.GetDesingResult(res[i]);
                        if (designResult == null) continue;
                        var selectedPart = select_designresultpart(designResult, k.GetDesingResults(res));
                        double t2 = selectedPart.CapacityRatio;
                        if (mcr < t2)
                        {
                            mcr = (float)t2;
                        }
                        // capacityaveragesofratios[j] accumulates the mean CapacityRatio over
                        // res.Length results, and capacityshareratios[j] counts the results whose
                        // chosen part is Critic.
                        this.capacityaveragesofratios[j] = this.capacityaveragesofratios[j] + ((float)(t2 / (double)res.Length));
                        if (selectedPart.ResultState == ResultState.Critic)
                        {
                            this.capacityshareratios[j]++;
                        }
                    }
                }

                // Example with three results of ratios 0.6, 0.9 and 0.3, two of them Critic, and
                // an original maximum of 0.95. The average is 0.6. The share becomes 2/4 = 0.5,
                // plus 0.6/4 gives 0.65, and dividing by 1.25 gives 0.52. The average becomes
                // 0.6·4/12 = 0.2, plus 0.95 gives 1.15.
                this.capacityshareratios[j] = (this.capacityshareratios[j]) / ((float)res.Length + 1);
                capacityshareratios[j] = capacityshareratios[j] + (capacityaveragesofratios[j] / 4.0f);
                capacityshareratios[j] = capacityshareratios[j] / 1.25f;
                this.capacityaveragesofratios[j] = (this.capacityaveragesofratios[j] * 4) / 12f;

                this.capacityaveragesofratios[j] += orjinalcapsharrat[j];
                // The cast runs for every column j, so each header in ResultHeaders must be a
                // CodeLibResultHeaderBase. When the column lists capacity headers, the average is
                // replaced by the first one's OriginalCapacityRatio; an empty list leaves the
                // value computed above.
                if (((CodeLibResultHeaderBase)this.ResultHeaders.ChildHeaders[j]).CapacityHeaders != null)

                    foreach (var item in ((CodeLibResultHeaderBase)this.ResultHeaders.ChildHeaders[j]).CapacityHeaders)
                    {
                        this.capacityaveragesofratios[j] = ((LocationCheckBase)item).OriginalCapacityRatio;
                        break;
                    }

            }
            ParentFrame.SetMaxRatio(mcr);
            #endregion
        }

        /// <summary>
        /// Include accepts only the combinations whose Name is in LoadCombinationsToDesign, Exclude
        /// accepts every other one, and any other state accepts all.
        /// </summary>
        private bool IsUygun(LoadCombination combo)
        {
            if (this.ParentFrame.DesignOption.DesignCriteria.State == DesignCriterium.LoadCombinationSelectionState.Include)
            {
                if (this.ParentFrame.DesignOption.DesignCriteria.LoadCombinationsToDesign.Contains(combo.Name))
                {
                    return true;
                }
                return false;
            }
            else if (this.ParentFrame.DesignOption.DesignCriteria.State == DesignCriterium.LoadCombinationSelectionState.Exclude)
            {
                if (this.ParentFrame.DesignOption.DesignCriteria.LoadCombinationsToDesign.Contains(combo.Name))
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// If the first result case of the first part is AnalysisCase_NativeAIsc, returns the part
        /// with the largest allratio, taking the earliest one on ties because OrderByDescending is
        /// stable. Otherwise it returns mainpart unchanged. An empty parts array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private T select_designresultpart<T>(T mainpart, T[] parts) where T : DesignResult
        {
            if (parts[0].ResultCases[0] is AnalysisCase_NativeAIsc)
            {
                var selecteditem = parts.OrderByDescending(l => l.allratio).First();
                return selecteditem;
            }
            else
            {
                return mainpart;
            }
        }
        #endregion
        public SteelFrameAiscTestLocationResult GetResult()
        {
            return null;
        }
        #endregion
        #region CalculateResults
        public override void GetDesignInfos(out float[] locations, out float[] capacityratios)
        {
            // Locations are the RelativeDistance of each result's first case, in results order;
            // capacityratios gets one slot per result, left at 0.
            locations = this.results.Select(l => l.ResultCases[0].RelativeDistance).ToArray();
            capacityratios = new float[this.results.Count];
        }
        #endregion
    }
}
