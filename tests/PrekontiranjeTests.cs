/*
 * Runs the recode through the form's private handlers. Baza_Leave opens a database, then
 * Zamjeni_Click recodes an account from the Datum date onward. Each test creates its own Firebird
 * database through TestBaza and compares whole tables, as rows joined into one string, along with
 * the messages shown and the Memo log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Resources;
using Xunit;

namespace Prekontiranje.Tests
{
	/// <summary>
	/// The recode job through the form's own handlers, against a database on the Firebird server.
	/// </summary>
	public class PrekontiranjeTests
	{
		/// <summary>
		/// Both queries are ordered so that the joined text Redovi returns is the same on every
		/// run.
		/// </summary>
		const string GK = "select ID, KONTO, PKONTO from GK order by ID";
		const string KONTA = "select KONTO from KONTA order by KONTO";
		/// <summary>
		/// xUnit creates a new class instance for each test, so every test starts with a new form.
		/// </summary>
		readonly Prekontiranje form = new Prekontiranje();

		DateBox Datum { get { return Pomoc.Polje<DateBox>(form, "Datum"); } }
		ListBox Memo { get { return Pomoc.Polje<ListBox>(form, "Memo"); } }

		List<string> Otvori(string put)
		{
			Pomoc.Polje<TextBox>(form, "Baza").Text = put;
			// Each message shown while opening is answered OK, and the texts of those messages are
			// returned.
			return Pomoc.Poruke(DialogResult.OK, () => Pomoc.Zovi(form, "Baza_Leave", form, EventArgs.Empty));
		}

		List<string> Zamijeni(string stari, string novi, DialogResult odgovor)
		{
			Pomoc.Polje<TextBox>(form, "Stari").Text = stari;
			Pomoc.Polje<TextBox>(form, "Novi").Text = novi;
			// Each message shown during the recode is answered with odgovor, and the texts of
			// those messages are returned.
			return Pomoc.Poruke(odgovor, () => Pomoc.Zovi(form, "Zamjeni_Click", form, EventArgs.Empty));
		}

		[Fact]
		public void Zamjeni_RecodesBothColumnsFromDatumOn_AndRenamesTheChartEntry()
		{
			using (var db = new TestBaza())
			{
				Assert.Empty(Otvori(db.Put));
				// With this sample database, opening it sets Datum to 15.01.2024.
				Assert.Equal(new DateTime(2024, 1, 15), Datum.Value);
				Datum.Text = "01.04.2024";
				Assert.Equal(new[] { StringResources.쁸() }, Zamijeni("1200", "1300", DialogResult.Yes));
				// Rows 1 and 2 keep 1200, while rows 4 to 6 show 1300 in whichever column now
				// holds it.
				Assert.Equal("1 1200 1000;2 1000 1200;3 4000 2200;4 1300 1000;5 2200 1300;6 1300 4000", db.Redovi(GK));
				Assert.Equal("1000;1300;2200;4000", db.Redovi(KONTA));
				Assert.Equal(new[] {
					StringResources.삷() + "1200" + StringResources.삨() + "1300" + StringResources.쁟(),
					StringResources.삶() + "1200" + StringResources.삨() + "1300" + StringResources.쁟(),
					StringResources.샏() + "1200" + StringResources.쁢() + "1300" + StringResources.쁟() },
					Memo.Items.Cast<string>().Where(line => line != ""));
			}
		}

		[Fact]
		public void Baza_Leave_SaysAnEmptyPathOrAFileThatIsNoDatabaseCannotBeRead()
		{
			// An empty path and a path to a missing file both give the same message, and Datum
			// stays at 01.01.2000.
			Assert.Equal(new[] { StringResources.쁨(), StringResources.쁨() }, Otvori("").Concat(Otvori("/var/lib/firebird/3.0/data/nema.fdb")));
			Assert.Equal(new DateTime(2000, 1, 1), Datum.Value);
		}

		[Fact]
		public void Baza_Leave_OpensNothingWhenFocusGoesToTheBrowseButton()
		{
			form.Show();
			Pomoc.Polje<TextBox>(form, "Baza").Text = "nema.fdb";
			// Moving the focus to the browse button fires Leave, yet no message appears and tGk
			// stays null.
			Assert.Empty(Pomoc.Poruke(DialogResult.OK, () => form.ActiveControl = Pomoc.Polje<Button>(form, "fdbBaza")));
			Assert.Null(Pomoc.Polje<GkTable>(form, "tGk"));
			form.Close();
		}

		[Fact]
		public void Zamjeni_RefusesANewCodeThatPostingsUse()
		{
			using (var db = new TestBaza())
			{
				Otvori(db.Put);
				string before = db.Redovi(GK) + db.Redovi(KONTA);
				Assert.Equal(new[] { "2200" + StringResources.삿() }, Zamijeni("1200", "2200", DialogResult.OK));
				// Both tables read exactly as they did before the refused recode.
				Assert.Equal(before, db.Redovi(GK) + db.Redovi(KONTA));
			}
		}

		[Fact]
		public void Zamjeni_AnsweredNe_KeepsTheChartEntry_AndASecondRecodeLogsTheMissingEntry()
		{
			using (var db = new TestBaza())
			{
				Otvori(db.Put);
				Datum.Text = "01.04.2024";
				// The only message is the rename question, and answering No keeps 1200 in KONTA.
				Assert.Single(Zamijeni("1200", "1300", DialogResult.No));
				Assert.Equal("1000;1200;2200;4000", db.Redovi(KONTA));
				Datum.Text = "15.01.2024";
				// When Datum is back at 15.01.2024, no question is asked. All three 1300 entries
				// become 1400, and the last Memo line reports that the chart has no 1300.
				Assert.Empty(Zamijeni("1300", "1400", DialogResult.No));
				Assert.Equal("1 1200 1000;2 1000 1200;3 4000 2200;4 1400 1000;5 2200 1400;6 1400 4000", db.Redovi(GK));
				Assert.Equal(StringResources.샏() + "1300" + StringResources.삻(), Memo.Items[Memo.Items.Count - 1]);
			}
		}
	}
}
