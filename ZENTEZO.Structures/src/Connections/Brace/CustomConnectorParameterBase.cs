using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// Import parameter of a brace connection: its frame groups (main frames, then the sub frame
    /// groups), in the order the connection is created with.
    /// </summary>
    public class CustomConnectorParameterBase : ConnectionCreaterParameterBase
    {
        public CustomConnectorParameterBase(params Frame[][] framegroups)
        {
            FrameGroups = framegroups;
        }

        public Frame[][] FrameGroups { get; }

        public Frame[] GetGroup(int index)
        {
            return FrameGroups != null && index < FrameGroups.Length ? FrameGroups[index] : null;
        }
    }
}
