/*
 * Contract for entities that can be highlighted or selected. SelectEntity takes an optional fill
 * color, an optional edge color and a Mode.
 */
using System.Threading.Tasks.Sources;
using System.Drawing;

namespace Drawing.Entities
{
    public enum Mode
    {
        HighLight,
        Select
    }
    public interface ISelectable
    {
        void SelectEntity(Color? color, Color? edgecolor, Mode mode);

        void DeSelectEntity();

        bool Selected { get; set; }

        /// <summary>
        /// Kept as a separate flag from Selected.
        /// </summary>
        bool IsManuelSelected { get; set; }

        object SelectedTag { get; }
    }
}
