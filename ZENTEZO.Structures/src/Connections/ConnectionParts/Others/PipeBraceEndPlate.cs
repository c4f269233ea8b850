/*
 * An end plate for a pipe brace that reuses PartPlateFrameEndRectangle, forwarding its frame,
 * start-node flag and pipe plate to that base.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class PipeBraceEndPlate : PartPlateFrameEndRectangle
    {
        
        public PipeBraceEndPlate() { }
        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PipeBraceEndPlate(Frame frame, bool isstartnode, PartPlate pipeplate) : base(frame,isstartnode,pipeplate)
        { 
         
        }

        protected override void SetupPlate()
        {
        }
    }
}
