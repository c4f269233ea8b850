/*
 * A parameter kind holding a single object value; its GetParameter override returns default(T),
 * and its GetParameters override and Parameter getter return null.
 */
using ZENTEZO;
namespace ZENTEZO.Structures.Connections
{
    public partial class ConnectionCreaterParameter:ConnectionCreaterParameterBase
    {
        private object parameter;
        public override T GetParameter<T>()
        {
            return default(T);
        }

        public override T[] GetParameters<T>()
        {
            return null;
        }
        public object Parameter
        {
            get { return null; }
            set { }
        }
    }
}
