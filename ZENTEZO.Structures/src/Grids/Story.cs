using CoreApi;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// Kat konumunu ifade eden sınıf
    /// </summary>
    public partial class Story : UserMacroContainer, IMoveObject, IStringInfoObject
    {
        /// <summary>
        /// Only code in this assembly can create a story without a level; callers elsewhere must
        /// pass one.
        /// </summary>
        internal Story()
        {
        }
        /// <summary>
        /// The level is a float, like StoryHeight, so it keeps only about seven significant digits.
        /// Two levels typed in different ways may not compare exactly equal.
        /// </summary>
        public Story(float kot)
        {
            StoryHeight = kot;
        }
        /// <summary>
        /// The this(kot) call runs the one-argument constructor first, so its setup is done before
        /// this body runs.
        /// </summary>
        public Story(float kot, bool çizimkatı):this (kot)
        {
            IsDrawingStory = çizimkatı;
        }
        /// <summary>
        /// Kat tipi
        /// </summary>
        public StoryType KatTipi { get; set; }
        public void  ClaculateStoryModalAvrageDisp(BuildingBlock block, out double delta, out double deltamax)
        {
           // Both out values must be assigned before return, as C# requires, so each starts at
           // zero.
           delta = 0; deltamax = 0;

        }
        public double CalculateStoryMass(LoadCaseResponseSpectrumBZ earthqload, BuildingBlock block)
        {
            return default(double);

        }
        /// <summary>
        /// The property keeps the name GridSytem; code that binds to it by name must use that
        /// spelling.
        /// </summary>
        public GridSystem GridSytem { get; set; }
        /// <summary>
        /// Katın kotu
        /// </summary>
        public float StoryHeight { get; set; }
        /// <summary>
        /// Aynı yükseklikteeki blokları toplayıp döndürür 
        /// Bu metot kat çizimlerinde kullanılıyor
        /// 
        /// </summary>
        public void GetBlockGroupNodes(out BuildingBlock[] blocks,out NodeSt[][] nodes)
        {

            // Both outputs are assigned even when nothing is grouped, so callers must expect null
            // in blocks and nodes.
            blocks = null;
            nodes = null;

        }
        /// <summary>
        /// Verilen bloğun bu katta eklenmş node larını verir
        /// </summary>
        public NodeSt[] GetBlockNode(BuildingBlock block)
        {
            return default(NodeSt[]);
        }
        /// <summary>
        /// Bu kattaki towrun noktalarını bulur
        /// </summary>
        public NodeSt[] GetBlockNode(TowerBlock tower)
        {
            return default(NodeSt[]);
        }
        /// <summary>
        /// Ekranda görülen isim
        /// </summary>
        public string DisplayName => string.IsNullOrEmpty(StoryLabel) ? Language.GetTrans("Story") + " " + Id : StoryLabel;
        /// <summary>
        /// Verilen nodes[] dizisindeki noktalar arasından kattaki ile en yakın olanı bulur
        /// </summary>
        public NodeSt GetMinDistStoryNodes(NodeSt[] nodes)
        {
            return nodes.OrderBy(n => Math.Abs(n.NodeLocation.Z - StoryHeight)).FirstOrDefault();
        }
        /// <summary>
        /// and Unique ID to identify the object form the others 
        /// </summary>
        public int Id => id;
        /// <summary>
        /// Katın tutacu
        /// </summary>
        public string StoryLabel { get; set; }
        /// <summary>
        /// Katın düzlemi
        /// </summary>
        public PlaneD StoryPlane { get; }
        /// <summary>
        /// Kot değerlerine göre eşitlik testi
        /// </summary>
        public bool IsSame(Story other)
        {
            return other != null && Math.Abs(other.StoryHeight - StoryHeight) < 1e-4f;
        }
        /// <summary>
        /// Kattaki node lari bulur
        /// </summary>
        /// <returns></returns>
        public NodeSt[] GetStoryNodes()
        {
            // The model's nodes at its level and the nodes given to it.
            return (GridSytem?.Structure?.GetStructureNodes() ?? new NodeSt[0]).Where(n => containselement(n))
                .Concat(storynodes ?? new List<NodeSt>()).Distinct().ToArray();
        }
        /// <summary>
        /// With params, callers can pass single nodes or a whole array. A call with no arguments
        /// passes a zero-length array, not null.
        /// </summary>
        public void AddNodes(params NodeSt[] nodes)
        {
            storynodes ??= new List<NodeSt>();
            storynodes.AddRange(nodes.Except(storynodes));
        }
        public void RemoveNodes(params NodeSt[] nodes)
        {
            storynodes?.RemoveAll(n => nodes.Contains(n));
        }
        /// <summary>
        /// This overrides object.ToString, so string formatting and default list displays show this
        /// text for a story.
        /// </summary>
        public override string ToString()
        {
            return DisplayName + " (" + StoryHeight + ")";
        }
        /// <summary>
        /// Verilen Node kat üzerindemi
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public bool containselement(Object element)
        {
            return element is NodeSt node && Math.Abs(node.NodeLocation.Z - StoryHeight) < 1e-4;
        }

        public bool IsDrawingStory { get; set; }
        #region IMoveObject 
        /// <summary>
        /// The story goes to the level the transformation moves it to.
        /// </summary>
        public void Move(CopyData data)
        {
            StoryHeight = (float)data.TransformVector(new Vector3d(0, 0, StoryHeight)).Z;
        }
        /// <summary>
        /// The story and the elements standing on it move together.
        /// </summary>
        public void MoveWithStory(CopyData data)
        {
            var elements = FindElements();
            Move(data);
            foreach (var item in elements)
                item.Move(data);
        }
        /// <summary>
        /// This is an explicit interface implementation: Mode can be read only through an
        /// IMoveObject reference, not through a Story variable.
        /// </summary>
        MoveMode IMoveObject.Mode { get; }
        /// <summary>
        /// Bindong olan üst elementi bular Story için StructureObject olur
        /// </summary>
        /// <returns></returns>
        public virtual object GetParentUpdateObject()
        {
            return GridSytem?.Structure;
        }
        /// <summary>
        /// The elements with a node on this story.
        /// </summary>
        private IMoveObject[] FindElements()
        {
            return GetStoryNodes().SelectMany(n => n.StructureElements).Distinct().OfType<IMoveObject>().ToArray();
        }
        #endregion
        /// <summary>
        /// A get-only auto property can be assigned only during construction, so it cannot be
        /// swapped out later.
        /// </summary>
        public MoveInfo MoveInfo { get; }
        /// <summary>
        /// Because this is internal virtual, only types in this assembly can override how a story
        /// is copied.
        /// </summary>
        internal virtual Story CreateCopy(CopyData data)
        {
            // The copy stands at the level the transformation moves this story's level to.
            return new Story((float)data.TransformVector(new Vector3d(0, 0, StoryHeight)).Z, IsDrawingStory) { StoryLabel = StoryLabel, KatTipi = KatTipi };
        }

        /// <summary>
        /// The story's copy moved by the transformation.
        /// </summary>
        public Story NewDublicate(MatrixDG transformation)
        {
            return CreateCopy(new CopyData { Transform = transformation });
        }
        /// <summary>
        /// Sadece özellikleri kopyla 
        /// </summary>
        /// <returns></returns>
        public virtual Story CreateCopyProperties()
        {
            return new Story(StoryHeight, IsDrawingStory) { StoryLabel = StoryLabel, KatTipi = KatTipi };
        }
        #region IStringInfoObject
        /// <summary>
        /// true ise kısa bilgi yolla
        /// </summary>
        public string GetObjectStringInfo(bool issimple)
        {
            return issimple ? DisplayName : ToString();
        }
        #endregion
    }
}
