using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZENTEZO.Structures.Saving
{
    public class BlockSaver
    {
        /// <summary>
        /// The model's objects a block names by their place: its elements and storeys.
        /// </summary>
        static IList<object> ModelObjects(Structure yapı) => yapı == null ? new object[0] : yapı.Elements.Cast<object>().Concat(yapı.AksSystem?.Stories ?? new Grids.Story[0]).ToList();

        /// <summary>
        /// Block data is chained, with the elements and base storey each block holds, and written
        /// as one group. Closing the writer also closes the passed stream.
        /// </summary>
        public static void SaveBlocks(Structure yapı, TowerBlock[] towers, BuildingBlock[] bloklar, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);


            var info = SaveGroupInfos.Chain(bloklar, null, ModelObjects(yapı));

            sw.Write(new Group<BuildingBlock>(SavingInfos.F_I_Block_F, SavingInfos.G_I_Body, info).ToString());




            sw.Close();
        }

        /// <summary>
        /// Blocks are read from the last entry of datas, holding the elements and storeys of the
        /// model they are read into; towers always come back null.
        /// </summary>
        public static BuildingBlock[] ReadBlocks(Structure yapı, string[] datas, out TowerBlock[] towers)
        {
            towers = null;
            var blocs = datas[datas.Length - 1].SearchGroupInfo<BuildingBlock>(SavingInfos.F_I_Block_W, null, null);
            var newblocs = new BuildingBlock[blocs.Length];
            for (int i = 0; i < blocs.Length; i++)
            {
                var sgr = blocs[i];
                newblocs[i] = new BuildingBlock(sgr as SaveGroupInfos, ModelObjects(yapı));
            }

            return newblocs;

        }
    }
}
