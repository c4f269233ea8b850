/*
 * Declares the Purlin roof-member group on PurlinGirtBase, with each method and accessor marked
 * NoInlining so the JIT keeps it as its own call. The constructors and the create, update and
 * align methods return without changing any state. GetGroupFrames, GetTrussFrame and
 * GetPlaneDirection hand back null or default. The IsCreateSheeting and AutoSnapTrussPoints
 * getters always read true, and their setters keep nothing, so callers get no frames, truss or
 * plane direction from this class.
 */
using Structures.SResults.MaterialResults;
using System.Runtime.CompilerServices;
using Graphic = ZENTEZO.Graphics;
using Graphics = ZENTEZO.Graphics;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Bases;
using ZENTEZO.Structures.Helpers;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using Structures;
using System.Xml.Serialization;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureElements.Joints;
using ZENTEZO.Structures.ModelExporter;
using ZENTEZO.Structures.Loads.LoadStructures;
using ZENTEZO.Structures.Geometries;
using ZENTEZO.Geometrics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using static ZENTEZO.Eng.LoadSystems.SystemsSeperate;
using ZENTEZO.Structures.StructureGroups.Rods;


namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public class Purlin : PurlinGirtBase
    {
        /// <summary>
        /// FrameKey and SheetingKey are static, so one value each serves every Purlin; both are set
        /// when the type is first initialized, from optxS called on fixed literals.
        /// </summary>
        public static string FrameKey = " ".optxS("nbZnonT9UdfgJ0qxtx");
        public static string SheetingKey = " ".optxS("uDd5NAbdIDAQbmqP4Y");
        /// <summary>
        /// Chains to the PurlinGirtBase constructor and adds nothing of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Purlin()
            :base()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
            
        }

        /// <summary>
        /// Runs the parameterless constructor first through this(); the beams are not read, so any
        /// number of frames, or none, leaves the group as built there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Purlin(params Frame[] beams) : this()
        {
           
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateChanges()
        {

        }



        /// <summary>
        /// Returns at once for any number of beams, leaving SourceFrames and the group as they
        /// were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePurlin(params Frame[] beams)
        {


        }

        /// <summary>
        /// Gives null rather than an empty array, so a caller that iterates the result must test
        /// for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Frame[] GetGroupFrames()
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetSplitForTruss()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d GetPlaneDirection()
        {
            return default;
        }
        /// <summary>
        /// Both the out frame and the result come back null, which a caller has to treat as no
        /// truss found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Truss GetTrussFrame(out Frame mainframe)
        {
            mainframe = null;
            return null;
        }
        /// <summary>
        /// The four corners are taken in but nothing is laid from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePurlin(Vector3d p1, Vector3d p2,Vector3d p3, Vector3d p4)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
         


        }
        /// <summary>
        /// The return is the whole body, so iscreate has no effect either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createparts(bool iscreate)
        {
            return;
            
        }
        /// <summary>
        /// Reads true whatever is assigned, since the setter body is only an empty statement.
        /// </summary>
        public bool IsCreateSheeting { [MethodImpl(MethodImplOptions.NoInlining)] get =>  true; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }
        public bool AutoSnapTrussPoints { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set {; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateElements()
        {
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Aling()
        {
            

        }


        /// <summary>
        /// Returns without adding any constraint to the alinger, whatever points are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void createframeaxisconstraint(FrameAlinger alinger, params Vector3d[] points)
        {


        }

    }
}
