using System;

namespace ZENTEZO.Structures.Tools
{
    /// <summary>
    /// Handler of ErrorMessage's error event: the exception and its message.
    /// </summary>
    public delegate void ErrorRaisedDelegate(Exception ex, string message);
}
