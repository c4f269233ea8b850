/*
 * Tests the text calculator, the updater against a local HTTP server, the multi-thread progress
 * form and the input box. Forms opened by the code under test are reached through
 * Application.OpenForms once Pump or a modal loop has let them process their messages. The updater
 * test writes a registry value and files beside the program, and its finally block removes them
 * even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Genel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Genel Genel: the expression calculator, the updater, the multi-thread progress form and the
    /// input box. The WinForms jobs run on the test thread, pumping messages while they wait.
    /// </summary>
    public class GenelTests
    {
        /// <summary>
        /// Checks done every 20 ms and pumps messages between checks. It returns when done is true
        /// or after ms milliseconds (10 s by default) without failing, so a timeout shows up in the
        /// caller's next assertion.
        /// </summary>
        static void Pump(Func<bool> done, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// "1,5" is 1.5 with a comma decimal, so 20 - 1.5 = 18.5. "2^3-3*-2" needs a unary minus: 8
        /// + 6 = 14. "2(3+4)" needs implied multiplication: 2 · 7 = 14.
        /// </summary>
        [Theory]
        [InlineData("2+3*4", 14)]
        [InlineData("(2+3)*4-1,5", 18.5)]
        [InlineData("2^3-3*-2", 14)]
        [InlineData(" 3 + 4 * (1 + 1) ", 11)]
        [InlineData("2(3+4)", 14)]
        public void CalculatorWorksOutExpressions(string denklem, double sonuc)
        {
            Assert.Equal(sonuc, HesapMak.YaziHesaplayici.Hesapla(denklem), 10);
        }

        /// <summary>
        /// xUnit's Assert.Throws matches the exact type, so these pass only if Hesapla throws
        /// Exception itself and not a subclass.
        /// </summary>
        [Fact]
        public void CalculatorRejectsMalformedExpressions()
        {
            Assert.Throws<Exception>(() => HesapMak.YaziHesaplayici.Hesapla("2+*3"));
            Assert.Throws<Exception>(() => HesapMak.YaziHesaplayici.Hesapla("2+x"));
            Assert.Throws<Exception>(() => HesapMak.YaziHesaplayici.Hesapla("(2+3"));
        }

        [Fact]
        public void UpdaterFindsTheNewerFileOnTheServerAndDownloadsIt()
        {
            var listener = new HttpListener();
            // A random port from 20000 to 59999 lets separate runs listen without sharing a fixed
            // port.
            int port = new Random().Next(20000, 60000);
            string root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(root);
            listener.Start();
            // Each entry is a file name, its ETag and its body. Paths outside
            // /lantavia/ekuygulamalar/ get 404.
            var files = new[] { ("guncel.txt", "\"etag-1\"", "same"), ("yeni.txt", "\"etag-2\"", "newer content") };
            var server = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once listener.Stop runs in the finally block, which ends
                    // this loop and the thread.
                    try { context = listener.GetContext(); } catch { return; }
                    var f = files.FirstOrDefault(x => context.Request.Url.AbsolutePath == "/lantavia/ekuygulamalar/" + x.Item1);
                    if (f.Item1 == null) context.Response.StatusCode = 404;
                    else
                    {
                        byte[] body = Encoding.ASCII.GetBytes(f.Item3);
                        context.Response.Headers.Add("ETag", f.Item2);
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    context.Response.Close();
                }
            });
            // As a background thread, the server does not keep the process alive if Stop is never
            // reached.
            server.IsBackground = true;
            server.Start();
            // The update address setting, where VB6.SaveSetting("Genel", "Updater", ...) keeps it.
            const string ayar = @"Software\VB and VBA Program Settings\Genel\Updater";
            using (var reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ayar))
                reg.SetValue("WebDomain", root);
            // The updater keeps the installed files beside the program, with the ETag of the last
            // update in "<file>.updateTag" and the download in "<file>.update".
            string guncel = Application.StartupPath + @"\guncel.txt", yeni = Application.StartupPath + @"\yeni.txt";
            // The stored tag matches the server's tag for guncel.txt, so only yeni.txt counts as
            // newer; the assertion below checks that guncel.txt gets no .update file.
            File.WriteAllLines(guncel + ".updateTag", new[] { "\"etag-1\"", "" });
            string etags = null;
            try
            {
                var worker = new Updater.UpdateWorker("", "Guncel", "guncel.txt", "", "Yeni", "yeni.txt");
                Assert.Equal("", worker.LastError);
                bool finished = false;
                worker.Finished += w => finished = true;

                worker.Call(Updater.UpdateWorker.Commands.Check);
                Pump(() => finished);
                Assert.Equal(Updater.UpdateWorker.Commands.UpdateMainProgram, worker.Status);

                // Finished is raised for each Call, so the flag is reset before the second command
                // is awaited.
                finished = false;
                worker.Call(Updater.UpdateWorker.Commands.UpdateMainProgram);
                Pump(() => finished);
                var form = Application.OpenForms.OfType<Updater>().Single();
                var update = form.Controls.OfType<Button>().Single(b => b.Text == "Update");
                Assert.True(update.Enabled);
                update.PerformClick();
                // The first search covers a file written before pumping starts; Pump then searches
                // again until eTags.txt appears and keeps its path for cleanup.
                etags = Directory.GetFiles(Application.StartupPath, "eTags.txt", SearchOption.AllDirectories).FirstOrDefault();
                Pump(() => (etags = Directory.GetFiles(Application.StartupPath, "eTags.txt", SearchOption.AllDirectories).FirstOrDefault()) != null);
                form.Close();
                form.Dispose();

                Assert.Equal("newer content", File.ReadAllText(yeni + ".update"));
                Assert.False(File.Exists(guncel + ".update"));
                Assert.StartsWith("Yeni;\"etag-2\"", File.ReadAllText(etags));
            }
            finally
            {
                listener.Stop();
                // Passing false stops DeleteSubKey from throwing when the key is missing, and
                // File.Delete does not throw for missing files, so cleanup still runs after an
                // early failure.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(ayar, false);
                foreach (var f in new[] { guncel + ".updateTag", yeni + ".update", guncel + ".update" })
                    File.Delete(f);
                if (etags != null) Directory.Delete(Path.GetDirectoryName(etags), true);
                foreach (var log in Directory.GetFiles(Application.StartupPath, "*Updates*.log"))
                    File.Delete(log);
            }
        }

        [Fact]
        public void ProgressShowsEachThreadOnItsOwnBarAndNeverShowsAMarkerAsAPercentage()
        {
            using (var mt = new MTProgress.Bilgi("İlerleme"))
            {
                // Each update comes from its own joined thread, so each thread gets its own bar.
                // FINISHED leaves bar A at 100, while DEACTIVE keeps bar B at 30.
                void OnThread(Action a) { var t = new Thread(() => a()); t.Start(); t.Join(); }
                OnThread(() => { mt.Guncelle("A", 40); mt.Guncelle("A bitti", MTProgress.FINISHED); });
                OnThread(() => { mt.Guncelle("B", 30); mt.Guncelle("B durdu", MTProgress.DEACTIVE); });
                // TITLECHANGE from the test thread only retitles the form; the assertions expect
                // no third bar.
                mt.Guncelle("Yeni başlık", MTProgress.TITLECHANGE);

                MTProgress form = null;
                // This waits until the form exists, holds both bars and shows the new title.
                Pump(() => (form = Application.OpenForms.OfType<MTProgress>().FirstOrDefault()) != null
                    && form.Controls.OfType<ProgressBar>().Count() == 2 && form.Text == "Yeni başlık");
                var bars = form.Controls.OfType<ProgressBar>().ToArray();
                var labels = form.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                Assert.Equal(new[] { 100, 30 }, bars.Select(b => b.Value));
                Assert.Equal(new[] { false, false }, bars.Select(b => b.Enabled));
                Assert.Equal(new[] { "A bitti", "B durdu" }, labels);
                Assert.False(mt.Iptal());
            }
        }

        [Fact]
        public void InputBoxGivesTheTrimmedTextOnOkAndEmptyTextOnCancel()
        {
            string Answer(string button, string text)
            {
                // The tick fires inside the modal InputBox loop. It stops once the dialog is
                // found, so the dialog is answered only once.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var db = Application.OpenForms.OfType<DialogBox>().FirstOrDefault();
                    if (db == null) return;
                    timer.Stop();
                    db.Controls.OfType<TextBox>().Single(t => t.Name == "textBox1").Text = text;
                    db.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                };
                timer.Start();
                try { return DialogBox.InputBox("Ad?", "Soru", "varsayılan"); }
                finally { timer.Dispose(); }
            }
            // OK returns the typed text trimmed. Cancel returns "" even though text was typed and
            // a default was given.
            Assert.Equal("Kiriş 1", Answer("Tamam(OK)", "  Kiriş 1 "));
            Assert.Equal("", Answer("Cancel", "Kiriş 2"));
        }
    }
}
