using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.CopyOperations
{
    // The group and detail steps of the copier.
    public partial class Copyer
    {
        /// <summary>
        /// Copies, one after the other, the groups left for the detail step whose members have
        /// all been copied.
        /// </summary>
        private void NonParalelGroupcopy(CopyData data)
        {
            foreach (var item in data.copyGuruopList.Where(g => g.ElementCopyExist()))
                initilizecopyiedgroupelements(item, data);
        }

        /// <summary>
        /// Makes the group's copy and fills it with the copies of its members.
        /// </summary>
        private void initilizecopyiedgroupelements(StructureGroup item, CopyData data)
        {
            var copyiedelement = item.Dublicate(data.transformation);
            if (copyiedelement == null)
                return;
            copyiedelement.Reset();
            assinggroupelementcopy(item, copyiedelement);
            lock (data.copyiedgroups)
                data.copyiedgroups.Add(copyiedelement);
            item.CopiedElement = copyiedelement;
            copyiedelement.BaseElement = item;
        }

        /// <summary>
        /// Copies, one after the other, the details whose elements have all been copied and
        /// that are not copied yet.
        /// </summary>
        private void NonParalelCopyDetail(CopyData data)
        {
            foreach (var item in data.copyDetailList.Where(d => d.CopiedElement == null && d.ElementCopyExist()))
                initilizecopyiedconnectionelements(item, data);
        }

        /// <summary>
        /// Makes the detail's copy (CreateCopy) joining the copies of the detail's elements.
        /// </summary>
        private void initilizecopyiedconnectionelements(DetailBase item, CopyData data)
        {
            // The copy enters the model (Structure.AddDetails) through the settings saver's shared
            // writer: one detail at a time while the details are copied in parallel.
            DetailBase copy;
            lock (data.copyiedDetails)
                item.CreateCopy(out copy);
            if (copy == null)
                return;
            var elements = copy.GetConnectedItems();
            elements.Clear();
            elements.AddRange(item.structures.Select(e => e.CopiedElement));
            lock (data.copyiedDetails)
                data.copyiedDetails.Add(copy);
            item.CopiedElement = copy;
        }
    }
}
