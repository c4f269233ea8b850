using DevExpress.XtraReports.UI;
using DevExpress.Utils.Svg;

using TableInfo = Doc.Tables.TableInfo;

namespace Doc
{
    /// <summary>
    /// Static factory methods; each one takes the structure whose results it reports.
    /// </summary>
    public class ReportManager
    {
        /// <summary>
        /// Static, so this flag is shared by every report built in the process.
        /// </summary>
        public static bool isaddmainpage = false;
        /// <summary>
        /// A single static logo, shared by every report.
        /// </summary>
        static  SvgImage logo ;
        public static DevExpress.XtraReports.UI.XtraReport Createdepremreport(ZENTEZO.Structures.Structure yapı)
        {
           
            return null;
        }
        public static DevExpress.XtraReports.UI.XtraReport Create_steel_full(ZENTEZO.Structures.Structure yapı)
        {
            return null;
        }
        public static DevExpress.XtraReports.UI.XtraReport Create_steel_elementdetail(ZENTEZO.Structures.Structure yapı)
        {
            return null;
        }

        public static XtraReport Create_steel_petek(ZENTEZO.Structures.Structure yapı)
        {
           
            return null; ;
        }
        public static XtraReport Create_steel_pmm(ZENTEZO.Structures.Structure yapı)
        {
    
            return null;
        }
      
        public static XtraReport Create_steel_shear(ZENTEZO.Structures.Structure yapı)
        {
          
            return null;
        }
        public static XtraReport CreatePlateListReport (ZENTEZO.Structures.Structure yapı)
        {
            return null;

        }
        public static XtraReport CreateSingleFoundReport(ZENTEZO.Structures.Structure yapı)
        {
            return null;
        }

        public static DevExpress.XtraReports.UI.XtraReport CreateDetailReport(ZENTEZO.Structures.Structure yapı)
        {
            return null;
        }

      

       
        /// <summary>
        /// The option flags choose which sections the general report includes.
        /// </summary>
        public static DevExpress.XtraReports.UI.XtraReport CreateGeneralReport(ZENTEZO.Structures.Structure yapı,ReportOption option)
        {
            return null;
        }
     
        /// <summary>
        /// addreport is meant to be appended to mainreport, which receives it.
        /// </summary>
        static void addsubreport(XtraReport mainreport, XtraReport addreport)
        {
           
       

        }
        /// <summary>
        /// Internal, so other report classes in this assembly can reuse the page header and footer
        /// setup.
        /// </summary>
        internal static void setpagetopbottominfo(XtraReport report)
        {
     

        }
      
        public ReportManager()
        {
           
        }
    }

    /// <summary>
    /// Section switches for CreateGeneralReport: main page, earthquake, steel frame design,
    /// structure summary and quantities.
    /// </summary>
    public class ReportOption
    {
        bool isAddMainPage;
        bool isAddDeprem;
        bool isAddSteelFrameDesign;
        bool isAddYapıOzet;
        bool isAddMetraj;

        public ReportOption()
        {
            
        }
        public bool IsAddMainPage { get=> true ; set => isAddMainPage = value; }
        public bool IsAddDeprem { get => true;set => isAddDeprem = value; }
        public bool IsAddSteelFrameDesign { get => true; set => isAddSteelFrameDesign = value; }
        public bool IsAddYapıOzet { get => true; set => isAddYapıOzet = value; }
        public bool IsAddMetraj { get => true; set => isAddMetraj = value; }

    }
}
