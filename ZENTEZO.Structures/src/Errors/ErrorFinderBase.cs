/*
 * Base for checks that inspect the structure in Yapı and return the warnings and errors they find.
 */
using ZENTEZO.Structures.Errors.Solveaction;

namespace ZENTEZO.Structures.Errors
{
    public abstract class ErrorFinderBase
    {
        public Structure Yapı { get; set; }
        public abstract ErrorWarnigBase[] Analysis();
    }
}
