using System;

namespace ZENTEZO {
    /// <summary>An error in the model or the analysis that the program reports to the user.</summary>
    [Serializable]
    public class ZENTEZOException : Exception {
        public ZENTEZOException(string message) : base(message) { }

        /// <summary>Throws when the condition does not hold.</summary>
        public static void Assert(bool condition) {
            if (!condition) throw new ZENTEZOException("Assertion failed.");
        }
    }
}
