namespace ZENTEZO.Graphics.Drawing.Entities;

public enum PickMode
{
	/// <summary>
	/// TwoSide lets picking hit a face from either side; NormalSide limits hits to the side its
	/// normal faces.
	/// </summary>
	TwoSide,
	NormalSide,
	/// <summary>
	/// Picks the entity by its surface triangles.
	/// </summary>
	SurfaceEntity
}
