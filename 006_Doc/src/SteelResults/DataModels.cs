using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionModels;
using ZENTEZO.Structures.StructureElements;
using STA.Containers;
using Designer;
using Designer.SteelSectionResults;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using Designer.Core.SectionDesigners;
using ZENTEZO.Editor.ViewModels;
using ZENTEZO.Structures.StructureElements.RCColumn;
using STA.TributaryArea;
using ZENTEZO.Structures.StructureElements.Foundation.Footings;
using ZENTEZO.Structures.StructureElements.RCShearWall;
using STA.SoilContainer;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.LoadConditionContainer;
using STA.Reinforcement;
using STA.Reinforcement.Database;
using Designer.Utilities;
using System.Windows;
using STA.Reinforcement.DetailsTable;
using System.Windows.Resources;
using STA.Paths;
using System.Drawing;
using STA.Product;

namespace Doc.SteelResults
{
    /// <summary>
    /// Holds one steel member's governing shear, PMM, bending and compression results, along with
    /// the load case each came from, flattened into bindable properties for the report. Castellated
    /// beams add Vierendeel, web buckling and vertical and horizontal shear checks.
    /// </summary>
    public class SteelFrameResultData

    {
        private SectionInfo _sectInfo;


        private LoadCaseBase _kesme_yuklemeduru;
        private SteelSectionResults.Shear _kesme;
        private LoadCaseBase _pmm_yuklemeduru;
        private SteelSectionResults.PMM _pmm;
        private LoadCaseBase _eğilme_yuklemeduru;
        private SteelSectionResults.BendingAisc _eğilme;
        private LoadCaseBase _basınç_yuklemeduru;
        private SteelSectionResults.Compression _basınç;

        private LoadCaseBase _petek_pmm_yuklemeduru;
        private SteelSectionResults.PMM _petek_pmm;
        private LoadCaseBase _petek_webbuckling_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_webbuckling;

        private LoadCaseBase _petek_verticalshear_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_verticalShear;

        private LoadCaseBase _petek_horizontalshear_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_horizontalshear;

        private string _ElementName;

        private LoadCaseBase _combination;


        private float _N;
        private float _M2;
        private float _M3;
        private float _t;
        private float _v2;
        private float _v3;
        private float _location;

