using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer
{
    /// <summary>
    /// What a code designer designs: the steel frames and beams of its structure, each with its
    /// frame designer, and the connection details, each with its detail designer. They are made
    /// once per code designer, so the results of one pass stay for the next.
    /// </summary>
    public static class CodeDesignerMembers
    {
        private static readonly ConditionalWeakTable<CodeDesigner, SteelFrameDesignerList> frames = new();
        private static readonly ConditionalWeakTable<CodeDesigner, SteelFrameDesignerList> beams = new();
        private static readonly ConditionalWeakTable<CodeDesigner, DesignConfigs> configs = new();
        private static readonly ConditionalWeakTable<CodeDesigner, List<ConnectionDetailDesigner>> details = new();

        private static IEnumerable<Frame> SteelFrames(CodeDesigner designer) =>
            ((designer as CodeDesignerBase)?.Yapı?.Elements ?? []).OfType<Frame>().Where(f => f.Material is FrameSteelMaterial);

        private static SteelFrameDesigner CreateDesigner(CodeDesigner designer, Frame frame) =>
            new SteelFrameDesigner(frame) { Code = (CodeDesignerBase)designer };

        extension(CodeDesigner designer)
        {
            /// <summary>
            /// The steel columns and braces (every steel frame but the beams).
            /// </summary>
            public SteelFrameDesignerList Frames => frames.GetValue(designer, d => new SteelFrameDesignerList(SteelFrames(d).Where(f => f is not Beam).Select(f => CreateDesigner(d, f))));

            public SteelFrameDesignerList Beams => beams.GetValue(designer, d => new SteelFrameDesignerList(SteelFrames(d).OfType<Beam>().Select(f => CreateDesigner(d, f))));

            public DesignConfigs Configs => configs.GetValue(designer, d => new DesignConfigs());

            /// <summary>
            /// The structure's connection details; Eurocode 3 designs them as Ec3Details.
            /// </summary>
            public List<ConnectionDetailDesigner> ConnectionDetails => details.GetValue(designer, d =>
                ((d as CodeDesignerBase)?.Yapı?.Details ?? []).Select(detail => d is Ec3Designer ? new Ec3Detail(detail, (CodeDesignerBase)d) : new ConnectionDetailDesigner(detail, (CodeDesignerBase)d)).ToList());

            /// <summary>
            /// The earthquake code of the designer's code group.
            /// </summary>
            public EartQuakeCodeBase Earthquake => designer.Group?.EartQuakeCode;
        }
    }
}
