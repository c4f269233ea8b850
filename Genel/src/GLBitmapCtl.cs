/*
 * Shows the bitmap of a GLBitmap scaled to the control and redraws it on resize and mouse input.
 * Each redraw takes the GLBitControl stored in Tag and calls its parent's InitGL and then
 * MakeCurrent. It then raises DrawWorld, calls gl.Commit and MakeNone, and calls Invalidate so
 * OnPaint shows the updated gl.Bmp. Tag must hold a GLBitControl and gl must be set before the
 * first resize or paint. DrawWorld needs a subscriber, since it is raised without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public class GLBitmapCtl : UserControl
    {
        /// <summary>
        /// Public so the owner can assign it; OnPaint and every redraw read it.
        /// </summary>
        public GLBitmap gl;
        public delegate void drawworddelegate();
        public event drawworddelegate DrawWorld;
        private System.ComponentModel.IContainer components;

        public GLBitmapCtl()
        {
            InitializeComponent();
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.SizeChanged += DrawingCtl_SizeChanged;
        }        

        protected override void OnPaint(PaintEventArgs e)
        {            
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The image is stretched over the whole control with HighQualityBicubic, so gl.Bmp
            // need not match the control's size.
            e.Graphics.DrawImage(gl.Bmp, 0, 0, Width, Height);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Background painting draws the image too, so nothing is cleared first.
            OnPaint(e);
        }

        private void DrawingCtl_SizeChanged(object sender, EventArgs e)
        {
            GLBitControl MyControl = (GLBitControl)this.Tag;
            MyControl.ParentControl.InitGL();
            MyControl.Width = this.Width;
            MyControl.Height = this.Height;
            // gl is kept 3 pixels smaller than the control each way, so a 400 x 300 control gives
            // a 397 x 297 GLBitmap.
            gl.Height = MyControl.Height - 3;
            gl.Width = MyControl.Width - 3;
            MyControl.MakeCurrent();
            DrawingCtl_DrawWorld();
            // Unlike the mouse handlers and Draw3D, this one calls no Invalidate.
            gl.Commit();
            MyControl.MakeNone();
        }

        private void DrawingCtl_MouseDown(object sender, MouseEventArgs e)
        {
            GLBitControl MyControl = (GLBitControl)this.Tag;
            MyControl.ParentControl.InitGL();
            MyControl.MakeCurrent();
            DrawingCtl_DrawWorld();
            gl.Commit();
            MyControl.MakeNone();
            Invalidate();
        }

        private void DrawingCtl_DrawWorld()
        {
            DrawWorld();
        }

        /// <summary>
        /// Lets callers run the same redraw sequence on demand.
        /// </summary>
        public void Draw3D()
        {
            GLBitControl MyControl = (GLBitControl)this.Tag;
            MyControl.ParentControl.InitGL();
            MyControl.MakeCurrent();
            DrawWorld();            
            gl.Commit();            
            MyControl.MakeNone();
            Invalidate();
        }
        
        private void DrawingCtl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
            // Only drags redraw; moving the mouse with no button held does nothing.
            if (e.Button != MouseButtons.None)
            {
                GLBitControl MyControl = (GLBitControl)this.Tag;
                MyControl.ParentControl.InitGL();
                MyControl.MakeCurrent();
                DrawingCtl_DrawWorld();                
                gl.Commit();
                MyControl.MakeNone();
                Invalidate();
            }
        }

        private void DrawingCtl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GLBitControl MyControl = (GLBitControl)this.Tag;
            MyControl.ParentControl.InitGL();
            MyControl.MakeCurrent();
            DrawingCtl_DrawWorld();                      
            gl.Commit();
            MyControl.MakeNone();
            Invalidate();
        }
        
        protected override void Dispose(bool disposing)
        {            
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
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;            
            this.SizeChanged += new System.EventHandler(this.DrawingCtl_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawingCtl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawingCtl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawingCtl_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
