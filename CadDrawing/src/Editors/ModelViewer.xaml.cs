using Drawing;
using System;
using System.Windows;

namespace CadDrawing.Editors
{
    /// <summary>
    /// Interaction logic for ModelViewer.xaml
    /// </summary>
    public partial class ModelViewer : Window
    {
        /// <summary>
        /// Preview window whose only content is the WPFDraw control named drawer in the XAML.
        /// </summary>
        public ModelViewer()
        {
            InitializeComponent();
        }
        DrawingBase currentDrawing;
        /// <summary>
        /// Two separate drawing references are held: currentDrawing privately and DrawingBase as a
        /// public property.
        /// </summary>
        public DrawingBase DrawingBase { get; set; }
        /// <summary>
        /// Shows the drawing (worked out first if it is not yet) in the drawer.
        /// </summary>
        public void SetDrawer(DrawingBase drawing)
        {
            currentDrawing = DrawingBase = drawing;
            if (!drawing.IsCreated)
                drawing.CalculateDrawing(false);
            drawer.DrawnEntities.Clear();
            drawer.DrawElements(new ZENTEZO.Graphics.Drawing.Entities.IDrawableObject[] { drawing });
            Title = drawing.DisplayName;
        }

        /// <summary>
        /// Lets the drawing go with the window.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            drawer.DrawnEntities.Clear();
            currentDrawing = DrawingBase = null;
            base.OnClosed(e);
        }


    }
}
