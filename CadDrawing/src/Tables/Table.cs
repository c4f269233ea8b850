/*
 * Abstract base for tables placed on a drawing page. The constructors call Precreate, where a
 * subclass sets rows and columns, and the packer's rectangle or PlaceOnPage fixes TableOrigin.
 * UpdateTable clears the cells and lets the subclass fill them through UpdateTableInner. It then
 * draws every cell into the drawing group and hands that group's entities to the page. SaveDxf
 * exports the same entities scaled to page millimetres.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace CadDrawing.Tables
{
    public abstract class Table:DrawingPacking.ArrangableElement,IDrawableObject,ISelectable
    {
        public bool IsEnable;
        DrawingPages.DrawingPage page;
        TableAlingVertical vertaling;
        TableAlingHorizontal horaling;



        /// <summary>
        /// Null until a subclass's Precreate sets them; GetWidth, GetHeight and AddCell read them.
        /// </summary>
        public List<Row> rows;
        public List<Column> columns;

        /// <summary>
        /// Cells of the current update; UpdateTable empties the list before each rebuild.
        /// </summary>
        protected List<Cell> cellslist;
        /// <summary>
        /// Page millimetres per table unit: a row of 300 is 5 mm high.
        /// </summary>
        public const double TableScale = 1 / 60.0;
        /// <summary>
        /// The table's lower left corner, in table units from the page's origin.
        /// </summary>
        public (int x, int y, int z) TableOrigin;
        protected EntityGroup drawing;

        public Table(DrawingPages.DrawingPage page)
        {
            this.page = page;
            cellslist = new List<Cell>();
            drawing = new EntityGroup();

            // Virtual call from the constructor: the override runs before the subclass's own
            // constructor body.
            Precreate();



        }
        public Table(DrawingPages.DrawingPage page,TableAlingVertical veraling,TableAlingHorizontal horaling)
        {
            this.page = page;
            cellslist = new List<Cell>();
            drawing = new EntityGroup();

            vertaling = veraling;
            this.horaling = horaling;

            Precreate();



        }

        protected virtual void Precreate()
        {

        }
        public DrawingPages.DrawingPage Page { get => page; set => page = value; }
        public TableAlingVertical VerticalAling { get => vertaling; set => vertaling = value; }
        public TableAlingHorizontal HorizontalAling { get => horaling; set => horaling = value; }

        /// <summary>
        /// A null rectangle leaves TableOrigin as it was. Example: a rectangle at (10, 20)
        /// millimetres gives the origin (600, 1200, 0).
        /// </summary>
        public void Calculateorigin( )
        {
            // Where the table is placed by the packer, in table units.
            if (rectangle != null)
                TableOrigin = ((int)System.Math.Round(rectangle.X / TableScale), (int)System.Math.Round(rectangle.Y / TableScale), 0);
        }

        /// <summary>
        /// Puts the table's lower left corner at the page point (millimetres) and draws it there.
        /// </summary>
        public void PlaceOnPage(double x, double y)
        {
            // Size is rounded up to whole millimetres: 12610 units wide and 1500 high become 211 ×
            // 25.
            rectangle = new DrawingPacking.Rectangle((int)System.Math.Round(x), (int)System.Math.Round(y), (int)System.Math.Ceiling(GetWidth() * TableScale), (int)System.Math.Ceiling(GetHeight() * TableScale));
            TableOrigin = ((int)System.Math.Round(x / TableScale), (int)System.Math.Round(y / TableScale), 0);
            UpdateTable();
        }

        /// <summary>
        /// The table's lines and texts on the page, on the mark layer.
        /// </summary>
        public void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            foreach (var entity in drawing.Entities)
            {
                var dxf = entity.CreateDxfObject(document, 1);
                if (dxf == null)
                    continue;
                foreach (var e in dxf)
                {
                    // Points are multiplied by TableScale × scale, so a 300-unit row at scale 1 is
                    // 5 units in the file.
                    DxfExport.DxfExportBase.TransformDxfEntity(e, p => p * (TableScale * scale), TableScale * scale);
                    e.Layer = DxfExport.DxfExportBase.LayerMark;
                    document.Entities.Add(e);
                }
            }
        }
        
        public void UpdateTable()
        {

            // Entities and cells are cleared before UpdateTableInner, so entities that subclasses
            // add to DrawingEntity and cells they add to cellslist are kept by the steps that
            // follow.
            isselected = false;

            drawing.Entities = new Entity[0];
            cellslist.Clear();
            UpdateTableInner();
            // Cells are drawn only after UpdateTableInner has added them all, so their positions
            // use the final rows and columns.
            EntityGroup en = new EntityGroup();
            foreach (var cell in cellslist)
                foreach (var drawing in cell.DrawCell())
            en.AddEntity(drawing);


            foreach (var x in en.Entities)
                drawing.AddEntity(x);
         
            CreateEntity();




        }
        protected abstract void UpdateTableInner();



        public int GetWidth()
        {
            int val=0;
            foreach (Column column in columns)
                val += column.Width;
            return val;
        }
        public int GetHeight()
        {
            int val = 0;
            foreach (Row row in rows)
                val += row.Height;
            return val;
        }



        /// <summary>
        /// New rows and columns start with a height or width of 0.
        /// </summary>
        public void AddRow()
        {
            rows.Add(new Row());
        }
        public void AddColumn()
        {
            columns.Add(new Column());
        }
        public void AddColumn(int count)
        {
            for (int i = 0; i < count; i++)
                AddColumn();
        }
        /// <summary>
        /// Duplicates are found by row and column alone, so overlapping spans go undetected. A
        /// duplicate throws after the earlier cells of the same call were already added.
        /// </summary>
        public void AddCell(params Cell[] cells)
        {
            foreach (var item in cells)
                if (cellslist.Find(k => (k.Row == item.Row && k.Column == item.Column)) == null)
                {
                    // A cell without its own text settings gets half its row's height, centred,
                    // and covers one row and column at least.
                    item.ParentTable = this;
                    if (item.TextHeight == 0)
                    {
                        // Example: a row of 300 gives a text height of 150. Row must index an
                        // existing row here.
                        item.TextHeight = rows[item.Row].Height / 2;
                        item.ValueHorizontalAling = ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.HorizontalAling.Center;
                        item.ValueVerticalAling = ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.VerticalAling.Center;
                    }
                    if (item.RowSpan == 0) item.RowSpan = 1;
                    if (item.ColumnSpan == 0) item.ColumnSpan = 1;
                    cellslist.Add(item);
                }
                else
                    throw new System.Exception("This cell already added");
        }
        public void CreateEntity()
        {
            // The cells' entities are the table's drawing; they are shown from the page's group.
            if (page != null && drawing.Entities.Length > 0)
                foreach (var e in drawing.Entities)
                    page.DrawingEntity?.AddEntity(e);
        }
        public EntityGroup DrawingEntity { 
         get {
                return drawing;
              
            }
        }
        /// <summary>
        /// Selecting and deselecting draw nothing; only the Selected and IsManuelSelected flags are
        /// stored.
        /// </summary>
        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
        }

        void ISelectable.DeSelectEntity()
        {
           
        }

        bool isselected;

        bool ISelectable.Selected { get => isselected;
            set => isselected =value; }

        bool ismanuelselected;

        bool ISelectable.IsManuelSelected { get => ismanuelselected;
            set => ismanuelselected = value; }

        /// <summary>
        /// The tag is the drawing group's entity array at the time it is read.
        /// </summary>
        object ISelectable.SelectedTag { get => drawing.Entities; }
    }

}
