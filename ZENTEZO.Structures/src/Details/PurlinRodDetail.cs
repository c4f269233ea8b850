/*
 * Links a main frame with a rod frame as a detail that has no parts and no constructor parameters.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Details
{
    public class PurlinRodDetail:Detail
    {
        public PurlinRodDetail() { }
        /// <summary>
        /// This only stores the two frames and calls no connection update.
        /// </summary>
        public void CreateDetail(Frame mainframe,Frame rod)
        {
            MainFrame=mainframe;
            Rod=rod;

        }

        /// <summary>
        /// Ana kiriş
        /// </summary>
        public Frame MainFrame { get; set; }
        /// <summary>
        /// Gergi çubuğu
        /// </summary>
        public Frame Rod { get; set; }


        public override void SetPartsInner()
        {

        }

        /// <summary>
        /// This returns null, not an empty array, so callers must handle null.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
           return null;
        }

        /// <summary>
        /// The parameters are not read, and this always reports success.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

       
    }

   
}
