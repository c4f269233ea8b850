using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    /// <summary>
    /// Деталь с настройкой смещения на концах детали, к примеру есть расположение уголка под бульбой профиля
    /// </summary>
    public partial class PartAngleAsık : ConnectionParts.Angles.PartAngle
    {
        #region Constructors

        /// <summary>
        /// This runs only the base constructor, so MainPart and both subframes stay null until they
        /// are assigned.
        /// </summary>
        public PartAngleAsık() : base()
        {

        }

        /// <summary>
        /// subframe2 defaults to null, so the part can be built against the main part and a single
        /// subframe.
        /// </summary>
        public PartAngleAsık(Frame MainPart, Frame subframe1, Frame subframe2 = null)
        {

        }

        #endregion
        #region Methods

        /// <summary>
        /// This angle reports no end parent frame, so callers reading EndParentFrame must handle
        /// null.
        /// </summary>
        internal override Frame EndParentFrame
        {
            get { return null; }
        }

        #region Properties
        /// <summary>
        /// Главный элемент
        /// </summary>
        public Frame MainPart { get; set; }

        /// <summary>
        /// первый субэлемент
        /// </summary>
        public Frame subframe1 { get; set; }


        /// <summary>
        /// второй саб элемент
        /// </summary>
        public Frame subframe2 { get; set; }


        /// <summary>
        /// Both end offsets start as fixed on a new part, the same defaults as PartClipAngle.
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

        /// <summary>
        /// Смещение на стартовом конце детали
        /// </summary>
        public float StartOfset { get; set; }

        /// <summary>
        /// Смещение на кончевом конце детали
        /// </summary>
        public float EndOfset { get; set; }

        /// <summary>
        /// Смещение по оси Z детали
        /// </summary>
        public float NormalOfset { get; set; }

        /// <summary>
        /// IsChangePosition starts true for every new part, including one made through the
        /// parameterless constructor.
        /// </summary>
        public bool IsChangePosition { get; set; } = true;

        #endregion

        #region Methods

        /// <summary>
        /// Установка настроек детали
        /// </summary>
        /// <returns></returns>
        protected override void Setup(Frame partframe)
        {

        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        #endregion
        #endregion
    }
}
