/*
 * Contract for objects that are selected with optional colours and a Mode, deselected, and flagged
 * as selected.
 */
using System.Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities;

public interface ISelectable
{
	void SelectEntity(Color? color, Color? edgecolor, Mode mode);
	void DeSelectEntity();
	bool Selected { get; set; }
	bool IsManuelSelected { get; set; }
	object SelectedTag { get; }
}
