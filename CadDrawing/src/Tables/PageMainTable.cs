/*
 * Title block for a drawing page. Precreate sets six rows of 300 and eleven columns.
 * UpdateTableInner, run by Table.UpdateTable, places texts from the project options and textured
 * images at positions worked out from the row heights and column widths. It adds no cells.
 * Entities added to DrawingEntity reach the page through CreateEntity, while those gathered in a
 * separate group go to six of the page's extra entity layers. The logo texture is loaded once, in
 * the static constructor.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using Drawing.Entities;
using CadDrawing.Tables;
using WW.Cad.Model.Entities;
using CadDrawing.DrawingPages;

using System.Drawing;

namespace CadDrawing.Tables
{
    public partial class PageMainTable:Table
    {
        /// <summary>
        /// Shared by every instance and set before the class is first used.
        /// </summary>
        static EntitiyTexture2d logo;
        protected override void Precreate()
        {
            List<Row> rep = new List<Row>();
        for(int i=0;i<6;i++)
        rep.Add(new Row() { Height=300});

        List<Column> copy = new List<Column>();
            // Widths are differences of successive boundary positions 0, 800, 2027 … 11741, each
            // then scaled by 0.65 and rounded. Example: column 1 is 2027 - 800 = 1227, which
            // becomes 798.
            copy.Add(new Column() { Width = 800 });
            copy.Add(new Column() { Width = 2027 - 800 });
            copy.Add(new Column() { Width = 3678 - 2027 });
            copy.Add(new Column() { Width = 4228 - 3678 });
            copy.Add(new Column() { Width = 5246 - 4228 });
            copy.Add(new Column() { Width = 6082 - 5246 });
            copy.Add(new Column() { Width = 6628 - 6082 });
            copy.Add(new Column() { Width = 7855 - 6628 });
            copy.Add(new Column() { Width = 9076 - 7855 });
            copy.Add(new Column() { Width = 10698 - 9076 });
            copy.Add(new Column() { Width = 11741 - 10698 });
            foreach (var item in copy)
                item.Width = (int)Math.Round(item.Width * 0.65);
        columns = copy;
        rows = rep;
              

        }
        protected override void UpdateTableInner()
        {


            // Debug.WriteLine writes only in debug builds.
            System.Diagnostics.Debug.WriteLine("Tablepagestart");



            // Every entity uses the origin's z, which Calculateorigin and PlaceOnPage set to 0.
            int z = TableOrigin.z;



            // Options come through MainDrawing's page while later lines read Page directly, so
            // both must be set.
            Options opt = MainDrawing.Page.Project.Options;

            // opt.sheepr, a space, then the assembly mark and page number with no separator
            // between them. The text is trimmed and drawn rotated a quarter turn at the middle of
            // column 0 in row 0.
            var sr = opt.sheepr + " " + Page.Project.AssemblyMark + Page.Number;


            DrawingEntity.Entities.Add(new TextCadem(sr.Trim(), new Vector3d(TableOrigin.x + columns[0].Width / 2, (TableOrigin.y + TableOrigin.y + rows[0].Height) / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.rotationAroundZ(Math.PI / 2), 50, new System.Drawing.Font("Tahoma", 30, GraphicsUnit.Millimeter)));
            EntitiyTexture2d exdsdr = new EntitiyTexture2d(CadDrawing.Properties.Resources.rp);

            var typeb = Page.Project.PageOptionData.TitleBlockTypeName;
            // RagaSection and DefaultFirst title blocks put the rp resource image over column 1 of
            // row 0; other types use the project's LogoImage.
            if(typeb== TitleBlockTypeName.RagaSection || typeb == TitleBlockTypeName.DefaultFirst)
                DrawingEntity.Entities.Add(GeometryTesselator.Tesselate(new Surface(new Vector3d(TableOrigin.x + columns[0].Width, TableOrigin.y, z), new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width, TableOrigin.y + rows[0].Height, z)), false, false, exdsdr, 1, 1, 1, 1));
            else
            {

                // A null LogoImage is replaced by an empty string before loading.
                var eqww = new EntitiyTexture2d(Page.Project.PageOptionData.LogoImage is null ? @"":Page.Project.PageOptionData.LogoImage);

                var hh = eqww.BitmapHeight;
                var ww = eqww.BitmapWidth;
                // The logo spans from one to three column-0 widths right of the origin and starts
                // halfway up row 0.
                double x0 = TableOrigin.x + columns[0].Width*1, y0 = TableOrigin.y + rows[0].Height/2, x10 = TableOrigin.x + columns[0].Width*3;

                // Top edge: the bitmap's width over its height times half the span, added to y0.
                // It is then lowered by the page height times 0.4 on page 1, or times 1/7 on other
                // pages. Example: column 0 at 520 units (span 1040) and a 200 × 100 bitmap give y0
                // + 1040 minus that share of the page height.
                double y10 = (double)ww * (x10 - x0) / (2 * hh) + y0 - Page.Rectangle.Height * (Page.Number != 1 ? 1/7.0: 0.4);

                DrawingEntity.Entities.Add(GeometryTesselator.Tesselate(
                    new Surface(new Vector3d(x0,y0,z) , new Vector3d(x10,y10,z)) ,
                    false,false, eqww,1,1,1,1));
            }

            // Entities in this group go only to the extra layers at the end, not to DrawingEntity,
            // so CreateEntity does not hand them to the page.
            var exventity = new EntityGroup();


            // Customer name at the left edge of column 1, halfway up row 0.
            exventity.Entities.Add(new TextCadem(opt.custommer, new Vector3d(TableOrigin.x + columns[0].Width, (TableOrigin.y + TableOrigin.y + rows[0].Height) / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            // The logo field fills column 2 of row 1.
            exventity.Entities.Add(GeometryTesselator.Tesselate(new Surface(new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width, TableOrigin.y + rows[0].Height, z), new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width + columns[2].Width, TableOrigin.y + rows[0].Height + rows[1].Height, z)), false, false, logo, 1, 1, 1, 1));
            // Row 1 texts: the engineer name centred across columns 0 to 2, then a Lead Engineer
            // label with the page's Kateboknt over column 1, and the ID number over column 2.
            exventity.Entities.Add(new TextCadem(opt.EngineerName, new Vector3d(TableOrigin.x + (columns[0].Width + columns[1].Width + columns[2].Width) / 2, (TableOrigin.y + rows[0].Height + TableOrigin.y + rows[0].Height + rows[1].Height) / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem("Lead Engineer" + "           " + MainDrawing.Page.Kateboknt, new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width / 2, (TableOrigin.y + rows[0].Height + TableOrigin.y + rows[0].Height + rows[1].Height) / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));
            exventity.Entities.Add(new TextCadem(opt.IDNumber, new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width + columns[2].Width / 2, (TableOrigin.y + rows[0].Height + TableOrigin.y + rows[0].Height + rows[1].Height) / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 8, new System.Drawing.Font("Arial", 7, GraphicsUnit.Millimeter)));

            // Row 0 texts: the account name over column 1 and the project name over column 2.
            exventity.Entities.Add(new TextCadem(opt.AccountName, new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width / 2, TableOrigin.y + rows[0].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem(opt.projectname, new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width + columns[2].Width / 2, TableOrigin.y + rows[0].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            // From here, x positions are built from the widths of columns 10, 9, 8 and 7 in that
            // order, and y is the middle of row 1.
            exventity.Entities.Add(new TextCadem(opt.projectno + "        " + Page.Project.AssemblyMark, new Vector3d(TableOrigin.x + +columns[10].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem(opt.date, new Vector3d(TableOrigin.x + +columns[10].Width + columns[9].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem(opt.projectname, new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Arial", 12, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem("Steel Details" + "    " + (int)SampleOption.Morganperformance + "      " + Page.Project.AssemblyMark + "      " + "Sheet" + "     " + Page.Number, new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2 + columns[7].Width, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Arial", 9, GraphicsUnit.Millimeter)));


            exventity.Entities.Add(new TextCadem(opt.Name + "    " + opt.engDate, new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width / 2, TableOrigin.y + rows[0].Height / 2 + rows[1].Height, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));


            // The corner image alternates by page: resource first on odd page numbers and _2 on
            // even ones. It is 500 units wide over the upper half of row 0.
            exventity.Entities.Add(GeometryTesselator.Tesselate(new Surface(new Vector3d(TableOrigin.x + columns[0].Width + rows[0].Height + columns[10].Width, TableOrigin.y + rows[0].Height / 2, z), new Vector3d(TableOrigin.x + columns[0].Width + columns[10].Width + rows[0].Height + 500, TableOrigin.y + rows[0].Height, z)), false, false, new EntitiyTexture2d((Page.Number % 2 == 1 ? CadDrawing.Properties.Resources.first : CadDrawing.Properties.Resources._2)), 1, 1, 1, 1));

            // Pages whose zero rectangle is wider than 800 and that have a RagaSection title block
            // get three fixed texts in DrawingEntity. All others get the detail name and a view
            // description in the group.
            if (Page != null && Page.ZeroRectangle.Width > 800 && Page.Project.PageOptionData.TitleBlockTypeName == TitleBlockTypeName.RagaSection)
            {
                DrawingEntity.Entities.Add(new TextCadem("Main Beam To Main Column Connection", new Vector3d(TableOrigin.x + +columns[10].Width + columns[9].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));
                DrawingEntity.Entities.Add(new TextCadem("Main Bay 1 Line 5 To 6", new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));
                DrawingEntity.Entities.Add(new TextCadem("Level +5500", new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2 + columns[7].Width, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));
            }
            else
            {


                exventity.Entities.Add(new TextCadem(opt.detailname, new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));
                // The cast to DrawingPlan throws InvalidCastException for another drawing type.
                // The text is the drawing name, then ' in Plan ' or ' in Elevation ' by its Mode,
                // then a zone suffix when a zone is set.
                exventity.Entities.Add(new TextCadem(MainDrawing.Identity.Name + (((DrawingPlan)MainDrawing).Mode == Mode.Plan ? " in Plan " : " in Elevation ") + (Page.Project.PageOptionData.Zone == null ? "" : "-" + " Zone '" + Page.Project.PageOptionData.Zone + "'"), new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2 + columns[7].Width, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 10, new System.Drawing.Font("Arial", 8, GraphicsUnit.Millimeter)));

            }


            // iright goes further along the same positions in row 1, with a 14 mm font.
            exventity.Entities.Add(new TextCadem(iright, new Vector3d(TableOrigin.x + +columns[10].Width / 2 + columns[9].Width + columns[8].Width / 2 + columns[7].Width + columns[6].Width + columns[5].Width, TableOrigin.y + rows[0].Height + rows[1].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 9, new System.Drawing.Font("Arial", 14, GraphicsUnit.Millimeter)));

            // Row 2 labels: Modified over column 0, Design over column 3 and Submission over
            // column 4.
            exventity.Entities.Add(new TextCadem("Modified", new Vector3d(TableOrigin.x + columns[0].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height + rows[2].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Sans Serrif", 9, GraphicsUnit.Millimeter)));

            exventity.Entities.Add(new TextCadem("Design", new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width + columns[2].Width + columns[3].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height + rows[2].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Sans Serrif", 9, GraphicsUnit.Millimeter)));
            exventity.Entities.Add(new TextCadem("Submission", new Vector3d(TableOrigin.x + columns[0].Width + columns[1].Width + columns[2].Width + columns[3].Width + columns[4].Width / 2, TableOrigin.y + rows[0].Height + rows[1].Height + rows[2].Height / 2, z), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, 7, new System.Drawing.Font("Sans Serrif", 9, GraphicsUnit.Millimeter)));

            // The same group is added to each of the six layers.
            Page.ExtraEntityPages[EntityLayerType.AssemblyFixed].AddRange(exventity);
            Page.ExtraEntityPages[EntityLayerType.FixedForSpecialConnection].AddRange(exventity);
            Page.ExtraEntityPages[EntityLayerType.SpecialConnectionFree].AddRange(exventity);
            Page.ExtraEntityPages[EntityLayerType.FCM].AddRange(exventity);
            Page.ExtraEntityPages[EntityLayerType.FrePclane].AddRange(exventity);
            Page.ExtraEntityPages[EntityLayerType.PCLane].AddRange(exventity);

        }

        /// <summary>
        /// Runs once, before the first instance or static member use, so every title block shares
        /// one logo texture.
        /// </summary>
        static PageMainTable()
        {
            logo = new EntitiyTexture2d(CadDrawing.Properties.Resources.logo);
        }

    }
}
