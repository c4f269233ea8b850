using System.Collections.Generic;

namespace Genel.Arayuz
{
	/// <summary>
	/// The toolkit's list.
	/// </summary>
	[System.Serializable]
	public class List2<T> : List<T>
	{
		public List2()
		{
		}

		public List2(IEnumerable<T> collection) : base(collection)
		{
		}
	}
}
