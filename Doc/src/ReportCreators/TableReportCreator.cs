/*
 * Builds a DevExpress XtraReports report that prints arrays of objects as tables, one section per
 * AddTable call. The constructor sets the margins and paper size, and CreateReportHeader can add a
 * title band. Each AddTable call appends a detail-report band bound to its data array. That band
 * holds a group header with a caption and a column-header table, a detail table that prints once
 * per element, and a group footer that repeats on each page. The header texts and field
 * expressions are parked in each table's Tag. AdjustTableWidth sizes the tables from those texts,
 * and the BeforePrint handlers turn Tag into cells at print time. All sections share the report
 * field, whose PageWidth AdjustTableWidth may enlarge for every later table.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Doc.ReportCreators
{
	/// <summary>
	/// One detail column: the record property to show and an optional format string. AddTable turns
	/// it into "[Propertyname]", or, when Format is not null, "[Propertyname!Format]"; for example
	/// ("Price", "0.00") becomes "[Price!0.00]".
	/// </summary>
	public class ColumnInfo
	{
		public string Propertyname;
		public string Format;

		/// <summary>
		/// Leaves Format null, so this column's expression gets no "!" part.
		/// </summary>
		public ColumnInfo(string name)
		{
			this.Propertyname = name;
		}

		public ColumnInfo(string name, string format)
		{
			this.Propertyname = name;
			this.Format = format;
		}
	}

	/// <summary>
	/// Owns a single XtraReport and adds bands to it; the public report field holds the report
	/// built so far.
	/// </summary>
	public class TableReportCreator
	{
		/// <summary>
		/// Label of the most recently added report header; each CreateReportHeader call replaces
		/// it.
		/// </summary>
		XRLabel mainheaderlabel;
		public XtraReport report;

		/// <summary>
		/// islandspace true selects rotated A3 and false rotated A4; AdjustTableWidth later checks
		/// for A4Rotated to choose its width padding.
		/// </summary>
		public TableReportCreator(bool islandspace)
		{
			// Create a report. Its type is "master" by default, 
			// which affects printing/exporting functionality. 

			this.report = new XtraReport();

			// Only the top and bottom margins are set up here; the table sections are added later
			// by AddTable.
			List<Band> bands = new List<Band>()
					{
						new TopMarginBand() { HeightF = 10F },
						new BottomMarginBand() { HeightF = 10F }
					};

			report.Bands.AddRange(bands.ToArray());

			// Specify the report's page attributes. 

			report.PageUnit = GraphicsUnit.Millimeter;

			if (islandspace)
				report.PaperKind = System.Drawing.Printing.PaperKind.A3Rotated;
			else
				report.PaperKind = System.Drawing.Printing.PaperKind.A4Rotated;
		}

		/// <summary>
		/// Adds a report header band that prints the caption once, in 20-point Arial, left-aligned
		/// and vertically centred. Calling it again adds another header band, and the field then
		/// points to the newest label.
		/// </summary>
		public void CreateReportHeader(string caption)
		{
			ReportHeaderBand reportHeaderBand1 = new ReportHeaderBand();

			//caption
			this.mainheaderlabel = new DevExpress.XtraReports.UI.XRLabel();
			reportHeaderBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.mainheaderlabel });
			reportHeaderBand1.HeightF = 26.00001F;

			this.mainheaderlabel.Font = new System.Drawing.Font("Arial", 20F);
			this.mainheaderlabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.00001525879F);
			this.mainheaderlabel.Multiline = true;
			this.mainheaderlabel.Name = "mainheaderlabel";
			this.mainheaderlabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.mainheaderlabel.SizeF = new System.Drawing.SizeF(1578F, 26F);
			this.mainheaderlabel.StylePriority.UseFont = false;
			this.mainheaderlabel.StylePriority.UseTextAlignment = false;
			this.mainheaderlabel.Text = caption;
			this.mainheaderlabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

			report.Bands.Add(reportHeaderBand1);
		}

		/// <summary>
		/// Adds to detailband a group header that shows the caption in 18-point Arial at the bottom
		/// left. AddTable later finds this band through BandKind.GroupHeader to place its
		/// column-header table, so this must run before that lookup.
		/// </summary>
		void AddGroupHeader(DetailReportBand detailband, string caption)
		{
			//back header
			GroupHeaderBand backgroupHeaderBand1 = new DevExpress.XtraReports.UI.GroupHeaderBand();

			//caption
			XRLabel headerlabel = new DevExpress.XtraReports.UI.XRLabel();
			backgroupHeaderBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { headerlabel });
			backgroupHeaderBand1.HeightF = 18.00001F;
			backgroupHeaderBand1.Name = "backgroupHeaderBand1";

			//header
			backgroupHeaderBand1.HeightF = 23F;
			backgroupHeaderBand1.Name = "GroupHeader1";

			headerlabel.Font = new System.Drawing.Font("Arial", 18F);
			headerlabel.LocationFloat = new DevExpress.Utils.PointFloat(1F, 0);
			headerlabel.Multiline = true;
			headerlabel.Name = "headerlabel";
			headerlabel.StylePriority.UseFont = false;
			headerlabel.StylePriority.UseTextAlignment = false;
			headerlabel.Text = caption; ;
			headerlabel.SizeF = new System.Drawing.SizeF(1578, 26);
			// Anchoring on both sides lets the label resize along with the band in each direction.
			headerlabel.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
			headerlabel.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			headerlabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;

			detailband.Bands.Add(backgroupHeaderBand1);
		}

		/// <summary>
		/// Appends one table section for data. headers and properties are matched by position:
		/// headers supplies the texts for both the header and the footer cells, and properties
		/// supplies the detail expressions. The section is a DetailReportBand holding a detail row,
		/// a captioned group header and a group footer that repeats on each page.
		/// </summary>
		public void AddTable(string header, object[] data, string[] headers, ColumnInfo[] properties)
		{

			XRTable tableheader = new XRTable();
			DetailReportBand tabledetailbandreport = new DetailReportBand();
			DetailBand tabledetailband = new DetailBand();
			XRTable tabledetail = new XRTable();
			GroupFooterBand tablegroupfooterband = new GroupFooterBand();
			XRTable tablefooter = new XRTable();

			//table header
			tableheader.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			tableheader.Font = new System.Drawing.Font("Arial", 10F);
			tableheader.HeightF = 23F;
			tableheader.Name = "tableHeader";
			tableheader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);

			tableheader.StylePriority.UseBorders = false;
			tableheader.StylePriority.UseFont = false;
			tableheader.StylePriority.UseTextAlignment = false;
			// This starting width is replaced when AdjustTableWidth sets WidthF from the measured
			// header texts.
			tableheader.Width = report.PageWidth;
			tableheader.Location = new Point(0, 26);

			// No cells are created here; the handler builds them from Tag when the table first
			// prints.
			tableheader.BeforePrint += tableHeader_BeforePrint;

			//add header
			tableheader.Tag = headers;
			AdjustTableWidth(tableheader);

			//header band
			tabledetailbandreport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
				 tabledetailband });
			// Each element of data becomes one printed detail row.
			tabledetailbandreport.DataSource = data;
			tabledetailbandreport.Level = 0;
			tabledetailbandreport.Name = "tabledetailbandreport";

			tabledetail.Font = new Font("Arial", 10);
			// Three or more columns give a 23-high row; two, one or zero columns give a 46-high
			// row.
			if (properties.Length > 2)
				tabledetail.HeightF = 23;
			else
				tabledetail.HeightF = 46;

			tabledetail.Name = "tabledetail";
			tabledetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			tabledetail.StylePriority.UseBorders = false;

			tabledetail.StylePriority.UseFont = false;
			// Each cell shows its column's property of the record, in the column's format.
			tabledetail.Tag = System.Array.ConvertAll(properties, p => "[" + p.Propertyname + (p.Format == null ? "" : "!" + p.Format) + "]");
			tabledetail.BeforePrint += tableDetail_BeforePrint;

			tabledetailband.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
				{ tabledetail});
			tabledetailband.HeightF = 46F;

			tabledetailband.Name = "tabledetailband";

			//footerband
			tablegroupfooterband.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
				tablefooter});
			tablegroupfooterband.HeightF = 23F;
			tablegroupfooterband.Level = 0;
			tablegroupfooterband.Name = "tablegroupfooterband";

			//footer
			tablefooter.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			tablefooter.Font = new Font("Arial", 10);
			tablefooter.HeightF = 23;
			tablefooter.Name = "tablefooter";
			tablefooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			tablefooter.StylePriority.UseFont = false;

			// The footer gets the same texts as the header, so AdjustTableWidth gives it the same
			// width; its handler adds only an empty row.
			tablefooter.Tag = headers;
			AdjustTableWidth(tablefooter);
			tablefooter.BeforePrint += Tablefooter_BeforePrint;

			// RepeatEveryPage makes the footer print again on each page this section spans.
			tablegroupfooterband.RepeatEveryPage = true;
			tablegroupfooterband.Level = 0;

			// Must run before the Bands[BandKind.GroupHeader] lookup below, which relies on this
			// group header being present.
			AddGroupHeader(tabledetailbandreport, header);

			report.Bands.Add(tabledetailbandreport);
			tabledetailbandreport.Bands.Add(tablegroupfooterband);
			tabledetailbandreport.Bands[BandKind.GroupHeader].Controls.Add(tableheader);
		}


		/// <summary>
		/// Builds the same section, with the same steps in the same order, as the four-parameter
		/// overload.
		/// </summary>
		public void AddTable(string header, object[] data, string[] headers, ColumnInfo[] properties, ColumnInfo[] suminfos)
		{
			XRTable tableheader = new XRTable();
			DetailReportBand tabledetailbandreport = new DetailReportBand();
			DetailBand tabledetailband = new DetailBand();
			XRTable tabledetail = new XRTable();
			GroupFooterBand tablegroupfooterband = new GroupFooterBand();
			XRTable tablefooter = new XRTable();

			//table header
			tableheader.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			tableheader.Font = new System.Drawing.Font("Arial", 10F);

			tableheader.HeightF = 23F;
			tableheader.Name = "tableHeader";
			tableheader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);

			tableheader.StylePriority.UseBorders = false;
			tableheader.StylePriority.UseFont = false;
			tableheader.StylePriority.UseTextAlignment = false;
			tableheader.Width = report.PageWidth;
			tableheader.Location = new Point(0, 26);

			tableheader.BeforePrint += tableHeader_BeforePrint;

			//add header
			tableheader.Tag = headers;
			AdjustTableWidth(tableheader);

			//header band
			tabledetailbandreport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
				 tabledetailband });
			tabledetailbandreport.DataSource = data;
			tabledetailbandreport.Level = 0;
			tabledetailbandreport.Name = "tabledetailbandreport";

			tabledetail.Font = new Font("Arial", 10);
			if (properties.Length > 2)
				tabledetail.HeightF = 23;
			else
				tabledetail.HeightF = 46;

			tabledetail.Name = "tabledetail";
			tabledetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			tabledetail.StylePriority.UseBorders = false;

			tabledetail.StylePriority.UseFont = false;
			// Each cell shows its column's property of the record, in the column's format.
			tabledetail.Tag = System.Array.ConvertAll(properties, p => "[" + p.Propertyname + (p.Format == null ? "" : "!" + p.Format) + "]");
			tabledetail.BeforePrint += tableDetail_BeforePrint;

			tabledetailband.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
				tabledetail});
			tabledetailband.HeightF = 46F;

			tabledetailband.Name = "tabledetailband";

			//footerband
			tablegroupfooterband.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
				tablefooter});
			tablegroupfooterband.HeightF = 23F;
			tablegroupfooterband.Level = 0;
			tablegroupfooterband.Name = "tablegroupfooterband";

			//footer
			tablefooter.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			tablefooter.Font = new Font("Arial", 10);
			tablefooter.HeightF = 23;
			tablefooter.Name = "tablefooter";
			tablefooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			tablefooter.StylePriority.UseFont = false;

			tablefooter.Tag = headers;
			AdjustTableWidth(tablefooter);
			tablefooter.BeforePrint += Tablefooter_BeforePrint;

			tablegroupfooterband.RepeatEveryPage = true;
			tablegroupfooterband.Level = 0;

			// As in the other overload, the group header has to exist before tableheader is put
			// into it below.
			AddGroupHeader(tabledetailbandreport, header);

			report.Bands.Add(tabledetailbandreport);
			tabledetailbandreport.Bands.Add(tablegroupfooterband);
			tabledetailbandreport.Bands[BandKind.GroupHeader].Controls.Add(tableheader);
		}

		/// <summary>
		/// Returns the first entry whose Propertyname equals text by ordinal string comparison, or
		/// null when none matches.
		/// </summary>
		ColumnInfo fininfos(ColumnInfo[] datas, string text)
		{
			return System.Array.Find(datas, d => d.Propertyname == text);
		}

		/// <summary>
		/// Appends a thin level-0 detail band directly to the given report.
		/// </summary>
		void CreateDetail(XtraReport report)
		{
			DetailBand detail = new DevExpress.XtraReports.UI.DetailBand();

			detail.HeightF = 3.54166651f;
			detail.Name = "Detail";
			detail.Level = 0;

			report.Bands.Add(detail);
		}

		/// <summary>
		/// Sets up a DetailReportBand with height 50 and level 0, then adds a detail band to report
		/// through CreateDetail.
		/// </summary>
		void CreateDetailReport(XtraReport report)
		{
			DetailReportBand tabledetailbandreport = new DevExpress.XtraReports.UI.DetailReportBand();

			tabledetailbandreport.Height = 50;
			tabledetailbandreport.Level = 0;
			tabledetailbandreport.Name = "tabledetailbandreport";

			CreateDetail(report);
		}

		/// <summary>
		/// Sizes table from the header texts in its Tag and widens report.PageWidth when needed.
		/// Tag must already hold a string array, because it is read by cast. The measuring row is
		/// removed at the end, so the table is left with no rows and its BeforePrint handler still
		/// builds the printed cells.
		/// </summary>
		void AdjustTableWidth(XRTable table)
		{
			int tableWidth = 0;
			float pos = 0F;

			XRTableRow tableRow = new XRTableRow();
			table.BeginInit();

			table.Controls.Add(tableRow);

			for (var i = 0; i < ((string[])table.Tag).Length; i++)
			{
				// Create a cell and set its location and text.
				XRTableCell tableCell = new XRTableCell();
				tableCell.Text = ((string[])table.Tag)[i];

				// Add the cell to the row.
				tableRow.Cells.Add(tableCell);

				// Measure the cell's width with its actual text.
				tableCell.WidthF = tableCell.GetPreferredSize(DevExpress.Utils.Drawing.GraphicsDpi.Millimeter, 3000).Width;

				// Set the right text alignment for the cell.
				tableCell.LocationF = new PointF(pos, 0F);
				tableCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
				// pos keeps the exact running offset used to place cells, while tableWidth adds
				// each width truncated to an int, plus one. For example, widths 30.6 and 20.2 give
				// 31 + 21 = 52.
				pos += tableCell.WidthF;
				tableWidth += (int)tableCell.WidthF + 1;
			}

			// Remove the row from the table, as it's used only for measurement.
			table.Controls.Remove(tableRow);

			// The table gets one extra unit on A4Rotated and five extra units otherwise; with a
			// tableWidth of 52 that gives 53 or 57.
			if (report.PaperKind == System.Drawing.Printing.PaperKind.A4Rotated)
				table.WidthF = tableWidth + 1;
			else
				table.WidthF = tableWidth + 1 + 4;
			// The page only ever grows, and later AddTable calls start their header width from the
			// widened value.
			if (report.PageWidth < table.WidthF)
				report.PageWidth = (int)table.WidthF;
			table.EndInit();
		}

		/// <summary>
		/// Builds the header row from Tag the first time the table prints. A table whose Tag is null
		/// prints without added cells.
		/// </summary>
		private void tableHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			XRTable table = sender as XRTable;
			if ((string[])table.Tag != null && table.Rows.Count == 0)
			{
				XRTableRow tableRow = new XRTableRow();
				table.Controls.Add(tableRow);

				for (var i = 0; i < ((string[])table.Tag).Length; i++)
				{
					// Create a cell and set its location and text.
					XRTableCell tableCell = new XRTableCell();

					tableCell.LocationF = new PointF(10F, 0F);
					// Each header cell, including the last, gets a solid bottom border one unit
					// wide.
					tableCell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
					tableCell.BorderWidth = 1;
					if (i != ((string[])table.Tag).Length - 1)
						tableCell.BorderWidth = 1;

					tableCell.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
					tableCell.Text = ((string[])table.Tag)[i];

					// Add the cell to the row.
					tableRow.Cells.Add(tableCell);
				}
			}

			return;
		}

		/// <summary>
		/// Cells are added only when Tag holds a string array. The cell texts are copied from Tag:
		/// each names its field of the record being printed ("[Property!format]").
		/// </summary>
		private void tableDetail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			XRTable table = sender as XRTable;
			// The Rows.Count check limits building to the first print event, so later records
			// reuse the row built then.
			if ((string[])table.Tag != null && table.Rows.Count == 0)
			{
				XRTableRow tableRow = new XRTableRow();
				table.Controls.Add(tableRow);

				for (var i = 0; i < ((string[])table.Tag).Length; i++)
				{
					// Create a cell and set its location and text.
					XRTableCell tableCell = new XRTableCell();

					tableCell.LocationF = new PointF(0F, 0F);
					tableCell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
					tableCell.BorderWidth = 1;
					if (i != ((string[])table.Tag).Length - 1)
						tableCell.BorderWidth = 1;

					tableCell.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
					tableCell.Text = ((string[])table.Tag)[i];

					// Add the cell to the row.
					tableRow.Cells.Add(tableCell);
				}
			}
			return;
		}

		/// <summary>
		/// Adds one row the first time the footer prints, when Tag is not null, and never adds
		/// cells to it.
		/// </summary>
		private void Tablefooter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			XRTable table = sender as XRTable;
			if ((string[])table.Tag != null && table.Rows.Count == 0)
			{
				XRTableRow tableRow = new XRTableRow();
				table.Controls.Add(tableRow);
			}
		}
	}
}
