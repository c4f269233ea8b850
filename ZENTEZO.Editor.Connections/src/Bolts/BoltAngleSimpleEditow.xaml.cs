/*
 * Shows the same angle bolt array in two linear pattern editors: editor_h for the horizontal
 * direction and editor_v for the vertical one.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltAngleSimpleEditow.xaml
    /// </summary>
    public partial class AngleSimpleBoltMainEditor : UserControl
    {
        public AngleSimpleBoltMainEditor()
        {
            InitializeComponent();



        }

        public void SetData(BoltFrameAngel[] bolt)
        {

          
            editor_h.SetData(bolt, Direction.HORIZONTAL);
            editor_v.SetData(bolt, Direction.VERTICAL);

        }
    }




}
