/*
 * Builds report rows for steel frame members, connections and single foundations.
 * SteelFrameResultData takes a SteelFrameDesigner and copies its shear, PMM, bending and
 * compression results, each paired with the load combination it came from. When castellated-beam
 * results are present, it also copies those checks. Both designer constructors end in setforces,
 * which fills the section info, the element label and the rounded critical forces. CreateDatas
 * makes one row per designed steel member. The connection and foundation classes wrap selected
 * details and every FoundationSingle element into arrays, and each wrapper fetches its image from
 * the wrapped object whenever the image is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Designer;
using Designer.SteelSectionResults;
using SteelSectionResults = Designer.SteelSectionResults;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.Foundation;
using System.Windows;
using System.Windows.Resources;
using System.Drawing;

namespace Doc.SteelResults
{
    public class SteelFrameResultData

    {
        private SectionInfo _sectInfo;


        /// <summary>
        /// Each result below is stored next to the combination it was taken from. In the BadResults
        /// path these combinations can differ from check to check; in the single-point path they
        /// are all the same combination.
        /// </summary>
        private LoadCaseBase _kesme_yuklemeduru;
        private SteelSectionResults.Shear _kesme;
        private LoadCaseBase _pmm_yuklemeduru;
        private SteelSectionResults.PMM _pmm;
        private LoadCaseBase _eğilme_yuklemeduru;
        private SteelSectionResults.BendingAisc _eğilme;
        private LoadCaseBase _basınç_yuklemeduru;
        private SteelSectionResults.Compression _basınç;

        /// <summary>
        /// The castellated fields are filled only when castellated results exist: a non-null
        /// castellated point, or a designer whose IsContainPetekInfo returns true. Otherwise they
        /// stay at their defaults.
        /// </summary>
        private LoadCaseBase _petek_pmm_yuklemeduru;
        private SteelSectionResults.PMM _petek_pmm;
        private LoadCaseBase _petek_webbuckling_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_webbuckling;

        private LoadCaseBase _petek_verticalshear_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_verticalShear;

        private LoadCaseBase _petek_horizontalshear_yuklemeduru;
        private SteelSectionResults.SingleDesignResult _petek_horizontalshear;

        private string _ElementName;

        /// <summary>
        /// The one combination shown for the whole row: the point's combination, or in the
        /// BadResults path the PMM check's combination.
        /// </summary>
        private LoadCaseBase _combination;


        /// <summary>
        /// These are filled by setforces from the governing shear result's CriticalForce, rounded
        /// to two decimals. _location holds that force's P value.
        /// </summary>
        private float _N;
        private float _M2;
        private float _M3;
        private float _t;
        private float _v2;
        private float _v3;
        private float _location;

        /// <summary>
        /// The captions are set only in the castellated single-point branch or through the caption
        /// properties. Every other path leaves them null.
        /// </summary>
        private string pmm_n_caption;
        private string pmm_m2_caption;
        private string pmm_m3_caption;

        /// <summary>
        /// Leaves every field at its default. No designer is set, so this instance has no forces,
        /// label or section info until the properties are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData()
        {
        }

        /// <summary>
        /// Builds a row from one point's results. A null Castellatedpointres selects the
        /// ordinary-section branch of createfromsinglepoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData(SteelFrameDesigner designer, SteelFramePointResult Pointres, CastelletedBeamPointResult Castellatedpointres,LoadCombination kombo)
        {
            // The designer must be assigned before createfromsinglepoint runs, because setforces
            // reads designer.ParentFrame.
            this.designer = designer;
            createfromsinglepoint(Pointres, Castellatedpointres, kombo);
        }
        /// <summary>
        /// SingleLocation reports every check at the point that governs the member; BadResults
        /// reports each check where it governs, with its own combination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelFrameResultData(SteelFrameDesigner designer,ResultType restype)
        {
            // Assigned first, since both branches below end in setforces, which reads
            // designer.ParentFrame.
            this.designer = designer;
            if (restype == ResultType.SingleLocation)
            {
                designer.GetBad_LocationResult(out var pointres, out var caspointres, out var combo);
                createfromsinglepoint(pointres, caspointres, combo);
                return;
            }
            // Each GetBad_ call returns the governing result for one check and reports that
            // check's combination through combo_. The same variable is reused, so each call's
            // combination is copied into its field right after the call.
            LoadCombination combo_;
            _kesme = designer.GetBad_ShearResult(out combo_); _kesme_yuklemeduru = combo_;
            _pmm = designer.GetBad_PMMResult(out combo_); _pmm_yuklemeduru = combo_;
            _eğilme = designer.GetBad_BendingResult(out combo_); _eğilme_yuklemeduru = combo_;
            _basınç = designer.GetBad_CompressionResult(out combo_); _basınç_yuklemeduru = combo_;
            // The row-level combination is taken from the PMM check.
            _combination = _pmm_yuklemeduru;
            if (designer.IsContainPetekInfo())
            {
                _petek_pmm = designer.GetBad_Petek_pmm(out combo_); _petek_pmm_yuklemeduru = combo_;
                _petek_webbuckling = designer.GetBad_Petek_webbuckling(out combo_); _petek_webbuckling_yuklemeduru = combo_;
                _petek_verticalShear = designer.GetBad_Petek_VerticalShear(out combo_); _petek_verticalshear_yuklemeduru = combo_;
                _petek_horizontalshear = designer.GetBad_Petek_Horizontal_Shear(out combo_); _petek_horizontalshear_yuklemeduru = combo_;
            }
            // The forces come from the governing shear result, so N, M, V, T and Location belong
            // to the shear check's combination, which can differ from _combination.
            setforces();
        }

        /// <summary>
        /// Assigned by the two designer constructors; setforces reads it to get the parent frame.
        /// </summary>
        private SteelFrameDesigner designer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createfromsinglepoint(SteelFramePointResult pointres, CastelletedBeamPointResult caspointres, LoadCombination combo)
        {
            // Every check at the point carries the point's combination.
            if (caspointres == null)
            {
                // Ordinary section: the four results come straight from the point. The castellated
                // fields and the PMM captions are left untouched.
                _kesme = pointres.Shear;
                _pmm = pointres.Pmm;
                _eğilme = pointres.Bending;
                _basınç = pointres.Compression;

                _kesme_yuklemeduru = combo;
                _pmm_yuklemeduru = combo;
                _eğilme_yuklemeduru = combo;
                _basınç_yuklemeduru = combo;

                _combination = combo;

            }
            else
            {
                // Every check at a castellated point also shares the one combination, including
                // the castellated checks set below.
                _kesme_yuklemeduru = combo;
                _pmm_yuklemeduru = combo;
                _eğilme_yuklemeduru = combo;
                _basınç_yuklemeduru = combo;
                _combination = combo;

                // In the castellated branch the PMM, bending and compression results come from the
                // castellated result, and the shear is its vertical shear.
                _kesme = new SteelSectionResults.Shear { Vu2 = caspointres.ShearVertical.Vu, Vn2 = caspointres.ShearVertical.Vn, Safe2 = caspointres.ShearVertical.Safe };
                // Unlike _kesme, these three results are used as the castellated result object
                // itself, with no copying.
                _pmm = caspointres.Pmm;
                _eğilme = caspointres.Bending;
                _basınç = caspointres.Compression;

                // Web-post buckling has no ordinary counterpart, so it is stored only as a
                // castellated check.
                _petek_webbuckling = caspointres.WebPostBukling;

                _petek_pmm_yuklemeduru = combo;
                _petek_webbuckling_yuklemeduru = combo;
                _petek_horizontalshear = caspointres.ShearHorizontal;
                _petek_horizontalshear_yuklemeduru = combo;
                _petek_verticalShear = caspointres.ShearVertical;
                _petek_verticalshear_yuklemeduru = combo;
                // The Vierendeel PMM is reported beside the ordinary PMM, with the same combination.
                _petek_pmm = caspointres.Pmm;

                pmm_n_caption = "Aisc Axial Ratio";
                pmm_m2_caption = "LTB-Moment Ratio for Minor Axis -  M2	--->";
                pmm_m3_caption = "LTB-Moment Ratio for Major Axis -  M3  --->";



            }



            // This call runs for both branches. In the castellated branch it reads the critical
            // force of the Shear object built from the vertical shear.
            setforces();
        }

        /// <summary>
        /// Recreates the section info from the parent frame, then copies the governing shear
        /// result's critical forces rounded to two decimal places, and sets the element label. For
        /// example, a CriticalForce.n of 12.3456 is stored as 12.35 in a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setforces()
        {
            // Each call replaces any previous SectionInfo with a new one built from the current
            // parent frame.
            _sectInfo = new SectionInfo();
            _sectInfo.Create(designer.ParentFrame);
            _N = (float)Math.Round(_kesme.CriticalForce.n, 2);
            _M2 = (float)Math.Round(_kesme.CriticalForce.m2, 2);
            _M3 = (float)Math.Round(_kesme.CriticalForce.m3, 2);
            _t = (float)Math.Round(_kesme.CriticalForce.t, 2);
            _v2 = (float)Math.Round(_kesme.CriticalForce.v2, 2);
            _v3 = (float)Math.Round(_kesme.CriticalForce.v3, 2);
            // Location takes the P member of the critical force, not one of the force components
            // above.
            _location = (float)Math.Round(_kesme.CriticalForce.P, 2);
            // The label depends only on the frame's runtime type; see GetElementName.
            ElementName = StringHelper.GetElementName(designer.ParentFrame);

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
        /// For a beam this gives "BeamDetails", with no separator between the parts.
        /// </summary>
        public string ElementName_Detail { get { return ElementName + "Details"; } }
        /// <summary>
        /// For a beam this gives "PMM RatioBeam"; the name is appended directly.
        /// </summary>
        public string PMMCaption_singlepoint { get { return "PMM Ratio" + ElementName; } }
        public LoadCaseBase CombinationSinglePoint { get { return _combination; } set { _combination = value; } }
        /// <summary>
        /// These values are only the rounded copies. Setting them does not change the underlying
        /// result objects.
        /// </summary>
        public float N { get { return _N; } set { _N = value; } }
        public float M2 { get { return _M2; } set { _M2 = value; } }
        public float M3 { get { return _M3; } set { _M3 = value; } }
        public float V2 { get { return _v2; } set { _v2 = value; } }
        public float V3 { get { return _v3; } set { _v3 = value; } }
        public float T { get { return _t; } set { _t = value; } }
        public float Location { get { return _location; } set { _location = value; } }

        /// <summary>
        /// Returns an empty array, never null, when the structure has no steel code or no designed
        /// member. The same rtype is passed to every row, so all rows use one reporting mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SteelFrameResultData[] CreateDatas(Structure yapı, ResultType rtype)
        {


            List<SteelFrameResultData> datas = new List<SteelFrameResultData>();

            // The steel members designed by the structure's steel code: the beams first, then
            // every other (columns and braces). A member not designed yet has no results and
            // produces no row.
            var code = yapı.DesignCodeGroup?.SteelCode;
            if (code == null)
                return datas.ToArray();

            foreach (var designer in code.Beams.Concat(code.Frames))
            {
                // A designer with no results is skipped here, so the constructor never asks it for
                // governing results.
                if (designer.Results.Count == 0)
                {
                    continue;
                }

                datas.Add(new SteelFrameResultData(designer, rtype));
            }

            return datas.ToArray();


        }


        /// <summary>
        /// Each caption setter stores the text and then calls updatetext. Reading a caption returns
        /// null until it is set, either here or in the castellated branch.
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
        /// <summary>
        /// Classifies the element by runtime type, testing Beam before Column. Anything else,
        /// including null, yields "Diagonal".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetElementName(StructureElement element)
        {
            if(element is Beam)
            {
                return "Beam";

            }
            else if (element is Column)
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
    /// Wraps one connection detail so the report can read the detail and its image.
    /// </summary>
    public class ConnectionData
    {
        DetailBase _detail;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionData[] CreateData(Structure yapı)
        {
            // When no detail is selected, the loop adds nothing and an empty array is returned.
            var lst = new List<ConnectionData>();
   
          // Only selected details are included. The filter is copied to a list before iterating.
          foreach(var item in yapı.Details.Where(i => i.Selected).ToList())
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

        public Image Image3d
        {
            // The image is requested from the detail, with an empty string argument, on every
            // read. Nothing is cached here.
            get { return _detail.ExportBaseElementImage(""); }
        }

        public DetailBase Connection
        {
            get { return _detail; }
            set { _detail = value; }
        }


    }

    /// <summary>
    /// Takes a snapshot of the selected details when it is constructed. Later selection changes are
    /// not seen unless ConnectionDatas is reassigned.
    /// </summary>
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

    /// <summary>
    /// Takes a snapshot of the structure's single foundations when it is constructed, just as
    /// ConnectionMainData does for connections.
    /// </summary>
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

    public class SingleFoundationData
    {
        FoundationSingle _foundation;

        /// <summary>
        /// Collects every FoundationSingle in yapı.Elements, in enumeration order. OfType skips
        /// elements of other types as well as null entries, and the result is an empty array when
        /// there are none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SingleFoundationData[] CreateData(Structure yapı)
        {
            var list = new List<SingleFoundationData>();

            foreach(var item in yapı.Elements.OfType<FoundationSingle>())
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

        public Image Image3d
        {
            // The image is requested from the foundation, with the arguments shown, on every read.
            // Nothing is cached here.
            get { return _foundation.getImage("", 800); }
        }

        public FoundationSingle FoundationSingle
        {
            get { return _foundation; }
            set { _foundation = value; }
        }
    }
}
