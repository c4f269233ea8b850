/*
 * RaiseError passes the exception and message to every subscriber of ErrorRaisedEvent; with none
 * subscribed it calls RaiseErrorinner, which does nothing, so the error is dropped.
 */
using System;

namespace ZENTEZO.Structures.Tools
{
    public static partial class ErrorMessage
    {
        static ErrorRaisedDelegate ErrorRaised;

        public static event ErrorRaisedDelegate ErrorRaisedEvent
        {
            add { ErrorRaised += value; }
            remove { ErrorRaised -= value; }
        }

     
        public static void RaiseError(Exception ex,string message) 
        {
            if (ErrorRaised != null)
                ErrorRaised(ex,message);
            else
                RaiseErrorinner(ex,message);
        }

        static void RaiseErrorinner(Exception ex, string message) 
        {
        }
    }
}
