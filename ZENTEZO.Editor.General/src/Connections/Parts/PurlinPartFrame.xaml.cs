/*
 * A WPF user control whose constructor loads its XAML markup through InitializeComponent and whose
 * SetData takes an array of GirtFramePart objects.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;


namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PurlinPartFrame : UserControl
    {
        public PurlinPartFrame()
        {
            InitializeComponent();
        }

        public void SetData(GirtFramePart[] parts)
        {
        }
    }
}
