/*
 * A user parameter that wraps a named property of other objects, plus the base class that ties
 * every parameter to its container. The base finds related parameters by comparing the expanded
 * object sets of parameters in the same container. This needs Container to be set, as
 * AddUserParameter does.
 */
using System.Linq;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Usermakros
{
    public partial class MacroPropertyProperty : MacropropertyBase
    {
        public object[] PropertyObjects { get; set; } 

        public string PropertyName { get; set; }

        public string Açıklama { get; set; }
        public string Expression { get; set; }

        public override object Value
        {

            // Reads and writes only through the object GetFirst returns from PropertyObjects,
            // although GetUpdateobjects exposes the whole array.
            get => PropertyObjects.GetFirst().GetPropertyValue(PropertyName);
            set => PropertyObjects.GetFirst().SetPropertyValueWithLocalization(PropertyName, value);

        }

        internal override object[] GetUpdateobjects()
        {
            return PropertyObjects;
        }

        public override void Update()
        {
        }

        public override bool IsDependedProperty(MacropropertyBase property)
        {
            return true;
        }


        public MacroPropertyProperty():base() { }

    }
    
    public abstract partial class MacropropertyBase : CoreApi.AutoSaving.AutoSavable 
    {
        public UserMacroContainer Container { get; set; }

        public string Name { get; set; }

        public abstract object Value { get; set; }

        public abstract void Update();

        public abstract bool IsDependedProperty(MacropropertyBase property);

        public object[] GetEffectedObjects()
        {

           return GetUpdateobjects().ExtendObjects();
        }

        internal abstract object[] GetUpdateobjects();

        public MacropropertyBase[] FindDependedThisProperty()
        {

            // Keeps the other parameters that this one's affected objects are dependent on, tested
            // in the this-to-other direction. FindDependedProperty runs the same test the other
            // way round.
            var list = this.Container.UserParameters.Where(
                x => this.GetEffectedObjects().ObjectsDependted(x.GetEffectedObjects())
                && x!=this).ToArray();

            return list;
        }
        public MacropropertyBase[] FindDependedProperty()
        {

            var list = this.Container.UserParameters.Where(
                x => x.GetEffectedObjects().ObjectsDependted(this.GetEffectedObjects())
                 && x != this
                ).ToArray();

            return list;
        }

        protected MacropropertyBase() { }

    }
}
