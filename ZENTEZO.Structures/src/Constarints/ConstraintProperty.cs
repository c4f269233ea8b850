/*
 * Constraint naming a set of property names across any number of elements.
 * FireConstraintPropertyChanged uses these names to choose which parameters to copy to linked
 * elements.
 */
using CoreApi.AutoSaving;
using System.Linq;

namespace ZENTEZO.Structures.Constarints
{
    public class ConstraintProperty : ConstraintBase
    {
        internal ConstraintProperty() { }

        public ConstraintProperty(string[] PropertyName, params ConstarintsElementBase[] elements)
        {
            this.PropertyName = PropertyName;
            this.Elements = elements;
        }

        public string[] PropertyName { get; set; }

        public override bool IsConstraintProperty(string propertyname)
        {
            return this.PropertyName.Contains(propertyname);

        }
        public override string GetSetPropertyName(string propertyname)
        {
            // Null when no linked element's type has the property.
            return Elements.FirstOrDefault(x => x.GetType().HasPropertyFromName(propertyname))
                ?.GetType().
                GetPropertyOfType(propertyname);

        }

        /// <summary>
        /// As in ConstraintExclusion, the change handlers on this instance are restored after
        /// cloning. The copy gets its own PropertyName array, so the two constraints can be edited
        /// independently.
        /// </summary>
        public override ConstraintBase CreateCopy()
        {
            var structureChanged0 = StructureChanged;
            var constarintChanged0 = ConstarintChanged;


            var v = base.CreateCopy();
            StructureChanged = structureChanged0;
            ConstarintChanged = constarintChanged0;

            if (v is ConstraintProperty vv)
            {
                vv.PropertyName = this.PropertyName.ToArray();

                return vv;
            }

            return v;
        }
    }
}
