/*
 * Each member returns a fixed string, and callers build SQL conditions, log lines and column
 * definitions by joining several of them in order. The tests compare the form's messages and Memo
 * lines against these members rather than against literal text, so changing a string here also
 * changes what those tests expect.
 */
namespace Resources
{
	/// <summary>
	/// The program's own strings: SQL pieces and column names of its ledger, messages, log lines,
	/// file names, control names and screen texts.
	/// </summary>
	public static class StringResources
	{
		// Firebird login and message kinds
		public static string FBDbUserName() { return "SYSDBA"; }
		public static string FBDbPass() { return "masterkey"; }
		/// <summary>
		/// Kind codes are kept as text. The tests expect a GlobalnaPoruka to have Vrsta 0 with the
		/// NaslovGlobalna title, and a GreskaPoruka to have Vrsta 3 with the NaslovGreska title.
		/// </summary>
		public static string VrstaGlobalnaPoruka() { return "0"; }
		public static string VrstaGreskaPoruke() { return "3"; }
		public static string NaslovGlobalna() { return "Poruka"; }
		public static string NaslovGreska() { return "Greška"; }

		// SQL and columns
		public static string 삺() { return "select first 1 DATUM from GK order by DATUM"; }
		/// <summary>
		/// When joined as 샀, code, 샎, code, 샃, these pieces form a condition that matches a posting
		/// whose KONTO or PKONTO equals the code. Each code goes between the quotes.
		/// </summary>
		public static string 샀() { return " where KONTO = '"; }
		public static string 샎() { return "' or PKONTO = '"; }
		public static string 샃() { return "'"; }
		/// <summary>
		/// 삯 or 쁤, then a code, then 쁕, a date and 삛 form a condition on one account column that
		/// keeps only postings dated on or after that date.
		/// </summary>
		public static string 삯() { return " where KONTO = '"; }
		public static string 쁤() { return " where PKONTO = '"; }
		public static string 쁕() { return "' and DATUM >= '"; }
		public static string 삛() { return "'"; }
		/// <summary>
		/// These are GK column names and must match those in the GkTable select.
		/// </summary>
		public static string 삢() { return "KONTO"; }
		public static string 삳() { return "PKONTO"; }
		public static string 쁧() { return "DATUM"; }

		// Messages
		public static string 쁨() { return "Baza se ne može pročitati."; }
		/// <summary>
		/// The new code is put in front of this text. The tests expect this as the only message
		/// when the new code is already used in postings, and then neither table changes.
		/// </summary>
		public static string 삿() { return " - to konto se već koristi u knjiženjima."; }
		/// <summary>
		/// The tests get this question once Datum is moved past the date the form opened with.
		/// Answering Yes renames the KONTA entry as well; answering No leaves the entry as it was.
		/// </summary>
		public static string 쁸() { return "Datum je promijenjen. Preimenovati i konto u kontnom planu?"; }

		// Log lines
		public static string 새() { return ""; }
		/// <summary>
		/// Memo lines are built as 삷 or 삶, then the old code, 삨, the new code and 쁟. A recode of
		/// 1200 to 1300 logs one such line for each of the two columns.
		/// </summary>
		public static string 삷() { return "Konto "; }
		public static string 삶() { return "Protukonto "; }
		public static string 삨() { return " zamijenjen s "; }
		public static string 쁟() { return "."; }
		/// <summary>
		/// 샏, the old code, 쁢, the new code and 쁟 log a rename in the chart of accounts. 샏, a code
		/// and 삻 log that the chart has no entry for that code.
		/// </summary>
		public static string 샏() { return "Kontni plan: konto "; }
		public static string 쁢() { return " preimenovan u "; }
		public static string 삻() { return " ne postoji."; }
		public static string 샋() { return "Odaberite bazu, upišite staro i novo konto"; }
		public static string 샑() { return "i datum od kojeg se knjiženja prebacuju."; }
		public static string 쁘() { return "Zamijeni pokreće prekontiranje."; }
		public static string 색() { return "F1 - uputa"; }

		// Files and pictures
		public static string 샐() { return ".FDB"; }
		/// <summary>
		/// TestBaza creates its throwaway databases in this same server folder.
		/// </summary>
		public static string 삥() { return "/var/lib/firebird/3.0/data"; }
		/// <summary>
		/// This is an OpenFileDialog filter made of description|pattern pairs. The first pair
		/// accepts the extension in either case.
		/// </summary>
		public static string 삆() { return "Firebird baze (*.fdb)|*.fdb;*.FDB|Sve datoteke (*.*)|*.*"; }
		public static string 쁿() { return "Gore"; }
		public static string 삝() { return "Dolje"; }
		public static string 삼() { return "fdbBaza.BackgroundImage"; }

		// Column definitions
		public static string 쁦() { return ";"; }
		/// <summary>
		/// The tests expect a type-5 column such as OZNAKA to default to 삔, a type-7 column to
		/// carry 쁴 under the ExtendedProperties key 삕, and a column named 삐 to default to
		/// VRMGlobal.Korisnik.
		/// </summary>
		public static string 삔() { return " "; }
		public static string 삕() { return "DbType"; }
		public static string 쁴() { return "TimeStamp"; }
		public static string 삐() { return "KORISNIK"; }

		// Screens
		public static string 삎() { return "Microsoft Sans Serif"; }
		public static string 샄() { return "Arial"; }
		/// <summary>
		/// The names that the tests read by reflection (Baza, Stari, Novi, Datum, Memo, fdbBaza,
		/// Uputa) must keep matching the forms' private field names.
		/// </summary>
		public static string 삭() { return "label1"; }
		public static string 삁() { return "Progres"; }
		public static string 삱() { return "Glava"; }
		public static string 삽() { return "label5"; }
		public static string 삦() { return "Novi"; }
		public static string 쁛() { return "label4"; }
		public static string 상() { return "Stari"; }
		public static string 삒() { return "label2"; }
		public static string 삖() { return "fdbBaza"; }
		public static string 쁪() { return "Baza"; }
		public static string 쁩() { return "label3"; }
		public static string 샅() { return "Memo"; }
		public static string 쁵() { return "Datum"; }
		public static string 샒() { return "Uputa"; }
		public static string 삵() { return "UputaForm"; }
		public static string 삾() { return "Prekontiranje"; }
		public static string 쁝() { return "Prekontiranje konta"; }
		public static string 쁮() { return "Staro konto:"; }
		public static string 쁰() { return "Novo konto:"; }
		public static string 쁜() { return "Od datuma:"; }
		public static string 삧() { return "Baza:"; }
		public static string 삇() { return ""; }
		public static string 삉() { return ""; }
		/// <summary>
		/// This is 1 January 2000 in DateBox's dd.MM.yyyy form. The tests expect Datum to hold this
		/// date after a database fails to open.
		/// </summary>
		public static string 쁺() { return "01.01.2000"; }
		public static string 삣() { return "Odaberi bazu"; }
		public static string 삹() { return "Odustani"; }
		public static string 샌() { return "Zamijeni"; }
		public static string 쁥() { return "Uputa"; }
	}
}
