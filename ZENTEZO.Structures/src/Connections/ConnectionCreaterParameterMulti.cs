/*
 * A parameter kind for several values, overriding only the array accessor GetParameters;
 * Parameters reads null and keeps nothing.
 */
namespace ZENTEZO.Structures.Connections
{
    public class ConnectionCreaterParameterMulti : ConnectionCreaterParameterBase
    {
        private object[] parameters;
        public override T[] GetParameters<T>()
        {
            return null;
        }
        public object[] Parameters
        {
            get { return null; }
            set { }
        }
    }
}