        private string pmm_n_caption;
        private string pmm_m2_caption;
        private string pmm_m3_caption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData(SteelFrameDesigner designer, SteelFramePointResult Pointres, CastelletedBeamPointResult Castellatedpointres,LoadCombination kombo)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData(SteelFrameDesigner designer,ResultType restype)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createfromsinglepoint(SteelFramePointResult pointres, CastelletedBeamPointResult caspointres, LoadCombination combo)
        {
            // The designer is reached through the solution summary's parent. If that parent is not
            // a SteelFrameDesigner the cast yields null, and the non-castellated branch then fails
            // on its stability lookups.
            var designer = pointres.SteelSolution.SolutionSummary.Parent as SteelFrameDesigner;
            _sectInfo = pointres.SectionInfos;

          


            // With no castellated result the load case of each check is looked up per combination
            // and solution in the designer's stability tables. With one, every check simply
            // carries the given combination.
            if (caspointres == null)
            {
                _kesme = pointres.Shear;
                _pmm = pointres.PMM;
                _eğilme = pointres.Bending;
                _basınç = pointres.Compression;

                // Each lookup indexes first by combination and then by solution, so both must
                // already be present in the stability tables or the indexer will not return a
                // case.
                _kesme_yuklemeduru = designer.stability.Shear_Cases[combo][pointres.SteelSolution];
                _pmm_yuklemeduru = designer.stability.DesignCases[combo][pointres.SteelSolution];
                // The bending case is read through .Case, unlike the shear, PMM and compression
                // tables, which map straight to a load case.
                _eğilme_yuklemeduru = designer.stability.LTB_Cases[combo][pointres.SteelSolution].Case; 
                _basınç_yuklemeduru = designer.stability.Comp_Cases[combo][pointres.SteelSolution]; 

                _combination = combo;

            }
            else
            {
                _kesme_yuklemeduru = combo;
                _pmm_yuklemeduru = combo;
                _eğilme_yuklemeduru = combo;
                _basınç_yuklemeduru = combo;
                _combination = combo;

                // In the castellated branch the shear, PMM, bending and compression results all
                // come from the castellated result. The point result is still needed afterwards
                // for its section info and owner name.
                _kesme = caspointres.Shear;
                _pmm = caspointres.PMM;
                _eğilme = caspointres.Bending;
                _basınç = caspointres.Compression;

                _petek_webbuckling = caspointres.Petek_Webbuckling;

                _petek_pmm_yuklemeduru = combo;
                _petek_webbuckling_yuklemeduru = combo;
                _petek_horizontalshear = caspointres.Horizantal_shear;
                _petek_horizontalshear_yuklemeduru = combo;
                _petek_verticalShear = caspointres.Vertical_shear;
                _petek_verticalshear_yuklemeduru = combo;
                // The Vierendeel PMM is kept apart from the ordinary PMM, and both are reported
                // with the same combination.
                _petek_pmm = caspointres.Vierendeel_pmm;

                // These captions are set only for castellated beams. For other members they stay
                // null unless a caption property is assigned later.
                pmm_n_caption = "Aisc Axial Ratio";
                pmm_m2_caption = "LTB-Moment Ratio for Major Axis -  M2	--->";
                pmm_m3_caption = "LTB-Moment Ratio for Major Axis -  M3  --->";



            }



            // All seven force values come from the shear result's critical force, so the reported
            // N, M2, M3, T, V2, V3 and location belong to the governing shear point, not to the
            // PMM or bending check. Each is rounded to two decimals before the cast to float, so
            // 12.3456 is stored as 12.35.
            _N = (float)Math.Round(_kesme.CriticalForce.n, 2);
            _M2 = (float)Math.Round(_kesme.CriticalForce.m2, 2);
            _M3 = (float)Math.Round(_kesme.CriticalForce.m3, 2);
            _t = (float)Math.Round(_kesme.CriticalForce.t, 2);
            _v2 = (float)Math.Round(_kesme.CriticalForce.v2, 2);
            _v3 = (float)Math.Round(_kesme.CriticalForce.v3, 2);
            _location = (float)Math.Round(_kesme.CriticalForce.P, 2);
            // This assigns through the property rather than the field; both store the same value.
            ElementName = StringHelper.GetElementName(pointres.SteelSolution.Owner);

            updatetext();

        }


        public SectionInfo KesitBilgi { get { return _sectInfo; } set { _sectInfo = value; } }
        public LoadCaseBase Combination_shear { get { return _kesme_yuklemeduru; } set { _kesme_yuklemeduru = value; } }
        public SteelSectionResults.Shear Shear { get { return _kesme; } set { _kesme = value; } }


        public LoadCaseBase Combination_pmm { get { return _pmm_yuklemeduru; } set { _pmm_yuklemeduru = value; } }
        public SteelSectionResults.PMM PMM { get { return _pmm; } set { _pmm = value; } }


        public LoadCaseBase Combination_bending { get { return _eğilme_yuklemeduru; } set { _eğilme_yuklemeduru = value; } }
        public SteelSectionResults.BendingAisc Bending { get { return _eğilme; } set { _eğilme = value; } }


        public LoadCaseBase Combination_compression { get { return _basınç_yuklemeduru; } set { _basınç_yuklemeduru = value; } }
        public SteelSectionResults.Compression Compression { get { return _basınç; } set { _basınç = value; } }

        #region PetekKiriş  
        //Vierendeel--------------------------------------------
        public LoadCaseBase Combination_petek_vierendeel { get { return _petek_pmm_yuklemeduru; } set { _petek_pmm_yuklemeduru = value; } }
        public SteelSectionResults.PMM Petek_vierendeel { get { return _petek_pmm; } set { _petek_pmm = value; } }

