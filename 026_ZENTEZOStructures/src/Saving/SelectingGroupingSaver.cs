using System.IO;
using System.Linq;
using ZENTEZO.Structures.Tools;

namespace ZENTEZO.Structures.Saving
{
    public class SelectingGroupingSaver
    {
        /// <summary>
        /// Only named groups are saved, chained through GetSwapDatas.
        /// </summary>
        public static void WriteSelectingGroup(Structure yapı, Stream stream)
        {
            SaveGroupInfos item = null;
            var groups = yapı.Selectiongroups.Where(g => !string.IsNullOrEmpty(g.Name)).ToArray();
            foreach (var itm in groups)
            {
                item =   itm.GetSwapDatas (item) as SaveGroupInfos;
            }
            var group = new Group<SelectionGroup>(SavingInfos.F_I_SelectingGroup_F, SavingInfos.G_I_Disc, item);


            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(group.ToString());
            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// Existing groups are cleared first, so the loaded set replaces the old one rather than
        /// merging into it.
        /// </summary>
        public static void ReadSelectingGroup(Structure yapı, string[] arrayinfos)
        {
           
            var sgroup = arrayinfos[arrayinfos.Length - 4].SearchGroupInfo<SelectionGroup>(SavingInfos.F_I_SelectingGroup_F , null, null);
            yapı.RemoveSelectiongrroup(yapı.Selectiongroups);
            for (int i = 0; i < sgroup.Length; i++)
            {
                var item = (SelectionGroup)sgroup[i].CreateObject();
                yapı.AddSelectionGroup(item);
            }


          
        }
    }
}
