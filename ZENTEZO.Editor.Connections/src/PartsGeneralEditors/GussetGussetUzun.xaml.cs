/*
 * Defines four property pages, each registered by EditorType for one part type, that share the
 * same selection logic. SetSource casts every selected object to PartPlate. Only when all of them
 * cast and they are one single part does it pass that part's Plate to the nested plate editor. Any
 * other selection, including an empty one or several different parts, calls the editor's SetData
 * with no argument. The pages differ only in their EditorType target and Header text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralGussetUzun.xaml
    /// </summary>
    [EditorType(typeof(PartFoundationStiffnerUzun))]
    public partial class GeneralGussetUzun : UserControl, IEditorControl
    {
        
        public GeneralGussetUzun()
        {
            InitializeComponent();


        }

        

        

        public void SetSource(params object[] objects)
        {
            // as yields null for any object that is not a PartPlate, so the All check below sends
            // mixed selections to the else branch instead of throwing. genparts itself is never
            // null, since ToArray always returns an array.
            var genparts = objects.Select(L => L as PartPlate).ToArray();
            // Distinct uses the part's equality, so the same part selected twice still counts as
            // one. Two different parts go to the else branch even if they share one Plate.
            if(genparts !=null && genparts.Length>0 && genparts.All(n => n!=null) &&genparts.Distinct().Count()==1)
            {
                // With exactly one distinct part left, plates holds that part's single Plate at
                // index 0.
                var plates = genparts.Select(L => L.Plate).Distinct().ToArray();
                this.editor_plate.SetData(plates[0]);
            }
            else
            {
                this.editor_plate.SetData();
            }
         

        }
        public string Header => "Uzun Gusset Levhaları";


    }
    [EditorType(typeof(Cleat))]
    public partial class GeneralCleatPlateEditor : UserControl, IEditorControl
    {

        public GeneralCleatPlateEditor()
        {
            InitializeComponent();


        }
        public void SetSource(params object[] objects)
        {
            var genparts = objects.Select(L => L as PartPlate).ToArray();
            // Same test as in GeneralGussetUzun: exactly one distinct PartPlate is required,
            // otherwise SetData is called with no argument.
            if (genparts != null && genparts.Length > 0 && genparts.All(n => n != null) && genparts.Distinct().Count() == 1)
            {
                var plates = genparts.Select(L => L.Plate).Distinct().ToArray();
                this.editor_plate.SetData(plates[0]);
            }
            else
            {
                this.editor_plate.SetData();
            }

        }
        public string Header =>"Bracket Levhaları";
    }

    [EditorType(typeof(ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.BracePlateStiffener))]
    public partial class GeneralBraceStiffenerEditor : UserControl, IEditorControl
    {

        public GeneralBraceStiffenerEditor()
        {
            InitializeComponent();


        }
        public void SetSource(params object[] objects)
        {
            var genparts = objects.Select(L => L as PartPlate).ToArray();
            // Same single-part test as the other pages; a second distinct part, a non-PartPlate
            // object or an empty selection leads to the argument-less SetData call.
            if (genparts != null && genparts.Length > 0 && genparts.All(n => n != null) && genparts.Distinct().Count() == 1)
            {
                var plates = genparts.Select(L => L.Plate).Distinct().ToArray();
                this.editor_plate.SetData(plates[0]);
            }
            else
            {
                this.editor_plate.SetData();
            }

        }
        public string Header => "Başlık Levhası Levhaları";


    }

    [EditorType(typeof(ZENTEZO.Structures.Connections.ConnectionParts.BasePlates.BeamBasePlate))]
    public partial class GeneralBeamBasePlateEditor : UserControl, IEditorControl
    {

        public GeneralBeamBasePlateEditor()
        {
            InitializeComponent();


        }
        public void SetSource(params object[] objects)
        {
            var genparts = objects.Select(L => L as PartPlate).ToArray();
            // Same single-part test as above, here for beam base plates.
            if (genparts != null && genparts.Length > 0 && genparts.All(n => n != null) && genparts.Distinct().Count() == 1)
            {
                var plates = genparts.Select(L => L.Plate).Distinct().ToArray();
                this.editor_plate.SetData(plates[0]);
            }
            else
            {
                this.editor_plate.SetData();
            }

        }
        public string Header => "Levha Özellikleri";


    }
}
