/*
 * Fills the angle, base plate and bolt pattern sub-editors from a selection of angle base-plate
 * purlin connections, and keeps that selection in a field. SetSource throws on an empty selection
 * and loads nothing unless it is handed an array typed as that connection type. Header is a fixed
 * caption.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Sections;
using System.Linq;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    [EditorType(typeof(PurlinConnectionAngleBasePlate))]
    public partial class PurlinAngleConnectionBasePlateEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngleBasePlate[] connecions;

        public PurlinAngleConnectionBasePlateEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {

            if (objects.Length == 0)
                throw new Exception("object is null");
            // This checks the array's runtime type. A typed connection array passed as the params
            // argument passes the check. A plain object[] holding the same connections fails it
            // and loads nothing.
            if (objects is PurlinConnectionAngleBasePlate[])
            {
                connecions = objects as PurlinConnectionAngleBasePlate[];

                var beam = SelectedPurlin(moment => moment.Purlin != null);

                angel_editor.SetSource(beam.Select(x => x.AngleUpper));
                angelbaseplate_editor.SetSource(connecions.Select(x => x.BasePlate).ToArray(), beam.Select(x=>x.Section).ToArray());
                editor_boltpattern.SetSource(connecions.Select(x => x.BaseplateBolt).ToArray());
            }


        }

        public string Header
        {
            get { return "connextions section"; }
        }
    }
}
