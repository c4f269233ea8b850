using System.Collections.Concurrent;
using KesitHesap.Map;
using nDocument;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.DesignerForm.DepremGosterimiBase;
#pragma warning disable 8618
#pragma warning disable CS1591
#pragma warning disable 0168
#pragma warning disable 0219

namespace KesitHesap.AddIns;

internal static class FillResults
{
    /// <summary>
    /// For every AISC data-entry part, attaches the matching connection controls and writes a
    /// summary of the warnings whose check name is listed for that form.
    /// </summary>
    internal static void Fill_DocumentParts(DesignMap.MapFrame a, DocBase doc)
    {
        foreach(var it in doc.PartsCodes)
            if(it.Value is DocFormPartMem{ Form: DataEntryForm_AISC} dfp)
            {
                // Entries are matched by form name; Item2 of each matching tuple is added as an
                // anchor tool.
                var nr = Connections.conpancontrols.Where(p => p.Item1 == dfp.Form.Name);
                foreach(var ii in nr)
                    dfp.Form.anchor_tools.Add(ii.Item2);
                // Collects the check names (Item1) registered for this form; an empty array means
                // no summary text is built.
                var st = Connections.parknames.Where(next => next.Item2 == dfp.Form.Name).Select(jp => jp.Item1).ToArray();
                // Joins one description per line. If names exist but no warning matches, the
                // result is an empty string, which is treated like null below.
                var pr = st.Length > 0 ? string.Join(Environment.NewLine, Connections.uyarılar.Where(uenz => uenz.FormName == dfp.Form.Name && st.Contains(uenz.Kontrol)).Select(uenz => uenz.Açıklama)) : null;
                // The default "all checks within elastic limits" text appears when no check
                // names were found for the form or no warning matched them.
                dfp.Form.kisaolarak.Text = string.IsNullOrEmpty(pr) ? "TÜM KONTROLLER ELASTİK SINIRLAR İÇERİSİNDEDİR." : pr;
            }
    }
}
