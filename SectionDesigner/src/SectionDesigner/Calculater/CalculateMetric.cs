/*
 * Offers four members, M, dm, cm and mm, declared in that order with M as zero.
 */
namespace SectionDesigner.Calculater
{
	public enum CalculateMetric
	{
		M,
		dm,
		cm,
		mm
	}
}
