/*
 * Fills two base plate editors and three anchor editors from steel beam to concrete connections,
 * with one entry per base plate entry of each connection. SetSource loads only when handed an
 * array typed as that connection type, and an empty selection throws. The catch block rethrows
 * unchanged, so every exception reaches the caller.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;

namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    public partial class SteelBeamBaseplateConnection : UserControl, IEditorControl
    {
        public SteelBeamBaseplateConnection()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            try
            {
                if (objects.Length == 0)
                    throw new Exception("object is null");
                if (objects is SteelBeamConcreteConnection1[])
                {
                    var cons = objects as SteelBeamConcreteConnection1[];
                    // Each connection yields an array of its beams' sections. A null beam is
                    // replaced by a new SectionDimensionSet built from SectionTypeList.None. For
                    // example, beams [A, null] and [B] give [[A section, placeholder], [B
                    // section]].
                    var beamsec = cons.Select(c => c.Beams.Select(b => b == null ? new Structures.Sections.SectionDimensionSet(Structures.Enums.SectionTypeList.None) { }
                    : b.Properties.Section).ToArray()).ToArray();
                    // Both plate editors receive the same flattened sections, with only the
                    // sections typed Dummy left out.
                    editor_baseplate.SetSource(cons.SelectMany(j => j.BeamBasePlate.Select(x => x.Plate1)).ToArray(), beamsec.SelectMany(j => j.Where(x => x.SectionType != Structures.Enums.SectionTypeList.Dummy)).ToArray());
                    editor_baseplate2.SetSource(cons.SelectMany(j => j.BeamBasePlate.Select(x => x.Plate2)).ToArray(), beamsec.SelectMany(j => j.Where(x => x.SectionType != Structures.Enums.SectionTypeList.Dummy)).ToArray());
                    editor_anchorpattern.SetSource(cons.SelectMany(j => j.BeamBasePlate.Select(x => x.Anchor.BasePlateStructure)).ToArray());
                    editor_anchorshape.SetSource(cons.SelectMany(j => j.BeamBasePlate.Select(x => x.Anchor)).ToArray());
                    editor_anchorsize.SetSource(cons.SelectMany(j => j.BeamBasePlate.Select(x => x.Anchor)).ToArray());
                }
            }
            catch (Exception hata)
            {

                throw;
            }

        }

        public string Header
        {
            get { return "connextions section"; }
        }

    }
}
