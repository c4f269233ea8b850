using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ColumnSplices;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections
{
    /// <summary>
    /// ColumnToBeam2ConnectionEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeam2))]
    public partial class ColumnToBeam2ConnectionEditor : UserControl, IEditorControl
    {
        public ColumnToBeam2ConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Non-ConnectionColumnToBeam2 objects are dropped, so an empty selection binds every
        /// sub-editor to an empty array.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeam2> conns =
                objects.Where(l => l is ConnectionColumnToBeam2).Cast<ConnectionColumnToBeam2>().ToList();

            var bolts = conns.Select(l => l.BoltEndPlate).ToArray();
            bolt_property_editor.SetSource(bolts);
            // The end plate on the column is the one the editor shows.
            endplateeditor.SetSource(conns.Select(c => c.ColumnEndPlate).ToArray());
            boltedit.SetData(bolts);

            // The column's web stiffeners the connection made, at the beam's top flange and at its
            // bottom flange.
            var stiffeners = conns.Select(c => c.GetAllElements().OfType<PartStiffener>().ToArray()).ToArray();
            editor_stiffener_size.setdata(stiffeners.Where(s => s.Length > 0).Select(s => s[0]).ToArray());
            editor_stiffener_size2.setdata(stiffeners.Where(s => s.Length > 1).Select(s => s[1]).ToArray());
        }

        public string Header => "Column To Beam Connection";
    }

    [EditorType(typeof(ConnectionColumnToBeam1), typeof(ConnectionColumnToBeam3), typeof(BeamBeamStiffenerEndPlate), typeof(BeamBeamStiffenerEndPlateWelded), typeof(ColumnSpliceWeldPlate), typeof(BeamBeamEndPlate), typeof(BeamBeamDoubleEndPlate))]
    public partial class ColumnToBeam1ConnectionEditor : UserControl, IEditorControl
    {
        public ColumnToBeam1ConnectionEditor()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// Same binding as the two-sided editor, but for ConnectionColumnToBeam1 items.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            List<ConnectionColumnToBeam1> conns =
                objects.Where(l => l is ConnectionColumnToBeam1).Cast<ConnectionColumnToBeam1>().ToList();

            // A beam's end plate bolted to the main beam's closing plate (BeamBeamStiffenerEndPlate)
            // or to the main beam (BeamBeamEndPlate) has the same plate and bolts, the two-sided one
            // its first plate and its bolts; the welded end plates (ConnectionColumnToBeam3, the
            // welded beam-to-beam one, the welded column splice) the plate and no bolts, so the
            // bolt editors are filled only when bolted ones are selected.
            var stiffened = objects.OfType<BeamBeamStiffenerEndPlate>().ToArray();
            endplateeditor.SetSource(conns.Select(c => c.EndPlate).Concat(stiffened.Select(c => c.EndPlate)).Concat(objects.Select(o => o switch
            {
                ConnectionColumnToBeam3 c => c.EndPlate,
                BeamBeamStiffenerEndPlateWelded c => c.EndPlate,
                ColumnSpliceWeldPlate c => c.EndPlate,
                BeamBeamEndPlate c => c.EndPlate,
                BeamBeamDoubleEndPlate c => c.EndPlate1,
                _ => null,
            }).Where(p => p != null)).ToArray());
            var bolts = conns.Select(l => l.BoltEndPlate).Concat(stiffened.Select(c => c.BoltEndPlate)).Concat(objects.Select(o => o switch
            {
                BeamBeamEndPlate c => c.BoltEndPlate,
                BeamBeamDoubleEndPlate c => c.Bolt,
                _ => null,
            }).Where(b => b != null)).ToArray();
            if (bolts.Length == 0)
                return;
            bolt_property_editor.SetSource(bolts);
            boltedit.SetData(bolts);
        }
        public string Header => "Column To Beam Connection";
    }
}
