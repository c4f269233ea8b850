/*
 * Backs the drawing editor's menu panel: its properties read the option checkboxes and the scale
 * text box, and it forwards edit-button clicks and style-combo choices to MenuDugme subscribers
 * along with the element-mode flag. ShowOpt syncs the shared option controls with the editor's
 * stored settings, choosing a branch by the first variable's tag. FillStyles loads the layer, text
 * style and dimension style combos, and editor_ChangeStyle selects the editor's active entries in
 * them, so FillStyles must run first. Two flags, OnChange and fillControl, stop event handlers
 * from reacting while the code itself changes radios or combos.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using System.Windows.Media;
using System.Windows.Documents;

using Genel;
using nDrawing;
using ZENTEZO.Graphics.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using Color = System.Windows.Media.Color;
using System.Windows.Media.TextFormatting;
using ZENTEZO.Structures;

namespace YapiCizim.Forms
{
    /// <summary>
    /// A menu button pressed: the button, and whether element mode is on.
    /// </summary>
    internal delegate void MenuDugmeDel(object sender, bool ElemanIslem);

	public partial class DrawingMenu : UserControl
    {
        #region Degiskenler

        /// <summary>
        /// Evaluated from the text box through the expression calculator on every read, so it
        /// always reflects the current text rather than a stored number.
        /// </summary>
        internal double BirlesBuyutOran => Genel.HesapMak.YaziHesaplayici.Hesapla(this.txtBuyutOran.Text);
        /// <summary>
        /// Comparing IsChecked with true makes an unset (null) checkbox read as false; the same
        /// holds for the flags below.
        /// </summary>
        internal bool DuzenBirlesKaynak => this.chkDetayKay.IsChecked == true;
        internal bool DuzenBirlesMetraj => this.chkDetayMet.IsChecked == true;

        internal bool ElemIsimYaz => this.chkElemIsim.IsChecked == true;
        internal bool KesitIsimYaz => this.chkElemKesit.IsChecked == true;
        internal bool PartIsimYaz => this.chkElemPartName.IsChecked == true;
        internal bool ElemIDYaz => this.chkElemID.IsChecked == true;

        /// <summary>
        /// Holds the combined subscriber list for MenuDugme; it is null when nobody is subscribed,
        /// which is why each raise checks it first.
        /// </summary>
        MenuDugmeDel ct;

        /// <summary>
        /// Set only while editMenu_Click switches the radio buttons, so GrupIslem_Checked and
        /// CmbLayers_SelectionChanged ignore the events that switch raises.
        /// </summary>
        private bool OnChange;

        /// <summary>
        /// Delegate.Combine accepts a null ct, and Delegate.Remove returns null once the last
        /// handler is removed, so ct != null means "has subscribers".
        /// </summary>
        internal event MenuDugmeDel MenuDugme
        {
            add
            {
                this.ct = (MenuDugmeDel)Delegate.Combine(this.ct, value);
            }
            remove
            {
                this.ct = (MenuDugmeDel)Delegate.Remove(this.ct, value);
            }
        }
        #endregion

        public DrawingMenu()
        {
            this.InitializeComponent();
            // Applies the radio-based panel visibility once the XAML controls exist.
            GrupVisAyar(1, false);

        }

        internal void MesajVer(string Mesaj)
        {
            this.TextDuzenUyar.Text = Mesaj;
        }

        #region ShowOpt

        internal void ShowOpt(DrawingEditor editor, DrawingEditor.Komutlar c)
        {
            // With no variables there is nothing to sync; only the first variable's TagData
            // chooses the branch.
            if (editor.propertiesManager.Variables.Count == 0) return;
            object[] data = editor.propertiesManager.Variables[0].TagData;
            // The first tag element is cast to string, so it must hold a string; tags matching no
            // case leave the menu unchanged.
            if (data != null && data.Length > 0 && data[0] != null)
            {
                switch ((string)data[0])
                {
                    // Format filter: the controls are touched only while the editor's command is
                    // Format. When c is Format, the checkboxes are cleared and the mask is rebuilt
                    // from them; otherwise the checkboxes mirror the stored mask.
                    case "v_f":
                        this.menuKomutSecenek.Header = "Format_Filtresi";
                        if (editor.Komut == DrawingEditor.Komutlar.Format)
                        {
                            if (c == DrawingEditor.Komutlar.Format)
                            {
                                this.chkElemIsim.IsChecked = false;
                                this.chkElemKesit.IsChecked = false;
                                this.chkElemPartName.IsChecked = false;
                                this.chkElemID.IsChecked = false;
                                this.menuKomutSecenek.Visibility = Visibility.Visible;
                                // Bit weights are name 1, section 2, part name 4, ID 8, so name
                                // and ID checked would give 9; every box was just cleared, so this
                                // stores 0.
                                editor.FormatMarkInclude = (MarkInclude)((this.chkElemIsim.IsChecked == true) ? 1 : 0) + ((this.chkElemKesit.IsChecked == true) ? 2 : 0) + ((this.chkElemPartName.IsChecked == true) ? 4 : 0) + ((this.chkElemID.IsChecked == true) ? 8 : 0);
                            }
                            else
                            {
                                // Each box is checked when its flag is set in the mask; a mask
                                // holding Mark and ID checks only chkElemIsim and chkElemID.
                                this.chkElemIsim.IsChecked = (editor.FormatMarkInclude & MarkInclude.Mark) == MarkInclude.Mark;
                                this.chkElemKesit.IsChecked = (editor.FormatMarkInclude & MarkInclude.Section) == MarkInclude.Section;
                                this.chkElemPartName.IsChecked = (editor.FormatMarkInclude & MarkInclude.PartName) == MarkInclude.PartName;
                                this.chkElemID.IsChecked = (editor.FormatMarkInclude & MarkInclude.ID) == MarkInclude.ID;
                            }
                        }
                        this.ElemanIsimlendirme.Visibility = Visibility.Visible;
                        break;
                    // Same scheme as the format filter, but for PartMarkInclude, and it depends
                    // only on c being AddPart, not on the editor's current command.
                    case "v_p":
                        this.menuKomutSecenek.Header = "Parça_Seçimi";
                        if (c == DrawingEditor.Komutlar.AddPart)
                        {
                            this.chkElemIsim.IsChecked = false;
                            this.chkElemKesit.IsChecked = false;
                            this.chkElemPartName.IsChecked = false;
                            this.chkElemID.IsChecked = false;
                            this.menuKomutSecenek.Visibility = Visibility.Visible;
                            editor.PartMarkInclude = (MarkInclude)((this.chkElemIsim.IsChecked == true) ? 1 : 0) + ((this.chkElemKesit.IsChecked == true) ? 2 : 0) + ((this.chkElemPartName.IsChecked == true) ? 4 : 0) + ((this.chkElemID.IsChecked == true) ? 8 : 0);
                        }
                        else
                        {
                            this.chkElemIsim.IsChecked = (editor.PartMarkInclude & MarkInclude.Mark) == MarkInclude.Mark;
                            this.chkElemKesit.IsChecked = (editor.PartMarkInclude & MarkInclude.Section) == MarkInclude.Section;
                            this.chkElemPartName.IsChecked = (editor.PartMarkInclude & MarkInclude.PartName) == MarkInclude.PartName;
                            this.chkElemID.IsChecked = (editor.PartMarkInclude & MarkInclude.ID) == MarkInclude.ID;
                        }
                        this.ElemanIsimlendirme.Visibility = Visibility.Visible;
                        break;
                    // Detail options share txtBuyutOran and both checkboxes with the merge options
                    // below. Starting AddDetail resets them to scale 1 with both boxes on and
                    // pushes those values to the editor; any other command shows the editor's
                    // stored values.
                    case "v_d":
                        this.menuKomutSecenek.Header = "Detay_Seçeneği";
                        this.menuKomutSecenek.Visibility = Visibility.Visible;
                        if (c == DrawingEditor.Komutlar.AddDetail)
                        {
                            this.txtBuyutOran.Text = "1";
                            this.chkDetayKay.IsChecked = true;
                            this.chkDetayMet.IsChecked = true;
                            editor.DetayBuyutOran = Genel.HesapMak.YaziHesaplayici.Hesapla(this.txtBuyutOran.Text);
                            editor.DetayMetrajHesapla = this.chkDetayMet.IsChecked == true;
                            editor.DetayKaynakHesapla = this.chkDetayKay.IsChecked == true;
                        }
                        else
                        {
                            // The stored double is written back as text using the current
                            // culture's number format.
                            this.txtBuyutOran.Text = editor.DetayBuyutOran.ToString();
                            this.chkDetayKay.IsChecked = editor.DetayKaynakHesapla;
                            this.chkDetayMet.IsChecked = editor.DetayMetrajHesapla;
                        }
                        break;
                    // Merge options follow the detail pattern but read and write the editor's
                    // Birles fields through the same controls.
                    case "v_b":
                        this.menuKomutSecenek.Header = "Birleşme_Seçeneği";
                        this.menuKomutSecenek.Visibility = Visibility.Visible;
                        if (c == DrawingEditor.Komutlar.Birles)
                        {
                            this.txtBuyutOran.Text = "1";
                            this.chkDetayKay.IsChecked = true;
                            this.chkDetayMet.IsChecked = true;
                            editor.BirlesBuyutOran = Genel.HesapMak.YaziHesaplayici.Hesapla(this.txtBuyutOran.Text);
                            editor.DuzMetrajBirles = this.chkDetayMet.IsChecked == true;
                            editor.DuzKaynakBirles = this.chkDetayKay.IsChecked == true;
                        }
                        else
                        {
                            this.txtBuyutOran.Text = editor.BirlesBuyutOran.ToString();
                            this.chkDetayKay.IsChecked = editor.DuzKaynakBirles;
                            this.chkDetayMet.IsChecked = editor.DuzMetrajBirles;
                        }
                        break;
                }
            }
        }

        #endregion

        #region PropertiesManager - EntityDisplayOptions
        internal void OzellikAl(DrawingEditor editor)
        {
        }

        #endregion

        #region GrupIslem - GrupVisAyar

        /// <summary>
        /// Skipped while editMenu_Click is switching radios; for a RadioButton sender it acts only
        /// on the checked one, so the uncheck event of the other radio changes nothing.
        /// </summary>
        private void GrupIslem_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.OnChange && sender != null && (!(sender is RadioButton) || ((RadioButton)sender).IsChecked == true))
            {
                this.editCIK.Visibility = Visibility.Visible;
                this.editOlcu.Visibility = Visibility.Visible;
                this.GrupVisAyar(1, false);
            }
        }

        /// <summary>
        /// Visibility is recomputed only when show is 1 or FromUser is true; other calls leave the
        /// panels as they are. Group mode shows the edit dock, the label button and both edit
        /// boxes, and element mode shows only the options box. With neither radio checked, all of
        /// them are hidden.
        /// </summary>
        private void GrupVisAyar(int show, bool FromUser)
        {
            if (show == 1 || FromUser)
            {
                // Hidden, unlike Collapsed, keeps each panel's layout space, so the menu does not
                // reflow when modes switch.
                this.menuElemanDuzenle.Visibility = (this.optGrupIslem.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
                this.menuGrupDuzenle.Visibility = (this.optGrupIslem.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
                this.AddLabel.Visibility = (this.optGrupIslem.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
                this.DockEdit.Visibility = (this.optGrupIslem.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
                this.menuKomutSecenek.Visibility = (this.optElemanIslem.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;

            }
        }
        #endregion

        #region Edit Ana Menuler

        /// <summary>
        /// Switches to element mode, marks the clicked button red and the other buttons gray, then
        /// tells subscribers. OnChange is held true until after the subscribers run, so radio and
        /// combo events raised meanwhile are ignored.
        /// </summary>
        internal void editMenu_Click(object sender, RoutedEventArgs e)
        {
            if (!this.OnChange)
            {
                this.OnChange = true;
                this.optElemanIslem.IsChecked = true;
                this.optGrupIslem.IsChecked = false;
                for (int index = 0; index < this.DockEdit.Children.Count; ++index)
                {
                    // Only children of exactly the sender's type are recolored, so the Button cast
                    // is applied only to those.
                    if (this.DockEdit.Children[index].GetType().Equals(sender.GetType()))
                        ((Button)this.DockEdit.Children[index]).BorderBrush = System.Windows.Media.Brushes.Gray;
                }
                ((Button)sender).BorderBrush = System.Windows.Media.Brushes.Red;
                if (this.ct != null)
                    this.ct((object)sender, (bool)this.optElemanIslem.IsChecked);
                this.OnChange = false;
                // Runs after OnChange is cleared and recomputes visibility for element mode: the
                // options box is shown and the group panels are hidden.
                this.GrupVisAyar(1, false);
            }
        }

        #endregion

        #region FillComboBox CmbLayers_SelectionChanged
        /// <summary>
        /// True while FillStyles or editor_ChangeStyle change the combos, so their SelectionChanged
        /// events are not forwarded.
        /// </summary>
        private bool fillControl;

        private void CmbLayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The last layer entry is the trailing text item that FillStyles adds; with 3 layers
            // Items.Count is 4, and choosing index 3 is not forwarded. Only CmbLayers is filtered
            // this way; picking the trailing entry in the other combos is still forwarded.
            if (this.OnChange || this.fillControl || (sender.Equals((object)this.CmbLayers) && this.CmbLayers.SelectedIndex == this.CmbLayers.Items.Count - 1))
                return;
            if (this.ct != null)
                this.ct((object)sender, (bool)this.optElemanIslem.IsChecked);
        }

        /// <summary>
        /// Clears and rebuilds all three combos, appending one text entry after each list, so any
        /// earlier selection is lost. fillControl keeps the resulting events from reaching
        /// subscribers.
        /// </summary>
        internal void FillStyles(nDrawing.DrawingFormats d)
        {
            this.fillControl = true;
            this.CmbLayers.Items.Clear();
            this.CmbTextstyles.Items.Clear();
            this.CmbDimstyles.Items.Clear();
            foreach (nDrawing.TextStyle v in d.TextStyles)
                this.CmbTextstyles.Items.Add((object)v);
            this.CmbTextstyles.Items.Add((object)"...TextStyles");
            foreach (nDrawing.Layer v in d.Layers)
                this.CmbLayers.Items.Add((object)v);
            this.CmbLayers.Items.Add((object)"...AçıkLayers");
            foreach (nDrawing.DimStyle v in d.DimStyles)
                this.CmbDimstyles.Items.Add((object)v);
            this.CmbDimstyles.Items.Add((object)"...DimStyles");
            this.fillControl = false;
        }

        /// <summary>
        /// Selection works only if these objects are among the items FillStyles added, so call
        /// FillStyles with the same formats first.
        /// </summary>
        internal void editor_ChangeStyle(DrawingEditor editor)
        {
            this.fillControl = true;
            this.CmbLayers.SelectedItem = editor.Format.Layers[editor.ActiveLayerNo];
            this.CmbTextstyles.SelectedItem = editor.Format.TextStyles[editor.ActiveTextStyleNo];
            this.CmbDimstyles.SelectedItem = editor.Format.DimStyles[editor.ActiveDimStyleNo];
            this.fillControl = false;
        }
        #endregion

        #region Layer mode - PropertyContol
        /// <summary>
        /// Katmanların Görünüm Ayarları
        /// </summary>

        private class LayerShow
        {
            string name;
            string szcizKalinlik;
            System.Windows.Media.Brush layColor;
            /// <summary>
            /// Layer Name
            /// </summary>
            public string Name
            {
                get => name;
                set
                {
                    name = value;
                }
            }

            /// <summary>
            /// Lay Kalınlık
            /// </summary>
            public string CizKalinlik
            {
                get => szcizKalinlik;
                set
                {
                    szcizKalinlik = value;
                }
            }

            public System.Windows.Media.Brush LayColor { get => layColor; set => layColor = value; }

            /// <summary>
            /// katmanlarda gösterilecek 3 adet değer vardır.
            /// </summary>
            /// <param name="Name">katman ismi</param>
            /// <param name="CizKalinlik">çizgi kalınlıgı</param>
            /// <param name="c">katman rengi</param>
            internal LayerShow(string Name, string CizKalinlik, System.Drawing.Color c)
            {
                this.Name = Name;
                this.CizKalinlik = CizKalinlik;
                // The brush takes only RGB; alpha becomes Opacity on a 0 to 1 scale, for example A
                // = 128 gives about 0.502.
                this.LayColor = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
                this.LayColor.Opacity = c.A / 255.0;
            }
        }

        /// <summary>
        /// Members come in On/Off pairs, six pairs in all.
        /// </summary>
        internal enum Snap { EndOn, EndOff, MidOn, MidOff, IntOn, IntOff, CentOn, CentOff, MoveOn, MoveOff, EkrOn, EkrOff };
        #endregion







    }
}
