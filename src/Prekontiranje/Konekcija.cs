using FirebirdSql.Data.FirebirdClient;
using Resources;

namespace Prekontiranje
{
	public class Konekcija
	{
		public FirebirdSql.Data.FirebirdClient.FbConnection conn;

		/// <summary>
		/// The connection is only created here and is never opened. Callers open and close conn
		/// themselves.
		/// </summary>
		public Konekcija()
		{
			FbConnectionStringBuilder cs=new FbConnectionStringBuilder();  // ConnectionString builder
			cs.DataSource = VRMGlobal.Host;			//Server ili IP
			cs.Database = VRMGlobal.BazaPrekontiranja;		//Baza u koju zelimo spojiti
			cs.UserID=StringResources.FBDbUserName();		//Username
			cs.Password=StringResources.FBDbPass();		//Password
			cs.Dialect=3;
			
			conn=new FbConnection(cs.ToString());	//Konekcija
		}
	}
}
