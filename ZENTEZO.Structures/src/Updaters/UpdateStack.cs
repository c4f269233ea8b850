/*
 * Collects the objects an update must touch, kept by kind in hash sets so that each object is held
 * once: structure elements, groups, details and shapes. The Set methods skip nulls and duplicates
 * and flag newly added elements and details as needing an update. They then rebuild the public
 * arrays from the sets, so the arrays are snapshots that get replaced rather than changed in
 * place. Add merges another stack, Remove subtracts one, and GetAll flattens the arrays in a fixed
 * order. Shapes enter only through Add, from another stack's shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Updaters
{
    public class UpdateStack
    {
        #region props
        HashSet<StructureElement> Elementshash { get; set; }
        HashSet<StructureGroup> Groupshash { get; set; }
        HashSet<DetailBase> Detailshash { get; set; }
        HashSet<ShapeBase> Shapeshash { get; set; }
        /// <summary>
        /// Each Set method raises this flag and the refresh right after it lowers it, so the arrays
        /// match the sets once a call returns.
        /// </summary>
        private bool isrequireupdate = false;
        #endregion

        #region props__get
        public StructureElement[] Elements { get; private set; }
        public StructureGroup[] Groups { get; private set; }
        public DetailBase[] Details { get; private set; }
        public ShapeBase[] Shapes { get; private set; }
        /// <summary>
        /// Brings the arrays up to the hash sets when something was added since the last time.
        /// </summary>
        private void contropupdate()
        {
            if (!isrequireupdate) return;
            updatearray();
        }
        #endregion

        #region method
        /// <summary>
        /// note! all base modelar update required field changed
        /// This method not effected child parts
        /// </summary>
        /// <param name="details"></param>
        public void SetDetails(DetailBase[] details)
        {
            if (details == null) return;
            foreach (var item in details)
            {
                if (item == null) continue;
                // Only newly added details get RequireUpdate. A detail that is already held is
                // left as it is.
                if (Detailshash.Contains(item)) continue;
                Detailshash.Add(item);
                item.RequireUpdate = true;
            }
            // The flag and refresh run even when nothing new was added, so every call rebuilds all
            // four arrays.
            isrequireupdate = true;
            contropupdate();
        }
        /// <summary>
        /// note! all base modelar update required field changed
        /// This method not effected child parts
        /// </summary>
        /// <param name="elements"></param>
        public void SetElements(StructureElement[] elements)
        {
            if (elements == null) return;
            foreach (var item in elements)
            {
                if (item == null) continue;
                if (Elementshash.Contains(item)) continue;
                Elementshash.Add(item);
                // Elements are flagged through isupdaterequired, not the RequireUpdate used for
                // details.
                item.isupdaterequired = true;                

            }
            isrequireupdate = true;
            contropupdate();
        }
        /// <summary>
        /// note! all base modelar update required field changed
        /// This method not effected child parts
        /// </summary>
        /// <param name="groups"></param>
        public void SetGroups(StructureGroup[] groups)
        {
            if (groups == null) return;
            foreach (var item in groups)
            {
                if (item == null) continue;
                if (Groupshash.Contains(item)) continue;
                // Groups only join the set and get no update flag.
                Groupshash.Add(item);
            }
            isrequireupdate = true;
            contropupdate();
        }
        #endregion

        #region contructors
        public UpdateStack()
        {
            this.Elements = new StructureElement[0];
            this.Details = new DetailBase[0];
            this.Groups = new StructureGroup[0];
            this.Shapes = new ShapeBase[0];

            this.Elementshash = new HashSet<StructureElement>();
            this.Detailshash = new HashSet<DetailBase>();
            this.Groupshash = new HashSet<StructureGroup>();
            this.Shapeshash = new HashSet<ShapeBase>();            
        }
        private void updatearray()
        {
            // The array order follows the hash set's enumeration, so it need not match the order
            // of adding.
            Elements = Elementshash.ToArray();
            Groups = Groupshash.ToArray();
            Details = Detailshash.ToArray();
            Shapes = Shapeshash.ToArray();
            isrequireupdate = false;
        }
        /// <summary>
        /// A null array gives an empty stack. Objects that are not elements, groups or details are
        /// dropped.
        /// </summary>
        public UpdateStack(object[] objects)
        {
            this.Elements = new StructureElement[0];
            this.Details = new DetailBase[0];
            this.Groups = new StructureGroup[0];
            this.Shapes = new ShapeBase[0];

            this.Elementshash = new HashSet<StructureElement>();
            this.Detailshash = new HashSet<DetailBase>();
            this.Groupshash = new HashSet<StructureGroup>();
            this.Shapeshash = new HashSet<ShapeBase>();

            if (objects == null) return;
            this.SetElements(objects.OfType<StructureElement>().ToArray());
            this.SetGroups(objects.OfType<StructureGroup>().ToArray());
            this.SetDetails(objects.OfType<DetailBase>().ToArray());
        }
        /// <summary>
        /// When the flag is set, only concrete elements of the LANTAVIA kind are kept, despite
        /// the parameter name suggesting removal.
        /// </summary>
        public UpdateStack(object[] objects,bool eliminate_lantavia_elements)
        {
            this.Elements = new StructureElement[0];
            this.Details = new DetailBase[0];
            this.Groups = new StructureGroup[0];
            this.Shapes = new ShapeBase[0];

            this.Elementshash = new HashSet<StructureElement>();
            this.Detailshash = new HashSet<DetailBase>();
            this.Groupshash = new HashSet<StructureGroup>();
            this.Shapeshash = new HashSet<ShapeBase>();

            if (objects == null) return;
            var telements= objects.OfType<StructureElement>().ToArray();

            if (eliminate_lantavia_elements) 
                telements=telements.Where(Extensions.IsConcreteElement_LANTAVIA).ToArray();


            this.SetElements(telements);
            this.SetGroups(objects.OfType<StructureGroup>().ToArray());
            this.SetDetails(objects.OfType<DetailBase>().ToArray());
        }




        #endregion

        #region props
        /// <summary>
        /// Sums the distinct objects held in each kind's set, not the lengths of the arrays.
        /// </summary>
        public int Count => Elementshash.Count + Groupshash.Count + Detailshash.Count + Shapeshash.Count;
        #endregion

        #region methos
        public IDrawingPart[] GetAllIdrawing()
        {
            return GetAll().OfType<IDrawingPart>().ToArray();
        }
        /// <summary>
        /// Elements, then groups, then details, then shapes.
        /// </summary>
        public object[] GetAll()
        {
            // A stack with elements e1 and e2 and group g1 gives [e1, e2, g1].
            return Elements.Cast<object>().Concat(Groups).Concat(Details).Concat(Shapes).ToArray();
        }
        #endregion

        #region internal
        /// <summary>
        /// The Set calls flag only the items that are new to this stack. Shapes are merged straight
        /// into their set without a flag, and the final rebuild brings them into Shapes.
        /// </summary>
        internal void Add(UpdateStack info)
        {
            if (info == null) return;
            SetElements(info.Elements);
            SetGroups(info.Groups);
            SetDetails(info.Details);
            Shapeshash.UnionWith(info.Shapes);
            updatearray();
        }
        /// <summary>
        /// The objects leave the sets but keep the update flags the Set methods gave them.
        /// </summary>
        internal void Remove(UpdateStack info)
        {
            if (info == null) return;
            Elementshash.ExceptWith(info.Elements);
            Groupshash.ExceptWith(info.Groups);
            Detailshash.ExceptWith(info.Details);
            Shapeshash.ExceptWith(info.Shapes);
            updatearray();
        }
        #endregion
    }
}
