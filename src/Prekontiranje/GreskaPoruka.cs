/*
 * Error dialog taking kind and title from resources, preset to the Cancel result.
 */
using Resources;

namespace Prekontiranje
{
	public class GreskaPoruka : Poruka
	{
		public GreskaPoruka()
		{
			this.PostaviVrstu(StringResources.VrstaGreskaPoruke());
			this.Text=StringResources.NaslovGreska();
			this.DialogResult=System.Windows.Forms.DialogResult.Cancel;

		}
	}
}
