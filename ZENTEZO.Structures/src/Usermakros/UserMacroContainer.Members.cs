namespace ZENTEZO.Structures.Usermakros
{
    public abstract partial class UserMacroContainer
    {
        /// <summary>
        /// The object the container's macro parameters are bound to.
        /// </summary>
        public object BoundObject { get; private set; }

        public bool IsBoundWithOption { get; private set; }

        /// <summary>
        /// A property name that is no setter name used by constraints (as for parameters).
        /// </summary>
        public bool IsSuitableName(string propertyname)
        {
            return propertyname != null && !propertyname.Contains("set_");
        }

        /// <summary>
        /// Binds the container's macro parameters to the object.
        /// </summary>
        protected void BindObject(object obj, bool option)
        {
            BoundObject = obj;
            IsBoundWithOption = option;
        }
    }

    /// <summary>
    /// A user macro of the structure (a parametric object the user defines).
    /// </summary>
    public abstract class UserMacroBase : UserMacroContainer
    {
    }
}
