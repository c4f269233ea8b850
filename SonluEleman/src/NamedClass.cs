/*
 * A minimal INamed implementation: a private name field behind the Name property, with a
 * constructor that takes the name.
 */
namespace SonluEleman
{
	public class NamedClass : INamed
	{
		private string name;

		public string Name
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public NamedClass(string name)
		{
		}
	}
}
