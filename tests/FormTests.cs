/*
 * Tests the form's parts that need no database. They reach private fields and handlers through
 * Pomoc's reflection helpers. Modal windows are read and answered from a timer while the call that
 * opened them blocks. Sizes and positions are checked as exact pixel values, column definitions
 * are checked for type, caption, length, default and expression, and the current folder is changed
 * around Load and then put back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Resources;
using Xunit;

namespace Prekontiranje.Tests
{
	/// <summary>
	/// The form's own parts: help, picture buttons, messages, the date box, the file pickup and
	/// the column definitions.
	/// </summary>
	public class FormTests
	{
		[Fact]
		public void F1_ShowsTheHelpText_AndAClickClosesIt()
		{
			// The message object is never filled in. ProcessCmdKey is expected to return true for
			// F1, which marks the key as handled.
			var form = new Prekontiranje();
			var msg = new Message();
			// Dijalozi's timer finds the modal UputaForm, reads its Uputa text, and then calls
			// Uputa_Click. The help window must close for ShowDialog to return.
			var shown = Pomoc.Dijalozi<UputaForm>(u => Pomoc.Polje<RichTextBox>(u, "Uputa").Text, u => Pomoc.Zovi(u, "Uputa_Click", u, EventArgs.Empty),
				() => Assert.True((bool)Pomoc.Zovi(form, "ProcessCmdKey", msg, Keys.F1)));
			Assert.Contains("Zamijeni", Assert.Single(shown));
		}

		[Fact]
		public void ImageButtons_ShowTheSecondPictureWhilePressed_AndOdustatClosesTheWindow()
		{
			// Both buttons must hold exactly two pictures: index 1 shows while the mouse is down,
			// and index 0 shows again on release.
			foreach (ImageButton b in new ImageButton[] { new OdustatButton(), new ZamjeniButton() })
			{
				Assert.Equal(2, b.ImageList.Images.Count);
				Pomoc.Zovi(b, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal(1, b.ImageIndex);
				Pomoc.Zovi(b, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal(0, b.ImageIndex);
			}
			var form = new Prekontiranje();
			// PerformClick only clicks a button that can be selected, and that needs a visible
			// form.
			form.Show();
			Pomoc.Polje<OdustatButton>(form, "Odustat").PerformClick();
			// Closing a modeless form disposes it, so IsDisposed shows that the window closed.
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void Poruka_SizesToItsText_AndUpitMakesRoomForDaNe()
		{
			// This grows the text five characters at a time until its measured width plus 30 is
			// greater than 800. The long message is therefore wider than that limit.
			string dugi = "";
			using (var g = Graphics.FromImage(new Bitmap(1, 1)))
				while (g.MeasureString(dugi, new Poruka().Font).Width + 30 <= 800) dugi += "xxxxx";
			var upit = new Poruka { TextPoruke = "x", Vrsta = 3 };
			// Expected sizes: a short text gives 218 by 88, the long text gives 868 by 108, and a
			// Vrsta of 3 adds 38 pixels of height, to 126, for the buttons.
			Assert.Equal(new[] { new Size(218, 88), new Size(868, 108), new Size(218, 126) },
				new[] { new Poruka { TextPoruke = "x" }.ClientSize, new Poruka { TextPoruke = dugi }.ClientSize, upit.ClientSize });
			// Da is placed at x 43 and Ne at x 104, 61 pixels to its right.
			Assert.Equal(new[] { 43, 104 }, new[] { Pomoc.Polje<Button>(upit, "Da").Left, Pomoc.Polje<Button>(upit, "Ne").Left });
		}

		[Fact]
		public void OnlyUpitShowsDaNe_AndAnyKeyClosesAMessage()
		{
			// Lists the texts of the visible buttons in the order of the Controls collection.
			Func<Poruka, string> buttons = p => string.Join(",", p.Controls.OfType<Button>().Where(b => b.Visible).Select(b => b.Text));
			DialogResult upit = DialogResult.None, kljuc = DialogResult.None;
			// PorukaOK of kind 1 shows no visible buttons. A Space key sent to Javi_KeyDown closes
			// it with Cancel.
			var shown = Pomoc.Dijalozi(buttons, p => Pomoc.Zovi(p, "Javi_KeyDown", p, new KeyEventArgs(Keys.Space)), () => kljuc = Poruka.PorukaOK(1, "x"));
			// Upit shows Ne and then Da. Clicking Ne makes it return No.
			shown.AddRange(Pomoc.Dijalozi(buttons, p => Pomoc.Polje<Button>(p, "Ne").PerformClick(), () => upit = Poruka.Upit("x")));
			Assert.Equal(new[] { "", "Ne,Da" }, shown);
			Assert.Equal(new[] { DialogResult.Cancel, DialogResult.No }, new[] { kljuc, upit });
		}

		[Fact]
		public void MessageKinds_TakeTheirKindAndTitle_AndShowTheirText()
		{
			var global = new GlobalnaPoruka { TextPoruke = "Spremljeno" };
			var greska = new GreskaPoruka { TextPoruke = "Greška" };
			// Each ShowDialog blocks until the timer has read its text and closed the window, so
			// the texts come in the order the windows were shown.
			Assert.Equal(new[] { "Spremljeno", "Greška" }, Pomoc.Dijalozi<Poruka>(p => p.TextPoruke, p => p.Close(), () => { global.ShowDialog(); greska.ShowDialog(); }));
			Assert.Equal(new object[] { 0, StringResources.NaslovGlobalna(), 3, StringResources.NaslovGreska() }, new object[] { global.Vrsta, global.Text, greska.Vrsta, greska.Text });
		}

		[Fact]
		public void DateBox_ShowsItsValueAsText_TakesTypedDates_AndKeepsItsRange()
		{
			var d = new DateBox { RangeMin = new DateTime(1900, 1, 1), RangeMax = new DateTime(9998, 12, 31) };
			d.Value = new DateTime(2024, 3, 5);
			Assert.Equal("05.03.2024", d.Text);
			// Each setter builds a new date from the other two current parts, so the order of
			// these steps matters. 05.03.2024 becomes 31.03.2024, then 31.12.2024, then
			// 31.12.2023. Setting Month to 2 while Day is 31 would throw.
			d.Day = 31; d.Month = 12; d.Year = 2023;
			Assert.Equal("31.12.2023", d.Text);
			// Setting the text goes through OnTextChanged, which parses dd.MM.yyyy and stores the
			// date in Value.
			d.Text = "15.06.2025";
			Assert.Equal(new object[] { new DateTime(2025, 6, 15), 15, 6, 2025 }, new object[] { d.Value, d.Day, d.Month, d.Year });
			// Both the year 1800 value and the year 1800 text fall below RangeMin, so they are
			// ignored and 15.06.2025 stays.
			d.Value = new DateTime(1800, 1, 1);
			d.Text = "01.01.1800";
			Assert.Equal(new DateTime(2025, 6, 15), d.Value);
		}

		[Fact]
		public void Load_PutsTheDatabaseFileOfTheCurrentFolderIntoBaza()
		{
			// Only knjige.fdb matches the database extension. The .txt file checks that other
			// files in the folder are skipped.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), was = Directory.GetCurrentDirectory();
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "opis.txt"), "");
			File.WriteAllText(Path.Combine(dir, "knjige.fdb"), "");
			var form = new Prekontiranje();
			try
			{
				Directory.SetCurrentDirectory(dir);
				Pomoc.Zovi(form, "Prekontiranje_Load", form, EventArgs.Empty);
			}
			finally { Directory.SetCurrentDirectory(was); Directory.Delete(dir, true); }
			Assert.Equal(Path.Combine(dir, "knjige.fdb"), Pomoc.Polje<TextBox>(form, "Baza").Text);
		}

		[Fact]
		public void ColumnBuilder_AppendsTypedColumnsWithDefaultsCaptionsAndExpressions()
		{
			var t = new DataTable();
			t.Columns.Add("ID");
			// Set before the columns are built, so that the KORISNIK column gets ana as its
			// default.
			VRMGlobal.Korisnik = "ana";
			// Each definition is name;type;length, followed optionally by a caption, a default and
			// an expression. The default " X1 " is trimmed to "X1", and PUNI is computed as NAZIV
			// + SIFRA.
			ColumnBuilder.AddColumns(t, new[] { "NAZIV;0;40", "DATUM;1;0", "IZNOS;2;0;Iznos u kn", "BROJ;3;0", "RED;4;0", "OZNAKA;5;1",
				"SLIKA;6;0", "PROMJENA;7;0", "ZATVOREN;8;0", "KORISNIK;0;10", "SIFRA;0;5;Šifra; X1 ", "PUNI;0;50;Puni;; NAZIV + SIFRA" });
			// The first string is the ID column, added without a type. Type codes 0 to 8 map to
			// string, DateTime, double, short, int, string, byte[], DateTime and bool.
			Assert.Equal(new[] { typeof(string), typeof(string), typeof(DateTime), typeof(double), typeof(short), typeof(int), typeof(string),
				typeof(byte[]), typeof(DateTime), typeof(bool), typeof(string), typeof(string), typeof(string) }, t.Columns.Cast<DataColumn>().Select(c => c.DataType));
			// Without a given caption, the name is used with only its first letter in capitals, so
			// NAZIV becomes Naziv. ID keeps its own name because ColumnBuilder did not add it.
			Assert.Equal(new[] { "ID", "Naziv", "Datum", "Iznos u kn", "Broj", "Red", "Oznaka", "Slika", "Promjena", "Zatvoren", "Korisnik", "Šifra", "Puni" },
				t.Columns.Cast<DataColumn>().Select(c => c.Caption));
			Assert.Equal(new object[] { 40, 1, StringResources.삔(), "ana", "X1", StringResources.쁴() },
				new object[] { t.Columns["NAZIV"].MaxLength, t.Columns["OZNAKA"].MaxLength, t.Columns["OZNAKA"].DefaultValue, t.Columns["KORISNIK"].DefaultValue,
					t.Columns["SIFRA"].DefaultValue, t.Columns["PROMJENA"].ExtendedProperties[StringResources.삕()] });
			DataRow row = t.Rows.Add();
			// A new row gets an empty NAZIV, 0.0 for IZNOS and X1 for SIFRA, so PUNI is "" + "X1"
			// = "X1".
			Assert.Equal(new object[] { "", 0.0, "X1", "X1" }, new object[] { row["NAZIV"], row["IZNOS"], row["SIFRA"], row["PUNI"] });
		}
	}
}
