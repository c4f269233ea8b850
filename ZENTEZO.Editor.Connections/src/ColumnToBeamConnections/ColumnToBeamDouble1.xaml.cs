/*
 * Editor panel for ConnectionColumnToBeamDouble1 selections. SetSource keeps only the objects of
 * that type and stores them in a field, and a button click closes the window that hosts the panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections
{
    /// <summary>
    /// ColumnToBeamDouble1.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamDouble1))]
    public partial class ColumnToBeamDouble1 : UserControl, IEditorControl
    {
        private ConnectionColumnToBeamDouble1[] connecions;
        public ColumnToBeamDouble1()
        {
            InitializeComponent();
        }


        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeamDouble1> conns =
                objects.Where(l => l is ConnectionColumnToBeamDouble1).Cast<ConnectionColumnToBeamDouble1>().ToList();

            // The stored array is replaced on every call. Objects of other types have already been
            // dropped by the filter above, and a selection with none of them gives an empty array.
            connecions = conns.ToArray();
        }

        public string Header => "ZENTEZO Connection Editor";
        
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // GetWindow returns null when the control is not inside a window, and the
            // null-conditional call then does nothing.
            Window.GetWindow(this)?.Close();
        }
    }
}
