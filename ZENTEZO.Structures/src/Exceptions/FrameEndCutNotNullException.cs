/*
 * An exception that holds an element id; its Message puts that id into a fixed two-line text that
 * begins with a line break.
 */
using System;

namespace ZENTEZO.Structures.Exceptions
{
    public class FrameEndCutNotNullException : Exception
    {
        private int id;

        public FrameEndCutNotNullException(int elemanid)
        {
            this.id = elemanid;
        }

        /// <summary>
        /// The text is rebuilt on each read, so the base message passed at construction plays no
        /// part.
        /// </summary>
        public override string Message
        {
            get
            {
                return Environment.NewLine + "Elaman : ID" + id + " Tanýmlý Kesme Altýnda Kullanýlmýþ. "
                    + Environment.NewLine + "Elaman Üzelinde Baðlantý Eklemek Ýçin Eleman Ekleme Komutu Kullanýlmalý.";
            }
        }
    }
}
