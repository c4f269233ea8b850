/*
 * Turns a link into a jump to a fixed page: the constructor stores the target, and RunCommand
 * passes it, with an empty second argument, to the viewer object it is given.
 */
using static nDocument.DocObject;
using System.Windows.Forms;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        private class LnkSayfaNoGit : DocObject.LinkInfo.IAutoRun
        {
            internal int RealPageNo;
            public void RunCommand(LinkInfo link, int No, DocBase BS, object obj, object Arg2)
            {
                // obj must be a ViewerObj. Errors are logged rather than thrown.
                Tools.ExceptionLog(()=> (obj as DocObject.ViewerObj).GotoPage(RealPageNo, ""), nameof(DocView) + "." + nameof(LnkSayfaNoGit)); 
            }
            /// <summary>
            /// The target is stored as given, with no range check here.
            /// </summary>
            internal LnkSayfaNoGit(int goTo) { RealPageNo = goTo; }
            public override string ToString()
            {
                return base.ToString() + " RPn:" + RealPageNo;
            }
        }

    }
}
