/*
 * Orders a set of structure objects for update by giving each one an ElementPriority and sorting
 * on it. On the first pass the objects are split by kind and each gets its position as sort id.
 * The members of one detail are then made to share a sort id. Dependent details are raised one
 * step above the other dependent details found through their sort id. SetPriority then lays out
 * the bands: members at 0 or 1, details from 2 upward, and groups one above the highest detail.
 * Sort returns one flat array, while SortForParalel returns one array per priority value, lowest
 * first.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZENTEZO.Structures.Updaters
{
    public class ElementPrioritySorter
    {
        /// <summary>
        /// The array is kept as given. The passes write SortId, Order and ElementPriority onto
        /// these objects.
        /// </summary>
        public ElementPrioritySorter(StructureBaseElement[] elements)
        {
            this.Elements = elements;
        }
        public StructureBaseElement[] Elements { get; set; }
        public DetailBase[] Details { get; set; }
        public StructureElement[] StElements { get; set; }
        public StructureGroup[] Groups { get; set; }
        public ConcreteBeam[] ConcreteBeams { get; set; }
        public ConcreteColumn[] ConcreteColumn { get; set; }

        /// <summary>
        /// Runs the detail-priority pass at most twice: a second pass only when the first reports
        /// it needs another loop, then sets priorities and orders members by ElementPriority
        /// ascending.
        /// </summary>
        public StructureBaseElement[] Sort()
        {
            bool reqloop = false;
            this.assingdetailelementpriority(ref reqloop);      
            // A change in the first pass allows exactly one more. Deeper chains stop after that
            // second pass, with whatever depths it reached.
            if (reqloop) this.assingdetailelementpriority(ref reqloop);

            this.SetPriority();            
  
            // OrderBy is stable, so objects with equal priority keep their order in Elements.
            var ordered = this.Elements.OrderBy(item => item.ElementPriority);                        
            return ordered.ToArray();
        }
        public StructureBaseElement[][] SortForParalel()
        {
            bool reqloop = false;
            this.assingdetailelementpriority(ref reqloop);

            if (reqloop) this.assingdetailelementpriority(ref reqloop);

            this.SetPriority();

            // Priorities 0, 0, 1 and 2 give the batches [a, b], [c] and [d]. Objects inside one
            // batch have no order between them.
            var items=this.Elements.GroupBy(x => x.ElementPriority).OrderBy(x=>x.Key);

            List<StructureBaseElement[]> liste = new List<StructureBaseElement[]>();

            foreach (var item in items)
            {
                liste.Add(item.ToArray());
            }

            return liste.ToArray();
        }

        /// <summary>
        /// Sorts the objects by kind, then gives each dependent detail a depth one above the
        /// details it hangs on; requireloop is set while a depth still changed in the pass.
        /// </summary>
        private void assingdetailelementpriority(ref bool requireloop)
        {
            // The split by kind, the reset and the tying of detail members run only once per
            // sorter. The second pass reuses them and keeps the depths already given.
            if (StElements == null)
            {
                StElements = Elements.OfType<StructureElement>().ToArray();
                Details = Elements.OfType<DetailBase>().ToArray();
                Groups = Elements.OfType<StructureGroup>().ToArray();
                ConcreteBeams = StElements.OfType<ConcreteBeam>().ToArray();
                ConcreteColumn = StElements.OfType<ConcreteColumn>().ToArray();
                ClearSortId();
                setorderfor_detailstructureaddedorder();
            }
            requireloop = false;
            foreach (var detail in Details.Where(d => d.IsDependent))
            {
                // Only details at or above this detail's depth count. For example, a detail at 0
                // with such details at 0 and 1 moves to 2.
                var before = birleşiminbağımlıolduğubirleşimleribul(detail).Where(d => d.ElementPriority >= detail.ElementPriority).ToArray();
                if (before.Length == 0) continue;
                detail.ElementPriority = before.Max(d => d.ElementPriority) + 1;
                requireloop = true;
            }
        }
        /// <summary>
        /// Members first (concrete columns before the beams that sit on them), then the details
        /// by their depth, then the groups.
        /// </summary>
        private void SetPriority()
        {
            // A concrete beam gets 1 and every other member gets 0, so columns come before the
            // beams. This overwrites anything the passes left on members.
            foreach (var item in StElements)
                item.ElementPriority = ConcreteBeams.Contains(item) ? 1 : 0;
            double detailstart = 2;
            // Details keep the depth from the passes and are shifted up by 2. Depths 0, 0 and 1
            // become 2, 2 and 3.
            foreach (var item in Details)
                item.ElementPriority += detailstart;
            // Groups go one above the highest detail, so 4 in the example above. With no details,
            // DefaultIfEmpty puts them at 2.
            double groupstart = Details.Select(d => d.ElementPriority + 1).DefaultIfEmpty(detailstart).Max();
            foreach (var item in Groups)
                item.ElementPriority = groupstart;
        }
        private DetailBase[] birleşiminbağımlıolduğubirleşimleribul(DetailBase detail)
        {
            // Matches the objects whose sort id equals the detail's own. The search then takes the
            // other dependent details whose structures include one of them.
            var items = this.Elements.Where(x => x.SortId == detail.SortId).ToArray();
            var bubirleşimebağımldetaylar = Details.Where(x => x != detail && x.IsDependent && x.structures.Any(s => items.Contains(s)))
               .ToArray();

            return bubirleşimebağımldetaylar;
        }

        private DetailBase[] Bubirleşimebağımlıbirleşimleribul(DetailBase detail)
        {
            return Bubirleşimebağımlıbirleşimleribulinner(detail);
        }
        /// <summary>
        /// For each structure of the detail, this finds the objects sharing its sort id. It
        /// gathers, without duplicates, the other dependent details whose structures include one of
        /// those objects.
        /// </summary>
        private DetailBase[] Bubirleşimebağımlıbirleşimleribulinner(DetailBase detail)
        {
            List<DetailBase> detaylar = new List<DetailBase>();

            var elements = detail.structures;
            for (int i = 0; i < elements.Length; i++)
            {
                var yeleman = elements[i];
                var klnmıd = yeleman.SortId;
                var eletems = this.Elements.Where(x => x.SortId == klnmıd).ToArray();

                var bubirleşimebağımldetaylar = Details.Where(x => x != detail && x.IsDependent && x.structures.Any(s => eletems.Contains(s))).ToArray();
                for (int j = 0; j < bubirleşimebağımldetaylar.Length; j++)
                {
                    var jbirleşim = bubirleşimebağımldetaylar[j];
                    if (detaylar.Contains(jbirleşim) == false)
                    {
                        detaylar.Add(jbirleşim);
                    }
                }
            }

            return detaylar.ToArray();
        }

        /// <summary>
        /// The members of one detail share its sort id, so that they are updated together.
        /// </summary>
        private void setorderfor_detailstructureaddedorder()
        {
            foreach (var detail in Details)
            {
                // Only members that are in this sorter's set are tied, and they all take the first
                // member's id. With one member or none, nothing changes. A member shared by two
                // details ends with the id from the last detail processed.
                var members = detail.structures.Where(e => StElements.Contains(e)).ToArray();
                foreach (var item in members.Skip(1))
                    item.SortId = members[0].SortId;
            }
        }
        private bool assingpriority(StructureBaseElement FirstPriorityElement, StructureBaseElement SecontPrioritytElement)
        {
            var SecondPriorityID = SecontPrioritytElement.SortId;
            var FirstPriorityId = FirstPriorityElement.SortId;

            // Sort ids -9999 and -1 are rejected for both sides.
            if (FirstPriorityId == -9999 || FirstPriorityId == -1) throw new Exception("Unkown type");
            if (SecondPriorityID == -9999 || SecondPriorityID == -1) throw new Exception("Unkown type");

            var FirstPriorityElementSorted = this.StElements.Where(x => x.SortId == FirstPriorityId).ToArray();
            // If any member already carries the first id, every object with that id is marked
            // Order and true comes back. Nothing is moved in that case.
            if (FirstPriorityElementSorted.Length > 0)
            {
                this.Elements.Where(x => x.SortId == FirstPriorityId).ToList().ForEach(x => x.Order = true);
                return true;
            }

            var assingelements = this.Elements.Where(x => x.SortId == FirstPriorityId).ToArray();

            this.Elements.Where(x => x.SortId == FirstPriorityId).ToList().ForEach(x => x.SortId = SecondPriorityID);


            //bu gruptaki tüm elemaların priority ' lerini ortalama yapıyor
            var secon = this.StElements.Where(x => x.SortId == SecondPriorityID).ToArray();
            var middle = secon.Select(m => m.CenterOfGravity).ToArray();
            var avrigepoint = new ZENTEZO.Graphics.Vector3d(middle.Average(x => x.X), middle.Average(x => x.Y), middle.Average(x => x.Z));
            for (int i = 0; i < assingelements.Length; i++)
            {
                var secdat = assingelements[i];
                // A non-element has no MinPoint, so its distance is measured from the zero point.
                var origin = (secdat as StructureElement)?.MinPoint ?? ZENTEZO.Graphics.Vector3d.Zero;
                // An object sitting exactly on the mean point keeps its earlier priority.
                if (origin == avrigepoint) continue;
                var dist = origin.DistanceTo(avrigepoint);
                secdat.ElementPriority = dist;
            }
            return false;
        }
        private void ClearSortId()
        {
            for (int i = 0; i < Elements.Length; i++)
            {
                // Sort ids start equal to the position in Elements, so they are unique until
                // detail members are tied.
                Elements[i].SortId = i;
                Elements[i].Order = false;
                Elements[i].ElementPriority = 0;
            }
        }
    }
}
