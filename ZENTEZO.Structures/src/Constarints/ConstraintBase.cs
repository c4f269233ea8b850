/*
 * Abstract base for a constraint over an array of elements. Subclasses decide which property names
 * it covers and which name a change to one of them maps to.
 */
namespace ZENTEZO.Structures.Constarints
{
    public abstract class ConstraintBase : CoreApi.AutoSaving.AutoSavable
    {

        public ConstraintBase()
        {

        }

        public ConstraintBase( ConstarintsElementBase[] elements)
        {
            Elements = elements;
        }

        public ConstarintsElementBase[] Elements { get; set; }

        public abstract bool IsConstraintProperty(string propertyname);

        public abstract string GetSetPropertyName(string propertyname);

        public virtual ConstraintBase CreateCopy()
        {
            return (ConstraintBase)this.Clone();

        }

    }
}
