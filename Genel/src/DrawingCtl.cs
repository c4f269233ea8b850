/*
 * Works as an off-screen drawing surface: callers call Cls to get a fresh buffer sized to the
 * control, draw through the public g, then call Refresh or ForceReDraw so the Paint handler copies
 * the buffer to the screen. Cls disposes and replaces the buffer, and with it g, on every call, so
 * a Graphics read before that call must be read again. ToBitmap copies the same buffer into a new
 * Bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public class DrawingCtl : UserControl
    {
        private BufferedGraphicsContext context;
        private BufferedGraphics grafx;
        /// <summary>
        /// Null until the first Cls with a positive width; Paint renders nothing while it is null.
        /// </summary>
        public Graphics g;
        /// <summary>
        /// Size recorded when Cls last saw a size change.
        /// </summary>
        int LastBufW;
        int LastBufH;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by ForceReDraw after the control has refreshed.
        /// </summary>
        public event EventHandler NeedReDraw;

        public DrawingCtl()
        {
            InitializeComponent();
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.SizeChanged += DrawingCtl_SizeChanged;
            // Starts hidden, so nothing shows until the owner makes it visible.
            this.Visible = false;
            this.Paint += DrawingCtl_Paint;
        }

        private void DrawingCtl_Paint(object sender, PaintEventArgs e)
        {
            if (g != null)
            {
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                grafx.Render(e.Graphics);
            }
        }

        public Bitmap ToBitmap()
        {
            // Needs a buffer from an earlier Cls. The bitmap has the control's current size and
            // belongs to the caller.
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics bg = Graphics.FromImage(bmp))
                grafx.Render(bg);
            return bmp;
        }
         
        public void Cls()
        {
            // A zero width skips allocation and leaves the previous buffer and g in place.
            if (this.Width > 0)
            {
                if (context == null) context = BufferedGraphicsManager.Current;
                // Both branches dispose the old buffer and allocate a new one for ClientRectangle;
                // only a size change also sets Bilinear on it and records the new size.
                if ((this.Width != LastBufW) || (this.Height != LastBufH))
                {
                    if (grafx != null) grafx.Dispose();
                    using (Graphics cg = this.CreateGraphics())
                        grafx = context.Allocate(cg, this.ClientRectangle);
                    grafx.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                    LastBufW = Width;
                    LastBufH = Height;
                }
                else
                {
                    if (grafx != null) grafx.Dispose();
                    using (Graphics cg = this.CreateGraphics())
                        grafx = context.Allocate(cg, this.ClientRectangle);
                }
                g = grafx.Graphics;
            }
        }

        private void DrawingCtl_SizeChanged(object sender, EventArgs e)
        {
        }

        public void ForceReDraw()
        {
            EventArgs e = new EventArgs();
            // Refresh paints the current buffer at once, and subscribers are told to draw again
            // afterwards.
            this.Refresh();
            if (NeedReDraw != null)
                NeedReDraw(this, e);
        }

        private void DrawingCtl_BackgroundImageChanged(object sender, EventArgs e)
        {
            Application.DoEvents();            
            DrawingCtl_SizeChanged(sender, e);

        }

        protected override void Dispose(bool disposing)
        {
            if (grafx != null)
                grafx.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrawingCtl
            // 
            this.DoubleBuffered = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.SizeChanged += new System.EventHandler(this.DrawingCtl_SizeChanged);
            this.BackgroundImageChanged += new System.EventHandler(this.DrawingCtl_BackgroundImageChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
