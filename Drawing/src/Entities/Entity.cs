using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Gl4;
using OpenTK.Graphics.OpenGL4;
using System.Windows.Controls;
using System.Security.Cryptography;

using WW.Cad.Model.Entities;
using Drawing;
using Drawing.Entities;
using DragEventArgs = Drawing.DragEventArgs;



namespace ZENTEZO.Graphics.Drawing.Entities
{
    /// <summary>
    /// Temel çizilebilir nesnelerden türetiliyor.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class Entity : BaseDrawableObject
    {
        #region delegateevents

        public delegate void MouseClickDelegate(MouseButtonEventArgs e);

        public event MouseClickDelegate MouseClickEvent;

        #endregion


        public bool IsImmutableBuffer = false;

        public int BuferGroup = 0;


        public bool IsCreatableDxf = true;

        public bool AutoEdgeColor = false;


        public DragMode DragMode = DragMode.Default;


        protected Color? colortag = null;
        protected Color? edgecolortag = null;

        SelectMode selectmode = SelectMode.None;
        public bool PickFirst = false;

        /// <summary>
        /// The containers holding this entity's GPU slots; colour and visibility updates go through
        /// AttechedContainer.
        /// </summary>
        public List<EntityContainer> attechedcontainers = new List<EntityContainer>();

        bool isshowtopsurface;
        bool isshottopedge = false;

        public bool ShadeTwoSide = false;

        public bool PlaneClipEnable = false;

        bool isuseforzoomfit = true;
        bool enablealpha = false;

        /// <summary>
        /// Alpha sıralamasında ilk çizilen en öndekilerdir.yani önbellek daha ileri alınır. byte tipine sığmalı
        /// </summary>
        public int AlphaPriority = 0;

        protected bool p_enableshodaw = true;
        private object last_grou_obje;

        public IDragableObject DragObje;

        /// <summary>
        /// Eğer bu özellik true ise gölge çözümlemesinde UpDateCalculationBuferPos()  metodu boundingsearh dışındaki sınırlamalara karşı çalaşmaz.
        /// </summary>
        public bool UseShadowSphereCalculation = false;

        public bool Visible = true;

        public bool IsSelectable;

        EntityDrawingMode drawmode = EntityDrawingMode.Automatic;

        EntityProjectionMode projectionmode = EntityProjectionMode.Normal;

        public PickMode PickMode = PickMode.NormalSide;

        #region Privates
        internal abstract VertexFloatBuffer GetAllVertexBuffer();
        #endregion

        #region Publics

        /// <summary>
        /// Nesneyi hangi formatada çizileceğini tanımlıyoruz .
        /// </summary>
        public virtual EntityType EntitType { get => entittype; set => entittype = value; }

        EntityType entittype;
       
        

        public abstract int[] GetEdgeIndex();

        internal void UpdateMyProjectionInfo(MatrixDG view, MatrixDG projection, MatrixDG world, ZENTEZO.Graphics.RectangleF view_port)
        {
        }

        public virtual void SetEdgeBufer(int[] edgeindex) { }

        public virtual void SetRichLine()
        {
        }

        protected void UpdateObjeBuferColor(Color renk, WPFDraw wpfdraw)
        {
            GetAllVertexBuffer()?.UpdateColor(this.AttechedContainer, renk);
        }

        protected void UpdateObjeBuferColorEdgeLine(Color renk, WPFDraw wpfdraw)
        {
            GetAllVertexBuffer()?.UpdateColorEdgeLine(this.AttechedContainer, renk);

        }

        public virtual Entity CreateCopyEntity()
        {
            return null;
        }

        /// <summary>
        /// Fareyle tıklandığına tetikleniyor.
        /// </summary>
        public void RaiseMouseClickEvent()
        {
        }

        /// <summary>
        /// Nesnenin üzeirnde yazı çizilebilmesi için kullanılacak. 
        /// </summary>
        public virtual void Draw3dText()
        {
        }

        public DxfEntity[] CreateDxfObject(WW.Cad.Model.DxfModel model, double scale)
        {
            return CreateDxfObjectInner(model, scale);
        }

        protected virtual DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model, double scale = 1)
        {

            return null;
        }

