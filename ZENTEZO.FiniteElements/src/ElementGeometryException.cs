using System;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Raised when an element's geometry does not allow what is asked of it (nodes missing on an
    /// element, a spring direction the element or node cannot take). Carries the offending object.
    /// </summary>
    public class ElementGeometryException : Exception
    {
        public object Element { get; }

        public ElementGeometryException() { }

        public ElementGeometryException(object element, string message) : base(message)
        {
            this.Element = element;
        }
    }
}
