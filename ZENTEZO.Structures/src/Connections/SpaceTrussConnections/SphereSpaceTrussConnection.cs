/*
 * Defines a sphere connection for space trusses as a Connection subtype whose overrides return
 * fixed results. ConnectionType, GetConstructorparameter and GetFemModelInfoInner return null.
 * CreateWithConcturcutionparameters reports true without reading its parameters. The Frames
 * property returns null and ignores assigned values, and the setup and creation methods leave the
 * object unchanged.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Drawing.Design;
using UnitConversionLib;

/// <summary>
/// 
/// * Sphere connection is a connection that is used to connect members in space trusses.
/// </summary>
namespace ZENTEZO.Structures.Connections.SpaceTrussConnections
{
    public class SphereSpaceTrussConnection : Connection
    {
        public SphereSpaceTrussConnection()
        {

        }
        public override string ConnectionType => null;

        public override void CreateSampleConnection() { }

        public override void SetPartsInner() { }

       

        private void updatecuts()
        {

        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter() { return null; }

        /// <summary>
        /// Returns true whatever parameters holds, including null, so every call looks successful
        /// to the caller.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        /// <summary>
        /// The setter stores nothing, so reading Frames after an assignment still yields null.
        /// </summary>
        public Frame[] Frames
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

       
        public void CreateConnection(params Frame[] frames)
        {  
            



        }

       
        
        
      

        public override void SetDefaults() 
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback) 
        {
        }
        protected override ConnectionFemModelInfo GetFemModelInfoInner() 
        {
            return null;
        }


       

    }
}
