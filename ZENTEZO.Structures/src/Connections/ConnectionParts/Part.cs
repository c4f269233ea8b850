using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// Деталь соединительная
    /// </summary>
    public abstract partial class Part : ConnectionElementDrawAble,
        IContainModel,
        IDrawableObject,
        ISnapsableElement
    {
        #region Constructors

        public Part() : base()
        {

        }

        #endregion
        #region Methods
        public virtual Model GetModel()
        {
            // Parts that hold a model override this.
            return null;
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        #region Properties
        /// <summary>
        /// Возможность подббора болта по отверстию в протах
        /// </summary>
        public bool IsPartSizableFromBolt { get; set; } = true;

        /// <summary>
        /// The getter returns a new array and never null. An empty array means no cut list has been
        /// created yet, and changing the returned array does not change the part.
        /// </summary>
        public Cut[] Cuts
        {
            get
            {
                if (this._cuts == null)
                    return new Cut[] { };
                else
                    return _cuts.ToArray();
            }
            // The first assignment creates the list from value. Later assignments go through
            // UnionWith and do not replace the list, so assigning a smaller set will not remove
            // cuts.
            set
            {
                if (_cuts == null)
                    _cuts = new HashSet<Cut>(value);
                else
                    _cuts.UnionWith(value);
            }
        }

        /// <summary>
        /// логический оператор для нахождения всех сечений
        /// </summary>
        public Cut[] CutsAll { get; set; }

        public void AddCut(params Cut[] cuts)
        {

        }

        public void RemoveCut(params Cut[] cuts)
        {

        }

        #endregion
        #region Methods

        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Проверка есть ли в детали отверстие под болт с LC=0, для автоматической расстановки
        /// </summary>
        /// <returns></returns>
        public bool IsContaintAutoSizeBolt()
        {
            return true;
        }

        /// <summary>
        /// Установка размера детали для болтового соединения с ограничениями
        /// </summary>
        internal void SetPartSizeForBoltAnchors()
        {

        }

        /// <summary>
        /// Установка размера детали для болтового соединения
        /// </summary>
        /// <param name="bolts">массив болтов</param>
        private void SetPartSizeForBoltAnchorsAuto(BoltLinear[] bolts)
        {
            BoltPartAutoSizerInfo[] infos = GetBoltAutoSizeInfo(bolts);

            // Exactly one info goes to the single-bolt sizing. Any other count, including zero,
            // goes to SetAutoSizeMulti, so both overrides must accept that.
            if (infos.Length == 1)
                SetAutoSize(infos[0]);
            else
                SetAutoSizeMulti(infos);
        }

        /// <summary>
        /// Рассчет автосайза для болтов
        /// </summary>
        /// <param name="bolts">массив болтов</param>
        /// <returns></returns>
        private BoltPartAutoSizerInfo[] GetBoltAutoSizeInfo(BoltLinear[] bolts)
        {

            return null;
        }


        /// <summary>
        /// Hook for derived parts. The base does nothing, so a part that does not override it keeps
        /// its size when auto-sized from one bolt group.
        /// </summary>
        protected virtual void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }

        /// <summary>
        /// Multi-group counterpart of SetAutoSize. It also does nothing in the base, and it
        /// receives every count except one.
        /// </summary>
        protected virtual void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {

        }



        protected override void UnLoadInner()
        {
            // The part is detached only when a frame is attached. The redraw runs in both cases,
            // so the drawing reflects the unloaded state.
            if (this.__frame != null)
                this.DisframeLoad();
            RefreshDraw();
        }

        /// <summary>
        /// A part on a member section is the same shape as another when their members are (same
        /// kind, section, material and length); every part also needs the same holes.
        /// </summary>
        public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
        {
            var frame = (this as IContainFrameElement)?.Frame;
            if (frame != null && !(other is IContainFrameElement o && o.Frame != null && frame.IsShapeCongruent(o.Frame, mode)))
                return false;
            return other is Part part && HasSameHoles(part, 1);
        }

        /// <summary>
        /// The part's own axes that its holes are measured in: a member part's member axes.
        /// </summary>
        protected virtual LocalAxes PartAxes => (this as IContainFrameElement)?.Frame?.ToGlobalAxes;

        /// <summary>
        /// The holes of the bolts and anchors of the part's connection that go through the part:
        /// each hole's centre in the part's axes and its diameter.
        /// </summary>
        public (Vector3d Centre, float Diameter)[] GetHoles()
        {
            var axes = PartAxes;
            if (axes == null || ParentConnection == null)
                return new (Vector3d, float)[0];
            return ParentConnection.Connectors.OfType<Connectors.BoltAnchorBase>().Where(b => b.ConnectedPart?.Contains(this) == true).SelectMany(b => b.GetHoles())
                .Select(h => (axes.ToLocal(h.Centre), h.Diameter)).ToArray();
        }

        /// <summary>
        /// Whether each hole of the part stands where one of the other's does; sign -1 for the
        /// other turned half round in its plane.
        /// </summary>
        public bool HasSameHoles(Part other, int sign) => Connectors.BoltAnchorBase.AreSameHoles(GetHoles(), other.GetHoles(), sign);

        #endregion

        #endregion
        #region Snaps
        /// <summary>
        /// Получить набор точек, привязки к концам элементов (объектов)
        /// </summary>
        /// <returns></returns>
        public Graphics.Vector3d[] GetSnapsPositions()
        {
            return null;
        }

        /// <summary>
        /// Получить набор точек, привязки к серединам рёбер
        /// </summary>
        /// <returns></returns>
        public Graphics.Vector3d[] GetSnapsEdges()
        {
            return null;
        }

        public Entity[] GetSnapsEntities()
        {
            return null;
        }

        #endregion
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    /// <summary>
    /// Деталь соединительная типа уголок
    /// </summary>
    public partial class PartClipAngle : ConnectionParts.Angles.PartAngle
    {
        #region Properties
        /// <summary>
        /// Ссылка на родительскую рамку
        /// </summary>
        public Frame ParentFrame { get; set; }

        /// <summary>
        /// Условие расположения уголка на профиле
        /// </summary>
        public ClipAngleDock Dock { get; set; }

        /// <summary>
        /// Clip angles are always offered for user-built connections, whatever their frame or dock.
        /// </summary>
        public override bool AvaibleForUserConnection()
        {
            return true;
        }

        #endregion

        #region Constructors

        public PartClipAngle() : base()
        {

        }

        public PartClipAngle(Frame frame, bool IsStartNode, ClipAngleDock dock,
            EndPartOfsetMode sizemode = EndPartOfsetMode.Web)
        {

        }

        #endregion
        #region Methods

        internal override Frame EndParentFrame
        {
            get { return null; }
        }

        #region Properties

        public EndPartOfsetMode OfsetMode { get; set; }

        /// <summary>
        /// Top and bottom offsets both start as fixed on a new clip angle.
        /// </summary>
        public bool IsTopOfsetFix { get; set; } = true;

        public bool IsBottomOfsetFix { get; set; } = true;

        internal override void setLdirectl_notupdate(float lvalue)
        {
        }

        /// <summary>
        /// Длина детали
        /// </summary>
        public override float L { get; set; }

        public float LTop { get; }

        public float LBottom { get; }

        public EndPartOfsetMode TopOfsetMode { get; set; }

        public EndPartOfsetMode BottomOfsetMode { get; set; }

        public float BottomOfset { get; set; }

        public float TopOfset { get; set; }

        public float EndOfset { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Установка настроек детали
        /// </summary>
        /// <returns></returns>
        protected override void Setup(Frame partframe)
        {

        }

        /// <summary>
        /// Получить центр системы координат на основе ориентции и от ориентции в ориентцию.
        /// </summary>
        /// <returns>центр системы координат на основе ориентации и от ориентции в ориентацию.</returns>
        private Graphics.Vector3d FindCenterGeneral()
        {
            return default;
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        #endregion
        #endregion
    }
}
