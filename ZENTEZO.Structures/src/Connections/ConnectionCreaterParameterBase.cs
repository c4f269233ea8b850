/*
 * The base type of the construction parameters a detail hands out from GetConstructorparameter and
 * takes back in CreateWithConcturcutionparameters. Subclasses carry the value, as
 * ConnectionCreaterParameterElement does with SelectedElements. Here UseInheritType reads true,
 * the other accessors read null, and the setters keep nothing.
 */
using System;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.Connections
{
    public partial class ConnectionCreaterParameterBase
    {
        public bool isselectablenull;
        private bool useinheritype;
        Type parametertip;
        Type[] parametertips;

        string questionforuser;
        public ConnectionCreaterParameterBase()
        {
            parametertip = null;
        }
        public bool UseInheritType
        {
            get { return true; }
            set { }
        }
        public Type ParameterType
        {
            get { return null; }
            set { }
        }
        public Type[] ParameterTypes
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Virtual so each parameter kind returns its own value; the base returns default(T), which
        /// is 0, false or null.
        /// </summary>
        public virtual T GetParameter<T>()
        {
            return default(T);
        }
        public virtual T[] GetParameters<T>()
        {
            return null;
        }
        /// <summary>
        /// test amaçlı olarak
        /// Ekranda gösterilmesi için bu colönü koyduk
        /// gerçek bilgi user comboboxta gözükür
        /// 
        /// </summary>
        public string UserScreenInfo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
    }
}
