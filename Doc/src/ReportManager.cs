/*
 * Builds DevExpress reports of a structure. Each Create method makes a TableReportCreator, writes
 * a header, adds tables whose header arrays and ColumnInfo arrays match in count and order, then
 * puts a page number in the bottom margin. The steel reports all go through createsteelreport,
 * which splits SteelFrameResultData rows into one table per ElementName. CreateGeneralReport
 * chains several reports: it starts from the anarapor title page or a blank report, then nests
 * each section switched on in ReportOption as a subreport in its own detail report band, in a
 * fixed order. The static isaddmainpage keeps the main page choice of the latest
 * CreateGeneralReport call.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Svg;
using Doc.ReportCreators;
using Doc.ReportData;
using Doc.SteelResults;
using Doc.Tables;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Metraj;

using TableInfo = Doc.Tables.TableInfo;

namespace Doc
{
    /// <summary>
    /// Only the static members do work; the constructor is empty and an instance holds no state.
    /// </summary>
    public class ReportManager
    {
        /// <summary>
        /// Written on every CreateGeneralReport call from ReportOption.IsAddMainPage and never
        /// reset, so it holds the latest call's choice, shared by all callers.
        /// </summary>
        public static bool isaddmainpage = false;
        static  SvgImage logo ;
        /// <summary>
        /// The tables come from TableContent.CreateData, which reads Structure.CurrentUIStructure,
        /// one table per TableInfo in the order that method returns them.
        /// </summary>
        public static DevExpress.XtraReports.UI.XtraReport Createdepremreport(ZENTEZO.Structures.Structure yapı)
        {
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Earthquake and analysis results");
            foreach (TableInfo info in new TableContent().CreateData())
            {
                // The columns are the public properties of the table's rows.
                var properties = info.Data.Length == 0 ? new System.Reflection.PropertyInfo[0] : info.Data[0].GetType().GetProperties();
                // Column headers are the property names as they stand. String columns get no
                // format and the rest get {0:0.###}, which in .NET prints at most three decimals,
                // so 12.34567 shows as 12.346 and 2.5 as 2.5. An empty table gets no columns.
                creator.AddTable(info.Header, info.Data, properties.Select(p => p.Name).ToArray(), properties.Select(p => new ColumnInfo(p.Name, p.PropertyType == typeof(string) ? null : "{0:0.###}")).ToArray());
            }
            setpagetopbottominfo(creator.report);
            return creator.report;
        }

        /// <summary>
        /// Each check of each steel member where it governs, with its combination: one table per
        /// kind of member (beams, columns, braces).
        /// </summary>
        public static DevExpress.XtraReports.UI.XtraReport Create_steel_full(ZENTEZO.Structures.Structure yapı)
        {
            // Each ratio column, shown with three decimals, is followed by the combination that
            // produced it; nine headers match nine ColumnInfo entries in the same order.
            return createsteelreport("Steel frame design", SteelFrameResultData.CreateDatas(yapı, ResultType.BadResults),
                new[] { "Section", "PMM ratio", "PMM comb.", "Shear ratio", "Shear comb.", "Bending ratio", "Bending comb.", "Compression ratio", "Compression comb." },
                new[] { new ColumnInfo("KesitBilgi.GeometricSection.SectionName"), new ColumnInfo("PMM.Safe", "{0:0.000}"), new ColumnInfo("Combination_pmm.Name"), new ColumnInfo("Shear.Safe", "{0:0.000}"), new ColumnInfo("Combination_shear.Name"),
                    new ColumnInfo("Bending.Safe", "{0:0.000}"), new ColumnInfo("Combination_bending.Name"), new ColumnInfo("Compression.Safe", "{0:0.000}"), new ColumnInfo("Combination_compression.Name") });
        }
        /// <summary>
        /// Each steel member at the point that governs it: the forces there and each check's ratio.
        /// </summary>
        public static DevExpress.XtraReports.UI.XtraReport Create_steel_elementdetail(ZENTEZO.Structures.Structure yapı)
        {
            // Forces and location print with two decimals and ratios with three, so a PMM ratio of
            // 0.87654 shows as 0.877; thirteen headers match thirteen ColumnInfo entries.
            return createsteelreport("Steel frame details", SteelFrameResultData.CreateDatas(yapı, ResultType.SingleLocation),
                new[] { "Section", "Combination", "Location", "N", "V2", "V3", "T", "M2", "M3", "PMM ratio", "Shear ratio", "Bending ratio", "Compression ratio" },
                new[] { new ColumnInfo("KesitBilgi.GeometricSection.SectionName"), new ColumnInfo("CombinationSinglePoint.Name"), new ColumnInfo("Location", "{0:0.00}"), new ColumnInfo("N", "{0:0.00}"), new ColumnInfo("V2", "{0:0.00}"), new ColumnInfo("V3", "{0:0.00}"), new ColumnInfo("T", "{0:0.00}"),
                    new ColumnInfo("M2", "{0:0.00}"), new ColumnInfo("M3", "{0:0.00}"), new ColumnInfo("PMM.Safe", "{0:0.000}"), new ColumnInfo("Shear.Safe", "{0:0.000}"), new ColumnInfo("Bending.Safe", "{0:0.000}"), new ColumnInfo("Compression.Safe", "{0:0.000}") });
        }

        /// <summary>
        /// The castellated (honeycomb) beam checks: Vierendeel, web post buckling, vertical and
        /// horizontal shear.
        /// </summary>
        public static XtraReport Create_steel_petek(ZENTEZO.Structures.Structure yapı)
        {
            // Uses the same rows as Create_steel_full, but reads the Petek_ checks and their
            // Combination_petek_ names.
            return createsteelreport("Castellated beam design", SteelFrameResultData.CreateDatas(yapı, ResultType.BadResults),
                new[] { "Section", "Vierendeel ratio", "Vierendeel comb.", "Web buckling ratio", "Web buckling comb.", "Vertical shear ratio", "Vertical shear comb.", "Horizontal shear ratio", "Horizontal shear comb." },
                new[] { new ColumnInfo("KesitBilgi.GeometricSection.SectionName"), new ColumnInfo("Petek_vierendeel.Safe", "{0:0.000}"), new ColumnInfo("Combination_petek_vierendeel.Name"), new ColumnInfo("Petek_webbuckling.Safe", "{0:0.000}"), new ColumnInfo("Combination_petek_webbuckling.Name"),
                    new ColumnInfo("Petek_vertical_shear.Safe", "{0:0.000}"), new ColumnInfo("Combination_petek_verticalshear.Name"), new ColumnInfo("Petek_Horizontal_shear.Safe", "{0:0.000}"), new ColumnInfo("Combination_petek_horizontalshear.Name") });
        }
        /// <summary>
        /// The combined axial and bending check of each steel member where it governs.
        /// </summary>
        public static XtraReport Create_steel_pmm(ZENTEZO.Structures.Structure yapı)
        {
            // Demands (Pu, Mu2, Mu3) come before capacities (Pn, Mn2, Mn3), all with two decimals,
            // and the Safe ratio comes last with three.
            return createsteelreport("Axial force and bending (PMM)", SteelFrameResultData.CreateDatas(yapı, ResultType.BadResults),
                new[] { "Section", "Combination", "Pu", "Mu2", "Mu3", "Pn", "Mn2", "Mn3", "Ratio" },
                new[] { new ColumnInfo("KesitBilgi.GeometricSection.SectionName"), new ColumnInfo("Combination_pmm.Name"), new ColumnInfo("PMM.Pu", "{0:0.00}"), new ColumnInfo("PMM.Mu2", "{0:0.00}"), new ColumnInfo("PMM.Mu3", "{0:0.00}"),
                    new ColumnInfo("PMM.Pn", "{0:0.00}"), new ColumnInfo("PMM.Mn2", "{0:0.00}"), new ColumnInfo("PMM.Mn3", "{0:0.00}"), new ColumnInfo("PMM.Safe", "{0:0.000}") });
        }
      
        /// <summary>
        /// The shear check of each steel member where it governs, on both axes.
        /// </summary>
        public static XtraReport Create_steel_shear(ZENTEZO.Structures.Structure yapı)
        {
            // Each axis gets its own demand, capacity and ratio (Safe2, Safe3), while one
            // combination column serves both axes.
            return createsteelreport("Shear", SteelFrameResultData.CreateDatas(yapı, ResultType.BadResults),
                new[] { "Section", "Combination", "Vu2", "Vn2", "Ratio 2", "Vu3", "Vn3", "Ratio 3" },
                new[] { new ColumnInfo("KesitBilgi.GeometricSection.SectionName"), new ColumnInfo("Combination_shear.Name"), new ColumnInfo("Shear.Vu2", "{0:0.00}"), new ColumnInfo("Shear.Vn2", "{0:0.00}"), new ColumnInfo("Shear.Safe2", "{0:0.000}"),
                    new ColumnInfo("Shear.Vu3", "{0:0.00}"), new ColumnInfo("Shear.Vn3", "{0:0.00}"), new ColumnInfo("Shear.Safe3", "{0:0.000}") });
        }

        /// <summary>
        /// One table per kind of member (ElementName: Beam, Column, Diagonal), beams first.
        /// </summary>
        static XtraReport createsteelreport(string caption, SteelFrameResultData[] datas, string[] headers, ColumnInfo[] properties)
        {
            // Each group's ElementName becomes its table caption; an empty datas array gives a
            // report with only the header.
            var creator = new TableReportCreator(true);
            creator.CreateReportHeader(caption);
            foreach (var group in datas.GroupBy(d => d.ElementName))
                creator.AddTable(group.Key, group.ToArray(), headers, properties);
            setpagetopbottominfo(creator.report);
            return creator.report;
        }

        /// <summary>
        /// The plates of the connections, with their size and thickness.
        /// </summary>
        public static XtraReport CreatePlateListReport (ZENTEZO.Structures.Structure yapı)
        {
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Plate list");
            // Plates are gathered from the joint parts of every connection in yapı.Details and
            // OfType drops the other parts, so a structure with no plates gives an empty table.
            var plates = yapı.Details.SelectMany(d => d.JointParts).OfType<PartPlate>().ToArray();
            // Thickness prints with at most one decimal: 12.0 shows as 12 and 8.46 as 8.5.
            creator.AddTable("Plates", plates, new[] { "Plate", "Size", "Thickness" }, new[] { new ColumnInfo("FullName"), new ColumnInfo("Size"), new ColumnInfo("Thicknes", "{0:0.#}") });
            setpagetopbottominfo(creator.report);
            return creator.report;

        }
        /// <summary>
        /// One row per item of FoundationMainData.SingleFoundationdata, with its Image3d value
        /// under the Picture header.
        /// </summary>
        public static XtraReport CreateSingleFoundReport(ZENTEZO.Structures.Structure yapı)
        {
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Single footings");
            creator.AddTable("Single footings", new FoundationMainData(yapı).SingleFoundationdata, new[] { "Footing", "Picture" }, new[] { new ColumnInfo("FoundationSingle"), new ColumnInfo("Image3d") });
            setpagetopbottominfo(creator.report);
            return creator.report;
        }

        /// <summary>
        /// One row per item of ConnectionMainData.ConnectionDatas, with its Image3d value under the
        /// Picture header.
        /// </summary>
        public static DevExpress.XtraReports.UI.XtraReport CreateDetailReport(ZENTEZO.Structures.Structure yapı)
        {
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Connections");
            creator.AddTable("Connections", new ConnectionMainData(yapı).ConnectionDatas, new[] { "Connection", "Picture" }, new[] { new ColumnInfo("Connection"), new ColumnInfo("Image3d") });
            setpagetopbottominfo(creator.report);
            return creator.report;
        }

      

       
        public static DevExpress.XtraReports.UI.XtraReport CreateGeneralReport(ZENTEZO.Structures.Structure yapı,ReportOption option)
        {
            isaddmainpage = option.IsAddMainPage;
            // With the main page on, the base is the anarapor title page, which already has a page
            // info in its bottom margin; otherwise it is the report of a new TableReportCreator.
            XtraReport report = option.IsAddMainPage ? new anarapor(yapı) : new TableReportCreator(false).report;
            // Sections are nested in a fixed order: summary, earthquake, steel design, quantities.
            // Each one takes the next band level, so it prints after the ones added before it.
            if (option.IsAddYapıOzet)
                addsubreport(report, CreateSummaryReport(yapı));
            if (option.IsAddDeprem)
                addsubreport(report, Createdepremreport(yapı));
            if (option.IsAddSteelFrameDesign)
                addsubreport(report, Create_steel_full(yapı));
            if (option.IsAddMetraj)
                addsubreport(report, CreateWeightReport(yapı));
            // On an anarapor base this returns at once because a page info is already there; a
            // blank base gets one if it has a bottom margin.
            setpagetopbottominfo(report);
            return report;
        }

        /// <summary>
        /// The structure in short: its project, company and units: the model's (sizes, loads) and
        /// those of the analysis and design results the reports show (N, N·m and m).
        /// </summary>
        static XtraReport CreateSummaryReport(ZENTEZO.Structures.Structure yapı)
        {
            // Rows are key-value pairs shown under two empty headers. Model units come from the
            // structure, while result units are the fixed text "M, N". No page info is added,
            // because this report is only nested by CreateGeneralReport, which numbers the main
            // report.
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Structure");
            var rows = new object[] { new KeyValuePair<string, string>("Project", yapı.ProjectName), new KeyValuePair<string, string>("Company", yapı.Firmaİsmi),
                new KeyValuePair<string, string>("Elements", yapı.Elements.Count.ToString()), new KeyValuePair<string, string>("Connections", yapı.Details.Length.ToString()),
                new KeyValuePair<string, string>("Model units", yapı.LengthUnit + ", " + yapı.ForceUnit), new KeyValuePair<string, string>("Result units", "M, N") };
            creator.AddTable("Summary", rows, new[] { "", "" }, new[] { new ColumnInfo("Key"), new ColumnInfo("Value") });
            return creator.report;
        }

        /// <summary>
        /// The steel weight of the members by design type, and of the connections.
        /// </summary>
        static XtraReport CreateWeightReport(ZENTEZO.Structures.Structure yapı)
        {
            var weights = new StructureWeightCalculater(yapı);
            // Each design type's value from the calculator is multiplied by yapı.Density: a value
            // of 2 with a density of 7850 gives 15700.
            var rows = weights.CalculateSteelFrameWeightForDesingType().Select(w => (object)new KeyValuePair<string, double>(w.Key, w.Value * yapı.Density)).ToList();
            // The two connection rows go after the member rows and use the calculator's values as
            // returned, without the density factor.
            rows.Add(new KeyValuePair<string, double>("Connection members", weights.CalculateConnectionFrameWeight()));
            rows.Add(new KeyValuePair<string, double>("Connection plates", weights.CalculateConnectionPlateWeight()));
            var creator = new TableReportCreator(false);
            creator.CreateReportHeader("Quantities");
            // {0:0.##} keeps at most two decimals, so 1234.567 shows as 1234.57.
            creator.AddTable("Steel weight", rows.ToArray(), new[] { "Members", "Weight" }, new[] { new ColumnInfo("Key"), new ColumnInfo("Value", "{0:0.##}") });
            return creator.report;
        }
     
        static void addsubreport(XtraReport mainreport, XtraReport addreport)
        {
            // The added report prints after the main report's bands, in a band of its own.
            var band = new DetailReportBand { Level = mainreport.Bands.OfType<DetailReportBand>().Count() };
            var detail = new DetailBand();
            detail.Controls.Add(new XRSubreport { ReportSource = addreport, WidthF = addreport.PageWidth });
            band.Bands.Add(detail);
            mainreport.Bands.Add(band);
        }
        internal static void setpagetopbottominfo(XtraReport report)
        {
            // The page number goes at the right of the bottom margin, once.
            var bottom = report.Bands[BandKind.BottomMargin];
            // Reports with no bottom margin band, or with a page info already in it, are left
            // alone, so calling this again or on anarapor adds nothing.
            if (bottom == null || bottom.Controls.OfType<XRPageInfo>().Any())
                return;
            // The box is 100 wide in the report's units and as tall as the margin, and it sits
            // flush with the right edge: on a page width of 850 it starts at 750.
            var pageinfo = new XRPageInfo { Name = "pageinfo", TextFormatString = "Page {0} of {1}", SizeF = new System.Drawing.SizeF(100F, bottom.HeightF) };
            pageinfo.LocationF = new System.Drawing.PointF(report.PageWidth - pageinfo.WidthF, 0F);
            bottom.Controls.Add(pageinfo);
        }
      
        public ReportManager()
        {
           
        }
    }

    /// <summary>
    /// Switches read by CreateGeneralReport: IsAddMainPage picks the anarapor base, IsAddYapıOzet
    /// adds the summary, IsAddDeprem the earthquake tables, IsAddSteelFrameDesign Create_steel_full
    /// and IsAddMetraj the quantities.
    /// </summary>
    public class ReportOption
    {
        bool isAddMainPage;
        bool isAddDeprem;
        bool isAddSteelFrameDesign;
        bool isAddYapıOzet;
        bool isAddMetraj;

        /// <summary>
        /// Every section is included until its switch is cleared.
        /// </summary>
        public ReportOption()
        {
            isAddMainPage = isAddDeprem = isAddSteelFrameDesign = isAddYapıOzet = isAddMetraj = true;
        }
        public bool IsAddMainPage { get=> isAddMainPage ; set => isAddMainPage = value; }
        public bool IsAddDeprem { get => isAddDeprem;set => isAddDeprem = value; }
        public bool IsAddSteelFrameDesign { get => isAddSteelFrameDesign; set => isAddSteelFrameDesign = value; }
        public bool IsAddYapıOzet { get => isAddYapıOzet; set => isAddYapıOzet = value; }
        public bool IsAddMetraj { get => isAddMetraj; set => isAddMetraj = value; }

    }
}
