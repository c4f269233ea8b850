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
	public partial class DrawingMenu
    {
        #region ShowOpt

        /// <summary>
        /// The first tag of the first properties variable picks the option set. With no variables,
        /// a null or empty tag array, or an unknown tag, the panel is left untouched.
        /// </summary>
        internal void ShowOpt(DrawingEditor editor, DrawingEditor.Komutlar c)
        {
            if (editor.propertiesManager.Variables.Count == 0) return;
            object[] data = editor.propertiesManager.Variables[0].TagData;
            if (data != null && data.Length > 0 && data[0] != null)
            {
                // The first tag must be a string; any other type throws at this cast.
                switch ((string)data[0])
                {
                    case "v_f":
                        this.menuKomutSecenek.Header = editor.doc.FormatFilter;
                        // The naming boxes follow the format mask only while the editor is in
                        // Format mode. Otherwise they keep their previous state, but the group is
                        // still shown.
                        if (editor.Komut == DrawingEditor.Komutlar.Format)
                        {
                            // c equal to Format means the command has just started, so the boxes
                            // are cleared and the stored mask becomes 0.
                            if (c == DrawingEditor.Komutlar.Format)
                            {
                                this.chkElemIsim.IsChecked = false;
                                this.chkElemKesit.IsChecked = false;
                                this.chkElemPartName.IsChecked = false;
                                this.chkElemID.IsChecked = false;
                                this.menuKomutSecenek.Visibility = Visibility.Visible;
                                // Bits 1, 2, 4 and 8 stand for the name, section, part name and ID
                                // boxes; for example, name and ID give 1 + 8 = 9. The read-back
                                // below goes through the MarkInclude flags, so those must keep
                                // these values.
                                editor.FormatMarkInclude = (MarkInclude)((this.chkElemIsim.IsChecked == true) ? 1 : 0) + ((this.chkElemKesit.IsChecked == true) ? 2 : 0) + ((this.chkElemPartName.IsChecked == true) ? 4 : 0) + ((this.chkElemID.IsChecked == true) ? 8 : 0);
                            }
                            else
                            {
                                this.chkElemIsim.IsChecked = (editor.FormatMarkInclude & MarkInclude.Mark) == MarkInclude.Mark;
                                this.chkElemKesit.IsChecked = (editor.FormatMarkInclude & MarkInclude.Section) == MarkInclude.Section;
                                this.chkElemPartName.IsChecked = (editor.FormatMarkInclude & MarkInclude.PartName) == MarkInclude.PartName;
                                this.chkElemID.IsChecked = (editor.FormatMarkInclude & MarkInclude.ID) == MarkInclude.ID;
                            }
                        }
                        this.ElemanIsimlendirme.Visibility = Visibility.Visible;
                        break;
                    case "v_p":
                        this.menuKomutSecenek.Header = "Parça_Seçimi";
                        // Unlike the format case, this does not check the editor's current
                        // command.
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
                    case "v_d":
                        this.menuKomutSecenek.Header = "Detay_Seçeneği";
                        this.menuKomutSecenek.Visibility = Visibility.Visible;
                        // Starting the detail command resets the scale to 1 with both boxes ticked
                        // and pushes these defaults to the editor. Later calls reload the editor's
                        // values into the shared boxes.
                        if (c == DrawingEditor.Komutlar.AddDetail)
                        {
                            this.txtBuyutOran.Text = "1";
                            this.chkDetayKay.IsChecked = true;
                            this.chkDetayMet.IsChecked = true;
                            editor.DetayBuyutOran = STA.Classes.STAMath.ObjDouble(this.txtBuyutOran.Text);
                            editor.DetayMetrajHesapla = this.chkDetayMet.IsChecked == true;
                            editor.DetayKaynakHesapla = this.chkDetayKay.IsChecked == true;
                        }
                        else
                        {
                            this.txtBuyutOran.Text = editor.DetayBuyutOran.ToString();
                            this.chkDetayKay.IsChecked = editor.DetayKaynakHesapla;
                            this.chkDetayMet.IsChecked = editor.DetayMetrajHesapla;
                        }
                        break;
                    case "v_b":
                        this.menuKomutSecenek.Header = "Birleşme_Seçeneği";
                        this.menuKomutSecenek.Visibility = Visibility.Visible;
                        // Same as the detail case, but for the join command's own editor fields.
                        if (c == DrawingEditor.Komutlar.Birles)
                        {
                            this.txtBuyutOran.Text = "1";
                            this.chkDetayKay.IsChecked = true;
                            this.chkDetayMet.IsChecked = true;
                            editor.BirlesBuyutOran = STA.Classes.STAMath.ObjDouble(this.txtBuyutOran.Text);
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

    }
}
