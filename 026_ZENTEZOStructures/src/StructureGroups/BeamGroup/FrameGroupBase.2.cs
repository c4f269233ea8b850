using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.FiniteElements.Groups;
using static ZENTEZO.FiniteElements.Groups.GroupTools;
using static ZENTEZO.Graphics.Vector3d;
using static ZENTEZO.Structures.GeoHelpers.BeamGroupHelpers;
using static ZENTEZO.Structures.StructureElements.StructureElementTools;
using static ZENTEZO.Graphics.CoordSystems;
using ZENTEZO.Structures.StructureElements.Graphics3d;
using ZENTEZO.Structures.StructureElements.Actions;
using ZENTEZO.Structures.GeoHelpers;
using Xbim.IO;
using Xbim.Common;
using Xbim.Ifc;
using static ZENTEZO.Structures.StructureElements.Graphics3d.CurveEditorTools;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Bütün frame bazlı parçaların tabanında bulunan soyut ortak sınıftır.
    /// Alt sınıflar ve özel hesapları için kullanılır.
    /// </summary>

    public abstract class FrameGroupBase : StructureGroup, IcontainSplitInfo
    {
        
        public FrameGroupBase()
        {
        }
        /// <summary>
        /// Eğer true is frame noktalarından istinaden grubun noktaları hesaplanır.
        /// </summary> 
        protected bool usegeneralaligment=false;
        /// <summary>
        /// Gruptaki frameler  kullanılarak grubun noktaları hesaplanır.
        /// </summary>
        public bool UseGeneralAlignment
        {
            // The getter always returns true, whatever was assigned, so callers always see general
            // alignment as on.
            get
            {
                return true;
            }
            // The setter discards the value and never writes usegeneralaligment, so the field
            // keeps its initial false.
            set
            {

            }
        }

        /// <inheritdoc/>
        public override bool IsSame(StructureGroup element)
        { 
            // Every group counts as the same as any other, including a null argument, because the
            // argument is never read.
            return true;
        }
        /// <summary>
        /// Süreli aralık değerlerinin eşitliğini kapamak için kullanılır
        /// </summary>
        internal int[] sürekliaralıkcount;
        /// <summary>
        /// Süreli aralık değerlerinin eşitliğini kapamak için kullanılır
        /// </summary>
        public int[] SurekliAralıkCount
        {
            get
            {
                // The getter always returns null, so a caller indexing the result must check for
                // null first.
                return null;
            }
            // The assigned array is discarded, and sürekliaralıkcount is left as it was.
            set
            {

            }
        }
        /// <summary>
        /// İlk frame görünür mü
        /// </summary>
        internal bool isvisiblefirstframe = true;
        /// <summary>
        /// İlk frame görünür mü
        /// </summary>
        public bool IsVisibleFirtFrame
        {
            get
            {
                // The getter always returns true, independent of isvisiblefirstframe.
                return true;
            }
            // The assigned value is discarded, so the first frame cannot be hidden through this
            // property.
            set
            {

            }
        }
        /// <summary>
        /// Son frame görünür mü
        /// </summary>
        internal bool isvisiblelastframe = true;
        /// <summary>
        /// Son frame görünür mü
        /// </summary>
        public bool IsVisibleLastFrame
        {
            get
            {
                // The getter always returns true, independent of isvisiblelastframe.
                return true;
            }
            // The assigned value is discarded, so the last frame cannot be hidden through this
            // property.
            set
            {

            }
        }
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        Frame mainframe1;
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        public Frame MainFrame1
        {
            get
            {
                // The getter always returns null, so code reading the reference frame must handle
                // its absence.
                return null;
            }
            // The assigned frame is dropped, and mainframe1 is not set here.
            set
            {

            }
        }
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        Frame mainframe2;
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        public Frame MainFrame2
        {
            get
            {
                // The getter always returns null, just like MainFrame1.
                return null;
            }
            // The assigned frame is dropped, and mainframe2 is not set here.
            set
            {

            }
        }

        /// <summary>
        /// The material property neither reads nor writes this field.
        /// </summary>
        FrameSteelMaterial material;
        /// <summary>
        ///  Malzeme
        /// </summary>
        public FrameSteelMaterial Material
        {
            get
            {
                // The getter always returns null, so no material reaches callers through this
                // property.
                return null;
            }
            set
            {

            }
        }
        /// <summary>
        /// Dairesel simetri halinde yerleştirilen grupların hangi yönde olduğunu ifade eden "enum" propertysidir.
        /// </summary>
        internal ArcDirection arcdirection;
        /// <summary>
        /// Dairesel simetri halinde yerleştirilen grupların hangi yönde olduğunu ifade eden "enum" propertysidir.
        /// </summary>
        public ArcDirection ArcDirection
        {
            get
            {
                // The getter always returns the default enum value, whatever was assigned.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// Dairesel simeetri halinde yerleştirilen grupların dairesel eksenin yarı çapıdır.
        /// </summary>
        internal float arcradius;
        /// <summary>
        /// Dairesel simeetri halinde yerleştirilen grupların dairesel eksenin yarı çapıdır.
        /// </summary>
        public float ArcRadius
        {
            get
            {
                // The getter always returns 0, so any arc layout that reads it sees a zero radius.
                return default;
            }
            // Assigned radius values, including negative ones, are discarded without a range
            // check.
            set
            {

            }
        }
        /// <summary>
        /// Yerleştirme esnasından sonuçta oluşan elemanlar kesitleri son durum noktaları içerisinde oluşturmaktadır
        /// Buda yeterli de olmayabilmektedir.Bu durumda kesitlerin elemanların daha ilerisine olması gerekir.Propertynin pozitif olması durumunda son yerleştirme noktaları biraz daha ileri dışarıya doğru itilerek daha dışarıya doğru noktalar oluşturur.
        /// Negatif olması durumunda tam tersine biraz daha içeriye doğru noktalar oluşturur
        /// </summary>
        protected BeamGroupExtendOption startextendoption = BeamGroupExtendOption.Manual;
        /// <summary>
        /// Yerleştirme esnasından sonuçta oluşan elemanlar kesitleri son durum noktaları içerisinde oluşturmaktadır
        /// Buda yeterli de olmayabilmektedir.Bu durumda kesitlerin elemanların daha ilerisine olması gerekir.Propertynin pozitif olması durumunda son yerleştirme noktaları biraz daha ileri dışarıya doğru itilerek daha dışarıya doğru noktalar oluşturur.
        /// Negatif olması durumunda tam tersine biraz daha içeriye doğru noktalar oluşturur
        /// </summary>
        public BeamGroupExtendOption StartExtendOption
        {
            get
            {
                // The getter always returns the default enum value, even though the field starts
                // as Manual.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// Yerleştirme esnasından sonuçta oluşan elemanlar kesitleri son durum noktaları içerisinde oluşturmaktadır
        /// Buda yeterli de olmayabilmektedir.Bu durumda kesitlerin elemanların daha ilerisine olması gerekir.Propertynin pozitif olması durumunda son yerleştirme noktaları biraz daha ileri dışarıya doğru itilerek daha dışarıya doğru noktalar oluşturur.
        /// Negatif olması durumunda tam tersine biraz daha içeriye doğru noktalar oluşturur
        /// </summary>
        protected BeamGroupExtendOption endextendoption = BeamGroupExtendOption.Manual;
        /// <summary>
        /// Yerleştirme esnasından sonuçta oluşan elemanlar kesitleri son durum noktaları içerisinde oluşturmaktadır
        /// Buda yeterli de olmayabilmektedir.Bu durumda kesitlerin elemanların daha ilerisine olması gerekir.Propertynin pozitif olması durumunda son yerleştirme noktaları biraz daha ileri dışarıya doğru itilerek daha dışarıya doğru noktalar oluşturur.
        /// Negatif olması durumunda tam tersine biraz daha içeriye doğru noktalar oluşturur
        /// </summary>
        public BeamGroupExtendOption EndExtendOption
        {
            get
            {
                // The getter always returns the default enum value, even though the field starts
                // as Manual.
                return default;
            }
            set
            {

            }
        }
        /// <inheritdoc/>
        protected bool ismakebottompointfirst = true;
        /// <inheritdoc/>
        public bool IsMakeBottomPointFirst
        {
            get
            {
                // The getter always returns true, matching the field's initial value but not any
                // later assignment.
                return true;
            }
            set
            {

            }
        }
        /// <summary>
        /// The SectionSelector property neither reads nor writes this field.
        /// </summary>
        protected SectionSelector sectionselector;
        /// <summary>
        /// Elemanların kesitleri ve bilgilerini içerir.
        /// </summary>
        public SectionSelector SectionSelector
        {
            get
            {
                // The getter always returns null, so section lookups through this property get
                // nothing.
                return null;
            }
            set
            {

            }
        }
        /// <summary>
        /// The four vertical offsets default to 0, meaning no shift from the frame node.
        /// </summary>
        protected float verticalofset1 = 0;
        /// <summary>
        ///   Dikey Ofset 1 Frame  sol alt düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  düşey ofsetini temsil eder Set değeri negatif girildiği durumda malzeme nesnesi daha aşağıya girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha yukarıya doğru gider. 
        /// </summary>
        public float VerticalOfset1
        {
            get
            {
                // The getter always returns 0, and the assigned offset is not stored.
                return default;
            }
            set
            {

            }
        }
        protected float verticalofset2 = 0;
        /// <summary>
        ///   Dikey Ofset 2  Frame sol  üst  düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  düşey ofsetini temsil eder.Set değeri negatif girildiği durumda malzeme nesnesi daha aşağıya girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha yukarıya doğru gider.
        /// </summary>
        public float VerticalOfset2
        {
            get
            {
                // The getter always returns 0, and the assigned offset is not stored.
                return default;
            }
            set
            {

            }
        }
        protected float verticalofset3 = 0;
        /// <summary>
        ///   Dikey Ofset 3 Frame sağ alt düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  düşey ofsetini temsil eder Set değeri negatif girildiği durumda malzeme nesnesi daha aşağıya girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha yukarıya doğru gider.
        /// </summary>
        public float VerticalOfset3
        {
            get
            {
                // The getter always returns 0, and the assigned offset is not stored.
                return default;
            }
            set
            {

            }
        }
        protected float verticalofset4 = 0;
        /// <summary>
        ///  Dikey Ofset 4 Frame sağ üst düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  düşey ofsetini temsil eder Set değeri negatif girildiği durumda malzeme nesnesi daha aşağıya girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha yukarıya doğru gider.
        /// </summary>
        public float VerticalOfset4
        {
            get
            {
                // The getter always returns 0, and the assigned offset is not stored.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// The four horizontal offsets default to 0 and are private, so subclasses cannot reach
        /// them directly.
        /// </summary>
        private float horizontalofset1 = 0;
        /// <summary>
        /// Yatay ofset1 Frame sol alt düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  yatay ofsetini temsil eder. Set değeri negatif girildiği durumda malzeme nesnesi daha sola yani ilk frame doğru  girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha sağa yani sağ frame doğru  gider.
        /// </summary>
        public float HorizontalOfset1
        {
            get
            {
                // The getter always returns 0, regardless of what was assigned.
                return default;
            }
            set
            {

            }
        }
        private float horizontalofset2 = 0;
        /// <summary>
        /// Yatay ofset2 Frame sol üst düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  yatay ofsetini temsil eder. Set değeri negatif girildiği durumda malzeme nesnesi daha sola yani ilk frame doğru  girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha sağa yani sağ frame doğru  gider.
        /// </summary>

        public float HorizontalOfset2
        {
            get
            {
                // The getter always returns 0, regardless of what was assigned.
                return default;
            }
            set
            {

            }
        }
        private float horizontalofset3 = 0;
        /// <summary>
        /// Yatay ofset3 Frame sağ alt düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  yatay ofsetini temsil eder. Set değeri negatif girildiği durumda malzeme nesnesi daha sola yani ilk frame doğru  girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha sağa yani sağ frame doğru  gider.
        /// </summary>
        public float HorizontalOfset3
        {
            get
            {
                // The getter always returns 0, regardless of what was assigned.
                return default;
            }
            set
            {

            }
        }
        private float horizontalofset4 = 0;
        /// <summary>
        /// Yatay ofset4 Frame sağ üst düğüm noktasından malzemenin(stanyon ritsel vs) istenilen noktaya ulaşması için eklenen  yatay ofsetini temsil eder. Set değeri negatif girildiği durumda malzeme nesnesi daha sola yani ilk frame doğru  girer.Set değeri pozitif girildiği durumda malzemenin nesnesi daha sağa yani sağ frame doğru  gider.
        /// </summary>
        public float HorizontalOfset4
        {
            get
            {
                // The getter always returns 0, regardless of what was assigned.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// This is the offset applied at the first frame. It defaults to 0.
        /// </summary>
        protected float firstframeofset = 0;
        public float FisrtFrameOfset
        {
            get
            {
                // The getter always returns 0, and firstframeofset is not updated by the setter.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// This is the offset applied at the last frame. It defaults to 0.
        /// </summary>
        protected float lastframeofset = 0;
        public float LastFrameOfset
        {
            get
            {
                // The getter always returns 0, and lastframeofset is not updated by the setter.
                return default;
            }
            set
            {

            }
        }
        protected float startextend = 0;
        /// <summary>
        /// Uzatma Değeri
        /// </summary>
        public float StartExtend
        {
            get
            {
                // The getter always returns 0, so the start is never extended through this
                // property.
                return default;
            }
            set
            {

            }
        }
        protected float endextend = 0;
        /// <summary>
        /// Uzatma Değeri
        /// </summary>
        public float EndExtend
        {
            get
            {
                // The getter always returns 0, so the end is never extended through this property.
                return default;
            }
            set
            {

            }
        }
        /// <summary>
        /// This starts as null, meaning no split information is attached.
        /// </summary>
        protected SplitInfo splitinfo = null;
        /// <summary>
        /// Detay dosyasıdır
        /// </summary>
        public SplitInfo SplitInfo
        {
            get
            {
                // The getter always returns null, so splitting code must handle the case where no
                // split information exists.
                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// Each subclass decides which frames make up the group. The shared members here work from
        /// that set.
        /// </summary>
        public abstract Frame[] GetGroupFrames();
        /// <summary>
        /// veriyi paylaşmak için ayrı frame olarak oluşturulmuştur
        /// </summary>
        protected Frame[] mainframes;
        public Frame[] MainFrames
        {
            get
            {
                // The getter always returns null, independent of the mainframes field.
                return null;
            }
            set
            {

            }
        }
        /// <summary>
        /// GetFramesParted()
        /// </summary>
        internal int[] partedframescount;
        /// <summary>
        /// Grupların parçalı frameleri
        /// </summary>
        /// <returns>GroupFrames</returns>
        public Frame[][] GetFramesParted(Frame[] meshframes = null)
        {
            // This always returns null, whether or not meshframes is given, so callers must not
            // enumerate the result directly.
            return null;
        }
        /// <summary>
        /// Setliggnment konrtolllerde frame alanlarının  baz alandan ne kadar ofsetli olduğu bilgisini kontrol eder
        /// </summary>
        protected void updateframeareapoints()
        {
        }
        /// <summary>
        /// Grubun elemanlarını oluşturur.
        /// </summary>
        /// <param name="creator">Elemanları oluşturan fonksiyon</param>
        internal StructureElement[] CreateElements(System.Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> creator = null)
        {
            // This always returns null, and the creator delegate is never invoked.
            return null;
        }
        protected int[] calculatesürekliindex()
        {
            // This always returns null, not an empty array.
            return null;
        }
        public virtual Vector3d GetPlaneDirection()
        {
            // This always returns the zero vector. Normalising it or using it as a plane normal
            // gives no usable direction.
            return default;
        }
        /// <summary>
        /// Malzemenin(stanyon ritsel vs) son konumunu bulur.
        /// </summary>
        /// <param name="mainframe">Malzeme baz alacağı referans frame(basamağı )  </param>
        /// <param name="ray">Frame aksı üzerindeki ray bilgisi</param>
        /// <param name="option">Uizatma opsiyonludur otomatki ise önce frameler sonra ofset , manual ise tam tersi </param>
        /// <param name="ofset">.Malzemenin son noktaları toplam dikey ofset kadar yukarı kayacaktır.</param>
        /// <param name="originalpoint">     <see cref="SpaceTruss"/> İlk dikey noktatır temel  bu noktadır</param>
        /// <returns>
        /// Malzemenin son konumu</returns>
        protected Vector3d FindIntersect(StructureElements.Frames.Frame mainframe, RayD ray, BeamGroupExtendOption option, float ofset, Vector3d originalpoint)
        {
            // This always returns the zero vector. The ray, option, ofset and originalpoint
            // arguments are not used.
            return default;
        }
        /// <summary>
        /// Malzemenin(stanyon ritsel vs) son konum noktalaraını bulur.
        /// </summary>
        /// <param name="ofsetframe">Malzeme baz alacağı referans frame(basamağı )  </param>
        /// <param name="istopbound">Çizgi frame üzerindeki konumu</param>
        public void SetOfset(Frame ofsetframe, bool istopbound)
        {
        }
        /// <summary>
        /// Malzemelerde  frame noktaıdaki toplam kalınlık.<br/>
        ///  frame üzerinde uzatma noktasından itibaren düşey normal değeri kadar uzatarak son noktaları hesaplar
        /// <see cref="ZENTEZO.Structures.StructureElements.StructureElementTools.GetExtend(Frame, SpaceTruss, bool, float, bool)"/>
        /// </summary>
        /// <param name="dir">Uzatma Yönü</param>
        /// <param name="alingframe">Uzatam Kuralı için istinat edilecek ek Frame</param>
        public void SetExtendAuto(Vector3d dir, Frame[] alingframe)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="plane"></param>
        public void SetExtendAuto(PlaneD plane)
        {
        }

        /// <summary>
        /// This override does nothing, so no dependent elements are refreshed from this level.
        /// </summary>
        protected internal override void SetDependedElements()
        {
        }
        /// <summary>
        /// Nesneleri Kopyalar
        /// </summary>
        /// <param name="data"> <see cref="ZENTEZO.Structures.CopyOperations.CopyData"/></param>
        /// <returns>
        /// Kopyalanmış  nesne
        /// </returns>
        public override StructureGroup CreateCopy(CopyData data)
        {
            // This always returns null, so a copy operation yields no new group and callers must
            // check the result.
            return null;
        }
        /// <summary>
        /// Nesneleri taşır
        /// </summary>
        /// <param name="data"> <see cref="ZENTEZO.Structures.CopyOperations.CopyData"/></param>
        public override void Move(CopyData data)
        {
        }
        /// <inheritdoc/>
        public override MoveInfo MoveInfo
        {
            get
            {
                // This always returns null, so there is no move information for this group.
                return null;
            }
        }
        /// <summary>
        /// The flag is ignored. Calling this has no effect on the group's state.
        /// </summary>
        internal void UpdateState(bool flag)
        {
        }
        /// <inheritdoc/>
        public override StructureGroup CreateCopyProperties()
        {
            // This always returns null rather than a property copy.
            return null;
        }

        protected bool IsConnectedFrames()
        {
            // This always reports the frames as connected, without inspecting them.
            return true;
        }

        /// <summary>
        /// Frame noktalarından grubun noktalarını oluşturur.
        /// </summary>
        protected void CreatePointsFromFrames()
        {
        }

        /// <summary>
        /// Yapı takım sistem elemanının yer alacağı nodu sorgular.Malzemenin(stanyon ritsel vs) son konum noktalaraını bulur.
        /// </summary>
        /// <param name="pointA">a noktası</param>
        /// <param name="pointB">b noktası</param>
        /// <param name="pointC">c noktası</param>
        /// <param name="pointD">d noktası</param>
        internal void updatemainreferenceframes(out Vector3d pointA, out Vector3d pointB, out Vector3d pointC, out Vector3d pointD)
        {
            // All four out points are set to the zero vector, so callers receive coincident points
            // at the origin.
            pointA = default;
            pointB = default;
            pointC = default;
            pointD = default;
        }
        /// <inheritdoc/>
        public override IMoveObject[] GetModifyObjects()
        {
            // This always returns null, not an empty array, so callers must check before
            // iterating.
            return null;
        }

        /// <summary>
        /// Manip parametrelerine geçici çizgileri burda oluşturuyoruz.
        /// </summary>
        /// <param name="data">Seçilmiş manipulasyon nesnesi</param>
        /// <param name="index">Seçilmiş manipülasyon nesnesinin indeks bilgileri</param>
        public void SetPointsForManipulation(CopyData data, int index)
        {
        }
        /// <inheritdoc/>
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            // This reports congruence for any other element and any mode, because neither argument
            // is read.
            return true;
        }
        /// <summary>
        /// Kaplamaları ve onun bland frame lerini frame a uygulamak için kullanılır
        /// </summary>
        /// <param name="iscreatesheting">Kaplama elemanı oluşturulurakenkullanılsınmı</param>
        /// <param name="FrameKey">Frame ismi</param>
        /// <param name="SheetingKey">Kaplama ismi</param>
        /// <param name="basesheting">Bland frame lerin kendisinden eskitildiği kaplama</param>
        protected void CreateSheeting(bool iscreatesheting, string FrameKey, string SheetingKey, StructureElements.ShapeElementBase basesheting)
        {
        }
        /// <summary>
        /// This body is empty, so the frame and sheeting keys have no effect here.
        /// </summary>
        private void CreateSheetingElements(string frameKey, string sheetingKey, StructureElements.ShapeElementBase basesheting)
        {
        }
        /// <summary>
        /// This body is empty, so no blend frames are produced from basesheting.
        /// </summary>
        private void CreateSheetingFrames(string frameKey, string sheetingKey, StructureElements.ShapeElementBase basesheting)
        {
        }
    }
}
