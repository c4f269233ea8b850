/*
 * Contract for objects that expose a drawing EntityGroup and a CreateEntity method.
 */
using Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Entities;

public interface IDrawableObject
{
	EntityGroup DrawingEntity { get; }

	void CreateEntity();
}
