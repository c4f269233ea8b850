/*
 * Declares an abstract exporter; each concrete subclass must implement Export for a Yapı.
 */
using TalmeBex;

namespace TeklaExportBase
{
	public abstract class TeklaExporter
	{
		public abstract void Export(Yapı p);
	}
}
