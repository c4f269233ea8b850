/*
 * A user control with a float Thickness dependency property. The property is registered with a
 * default of 0 and binds two-way by default, so a binding on Thickness writes edits back to its
 * source without setting Mode.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for ThicknessEditor.xaml
    /// </summary>
    public partial class ThicknessEditor : UserControl
    {
        public ThicknessEditor()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ThicknessProperty;

        public float Thickness
        {
            get
            {
                return (float)GetValue(ThicknessProperty);
            }
            set
            {
                SetValue(ThicknessProperty, value);
            }
        }

        /// <summary>
        /// Runs before any instance exists, so ThicknessProperty is registered before the Thickness
        /// accessors use it.
        /// </summary>
        static ThicknessEditor()
        {
            ThicknessProperty = DependencyProperty.Register("Thickness", typeof(float), 
                typeof(ThicknessEditor), new FrameworkPropertyMetadata(0f,FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        }
    }


}
