/*
 * Shows a DrawingBase inside a WPF Image by drawing it with GDI+ into a bitmap twice the image's
 * layout size, encoding that bitmap as PNG and setting it as the Image source. A left-button press
 * maps the mouse position into CAD space through the drawing's transform, selects there and
 * redraws. PrepareGraphics keeps the bitmap while the size is unchanged and creates a new Graphics
 * on each call. Dispose detaches the handlers the constructor attached and frees the bitmap and
 * Graphics.
 */
using Genel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace nDrawing
{
    public partial class DrawingBase
    {
        public partial class WpfGraphics : System.IDisposable
        {
            internal Bitmap bmp;
            Graphics g;
            public DrawingBase Drawing;
           System.Windows.Controls.Image Image;
            Genel.Matrix2 mat;
            public List<Entity> CheckPolygonIn=new List<Entity>();
            public List<Entity> PoliIn=new List<Entity>();
            public event MouseEvntDel MouseMove;
            public event MouseEvntDel MouseDown;
            public WpfGraphics(System.Windows.Controls.Image Image,DrawingBase Drawing=null)
            {
                // Without a drawing, a new one is made with screen quality 1, so Drawing is never
                // null after construction.
                if(Drawing is null)
                    this.Drawing=new DrawingBase(1);
                else
                    this.Drawing =Drawing;
                this.Image=Image;
                Image.MouseDown+=OnImageMouseDown;
                Image.MouseMove+=OnImageMouseMove;
            }
            void OnImageMouseDown(object sender,MouseButtonEventArgs e)
            {
                HandleMouse(sender,e,true);
            }

            void OnImageMouseMove(object sender,System.Windows.Input.MouseEventArgs e)
            {
                HandleMouse(sender,e,false);
            }

            /// <summary>
            /// Mouse moves call this with pressed false, so only MouseDown can select. The Image
            /// source is cleared before the selection and replaced when Draw runs.
            /// </summary>
            private void HandleMouse(object sender,System.Windows.Input.MouseEventArgs e,bool pressed)
            {
                if(e.LeftButton==MouseButtonState.Pressed && pressed)
                {
                    System.Windows.Controls.Image image=(System.Windows.Controls.Image)sender;
                    Vec2 rateIt=GetMousePosition();
                    image.Source=null;
                    rateIt=Drawing.Transform.WndSpc2CadSpc(rateIt);
                    Drawing.Select(rateIt,Entity.SelectCommand.NewSelect);
                    Draw();
                }
            }
            Vec2 GetMousePosition()
            {
                System.Windows.Point p=Mouse.GetPosition(Image);
                // Doubles the position to match the double-size bitmap and negates Y, so (10, 20)
                // in the image becomes (20, −40) before WndSpc2CadSpc is applied.
                return new Vec2((float)p.X*2f,-(float)p.Y*2f);
            }

            internal Graphics PrepareGraphics()
            {
                // The bitmap is rebuilt only when it is missing or its size differs from twice
                // ActualWidth and ActualHeight truncated to int. An image 150.6 wide needs a
                // bitmap 301 wide.
                if(bmp is null || bmp.Width!=(int)(Image.ActualWidth*2) || bmp.Height!=(int)(Image.ActualHeight*2))
                {
                    bmp?.Dispose();
                    bmp=new Bitmap((int)(Image.ActualWidth*2),(int)(Image.ActualHeight*2));
                }

                // A new Graphics is made on every call after the previous one is disposed. mat
                // takes the drawing's Transform at that moment.
                g?.Dispose();
                g=System.Drawing.Graphics.FromImage(bmp);
                mat=Drawing.Transform;
                return g;
            }

            public void Draw()
            {
                // Drawing is skipped while the image has no layout size yet, because a Bitmap
                // cannot have a zero width or height.
                if((int)(Image.ActualWidth*2)<=0 || (int)(Image.ActualHeight*2)<=0)
                    return;
                PrepareGraphics();
                // ToGraphics clears g to the drawing's background colour, so the previous frame
                // left in the kept bitmap does not show through.
                Drawing.ToGraphics(g,false,false);
                using(MemoryStream ms=new MemoryStream())
                {
                    bmp.Save(ms,ImageFormat.Png);
                    ms.Position=0;
                    BitmapImage source=new BitmapImage();
                    source.BeginInit();
                    // OnLoad makes BitmapImage read the whole stream during EndInit, so disposing
                    // ms at the end of the using block does not affect the image.
                    source.CacheOption=BitmapCacheOption.OnLoad;
                    source.StreamSource=ms;
                    source.EndInit();
                    Image.Source=source;
                }
            }

            public void ZoomAll()
            {
                // Fits the view through ZoomEkrana first, so the redraw uses the new transform.
                Drawing.ZoomEkrana();
                Draw();
            }

            public void Refresh()
            {
                Draw();
            }

            /// <summary>
            /// Disposes the Graphics before the bitmap it draws on. The mouse handlers are
            /// detached from the image.
            /// </summary>
            public void Dispose()
            {
                Image.MouseDown-=OnImageMouseDown;
                Image.MouseMove-=OnImageMouseMove;
                g?.Dispose();
                bmp?.Dispose();
            }
        }
    }
}
