/*
 * Central drawing object. It owns one typed collection per entity kind next to the generic
 * Entities list, the view transform that maps window pixels to CAD space, and mouse handlers that
 * zoom and pan by changing that transform. Loading reads a DXF only as far as the $ACADVER header,
 * sets the static DXFSaveVer from it, and then hands the still-open reader to ReadDxfBody, or the
 * file path to LoadDXFV2010. Saving writes DXF group code/value pairs with every Y negated, either
 * straight to a StreamWriter or into a preset string list joined at the end. Because DXFSaveVer is
 * static, a load changes how every drawing in the process scales and saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Genel;
using OpenTK.Graphics.OpenGL;

namespace nDrawing
{
    /// <summary>
    /// DrawingBase class represents a class which have
    /// the all needed procudere for displaying the data.
    /// Invoking the ToGraphics function and the other related functions display the data
    /// on a device like Graphics Windows Handle, Device focused control (WpfDrawingControl),
    /// Graphics Panel (DrawingControl)
    /// </summary>
    [Serializable]
    public partial class DrawingBase : DrawingFormats
    {
        public const DrwngEnts LastType = DrwngEnts.Point;//Константа - последний экземпляр DrwngEnts (Истанс Enum класса)
        public bool LockLastGraph;//Global - Блокирует отображение последнего слоя
        public System.Drawing.Image ArkaFon;//До испоьзования доступен для грзагрузки из файла поскольку Image
        [NonSerialized]
        public System.Drawing.Brush ArkaBrush;
        /// <summary>
        /// Kept as a Color. BackColor exposes it as a packed ARGB int, and ToGraphics clears the
        /// surface to it.
        /// </summary>
        private System.Drawing.Color backcolor;//Используется при записи /чтении в файл
        [NonSerialized]
        private System.Drawing.Brush backbrush;
        //Объекты содержащие инструкции для построения точек , линий, полилиний и фигур
        public Entities Entities;
        /// <summary>
        /// Typed collections kept beside Entities. Bounds, ScaleAll and Colone each handle them one
        /// by one, so a new collection kind must be added to each of those by hand.
        /// </summary>
        public Points Points;
        public Lines Lines;
        public PoliLines PoliLines;
        public Circles Circles;
        public Arcs Arcs;
        public Texts Texts;
        public Dimensions Dimensions;
        public Inserts Inserts;//Блоки (объекты вида : линии текст окружности и т.п + инструкции для построения точек влияющих обновление координат и поворот вставки и т.п)
        public Blocks Blocks;// Заготовки для построения блоков
        /// <summary>
        /// Lets the left button pan as the middle button does. OnMouseDown and OnMouseMove both
        /// read it, so it should not change in the middle of a drag.
        /// </summary>
        public bool MousePanWithLeftBut;
        private int selectpixel;
        /// <summary>
        /// Transform X and Y saved when a pan button is pressed. OnMouseMove and the three-argument
        /// SetVisibleArea set the new position from this saved value plus the drag offset, instead
        /// of adding to the previous move.
        /// </summary>
        System.Drawing.PointF LastTrn;
        System.Drawing.PointF MouseDownPointInModel;//Mouse ile sahne icinde hareket ederkennn mouse down eventinde mousedowninmodelcoordinat burada saklaniyor

        public string LastFileName = null;//Sadece en son baglanmis dosyayi kalicilastirmak icin
        public object Tag = null;

        /// <summary>
        /// Optional map from entity to a double array. Loading sets it to null before reading.
        /// Colone gives the copy its own dictionary and its own arrays.
        /// </summary>
        public Dictionary<Entity, double[]> DxfKoordZ = null;

        /// <summary>
        /// Fixed block names. Every written DIMENSION names BlokNameAr as its block, whether it is
        /// written by WriteDimension or by AppendDimension.
        /// </summary>
        public const string BlokNameOb = "_OBLIQUE";
        public const string BlokNameNone = "_NONE";
        public const string BlokNameAr = "_CLOSEDBLANK";
        public const int ColByLayer = 256;
        public const int ColByBlock = 0;
        /// <summary>
        /// Source of the collections that NewDrawing rebuilds for Texts, Dimensions, Inserts and
        /// Blocks.
        /// </summary>
        public AllEntityCollections AEC;

        /// <summary>
        /// Backing delegate for ZoomStateChanged; add and remove only combine into it. Every
        /// constructor except the one taking AllEntityCollections subscribes a handler that calls
        /// ZoomEkrana. The parameterless constructor gets its handler through the int constructor.
        /// </summary>
        zoomstatechangeddelegate bh;
        public event zoomstatechangeddelegate ZoomStateChanged
        {
            add
            {
                bh+=value;
            }
            remove
            {
                bh-=value;
            }
        }

        int circquality;
        /// <summary>
        /// Setting the property also pushes the value, cast to uint, into Circles.Cir2PolyCount.
        /// The int constructor writes circquality directly, so it does not set Cir2PolyCount. The
        /// cast of a negative value wraps to a large uint.
        /// </summary>
        public int CircQuality
        {
            get
            {
                return circquality;
            }
            set
            {
                circquality=value;
                Circles.Cir2PolyCount=(uint)value;
            }
        }
        /// <summary>
        /// ActiveLayer, ActiveTextStyle and ActiveDimStyle each keep only an index. The getter
        /// reads the list at that index, and the setter stores whatever IndexOf reports, so the
        /// active item follows its position in the list, not the object itself.
        /// </summary>
        public Layer ActiveLayer
        {
            get
            {
                return Layers[LayerIndex];
            }
            set
            {
                LayerIndex=Layers.IndexOf(value);
            }
        }
        public TextStyle ActiveTextStyle
        {
            get
            {
                return Texts.TextStyles[Texts.TextStyleIndex];
            }
            set
            {
                Texts.TextStyleIndex=Texts.TextStyles.IndexOf(value);
            }
        }
        public DimStyle ActiveDimStyle
        {
            get
            {
                return Dimensions.DimStyles[Dimensions.DimStyleIndex];
            }
            set
            {
                Dimensions.DimStyleIndex=Dimensions.DimStyles.IndexOf(value);
            }
        }


        /// <summary>
        /// The base receives CopyFrom only when StylesOnly is true; otherwise it receives null.
        /// CopyFrom(AEC) runs in both cases. With StylesOnly, driForSomeEnds is also copied and
        /// every typed collection is rebuilt from the source AEC.
        /// </summary>
        public DrawingBase(DrawingBase CopyFrom,bool StylesOnly)
            :base(StylesOnly?(DrawingFormats)CopyFrom:null)
        {
            this.CopyFrom(CopyFrom.AEC);
            if(StylesOnly)
            {
                driForSomeEnds=CopyFrom.driForSomeEnds;
                CopyCollections(CopyFrom.AEC);
            }
            ZoomStateChanged+=(p,q)=>ZoomEkrana();
        }
        /// <summary>
        /// Replaces every typed collection field with one built from the matching collection of
        /// source through its copy constructor. Unlike NewDrawing, it also replaces Entities,
        /// Points, Lines, PoliLines, Circles and Arcs.
        /// </summary>
        void CopyCollections(AllEntityCollections source)
        {
            Entities=new Entities(source.Entities,false);
            Points=new Points(source.Points);
            Lines=new Lines(source.Lines);
            PoliLines=new PoliLines(source.PoliLines);
            Circles=new Circles(source.Circles);
            Arcs=new Arcs(source.Arcs);
            Texts=new Texts(source.Texts);
            Dimensions=new Dimensions(source.Dimensions);
            Inserts=new Inserts(source.Inserts);
            Blocks=new Blocks(source.Blocks);
        }
        /// <summary>
        /// With StylesOnly, driForSomeEnds is taken from CopyFrom.Layers.baseddri and the
        /// collections are copied. Unlike the other constructors, this one does not subscribe
        /// ZoomEkrana to ZoomStateChanged.
        /// </summary>
        public DrawingBase(AllEntityCollections CopyFrom,bool StylesOnly)
            :base()
        {
            this.CopyFrom(CopyFrom);
            if(StylesOnly)
            {
                driForSomeEnds=CopyFrom.Layers.baseddri;
                CopyCollections(CopyFrom);
            }
        }
        /// <summary>
        /// The base copies the format, and InitCollections then gives this drawing fresh
        /// collections.
        /// </summary>
        public DrawingBase(DrawingFormats CopyFrom)
            :base(CopyFrom)
        {
            InitCollections();
            ZoomStateChanged+=(p,q)=>ZoomEkrana();
        }

        public DrawingBase()
            :this(1)
        {
        }

        /// <summary>
        /// driForSomeEnds is set before any collection exists: 4096 when IfGLCtlEPZoomEkrana is
        /// true, otherwise 16384. ScreenQuality goes into circquality directly and does not pass
        /// through the CircQuality setter.
        /// </summary>
        public DrawingBase(int ScreenQuality)
        {
            DrawingFormats format = this;
            if (IfGLCtlEPZoomEkrana)
                format.driForSomeEnds = 4096;
            else
                format.driForSomeEnds = 16384;
            circquality = ScreenQuality;
            InitCollections();
            ZoomStateChanged += (_, __) => ZoomEkrana();
        }

        /// <summary>
        /// Maps the window pixel (0, sHg) and the pixel (sWd, 0) into CAD space. Window Y counts
        /// down from the top, so index 0 comes from the bottom-left pixel and index 1 from the
        /// top-right pixel.
        /// </summary>
        public Vec2[] ScreenInModelCoord
        {
            get
            {
                Vec2[] list = new Vec2[2];
                list[0] = Transform.WndSpc2CadSpc(new Vec2(0.0, sHg));
                list[1] = Transform.WndSpc2CadSpc(new Vec2(sWd, 0.0));
                return list;
            }
        }

        public MatGDIold Projection
        {
            get
            {
                // A new MatGDIold is built on every read from the current window size and
                // transform, with driForSomeEnds passed negated. Changes to the returned object do
                // not reach Transform through this property.
                return new MatGDIold(sHg, sWd, Transform, -driForSomeEnds);
            }
        }
        /// <summary>
        /// Clears Entities and refills it with what LayerZero supplies, then replaces Layers and
        /// Corners and resets LayerIndex to 0. Texts, Dimensions, Inserts and Blocks are rebuilt
        /// from AEC. This method leaves Points, Lines, PoliLines, Circles and Arcs as they are. The
        /// two loaders call it before the file version is known.
        /// </summary>
        public void NewDrawing()
        {
            Entities.Clear();
            Entities.AddEntityList(LayerZero.EntitiesOnLayer());
            Entities.AddEntityList(LayerZero.Sline());
            Layers = new Layers();
            Corners = new Corners();
            LayerIndex = 0;
            Texts = new Texts(AEC);
            Dimensions = new Dimensions(AEC);
            Inserts = new Inserts(AEC);
            Blocks = new Blocks(AEC);
        }
        /// <summary>
        /// Scaling runs only when the static DXFSaveVer is DXF2000v3. DXF2000v1 and DXF2k_v0 throw
        /// FormatException, and any other value does nothing. The typed collections get the double
        /// factor, while Entities, the text, dimension and insert styles and CtrlPoints get it
        /// narrowed to float.
        /// </summary>
        public void ScaleAll(double Factor,bool ChangeDimSc)
        {
            switch (DXFSaveVer)
            {
                case SupportedDxfSave.DXF2000v3:
                    Entities.ScaleScalable((float)Factor);
                    Points.ScaleAll(Factor);
                    Lines.ScaleAll(Factor);
                    PoliLines.ScaleAll(Factor);
                    Circles.ScaleAll(Factor);
                    Arcs.ScaleAll(Factor);
                    Texts.ScaleAll(Factor);
                    Dimensions.ScaleAll(Factor, ChangeDimSc);
                    Inserts.ScaleAll(Factor);
                    Blocks.ScaleAll(Factor);
                    foreach(var value in Texts.TextStyles)
                        value.ScaleScalable((float)Factor);
                    foreach(var val in Dimensions.DimStyles)
                        val.ScaleScalable((float)Factor);
                    foreach(var val in Inserts.InsSpecials)
                        val.ScaleScalable((float)Factor);
                    foreach(var val in CtrlPoints)
                        val. ScaleScalable((float)Factor);
                    break;
                case SupportedDxfSave.DXF2000v1 :
                    throw new FormatException("Not available");
                case SupportedDxfSave.DXF2k_v0:
                    throw new FormatException("Not available");

            }
        }
        /// <summary>
        /// MemberwiseClone first copies every field by reference. Layers, Corners and each typed
        /// collection are then replaced by their Clone results, with PoliLines built through its
        /// copy constructor. The images and brushes are cloned only when set. Fields not reassigned
        /// here, such as Tag, AEC and the ZoomStateChanged delegate bh, stay shared with the
        /// original.
        /// </summary>
        public DrawingBase Colone()
        {
            DrawingBase d1 = (DrawingBase)this.MemberwiseClone();
            d1.Layers = Layers.Clone();
            d1.Corners = (Corners)Corners.Clone();
            d1.Entities = Entities.Clone();
            d1.Points = Points.Clone();
            d1.Lines = Lines.Clone();
            d1.PoliLines = new PoliLines(PoliLines);
            d1.Circles = Circles.Clone();
            d1.Arcs = Arcs.Clone();
            d1.Texts = Texts.Clone();
            d1.Blocks = Blocks.Clone();
            d1.Dimensions = Dimensions.Clone();
            d1.Inserts = Inserts.Clone();
            if(ArkaFon!=null)
            {
                d1.ArkaFon = (Image)ArkaFon.Clone();
            }
            if(backbrush!=null)
            {
                d1.backbrush = (Brush)backbrush.Clone();
            }
            if(ArkaBrush!=null)
            {
                d1.ArkaBrush = (Brush)ArkaBrush.Clone();
            }
            // The map is rebuilt with the same Entity objects as keys and a Clone of each double
            // array. A null map stays null in the copy.
            d1.DxfKoordZ = null;
            if(DxfKoordZ!=null)
            {
                d1.DxfKoordZ=new Dictionary<Entity,double[]>();
                foreach(var v4 in DxfKoordZ)
                {

                    d1.DxfKoordZ.Add(v4.Key,(double[])v4.Value.Clone());
                }
            }
            return d1;
        }


        public double FindFreeDistanceAtLeftSide(double YBut,double YTop)
        {
            return FindFreeDistanceAtLeftSide(YBut,YTop,int.MaxValue);
        }
        public double FindFreeDistanceAtLeftSide(double YBut,double YTop,int StartFrom)
        {
            return FindFreeDistanceAtLeftSide(null,YBut,YTop,StartFrom);
        }
        public double FindFreeDistanceAtLeftSide(List<Entity> SearchIn,double YBut,double YTop)
        {
            return FindFreeDistanceAtLeftSide(SearchIn,YBut,YTop,int.MaxValue);
        }
        /// <summary>
        /// Starts at 0 and keeps the smallest GrabX.X among the entities that are not Invisible, so
        /// the result is never above 0. Visible values 5, -3 and -7 give -7. A null SearchIn means
        /// the drawing's Entities. StartFrom caps the scan at that many entries from index 0, and
        /// the shorter overloads pass int.MaxValue, which means the whole list.
        /// </summary>
        public double FindFreeDistanceAtLeftSide(List<Entity> SearchIn,double YBut,double YTop,int StartFrom)
        {
            double MnX=0;
            if(SearchIn==null)
                SearchIn=Entities;
            for(int Ints2=0;Ints2<StartFrom&&Ints2<SearchIn.Count;Ints2++)
            {
                Entity EntityAt=SearchIn[Ints2];
                Vec2 ExtrmsAH=EntityAt.GrabX;
                double SidaX=ExtrmsAH.X;
                if(SidaX<MnX && EntityAt.Invisible!=true)
                    MnX=SidaX;
            }

            return MnX;
        }
        public double FindFreeDistanceAtRightSide(double YBut,double YTop)
        {
            return FindFreeDistanceAtRightSide(YBut,YTop,int.MaxValue);
        }
        public double FindFreeDistanceAtRightSide(double YBut,double YTop,int StartFrom)
        {
            return FindFreeDistanceAtRightSide(null,YBut,YTop,StartFrom);
        }
        public double FindFreeDistanceAtRightSide(List<Entity> SearchIn,double YBut,double YTop)
        {
            return FindFreeDistanceAtRightSide(SearchIn,YBut,YTop,int.MaxValue);
        }
        /// <summary>
        /// Mirrors the left-side search but keeps the largest GrabX.X. It starts from 0, so the
        /// result is never below 0: values -4, 2 and 9 give 9. The null and StartFrom rules are the
        /// same as on the left side.
        /// </summary>
        public double FindFreeDistanceAtRightSide(List<Entity> SearchIn,double YBut,double YTop,int StartFrom)
        {
            double MxX=0;
            if(SearchIn==null)
                SearchIn=Entities;
            for(int Ints2=0;Ints2<StartFrom&&Ints2<SearchIn.Count;Ints2++)
            {
                Entity EntityAt=SearchIn[Ints2];
                Vec2 ExtrmsAH=EntityAt.GrabX;
                double SidaX=ExtrmsAH.X;
                if(SidaX>MxX)
                    MxX=SidaX;
            }

            return MxX;
        }
        public double FindFreeDistanceAtTopSide(double XLeft,double XRight)
        {
            return FindFreeDistanceAtTopSide(XLeft,XRight,int.MaxValue);
        }
        public double FindFreeDistanceAtTopSide(double XLeft,double XRight,int StartFrom)
        {
            return FindFreeDistanceAtTopSide(null,XLeft,XRight,StartFrom);
        }
        public double FindFreeDistanceAtTopSide(List<Entity> SearchIn,double XLeft,double XRight)
        {
            return FindFreeDistanceAtTopSide(SearchIn,XLeft,XRight,int.MaxValue);
        }
        /// <summary>
        /// Uses GrabY.Y and keeps the smallest value among visible entities, starting from 0, so
        /// the result is never above 0: values 4, -2 and -9 give -9.
        /// </summary>
        public double FindFreeDistanceAtTopSide(List<Entity> SearchIn,double XLeft,double XRight,int StartFrom)
        {
            double MxY=0;
            if(SearchIn==null)
                SearchIn=Entities;
            for(int Ints2=0;Ints2<StartFrom&&Ints2<SearchIn.Count;Ints2++)
            {
                Entity EntityAt=SearchIn[Ints2];
                 Vec2 ExtrmsAH=EntityAt.GrabY;
                double SidaY=ExtrmsAH.Y;
                if(SidaY<MxY && EntityAt.Invisible!=true)
                    MxY=SidaY;
            }

            return MxY;
        }

        public double FindFreeDistanceAtBottomSide(double XLeft,double XRight)
        {
            return FindFreeDistanceAtBottomSide(XLeft,XRight,int.MaxValue);
        }
        public double FindFreeDistanceAtBottomSide(double XLeft,double XRight,int StartFrom)
        {
            return FindFreeDistanceAtBottomSide(null,XLeft,XRight,StartFrom);
        }
        public double FindFreeDistanceAtBottomSide(List<Entity> SearchIn,double XLeft,double XRight)
        {
            return FindFreeDistanceAtBottomSide(SearchIn,XLeft,XRight,int.MaxValue);
        }
        /// <summary>
        /// Keeps the largest GrabY.Y among visible entities, starting from 0, so the result is
        /// never below 0: values -1, 6 and 3 give 6.
        /// </summary>
        public double FindFreeDistanceAtBottomSide(List<Entity> SearchIn,double XLeft,double XRight,int StartFrom)
        {
            double MnY=0;
            if(SearchIn==null)
                SearchIn=Entities;
            for(int Ints2=0;Ints2<StartFrom&&Ints2<SearchIn.Count;Ints2++)
            {
                Entity EntityAt=SearchIn[Ints2];
                 Vec2 ExtrmsAH=EntityAt.GrabY;
                double SidaY=ExtrmsAH.Y;
                if(SidaY>MnY && EntityAt.Invisible!=true)
                    MnY=SidaY;
            }

            return MnY;
        }

        public Vec2[] Bounds
        {
            get
            {
                // Starts from the same inverted pair as AllBounds and passes it by ref through
                // each collection's AddExtremesTo in turn. With nothing drawn, the result stays at
                // (MaxValue, MaxValue) and (MinValue, MinValue). Blocks is not among the
                // collections read here.
                Vec2[] Extrms={new Vec2(double.MaxValue,double.MaxValue),new Vec2(double.MinValue,double.MinValue)};
                Entities.AddExtremesTo(ref Extrms);
                Points.AddExtremesTo(ref Extrms);
                Lines.AddExtremesTo(ref Extrms);
                PoliLines.AddExtremesTo(ref Extrms);
                Circles.AddExtremesTo(ref Extrms);
                Arcs.AddExtremesTo(ref Extrms);
                Texts.AddExtremesTo(ref Extrms);
                Dimensions.AddExtremesTo(ref Extrms);
                Inserts.AddExtremesTo(ref Extrms);
                return Extrms;
            }
        }


        /// <summary>
        /// All three overloads go through ConvertPoint. The Point and PointF forms widen to Vec2
        /// and are narrowed back to PointF, so the result is float even for integer input.
        /// </summary>
        public Vec2 Cad2Screen(Vec2 Point,bool ToScreen)
        {
            return ConvertPoint(Point,ToScreen);
        }
        public System.Drawing.PointF Cad2Screen(System.Drawing.PointF Point,bool ToScreen)
        {
            return ConvertPoint(new Vec2(Point.X,Point.Y),ToScreen).ToPointF;
        }
        public System.Drawing.PointF Cad2Screen(System.Drawing.Point Point,bool ToScreen)
        {
            return ConvertPoint(new Vec2(Point.X,Point.Y),ToScreen).ToPointF;
        }

        /// <summary>
        /// Renders the view into a temporary bitmap of the window size, then draws it 1:1 at the
        /// origin of target. The quality settings chosen for the draw stay set on target
        /// afterwards, so later drawing on target also uses nearest-neighbour and half-pixel
        /// offset.
        /// </summary>
        public void CopyVisibleArea(System.Drawing.Graphics target)
        {
            using(Bitmap tmpImage=new Bitmap(sWd,sHg))
            {
                using(Graphics g=Graphics.FromImage(tmpImage))
                {
                    SetVisibleArea(g);
                }
                target.CompositingQuality=System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                target.CompositingMode=System.Drawing.Drawing2D.CompositingMode.SourceOver;
                target.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                target.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
                target.PixelOffsetMode=PixelOffsetMode.Half;
                target.TextRenderingHint=System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                target.DrawImage(tmpImage,0,0,tmpImage.Width,tmpImage.Height);
            }
        }
        /// <summary>
        /// GL.Viewport gets a square of side Transform.Scale at the origin. Projection_Viewport is
        /// a copy of Transform, shifted by half the gap between the window and that square, with
        /// its scale halved. With sWd 800, sHg 600 and Scale 400, X moves by 200, Y moves by 500
        /// and the scale becomes 200. Bounds_Viewport then maps the square's two corners, each
        /// pulled in by the new half scale, back through the inverse matrix.
        /// </summary>
        void SetGLViewport(Graphics g)
        {
            var _Width=Transform.Scale;
            var _Height=Transform.Scale;

            GL.Viewport(0,0,(int)Transform.Scale,(int)Transform.Scale);
            Projection_Viewport=Transform.CloneIt();
            Projection_Viewport.X+=(sWd-_Width)*0.5f;
            Projection_Viewport.Y+=(sHg+_Height)*0.5f;
            Projection_Viewport.Scale*=0.5f;
            double w2=Projection_Viewport.Scale;
            float Width=(float)_Width,Height=(float)_Height;
            Bounds_Viewport=new Vec2[]{Projection_Viewport.GetInvMatrix()(Vec2.ofs(new Vec2(0,Height),-w2,-w2)),Projection_Viewport.GetInvMatrix()(Vec2.ofs(new Vec2(Width,0),-w2,-w2))};
        }
        public void HandleEvents(DrawingCtl dctl)
        {
            HandleEvents(dctl,true);
        }
        /// <summary>
        /// Always removes the three handlers before adding them, so calling this twice does not
        /// attach them twice, and passing Handle false just detaches them.
        /// </summary>
        public void HandleEvents(DrawingCtl dctl,bool Handle)
        {
            dctl.MouseWheel-=OnMouseWheel;
            dctl.MouseDown-=OnMouseDown;
            dctl.MouseMove-=OnMouseMove;
            if(Handle)
            {
                dctl.MouseWheel+=OnMouseWheel;
                dctl.MouseDown+=OnMouseDown;
                dctl.MouseMove+=OnMouseMove;
            }
        }
        private void OnMouseWheel(object sender,MouseEventArgs e)
        {
            SetVisibleArea(((DrawingCtl)sender).g,e);
        }
        private void OnMouseDown(object sender,MouseEventArgs e)
        {
            // && binds tighter than ||, so the test means a middle press, or a left press when
            // MousePanWithLeftBut is set. It saves the transform offset and the press point in
            // model space, which OnMouseMove needs as its starting point.
            if(e.Button==MouseButtons.Middle || e.Button==MouseButtons.Left && MousePanWithLeftBut)
            {
                LastTrn=new PointF(Transform.X,Transform.Y);
                MouseDownPointInModel=Transform.WndSpc2CadSpc(new Vec2(e.Location.X,e.Location.Y)).ToPointF;
            }
        }
        private void OnMouseMove(object sender,MouseEventArgs e)
        {
            // trn is the press point minus the model point now under the cursor. With the press at
            // X 50 and the cursor now mapping to 40, trn.X is 10 and Transform.X becomes the saved
            // X minus 10. The cursor is mapped through the current transform, which earlier moves
            // have already changed.
            if((e.Button==MouseButtons.Middle || e.Button==MouseButtons.Left && MousePanWithLeftBut))
            {
                Vec2 MousePointOnModel=Transform.WndSpc2CadSpc(new Vec2(e.Location.X,e.Location.Y));
                PointF trn=new PointF(MouseDownPointInModel.X-(float)MousePointOnModel.X,MouseDownPointInModel.Y-(float)MousePointOnModel.Y);
                Transform.X=LastTrn.X-trn.X;
                Transform.Y=LastTrn.Y-trn.Y;
            }
        }
        /// <summary>
        /// Applies the pan offset for a single SetVisibleArea(g) call and then puts LastTrn back,
        /// so it draws a dragged view without keeping it. LastTrn must already hold a press
        /// position.
        /// </summary>
        public void SetVisibleArea(Graphics g,MouseEventArgs e,PointF MouseDwn)
        {
            Vec2 MousePointOnModel=Transform.WndSpc2CadSpc(new Vec2(e.Location.X,e.Location.Y));
            PointF trn=new PointF(MouseDwn.X-(float)MousePointOnModel.X,MouseDwn.Y-(float)MousePointOnModel.Y);
            Transform.X=LastTrn.X-trn.X;
            Transform.Y=LastTrn.Y-trn.Y;
            SetVisibleArea(g);
            Transform.X=LastTrn.X;
            Transform.Y=LastTrn.Y;
        }
        /// <summary>
        /// FY is the wheel delta in notches, so a Delta equal to MouseWheelScrollDelta gives 1.
        /// With sWd 800, Scale 200 and FY 1, ScaleKatsayisi.X is 800/1000 = 0.8 and OranX is 1.15 ×
        /// 0.8 = 0.92, so Scale becomes 184. X is scaled about sWd/2, keeping the window centre in
        /// place: (X−400)×0.92+400. Y uses OranY, built from sHg the same way.
        /// </summary>
        public void SetVisibleArea(Graphics g,MouseEventArgs e)
        {
            PointF ScaleKatsayisi=new PointF(sWd/((float)sWd+Transform.Scale),sHg/((float)sHg+Transform.Scale));
            float FY=(float)((double)e.Delta/(double)System.Windows.Forms.SystemInformation.MouseWheelScrollDelta);
            float OranX=(FY*0.15f+1)*ScaleKatsayisi.X,OranY=(FY*0.15f+1)*ScaleKatsayisi.Y;
            Transform.Scale*=OranX;
            Transform.Y=(Transform.Y-sHg*0.5f)*OranY+(sHg*0.5f);
            Transform.X=(Transform.X-sWd*0.5f)*OranX+(sWd*0.5f);
            SetVisibleArea(g);
        }
        public void SetVisibleArea(DrawingCtl dctl)
        {
            SetVisibleArea(dctl.g);
        }
        public void SetVisibleArea(Graphics g,int ScreenWidth,int ScreenHeight)
        {
            FillDrawing(g);
        }
        /// <summary>
        /// Most SetVisibleArea overloads end by calling this one, directly or through
        /// SetVisibleArea(g), and the drawing itself happens in FillDrawing(g).
        /// </summary>
        public void SetVisibleArea(Graphics g,bool Ofset=true,bool StrechDrawing=true)
        {
            FillDrawing(g);
        }
        /// <summary>
        /// Sets the scale and places the view. X is Center.X as given, while Y is Center.Y minus
        /// half the window height: Center (100, 300) with sHg 600 gives X 100 and Y 0.
        /// </summary>
        public void SetVisibleArea(Graphics g,PointF Center,float CizimOrani)
        {
            Transform.Scale=CizimOrani;
            Transform.X=Center.X;
            Transform.Y=Center.Y-sHg*0.5f;
            SetVisibleArea(g);
        }
        public void SetVisibleArea(Graphics g,float CenterX,float CenterY,float CizimOrani)
        {
            Transform.Scale=CizimOrani;
            Transform.X=CenterX;
            Transform.Y=CenterY-sHg*0.5f;
            SetVisibleArea(g);
        }
        /// <summary>
        /// The offset is damped by the same window-to-scale ratio as the wheel zoom: dX 50 with sWd
        /// 800 and Scale 200 moves X by 50 × 0.8 = 40.
        /// </summary>
        public void SetVisibleArea(Graphics g,float dX,float dY)
        {
            PointF ScaleKatsayisi=new PointF(sWd/((float)sWd+Transform.Scale),sHg/((float)sHg+Transform.Scale));
            Transform.X+=dX*ScaleKatsayisi.X;
            Transform.Y+=dY*ScaleKatsayisi.Y;
            SetVisibleArea(g);
        }
        /// <summary>
        /// Narrows to float and draws first. UpdateXAndY runs only after the view has been drawn.
        /// </summary>
        public void SetVisibleArea(Graphics g,double Left,double Bottom,double Width,double Height,bool StrechDrawing=true)
        {
            SetVisibleArea(g,(float)Left,(float)Bottom,(float)Width,(float)Height,StrechDrawing);
            UpdateXAndY();
        }
        /// <summary>
        /// The larger side sets the scale. Left 10, Bottom 250, Width 300 and Height 200 give X 10,
        /// Y 250 − 200 = 50 and Scale 300.
        /// </summary>
        public void SetVisibleArea(Graphics g,float Left,float Bottom,float Width,float Height,bool StrechDrawing=true)
        {
            Transform.X=Left;
            Transform.Y=Bottom-Height;
            Transform.Scale=Math.Max(Width,Height);
            SetVisibleArea(g,false,StrechDrawing);
        }
        /// <summary>
        /// The caller owns the returned bitmap and must dispose it. The Graphics used to fill it is
        /// disposed before returning.
        /// </summary>
        public Bitmap ToBitmap(int w,int h,bool Ofset=true,Bitmap ArkaBitmap=null,int ArkaBitmapX=0,int ArkaBitmapY=0,bool StrechDrawing=true)
        {
            Bitmap sss=new Bitmap(w,h);
            using(Graphics gg=Graphics.FromImage(sss))
            {
                FillDrawing(gg,w,h,Ofset,ArkaBitmap,ArkaBitmapX,ArkaBitmapY,StrechDrawing);
            }
            return sss;
        }
        /// <summary>
        /// Writes the drawing as 2000v3 DXF into memory, splits the text, encodes it with JoinLinesAsBytes and
        /// returns it in Base64 as a DocCode attribute. The StreamWriter is disposed before
        /// ms.ToArray, so all the text has reached the stream by then.
        /// </summary>
        public string ToDocCode()
        {
            MemoryStream ms=new MemoryStream();
            using(StreamWriter sw=new StreamWriter(ms))
            {
                SaveDXF_2k_v3(sw);
            }
            // RemoveEmptyEntries drops empty pieces between separators, so consecutive separators
            // produce no blank line in dxf.
            string[] dxf=Encoding.UTF8.GetString(ms.ToArray()).Split(Pvt.SpaceN.iK6,StringSplitOptions.RemoveEmptyEntries);
            using(Graphics g=Graphics.FromImage(new Bitmap(sWd,sHg)))
            {
                FillDrawing(g);
                return " DocCode=\""+Convert.ToBase64String(JoinLinesAsBytes(dxf))+"\" ";
            }
        }
        #region ToGraphics
        public void ToGraphics(DrawingCtl dctl)
        {
            Graphics g=dctl.g;
            ToGraphics(g);
        }
        public void ToGraphics(Graphics g)
        {
            ToGraphics(g,true,false);
        }
        /// <summary>
        /// Clears the whole surface with backcolor, the colour the BackColor property sets.
        /// </summary>
        public void ToGraphics(Graphics g,bool clear,bool SelectedOnly)
        {
            g.Clear(backcolor);
        }
        #endregion
        public bool Select(Vec2 Mouse,Entity.SelectCommand Select)
        {
            return this.Select(Mouse.X,Mouse.Y,Select);
        }
        public bool Select(double X,double Y,Entity.SelectCommand Select)
        {
            double Scale=32000000;
            SelectEntities(AllEntityCollections.PointSelect(Scale,EntityCollections()));
            return false;
        }
        /// <summary>
        /// Window selection over the rectangle from (X1, Y1) to (X2, Y2) across all entity
        /// collections. SelectEntities applies it with the given command, and its result is
        /// returned.
        /// </summary>
        public bool Select(double X1,double Y1,double X2,double Y2,Entity.SelectCommand Select)
        {
            return SelectEntities(AllEntityCollections.WindowSelect(X1,Y1,X2,Y2,EntityCollections(),false),Select);
        }
        /// <summary>
        /// The flag goes to AllSelect, and the outcome is applied with Replace, so the previous
        /// selection is discarded either way.
        /// </summary>
        public bool SelectAll(bool Select)
        {
            return SelectEntities(AllEntityCollections.AllSelect(EntityCollections(),Select),Entity.SelectCommand.Replace);
        }
        public int SelectPixel
        {
            get
            {
                return selectpixel;
            }
            set
            {
                selectpixel=value;
            }
        }
        /// <summary>
        /// Packed 32-bit ARGB. FromArgb keeps the alpha byte, so setting 0 gives fully transparent
        /// black.
        /// </summary>
        public int BackColor
        {
            get
            {
                return backcolor.ToArgb();
            }
            set
            {
                backcolor=System.Drawing.Color.FromArgb(value);
            }
        }
        /// <summary>
        /// The control is bound with SetDrawing before dCtrl.Drawing is read for the first draw.
        /// Each call adds another Resize handler to ownerform that redraws this drawing, and a drop
        /// on the control runs two handlers that each call Refresh.
        /// </summary>
        public void ShowDrawingInForm(Form ownerform)
        {
            StaticForm sForm=new StaticForm();
            DrawingControl dCtrl=new DrawingControl();
            dCtrl.SetDrawing(this);
            sForm.Owner=ownerform;
            dCtrl.Drawing.ToGraphics(dCtrl);
            ownerform.Resize+=OnOwnerResize;
            dCtrl.DragDrop+=RefreshControl;
            dCtrl.DragDrop+=RefreshControlAfterDrop;
            sForm.ShowForm(dCtrl);
        }
        private void OnOwnerResize(object sender,EventArgs e)
        {
            // CreateGraphics gives a Graphics for the owner form itself, not for the drawing
            // control.
            SetVisibleArea(((Form)sender).CreateGraphics());
        }
        private void RefreshControl(object sender,EventArgs e)
        {
            ((Control)sender).Refresh();
        }
        private void RefreshControlAfterDrop(object sender,EventArgs e)
        {
            ((Control)sender).Refresh();
        }
        /// <summary>
        /// Builds the full DXF text through WriteDxfText on every call, so the cost grows with the
        /// drawing.
        /// </summary>
        public override string ToString()
        {
            StringWriter sw=new StringWriter();
            WriteDxfText(sw);
            return sw.ToString();
        }
        #region Loading File
        /// <summary>
        /// A cancelled dialog leaves FileName empty, so the IsNullOrEmpty test stops the load. null
        /// is returned in every case, because LoadFile reports nothing back.
        /// </summary>
        public static string LoadDXF(System.Windows.Forms.Form Owner,DrawingBase Result)
        {
            OpenFileDialog ofd=new OpenFileDialog();
            ofd.Filter="DXF files (*.dxf) | *.dxf";
            ofd.ShowDialog(Owner);
            if(!String.IsNullOrEmpty(ofd.FileName))
            {
                LoadFile(ofd.FileName,Result);
            }
            return null;
        }

        /// <returns>Возвращает строку , соответствующулю отобржаемому сообщению об ошибке," Вписать ошибку в объект Drawing" - не использовать !!!</returns>
        public static string LoadDXF(string DosyaYol,DrawingBase Result)
        {
            // Sets the static AllEntityCollections.AllTags before every load, so the same table is
            // in force for any other code that reads it.
            AllEntityCollections.AllTags=new string[] {
                null,".0.339",".0.331",".0.1007",".0.1020",".0.1015",".0.1021",".0.1032",".0.1017",".0.1019",".0.1018",".0.1231",".0.1259",".0.1368",".0.1379",".0.1347"
            };
            using(StreamReader sw1=new StreamReader(DosyaYol))
            {
                string VersionInNoRead=null;
                try
                {
                    Result.DxfKoordZ=null;//Очищает для исключения дубликатов в Dictionary
                    // NewDrawing runs before the version is known, so a file that fails or is
                    // refused still leaves Result emptied.
                    Result.NewDrawing();
                    string Key=null;
                    // Scans line by line and upper-cases each trimmed line. When a line reads 9
                    // and the next reads $ACADVER, the following line is the version, or the line
                    // after that if it reads 1. If SECTION comes there instead, the version
                    // becomes the quoted marker “1”. With no $ACADVER, the loop reaches the end
                    // and the version stays null.
                    while(!(sw1==null)&&!sw1.EndOfStream)
                    {
                        Key=sw1.ReadLine().Trim().ToUpper();
                        if(Key=="9")
                        {
                            string ValT=sw1.ReadLine();
                            if(ValT.Trim().Equals("$ACADVER"))
                            {
                                string p345=sw1.ReadLine().Trim();
                                // In a DXF file the group code 1 comes before the version.
                                if(p345=="1") p345=sw1.ReadLine().Trim();
                                if(p345.Equals("SECTION"))
                                {
                                    VersionInNoRead="“1”";
                                    break;
                                }
                                VersionInNoRead=p345;
                                break;
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Any exception while scanning returns its message in place of a version.
                    return e.Message;
                }
                // Versions up to AC1014 are refused with a message. AC1015 reads the rest of the
                // stream from the current position. AC1018 to AC1027 reload the file by path
                // through LoadDXFV2010. Other versions ending in 1 read on as DXF2000v1.
                // Everything else, including null and the “1” marker, which ends with a quote
                // sign, restarts the reader near the start of the file.
                switch (VersionInNoRead)
                {
                    case "AC1006":
                    case "AC1009":
                    case "AC1012":
                    case "AC1014":
                        return "Non compatibile, please save the file in .dxf version ACAD 2000 or higher";
                    case "AC1015":
                        // Sets the static save version, so later scaling and saving of any drawing
                        // follow the format of the file just read.
                        DXFSaveVer=SupportedDxfSave.DXF2000v3;
                        // The reader is still just past the version line, so ReadDxfBody goes on reading
                        // from there.
                        return ReadDxfBody(sw1,Result);
                    case "AC1018":
                    case "AC1021":
                    case "AC1024":
                    case "AC1027":
                        LoadDXFV2010(DosyaYol,Result);
                        return null;
                    default:
                        if (VersionInNoRead!=null && VersionInNoRead.EndsWith("1"))
		{
                            DXFSaveVer=SupportedDxfSave.DXF2000v1;
                            return ReadDxfBody(sw1,Result);
		}
		else
		{
                            DXFSaveVer=SupportedDxfSave.DXF2k_v0;
                            // DiscardBufferedData before and after moving BaseStream.Position to 3
                            // makes the reader continue from that byte instead of returning text
                            // it had already buffered. Result is emptied again and its background
                            // image dropped before the body is read.
                            sw1.DiscardBufferedData();
                            sw1.BaseStream.Position=3;
                            sw1.DiscardBufferedData();
                            Result.NewDrawing();
                            Result.ArkaFon=null;
                            return ReadDxfBody(sw1,Result);
		}
                }
            }
        }
        /// <summary>
        /// Scans to the $ACADVER header the same way the loaders do. It then returns the raw,
        /// untrimmed line that follows the first later line reading 5. If the file ends first, or
        /// has no $ACADVER, String.Empty is returned.
        /// </summary>
        public static string CheckEntHandNum(string DosyaYol)
        {
            using(StreamReader sw1=new StreamReader(DosyaYol))
            {
                string VersionInNoRead;
                while(!sw1.EndOfStream)
                {
                    string Key=sw1.ReadLine().Trim().ToUpper();
                    if(Key=="9")
                    {
                        string ValT=sw1.ReadLine();
                        if(ValT.Trim().Equals("$ACADVER"))
                        {
                            VersionInNoRead=sw1.ReadLine().Trim();
                            if(VersionInNoRead.Equals("SECTION"))
                            {
                                VersionInNoRead="“1”";
                            }
                            break;
                        }
                    }
                }
                while(!sw1.EndOfStream)
                {
                    string Key=sw1.ReadLine().Trim().ToUpper();
                    if(Key=="5")
                    {
                        return sw1.ReadLine();
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Finds $ACADVER like the loaders, then collects lines into ListCommandsV only while
        /// CountCommanWork is set, which ENDSEC clears. The three out values are then built from
        /// that list.
        /// </summary>
        public static void LoadDxfCommands(string DosyaYol,out int KomutSa,out int[] Komutlar,out string[] Veriler)
        {
            using(StreamReader sw1=new StreamReader(DosyaYol))
            {
                string VersionInNoRead;
                while(!sw1.EndOfStream)
                {
                    string Key=sw1.ReadLine().Trim().ToUpper();
                    if(Key=="9")
                    {
                        string ValT=sw1.ReadLine();
                        if(ValT.Trim().Equals("$ACADVER"))
                        {
                            VersionInNoRead=sw1.ReadLine().Trim();
                            if(VersionInNoRead.Equals("SECTION"))
                            {
                                VersionInNoRead="“1”";
                            }
                            break;
                        }
                    }
                }
                List<string> ListCommandsV=new List<string>();
                bool CountCommanWork=false;
                KomutSa=-1;//Всякое бывает
                while(!sw1.EndOfStream)
                {
                    string Key=sw1.ReadLine().Trim().ToUpper();
                    if(CountCommanWork)
                        ListCommandsV.Add(Key);
                    if(Key=="ENDSEC")
                    {
                        CountCommanWork=false;
                    }
                }
                // The collected lines are taken two at a time. Even positions are parsed as int
                // codes and odd positions kept as value strings, so 6 lines give 3 codes and 3
                // values. A trailing odd line is dropped by the integer division. A non-numeric
                // code makes Convert.ToInt32 throw.
                Komutlar=new int[KomutSa=ListCommandsV.Count/2];
                Veriler=new string[KomutSa];
                for(int Ints2=0;Ints2<Komutlar.Length;Ints2++)
                {
                    Komutlar[Ints2]=Convert.ToInt32(ListCommandsV[Ints2*2]);
                    Veriler[Ints2]=ListCommandsV[Ints2*2+1];
                }
            }
        }
        /// <summary>
        /// .exp files (any case) go to LoadExp, while DXF versions choose the static save
        /// format. An unknown version or a read error returns without a message.
        /// </summary>
        static void LoadFile(string fileName,DrawingBase drawing)
        {
            using(StreamReader sw1=new StreamReader(fileName))
            {
                // The .exp test comes before the version scan, so those files skip NewDrawing here
                // and go to LoadExp with the open reader.
                if(new FileInfo(fileName).Extension.Equals(".exp",StringComparison.CurrentCultureIgnoreCase))
                {
                    LoadExp(sw1);
                    return;
                }
                string VersionInNoRead=null;
                try
                {
                    drawing.DxfKoordZ=null;
                    drawing.NewDrawing();
                    string Key=null;
                    while(!sw1.EndOfStream)
                    {
                        Key=sw1.ReadLine().Trim().ToUpper();
                        if(Key=="9")
                        {
                            string ValT=sw1.ReadLine();
                            if(ValT.Trim().Equals("$ACADVER"))
                            {
                                string p345=sw1.ReadLine().Trim();
                                // In a DXF file the group code 1 comes before the version.
                                if(p345=="1") p345=sw1.ReadLine().Trim();
                                if(p345.Equals("SECTION"))
                                {
                                    VersionInNoRead="“1”";
                                    break;
                                }
                                VersionInNoRead=p345;
                                break;
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    // drawing has already been emptied by NewDrawing when an error makes this
                    // return.
                    return;
                }
                // Unlike LoadDXF, this maps AC1006 to AC1014 to save formats and reads their
                // bodies. The “1” marker reads as DXF2000v1, and an unknown or missing version
                // returns with the drawing left empty.
                switch (VersionInNoRead)
                {
                    case "“1”":
                        DXFSaveVer=SupportedDxfSave.DXF2000v1;
                        ReadDxfBody(sw1,drawing);
                        return;
                    case "AC1006":
                    case "AC1009":
                        DXFSaveVer=SupportedDxfSave.DXF2k_v0;
                        ReadDxfBody(sw1,drawing);
                        return;
                    case "AC1012":
                        DXFSaveVer=SupportedDxfSave.DXF2k_v2;
                        ReadDxfBody(sw1,drawing);
                        return;
                    case "AC1014":
                    case "AC1015":
                        DXFSaveVer=SupportedDxfSave.DXF2000v3;
                        ReadDxfBody(sw1,drawing);
                        return;
                    case "AC1018":
                    case "AC1021":
                    case "AC1024":
                    case "AC1027":
                        LoadDXFV2010(fileName,drawing);
                        return;
                    default:
                        return;
                }
            }
        }
        #endregion
        /// <summary>
        /// Writes the handle, layer, line type and colour, in that order. The handle is the
        /// uppercase hex of Handle+1, so Handle 256 writes 101. Group 48 with the block's
        /// LTScaleInsert is added only for ByBlock entities written inside a block. This method
        /// keeps the entity's existing Handle, while AppendCommon assigns a new one.
        /// </summary>
        void WriteCommon(StreamWriter sw1,Entity Entity1,Block block)
        {
            sw1.WriteLine("5");sw1.WriteLine(Convert.ToString(Entity1.Handle+1,16).ToUpper());
            sw1.WriteLine("8");sw1.WriteLine(Entity1.LayerName);
            sw1.WriteLine("6");sw1.WriteLine(LineTypeProp.DXFLineTypeName(Entity1.Linetype));
            sw1.WriteLine("62");sw1.WriteLine(((int)Entity1.Color).ToString());
            if(Entity1.Linetype==Linetype.ByBlock && block!=null)
            {
                sw1.WriteLine("48");sw1.WriteLine(block.LTScaleInsert.ToString());
            }
        }
        /// <summary>
        /// Y values are written negated, here and in every writer below. Z is always written as 0.
        /// </summary>
        void WriteLineEntity(StreamWriter sw1,Line line,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("LINE");
            WriteCommon(sw1,line,block);
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(line.X1));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-line.Y1));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("11");sw1.WriteLine(FormatDouble(line.X2));
            sw1.WriteLine("21");sw1.WriteLine(FormatDouble(-line.Y2));
            sw1.WriteLine("31");sw1.WriteLine("0");
        }
        /// <summary>
        /// The closed flag (70) is 1 for a closed polyline, and the count is written with a leading
        /// minus. For a closed polyline the loop runs one more step and wraps the index, so point 0
        /// is repeated at the end; for example KoordCount 4 writes points 0, 1, 2, 3, 0.
        /// </summary>
        void WritePoliLine(StreamWriter sw1,PoliLine plin,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("LWPOLYLINE");
            WriteCommon(sw1,plin,block);
            sw1.WriteLine("90");sw1.WriteLine("-"+plin.KoordCount);
            sw1.WriteLine("70");sw1.WriteLine((plin.Attributes&PoliFlags.Closedm)!=0?"1":"0");
            sw1.WriteLine("38");sw1.WriteLine("0");
            sw1.WriteLine("39");sw1.WriteLine("0");
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(plin.Points[0].X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-plin.Points[0].Y));
            sw1.WriteLine("42");sw1.WriteLine(FormatDouble(plin.Bulges[0]));
            int lastIndex=(int)(plin.KoordCount-1);
            if((plin.Attributes&PoliFlags.Closedm)!=0)
            {
                lastIndex++;
            }
            for(int Ints2=1;Ints2<=lastIndex;Ints2++)
            {
                sw1.WriteLine("42");sw1.WriteLine(FormatDouble(plin.Bulges[Ints2-1]));
                int Ints3=Ints2;
                if(Ints2>=plin.KoordCount)
                {
                    Ints3 -= (int)plin.KoordCount;
                }
                sw1.WriteLine("10");sw1.WriteLine(FormatDouble(plin.Points[Ints3].X));
                sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-plin.Points[Ints3].Y));
            }
        }
        /// <summary>
        /// Point1 is written as the centre (10/20) and YariCap as the radius (40).
        /// </summary>
        void WriteCircle(StreamWriter sw1,Circle cir,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("CIRCLE");
            WriteCommon(sw1,cir,block);
            Vec2 Mrkz=cir.Point1;
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(Mrkz.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-Mrkz.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("40");sw1.WriteLine(FormatDouble(cir.YariCap));
        }
        /// <summary>
        /// Because Y is flipped, the angles are negated and swapped: Angle2 becomes the start (50)
        /// and Angle1 the end (51). An arc from 30 to 90 is written from −90 to −30.
        /// </summary>
        void WriteArc(StreamWriter sw1,Arc ark,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("ARC");
            WriteCommon(sw1,ark,block);
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(ark.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-ark.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("40");sw1.WriteLine(FormatDouble(ark.Radious));
            sw1.WriteLine("50");sw1.WriteLine(FormatDouble(-ark.Angle2));
            sw1.WriteLine("51");sw1.WriteLine(FormatDouble(-ark.Angle1));
        }
        /// <summary>
        /// Rotation is written as 0 and the style name is fixed. The insertion point is written
        /// twice with codes 10/20/30.
        /// </summary>
        void WriteText(StreamWriter sw1,Text txt,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("TEXT");
            WriteCommon(sw1,txt,block);
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(txt.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-txt.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("40");sw1.WriteLine(FormatDouble(txt.Height));
            sw1.WriteLine("41");sw1.WriteLine(FormatDouble(txt.Extension));
            sw1.WriteLine("50");sw1.WriteLine("0");
            sw1.WriteLine("1");sw1.WriteLine(txt.text);
            sw1.WriteLine("7");sw1.WriteLine("Standart");
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(txt.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-txt.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
        }
        /// <summary>
        /// Writes the fixed block name BlokNameAr and the fixed flag value 33. The ruler position
        /// goes out as the definition point, the start and end points as 13/23 and 14/24, and
        /// KeepText as the text.
        /// </summary>
        void WriteDimension(StreamWriter sw1,Dimension dim,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("DIMENSION");
            WriteCommon(sw1,dim,block);
            sw1.WriteLine("2");sw1.WriteLine(DrawingBase.BlokNameAr);
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(dim.RulerPosition.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-dim.RulerPosition.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("3");sw1.WriteLine(dim.StyleName);
            sw1.WriteLine("70");sw1.WriteLine("33");
            sw1.WriteLine("100");sw1.WriteLine("AcDbAlignedDimension");
            sw1.WriteLine("13");sw1.WriteLine(FormatDouble(dim.StartingPoint.X));
            sw1.WriteLine("23");sw1.WriteLine(FormatDouble(-dim.StartingPoint.Y));
            sw1.WriteLine("33");sw1.WriteLine("0");
            sw1.WriteLine("14");sw1.WriteLine(FormatDouble(dim.EndingPoint.X));
            sw1.WriteLine("24");sw1.WriteLine(FormatDouble(-dim.EndingPoint.Y));
            sw1.WriteLine("34");sw1.WriteLine("0");
            sw1.WriteLine("51");sw1.WriteLine("0");
            sw1.WriteLine("1");sw1.WriteLine(dim.KeepText);
        }
        /// <summary>
        /// Groups 41 and 42 both come from ScaleX, 43 is written as 0, and the rotation is negated
        /// like the Y values.
        /// </summary>
        void WriteInsert(StreamWriter sw1,Insert inst,Block block)
        {
            sw1.WriteLine("0");sw1.WriteLine("INSERT");
            WriteCommon(sw1,inst,block);
            sw1.WriteLine("2");sw1.WriteLine(inst.BlockName);
            sw1.WriteLine("10");sw1.WriteLine(FormatDouble(inst.X));
            sw1.WriteLine("20");sw1.WriteLine(FormatDouble(-inst.Y));
            sw1.WriteLine("30");sw1.WriteLine("0");
            sw1.WriteLine("41");sw1.WriteLine(FormatDouble(inst.ScaleX));
            sw1.WriteLine("42");sw1.WriteLine(FormatDouble(inst.ScaleX));
            sw1.WriteLine("43");sw1.WriteLine("0");
            sw1.WriteLine("50");sw1.WriteLine(FormatDouble(-inst.RotationAngle));
        }

        /// <summary>
        /// Returns LTScaleInsert only for a ByBlock insert, otherwise 0.
        /// </summary>
        int GetInsertLTScale(Insert insert)
        {
            int OrEtti=0;
            if(insert.Linetype==Linetype.ByBlock)
            {
                OrEtti=insert.LTScaleInsert;
            }
            return OrEtti;
        }
        #region тестовый метод для 2000v3
        /// <summary>
        /// Collects the code/value pairs in a list of 15000 preset slots and writes them by index,
        /// the list growing before each block and entity that needs more (Room). The pairs are joined
        /// with "\n" and the last line has no newline.
        /// </summary>
        public void SaveDXF_2k_v3(StreamWriter sw1)
        {
            // The slots are preset so that writes can index past the list's original Count.
            // VerCurNum points at the next free slot after each write. Only the first VerCurNum
            // slots are joined at the end, so unused preset slots are not written.
            List<string> CodAndVa=new List<string>(new string[15000]);
            CodAndVa[0]="0";
            CodAndVa[1]="SECTION";
            CodAndVa[2]="2";
            CodAndVa[3]="HEADER";
            CodAndVa[4]="9";
            CodAndVa[5]="$ACADVER";
            CodAndVa[6]="1";
            CodAndVa[7]="AC1015";
            CodAndVa[8]="9";
            CodAndVa[9]="$ACADMAINTVER";
            CodAndVa[10]="70";
            CodAndVa[11]="0";
            CodAndVa[12]="0";
            CodAndVa[13]="ENDSEC";
            CodAndVa[14]="0";
            CodAndVa[15]="SECTION";
            CodAndVa[16]="2";
            CodAndVa[17]="TABLES";
            int VerCurNum=18;
            // dxfHandle restarts at 0x100 on every save, and AppendCommon hands out handles from
            // there. As a side effect, each written entity's Handle field is overwritten.
            dxfHandle=0x100;
            if(Layers.Count>0)
            {
                // The table writers take VerCurNum by ref and advance it past what they add. Each
                // runs only when its list is non-empty.
                SaveDXF_2k_v1_Create_LAYER(CodAndVa,ref VerCurNum,Layers.ToNamesList(),true);
            }
            if(LineTypeProps.Count>0)
            {
                SaveDXF_2k_v1_Create_LinTyp(CodAndVa,ref VerCurNum,LineTypeProps,"ByLayer",-1,true);
            }
            if(Texts.TextStyles.Count>0)
            {
                SaveDXF_2k_v1_Create_STYLE(CodAndVa,ref VerCurNum,Texts.TextStyles,"Standart",true,false,false);
            }
            if(Dimensions.DimStyles.Count>0)
            {
                SaveDXF_2k_v1_Create_DIMSTYLE(CodAndVa,ref VerCurNum,Dimensions.DimStyles,Dimensions.DimStyles,"STANDART",23214,true);
            }
            // A single ENDTAB closes the tables after the four table writers, whichever of them
            // ran.
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ENDTAB";
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ENDSEC";
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="SECTION";
            CodAndVa[VerCurNum++]="2";CodAndVa[VerCurNum++]="BLOCKS";
            foreach(Block bll in Blocks)
            {
                // Room receives the current index before each block header, and again before each
                // entity, so the list can grow before the fixed-size writes that follow.
                Room(CodAndVa,VerCurNum,null);
                CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="BLOCK";
                CodAndVa[VerCurNum++]="5";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="8";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="2";CodAndVa[VerCurNum++]=bll.BlockName;
                CodAndVa[VerCurNum++]="70";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
                CodAndVa[VerCurNum++]="3";CodAndVa[VerCurNum++]=bll.BlockName;
                CodAndVa[VerCurNum++]="1";CodAndVa[VerCurNum++]="";
                // Inside a block, only text, circle, arc, line, polyline and insert entities are
                // written. Any other kind, dimensions included, is skipped without a report. The
                // is tests are checked in order, so a type that derives from one listed earlier
                // goes to that earlier branch.
                foreach(Entity Entity1 in bll)
                {
                    Room(CodAndVa,VerCurNum,Entity1);
                    if(Entity1 is Text)
                    {
                        AppendText(CodAndVa,(Text)Entity1,bll,ref VerCurNum);
                    }
                    else if(Entity1 is Circle)
                    {
                        AppendCircle(CodAndVa,(Circle)Entity1,bll,ref VerCurNum);
                    }
                    else if(Entity1 is Arc)
                    {
                        AppendArc(CodAndVa,(Arc)Entity1,bll,ref VerCurNum);
                    }
                    else if(Entity1 is Line)
                    {
                        AppendLine(CodAndVa,(Line)Entity1,bll,ref VerCurNum);
                    }
                    else if(Entity1 is PoliLine)
                    {
                        AppendPoliLine(CodAndVa,(PoliLine)Entity1,bll,ref VerCurNum);
                    }
                    else if(Entity1 is Insert)
                    {
                        AppendInsert(CodAndVa,(Insert)Entity1,bll,ref VerCurNum);
                    }
                }
                CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ENDBLK";
                CodAndVa[VerCurNum++]="5";CodAndVa[VerCurNum++]="17";
                CodAndVa[VerCurNum++]="8";CodAndVa[VerCurNum++]="0";
            }
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ENDSEC";


            CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="SECTION";
            CodAndVa[VerCurNum++]="2";
            CodAndVa[VerCurNum++]="ENTITIES";
            foreach(Entity Entity1 in Entities)
            {
                Room(CodAndVa,VerCurNum,Entity1);
                if(Entity1 is Text)
                {
                    AppendText(CodAndVa,(Text)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is Circle)
                {
                    AppendCircle(CodAndVa,(Circle)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is Arc)
                {
                    AppendArc(CodAndVa,(Arc)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is Line)
                {
                    AppendLine(CodAndVa,(Line)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is PoliLine)
                {
                    AppendPoliLine(CodAndVa,(PoliLine)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is Dimension)
                {
                    AppendDimension(CodAndVa,(Dimension)Entity1,null,ref VerCurNum);
                }
                else if(Entity1 is Insert)
                {
                    AppendInsert(CodAndVa,(Insert)Entity1,null,ref VerCurNum);
                }
                else
                {
                    // An entity of another type is not written, and its ToString goes to Fc7.
                    Fc7(Entity1.ToString());
                }
            }
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ENDSEC";
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="EOF";
            sw1.Write(String.Join("\n",CodAndVa.GetRange(0,VerCurNum)));
        }
        /// <summary>
        /// Puts the header and tables into a list and writes it line by line, then writes blocks
        /// and entities straight to sw1 through the Write* methods. Those keep each entity's
        /// existing Handle instead of renumbering. Lines end with the writer's NewLine rather than
        /// \n, and the file ends with a line break after EOF.
        /// </summary>
        public void SaveDXF_2k_v3_DEPRECATED(StreamWriter sw1)
        {
            List<string> CodAndVal=new List<string>();
            CodAndVal.Add("0");
            CodAndVal.Add("SECTION");
            CodAndVal.Add("2");
            CodAndVal.Add("HEADER");
            CodAndVal.Add("9");
            CodAndVal.Add("$ACADVER");
            CodAndVal.Add("1");
            CodAndVal.Add("AC1015");
            CodAndVal.Add("9");
            CodAndVal.Add("$ACADMAINTVER");
            CodAndVal.Add("70");
            CodAndVal.Add("0");
            CodAndVal.Add("0");
            CodAndVal.Add("ENDSEC");
            CodAndVal.Add("0");
            CodAndVal.Add("SECTION");
            CodAndVal.Add("2");
            CodAndVal.Add("TABLES");
            if(Layers.Count>0)
            {
                SaveDXF_2k_v1_Create_LAYER(CodAndVal,Layers.ToNamesList(),true);
            }
            if(LineTypeProps.Count>0)
            {
                SaveDXF_2k_v1_Create_LinTyp(CodAndVal,LineTypeProps,"ByLayer",-1,true);
            }
            if(Texts.TextStyles.Count>0)
            {
                SaveDXF_2k_v1_Create_STYLE(CodAndVal,Texts.TextStyles,"Standart",true,false,false);
            }
            if(Dimensions.DimStyles.Count>0)
            {
                SaveDXF_2k_v1_Create_DIMSTYLE(CodAndVal,Dimensions.DimStyles,Dimensions.DimStyles,"STANDART",23214,true);
            }
            CodAndVal.Add("0");CodAndVal.Add("ENDTAB");
            CodAndVal.Add("0");CodAndVal.Add("ENDSEC");
            CodAndVal.Add("0");CodAndVal.Add("SECTION");
            CodAndVal.Add("2");CodAndVal.Add("BLOCKS");
            // The header and table lines go out before any block is written, because the block and
            // entity writers below write straight to sw1 rather than into the list.
            for(int i=0;i<CodAndVal.Count;i++)
            {
                string line=CodAndVal[i];
                sw1.WriteLine(line);
            }
            foreach(Block bll in Blocks)
            {
                sw1.WriteLine("0");sw1.WriteLine("BLOCK");
                sw1.WriteLine("5");sw1.WriteLine("0");
                sw1.WriteLine("8");sw1.WriteLine("0");
                sw1.WriteLine("2");sw1.WriteLine(bll.BlockName);
                sw1.WriteLine("70");sw1.WriteLine("0");
                sw1.WriteLine("10");sw1.WriteLine("0");
                sw1.WriteLine("20");sw1.WriteLine("0");
                sw1.WriteLine("30");sw1.WriteLine("0");
                sw1.WriteLine("3");sw1.WriteLine(bll.BlockName);
                sw1.WriteLine("1");sw1.WriteLine("");
                foreach(Entity Entity1 in bll)
                {
                    if(Entity1 is Text)
                    {
                        WriteText(sw1,(Text)Entity1,bll);
                    }
                    else if(Entity1 is Circle)
                    {
                        WriteCircle(sw1,(Circle)Entity1,bll);
                    }
                    else if(Entity1 is Arc)
                    {
                        WriteArc(sw1,(Arc)Entity1,bll);
                    }
                    else if(Entity1 is Line)
                    {
                        WriteLineEntity(sw1,(Line)Entity1,bll);
                    }
                    else if(Entity1 is PoliLine)
                    {
                        WritePoliLine(sw1,(PoliLine)Entity1,bll);
                    }
                    else if(Entity1 is Insert)
                    {
                        WriteInsert(sw1,(Insert)Entity1,bll);
                    }
                }
                sw1.WriteLine("0");sw1.WriteLine("ENDBLK");
                sw1.WriteLine("5");sw1.WriteLine("17");
                sw1.WriteLine("8");sw1.WriteLine("0");
            }
            sw1.WriteLine("0");sw1.WriteLine("ENDSEC");


            sw1.WriteLine("0");
            sw1.WriteLine("SECTION");
            sw1.WriteLine("2");
            sw1.WriteLine("ENTITIES");
            foreach(Entity Entity1 in Entities)
            {
                if(Entity1 is Text)
                {
                    WriteText(sw1,(Text)Entity1,null);
                }
                else if(Entity1 is Circle)
                {
                    WriteCircle(sw1,(Circle)Entity1,null);
                }
                else if(Entity1 is Arc)
                {
                    WriteArc(sw1,(Arc)Entity1,null);
                }
                else if(Entity1 is Line)
                {
                    WriteLineEntity(sw1,(Line)Entity1,null);
                }
                else if(Entity1 is PoliLine)
                {
                    WritePoliLine(sw1,(PoliLine)Entity1,null);
                }
                else if(Entity1 is Dimension)
                {
                    WriteDimension(sw1,(Dimension)Entity1,null);
                }
                else if(Entity1 is Insert)
                {
                    WriteInsert(sw1,(Insert)Entity1,null);
                }
                else
                {
                    Fc7(Entity1.ToString());
                }
            }
            sw1.WriteLine("0");sw1.WriteLine("ENDSEC");
            sw1.WriteLine("0");sw1.WriteLine("EOF");
        }
        #endregion
        #region Параметры для 2000v3
        /// <summary>
        /// Appends 0 and ENDSEC when WithEOFSEC is set and the last entry is not already ENDSEC in
        /// any case. CmdsNo is then sized to LastCmdNo plus half the list, every even entry is
        /// parsed as an int, and LastCmdNo becomes that length. With LastCmdNo 0 and 6 strings,
        /// CmdsNo holds the codes at positions 0, 2 and 4.
        /// </summary>
        void ParseCommandNumbers(ref int LastCmdNo,out int[] CmdsNo,List<string> ListCmdsStr,bool WithEOFSEC)//В этом методе нет окончания DXF - оно должно вноситься непосредственно из метода с помощью его аргументов
        {
            if(WithEOFSEC&&ListCmdsStr.Count>0&&ListCmdsStr[ListCmdsStr.Count-1].ToUpper()!="ENDSEC")
            {
                ListCmdsStr.AddRange(new string[]{ "0","ENDSEC" });
            }
            CmdsNo=new int[LastCmdNo+ListCmdsStr.Count/2];
            for(int Ints2=0;Ints2<CmdsNo.Length;Ints2++)
            {
                CmdsNo[Ints2]=Convert.ToInt32(ListCmdsStr[Ints2*2]);
            }
            LastCmdNo=CmdsNo.Length;
        }
        /// <summary>
        /// Writes AC1015 in the next slot only when s is true; otherwise VerCurNum is left
        /// unchanged.
        /// </summary>
        void AppendVersion(List<string> CodAndVal,bool s,ref int VerCurNum)
        {
            if(s)
            {
                CodAndVal[VerCurNum++]="AC1015";
            }
        }
        /// <summary>
        /// The next entity handle of the DXF being written: each entity gets its own, above the
        /// fixed handles of the tables and blocks.
        /// </summary>
        int dxfHandle;
        /// <summary>
        /// Writes the same fields as WriteCommon, but first gives the entity the next dxfHandle.
        /// The first entity after a reset gets 256 and writes 101. Since the handle is set here,
        /// each entity should pass through AppendCommon once per save.
        /// </summary>
        void AppendCommon(List<string> CodAndVa,Entity Entity1,Block block,ref int VerCurNum)
        {
            Entity1.Handle=dxfHandle++;
            CodAndVa[VerCurNum++]="5";CodAndVa[VerCurNum++]=Convert.ToString(Entity1.Handle+1,16).ToUpper();
            CodAndVa[VerCurNum++]="8";CodAndVa[VerCurNum++]=Entity1.LayerName;
            CodAndVa[VerCurNum++]="6";CodAndVa[VerCurNum++]=LineTypeProp.DXFLineTypeName(Entity1.Linetype);
            CodAndVa[VerCurNum++]="62";CodAndVa[VerCurNum++]=((int)Entity1.Color).ToString();
            if(Entity1.Linetype==Linetype.ByBlock && block!=null)
            {
                CodAndVa[VerCurNum++]="48";CodAndVa[VerCurNum++]=block.LTScaleInsert.ToString();
            }
        }
        void AppendLine(List<string> CodAndVa,Line line,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="LINE";
            AppendCommon(CodAndVa,line,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(line.X1);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-line.Y1);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="11";CodAndVa[VerCurNum++]=FormatDouble(line.X2);
            CodAndVa[VerCurNum++]="21";CodAndVa[VerCurNum++]=FormatDouble(-line.Y2);
            CodAndVa[VerCurNum++]="31";CodAndVa[VerCurNum++]="0";
        }
        /// <summary>
        /// Point 0 is written with Bulges[0]. Each later vertex i is then preceded by Bulges[i−1].
        /// A closed polyline with 3 points ends with Bulges[2] and point 0 again, so Points and
        /// Bulges need at least one entry, and Bulges needs one per point when the polyline is
        /// closed.
        /// </summary>
        void AppendPoliLine(List<string> CodAndVa,PoliLine plin,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="LWPOLYLINE";
            AppendCommon(CodAndVa,plin,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="90";CodAndVa[VerCurNum++]="-"+plin.KoordCount;
            CodAndVa[VerCurNum++]="70";CodAndVa[VerCurNum++]=(plin.Attributes&PoliFlags.Closedm)!=0?"1":"0";
            CodAndVa[VerCurNum++]="38";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="39";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(plin.Points[0].X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-plin.Points[0].Y);
            CodAndVa[VerCurNum++]="42";CodAndVa[VerCurNum++]=FormatDouble(plin.Bulges[0]);
            int lastIndex=(int)(plin.KoordCount-1);
            if((plin.Attributes&PoliFlags.Closedm)!=0)
            {
                lastIndex++;
            }
            for(int Ints2=1;Ints2<=lastIndex;Ints2++)
            {
                CodAndVa[VerCurNum++]="42";CodAndVa[VerCurNum++]=FormatDouble(plin.Bulges[Ints2-1]);
                int Ints3=Ints2;
                if(Ints2>=plin.KoordCount)
                {
                    Ints3 -= (int)plin.KoordCount;
                }
                CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(plin.Points[Ints3].X);
                CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-plin.Points[Ints3].Y);
            }
        }
        void AppendCircle(List<string> CodAndVa,Circle cir,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="CIRCLE";
            AppendCommon(CodAndVa,cir,block,ref VerCurNum);
            Vec2 Mrkz=cir.Point1;
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(Mrkz.X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-Mrkz.Y);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="40";CodAndVa[VerCurNum++]=FormatDouble(cir.YariCap);
        }
        /// <summary>
        /// Uses the same negation and swap of angles as WriteArc, so output from the list writer
        /// and the stream writer matches.
        /// </summary>
        void AppendArc(List<string> CodAndVa,Arc ark,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="ARC";
            AppendCommon(CodAndVa,ark,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(ark.X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-ark.Y);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="40";CodAndVa[VerCurNum++]=FormatDouble(ark.Radious);
            CodAndVa[VerCurNum++]="50";CodAndVa[VerCurNum++]=FormatDouble(-ark.Angle2);
            CodAndVa[VerCurNum++]="51";CodAndVa[VerCurNum++]=FormatDouble(-ark.Angle1);
        }
        /// <summary>
        /// Unlike WriteText, the second copy of the insertion point goes out as 11/21/31.
        /// </summary>
        void AppendText(List<string> CodAndVa,Text txt,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="TEXT";
            AppendCommon(CodAndVa,txt,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(txt.X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-txt.Y);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="40";CodAndVa[VerCurNum++]=FormatDouble(txt.Height);
            CodAndVa[VerCurNum++]="41";CodAndVa[VerCurNum++]=FormatDouble(txt.Extension);
            CodAndVa[VerCurNum++]="50";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="1";CodAndVa[VerCurNum++]=txt.text;
            CodAndVa[VerCurNum++]="7";CodAndVa[VerCurNum++]="Standart";
            CodAndVa[VerCurNum++]="11";CodAndVa[VerCurNum++]=FormatDouble(txt.X);
            CodAndVa[VerCurNum++]="21";CodAndVa[VerCurNum++]=FormatDouble(-txt.Y);
            CodAndVa[VerCurNum++]="31";CodAndVa[VerCurNum++]="0";
        }
        /// <summary>
        /// Writes the same fixed values and point order as WriteDimension, after the handle from
        /// AppendCommon.
        /// </summary>
        void AppendDimension(List<string> CodAndVa,Dimension dim,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="DIMENSION";
            AppendCommon(CodAndVa,dim,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="2";CodAndVa[VerCurNum++]=DrawingBase.BlokNameAr;
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(dim.RulerPosition.X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-dim.RulerPosition.Y);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="3";CodAndVa[VerCurNum++]=dim.StyleName;
            CodAndVa[VerCurNum++]="70";CodAndVa[VerCurNum++]="33";
            CodAndVa[VerCurNum++]="100";CodAndVa[VerCurNum++]="AcDbAlignedDimension";
            CodAndVa[VerCurNum++]="13";CodAndVa[VerCurNum++]=FormatDouble(dim.StartingPoint.X);
            CodAndVa[VerCurNum++]="23";CodAndVa[VerCurNum++]=FormatDouble(-dim.StartingPoint.Y);
            CodAndVa[VerCurNum++]="33";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="14";CodAndVa[VerCurNum++]=FormatDouble(dim.EndingPoint.X);
            CodAndVa[VerCurNum++]="24";CodAndVa[VerCurNum++]=FormatDouble(-dim.EndingPoint.Y);
            CodAndVa[VerCurNum++]="34";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="51";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="1";CodAndVa[VerCurNum++]=dim.KeepText;
        }
        /// <summary>
        /// Same field layout as WriteInsert: 41 and 42 from ScaleX, 43 as 0, and the rotation
        /// negated.
        /// </summary>
        void AppendInsert(List<string> CodAndVa,Insert inst,Block block,ref int VerCurNum)
        {
            CodAndVa[VerCurNum++]="0";CodAndVa[VerCurNum++]="INSERT";
            AppendCommon(CodAndVa,inst,block,ref VerCurNum);
            CodAndVa[VerCurNum++]="2";CodAndVa[VerCurNum++]=inst.BlockName;
            CodAndVa[VerCurNum++]="10";CodAndVa[VerCurNum++]=FormatDouble(inst.X);
            CodAndVa[VerCurNum++]="20";CodAndVa[VerCurNum++]=FormatDouble(-inst.Y);
            CodAndVa[VerCurNum++]="30";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="41";CodAndVa[VerCurNum++]=FormatDouble(inst.ScaleX);
            CodAndVa[VerCurNum++]="42";CodAndVa[VerCurNum++]=FormatDouble(inst.ScaleX);
            CodAndVa[VerCurNum++]="43";CodAndVa[VerCurNum++]="0";
            CodAndVa[VerCurNum++]="50";CodAndVa[VerCurNum++]=FormatDouble(-inst.RotationAngle);
        }
        /// <summary>
        /// The invariant culture keeps a dot as the decimal separator whatever the machine's
        /// culture, so 1.5 is written as 1.5 and never as 1,5, which matters because the DXF text
        /// is read back as numbers.
        /// </summary>
        string FormatFloat(float value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        string FormatDouble(double value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion


        /// <summary>
        /// Static. LoadDXF and LoadFile set it from the file read, and ScaleAll and the save
        /// methods read it, so it is shared by every drawing in the process.
        /// </summary>
        public static SupportedDxfSave DXFSaveVer=SupportedDxfSave.DXF2000v3;
        private int[] ScrWdHg;


        /// <param name="Pnts">vec2[] of pointList, including only double X and double Y coordinate axis</param>
        public static string SaveDXF(IList<Vec2> Pnts)
        {
            // With fewer than three points, an empty string is returned. Otherwise a new drawing
            // gets one arc at the first point, with radius 1, from 0 to 360, and is saved through
            // SaveDXF(1). The path that call returns is returned.
            string dosyaYolu="";
            if(Pnts.Count<3)
            {
                dosyaYolu="";
            }
            else
            {
                DrawingBase d=new DrawingBase();
                PoliLine pLin=new PoliLine(Pnts);
                Arc a2=new Arc(pLin.Points[0],1,0,360);
                d.Arcs.Add(a2);
                dosyaYolu=d.SaveDXF(1);
            }
            return dosyaYolu;
        }
        public bool SaveDXF(Form Owner)
        {
            return SaveDXF(Owner,false);
        }
        /// <summary>
        /// For DXF2000v1 or DXF2k_v0, one more filter is appended and FilterIndex goes up by one
        /// before the dialog opens.
        /// </summary>
        public bool SaveDXF(Form Owner,bool ErrorMessage)
        {
            SaveFileDialog sfd=new SaveFileDialog();
            sfd.Filter="Autocad exchange files (*.dxf) | *.dxf| Elvovex Pattern Files (*.dpf) | *.dpf| Clothing Pattern Files (*.clp) | *.clp";
            sfd.FilterIndex=1;
            if(DXFSaveVer==SupportedDxfSave.DXF2000v1)
            {
                sfd.Filter+="| Autocad 2000 - R14 exchange files (*.dxf)| *.dxf";
                sfd.FilterIndex+=1;
            }
            else if(DXFSaveVer==SupportedDxfSave.DXF2k_v0)
            {
                sfd.Filter+="| Autocad R13 exchange files (*.dxf)| *.dxf";
                sfd.FilterIndex+=1;
            }
            DialogResult Result=sfd.ShowDialog(Owner);
            string s=null;
            if(Result==DialogResult.OK)
            {
                FileInfo fi=new FileInfo(sfd.FileName);
                // Any extension of four characters, dot included (.dxf, .dpf, .clp), goes to the
                // default branch. The DPF and CLP branches therefore run only for names whose
                // extension has another length, chosen by FilterIndex.
                switch ((fi.Extension.Length==4)?4:sfd.FilterIndex)
                {
                    case 3:
                        s=SaveDPF(this,sfd.FileName);
                        break;
                    case 2:
                        s=SaveCLP(this,sfd.FileName);
                        break;
                    default:
                        // DXFSaveVer is saved and restored around the write, so a .dws name forces
                        // 2000v3 for this save only.
                        SupportedDxfSave tsk=DXFSaveVer;
                        if(fi.Extension.Equals(".dws",StringComparison.OrdinalIgnoreCase))
                            DXFSaveVer=SupportedDxfSave.DXF2000v3;
                        SaveDXF(sfd.FileName);
                        DXFSaveVer=tsk;
                        break;
                }
            }
            // Only the DPF and CLP branches set s. With ErrorMessage set, a non-null s is shown in
            // a message box and false is returned.
            if(ErrorMessage && s is string)
            {
                MessageBox.Show(Owner,s,"Error");
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a path in the current directory from ekl: 0 gives Crr.dxf, 3 gives Crr3.dxf, and
        /// −1 gives a fixed name. The last four characters of the path choose the writer below.
        /// </summary>
        public string SaveDXF(int ekl=0)
        {
            string FileName=Directory.GetCurrentDirectory()+"\\Crr"+ekl+".dxf";
            if(ekl==0)
            {
                FileName=Directory.GetCurrentDirectory()+"\\Crr.dxf";
            }
            else if(ekl==-1)
            {
                FileName=Directory.GetCurrentDirectory()+"\\JaneDoe.dxf";
            }
            if(String.IsNullOrEmpty(FileName))
            {
                return "File Not Found";
            }

            string DpdVersion=FileName.Length>4?FileName.Substring(FileName.Length-4,4):null;
            if(Orijinal_Olcek())
            {
                if(DpdVersion != null && DpdVersion.Equals(".dpf",StringComparison.OrdinalIgnoreCase))
                {
                    SaveDPF(this,FileName);
                }
                else if(DpdVersion != null && DpdVersion.Equals(".clp",StringComparison.OrdinalIgnoreCase))
                    return SaveCLP(this,FileName);
                else
                    SaveDXF(FileName);
            }
            else
            {
                // When Orijinal_Olcek() is false, the drawing is halved for the write and doubled
                // afterwards. The size comes back only up to floating-point rounding, and an
                // exception while writing leaves it halved. Both calls go through ScaleAll, so
                // they depend on DXFSaveVer as it does.
                ScaleAll(0.5,true);
                if(DpdVersion != null && DpdVersion.Equals(".dpf",StringComparison.OrdinalIgnoreCase))
                    SaveDPF(this,FileName);
                else if(DpdVersion != null && DpdVersion.Equals(".clp",StringComparison.OrdinalIgnoreCase))
                    SaveCLP(this,FileName);
                else
                    SaveDXF(FileName);
                ScaleAll(2,true);
            }
            return FileName;
        }
        /// <summary>
        /// A null or empty name returns false before any file is created. DxfVer overrides the
        /// static DXFSaveVer for this call only. The StreamWriter replaces an existing file. true
        /// is returned for every version, including one that is only reported through Fc7, which
        /// leaves the new file empty.
        /// </summary>
        public bool SaveDXF(string FileName,SupportedDxfSave? DxfVer=null)
        {
            if(String.IsNullOrEmpty(FileName))
            {
                return false;
            }
            using(StreamWriter sw1=new StreamWriter(FileName))
            {
                switch((DxfVer==null)?DXFSaveVer:DxfVer.Value)
                {
                    case SupportedDxfSave.DXF2000v3:
                        SaveDXF_2k_v3(sw1);
                        break;
                    case SupportedDxfSave.DXF2000v1:
                        sw1.Write(SaveDXF_2k_v1());
                        break;
                    case SupportedDxfSave.DXF2k_v0:
                        string[] splitOnPointCharDS=SaveDXF_2k_v0().Split(Pvt.SpaceN.iK6,StringSplitOptions.RemoveEmptyEntries);
                        sw1.Write("  0"+JoinLinesAsBytes(splitOnPointCharDS));
                        break;
                    default:
                        nLine.Fc7("\r\nThis file format named '"+DXFSaveVer+"' is not ready yet please choose another one\r\n");
                        break;
                }
                return true;
            }

        }
    }
}