        public virtual float? IsIntersecEntity(PickInfo info,out TriangleIntersectUvData triangledata,MatrixDG? ofset)
        {
            triangledata = null;
            return null;
        }

        internal bool DragStart(DragEventArgs e)
        {
            return true;
        }

        internal void MouseButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
         
        }

        public SelectMode SelectMode => this.selectmode;

        /// <summary>
        /// Saves the current colours in colortag and edgecolortag before applying the selection
        /// colour, so UnSelect can put them back. Nothing is applied when the top entity is hidden.
        /// </summary>
        public virtual void Select(Color? color, Color? edgecolor, SelectMode mode = SelectMode.Selected)
        {
            // Nothing is done and the select mode is left unchanged when the top entity is hidden.
            if (IsShowTopEntity == false) return;

            if (color != null)
            {
                colortag = GetColor();
                UpdateObjeBuferColor((Color)color, WPF.DrawVtk);
            }

            if (edgecolor != null)
            {
                edgecolortag = GetEdgeColor();
                UpdateObjeBuferColorEdgeLine((Color)edgecolor, WPF.DrawVtk);
            }

            selectmode = mode;
        }


        public virtual void UpdateBufer(Entity ent)
        {

        }
        /// <summary>
        /// Re-pushes colours only for channels not currently overridden by a selection, meaning those
        /// without a saved tag.
        /// </summary>
        public void UpdateColorsBufer(WPFDraw wpf)
        {
            if (this.edgecolortag == null)
                UpdateObjeBuferColorEdgeLine(this.GetEdgeColor(), wpf);
            if (this.colortag == null)
                UpdateObjeBuferColor(this.GetColor(), wpf);
        }

        public void UpdateColorsBufer()
        {
            if (this.edgecolortag == null)
                UpdateObjeBuferColorEdgeLine(this.GetEdgeColor(), WPF.DrawVtk);
            if (this.colortag == null)
                UpdateObjeBuferColor(this.GetColor(), WPF.DrawVtk);
        }

        /// <summary>
        /// Restores the saved colours and clears the tags; a second call does nothing to the
        /// buffer.
        /// </summary>
        public virtual void UnSelect()
        {

            if (edgecolortag != null)
            {
                UpdateObjeBuferColorEdgeLine((Color)this.edgecolortag, WPF.DrawVtk);
                edgecolortag = null;
            }

            if (colortag != null)
            {
                UpdateObjeBuferColor((Color)this.colortag, WPF.DrawVtk);
                colortag = null;
            }

            selectmode = SelectMode.None;
        }


        public Entity()
        {
        }

        /// <summary>
        /// Objeyi çevreleyen sınırın hesaplandığı metot.Entity Transform işlemlerinden sonra çağrılmalı. 
        /// RegenarateList metodundan önce çağrılmalı
        /// </summary>
        public void CalculateBoundingSphere()
        {
            setboundsphere();
        }

        /// <summary>
        /// Objeyi çevreleyen sınırın hesaplandığı metot.Entity Transform işlemlerinden sonra çağrılmalı. 
        /// RegenarateList metodundan önce çağrılmalı
        /// </summary>
        protected internal virtual void setboundsphere()
        {


        }

        public virtual void ApplyTransform(MatrixG TransformMatrix)
        {
        }




        /// <summary>
        /// Üçgenler çizilmesin mi?
        /// </summary>
        public bool IsShowTopEntity
        {
            get { return isshowtopsurface; }
            set
            {
                // The early return skips work on an unchanged value; setting this does not touch
                // the GPU buffer.
                if (value == isshowtopsurface) return;

                isshowtopsurface = value;
            }
        }

        public virtual void AddEntities(Entity ent,bool copyprojectinfo)
        {
            if (copyprojectinfo) copyentityprojectinfo(ent);
        }



        protected void copyentityprojectinfo(Entity ent)
        {
          


        }

        /// <summary>
        /// Visibility reaches the GPU only through this call; setting Visible alone changes nothing
        /// drawn.
        /// </summary>
        private void UpdateObjeBuferVisibilty()
        {
            GetAllVertexBuffer()?.UpdateVisiblty(this.AttechedContainer, Visible, IsShowTopEdge);
        }




        /// <summary>
        /// Kenarlar çizilmesin mi?
        /// </summary>
        public bool IsShowTopEdge
        {
            get { return isshottopedge; }
            set
            {
                if (value == isshottopedge) return;

                isshottopedge = value;
            }
        }

        /// <summary>
        /// Üçlenenlerin yönünü tersine çevirmek için
        /// </summary>
        public virtual void InvertTriangleCircle()
        {
        }


        /// <summary>
        /// Zoomfitte kullanılsın mı?
        /// </summary>
        public bool IsUseForZoomFit
        {
            get { return isuseforzoomfit; }
            set { isuseforzoomfit = value; }
        }

        /// <summary>
        /// Bu entitiyi saran üçgenleri üretir. Nesne static değilse  RegenarateList() fonksiyonundan sonra çağırılmalı.
        /// </summary>
        protected internal virtual void CreateList(EntityContainer container)
        {
        }


        /// <summary>
        /// Objeyin herhangi bir noktasından tetiklenebilmesi için dış taraftan bir çok pickray çevreleyen sınırın içindeki vertexleri geçmesi sağlanıyor.
        /// </summary>
        public virtual Vector3f[] Points => null;


        public Vector3f[] RectangleInTestPoint => null;


        /// <summary>
        /// Bu entitiyi saran üçgenleri yeniden üretir nesne static değilse lste üzerinde yapılan ilem olduğunda 
        /// RegenarateList metodundan önce çağırlmalı tüm objelerin testi için geçerlidir
        /// </summary>
        public void RegenarateList()
        {
        }

        public float? IsIntersecBoundingSphere(ref Ray pickray)
        {
            return null;
        }


        /// <summary>
        /// Gizli çizgilerin çizilmesini sağlar.
        /// </summary>
        public virtual void DrawHiddenLine(Program Displaylist)
        {

        }


     

        /// <summary>
        /// Çizgilerin çizilmesini sağlar.
        /// </summary>
        public virtual void DrawWireframe(Program Displaylist)
        {

        }


        /// <summary>
        /// Objenin şeffaflığı aktif olup olmadığını belli ediyor.
        /// </summary>
        public bool EnableAlpha { get => enablealpha; set => enablealpha = value; }

        /// <summary>
        /// Nesnenin gölgesi olup olmayacağını belli ediyor.
        /// </summary>
        public bool EnableShadow { get => p_enableshodaw; set => p_enableshodaw = value; }


        object obje;
        public object Tag { get => obje; set => obje = value; }
        public object Tag2 { get => last_grou_obje; set => last_grou_obje = value; }

        public virtual void ClearBufer()
        {


        }

        public virtual void SetColor(Color renk)
        {


        }

        public virtual int[] GetTriangleIndex()
        {
            return null;
        }

        public virtual Vector3f[] GetNormalBufer()
        {
            return null;
        }

        /// <summary>
        /// Vertex verisini setler.dxf den okuma sırasında yazılmıştır. Entitiye uygun güncelleme yapılmalı
        /// </summary>
        /// <param name="vertexs"></param>
        public virtual void SetVertexBuffer(Vector3f[] vertexs)
        {


        }

        /// <summary>
        /// Normal verisini setler.dxf den okuma sırasında yazılmıştır.
        /// </summary>
        /// <param name="normals"></param>
        public virtual void SetNormalBuffer(Vector3f[] normals)
        {


        }

        public virtual Color GetColor()
        {
            return Color.White;
        }

        public virtual void SetEdgeColor(Color renk)
        {

        }

        public Color GetDrawingColor()
        {
            return Color.White;
        }

        public Color GetEdgeDrawingColor()
        {
            return Color.White;
        }

        public virtual Color GetEdgeColor()
        {
            return Color.White;
        }


        public EntityDrawingMode DrawingMode { get => drawmode; set => drawmode = value; }
        
        public EntityProjectionMode ProjectionMode { get => projectionmode; set => projectionmode = value; }



        #endregion

        

    }
}
