/*
 * Lists ten point-set kinds for a section polygon; declaration order sets each value, so
 * WithCornerRadius is zero.
 */
namespace SectionDesigner.ModelingInfo
{
	public enum SectionPolygonPointsType
	{
		WithCornerRadius,
		WithoutCornerRadius,
		ForTechnicalDrawing,
		HighQuality,
		LowQuality,
		Preview,
		WeldGeometry,
		DimensionPoints,
		Outer,
		SectionDesignPoints
	}
}
