/*
 * Lists four plane kinds, Flange, Web, AngleFlange and Base, with Flange as zero.
 */
namespace SectionDesigner.ModelingInfo
{
	public enum BoltConnecttablePlaneType
	{
		Flange,
		Web,
		AngleFlange,
		Base
	}
}
