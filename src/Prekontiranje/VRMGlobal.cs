namespace Prekontiranje
{
	/// <summary>
	/// Global values of the program.
	/// </summary>
	public static class VRMGlobal
	{
		public static string Host = "localhost";		//Firebird server, ovo računalo
		public static string BazaPrekontiranja;			//Datoteka baze, iz polja Baza
		public static string Korisnik = "";				//Default kolone KORISNIK
	}
}
