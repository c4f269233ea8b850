/*
 * Lists three selection states: None, Hihglight and Selected.
 */
namespace ZENTEZO.Graphics.Drawing.Entities;

public enum SelectMode
{
	None,
	Hihglight,
	Selected
}
