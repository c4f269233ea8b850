using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Genel;
using static nDocument.DocObject;

namespace nDocument
{
    public partial class DocBase
    {
        /// <summary>
        /// The objects of the document in order, and its headings.
        /// </summary>
        internal List<DocObject> Objs = new List<DocObject>();
        internal List<Heading> headings = new List<Heading>();

        /// <summary>
        /// Paper size the document is laid out on (A4 at 100 points per inch).
        /// </summary>
        public PointF PaperDimension = new PointF(827, 1169);

        /// <summary>
        /// Number of pages of the last layout (1 before any), and of the layout the scroll
        /// position is based on.
        /// </summary>
        public int PageCount = 1;
        public int PageCountReferance = 1;
        /// <summary>
        /// Page of the table of contents; -1 when the document has none.
        /// </summary>
        public int DocumentIndexPage = -1;

        /// <summary>
        /// Page of the layout for each page number a link names.
        /// </summary>
        public List<int> RealPageNoTable = new List<int>();
        public bool RealPageNoTableCreated => RealPageNoTable.Count == PageCount;
        public void CreateRealPageNoTable()
        {
            RealPageNoTable = Enumerable.Range(0, PageCount).ToList();
        }

        /// <summary>
        /// Counter written into the messages of faulty equations.
        /// </summary>
        public static int SayiTut;

        internal void AddObj(DocObject d)
        {
            Objs.Add(d);
            if (d.o is Heading h)
            {
                h.Start = h.End = Objs.Count - 1;
                headings.Add(h);
            }
        }

        internal DocObject GetDocObj(int No) => Objs[No];
        public int Length => Objs.Count;

        /// <summary>
        /// The caption text, then a table under it.
        /// </summary>
        public Table TableCaption(string Caption, int Size)
        {
            Add(Caption);
            Table t = (Table)Add(ObjType.Table).o;
            t.Aciklama = Caption;
            return t;
        }

        static string Lang(string tr, string en) => GnlSet.Quavivel == eQuavivel.TR || en == null ? tr : en;
    }
}
