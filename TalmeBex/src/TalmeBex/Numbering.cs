/*
 * A number made of a text prefix and an integer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class Numbering
    {
        public string Prefix;
        public int Number;
    }
}
