/*
 * Message dialog preset with the global message kind and title from resources.
 */
using Resources;

namespace Prekontiranje
{
	public class GlobalnaPoruka : Poruka
	{
		public GlobalnaPoruka()
		{
			this.PostaviVrstu(StringResources.VrstaGlobalnaPoruka()); //Vrsta poruke
			this.Text=StringResources.NaslovGlobalna();  //Naslov

		}

	}
}
