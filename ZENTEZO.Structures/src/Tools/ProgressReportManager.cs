/*
 * Static progress hub: code reports begin, step and end messages through the Raise methods, and
 * listeners attach through the three events. Each raise does nothing when no handler is attached.
 * Step reports carry a percentage and an indeterminate flag, and the end report always sends an
 * empty string. Handlers run synchronously on the thread that raises.
 */
namespace ZENTEZO.Structures.Tools
{
    public delegate void ProgressDelegate(string info);

    public delegate void ProgressInfoDelegate(string info, int stepyuzde, bool indetermine);

    public static partial class ProgressReportManager
    {
        static ProgressDelegate ProgressStart;
        static ProgressInfoDelegate ProgressStep;
        static ProgressDelegate ProgressEnd;

        public static event ProgressDelegate ProgresBeginEvent
        {
            add { ProgressStart += value; }
            remove { ProgressStart -= value; }
        }

        public static event ProgressInfoDelegate ProgresInfoEvent
        {
            add { ProgressStep += value; }
            remove { ProgressStep -= value; }
        }


        public static event ProgressDelegate ProgresEndEvent
        {
            add { ProgressEnd += value; }
            remove { ProgressEnd -= value; }
        }



        public static void RaiseBeginProgress(string info)
        {
            ProgressStart?.Invoke(info);
        }

        public static void RaiseEndProgress()
        {
            ProgressEnd?.Invoke("");
        }

        public static void RaiseInfoProgress(string info, int stepyuzde, bool indetermine)
        {
            ProgressStep?.Invoke(info, stepyuzde, indetermine);
        }
    }
}
