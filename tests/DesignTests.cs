using System.IO;
using Xunit;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Saving;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;

namespace Tests
{
    public class DesignSaverTests
    {
        // Design results saved for a block and opened again: the block gets the check back, with
        // its checked part and its present value.
        [Fact]
        public void BlockCheckOpensWithItsSavedValue()
        {
            var structure = new Structure(false, true);
            Structure.CurrentUIStructure = structure;
            var block = new BuildingBlock();
            structure.YapıBlocks.Add(block);
            var check = new AllDesignInfoContainer(new DesignResultPart());
            check.Present.Value = 0.85f;
            block.Designdata.Steelcontainers.Add(check);
            var dir = Path.Combine(Path.GetTempPath(), "designsaver");
            Directory.CreateDirectory(dir);

            new DesignSaver().Save(structure, dir, "model.design");
            new DesignSaver().Open(structure, dir, "model.design");

            Assert.Equal(2, block.Designdata.Steelcontainers.Count);
            Assert.Same(check.AspectData, block.Designdata.Steelcontainers[1].AspectData);
            Assert.Equal(0.85f, block.Designdata.Steelcontainers[1].Present.Value);
        }
    }
}
