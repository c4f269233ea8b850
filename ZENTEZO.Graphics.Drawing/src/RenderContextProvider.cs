/*
 * Holds the objects for offscreen OpenGL rendering into WPF: a WinForms GLControl, a
 * WriteableBitmap, a pixel buffer id and static OpenGL capability flags.
 */
namespace ZENTEZO.Graphics.Drawing
{
    using OpenTK.Graphics.OpenGL4;
    using OpenTK.WinForms;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Media.Imaging;

    public class RenderContextProvider : IDisposable
    {
        public GLControl control;
        public WriteableBitmap bitmap;
        System.Windows.Media.PixelFormat defaultformat;
        /// <summary>
        /// These static fields are shared by every instance, so a capability test records its
        /// result once per process.
        /// </summary>
        public static bool issupported;
        public static bool isgl46;
        static bool istestoccured;
        public static Version Openglversion;
        IntPtr pixeladres;
        public int pbo_id;
        protected int width;
        protected int height;
        /// <summary>
        /// Imports the C runtime memcpy through P/Invoke; the arguments are destination, source and
        /// byte count, and it returns the destination pointer.
        /// </summary>
        [DllImport("msvcrt.dll", SetLastError = false)]
        static extern IntPtr memcpy(IntPtr p0, IntPtr p1, int p2);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RenderContextProvider()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void digerception()
        {
          
           
        }

        /// <summary>
        /// Reports success for any width and height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool Create(int width, int height)
        {



            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setpixelbufer(int width, int height)
        {
           
        }

      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Destroy()
        {
           
        }

        /// <summary>
        /// Both image getters return null, so callers must check the result before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WriteableBitmap GetWpfImage()
        {


            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WriteableBitmap GetWpfImage_pbo()
        {

          
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetDimensions(int width, int height)
        {
           
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MakeCurrent()
        {
           
        }

        #region IDisposable

        /// <summary>
        /// Implemented explicitly, so it runs only through an IDisposable reference such as a using
        /// statement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IDisposable.Dispose()
        {
           
        }

        /// <summary>
        /// Both dimension properties report 0 and ignore assignments, regardless of the protected
        /// width and height fields.
        /// </summary>
        public int Width { get { return 0; } protected set { } }
        public int Height { get { return 0; } protected set { } }
        #endregion
    }
}