        //Webbucking--------------------------------------------
        public LoadCaseBase Combination_petek_webbuckling { get { return _petek_webbuckling_yuklemeduru; } set { _petek_webbuckling_yuklemeduru = value; } }
        public SteelSectionResults.SingleDesignResult Petek_webbuckling { get { return _petek_webbuckling; } set { _petek_webbuckling = value; } }

        //Vertical Shear--------------------------------------------
        public LoadCaseBase Combination_petek_verticalshear { get { return _petek_verticalshear_yuklemeduru; } set { _petek_verticalshear_yuklemeduru = value; } }
        public SteelSectionResults.SingleDesignResult Petek_vertical_shear { get { return _petek_verticalShear; } set { _petek_verticalShear = value; } }

        //Horizantal Shear--------------------------------------------
        public LoadCaseBase Combination_petek_horizontalshear { get { return _petek_horizontalshear_yuklemeduru; } set { _petek_horizontalshear_yuklemeduru = value; } }
        public SteelSectionResults.SingleDesignResult Petek_Horizontal_shear { get { return _petek_horizontalshear; } set { _petek_horizontalshear = value; } }
        #endregion

        public string ElementName { get { return _ElementName; } set { _ElementName = value; } }
        /// <summary>
        /// No separator is added, so "Beam" becomes "BeamDetails".
        /// </summary>
        public string ElementName_Detail { get { return ElementName + "Details"; } }
        /// <summary>
        /// No separator is added either, so a beam gives "PMM RatioBeam".
        /// </summary>
        public string PMMCaption_singlepoint { get { return "PMM Ratio" + ElementName; } }
        public LoadCaseBase CombinationSinglePoint { get { return _combination; } set { _combination = value; } }
        public float N { get { return _N; } set { _N = value; } }
        public float M2 { get { return _M2; } set { _M2 = value; } }
        public float M3 { get { return _M3; } set { _M3 = value; } }
        public float V2 { get { return _v2; } set { _v2 = value; } }
        public float V3 { get { return _v3; } set { _v3 = value; } }
        public float T { get { return _t; } set { _t = value; } }
        public float Location { get { return _location; } set { _location = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SteelFrameResultData[] CreateDatas(Structure yapı, ResultType rtype)
        {


            List<SteelFrameResultData> datas = new List<SteelFrameResultData>();

            // Steel elements that have a Beam among their owners are put first, then every other
            // steel element is appended. Union already removes duplicates, so each element is
            // listed once, with beams leading the report.
            var baseElements = yapı.StructureComplete().Where(item => item.Owner.Any(i => i is Beam) && item.SteelSections.Count > 0).ToList();

            var lst = baseElements.Union(yapı.StructureComplete()).Distinct().Where(item => item.SteelSections.Count > 0).ToList();

            foreach (var item in lst)
            {
                // The designer is taken from the first steel section. Elements whose designer is
                // not a SteelFrameDesigner are skipped and produce no row.
                var designer = item.SteelSections[0].Value.SolutionSummary.Parent as SteelFrameDesigner;

              

                if (designer == null)
                {
                    continue;
                }


                SteelSectionResult selectedsol;


                // Any ResultType other than customized falls back to the selected solution.
                switch (rtype)
                {
                    case ResultType.normal:
                        selectedsol = item.SteelSections.Selectedsolution;
                        break;
                    case ResultType.customized:
                        selectedsol = item.SteelSections.CustomizedSolution;
                        break;
                    default:
                        selectedsol = item.SteelSections.Selectedsolution;
                        break;
                }

                // The type tests run in this order because a point result may also derive from
                // SteelFrameSectionResultBase. Checking the base type first would send point
                // results to the empty-data branch.
                if (selectedsol is SteelFramePointResult)
                {
                    var solres = (SteelFramePointResult)selectedsol;
                    datas.Add(new SteelFrameResultData(designer, solres, null, null));
                }
                else if (selectedsol is CastelletedBeamPointResult)
                {
                    var solres = (CastelletedBeamPointResult)selectedsol;
                    datas.Add(new SteelFrameResultData(designer, null, solres, null));
                }
                else if (selectedsol is SteelFrameSectionResultBase)
                {
                    // Section-level results produce a row with no point or castellated data. A
                    // selected solution of any other type, including null, adds nothing.
                    datas.Add(new SteelFrameResultData(designer, null,null, null));
                }

            }

            return datas.ToArray();


        }


        /// <summary>
        /// Setting any of the three captions re-runs updatetext so that derived text follows the
        /// new caption.
        /// </summary>
        public string Pmm_N_caption_string
        {
            get
            {
                return pmm_n_caption;
            }
            set
            {
                pmm_n_caption = value;
                updatetext();
            }
        }

        public string Pmm_M2_caption_string
        {
            get
            {
                return pmm_m2_caption;
            }
            set
            {
                pmm_m2_caption = value;
                updatetext();
            }
        }

        public string Pmm_M3_caption_string
        {
            get
            {
                return pmm_m3_caption;
            }
            set
            {
                pmm_m3_caption = value;
                updatetext();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updatetext()
        {
        }





    }

    public class StringHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetElementName(StructureElement element)
        {
            // Any element that is neither a beam nor a column is reported as "Diagonal".
            if(element.Type == ElementType.beam)
            {
                return "Beam";

            }
            else if (element.Type == ElementType.column)
            {
                return "Column";
            }
            else
            {
                return "Diagonal";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPmmCurve(PMM pmmres)
        {
            return "";

        }

    }

}





namespace Doc.ReportData
{
    /// <summary>
    /// Wraps one connection detail for the report, pairing the detail with its 3D image.
    /// </summary>
    public class ConnectionData
    {
        DetailBase _detail;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionData[] CreateData(Structure yapı)
        {
            var lst = new List<ConnectionData>();
   
          // Only selected details that report IsValid are included. The filter is copied to a list
          // before iterating.
          foreach(var item in yapı.Details.SelectedOnlyElements.Where(i => i.IsValid).ToList())
            {
                lst.Add(new ConnectionData(item));
            }

            return lst.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionData(DetailBase birleşim)
        {
            _detail = birleşim;
        }

        /// <summary>
        /// The image is built anew on every read, so a report that binds this property more than
        /// once renders the picture each time.
        /// </summary>
        public Image Image3d
        {
            get { return _detail.ExportBaseElementImage(""); }
        }

        public DetailBase Connection
        {
            get { return _detail; }
            set { _detail = value; }
        }


    }

    public class ConnectionMainData
    {
        ConnectionData[] _connections;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionMainData(Structure yapı)
        {
            _connections = ConnectionData.CreateData(yapı);
        }

        public ConnectionData[] ConnectionDatas{get { return _connections; } set { _connections = value; }}
    }

    class DepremData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepremData()
        { }
    }

    public class FoundationMainData
    {
        SingleFoundationData[] _foundation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationMainData(Structure yapı)
        {
            _foundation = SingleFoundationData.CreateData(yapı);
        }

        public SingleFoundationData[] SingleFoundationdata { get { return _foundation; }set { _foundation = value; } }
    }

    /// <summary>
    /// Wraps one single footing for the report, pairing the footing with its 3D image.
    /// </summary>
    public class SingleFoundationData
    {
        FoundationSingle _foundation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SingleFoundationData[] CreateData(Structure yapı)
        {
            var list = new List<SingleFoundationData>();

            // Only FoundationSingle footings are listed. Other foundation types in the collection
            // are dropped by OfType.
            foreach(var item in yapı.FootingElements.AllFoundations().SelectAll().OfType<FoundationSingle>())
            {
                list.Add(new SingleFoundationData(item));
            }

            return list.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleFoundationData(FoundationSingle temel)
        {
            _foundation = temel;
        }

        /// <summary>
        /// The image is regenerated on every read, passing 800 as the second argument to getImage.
        /// </summary>
        public Image Image3d
        {
            get { return _foundation.getImage("", 800); }
        }

        public FoundationSingle FoundationSingle
        {
            get { return _foundation; }
            set { _foundation = value; }
        }
    }
}
