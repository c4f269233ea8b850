/*
 * A GLMatrCont subclass that keeps native handles as nint fields and a WPF WriteableBitmap, and
 * whose constructor hands the requested width and height straight to its Resize override.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace Genel
{
    public partial class GLBitmap : GLMatrCont, IDisposable
    {
        public nint hBitmap = 0;
        public nint hBitmapOld = 0;
        public nint HandleDevCont;
        public nint WglCtxt;
        public event beforedisposedelegate BeforeDispose
        {
            add
            {
            }
            remove
            {
            }
        }
        private beforedisposedelegate beforeDisposeHandler;
        private WriteableBitmap WriteableBitmap;

        public GLBitmap(int Width, int Height) 
        {
            // Resize is an override, so this call runs the most-derived override before any
            // derived constructor body has run; an override in a subclass cannot rely on that
            // subclass's own fields being set yet.
            Resize(Width, Height);
        }
        public void Dispose()
        {
        }
        public override void Resize(int Width, int Height)
        {
        }
        public override void MakeCurrent()
        {
        }
        private static void WriteLog(StreamWriter writer, string text)
        {
        }
        public System.Drawing.Bitmap ExamplePostProcessBitmap()
        {
            return null;
        }
        public System.Drawing.Bitmap GenerateBitmap()
        {
            return null;
        }
        public System.Windows.Media.Imaging.BitmapSource GenerateBitmapImage()
        {
            return null;
        }
        public static BitmapSource BitmapToImageSource(Bitmap bitmap)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BitBlt(System.Drawing.Graphics g)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CreateOffscreenBuffer(int width, int height, IntPtr deviceContext, bool flag, ref IntPtr bitmapHandle, ref IntPtr contextHandle)
        {

        }
    }

}
