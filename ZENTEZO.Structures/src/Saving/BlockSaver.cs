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
        /// Block data is chained, with the elements and base storey each block holds, then the
        /// towers with the blocks they stack, and written as one group. Closing the writer also
        /// closes the passed stream.
        /// </summary>
        public static void SaveBlocks(Structure yapı, TowerBlock[] towers, BuildingBlock[] bloklar, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);


            var info = SaveGroupInfos.Chain(bloklar.Concat<object>(towers ?? new TowerBlock[0]), null, ModelObjects(yapı));

            sw.Write(new Group<BuildingBlock>(SavingInfos.F_I_Block_F, SavingInfos.G_I_Body, info).ToString());




            sw.Close();
        }

        /// <summary>
        /// Blocks are read from the last entry of datas, holding the elements and storeys of the
        /// model they are read into; the towers saved after them hold the read blocks.
        /// </summary>
        public static BuildingBlock[] ReadBlocks(Structure yapı, string[] datas, out TowerBlock[] towers)
        {
            var blocs = datas[datas.Length - 1].SearchGroupInfo<BuildingBlock>(SavingInfos.F_I_Block_W, null, null);
            var towerinfos = datas[datas.Length - 1].SearchGroupInfo<TowerBlock>(SavingInfos.F_I_Block_W, null, null).ToArray();
            var newblocs = new BuildingBlock[blocs.Length];
            for (int i = 0; i < blocs.Length; i++)
            {
                var sgr = blocs[i];
                newblocs[i] = new BuildingBlock(sgr as SaveGroupInfos, ModelObjects(yapı));
            }

            towers = towerinfos.Select(t => new TowerBlock()).ToArray();
            for (int i = 0; i < towers.Length; i++)
                towerinfos[i].SetTo(towers[i], newblocs.Concat<object>(towers).ToList(), ModelObjects(yapı));
            return newblocs;

        }
    }
}
