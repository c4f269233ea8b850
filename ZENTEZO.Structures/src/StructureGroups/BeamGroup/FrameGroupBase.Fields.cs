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
using static ZENTEZO.Graphics.Vector3d;
using Xbim.Ifc;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Bütün frame bazlı parçaların tabanında bulunan soyut ortak sınıftır.
    /// Alt sınıflar ve özel hesapları için kullanılır.
    /// </summary>

    public abstract partial class FrameGroupBase : StructureGroup, IcontainSplitInfo
    {
        /// <summary>
        /// Eğer true is frame noktalarından istinaden grubun noktaları hesaplanır.
        /// </summary> 
        protected bool usegeneralaligment=false;
        /// <summary>
        /// Süreli aralık değerlerinin eşitliğini kapamak için kullanılır
        /// </summary>
        internal int[] sürekliaralıkcount;
        /// <summary>
        /// İlk frame görünür mü
        /// </summary>
        internal bool isvisiblefirstframe = true;
        /// <summary>
        /// Son frame görünür mü
        /// </summary>
        internal bool isvisiblelastframe = true;
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        Frame mainframe1;
        /// <summary>
        /// Yerleştirme işleminin baz aldığı frame
        /// </summary>
        Frame mainframe2;

        /// <summary>
        /// The material property neither reads nor writes this field.
        /// </summary>
        FrameSteelMaterial material;
        /// <summary>
        /// Dairesel simetri halinde yerleştirilen grupların hangi yönde olduğunu ifade eden "enum" propertysidir.
        /// </summary>
        internal ArcDirection arcdirection;
        /// <summary>
        /// Dairesel simeetri halinde yerleştirilen grupların dairesel eksenin yarı çapıdır.
        /// </summary>
        internal float arcradius;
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
        protected BeamGroupExtendOption endextendoption = BeamGroupExtendOption.Manual;
        /// <inheritdoc/>
        protected bool ismakebottompointfirst = true;
        /// <summary>
        /// The SectionSelector property neither reads nor writes this field.
        /// </summary>
        protected SectionSelector sectionselector;
        /// <summary>
        /// The four vertical offsets default to 0, meaning no shift from the frame node.
        /// </summary>
        protected float verticalofset1 = 0;
        protected float verticalofset2 = 0;
        protected float verticalofset3 = 0;
        protected float verticalofset4 = 0;
        /// <summary>
        /// The four horizontal offsets default to 0 and are private, so subclasses cannot reach
        /// them directly.
        /// </summary>
        private float horizontalofset1 = 0;
        private float horizontalofset2 = 0;
        private float horizontalofset3 = 0;
        private float horizontalofset4 = 0;
        /// <summary>
        /// This is the offset applied at the first frame. It defaults to 0.
        /// </summary>
        protected float firstframeofset = 0;
        /// <summary>
        /// This is the offset applied at the last frame. It defaults to 0.
        /// </summary>
        protected float lastframeofset = 0;
        protected float startextend = 0;
        protected float endextend = 0;
        /// <summary>
        /// This starts as null, meaning no split information is attached.
        /// </summary>
        protected SplitInfo splitinfo = null;

        /// <summary>
        /// Each subclass decides which frames make up the group. The shared members here work from
        /// that set.
        /// </summary>
        public abstract Frame[] GetGroupFrames();
        /// <summary>
        /// veriyi paylaşmak için ayrı frame olarak oluşturulmuştur
        /// </summary>
        protected Frame[] mainframes;
        /// <summary>
        /// GetFramesParted()
        /// </summary>
        internal int[] partedframescount;
        /// <summary>
        /// Grubun elemanlarını oluşturur.
        /// </summary>
        /// <param name="creator">Elemanları oluşturan fonksiyon</param>
        internal StructureElement[] CreateElements(System.Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> creator = null)
        {
            // The members stand at the division points of the main frames (between the first and
            // the last frame offsets), each from the first main frame to the second; the creator
            // gets the two ends, the member's index, the count and the two main frames' directions.
            if (MainFrame1 == null || MainFrame2 == null)
                return new StructureElement[0];
            var split = SplitInfo ?? new SplitInfo() { N = 1 };
            var length = MainFrame1.Length;
            var start = length == 0 ? 0 : (float)(FisrtFrameOfset / length);
            var end = length == 0 ? 1 : 1 - (float)(LastFrameOfset / length);
            var ratios = split.GetSummedDistanceratioNormalized(start, end);
            var dir1 = MainFrame1.Direction;
            var dir2 = MainFrame2.Direction;
            creator ??= (a, b, index, total, d1, d2) => new StructureElement[] { new SteelBeam(a, b, SectionSelector?.Section, Material) };
            var elements = new System.Collections.Generic.List<StructureElement>();
            for (int i = 0; i < ratios.Length; i++)
            {
                if ((i == 0 && !IsVisibleFirtFrame) || (i == ratios.Length - 1 && !IsVisibleLastFrame))
                    continue;
                var a = Vector3d.Lerp(MainFrame1.Start, MainFrame1.End, ratios[i]);
                var b = Vector3d.Lerp(MainFrame2.Start, MainFrame2.End, ratios[i]);
                // Each end first goes to the plane its extend option names (the near or far face
                // of the main frame's section, or its middle plane), then the group's
                // StartExtend/EndExtend (typed in the editor, kept by a grip drag) lengthen it.
                var along = (b - a).Normalized;
                a = FindIntersect(MainFrame1, new RayD(a, along.Negated()), StartExtendOption, 0, a);
                b = FindIntersect(MainFrame2, new RayD(b, along), EndExtendOption, 0, b);
                if (StartExtend != 0 || EndExtend != 0)
                    (a, b) = (a - along * StartExtend, b + along * EndExtend);
                elements.AddRange(creator(a, b, i, ratios.Length, dir1, dir2));
            }
            return elements.ToArray();
        }
        /// <summary>
        /// The flag is ignored. Calling this has no effect on the group's state.
        /// </summary>
        internal void UpdateState(bool flag)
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
