/*
 * A Detail with no setup of its own: CreateGeneralDetail and CreateChanges have empty bodies, so
 * neither adds parts or changes.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Details
{
	public class GeneralDetail : Detail
	{
	


	
        #region==========Methods=============
        public void CreateGeneralDetail()
        {
        }
        #endregion
        #region================Connection Details==============


        #endregion

        #region===========FEM STUFF===========
      
        protected internal override void CreateChanges()
        {
        }
        #endregion
    }
}
