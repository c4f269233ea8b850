/*
 * Hosts the web plate editor control. SetData takes left and right WebPlate arrays, but its body
 * is empty, so neither array is read and the control shows only what its XAML defines.
 */
using System.Windows;
using System.Windows.Controls;
using Eng = ZENTEZO.Global.Calculations;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Global;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for WebPlateEditor.xaml
    /// </summary>
    public partial class WebPlateEditor : UserControl
    {
        public WebPlateEditor()
        {
            InitializeComponent();

        }

        public void SetData(WebPlate[] webplatesleft, WebPlate[] webplatesright)
        {

        }
    }
}
