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

		/// <summary>
		/// Texts shared by several windows, in the program's language: the caption registered
		/// for the owner under the name, else the Turkish text.
		/// </summary>
		protected string OnayMetni(string Isim) => Metin(Isim) ?? @"Devam etmek istiyor musunuz?";

		protected string KelimeAraMetni(string Isim) => Metin(Isim) ?? @"Kelime ara";

		protected string KisayolMetni(string Isim) => Metin(Isim) ?? @"Kısayollar";

		/// <summary>
		/// The three parts of the message shown when no PDF reader is installed: heading, what to
		/// do, and the closing line; the caller puts the download address between the last two.
		/// </summary>
		protected string PDFProgramYokBaslik(string Isim) => Metin(Isim + "Baslik") ?? @"PDF okuyucu bulunamadı!";

		protected string PDFProgramYokAciklama(string Isim) => Metin(Isim + "Aciklama") ?? @"Dokümanı açmak için bir PDF okuyucu yükleyiniz. İndirme adresi:";

		protected string PDFProgramYokSon(string Isim) => Metin(Isim + "Son") ?? @"Yükledikten sonra işlemi tekrarlayınız.";
	}
}
