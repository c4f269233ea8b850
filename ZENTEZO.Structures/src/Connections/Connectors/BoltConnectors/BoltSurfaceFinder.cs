/*
 * Works from a bolt anchor toward a Result that describes the bolt's surfaces, with a flag for
 * rounding edges. CalculateResult returns null whatever its argument. The helpers that pick a
 * start surface or find the surface for a parent also return null. CreateGenericSurface returns
 * empty arrays.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public class BoltSurfaceFinder
    {
       
              
      
        private object[] objects;
        /// <summary>
        /// Flag for taking rounding edges into account; CalculateResult takes a matching parameter
        /// that defaults to true.
        /// </summary>
        private bool iscalculateroundingedge;

        public BoltSurfaceFinder(BoltAnchorBase linearboltanchor)
        {
           
        }

       

      


        private GenericBoltSurface findstartsurface(GenericBoltSurface[] surfaces, GenericBoltSurface[] firsttestsurf)
        {
            return null;
        }

        public Result CalculateResult(bool calculateroundingedge = true)
        {
            return null;
        }
        private GenericBoltSurface findsurface(object parent, GenericBoltSurface[] surf)
        {
            return null;
        }

        /// <summary>
        /// Returns two empty arrays, one as the result and one through the out parameter for the
        /// first test surfaces; the list made along the way stays empty.
        /// </summary>
        private GenericBoltSurface[] CreateGenericSurface(out GenericBoltSurface[] firsttestsurfaces)
        {
            var fsurfaces = new GenericBoltSurface[] { };
            List<GenericBoltSurface> lsurfaces = new List<GenericBoltSurface>();
            firsttestsurfaces = new GenericBoltSurface[] { };


            return fsurfaces;
        }
    }
}
