using System.Collections.Generic;

namespace Genel.Arayuz
{
	/// <summary>
	/// Base of the caption classes (each named Quavivel) of a window: they ask Metin for the
	/// caption in the program's language and use their Turkish text when it gives null.
	/// </summary>
	public class QuavivelGenel
	{
		/// <summary>
		/// English captions by "TypeName.Name" of the owner, e.g. "DocView.Sayfa".
		/// </summary>
		public static Dictionary<string, string> Ingilizce = new Dictionary<string, string>();

		protected readonly object Ana;

		public QuavivelGenel(object Ana)
		{
			this.Ana = Ana;
		}

		/// <summary>
		/// The English caption registered for the owner when the program runs in English;
		/// otherwise null.
		/// </summary>
		protected string Metin(string Isim)
		{
			if (GnlSet.Quavivel == eQuavivel.TR || Ana == null) return null;
			return Ingilizce.TryGetValue(Ana.GetType().Name + "." + Isim, out var s) ? s : null;
		}
	}
}
