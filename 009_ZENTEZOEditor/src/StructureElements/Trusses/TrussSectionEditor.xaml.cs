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

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussSectionEditor.xaml
    /// </summary>
    public partial class TrussSectionEditor : UserControl
    {
        string[] comboitems = { "Hiçbiri", "Ust_Pabuç", "Alt_Pabuç", "Bütün Taraflar" };
        /// <summary>
        /// These are the refresh objects handed back to the selector. It stays null until a
        /// selection is handled with a non-zero combo index.
        /// </summary>
        object[] aq;

        Truss[] ar;
        public TrussSectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null argument returns early, keeping the earlier trusses and refresh objects.
        /// </summary>
        public void Setdata(Truss[] makaslar, object[] parentrefreshobjects = null)
        {
            if (makaslar == null) return;
            Makaslar = makaslar;
            ParentRefresgObjects = parentrefreshobjects;           
        }

        object[] GetParentRefreshObject()
        {
            return aq;
        }
        public object[] ParentRefresgObjects { get; set; }
        public Truss[] Makaslar { get; set; }

        void ComboChanged(object sender, SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox comb = sender as System.Windows.Controls.ComboBox;

            // Any index other than 0 reloads the selector and subscribes the handler. Index 0 only
            // unsubscribes.
            if (comb.SelectedIndex != 0)
            {

                // This passes one flag per truss, true when its SectionType orders before
                // SectionTypes.User. The callback returns aq as it is when invoked, not as it is
                // now.
                selector.Setdata(Makaslar.Select(x=>x.SectionType<SectionTypes.User).ToArray(), (index, sectype) => GetParentRefreshObject());
                selector.SelectionChanged += Selector_SelectionChanged;               
            }
            else
            {
                selector.SelectionChanged -= Selector_SelectionChanged;
            }
        }

        void Selector_SelectionChanged(string sectype)
        {
            // Null or unparsable text leaves res at the enum default.
            SectionTypes res = default;
            if (sectype != null)
                Enum.TryParse<SectionTypes>(sectype, out res);

            List<Truss> data = new List<Truss>();

            Truss[] makas = Makaslar;
            int selectoridx = combo.SelectedIndex;
            // Index 0 clears aq and assigns no section type.
            if (selectoridx == 0)
            {
                aq = null;
                return;
            }
            else if (selectoridx == 1)
            {
                // Index 1 collects every truss for refresh without assigning a chord section type.
                data = Makaslar.ToList();
            }
            else if (selectoridx == 2)
            {
                // With "Ust" this filters on EndFrame connections and sets the top chord. Any
                // other text filters on StartFrame connections and sets the bottom chord. Trusses
                // without connections on that frame stay unchanged and are left out of aq.
                if (sectype == "Ust") makas = makas.Where(x => x.EndFrame.Connections.Count != 0).ToArray();
                else makas = makas.Where(x => x.StartFrame.Connections.Count != 0).ToArray();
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
                if (sectype == "Ust") makas = makas.Where(x => x.EndFrame.Connections.Count != 0).ToArray();
                else makas = makas.Where(x => x.StartFrame.Connections.Count != 0).ToArray();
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
                if (sectype == "Ust") makas = makas.Where(x => x.StartFrame.Connections.Count != 0).ToArray();
                else makas = makas.Where(x => x.StartFrame.Connections.Count != 0).ToArray();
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

            // Order is the distinct sections, then all start frames, then all end frames, keeping
            // only INotifyPropertyChanged items. For example, two trusses sharing one section give
            // 1 + 2 + 2 = 5 entries when all implement the interface.
            aq = data.Select(x => x.Section).Distinct().OfType<INotifyPropertyChanged>().Concat(data.Select(x => x.StartFrame).Concat(data.Select(x => x.EndFrame)).OfType<INotifyPropertyChanged>()).ToArray();
        }
    }
}
