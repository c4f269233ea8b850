/*
 * Declares an editor control whose SetSource ignores its arguments and loads nothing, and whose
 * Header is null. It carries no EditorType attribute.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Sections;


namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    public partial class PurlinDoubleAngleBasePlateConnectionEditor : UserControl, IEditorControl
    {
        public PurlinDoubleAngleBasePlateConnectionEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any selection, empty or not, is accepted without error.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        public string Header
        {
            get { return null; }
        }
    }
}
