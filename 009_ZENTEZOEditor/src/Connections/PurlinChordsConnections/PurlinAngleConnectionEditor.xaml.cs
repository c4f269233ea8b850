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
    [EditorType(typeof(PurlinConnectionAngle))]
    public partial class PurlinAngleConnectionEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngle[] connecions;

        public PurlinAngleConnectionEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {

            // An empty selection throws; a null array fails earlier on Length.
            if (objects.Length == 0)
                throw new Exception("object is null");
            if (objects is PurlinConnectionAngle[])
            {
                connecions = objects as PurlinConnectionAngle[];

                // Both editors get deferred queries over the stored array, so AngleConnection and
                // Bolt are re-read on every enumeration.
                angel_editor.SetSource(connecions.Select(x => x.AngleConnection));
                editor_boltpattern.SetSource(connecions.Select(x => x.Bolt));
            }


        }


        public string Header
        {
            get { return "connextions section"; }
        }



    }
}
