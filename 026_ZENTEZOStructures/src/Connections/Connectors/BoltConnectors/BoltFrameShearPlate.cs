using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameShearPlate : BoltLinear
    { 
        public BoltFrameShearPlate()
        {

        }
        /// <summary>
        /// shearplate2 is optional and defaults to null.
        /// </summary>
        public BoltFrameShearPlate(Frame frame, ConnectionParts.ShearPlates.PartShearPlate shearplate1, ConnectionParts.ShearPlates.PartShearPlate shearplate2 = null)
        {
            create(frame, shearplate1,shearplate2);
        }
        #region Properies
        /// <summary>
        /// Always two entries, read from the properties in this order. The second entry is null
        /// whenever shearplate2 is null, so check it before use.
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart => new ConnectionParts.Part[] { shearplate1, shearplate2 };
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { };
        public Frame Frame { get; set; }
        public ConnectionParts.ShearPlates.PartShearPlate shearplate1 { get; set; }
        public ConnectionParts.ShearPlates.PartShearPlate shearplate2 { get; set; }
        #endregion
        #region Methods
        protected override void createwbolts()
        {
            
        }
        #endregion

        #region Featurelarin Methodları
        public override Connections.ConnectionElement CreateCopy()
        {
            return null;
        }
        #endregion
    }
}
