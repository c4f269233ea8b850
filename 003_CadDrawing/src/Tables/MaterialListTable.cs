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
        /// <summary>
        /// GetSources fills this list. UpdateTableInner reads it, so GetSources must run first.
        /// </summary>
        List<PartInfo> Parts;

        /// <summary>
        /// Five rows of 300 and eleven columns.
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
            // Widths are scaled to 65% and rounded, for example 1700 → 1105 and 4500 → 2925.
            foreach (var item in copy)
                item.Width = (int)Math.Round(item.Width * 0.65);
            columns = copy;
            rows = rep;

        }
        /// <summary>
        /// Assembly parts are gathered first, then every BeamPart in the database.
        /// </summary>
        public object [] GetSources()
        {
            List<PartInfo> Parts = new List<PartInfo>();

            var part2 = Page.Project.ActiveServer.GetIdentitiesOfType(typeof(BeamPart)).Select(q => Page.Project.ActiveServer.DataBase.ReadPart(q)).ToList();

            Parts.AddRange(GetAssemblyParts(Page.Project.MainAssemblyStore.Assemblies));
            Parts.AddRange(part2.SelectMany(jk => GetPartInfos(jk)));


            // Sorted by Priority, so bolt sets (6) come last. List.Sort is not stable, so parts of
            // equal priority can change order.
            Parts.Sort((a, b) => a.Priority.CompareTo(b.Priority));

            this.Parts = Parts;

            return Parts.Select(k => k.Part).ToArray();
        }
        /// <summary>
        /// Any other source is cast to IDrawingPart, and the cast throws if the source is not one.
        /// </summary>
        PartInfo[] GetPartInfos(object source)
        {
            if (source is DrawingAssembly )
                return GetDrawingAssemblyParts(source);
            else if (source is DetailBase )
                return GetDetailParts((DetailBase)source);
            else if (source is DrawingAssembly )
                return GetAssemblyStoreParts((DrawingAssembly)source);
            else
                return new PartInfo[] { GetIDrawingPartInfo((IDrawingPart)source) };
        }
        /// <summary>
        /// Beams are left out here. GetSources adds every BeamPart from the database on its own.
        /// </summary>
        PartInfo[] GetDrawingAssemblyParts(object source)
        {
                var assemb = (DrawingAssembly)source;
                List<PartInfo> copy = new List<PartInfo>();

                foreach (var part in assemb.Parts)
                    copy.Add(GetIDrawingPartInfo(part));
                var v = copy.Where(q => !(q.Part is BeamPart)).ToArray();
                return v;
        }
        /// <summary>
        /// Secondary parts come first and the detail itself is added last.
        /// </summary>
        PartInfo[] GetDetailParts(ZENTEZO.Structures.Connections.DetailBase source)
        {
                var detail = (ZENTEZO.Structures.Connections.DetailBase)source;
                List<PartInfo> yyc = new List<PartInfo>();
                foreach (var part in detail.SecondaryParts)
                {
                    PartInfo vv = GetIDrawingPartInfo(part);

                    yyc.Add(vv);
                }
                var vfgh = GetIDrawingPartInfo(detail);
                yyc.Add(vfgh);
            return yyc.ToArray() ;
        }
        /// <summary>
        /// Collects from the project's main assembly store: assembly parts, then its parts, then
        /// its secondaries.
        /// </summary>
        PartInfo[] GetAssemblyStoreParts(ZENTEZO.Structures.Namings.DrawingAssembly assembly)
        {
            List<PartInfo> Parts = new List<PartInfo>();
            Parts.AddRange(GetAssemblyParts(Page.Project.MainAssemblyStore.Assemblies));
            foreach (var part1 in Page.Project.MainAssemblyStore.Parts)
                Parts.Add(GetIDrawingPartInfo(part1));
            foreach (var part2 in Page.Project.MainAssemblyStore.SecondariesAsArray)
                Parts.Add(GetIDrawingPartInfo(part2));
            return Parts.ToArray();
        }


        /// <summary>
        /// Matches on Identity.Name and returns the first hit. Throws when no part matches.
        /// </summary>
        PartInfo FindPartInfo(List<PartInfo> infos, ZENTEZO.Structures.Namings.IDrawingPart drawingpart)
            {
                var val = infos.Find(k => k.Part.Identity.Name == drawingpart.Identity.Name);
                if(val==null)
                throw new Exception("A part in your drawing which is not in database or model enter");
                return val;
            }
        /// <summary>
        /// This is the number of collected parts, not the number of rows already filled.
        /// </summary>
        public int CurrentRowCount { get => Parts.Count; }
        protected override void UpdateTableInner()
        {
            int count=0;
            foreach (var row in rows)
                while (count < Parts.Count && CurrentRowCount>cellslist.Count)
                {
                    var item = Parts[count];
                    double? wei = null;
                    wei = CalculateWeight(item);



                    // Column 2 spans three columns. The other cells keep span 0.
                    AddCell(new Cell[] { new Cell(CurrentRowCount, 0), new Cell(CurrentRowCount, 1), new Cell(CurrentRowCount, 2, 1, 3) ,
                    new Cell(CurrentRowCount, 3) ,
                    new Cell(CurrentRowCount, 4) 
                        
                        ,
                    new Cell(CurrentRowCount, 5) 
                    ,
                    new Cell(CurrentRowCount, 6)
                    ,
                    new Cell(CurrentRowCount, 7)
                    ,
                    new Cell(CurrentRowCount, 8)
                    ,
                    new Cell(CurrentRowCount, 9)
                    ,
                    new Cell(CurrentRowCount, 10)
                    });





                    {
                        // Cells are indexed as row × column count + column. This holds only while
                        // each row adds exactly one cell per column, in column order.
                        this.cellslist[CurrentRowCount * columns.Count + 0].Value = count.ToString();
                        // The frame prefix is added only in Plan mode with a drawing script. The
                        // cast throws if MainDrawing is not a DrawingPlan.
                        if (MainDrawing.Page.DrawingScript != null && ((DrawingPlan)MainDrawing).Mode == Mode.Plan)
                            if (item.Part is BeamPart)
                            {

                                string framname = "";
                                var dfrg = Page.DrawingScript.PartFrameNames;
                                foreach (var framname1 in dfrg.Keys)
                                    foreach (var vccd in dfrg[framname1])
                                    {
                                        // The break leaves only the inner loop, so a later frame
                                        // whose list also holds the mark replaces the name. The
                                        // name is followed by a space.
                                        if (((BeamPart)item.Part).Mark == vccd)
                                        { framname = framname1 + " "; break; }

                                    }
                                ((TextCadem)this.cellslist[CurrentRowCount * columns.Count + 0].DrawCell()[0]).Text = count.ToString() + framname;

                            }

                        this.cellslist[CurrentRowCount * columns.Count + 1].Value = item.Part.Mark + " " + item.Part.Identity.Name;
                        this.cellslist[CurrentRowCount * columns.Count + 2].Value = item.Count;
                        // The material grade is fixed text for every row.
                        this.cellslist[CurrentRowCount * columns.Count + 3].Value = "SS400";
                        // ProfileSizeRaad picks which of the profile's two size formats is shown.
                        this.cellslist[CurrentRowCount * columns.Count + 4].Value = MainDrawing.Page.ProjectParts.ProfileSizeRaad ? item.Part.Profile.Database.RaadFormat : item.Part.Profile.Database.MilimeterFormat;
                        // Weight cells are filled only in Steel and Frame modes. In other modes
                        // they are not set here.
                        if (MainDrawing.Page.Project.OpenedIn == STA.EventTypes.ProjectMode.Steel || MainDrawing.Page.Project.OpenedIn == STA.EventTypes.ProjectMode.Frame)
                        {
                            // The weight is truncated before it is multiplied by the count. For
                            // example, 12.9 with a count of 3 gives 12 and 36.
                            this.cellslist[CurrentRowCount * columns.Count + 5].Value = (wei != null ? ((int)wei).ToString() : "");
                            this.cellslist[CurrentRowCount * columns.Count + 6].Value = wei != null ? ((int)wei * item.Count).ToString() : "";
                        }
                        this.cellslist[CurrentRowCount * columns.Count + 7].Value = "";
                        this.cellslist[CurrentRowCount * columns.Count + 8].Value = "";
                        this.cellslist[CurrentRowCount * columns.Count + 9].Value = "";
                        this.cellslist[CurrentRowCount * columns.Count + 10].Value = "";
                    }
                    count++;
                }


        }


        /// <summary>
        /// A stored part weight always wins. Otherwise beams and loose bolt sets are calculated,
        /// and anything else returns null, which shows as an empty cell.
        /// </summary>
        double? CalculateWeight(PartInfo info)
        {
        
                        
                    // For a beam with no weight: area/100 × length/1000 × 7.85. For example, 2000
                    // and 6000 give 20 × 6 × 7.85 = 942.
                    double? val =  info.Part.Weight;
                    if (info.Part is BeamPart && val == null)
                        return ((((BeamPart)info.Part).Profile.SectionArea) / 100)*(((BeamPart)info.Part).BeamGeometry.Vector.Magnitude/1000)*7.85;
                




                    else if (info.Part is BoltSetPart && info.Part.MainPartID == null && val == null)
                    {

                        // Profile data is loaded from the server files on first use and then kept
                        // on the page.
                        if (MainDrawing.Page != null && MainDrawing.Page.ProjectParts == null)
                            MainDrawing.Page.ProjectParts = new ZENTEZO.Structures.Profiles.ProfilesData(Program.ExePath + Program.ServerPath + "/profilecontainer" + Program.SizesFile, Program.ExePath + Program.ServerPath + "/profilecontainer" + Program.ShapesFile, Program.ExePath + Program.ServerPath + "/profilecontainer" + Program.ShapesDirectory);


                        var rtvb = ((BoltSetPart)info.Part).BoltsDescription;
                        var vgh = MainDrawing.Page.ProjectParts.GetDatabaseByShapeName(BoltSizeNames.DPMMShapeName).GetProfileFromDatabase(rtvb.BoltSize.ToString());
                    // The calculated bolt weight for length plus extended thread is written onto
                    // the profile object returned by the database.
                    if (vgh is BoltProfile)
                        vgh.Weight = ((BoltProfile)vgh).CalculateWeightFmHb((rtvb.Length + rtvb.ExtendThreadLength));

                        
                      var vdfdfv = MainDrawing.Page.Project.ActiveServer.GetIdentitiesOfType(typeof(Fastener)).Convert(o => MainDrawing.Page.Project.ActiveServer.DataBase.ReadPart(o) as Fastener).GetArray();
                        // Takes the first fastener with an implemented part sharing the main
                        // assembly, main part or drawing assembly id. With no such fastener the
                        // result stays null.
                        var valll = vdfdfv.Find(q => q.ImplementParts.FirstOrDefault(qwee => qwee.Second.Identity.BelongsToMainAssemblyPartID == info.Part.Identity.BelongsToMainAssemblyPartID || qwee.Second.Identity.BelongsToMainPartID == info.Part.Identity.BelongsToMainPartID || qwee.Second.Identity.BelongsToDrawingAssemblyID == info.Part.Identity.BelongsToDrawingAssemblyID) != null);
                        if (valll != null)
                            return valll.LengthRange.Item2 * vgh.Weight;

                    }


            return val;
        }
    }
 
}
