/*
 * Screen hit box for a laid-out object: x1 and Wdth give the horizontal span, y1 comes from the
 * object's location, and y2 adds a height fixed by the object's kind.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal class EkranYazi
        {
            internal float x1, y1, y2, Wdth;
            internal string yaz;
            internal DocObjDraw.Position scrob;
            internal System.Drawing.Bitmap Secili;
            internal EkranYazi(float x1, float Wdth, string yaz, DocObjDraw.Position ob)
            {
                this.x1 = x1; this.y1 = ob.loc.Y; this.Wdth = Wdth; this.yaz = yaz;
                scrob = ob;
                // Special text, links and equations get 15, fonted words 12, and everything else
                // 11.
                this.y2 = ob switch { DocObjDraw.SpcTxtPosition v => y1 + 15.0f, DocObjDraw.FontedTxtPosition v => y1 + 12.0f, DocObjDraw.LinkPosition v => y1 + 15.0f, DocObjDraw.EquPosition v=>y1 + 15.0f, _ => y1 + 11.0f };

            }
        }
    }
}
