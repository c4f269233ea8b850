using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
namespace ZENTEZO.Structures.StructureElements.Isalators
{
    /// <summary>
    /// Represents isolator.
    /// </summary>
    public class Isalator : ColumnShapeFrameBase
    {
        /// <summary>
        /// Initializes isolator.
        /// </summary>
        public Isalator() : base()
        {

        }
        /// <summary>
        /// The stiffness of the isolator when additional stiffness is added.
        /// </summary>
        public LinkStiffnes Stiffness { get; set; }
        /// <summary>
        /// The updater path refreshes the section.
        /// </summary>
        public override void UpdateForUpdater()
        {
            updatesection();
        }
        void updatesection()
        {

        }
        /// <summary>
        /// The base entity is built first, then replaced by the isolator's axis line.
        /// </summary>
        public override void CreateEntity()
        {
            base.CreateEntity();
            SetEnts(new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntity(new[] { DrawStart, DrawEnd }));

            updatesection();
        }
        /// <summary>
        /// isolatorun type i
        /// </summary>
        public IsolatorType IsolatorType { get; set; }
        /// <summary>
        /// The type is looked up on every read, so changing IsolatorType changes the reported
        /// element type.
        /// </summary>
        public override ElementType ElementType { get => ModelCenter.FindElementType(this, IsolatorType); }
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }
        public override string GetObjectStringInfo(bool issimple)
        {
            // This returns the same text whether issimple is true or false.
            return "isolator";
        }

        public override void CreateFiniteElement()
        {
            base.CreateFiniteElement();
        }
        public override StructureElement CreateCopyProperties()
        {
           return null;
        }
        #region Drawing

        #endregion
    }
}
