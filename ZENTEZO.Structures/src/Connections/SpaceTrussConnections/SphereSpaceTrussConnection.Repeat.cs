/*
 * Derives a sphere-joint space-truss connection from Connection and overrides its hooks, each of
 * which either does nothing or returns a fixed value: null for the type name, constructor
 * parameters and FEM model info, and true from CreateWithConcturcutionparameters.
 */
using ZENTEZO.Geometries;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Curves;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Structures.StandardSections;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.SpaceTrussConnections
{
    public class SphereSpaceTrussConnection : Connection
    {
        TrussJointSphere joint;
        CutFrameEndGeneral[] cuts;

        TrussJointSphereBolt[] bolts;

        Frame[] savedFrames;
        /// <summary>
        /// Only runs the base Connection constructor; no fields are set here.
        /// </summary>
        public SphereSpaceTrussConnection() : base()
        {
        }


        public override string ConnectionType
        {
            get
            {
                return null;
            }
        }
        public override void CreateSampleConnection()
        {
           
        }

        public override void SetPartsInner()
        {
           
        }
        private void InitializeParts() { }

        /// <summary>
        /// Returns null rather than an empty array, so callers that enumerate the result must check
        /// for null first.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        /// <summary>
        /// Returns true without reading parameters, so any input, including null, reports success.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            
            return true;
        }

        /// <summary>
        /// The getter yields null and the setter discards the array, so assigned frames cannot be
        /// read back.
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
        /// <summary>
        /// Accepts zero or more frames through params, and the body does no work with them.
        /// </summary>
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
