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
        public void SetDrawer(DrawingBase drawing)
        {
        }

        protected override void OnClosed(EventArgs e)
        {
        }


    }
}
