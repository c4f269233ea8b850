/*
 * Parts list table for a drawing page. GetSources takes the assemblies and details drawn on the
 * page and merges their parts with the same mark into one counted entry. It sorts the entries by
 * PartInfo priority and keeps them in Parts. UpdateTableInner, run by Table.UpdateTable, then
 * writes one row of eleven cells per entry. GetSources must run first, as Parts is null until
 * then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZENTEZO.Graphics;
using Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL;
using CadDrawing.DrawingPages;
using CadDrawing.HiddenLines;

namespace CadDrawing.Tables
{
    public partial class MaterialListTable:Table
    {
        List<PartInfo> Parts;

        public MaterialListTable(DrawingPage page) : base(page)
        {
        }

        /// <summary>
        /// Runs from the Table constructor, before this class's constructor body. Every width is
        /// scaled by 0.65 and rounded: 1700 becomes 1105 and 4500 becomes 2925, and the eleven
        /// columns total 12610 units.
        /// </summary>
        protected override  void Precreate()
        {
            List<Row> rep = new List<Row>();
            for (int i = 0; i < 5; i++)
                rep.Add(new Row() { Height = 300 });

            List<Column> copy = new List<Column>();
            copy.Add(new Column() { Width = 1700 });
            copy.Add(new Column() { Width = 4500 });
            copy.Add(new Column() { Width = 700 });
            copy.Add(new Column() { Width = 900 });
            copy.Add(new Column() { Width = 900 });
            copy.Add(new Column() { Width = 1300 });
            copy.Add(new Column() { Width = 1300 });
            copy.Add(new Column() { Width = 3600 });
            copy.Add(new Column() { Width = 1600 });
            copy.Add(new Column() { Width = 1700 });
            copy.Add(new Column() { Width = 1200 });
            foreach (var item in copy)
                item.Width = (int)Math.Round(item.Width * 0.65);
            columns = copy;
            rows = rep;

        }
        /// <summary>
        /// The parts of the assemblies drawn on the page; parts of one mark are one row, counted.
        /// </summary>
        public object [] GetSources()
        {
            List<PartInfo> Parts = new List<PartInfo>();

            Parts.AddRange(GetAssemblyParts(Page.GetAllDrawing().Select(d => d.Namingitem).Where(n => n is DrawingAssembly || n is DetailBase).Distinct().ToArray()));
            // Entries group on the part mark, or on the part object when the mark is null, so
            // unmarked parts stay separate unless they are the same object. The first entry of
            // each group takes the summed count; each entry starts at 1, so the count is the group
            // size.
            Parts = Parts.GroupBy(p => PartMark(p.Part) ?? (object)p.Part).Select(g => { var first = g.First(); first.Count = g.Sum(p => p.Count); return first; }).ToList();


            // List.Sort is unstable, so entries of equal priority may come out in any order.
            Parts.Sort((a, b) => a.Priority.CompareTo(b.Priority));

            this.Parts = Parts;

            return Parts.Select(k => k.Part).ToArray();
        }
        PartInfo[] GetPartInfos(object source)
        {
            // Assemblies give their Parts and details their JointParts; any other source is cast
            // to IDrawingPart as a single entry.
            if (source is DrawingAssembly )
                return GetDrawingAssemblyParts(source);
            else if (source is DetailBase )
                return GetDetailParts((DetailBase)source);
            else if (source is DrawingAssembly )
                return GetAssemblyStoreParts((DrawingAssembly)source);
            else
                return new PartInfo[] { GetIDrawingPartInfo((IDrawingPart)source) };
        }
        PartInfo[] GetDrawingAssemblyParts(object source)
        {
                var assemb = (DrawingAssembly)source;
                List<PartInfo> copy = new List<PartInfo>();

                foreach (var part in assemb.Parts)
                    copy.Add(GetIDrawingPartInfo(part));
                var v = copy.ToArray();
                return v;
        }
        PartInfo[] GetDetailParts(ZENTEZO.Structures.Connections.DetailBase source)
        {
                var detail = (ZENTEZO.Structures.Connections.DetailBase)source;
                List<PartInfo> yyc = new List<PartInfo>();
                foreach (var part in detail.JointParts)
                {
                    PartInfo vv = GetIDrawingPartInfo(part);

                    yyc.Add(vv);
                }

            return yyc.ToArray() ;
        }
        PartInfo[] GetAssemblyStoreParts(ZENTEZO.Structures.Namings.DrawingAssembly assembly)
        {
            return GetDrawingAssemblyParts(assembly);
        }


        /// <summary>
        /// Matching is by mark only, so a part with a null mark matches the first entry whose mark
        /// is also null; no match throws.
        /// </summary>
        PartInfo FindPartInfo(List<PartInfo> infos, ZENTEZO.Structures.Namings.IDrawingPart drawingpart)
            {
                var val = infos.Find(k => PartMark(k.Part) == PartMark(drawingpart));
                if(val==null)
                throw new Exception("A part in your drawing which is not in database or model enter");
                return val;
            }
        public int CurrentRowCount { get => Parts.Count; }

        PartInfo[] GetAssemblyParts(object[] sources)
        {
            return sources.SelectMany(GetPartInfos).ToArray();
        }

        PartInfo GetIDrawingPartInfo(IDrawingPart part)
        {
            return new PartInfo(part) { Count = 1 };
        }

        static string PartMark(IDrawingPart part)
        {
            return part.Naming?.PartName;
        }
        protected override void UpdateTableInner()
        {
            int count=0;
            // Rows of 300 are added until there is one per entry; rows beyond that stay empty.
            while (rows.Count < Parts.Count)
                rows.Add(new Row() { Height = 300 });
            // After UpdateTable clears cellslist, the while condition holds for each entry in
            // turn, so the first pass over rows fills all entries. Cell c of entry k sits at index
            // k × columns.Count + c; with eleven columns, entry 2's unit weight is at 27.
            foreach (var row in rows)
                while (count < Parts.Count && (count + 1) * columns.Count > cellslist.Count)
                {
                    var item = Parts[count];
                    double? wei = null;
                    wei = CalculateWeight(item);



                    // One cell for each column.
                    AddCell(new Cell[] { new Cell(count, 0), new Cell(count, 1),new Cell(count, 2) ,
                    new Cell(count, 3) ,
                    new Cell(count, 4) 
                        
                        ,
                    new Cell(count, 5) 
                    ,
                    new Cell(count, 6)
                    ,
                    new Cell(count, 7)
                    ,
                    new Cell(count, 8)
                    ,
                    new Cell(count, 9)
                    ,
                    new Cell(count, 10)
                    });





                    {
                        // AddCell gave these cells half the row height, 150, centred. The columns
                        // hold the running number, the mark with the parent assembly name, count,
                        // material, profile, unit weight and total weight, then four empty cells.
                        this.cellslist[count * columns.Count + 0].Value = (count + 1).ToString();


                        this.cellslist[count * columns.Count + 1].Value = PartMark(item.Part) + " " + (item.Part.Naming?.ParentAssembly?.Name ?? "");
                        this.cellslist[count * columns.Count + 2].Value = item.Count.ToString();
                        this.cellslist[count * columns.Count + 3].Value = item.Part.GetMaterial();
                        this.cellslist[count * columns.Count + 4].Value = item.Part.GetProfileName();
                        {
                            this.cellslist[count * columns.Count + 5].Value = (wei != null ? ((int)wei).ToString() : "");
                            // The cast comes before the multiplication: a unit weight of 12.7 and
                            // a count of 3 give 12 and 36.
                            this.cellslist[count * columns.Count + 6].Value = wei != null ? ((int)wei * item.Count).ToString() : "";
                        }
                        this.cellslist[count * columns.Count + 7].Value = "";
                        this.cellslist[count * columns.Count + 8].Value = "";
                        this.cellslist[count * columns.Count + 9].Value = "";
                        this.cellslist[count * columns.Count + 10].Value = "";
                    }
                    count++;
                }


        }


        /// <summary>
        /// The part's weight from its model (kilograms): a member's section area times its length,
        /// a plate's area times its thickness, times the steel's density.
        /// </summary>
        double? CalculateWeight(PartInfo info)
        {
            double? val =  info.Part.GetWeight();
            // Zero weight is treated as no weight, which leaves both weight cells empty.
            if (val == 0)
                val = null;
            return val;
        }
    }
 
}
