/*
 * Builds connection-detail blocks from the main drawing's columns and beams. Key points come from
 * main-column ends and beam centroids, sorted by x. For each point, the beams named after its
 * coordinates have their connection workspaces drawn side by side from a start point. Each
 * placement is recorded in the parent drawing's BoltPositionSaved list. The point then gets a
 * white square, a Section or Elevation label, two spanning cells and a short line. Points returned
 * while drawing are appended to the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ZENTEZO.Graphics;
using Drawing.Entities;


using ZENTEZO.Structures;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL;
namespace CadDrawing.Tables
{
    public partial class PartAssemblyInTable : Table
    {

        
        protected override void UpdateTableInner()
        {
            List<Vector3d> vct = new List<Vector3d>();


            System.Diagnostics.Debug.WriteLine("Tablestart");

            int z = TableOrigin.z;


            // Key points: the end of each main column not connected at its start, ordered by
            // UniqeKeyForNamed and then by end height.
            foreach (var plane in MainDrawing.DrawingPlanes)
                foreach (var col in plane.MainColumns.OrderBy(qw => qw.Geometry.UniqeKeyForNamed).Where(qcdd => !qcdd.IsConnectedFromStartOrEnd.Item1).Convert(o => (o.Geometry.Start, o.Geometry.End)).OrderBy(k => k.Item2.z))
                    vct.Add(col.Item2);
            foreach (var over in MainDrawing.OverlayedPlanes)
                foreach (var part in over.BeamParts().OrderBy(q => q.Identity.Name))
                {
                    // Each overlayed beam contributes the centroid of its extended helper points.
                    var points = part.GetExtendedHelperFromMdl(0).Points.Convert(mkew => new Vector3d(mkew.x,mkew.y,mkew.z)).ToList();
                    vct.Add(new Vector3d(points.Average(elemen => elemen.x), points.Average(elemen => elemen.y), points.Average(elemen => elemen.z)));
                }


            vct.Sort((a, b) => a.x.CompareTo(b.x));

            // SpecialFooting mode narrows the spacing between workspaces from 1300 to 700 and
            // moves the start point.
            bool isconnectedrotate = MainDrawing.Mode == Mode.SpecialFooting;

            long distguildwidth = isconnectedrotate ? 700 : 1300;
            long chamferscalefacor = 5;
            // With a row 0 of 300, cen.x is origin x + 700 in SpecialFooting mode (5000 / 5 is
            // 1000 in integer division) and origin x - 150 otherwise. cen sits on top of row 0,
            // one unit above the table's z.
            Vector3d cen = new Vector3d(isconnectedrotate ? TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor : TableOrigin.x - rows[0].Height/2, TableOrigin.y + rows[0].Height, z + 1);
            if (MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved == null)
                MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved = new List<KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>>>();


            // Iterates a snapshot because vct grows inside the loop; points with y or z equal to 0
            // are skipped.
            foreach (var vc in vct.ToList())
                if (vc.y != 0 && vc.z != 0)
                {

                    // Beams are found by name from the point's coordinates as text. A point (5, 2,
                    // 3) looks for 3.2 and 2.3, and for 5 when either exists. Only BeamParts of
                    // BantType Normal are kept.
                    var listpart = MainDrawing.RealParts().Where(kkk => kkk.Identity.Name == vc.z.ToString() + "." + vc.y.ToString()).ToList();
                    var listpart1 = MainDrawing.RealParts().Where(kkk => kkk.Identity.Name == vc.y.ToString() + "." + vc.z.ToString()).ToList();


                    listpart.AddRange(listpart1);




                    if (listpart.Count > 0)
                    {
                        var firstpart = MainDrawing.RealParts().Where(kkk => kkk.Identity.Name == vc.x.ToString()).ToList();
                        if (firstpart.Count > 0)
                            listpart.AddRange(firstpart);
                        listpart = listpart.FindAll(kkkth => kkkth is BeamPart).Convert(purer => purer as BeamPart).Where(ndd=>ndd.BantType==BantType.Normal).Select(nbn => (BasePart)nbn).ToList();
                    }


                    if (listpart.Count > 0)
                    {
                         // Names sort by string comparison, so the workspace order follows the
                         // names.
                         listpart.Sort((a, b) => a.Identity.Name.CompareTo(b.Identity.Name));
                        int count = 0;
                        foreach (BasePart bp in listpart)

                        {



                            if (bp is ConnectedPoint)
                            {

                                ((ConnectedPoint)bp).Convert((DetailBase sdfgg, bool ok, int number) =>
                                {
                                    List<PartGeometryInfo> zcvzv = new List<PartGeometryInfo>();
                                    System.Windows.Shapes.Shape[] zvsd = new System.Windows.Shapes.Shape [0];

                                    // Each ':'-separated piece of bp.Mark is looked up among the
                                    // detail's secondary parts: by name in SpecialFooting mode, by
                                    // mark or name otherwise. A mark with no ':' always computes a
                                    // workspace. A found part computes one unless the previous
                                    // workspace's part list already holds its mark or name. The
                                    // last computed shapes and parts are the ones drawn.
                                    foreach (var yuu in bp.Mark.Split(':'))
                                    {
                                        var sdfgd = sdfgg.SecondaryParts.Find(rtw => (MainDrawing.DisplaySetting.ParentDrawing.Mode == Mode.SpecialFooting ? rtw.Identity.Name == yuu : rtw.Mark == yuu || rtw.Identity.Name == yuu));
                                        if (yuu == bp.Mark || sdfgd != null && !zcvzv.Exists(qewr => ((BeamPart)qewr.Part).Mark == sdfgd.Mark  || qewr.Part.Identity.Name==sdfgd.Identity.Name))
                                        {

                                            var workspace = MainDrawing.GetShapesOfWorkSpace(bp as ConnectedPoint, MainDrawing.WorkingPoints(BarRemoveType.AllBar), out zcvzv, isconnectedrotate,false);

                                            vct.AddRange(workspace.Item2);
                                            zvsd = workspace.Item1;
                                        }
                                    }
                                    if(DrawStart())
                                    MainDrawing.DrawWorkSpaceForPart(bp as ConnectedPoint, cen,  isconnectedrotate,sdfgg.MarkNumber, zcvzv, zvsd);


                                    // When number is not -1 and ok is true, the detail is recorded
                                    // at cen + X × (MarkNumber + MarkStartNumber) × spacing;
                                    // MarkNumber 2, MarkStartNumber 1 and spacing 1300 give cen +
                                    // 3900. It is appended unless an entry with that mode and
                                    // position and the flag true already exists.
                                    if (number != -1 && ok)
                                    {
                                        KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>> valueplcu = new KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>>(MainDrawing.DisplaySetting.ParentDrawing.Mode, new KeyValuePair<Vector3d, (bool, BoltViewOption)>(cen + Vector3d.X * (sdfgg.MarkNumber + sdfgg.MarkStartNumber) * distguildwidth, (true, BoltViewOption.NoAuto)));


                                        if (MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Exists(qq => qq.Key == valueplcu.Key && qq.Value.Key == valueplcu.Value.Key && qq.Value.Value.Item1))
                                        {
                                            var io = MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Find(qq => qq.Key == valueplcu.Key && qq.Value.Key == valueplcu.Value.Key && qq.Value.Value.Item1);
                                            valueplcu = new KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>>(valueplcu.Key, new KeyValuePair<Vector3d, (bool, BoltViewOption)>(valueplcu.Value.Key, (valueplcu.Value.Value.Item1, io.Value.Value.Item2)));
                                        }
                                        else
                                            MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Add(valueplcu);
                                    }
                                }
                                );

                            }
                            else
                            {
                                // Other parts are drawn with the running count in place of a
                                // detail mark number.
                                var drw = MainDrawing.GetShapesOfWorkSpace(bp as ConnectedPoint, MainDrawing.WorkingPoints(BarRemoveType.AllBar), out var cvzv, isconnectedrotate,false);
                                if(DrawStart())
                                MainDrawing.DrawWorkSpaceForPart(bp as ConnectedPoint, cen,  isconnectedrotate,count, cvzv, drw.Item1);
                                vct.AddRange(drw.Item2);
                            }

                            // Each part's placement is cen + X × (points in vct sharing vc's x and
                            // y, plus count) × spacing. vc itself is in vct, so when no other
                            // point shares them, the first part sits one spacing right of cen. It
                            // is appended unless an entry with the same mode and position is
                            // already there.
                            KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>> view = new KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>>(MainDrawing.DisplaySetting.ParentDrawing.Mode, new KeyValuePair<Vector3d, (bool, BoltViewOption)>(cen + Vector3d.X *(vct.FindAll(valuero=>vc.x==valuero.x&& vc.y == valuero.y).Count+count) * distguildwidth, (false, BoltViewOption.NoAuto)));


                            if (MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Exists(qq => qq.Key == view.Key && qq.Value.Key == view.Value.Key))
                            {
                                var io = MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Find(qq => qq.Key == view.Key && qq.Value.Key == view.Value.Key);
                                view = new KeyValuePair<Mode, KeyValuePair<Vector3d, (bool, BoltViewOption)>>(view.Key, new KeyValuePair<Vector3d, (bool, BoltViewOption)>(view.Value.Key, (view.Value.Value.Item1, io.Value.Value.Item2)));
                            }
                            else
                                MainDrawing.DisplaySetting.ParentDrawing.BoltPositionSaved.Add(view);


                            count++;
                        }

                        // A 500 × 500 square per point, stepped 1300 per unit of z. With cen.x at
                        // origin - 150 and z = 2, it runs from origin x + 1750 to origin x + 2250,
                        // above row 0.
                        var part = new RectanglePart(new Line(new Vector3d((isconnectedrotate ? (TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor) : (TableOrigin.x - rows[0].Height / 2)) - 700 + (vc.z) * 1300, TableOrigin.y + rows[0].Height, z), new Vector3d((isconnectedrotate ? (TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor) : (TableOrigin.x - rows[0].Height / 2)) - 200 + (vc.z) * 1300, TableOrigin.y + rows[0].Height + 500, z)), 15);
                        // Integer division: 3 parts give (1 + 3) / 2 + 1 = 3 rows, and one more in
                        // SpecialFooting mode.
                        var rowspa = ((1 + count) / 2) + 1 + (MainDrawing.DisplaySetting.ParentDrawing.Mode == Mode.SpecialFooting ? 1 : 0);

                        if(DrawStart())
                        {
                        part.ShapeFill = new EntityFillStyle(System.Drawing.Color.White);
                        part.ShapeFill.ActiveSwitch = true;
                        MainDrawing.DrawingEntity.Entities.Add(part);
   
       
                            }
                        // Both cells go straight into cellslist, so AddCell's duplicate check and
                        // defaults are not applied. Their columns are the truncated z and y.
                        cellslist.Add(new Cell(CurrentRowCount, (int)vc.z, rowspa, 1) { TextHeight = 5 });

                        cellslist.Add(new Cell(CurrentRowCount, (int)vc.y, rowspa, 1) { TextHeight = 5 });



                        Entity enwer;
                        double x, y;
                        x = (isconnectedrotate ? (TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor) : (TableOrigin.x - rows[0].Height / 2)) - 500 + (vc.z) * 1300;
                        y = TableOrigin.y + rows[0].Height / 2;


                        Vector3d vv = new Vector3d(x, y, z);
                        // The letter is character z + 64, so z = 1 gives A-A and z = 3 gives C-C.
                        // Plan mode writes Section and tilts the text by -3.14 / 4; other modes
                        // write Elevation, unrotated.
                        if (MainDrawing.Mode == Mode.Plan)
                            enwer = new ArcText("Section " + (char)(vc.z + 64) + "-" + (char)(vc.z + 64), vv, 800, 900, -3.14 / 4);
                        else
                            enwer = new ArcText("Elevation " + (char)(vc.z + 64) + "-" + (char)(vc.z + 64), vv, 800, 900, 0);

                        enwer.EntityFillStyle.SolidColor = System.Drawing.Color.Black;

                        MainDrawing.DrawingEntity.Entities.Add(enwer);








                        // A short line from 40 left and 20 up to 40 right and 80 up of the
                        // square's right edge above row 0, 6 below z. It is white and not
                        // changeable.
                        Entity epp = GeometryTesselator.Tesselate(new Line(new Vector3d((isconnectedrotate ? (TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor) : (TableOrigin.x - rows[0].Height / 2)) - 200 + (vc.z) * 1300 - 40, TableOrigin.y + rows[0].Height + 20, z - 6), new Vector3d((isconnectedrotate ? (TableOrigin.x - rows[0].Height + 5000 / chamferscalefacor) : (TableOrigin.x - rows[0].Height / 2)) - 200 + (vc.z) * 1300 + 40, TableOrigin.y + rows[0].Height + 100 - 20, z - 6)), 10);
                        epp.EntityDescription = new EntityDescription() { IsChangeable = false };
                        epp.EntityFillStyle = new EntityFillStyle(System.Drawing.Color.White) { ActiveSwitch = true };
                        MainDrawing.DrawingEntity.Entities.Add(epp);






                    }
                }

        }

    }
    }
