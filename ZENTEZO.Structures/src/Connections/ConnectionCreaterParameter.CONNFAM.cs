using System;

namespace ZENTEZO.Structures.Connections
{
    // Members the connections use when they ask the user for an element.
    public partial class ConnectionCreaterParameter
    {
        public ConnectionCreaterParameter()
        {
        }

        /// <summary>
        /// Asks for an element of the given type.
        /// </summary>
        public ConnectionCreaterParameter(Type parametertype)
        {
            ParameterType = parametertype;
        }

        /// <summary>
        /// Longer text that explains what to select.
        /// </summary>
        public string HeaderInfo { get; set; }

        /// <summary>
        /// Short text shown as the prompt.
        /// </summary>
        public string HeaderText { get; set; }
    }
}
