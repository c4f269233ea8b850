/*
 * Edits the direction flag of purlin angle base plates. SetData gathers each plate's ItsChanged
 * value into one collected property and passes it to the direction checkbox editor, which so sees
 * all selected plates at once. A null array returns before the checkbox is touched.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Tooth;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.Plate;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.REVITCAD.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.REVITCAD.Connections.ConnectionParts;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// PartPlateEndEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class PurlinAngleBasePlateEditor : UserControl
    {
        public PurlinAngleBasePlateEditor()
        {
            InitializeComponent();
        }


        public void SetData(ZENTEZO.Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate[] cleats)
        {

            if (cleats == null)
                return;
            checkbox_changedirection.SetData(cleats.GetElementObjects(itt => itt.ItsChanged));
        }
    }
}
