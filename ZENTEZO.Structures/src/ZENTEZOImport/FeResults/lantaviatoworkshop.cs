/*
 * A class whose public Convert takes a file name and returns a Structure. Its private helpers
 * split elements into beam panels, columns, floors and shear walls through out parameters. Another
 * takes a Structure with a Lantaviaresultreader, and a third orders a node array against a frame.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Policy;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public class lantaviatoworkshop
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Structure Convert(string filename)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getelements(StructureElement[] allelements, out StructureElement[] beampanels, out ConcreteColumn[] columns, out StructureElement[] floors, out ShearWall2PH[] shearwalls)
        { beampanels = default; columns = default; floors = default; shearwalls = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setfinitelement(Structure yapı, Lantaviaresultreader res)
        { }

        /// <summary>
        /// Takes the frame and its nodes and returns them as a NodeSt array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeSt[] sortnodes(Frame fr, NodeSt[] nodes)
        { return default; }
    }
}
