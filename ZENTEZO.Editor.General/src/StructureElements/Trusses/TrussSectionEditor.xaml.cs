/*
 * Edits the member sections of a group of trusses and lets the user set the chord section types.
 * Setdata stores the trusses and fills the four section editors and the mode combo. ComboChanged
 * attaches the selector handler only when the mode index is not 0. Each selector pick then runs
 * the string overload, which sets TopChordSectionType or BottomChordSectionType on the filtered
 * trusses and rebuilds aq, and then requests a redraw with aq.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SectionDesigner;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussSectionEditor.xaml
    /// </summary>
    public partial class TrussSectionEditor : UserControl
    {
        /// <summary>
        /// The selected index of these four entries picks the branch in the string overload, and
        /// index 0 turns section-type changes off.
        /// </summary>
        string[] comboitems = { "Hiçbiri", "Ust_Pabuç", "Alt_Pabuç", "Bütün Taraflar" };
        /// <summary>
        /// Objects handed to the redraw: the updated trusses, then their start columns, then their
        /// end columns, with nulls dropped. For example, two trusses where one lacks an end column
        /// give 2 + 2 + 1 = 5 objects, and a column shared by two trusses appears twice. It is null
        /// before any update and after an index 0 update.
        /// </summary>
        object[] aq;

        Truss[] ar;
        public TrussSectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null array returns before anything is stored. Each section editor gets a per-truss
        /// section array in the same order as the trusses passed with it.
        /// </summary>
        public void Setdata(Truss[] makaslar, object[] parentrefreshobjects = null)
        {
            if (makaslar == null) return;
            Makaslar = makaslar;
            ParentRefresgObjects = parentrefreshobjects;
            // The sections of the chords, verticals and diagonals of every truss.
            editor_topchord.SetData(makaslar.Select(x => x.SectionTopChord).ToArray(), makaslar);
            editor_bottomchord.SetData(makaslar.Select(x => x.SectionBottomChord).ToArray(), makaslar);
            editor_vertical.SetData(makaslar.Select(x => x.SectionVertical).ToArray(), makaslar);
            editor_diagonal.SetData(makaslar.Select(x => x.SectionDiagonal).ToArray(), makaslar);
            combo.ItemsSource = comboitems;
        }

        /// <summary>
        /// The redraw uses aq from the last selector update, while the array given to Setdata is
        /// only kept in ParentRefresgObjects.
        /// </summary>
        object[] GetParentRefreshObject()
        {
            return aq;
        }
        public object[] ParentRefresgObjects { get; set; }
        public Truss[] Makaslar { get; set; }

        void ComboChanged(object sender, SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox comb = sender as System.Windows.Controls.ComboBox;

            if (comb.SelectedIndex != 0)
            {

                // The selector lists the section kinds a chord end can take.
                selector.ItemsSource = Enum.GetNames(typeof(SectionTypes));
                // Removing the handler before adding it keeps a single subscription, so repeated
                // combo changes do not run the update and redraw several times per pick.
                selector.SelectionChanged -= Selector_SelectionChanged;
                selector.SelectionChanged += Selector_SelectionChanged;               
            }
            else
            {
                // At index 0, selector picks no longer change any truss.
                selector.SelectionChanged -= Selector_SelectionChanged;
            }
        }

        void Selector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Selector_SelectionChanged(selector.SelectedItem as string);
            // The redraw runs after the update so that it reads the aq just built.
            EditorServises.RequestRedraw(this, GetParentRefreshObject());
        }

        void Selector_SelectionChanged(string sectype)
        {
            // A null or unparsable name leaves res at the enum's default value, and that default
            // is what gets assigned.
            SectionTypes res = default;
            if (sectype != null)
                Enum.TryParse<SectionTypes>(sectype, out res);

            List<Truss> data = new List<Truss>();

            Truss[] makas = Makaslar;
            int selectoridx = combo.SelectedIndex;
            // Index 0 clears aq and returns without touching any truss.
            if (selectoridx == 0)
            {
                aq = null;
                return;
            }
            else if (selectoridx == 1)
            {
                // Index 1 changes no section type, but every truss still goes into aq.
                data = Makaslar.ToList();
            }
            else if (selectoridx == 2)
            {
                // With "Ust" this filters on the end column's connections and sets the top chord. Any
                // other text filters on the start column's connections and sets the bottom chord. Trusses
                // without connections on that frame stay unchanged and are left out of aq.
                if (sectype == "Ust") makas = makas.Where(x => x.Column2?.ConnectedElements.Length > 0).ToArray();
                else makas = makas.Where(x => x.Column1?.ConnectedElements.Length > 0).ToArray();
                foreach (var item in makas)
                {
                    if (sectype == "Ust")
                    {
                        item.TopChordSectionType = res;
                    }
                    else
                    {
                        item.BottomChordSectionType = res;
                    }

                }
                data = makas.ToList();
            }
            else if (selectoridx == 3)
            {
                // This uses the same filter and assignment as index 2.
                if (sectype == "Ust") makas = makas.Where(x => x.Column2?.ConnectedElements.Length > 0).ToArray();
                else makas = makas.Where(x => x.Column1?.ConnectedElements.Length > 0).ToArray();
                foreach (var item in makas)
                {
                    if (sectype == "Ust")
                    {
                        item.TopChordSectionType = res;
                    }
                    else
                    {
                        item.BottomChordSectionType = res;
                    }

                }
                data = makas.ToList();
            }
            else if (selectoridx == 4)
            {
                // Here both texts filter on the start column's connections, and only the property
                // that gets set depends on the text.
                if (sectype == "Ust") makas = makas.Where(x => x.Column1?.ConnectedElements.Length > 0).ToArray();
                else makas = makas.Where(x => x.Column1?.ConnectedElements.Length > 0).ToArray();
                foreach (var item in makas)
                {
                    if (sectype == "Ust")
                    {
                        item.TopChordSectionType = res;
                    }
                    else
                    {
                        item.BottomChordSectionType = res;
                    }

                }
                data = makas.ToList();
            }

            // The changed trusses and their start and end columns are refreshed.
            aq = data.Cast<object>().Concat(data.Select(x => x.Column1)).Concat(data.Select(x => x.Column2)).Where(x => x != null).ToArray();
        }
    }
}
