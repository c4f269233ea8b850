/*
 * Fills the angle and bolt pattern sub-editors from a selection of bolted angle purlin
 * connections, and keeps that selection in a field. SetSource throws on an empty selection and
 * loads only when handed an array typed as that connection type. Header is a fixed caption.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    [EditorType(typeof(PurlinConnectionAngleBolt))]
    public partial class PurlinAngleConnectionBoltedEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngleBolt[] connecions;

        public PurlinAngleConnectionBoltedEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {

            if (objects.Length == 0)
                throw new Exception("object is null");
            if (objects is PurlinConnectionAngleBolt[])
            {
                connecions = objects as PurlinConnectionAngleBolt[];

                // Each sub-editor gets one entry per connection, in the array's order: the
                // connection's angle connection and its bolt.
                angel_editor.SetSource(connecions.Select(x => x.AngleConnection));
                editor_boltpattern.SetSource(connecions.Select(x => x.Bolt).ToArray());
            }


        }


        public string Header
        {
            get { return "connextions section"; }
        }



    }
}
