/*
 * Warning and Error differ only in type. Each carries the object the message is about, the message
 * text and a SolveAction, which Solve runs on request.
 */
using ZENTEZO.Structures.Errors.Solveaction;

namespace ZENTEZO.Structures.Errors
{
    public abstract class ErrorWarnigBase
    {
        private object parentObject;
        private string message;
        public ErrorWarnigBase(object parentobject, string message)
        {
            ParentObject = parentobject;
            Message = message;
        }
        public object ParentObject { get => parentObject; set => parentObject = value; }
        public string Message { get => message; set => message = value; }
        public SolveActionBase SolveAction;
        /// <summary>
        /// SolveAction must be set first, because calling Solve while it is null throws
        /// NullReferenceException.
        /// </summary>
        public void Solve()
        {
            SolveAction.Solve();
        }
    }
    public class Warning : ErrorWarnigBase
    {
        public Warning(object parentobject, string message) : base(parentobject, message)
        {
        }
    }
}
namespace ZENTEZO.Structures.Errors
{
    public class Error : ErrorWarnigBase
    {
        public Error(object parentobject, string message) : base(parentobject, message)
        {
        }
    }
}
