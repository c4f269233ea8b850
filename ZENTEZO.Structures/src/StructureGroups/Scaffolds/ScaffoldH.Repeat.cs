/*
 * Declares ScaffoldH as a ScaffoldBase subtype that declares no fields; its constructors and its
 * CreateSampleElement override run no statements of their own.
 */
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using TalmeBex;
using UnitConvertor = ZENTEZO.Structures.Shapes.UnitConvertor;
using Line = ZENTEZO.Structures.StructureElements.Lines.Line;
using Vector3 = ZENTEZO.Graphics.Vector3d;
using Matrix3 = ZENTEZO.Graphics.Matrix4x3;
using ZENTEZO.Structures.StructureElements.Lines;
using ZENTEZO.Structures.FrameSections.WideFlan;
using ZENTEZO.Structures.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Bracing;
using ZENTEZO.Structures.StructureElements.Plates;
using ZENTEZO.Structures.ZentezoAdapters;
using ZENTEZO.Geometries;
using ZENTEZO.Geometries.Curve3dSpace;
using ZENTEZO.Structures.Shapes.BeamShapes;
using ZENTEZO.Structures.FrameSections.HBeam;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureElements.Bases;
using ZENTEZO.Structures.PrestressCables;
using ZENTEZO.Structures.Config;
using ZENTEZO.Structures.Connections.BeamDatas;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.StructureElements.Frames.StraightLine;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class ScaffoldH : ScaffoldBase
    {
        /// <summary>
        /// The edges argument is never read or kept. Only the implicit ScaffoldBase parameterless
        /// constructor runs, and NoInlining keeps the JIT from inlining the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ScaffoldH(Shapes.EdgeBase[] edges)
        {              
            
        }

        /// <summary>
        /// This override replaces the base hook, so calling it on a ScaffoldH creates nothing and
        /// the ScaffoldBase version is not reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
        }

        /// <summary>
        /// Runs only the implicit ScaffoldBase constructor, the same as the edge form above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScaffoldH()
        {             
           
        }
       
    }
}
