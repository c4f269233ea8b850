/*
 * Ties a set of property names across any number of elements, and GetSetPropertyName returns the
 * given name unchanged.
 */
using System;
using System.Linq;
using CoreApi.Notification;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Actions;


namespace ZENTEZO.Structures.Constarints
{
    public class ConstraintProperty : ConstraintBase
    {

        internal ConstraintProperty()
        {
            AttachInstance(new TD(this));
        }
        public ConstraintProperty(string[] PropertyName, params ConstarintsElementBase[] elements)
        : base(elements)
        {
            this.propertiesnames = PropertyName;
        }

        string[] propertiesnames;


        public string[] PropertyName { get { return propertiesnames; } set { propertiesnames = value; } }




        public override bool IsConstraintProperty(string propertyname)
        {
            // Enumerable.Contains throws ArgumentNullException while the array is null, as it is
            // after the internal constructor until PropertyName is set.
            return  this.PropertyName.Contains(propertyname);
        }

        public override string GetSetPropertyName(string propertyname)
        {
            return propertyname;
        }

   

        public override ConstraintBase CreateCopy()
        {
            // The copy gets this same names array instance, so edits to the array's items show in
            // both constraints.
            var v = new ConstraintProperty(this.PropertyName, this.Elements);
            return v;
        }

    }
}
