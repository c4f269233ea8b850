using System;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// An error the user can act on (missing results, wrong input), shown as a message.
    /// </summary>
    public class UserException : Exception
    {
        public UserException() { }

        public UserException(string message) : base(message) { }
    }
}
