/*
 * Holds a single integer id, visible only inside its assembly.
 */
namespace Designer.Steel.Connections.Bolts;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

public class BoltForceGroupRes
{
	internal int id;
}
