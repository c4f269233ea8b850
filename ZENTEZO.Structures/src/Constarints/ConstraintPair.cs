/*
 * Constraint linking one property on each of two elements, with both names stored in setter form.
 */
namespace ZENTEZO.Structures.Constarints
{
    public class ConstraintPair : ConstraintBase
    {
        internal ConstraintPair() { }

        public ConstraintPair(ConstarintsElementBase element1, ConstarintsElementBase element2,
            string property1, string property2)
        {
            this.Elements = new ConstarintsElementBase[]
            {
                element1,element2
            };

            // A property "Width" is stored as "set_Width", so names passed to the other methods
            // must carry that prefix to match.
            this.ProName1 = "set_" + property1;
            this.ProName2 = "set_" + property2;

        }

        public string ProName1 { get;  set; }

        public string ProName2 { get;  set; }

        public override bool IsConstraintProperty(string propertyname)
        {
            return propertyname == ProName1 || propertyname == ProName2;
        }

        public override string GetSetPropertyName(string propertyname)
        {
            // Returns the partner name. Any name other than ProName1, even an unrelated one,
            // yields ProName1.
            return propertyname == ProName1 ? ProName2 : ProName1;
        }

    }
}
