using System.Drawing;

namespace Prekontiranje
{
	public class USKonfig
	{
		/// <summary>
		/// The picture of that name shipped with the program (Slike\name.png).
		/// </summary>
		public static Image resursSlikaOut(string name)
		{
			return Image.FromStream(typeof(USKonfig).Assembly.GetManifestResourceStream("Altetro.Slike." + name + ".png"));
		}
	}
}
