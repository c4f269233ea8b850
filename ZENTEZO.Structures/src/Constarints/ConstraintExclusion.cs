/*
 * Constraint covering every property name in an exclusion list. The mapped name is resolved from
 * the first linked element whose type has that property.
 */
using CoreApi.AutoSaving;
using System.Linq;

namespace ZENTEZO.Structures.Constarints
{
    public class ConstraintExclusion:ConstraintBase
    {
        internal ConstraintExclusion() { }

        public ConstraintExclusion(string[] ExculusionList,
            params ConstarintsElementBase[] elements)
        {
            this.ExculusionList = ExculusionList;
            this.Elements = elements;

        }

        public string[] ExculusionList { get; set; }

        public override bool IsConstraintProperty(string propertyname)
        {
            return this.ExculusionList.Contains(propertyname);
        }

        public override string GetSetPropertyName(string propertyname)
        {
            // Returns null when no linked element's type has the property.
            return
                 Elements.FirstOrDefault(x => x.GetType().HasPropertyFromName(propertyname))
                ?.GetType().
                GetPropertyOfType(propertyname);


        }

        /// <summary>
        /// Puts this instance's StructureChanged and ConstarintChanged back after cloning, so the
        /// original keeps the handlers it had. The copy gets its own ExculusionList array, so
        /// editing one list leaves the other unchanged; a null list stays null.
        /// </summary>
        public override ConstraintBase CreateCopy()
        {

            var structureChanged0 = StructureChanged;
            var constarintChanged0 = ConstarintChanged;


            var v = base.CreateCopy();
            StructureChanged = structureChanged0;
            ConstarintChanged = constarintChanged0;

            if (v is ConstraintExclusion vv)
            {
                vv.ExculusionList = this.ExculusionList?.ToArray();

                return vv;
            }

            return v;
        }
    }
}
