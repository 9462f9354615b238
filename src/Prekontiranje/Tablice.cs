using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Prekontiranje {
	/// <summary>
	/// The ledger (GK): postings with a date and two account columns. The form extends the base
	/// select with its conditions; Update writes both account columns of a changed posting.
	/// </summary>
	public class GkTable : TableBase {
		public GkTable() {
			ColumnDefinitions = new string[] {"ID;4;0", "DATUM;1;0", "KONTO;0;20", "PKONTO;0;20"};
			ColumnBuilder.AddColumns(Data, ColumnDefinitions);
			SelectCommand.CommandText = "select ID, DATUM, KONTO, PKONTO from GK";
			UpdateCommand.CommandText = "update GK set KONTO = @KONTO, PKONTO = @PKONTO where ID = @ID";
			UpdateCommand.Parameters.Add("@KONTO", FbDbType.VarChar, 20, "KONTO");
			UpdateCommand.Parameters.Add("@PKONTO", FbDbType.VarChar, 20, "PKONTO");
			UpdateCommand.Parameters.Add("@ID", FbDbType.Integer, 0, "ID");
		}
	}

	/// <summary>
	/// The chart of accounts (KONTA), keyed by KONTO. Update renames an entry's code, matching the
	/// row by its original code.
	/// </summary>
	public class KontaTable : TableBase {
		public KontaTable() {
			ColumnDefinitions = new string[] {"KONTO;0;20", "NAZIV;0;60"};
			ColumnBuilder.AddColumns(Data, ColumnDefinitions);
			SelectCommand.CommandText = "select KONTO, NAZIV from KONTA";
			UpdateCommand.CommandText = "update KONTA set KONTO = @KONTO where KONTO = @STARI";
			UpdateCommand.Parameters.Add("@KONTO", FbDbType.VarChar, 20, "KONTO");
			UpdateCommand.Parameters.Add("@STARI", FbDbType.VarChar, 20, "KONTO").SourceVersion = DataRowVersion.Original;
		}
	}
}
