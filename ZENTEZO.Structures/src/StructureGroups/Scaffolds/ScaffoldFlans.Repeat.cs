/*
 * Declares ScaffoldFlans as a ScaffoldBase subtype that adds no fields of its own; its two
 * constructors and its CreateSampleElement override contain no statements.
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
using ZENTEZO.Serializer;
using ZENTEZO.Structures.Serializers;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class ScaffoldFlans : ScaffoldBase
    {
        /// <summary>
        /// The edge array is accepted but never read, so no edges are stored here. The only work
        /// done is the implicit call to ScaffoldBase's parameterless constructor. NoInlining stops
        /// the JIT from inlining this method, so it keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ScaffoldFlans(Shapes.EdgeBase[] edges)
        {              
            
        }

        /// <summary>
        /// Calling CreateSampleElement on a ScaffoldFlans runs this body, not the ScaffoldBase
        /// version, and no sample element is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
            

        }
        /// <summary>
        /// The parameterless form, like the edge constructor, only runs the implicit ScaffoldBase
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScaffoldFlans()
        {             
           
        }
       
    }
}
