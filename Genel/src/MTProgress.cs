/*
 * Form that keeps one progress bar and label per worker thread in Threads, identified by managed
 * thread id and marked active or not; its nested disposable Bilgi holds a reference to such a form
 * and a list of waiting entries, each a message, a float value and a thread id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genel
{
    public partial class MTProgress : Form
    {
        private List<ThreadData> Threads;
        private int LastUpdatedManagedThreadId;
        /// <summary>
        /// Distinct powers of ten from 1e26 to 1e30, each far outside any ordinary range of values.
        /// </summary>
        public static float CLEAR = 1e+30f;
        public static float FINISHED = 1e+29f;
        public static float DEACTIVE = 1e+28f;
        public static float TITLECHANGE = 1e+27f;
        private static float SKIP = 1e+26f;
        private IContainer components;

        public partial class Bilgi : IDisposable
        {
            private List<WaitingWorks> Waiting;
            private bool Started;
            private int SleepAdim;
            private static Bilgi sta;
            private static int KillProgress;
            private MTProgress f;

            private class WaitingWorks
            {
                internal string Mesaj;
                internal float Yuzde;
                internal int ThreadID;
            }
        }

        private class ThreadData
        {
            internal int ManagedThreadId;
            internal ProgressBar PBar;
            internal Label L;
            internal bool Active;
        }
    }
}
