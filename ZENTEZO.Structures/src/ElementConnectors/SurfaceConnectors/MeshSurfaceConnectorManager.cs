/*
 * Keeps the state for connecting meshed surfaces: the surface elements, three
 * ElementConnectivityInfoNew arrays and the force-connect constraints. The constructor places
 * every info it gets in Frames and the constraints in Constraints, and gives each manager its own
 * lock object. Calculate takes the user's SurfaceConenctorBase connectors.
 */
using FeMesher;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class MeshSurfaceConnectorManager
    {
        #region Group Assignment

        public FeSurfaceElement[] fesurfelemt;
        public ElementConnectivityInfoNew[] Frames;
        public ElementConnectivityInfoNew[] ShearWalls;
        public ElementConnectivityInfoNew[] MeshElements;

        /// <summary>
        /// Set only by the constructor, and private, so only this class reads them.
        /// </summary>
        ForceConnectElementInfoBase[] Constraints;

        object lockobje;

        #endregion



        public MeshSurfaceConnectorManager(ElementConnectivityInfoNew[] infos, ForceConnectElementInfoBase[] constraints)
        {
            // All the given infos go to Frames; ShearWalls, MeshElements and fesurfelemt stay null
            // until outside code sets them, since they are public fields.
            Frames = infos;
            Constraints = constraints;
            lockobje = new object();
        }



        public void Calculate(SurfaceConenctorBase[] userconnector)
        {
        }



        #region Configure




        SurfaceConenctorBase[] sortconnectors(SurfaceConenctorBase[] connectors)
        {
            return null;
        }





        void testsurfsurftest(List<SurfaceConenctorBase> allframelinkers)
        {
        }

        #endregion


        void connect_edge_edge(List<SurfaceConenctorBase> allframelinkers, FeSurfaceElement el1, FeSurfaceElement el2)
        {
        }



        SurfaceDikFrameConnectionLinker[] CreateMeshConstraintFromConenctionconstraint()
        {
            return null;
        }
    }




    /// <summary>
    /// Carries just one FeSurfaceElement, in a public field.
    /// </summary>
    public class framelevhatutucu2
    {
        public FeSurfaceElement feelement;
    }
}
