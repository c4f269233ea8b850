using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Genel
{
    public partial class MTProgress
    {
        private System.Windows.Forms.Timer Zamanlayici;
        private Bilgi Sahip;

        private MTProgress(Bilgi Sahip, string Baslik)
        {
            this.Sahip = Sahip;
            components = new Container();
            Threads = new List<ThreadData>();
            Text = Baslik;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 10);
            Zamanlayici = new System.Windows.Forms.Timer(components);
            Zamanlayici.Tick += (s, e) => Sahip.Bosalt();
            Zamanlayici.Start();
        }

        /// <summary>
        /// Applies one update to the bar of the thread that sent it, adding a bar for a thread
        /// not seen before. A marker value does what it names and is never shown as a
        /// percentage; any other value is a percentage, kept within 0 to 100.
        /// </summary>
        private void Uygula(string Mesaj, float Yuzde, int ThreadID)
        {
            if (Yuzde == TITLECHANGE)
            {
                Text = Mesaj;
                return;
            }
            if (Yuzde == CLEAR)
            {
                foreach (var eski in Threads)
                {
                    Controls.Remove(eski.L);
                    Controls.Remove(eski.PBar);
                    eski.L.Dispose();
                    eski.PBar.Dispose();
                }
                Threads.Clear();
                ClientSize = new Size(ClientSize.Width, 10);
                return;
            }

            ThreadData td = Threads.Find(t => t.ManagedThreadId == ThreadID);
            if (td == null)
            {
                int ust = 5 + Threads.Count * 45;
                td = new ThreadData
                {
                    ManagedThreadId = ThreadID,
                    L = new Label { Left = 10, Top = ust, Width = ClientSize.Width - 20, AutoEllipsis = true },
                    PBar = new ProgressBar { Left = 10, Top = ust + 20, Width = ClientSize.Width - 20, Height = 18, Minimum = 0, Maximum = 100 },
                    Active = true
                };
                Controls.Add(td.L);
                Controls.Add(td.PBar);
                Threads.Add(td);
                ClientSize = new Size(ClientSize.Width, ust + 45);
            }
            LastUpdatedManagedThreadId = ThreadID;
            if (Mesaj != null) td.L.Text = Mesaj;

            if (Yuzde == FINISHED)
            {
                td.PBar.Value = 100;
                td.Active = false;
            }
            else if (Yuzde == DEACTIVE)
                td.Active = false;
            else if (Yuzde != SKIP)
            {
                td.Active = true;
                td.PBar.Value = (int)Math.Max(0, Math.Min(100, Yuzde));
            }
            td.PBar.Enabled = td.Active;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops the work with an OperationCanceledException carrying Mesaj when the form was
        /// closed by hand and Durabilir allows stopping here; kisalt, when given, is shown as the
        /// bar's message. Without a progress object nothing is checked.
        /// </summary>
        public static void CheckForCancel(Bilgi mt, Func<bool> Durabilir, string Mesaj, string kisalt = null)
        {
            if (mt == null) return;
            if (kisalt != null) mt.Guncelle(kisalt);
            if (mt.Iptal() && Durabilir()) throw new OperationCanceledException(Mesaj);
        }

        /// <summary>
        /// Shows Deger steps of Final as a percentage with the message.
        /// </summary>
        public static void SetProgress(Bilgi mt, int Deger, int Final, string Mesaj)
        {
            mt?.Guncelle(Mesaj, Final > 0 ? Deger * 100f / Final : 0);
        }

        public partial class Bilgi
        {
            private readonly object Kilit = new object();
            private int final;
            private int deger;
            private double yuzde;

            /// <summary>
            /// Makes the progress form on the calling (interface) thread. It shows with the first
            /// update, so work that reports nothing shows no form.
            /// </summary>
            public Bilgi(string Baslik)
            {
                Waiting = new List<WaitingWorks>();
                SleepAdim = 100;
                Interlocked.Exchange(ref KillProgress, 0);
                sta = this;
                f = new MTProgress(this, Baslik);
                f.Zamanlayici.Interval = SleepAdim;
                // Closing the form by hand asks the running work to stop: Iptal() then gives true.
                f.FormClosing += (s, e) =>
                {
                    if (Started && e.CloseReason == CloseReason.UserClosing)
                        Interlocked.Exchange(ref KillProgress, 1);
                };
            }

            /// <summary>
            /// Queues an update from any thread: a percentage, or one of the markers CLEAR,
            /// FINISHED, DEACTIVE, TITLECHANGE. The form applies the queue on its own thread.
            /// </summary>
            public void Guncelle(string Mesaj, float Yuzde)
            {
                lock (Waiting)
                    Waiting.Add(new WaitingWorks { Mesaj = Mesaj, Yuzde = Yuzde, ThreadID = Thread.CurrentThread.ManagedThreadId });
            }

            /// <summary>
            /// Changes the message of the calling thread's bar and leaves its percentage.
            /// </summary>
            public void Guncelle(string Mesaj)
            {
                Guncelle(Mesaj, SKIP);
            }

            /// <summary>
            /// True once the form was closed by hand: the work should stop.
            /// </summary>
            public bool Iptal()
            {
                return KillProgress != 0;
            }

            /// <summary>
            /// Number of steps that make 100%; setting it starts again from step 0.
            /// </summary>
            public int Final
            {
                get { return final; }
                set
                {
                    lock (Kilit)
                    {
                        final = value;
                        deger = 0;
                        yuzde = 0;
                    }
                    Guncelle(null, 0);
                }
            }

            /// <summary>
            /// Moves on by the given number of steps of Final.
            /// </summary>
            public void Advance(int Adim)
            {
                float y;
                lock (Kilit)
                {
                    deger += Adim;
                    yuzde = final > 0 ? deger * 100.0 / final : 0;
                    y = (float)yuzde;
                }
                Guncelle(null, y);
            }

            /// <summary>
            /// Adds the given percentage to the progress.
            /// </summary>
            public double DegerPlus
            {
                set
                {
                    float y;
                    lock (Kilit)
                    {
                        yuzde += value;
                        y = (float)yuzde;
                    }
                    Guncelle(null, y);
                }
            }

            /// <summary>
            /// Applies the queued updates to the form, showing it with the first of them.
            /// </summary>
            internal void Bosalt()
            {
                WaitingWorks[] isler;
                lock (Waiting)
                {
                    if (Waiting.Count == 0) return;
                    isler = Waiting.ToArray();
                    Waiting.Clear();
                }
                if (f.IsDisposed) return;
                if (!Started)
                {
                    Started = true;
                    f.Show();
                }
                foreach (var iss in isler)
                    f.Uygula(iss.Mesaj, iss.Yuzde, iss.ThreadID);
            }

            /// <summary>
            /// Applies what is still queued and closes the form; call it on the thread that made
            /// this object.
            /// </summary>
            public void Dispose()
            {
                if (!f.IsDisposed)
                {
                    Bosalt();
                    f.Zamanlayici.Stop();
                    Started = false;
                    f.Dispose();
                }
                if (sta == this) sta = null;
            }
        }
    }
}
