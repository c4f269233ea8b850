/*
 * One table cell: its row, column, spans, text settings and value. DrawCell draws it from the
 * parent table's row heights, column widths and origin. An EntitiyTexture2d value gives a textured
 * quad with a rotated text, and a string gives a closed outline with an aligned text. Any other
 * value, null included, gives no entities. ParentTable must be set first, which Table.AddCell
 * does.
 */
using System;
using System.Linq;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics.Drawing.Entities;
namespace CadDrawing.Tables
{
    public class Cell
    {
        Table parenttable;
        int row;
        int column;
        int textheight;
        int rowspan;
        int columnspan;
        object value;
        int valuetextalingofset;

        HorizontalAling valuehoraling;
        VerticalAling valueVeraling;
        public bool IsDrawTopBorder , IsDrawBottomBorder , IsDrawLeftBorder , IsDrawRightBorder ;

        /// <summary>
        /// Spans stay 0 here; AddCell raises them to 1.
        /// </summary>
        public Cell(int row,int col)
        {
            Row = row;
            Column = col;
        }
        public Cell(int row, int col,int rowspan,int columnspan)
        {
            Row = row;
            Column = col;
            this.RowSpan = rowspan;
            ColumnSpan = columnspan;
        }
        private void InitalCell()
        {
            if (ValueHorizontalAling == null)
            {

                Value = @"3MW";
                ValueHorizontalAling = HorizontalAling.Center;
                ValueVerticalAling = VerticalAling.Bottom;
                TextHeight = 10;
                RowSpan = 1;
                ColumnSpan = 1;

            }
        }
        public Table ParentTable { get => parenttable; set => parenttable = value; }
        public int Row { get => row; set => row = value; }
        public int Column { get => column; set => column = value; }
        public int TextHeight { get => textheight; set => textheight = value; }
        public int RowSpan { get => rowspan; set => rowspan = value; }
        public int ColumnSpan { get => columnspan; set => columnspan = value; }
        public object Value { get => value; set => this.value = value; }
        public int ValueTextAlingOfset { get => valuetextalingofset; set => valuetextalingofset = value; }
        public HorizontalAling ValueHorizontalAling { get => valuehoraling; set => valuehoraling = value; }
        public VerticalAling ValueVerticalAling { get => valueVeraling; set => valueVeraling = value; }

        public Entity [] DrawCell()
        {
            // Rows below this one stack up from the origin: start is the sum of the heights of
            // rows 0 to Row - 1, and the cell's height is its own row's height times rowspan.
            // Example: rows of 300, Row 2, rowspan 2 and origin y 100 give y 700 and end 1300.
            var start= ParentTable.rows.Take(Row).Sum(r => r.Height);
            int end = start + ParentTable.rows[Row].Height*rowspan + ParentTable.TableOrigin.y;

            // Columns follow the same rule across, using column widths and origin x.
            int startcolumn = ParentTable.columns.Take(Column).Sum(c => c.Width);
            int endcolumn = startcolumn+ParentTable.columns[Column].Width*columnspan + ParentTable.TableOrigin.x;

            int y = start + +ParentTable.TableOrigin.y;
            int x = startcolumn + ParentTable.TableOrigin.x;

            if (Value is EntitiyTexture2d)
                return DrawImageCell(x,endcolumn,y,end, (EntitiyTexture2d)Value);
            if (Value is string)
                return DrawCellString(x, endcolumn, y, end);

            return new Entity[0];


        }
        /// <summary>
        /// The quad's corners run (x, y), (endcolumn, y), (endcolumn, end), (x, end), tinted white.
        /// The text is turned a quarter turn (3.14 / 2) about Z and shifted by (0, end + 2).
        /// </summary>
        Entity[] DrawImageCell(double x,double endcolumn, double y, double end,EntitiyTexture2d image)
        {
            var es = new ZENTEZO.Graphics.Drawing.Entities.TextureEntities.TexturedQuad(new Vector3f((float)x, (float)y, 0), new Vector3f((float)endcolumn, (float)y, 0), new Vector3f((float)endcolumn, (float)end, 0), new Vector3f((float)x, (float)end, 0), Color.White, image);
            TextCadem writetext = new TextCadem( WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Left, WW.Math.Transformation.identity);
            Vector3d charecterstart = new Vector3d(0, end + 2, 0);
            foreach (var val in Value.ToString())
            {
                writetext = new TextCadem(WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Left, WW.Math.Transformation.rotationAroundZ(3.14 / 2.0).createShiftTransformation(new Vector3d(0, end + 2, 0)));
                writetext.Text = val.ToString();
                writetext.Height = TextHeight;
                writetext.TextColor = KnownColor.Black;
                charecterstart.y += 6;
            }
            return new Entity[] { es, writetext };
        }
        Entity [] DrawCellString(double x, double endcolumn, double y, double end)
        {


            
            // Closed outline: five points with the first repeated, at z = 1.
            var e = new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(new[] { new Vector3d(x, y, 1), new Vector3d(endcolumn, y, 1), new Vector3d(endcolumn, end, 1), new Vector3d(x, end, 1), new Vector3d(x, y, 1) }) { EntitType = EntityType.polygonline };

            // The anchor comes from the alignments and ValueTextAlingOfset; an alignment outside
            // the three cases leaves that coordinate at 0. Example: x 0, endcolumn 1000 and offset
            // 50 give x 950 for Right and 500 for Center.
            Vector3d noe = new Vector3d(0, 0, 0);
            if (ValueHorizontalAling == HorizontalAling.Left)
                noe.x = x + ValueTextAlingOfset;
            else if (ValueHorizontalAling == HorizontalAling.Center)
                noe.x = (x + endcolumn) / 2;
            else if (ValueHorizontalAling == HorizontalAling.Right)
                noe.x = (endcolumn) - ValueTextAlingOfset;

            if (ValueVerticalAling == VerticalAling.Top)
                noe.y = (end) - ValueTextAlingOfset;
            else if (ValueVerticalAling == VerticalAling.Center)
                noe.y = (end + y) / 2;
            else if (ValueVerticalAling == VerticalAling.Bottom)
                noe.y = (y) + ValueTextAlingOfset;

            Entity en;

            // The anchor is on the text baseline, the font is Times New Roman at TextHeight
            // millimetres, and the text is made unselectable.
            en = new TextCadem(Value.ToString(), noe, WW.Drawing.VerticalAlignmentStyle.Baseline, ValueHorizontalAling == HorizontalAling.Left ? WW.Drawing.HorizontalAlignmentStyle.Left : ValueHorizontalAling == HorizontalAling.Right ? WW.Drawing.HorizontalAlignmentStyle.Right : WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, TextHeight, new System.Drawing.Font("Times new roman", TextHeight, GraphicsUnit.Millimeter));
            en.IsSelectable = false;
            return new Entity[] { e,en };
        }
    }
}
