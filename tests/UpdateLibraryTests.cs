/*
 * Serves a fixed five-byte body with a past Last-Modified header from a local HttpListener on a
 * background thread, then checks WebFileInfo.IsrequireUpdate against a temp file that is missing,
 * then holds the same five bytes, then holds two.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using updatelibrary;
using Xunit;

namespace Tests
{
    public class UpdateLibraryTests
    {
        [Fact]
        public void WebFileIsNeededUnlessTheLocalCopyIsTheSameSizeAndNewer()
        {
            var listener = new HttpListener();
            int port = new Random().Next(20000, 60000);
            string root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(root);
            listener.Start();
            byte[] body = new byte[] { 1, 2, 3, 4, 5 };
            var server = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Stopping the listener makes the blocked GetContext throw, and returning here
                    // ends the server thread.
                    try { context = listener.GetContext(); } catch { return; }
                    context.Response.Headers.Add("Last-Modified", new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToString("R"));
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            // A background thread cannot keep the test process alive if the loop is still waiting.
            server.IsBackground = true;
            server.Start();
            try
            {
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
                var webfile = new WebFileInfo(root + "database.zip", local);
                Assert.True(webfile.IsrequireUpdate());

                // Same length as ContentLength, and written now, so later than the header's time.
                File.WriteAllBytes(local, body);
                Assert.False(webfile.IsrequireUpdate());

                // Newer but two bytes against five, so an update is expected again.
                File.WriteAllBytes(local, new byte[] { 1, 2 });
                Assert.True(webfile.IsrequireUpdate());
                File.Delete(local);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
