using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using System.IO;

namespace ZENTEZO.Structures.Saving
{
    public class BlockSaver
    {
        /// <summary>
        /// Block data is chained through GetSwapDatas and written as one group. Closing the writer
        /// also closes the passed stream.
        /// </summary>
        public static void SaveBlocks(Structure yapı, TowerBlock[] towers, BuildingBlock[] bloklar, Stream stream)
        {
            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);


            SaveGroupInfos info = null;
            foreach (BuildingBlock item in bloklar)
            {
                info = item.GetSwapDatas(info) as SaveGroupInfos;
            }
            
            sw.Write(new Group<BuildingBlock>(SavingInfos.F_I_Block_F, SavingInfos.G_I_Body, info).ToString());




            sw.Close();
        }

        /// <summary>
        /// Blocks are read from the last entry of datas; towers always come back null.
        /// </summary>
        public static BuildingBlock[] ReadBlocks(Structure yapı, string[] datas, out TowerBlock[] towers)
        {
            towers = null;
            var blocs = datas[datas.Length - 1].SearchGroupInfo<BuildingBlock>(SavingInfos.F_I_Block_W, null, null);
            var newblocs = new BuildingBlock[blocs.Length];
            for (int i = 0; i < blocs.Length; i++)
            {
                var sgr = blocs[i];
                newblocs[i] = new BuildingBlock(sgr as SaveGroupInfos);
            }

            return newblocs;

        }
    }
}
