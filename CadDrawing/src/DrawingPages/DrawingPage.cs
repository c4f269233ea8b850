using CadDrawing.CadEntities;
using CoreApi;
using CoreApi.HiddenLine;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingPages
{
    /// <summary>
    /// Class that represent A page.has drawings
    /// </summary>
    public class DrawingPage : EntitiesContainer, IDrawableObject, ISelectable, IPageDrawing, ICadObjectcs, IDragableObject
    {
        public bool isdelete;
        PageName name;
        List<DrawingPage> subpageslist;
        DrawingPage parentPage;
        DrawingType pagetype;
        WPFDraw attacheddrawer;
        EntityGroup drawgrup;
        System.Drawing.Color bordercolor;
        DateTime createtime;
        PageSize size;
        Ofset pagemargin;
        /// <summary>
        /// This public field is separate from PageMargin; setting one never changes the other.
        /// </summary>
        public Ofset PagePadding;
        List<PageElement> drawings;
        public bool IsCalculateMultithread;
        bool isselcted;
        bool isselectedmanuel;
        PageStatus pagestatus;
        Vector2d origin;
        /// <summary>
        /// The number of the page among the pages made together.
        /// </summary>
        public int Number = 1;

        public DrawingPage(DrawingType pagetype)
        {
            this.pagetype = pagetype;
            InitializePage();
        }
        /// <summary>
        /// Both results start at zero, so a page with no elements, or with only smaller or negative
        /// sizes, reports 0 by 0.
        /// </summary>
        public void GetMaxSizeElement(out double maxwidrth, out double maxheight)
        {
             maxheight=0; maxwidrth=0;
            foreach (var item in this.PageElements)
            {
                // Elements with no MaxWidth or MaxHeight are skipped for that dimension only.
                if (item.MaxWidth != null)
                    if (maxwidrth < item.MaxWidth)
                    {
                        maxwidrth = item.MaxWidth.Value;
                      
                    }
                if (item.MaxHeight != null)
                    if (maxheight < item.MaxHeight)
                    {
                        maxheight = item.MaxHeight.Value;
                        
                    }
            }
        }
        /// <summary>
        /// True when another drawing of the same part is already on this page or its subpages.
        /// Parts are matched by both ID and Name, and both drawings must be groupable. The instance
        /// passed in is never counted as a match with itself.
        /// </summary>
        public bool ExistDrawing(IDrawingPart part)
        {
            // Drawings of one part, or of one assembly, by their naming source.
            return GetAllDrawing().Any(d => d.Namingitem == part || (d is PartDrawing pd && pd.Part == part));
        }

       public DrawingPage(DrawingType pagetype,object namingsource) : this(pagetype)
        {
            name.NameSource = namingsource;
            if (namingsource != null)
                name.Name = namingsource.ToString();
        }
        void InitializePage()
        {
            name = new PageName(this);
            subpageslist = new List<DrawingPage>();
            drawings = new List<PageElement>();
            drawgrup = new EntityGroup();
            size = new PageSize(DrawingPages.PageType.A3) { ParentPage = this };
            pagemargin = new Ofset(10);
            PagePadding = new Ofset(5);
            createtime = DateTime.Now;
            bordercolor = System.Drawing.Color.Black;
            pagestatus = PageStatus.Update;
        }
        /// <summary>
        /// The name of this page
        /// </summary>
        public PageName Name { get => name; set => name = value; }

        /// <summary>
        /// This is set on its own; AddSubPages and RemoveSubPages do not change it.
        /// </summary>
        public bool IsSubPage { get; set; }
        /// <summary>
        /// The constructor used for preview pages of model name is considered to be null
        /// </summary>
        protected virtual void previewconstructor()
        {
            InitializePage();
            name.NameSource = null;
        }
        /// <summary>
        /// Add new pages to the subpages
        /// </summary>
        /// <param name="subpages"></param>
        public void AddSubPages(params DrawingPage[] subpages)
        {
            
            // Null entries and pages already in the list are skipped, so adding the same page
            // twice keeps one entry. Each added page gets this page as its ParentPage.
            foreach (var subpage in subpages)
            {
                if (subpage == null) continue;
                if (subpageslist.Contains(subpage))
                 continue;
                subpage.ParentPage = this;
                subpageslist.Add(subpage);
                
            }
        }
        /// <summary>
        /// Remove Subpage
        /// </summary>
        /// <param name="subpages"></param>
        public void RemoveSubPages(params DrawingPage[] subpages)
        {
            // Pages that are not in the list are ignored and keep their ParentPage.
            foreach (var subpage in subpages)
            {
                if (subpage == null) continue;
                if (!subpageslist.Contains(subpage))
                    continue;
                subpage.ParentPage = null;
                subpageslist.Remove(subpage);

            }
        }
        /// <summary>
        /// Parent of this page. Null if this page is top most parent
        /// </summary>
        public DrawingPage ParentPage { get => parentPage; set => parentPage = value; }

        /// <summary>
        /// A list of subpages
        /// </summary>
        public DrawingPage[] SubPages { get => subpageslist.ToArray(); }

        /// <summary>
        /// Type of this page such as as a,b,c,d,e,secor view or plan viee
        /// </summary>
        public DrawingType PageType { get => pagetype; set => pagetype = value; }
        /// <summary>
        /// Gets all parent objects of thihs drawing in a treeview
        /// </summary>
        /// <returns></returns>
        public object[] GetDrawingPrentObjects()
        {
            return GetAllDrawing().Select(d => d.Namingitem).Where(o => o != null).Distinct().ToArray();
        }

        public override string ToString()
        {
            return name.ToString();
        }

        /// <summary>
        /// Delegate used for drawing events
        /// </summary>
        /// <param name="sender"></param>
        public delegate void DrawingPageDelegate(DrawingPage sender);
        /// <summary>
        /// A Drawing part added eveent for this page
        /// </summary>
        public event DrawingPageDelegate DrawingAddedEvent;
        /// <summary>
        /// A Drawing part removed eveent for this page
        /// </summary>
        public event DrawingPageDelegate DrawingRemovedEvent;
        /// <summary>
        /// A drawing part moved event for this page
        /// </summary>
        public event DrawingPageDelegate DrawingChanged;
        /// <summary>
        ///  A drawing part moving event triggered before the move for this page
        /// </summary>
        public event DrawingPageDelegate DrawingChanging;


        #region drawingadd events
        internal void OnDrawingPartPreviewAdded(params PageElement[] drawing)
        {
            DrawingChanging?.Invoke(this);
        }
        internal void OnDrawingPartAdded(params PageElement[] drawing)
        {
            DrawingAddedEvent?.Invoke(this);
        }
        internal void OnDrawingPartPreviewRemoved(params PageElement[] drawing)
        {
            DrawingChanging?.Invoke(this);
        }
        internal void OnDrawingPartRemoved(params PageElement[] drawing)
        {
            DrawingRemovedEvent?.Invoke(this);
        }

        /// <summary>
        /// Tells the page's listeners that its drawings changed.
        /// </summary>
        public void FireDrawingChanged()
        {
            DrawingChanged?.Invoke(this);
        }
        #endregion
        /// <summary>
        /// Find Page element in this page the pageelement that the point is on
        /// </summary>
        /// <param name="location"></param>
        /// <param name="Isscreencord"></param>
        /// <returns></returns>
        public PageElement FindPageElement(Vector2d location, bool Isscreencord)
        {

            foreach (var item in drawings)
            {
                var o = item.Origin;
                if (location.x >= o.x && location.x <= o.x + item.Width && location.y >= o.y && location.y <= o.y + item.Height)
                    return item;
            }
            foreach (var sub in subpageslist)
            {
                var found = sub.FindPageElement(location, false);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Represent the Drawer that has attached to this page for rendering all objects in this page
        /// </summary>
        public virtual WPFDraw AttachedDrawer
        {
            get
            {
                return attacheddrawer;
            }

            set
            {
                attacheddrawer = value;
            }
        }
        /// <summary>
        /// Thee entityD group Created for this page. All drawers renders this entity group
        /// </summary>
        public EntityGroup DrawingEntity
        {
            get { return drawgrup; }
        }

        /// <summary>
        /// the color of the border for this page
        /// </summary>
        public System.Drawing.Color BorderColor
        {
            get
            {
                return bordercolor;
            }

            set
            {
                bordercolor = value;
            }
        }

        public DateTime CreateTime
        {
            get
            {
                return createtime;
            }

            set
            {
                createtime = value;
            }
        }

        public Vector2d Origin
        {
            get
            {
                return origin;
            }

            set
            {
                origin = value;
            }
        }
        /// <summary>
        /// Get the mostTop parent of this page. Returns this page if it does not have a parent
        /// </summary>
        /// <returns></returns>
        public DrawingPage GetTopMostPage()
        {
            // The parent chain must not loop back on itself, or this recursion never ends.
            if (ParentPage == null)
                return this;


            return ParentPage.GetTopMostPage();
        }
        /// <summary>
        /// Gets the total origin calculated from the topmost parent
        ///
        /// </summary>
        /// <returns></returns>
        public Vector2d GetTotalOrigin()
        {
            var topmost = GetTopMostPage();
            //calculate unremovable offset

            Vector2d origin = new Vector2d();

            // Starts from this page's own right and bottom offsets scaled by 1.5. For example,
            // rightoffset 10 and Bottomoffset 4 give (15, 6).
            origin.x += size.rightoffset * 1.5d;
            origin.y += size.Bottomoffset * 1.5d;


            // A topmost page, or a page whose direct parent is the topmost page, only gets its own
            // offset.
            if(topmost!=this)
            {
                var lastparent = this.ParentPage;
                // The loop steps up before subtracting. The direct parent and the topmost page are
                // therefore never subtracted, only the ancestors between them. For the chain this,
                // A, B, topmost, only B's offset is removed.
                while (lastparent!=topmost)
                {
                  
                    // Get the parent of the current parent
                    lastparent = lastparent.ParentPage;
                    if (lastparent == topmost)
                    {
                        break;
                    }
                    // Get the ofset of this parent

                    origin.x -= lastparent.size.rightoffset * 1.5d;
                    origin.y -= lastparent.size.Bottomoffset * 1.5d;
                }
            }


            return origin;
        }

        /// <summary>
        /// size of this page
        /// </summary>
        public PageSize Size { get => size; set => size = value; }
        /// <summary>
        /// Gets or sets the padding from page bound
        /// </summary>
        public Ofset PageMargin { get => pagemargin; set => pagemargin = value; }



        public void CreateEntity()
        {
            Createpage();
            foreach (var item in drawings)
            {
                item.CreateEntity();
                if (item.DrawingEntity != null)
                    foreach (var e in item.DrawingEntity.Entities)
                        drawgrup.AddEntity(e);
            }
        }

        void IDragableObject.DraggingEnd(object sender, System.EventArgs e)
        {
            UpdatePage(false);
        }

        void IDragableObject.EntityDragEvent(object Sender, Drawing.DragEventArgs e)
        {
            Origin = new Vector2d(e.Ray.Origin.x, e.Ray.Origin.y);
        }

        /// <summary>
        /// Represent all thing being drawn in this page
        /// </summary>
        public PageElement[] PageElements { get => drawings.ToArray(); }

        /// <summary>
        /// The drawings on this page (not its tables or texts).
        /// </summary>
        public DrawingBase[] Drawings => drawings.OfType<DrawingBase>().ToArray();

        /// <summary>
        /// Add a pageelement(drawing) to this page
        /// </summary>
        /// <param name="drawing"></param>
        public void AddDrawings(params PageElement[] drawing)
        {
            OnDrawingPartPreviewAdded(drawing);
            foreach (var item in drawing)
            {
                if (item == null || drawings.Contains(item))
                    continue;
                item.ParentPage = this;
                drawings.Add(item);
                if (item is DrawingBase added)
                    Access_To_DesignSpace.AddDrawingsEvent(added);
            }
            OnDrawingPartAdded(drawing);
        }
        /// <summary>
        /// Remove a pageelement(drawing) to this page
        /// </summary>
        /// <param name="drawing"></param>
        public void RemoveDrawings(params PageElement[] drawing)
        {
            OnDrawingPartPreviewRemoved(drawing);
            foreach (var item in drawing)
                if (drawings.Remove(item))
                    item.ParentPage = null;
            OnDrawingPartRemoved(drawing);


        }

        /// <summary>
        /// the fastest way to update drawing part (such as after change drawing view. adding tables) Updating drawing part this way does not update the page size nad drawings orginals
        /// </summary>
        /// <param name="drawing"></param>
        public void UpdatePageDrawing(PageElement drawing)
        {
            drawing.CreateEntity();
            DrawingChanged?.Invoke(this);
        }
        /// <summary>
        /// Gets all EntityDrawingParts in this page
        /// </summary>
        /// <returns></returns>
        public DrawingBase[] GetAllDrawing()
        {
            // When subpages exist, only their drawings are collected, recursively. This page's own
            // drawings list is then not included.
            if (subpageslist == null || subpageslist.Count == 0)
                return this.drawings.OfType<DrawingBase>().ToArray();

            List<object> list2 = new List<object>();
            foreach (var item in this.subpageslist)
            {
                list2.AddRange(item.GetAllDrawing());
            }
            return list2.OfType<DrawingBase>().ToArray();
        }
        /// <summary>
        /// Gets all subpages
        /// </summary>
        /// <returns></returns>
        public DrawingPage[] GetAllSubPageList()
        {

            // Returns the direct subpages first. Then each subpage's own descendants are appended
            // in list order, so the result is breadth-first at the top level and depth-first below
            // it.
            if (SubPageisNull())
            {
                return new DrawingPage[] { };
            }
            var array = (DrawingPage[])this.subpageslist.ToArray().Clone();

            foreach (DrawingPage item in this.subpageslist)
            {
                // Null entries stay in the result but are not searched for further subpages.
                if (item != null && !item.SubPageisNull())
                {

                    array = array.Concat<DrawingPage>(item.GetAllSubPageList()).ToArray();
                }
            }
            return array;


        }
        /// <summary>
        /// Creates the entitiy basb d on this page size and used as background for all subpages FrameEntity. also creates all layers for this page
        /// </summary>
        public void Createpage()
        {
            // The border of the page, inside its margin.
            drawgrup = new EntityGroup();
            double w = size.Width, h = size.Height;
            var border = new[] { new Vector3d(pagemargin.Left, pagemargin.Bottom, 0), new Vector3d(w - pagemargin.Right, pagemargin.Bottom, 0),
                new Vector3d(w - pagemargin.Right, h - pagemargin.Top, 0), new Vector3d(pagemargin.Left, h - pagemargin.Top, 0), new Vector3d(pagemargin.Left, pagemargin.Bottom, 0) };
            drawgrup.AddEntity(new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(border) { EntitType = EntityType.polygonline, Color = bordercolor });
        }

        /// <summary>
        /// Forces this page to update. and fires reuqupate action for all subpags and drawers attached to this page
        /// </summary>
        public void UpdatePage(bool autoarrange)
        {
            foreach (var sub in subpageslist)
                UpdateSubPage(sub, autoarrange);
            if (autoarrange)
                AutoArrangeDrawings(true);
            CreateEntity();

            DrawingChanged?.Invoke(this);
        }


        void UpdateSubPage(DrawingPage page, bool autoarrange)
        {
            page.UpdatePage(autoarrange);
        }

        /// <summary>
        /// Arange all the drawings in this page. and adjust the main drawing location in the page if it is the main drawing 
        /// </summary>
        public void AutoDetectpage()
        {
            AutoArrangeDrawings();
            FindMostLeft();
        }
        /// <summary>
        /// PArt not completly implemented. Used for finding the pagesize that needed for all subpages and its all drawingsparts
        /// </summary>
        /// <param name="refreshdrawiing"></param>
        public void AutoArrangeDrawings(bool refreshdrawiing = false)
        {
            // The drawings and tables are packed on the page inside its margins: tables to the
            // bottom right, drawings from the top left.
            if (refreshdrawiing)
                foreach (var item in drawings.OfType<DrawingBase>())
                    item.UpdateDrawingFull();
            double left = pagemargin.Left + PagePadding.Left, bottom = pagemargin.Bottom + PagePadding.Bottom;
            double right = size.Width - pagemargin.Right - PagePadding.Right, top = size.Height - pagemargin.Top - PagePadding.Top;
            foreach (var table in Tables)
            {
                table.PlaceOnPage(right - table.GetWidth() * CadDrawing.Tables.Table.TableScale, bottom);
                bottom += table.GetHeight() * CadDrawing.Tables.Table.TableScale + PagePadding.Bottom;
            }
            var rects = drawings.Select(d => new DrawingPacking.Rectangle(0, 0, (int)Math.Ceiling(d.Width) + PagePadding.GetTotalHorizontalOfset(), (int)Math.Ceiling(d.Height) + PagePadding.GetTotalVerticalOfset())).ToArray();
            var positioner = new DrawingPacking.Positioner(rects, (int)(right - left), (int)(top - bottom));
            positioner.Calculate();
            for (int i = 0; i < drawings.Count; i++)
            {
                var d = drawings[i];
                // The packer's y runs down from the top.
                var place = new Vector2d(left + rects[i].X + PagePadding.Left, top - rects[i].Y - rects[i].Height + PagePadding.Bottom);
                d.OfsetToPage = place - new Vector2d(d.minx, d.miny) * d.Scale;
            }
        }
        void FindMostLeft()
        {
            // The drawings are moved left together, to the page's left margin.
            if (drawings.Count == 0)
                return;
            double shift = drawings.Min(d => d.Origin.x) - (pagemargin.Left + PagePadding.Left);
            foreach (var d in drawings)
                d.OfsetToPage -= new Vector2d(shift, 0);
        }
        /// <summary>
        /// Selects this page in the drawing
        /// </summary>
        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
            isselcted = true;
        }

        /// <summary>
        /// Desele this drawingpart
        /// </summary>
        void ISelectable.DeSelectEntity()
        {
            isselcted = false;
        }


        /// <summary>
        /// These are explicit interface members, so selection state is only reachable through an
        /// ISelectable reference.
        /// </summary>
        bool ISelectable.Selected { get => isselcted; set => isselcted = value; }
        bool ISelectable.IsManuelSelected { get => isselectedmanuel; set => isselectedmanuel = value; }
        object ISelectable.SelectedTag
        {
            get
            {
                return this;
            }
        }
public   void SaveDxf()
        {
            SaveDxf("D:\\Test.dxf");
        }

        /// <summary>
        /// Writes the page, its drawings, tables and subpages as a DXF file in page millimetres,
        /// with the drawings' layers and line types.
        /// </summary>
        public void SaveDxf(string filepath)
        {
            var doc = new DxfModel();
            doc.LineTypes.AddRange(DxfExport.DxfExportBase.GetLineTypes());
            doc.Layers.AddRange(DxfExport.DxfExportBase.GetLayers());
            SaveDxfinner(doc, this, 1);
            WW.Cad.IO.DxfWriter.Write(filepath, doc);
        }


        public void SaveDxfinner(DxfModel doc,DrawingPage page,double scale)
        {
            // The page's border, then what is on it: drawings, tables, texts and lines, then its
            // subpages placed at their origins.
            var border = new DxfPolyline2D(true,
                new Vector2d(page.PageMargin.Left, page.PageMargin.Bottom) * scale, new Vector2d(page.Size.Width - page.PageMargin.Right, page.PageMargin.Bottom) * scale,
                new Vector2d(page.Size.Width - page.PageMargin.Right, page.Size.Height - page.PageMargin.Top) * scale, new Vector2d(page.PageMargin.Left, page.Size.Height - page.PageMargin.Top) * scale)
            { Layer = DxfExport.DxfExportBase.LayerMark };
            doc.Entities.Add(border);
            foreach (var item in page.PageElements)
                item.SaveDxf(doc, scale);
            foreach (var table in page.Tables)
                table.SaveDxf(doc, scale);
            foreach (var item in page.CadEntities)
                item.SaveDxf(doc, scale);
            foreach (var sub in page.SubPages)
            {
                int start = doc.Entities.Count;
                SaveDxfinner(doc, sub, scale);
                var shift = new Vector3d(sub.Origin.x, sub.Origin.y, 0) * scale;
                for (int i = start; i < doc.Entities.Count; i++)
                    DxfExport.DxfExportBase.TransformDxfEntity(doc.Entities[i], p => p + shift, 1);
            }
        }



        /// <summary>
        /// If the parent page file has been modified the Page status property is set to PageStatus.TemplateChanged
        /// the flag should be turned off with this new page has been generted
        /// </summary>
        public PageStatus PageStatus { get => pagestatus; set => pagestatus = value; }

        bool SubPageisNull()
        {
            return subpageslist == null || subpageslist.Count == 0;
        }

        void IPageDrawing.ElementChanged()
        {
            pagestatus = PageStatus.PartModify;
            DrawingChanged?.Invoke(this);
        }
    }
}
