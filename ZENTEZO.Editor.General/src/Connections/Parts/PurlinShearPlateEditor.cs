/*
 * A WPF user control that loads its XAML markup through InitializeComponent in its constructor and
 * offers SetData for an array of ShearPlateAsık plates.
 */
using DevExpress.Xpf.Editors;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;



namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PurlinShearPlateEditor : UserControl
    {
        public PurlinShearPlateEditor()
        {
            InitializeComponent();
        }

        public void SetData(ShearPlateAsık[] plates)
        {
        }
    }
}
