/*
 * Pairs a remote address with a local file name and decides, from the server's Last-Modified and
 * Content-Length headers, whether the local copy must be downloaded again.
 */
using System;

namespace updatelibrary
{
    public class WebFileInfo
    {




        public string WebAdress;
        public string LocalFileName;

        /// <summary>
        /// Returns false only when the local file exists, has exactly the server's size, and was
        /// written after the server's modification time. For example, 5000 bytes on both sides with
        /// the local copy written later gives false, while a 4999-byte copy gives true.
        /// </summary>
        public bool IsrequireUpdate()
        {

            DateTime webfilecreatetime = new DateTime();
            long filesize = 0;

            System.Net.WebClient client = new System.Net.WebClient();

            // Opens a response only to read its headers; the stream is disposed without reading
            // the body.
            using (client.OpenRead(WebAdress))
            {

                string[] headerDate = client.ResponseHeaders.GetValues("Last-Modified");

                string[] headersize = client.ResponseHeaders.GetValues("Content-Length");

                // If either header is missing, size stays 0 and time stays DateTime.MinValue, so
                // any non-empty local file counts as needing an update.
                if ((headerDate != null) && (headersize != null))
                {

                    webfilecreatetime = DateTime.Parse(headerDate[0]);

                    filesize = long.Parse(headersize[0]);

                }

            }

            if (System.IO.File.Exists(LocalFileName))
            {

                if ((new System.IO.FileInfo(LocalFileName).Length == filesize) && (System.IO.File.GetLastWriteTime(LocalFileName) > webfilecreatetime))
                {
                    return false;


                }
                else
                {

                    return true;
                }



            }
            else
            {

                return true;
            }







        }
        public WebFileInfo(string webadress, string localfilename)
        {
            this.WebAdress = webadress;
            this.LocalFileName = localfilename;
        }




        /// <summary>
        /// Concatenates the root and the name, so the root needs a trailing "/". The name doubles
        /// as the local path in the current directory.
        /// </summary>
        public static WebFileInfo CreateFromRoot(string webroot, string filename)
        {
            return new WebFileInfo(webroot + filename, filename);
        }

    }



}
