/*
 * Links one named property on each of two elements, and GetSetPropertyName maps either name to its
 * partner.
 */
using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Constarints
{
    public class ConstraintPair : ConstraintBase
    {
        /// <summary>
        /// Both names stay null here, so until they are set, a null property name counts as a
        /// match.
        /// </summary>
        internal ConstraintPair()
        {
            AttachInstance(new TD(this));
        }

        public ConstraintPair(ConstarintsElementBase element1, ConstarintsElementBase element2, string property1, string property2)
            : base(new ConstarintsElementBase[] { element1, element2 })
        {
            this.proname1 = property1;
            this.proname2 = property2;
        }

        private string proname1;

        public string ProName1
        {
            get { return this.proname1; }
            set { this.proname1 = value; }
        }

        private string proname2;

        public string ProName2
        {
            get { return this.proname2; }
            set { this.proname2 = value; }
        }
        public override bool IsConstraintProperty(string propertyname)
        {
            return ProName1 == propertyname || ProName2 == propertyname;
        }

        /// <summary>
        /// For names ("Width", "Height"), "Width" gives "Height", "Height" gives "Width", and any
        /// other name gives null.
        /// </summary>
        public override string GetSetPropertyName(string propertyname)
        {
            if (this.proname1 == propertyname)
                return proname2;
            if (this.proname2 == propertyname)
                return proname1;
            return null;
        }

    }
}
