using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Eng = ZENTEZO.Global.Calculations;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Global;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralFramePlateGussetEditor.xaml
    /// </summary>
    [EditorType(typeof(PartGussetPlateFrame))]
    public partial class GeneralFramePlateGussetEditor : UserControl, IEditorControl
    {
        public GeneralFramePlateGussetEditor()
        {
            InitializeComponent();
        }

        public void SetData(PartGussetPlateFrame[] found_gusset, object[] parentobject = null)
        {
            // Null or empty input returns before the material list loads, so the controls keep
            // their previous values.
            if (found_gusset == null || found_gusset.Length == 0)
                return;


            editor_material.SetCurrentMaterials(Global.DatabaseManager.Materials);
            // Every plate that is not a BeamBasePlate writes its chamfers into editor_C1, so with
            // several plates the last one wins.
            foreach (var cplate in found_gusset)
            {
                if (cplate is BeamBasePlate)
                {

                }
                else
                {
                    editor_C1.SetData(cplate.cham_num, cplate.cham_num2);
                }
            }
        }

        public string Header => "Levha Özellikleri";
        public void SetSource(params object[] objects)
        {
            var genparts = objects.Select(L => L as PartPlate).ToArray();
            if (genparts != null && genparts.Length > 0 && genparts.All(n => n != null) && genparts.Distinct().Count() == 1)
            {
                var plates = genparts.Select(L => L.Plate).Distinct().ToArray();
                var parts = genparts.Select(L => L.Part).Distinct().ToArray();
                // The cast throws InvalidCastException if a selected plate is not a
                // PartGussetPlateFrame.
                this.SetData(plates.Select(L=> (PartGussetPlateFrame)L).ToArray(), parts);
            }
            else
            {
                // An empty array makes SetData return at once and leaves the displayed values
                // unchanged.
                this.SetData(new PartGussetPlateFrame[0]);
            }

        }
    }
}
