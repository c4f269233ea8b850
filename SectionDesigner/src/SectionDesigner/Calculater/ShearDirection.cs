/*
 * Picks one of two shear directions, Vx or Vy, with Vx as zero.
 */
namespace SectionDesigner.Calculater
{
	public enum ShearDirection
	{
		Vx,
		Vy
	}
}
