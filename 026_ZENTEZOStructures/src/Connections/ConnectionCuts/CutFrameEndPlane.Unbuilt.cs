using CoreApi.AutoSaving;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionCuts;

// Members of CutFrameEndPlane that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from CutFrameEndPlane.cs.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameEndPlane
    {
       /// <summary>
       /// Collects end-cut info for members connected at the start, then for members connected at
       /// the end. Entries whose member is not a structure instance are skipped.
       /// </summary>
       public static EndCutFindInfo[] GetEndCuttedFrames(DetailBase detail)
        {
            List<FrameCheckInfo> membersendplanes = detail.GetConnectedMembersStart();

            List<EndCutFindInfo> framesfindinof = new List<EndCutFindInfo>();

            foreach (FrameCheckInfo fri in membersendplanes)
            {
                IStructureInstance structureinstance = fri.mainstart as IStructureInstance;

                if (structureinstance == null)
                    continue;

                // Null when the represented element is not a Bar. It is passed on as it is.
                Bar frame = structureinstance.RepresentedStructureElement as Bar;

                // The check option is passed as its integer value.
                EndCutFindInfo endcut = new EndCutFindInfo(frame, fri.mainstart, structureinstance, (int)FrameCheckOption.StartNodeCheck);

                framesfindinof.Add(endcut);


            }

            List<FrameCheckInfo> membersendplanesend = detail.GetConnectedMembersEnd();
            foreach (FrameCheckInfo fri in membersendplanesend)
            {
                IStructureInstance structureinstance = fri.mainstart as IStructureInstance;

                if (structureinstance == null)
                    continue;

                Bar frame = structureinstance.RepresentedStructureElement as Bar;

                EndCutFindInfo endcut = new EndCutFindInfo(frame, fri.mainstart, structureinstance, (int)FrameCheckOption.EndNodeCheck);

                framesfindinof.Add(endcut);



            }

            return framesfindinof.ToArray();
        }

    }
}
