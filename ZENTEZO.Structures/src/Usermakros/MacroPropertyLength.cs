/*
 * User parameter holding a length. It reports itself as depending on any property and exposes only
 * its Length for updates.
 */
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Usermakros
{
    public partial class MacroPropertyLength : MacropropertyBase
    {
        internal override object[] GetUpdateobjects()
        {
            return new object[] { this.Length };
        }

        public override void Update()
        {
        }

        public override object Value
        {
            get => Length;
            // The setter unboxes, so value must be a boxed double; a boxed int throws
            // InvalidCastException.
            set => Length  = (double)value;
        }

       public override bool IsDependedProperty(MacropropertyBase property )
        {
            return true;
            
        }


        public MacroPropertyLength() : base() { }
      
    }
}
