using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Xml.Serialization;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

// Members of TrussColumnTopConnectionPipe that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TrussColumnTopConnectionPipe.cs.
namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTopConnectionPipe
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            var c = new TrussColumnTopConnection2();

            var g1 = new SteelLibrary.Gusset(275, 8, 0);
            var g2 = new SteelLibrary.Gusset(150, 15, 270);
            // Four frames are built. j steps down by 50 to give tags T175P, T125P, T75P, T25P, and
            // 150*i-225 gives -225, -75, 75, 225, spaced 150 apart about zero.
            for (int i = 0, j = 175; i < 4; i++,j-= 50)
            {
                Frame frm = null;
                frm = new StructureElements.Frames.Frame(250, 370, 12, 150 * i-225, 0) { TagValue = $"T{j}P"};
                c.Frames.Add(frm);
            }

            var structre = new Structure();
            foreach (var item in c.Frames)
            {
                // The lowercase prefix gives tags such as "t-T175P", unlike the "T-" used in the
                // concrete-column sample.
                item.TagValue = "t-"+item.TagValue;
                // All frames' joints and members share one structure, so they are solved as one
                // model.
                structre.Joints.AddRange(item.Joints);
                structre.Members.AddRange(item.Members);
                // BreakAll is set on every frame before the frames are passed to SetCheckedFrames.
                item.ConnectionBreakType = ConnectionBreakType.BreakAll;
            }

            // The frames are registered as checked before the solve runs.
            this.SetCheckedFrames(c.Frames.ToArray());
            var stres = structre.Solve_MPC_Response();
        }

    }
}
