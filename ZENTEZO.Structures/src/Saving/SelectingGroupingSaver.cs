using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZENTEZO.Structures.Tools;

namespace ZENTEZO.Structures.Saving
{
    public class SelectingGroupingSaver
    {
        /// <summary>
        /// The model's objects a group may hold, in the model's order: its elements, groups,
        /// connections and their parts (a group names each of its objects by its place here).
        /// </summary>
        static IList<object> ModelObjects(Structure yapı) => yapı.Elements.Cast<object>().Concat(yapı.StructureGroups).Concat(yapı.Connections)
            .Concat(yapı.Connections.SelectMany(d => d.ConnectionElements ?? new Connections.ConnectionElement[0])).ToList();

        /// <summary>
        /// Only named groups are saved, chained, with the model objects they hold.
        /// </summary>
        public static void WriteSelectingGroup(Structure yapı, Stream stream)
        {
            var groups = yapı.Selectiongroups.Where(g => !string.IsNullOrEmpty(g.Name)).ToArray();
            var item = SaveGroupInfos.Chain(groups, null, ModelObjects(yapı));
            var group = new Group<SelectionGroup>(SavingInfos.F_I_SelectingGroup_F, SavingInfos.G_I_Disc, item);


            var bstream = new BufferedStream(stream);
            StreamWriter sw = new StreamWriter(bstream);
            sw.Write(group.ToString());
            sw.Close();
            bstream.Close();
        }

        /// <summary>
        /// Existing groups are cleared first, so the loaded set replaces the old one rather than
        /// merging into it; the groups take their objects from the model, opened before them.
        /// </summary>
        public static void ReadSelectingGroup(Structure yapı, string[] arrayinfos)
        {
           
            var sgroup = arrayinfos[arrayinfos.Length - 4].SearchGroupInfo<SelectionGroup>(SavingInfos.F_I_SelectingGroup_F , null, null);
            yapı.RemoveSelectiongrroup(yapı.Selectiongroups);
            foreach (SelectionGroup item in sgroup.CreateObjects(ModelObjects(yapı)))
                yapı.AddSelectionGroup(item);


          
        }
    }
}
