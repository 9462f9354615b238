/*
 * Holds a Windows Forms dialog that replaces one account code with another across a Firebird
 * database, plus the help window, image button, table wrapper and column builder it relies on.
 * When the database path box loses focus, the form opens the GkTable data, keeps its base SELECT
 * text and sets the date box from the first row of a sorted query. On Zamjeni, it first checks
 * that the new code returns no rows. It then rewrites one column and then a second column in
 * matching rows, saving in batches. Last, it renames the matching row in KontaTable and reports
 * each stage in the Memo list.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Resources;

namespace Prekontiranje {

	public class Prekontiranje : System.Windows.Forms.Form {
		GkTable tGk;
		System.Data.DataTable dt;
		System.Data.DataView dv;

		/// <summary>
		/// Base SELECT text of the GkTable adapter, saved before any query replaces it; every later
		/// ledger query is this text plus resource-built filter fragments.
		/// </summary>
		string select;

		private System.Windows.Forms.Panel Glava;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button fdbBaza;
		private System.Windows.Forms.TextBox Baza;
		private System.Windows.Forms.Label label3;
		private OdustatButton Odustat;
		private ZamjeniButton Zamjeni;
		private System.Windows.Forms.ProgressBar Progres;
		private System.Windows.Forms.TextBox Stari;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Novi;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox Memo;
		private DateBox Datum;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Date from the first row of the query run in Baza_Leave, or the time the form was created
		/// if that query returns nothing; Zamjeni_Click compares the date box against it.
		/// </summary>
		DateTime firstDate = DateTime.Now;

		public Prekontiranje() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// F1 opens the modal help window; returning true stops the key from reaching the focused
		/// control.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
			if(keyData == Keys.F1) {
				UputaForm.ShowHelp(StringResources.삾());
				return true;
			}	
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Doubles single quotes so the text can sit inside a quoted SQL literal; null is returned
		/// unchanged.
		/// </summary>
		static string Escape(string value) {
			return value == null ? value : value.Replace("'", "''");
		}

		private void Prekontiranje_Load(object sender, System.EventArgs e) {
			// Takes the first file in the working directory whose upper-cased path contains the
			// resource marker; a match at index 0 is not accepted.
			foreach(string fileName in System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory())){
				if(fileName.ToUpper().IndexOf(StringResources.샐())  >  0) {
					Baza.Text = fileName;
					return;
				}

			}
		}

		private void fdbBaza_Click(object sender, System.EventArgs e) {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = StringResources.삥();
			dialog.Filter = StringResources.삆();
			if((dialog.ShowDialog() == DialogResult.OK) && (dialog.FileName.Length > 0 )) {
				Baza.Text = dialog.FileName;
			}
			Baza.Focus();
		}

		/// <summary>
		/// Skipped when focus moved to Cancel or the browse button, so closing or browsing does not
		/// open the database. Under Mono, Leave comes before that control has focus, while
		/// ActiveControl already names it.
		/// </summary>
		private void Baza_Leave(object sender, System.EventArgs e){
			if(Odustat.Focused || fdbBaza.Focused || ActiveControl == Odustat || ActiveControl == fdbBaza) return;
			VRMGlobal.BazaPrekontiranja = Baza.Text;
			try{ tGk = new GkTable();
			// Must run before CommandText is overwritten below, or the base SELECT would be lost
			// for Zamjeni_Click.
			select = tGk.Adapter.SelectCommand.CommandText;
			dt = tGk.Data;
			dv = new System.Data.DataView(dt);
			dv.Sort = StringResources.쁧();
			tGk.Adapter.SelectCommand.CommandText = StringResources.삺();
			tGk.Adapter.Fill(dt); }
			catch{
				Poruka.PorukaOK(StringResources.쁨());
				return;
			}
			// With rows present, the first row in the view's sort order supplies the date; dt is
			// then cleared so the next Fill starts from an empty table instead of appending to
			// these rows.
			if(dv.Count  >  0) firstDate = Convert.ToDateTime(dv[0][StringResources.쁧()]);
			Datum.Value = firstDate;
			dt.Clear();
		}

		private void Glava_Leave(object sender, System.EventArgs e) {
			if(!Odustat.Focused) Zamjeni.Focus();
		}

		private void Zamjeni_Click(object sender, System.EventArgs e){
			// No work runs while the Cancel button has focus.
			if(Odustat.Focused) return;
			// A previous recode left dt and dv on the chart table: point them at the ledger again.
			dt = tGk.Data; dv = new System.Data.DataView(dt, null, StringResources.쁧(), System.Data.DataViewRowState.CurrentRows);
			tGk.Adapter.SelectCommand.CommandText = select + StringResources.샀() + Escape(Novi.Text) + StringResources.샎() + Escape(Novi.Text) + StringResources.샃();
			tGk.Adapter.Fill(dt);
			// Any row found for the new code stops the whole recode before anything is written; dt
			// is cleared first so the next click starts empty.
			if(dv.Count > 0){
				dt.Clear();
				Poruka.PorukaOK(Novi.Text + StringResources.삿());
				return;
			}
			tGk.Adapter.SelectCommand.CommandText = select + StringResources.삯() + Escape(Stari.Text) + StringResources.쁕() + Escape(Datum.Text) + StringResources.삛();
			tGk.Adapter.Fill(dt);
			Memo.Items.Clear();
			Progres.Maximum = dv.Count;
			Progres.Value = 0;
			int counter  = 0;
			for (int i = 0; i  <  dv.Count; i++){
				System.Data.DataRowView row = dv[i];
				row.BeginEdit();
				row[StringResources.삢()] = Novi.Text;
				row.EndEdit();
				// Saves every 100 rows: counter reaches 100 at i = 100, 200, 300 and so on, so
				// with 250 rows Update runs at i = 100 and i = 200, and the final Update after the
				// loop saves the last 49.
				if(counter == 100){
					tGk.Adapter.Update(dt);
					Progres.Value = i;
					counter = 0;
				}
				counter ++;
			}
			tGk.Adapter.Update(dt);
			dt.Clear();

			Memo.Items.Add(StringResources.새());
			Memo.Items.Add(StringResources.새());
			Memo.Items.Add(StringResources.삷() + Stari.Text + StringResources.삨() + Novi.Text + StringResources.쁟());
			Memo.Refresh();

			// Second pass over rows selected by the old code and the date, this time rewriting a
			// different column; dt was cleared first so only this query's rows are edited.
			tGk.Adapter.SelectCommand.CommandText = select + StringResources.쁤() + Escape(Stari.Text) + StringResources.쁕() + Escape(Datum.Text) + StringResources.삛();
			tGk.Adapter.Fill(dt);
			Progres.Maximum = dv.Count;
			Progres.Value = 0;
			counter  = 0;
			for (int i = 0; i  <  dv.Count; i++){
				System.Data.DataRowView row = dv[i];
				row.BeginEdit();
				row[StringResources.삳()] = Novi.Text;
				row.EndEdit();
				if(counter == 100){
					tGk.Adapter.Update(dt);
					Progres.Value = i;
					counter = 0;
				}
				counter ++;
			}
			tGk.Adapter.Update(dt);
			dt.Clear();
			Memo.Items.Add(StringResources.새());
			Memo.Items.Add(StringResources.삶() + Stari.Text + StringResources.삨() + Novi.Text + StringResources.쁟());
			Memo.Refresh();
				
			// ===============================
			// zatvaranje PromjenaKontaOrman
			// ===============================

			KontaTable accounts = new KontaTable();
			// dt and dv are switched to the KontaTable data here, which is why the next click
			// rebuilds them from tGk first.
			dt = accounts.Data;
			dv = new System.Data.DataView(dt);
			accounts.Adapter.Fill(dt);
			dv.Sort = StringResources.삢();
			Odustat.Focus();

			// If the user changed the date, they are asked before the KontaTable row is renamed;
			// answering No leaves both ledger passes already saved.
			if(Datum.Value != firstDate) {
				if (Poruka.Upit(StringResources.쁸()) == DialogResult.No)
					return;
			}

			// Find searches on the Sort column set above, the same column that is then
			// overwritten; it returns -1 when no row holds the old code.
			int found = dv.Find(Stari.Text);
			if(found  >  - 1 ) {
				System.Data.DataRowView account = dv[found];
				account.BeginEdit();
				account[StringResources.삢()] = Novi.Text;
				account.EndEdit();
				accounts.Adapter.Update(dt);
				Memo.Items.Add(StringResources.새());
				Memo.Items.Add(StringResources.샏() + Stari.Text + StringResources.쁢() + Novi.Text + StringResources.쁟());
				Memo.Refresh();
				return;
			}

			Memo.Items.Add(StringResources.새());
			Memo.Items.Add(StringResources.샏() + Stari.Text + StringResources.삻());
			Memo.Refresh();
		}

		private void Odustat_Click(object sender, System.EventArgs e){
			Close();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null){ components.Dispose(); }
			base.Dispose(disposing);
		}	

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prekontiranje));
			label1 = new System.Windows.Forms.Label();
			Progres = new System.Windows.Forms.ProgressBar();
			Glava = new System.Windows.Forms.Panel();
			label5 = new System.Windows.Forms.Label();
			Novi = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			Stari = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			fdbBaza = new System.Windows.Forms.Button();
			Baza = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			Memo = new System.Windows.Forms.ListBox();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			Datum = new DateBox();
			Odustat = new OdustatButton();
			Zamjeni = new ZamjeniButton();
			Glava.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			label1.Font = new System.Drawing.Font(StringResources.삎(), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label1.Location = new System.Drawing.Point(0, 8);
			label1.Name = StringResources.삭();
			label1.Size = new System.Drawing.Size(544, 32);
			label1.TabIndex = 0;
			label1.Text = StringResources.쁝();
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Progres
			// 
			Progres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			Progres.Location = new System.Drawing.Point(11, 363);
			Progres.Name = StringResources.삁();
			Progres.Size = new System.Drawing.Size(519, 8);
			Progres.TabIndex = 3;
			// 
			// Glava
			// 
			Glava.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Glava.Controls.Add(Datum);
			Glava.Controls.Add(label5);
			Glava.Controls.Add(Novi);
			Glava.Controls.Add(label4);
			Glava.Controls.Add(Stari);
			Glava.Controls.Add(label2);
			Glava.Controls.Add(fdbBaza);
			Glava.Controls.Add(Baza);
			Glava.Controls.Add(label3);
			Glava.Location = new System.Drawing.Point(0, 40);
			Glava.Name = StringResources.삱();
			Glava.Size = new System.Drawing.Size(544, 181);
			Glava.TabIndex = 0;
			Glava.Leave += new System.EventHandler(Glava_Leave);
			// 
			// label5
			// 
			label5.Location = new System.Drawing.Point(62, 139);
			label5.Name = StringResources.삽();
			label5.Size = new System.Drawing.Size(211, 23);
			label5.TabIndex = 10;
			label5.Text = StringResources.쁜();
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Novi
			// 
			Novi.Location = new System.Drawing.Point(289, 102);
			Novi.Name = StringResources.삦();
			Novi.Size = new System.Drawing.Size(110, 26);
			Novi.TabIndex = 9;
			Novi.Text = StringResources.삉();
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(60, 101);
			label4.Name = StringResources.쁛();
			label4.Size = new System.Drawing.Size(211, 23);
			label4.TabIndex = 8;
			label4.Text = StringResources.쁰();
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Stari
			// 
			Stari.Location = new System.Drawing.Point(289, 62);
			Stari.Name = StringResources.상();
			Stari.Size = new System.Drawing.Size(110, 26);
			Stari.TabIndex = 7;
			Stari.Text = StringResources.삇();
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(60, 63);
			label2.Name = StringResources.삒();
			label2.Size = new System.Drawing.Size(211, 23);
			label2.TabIndex = 6;
			label2.Text = StringResources.쁮();
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fdbBaza
			// 
			fdbBaza.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.삼())));
			fdbBaza.Font = new System.Drawing.Font(StringResources.삎(), 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			fdbBaza.Location = new System.Drawing.Point(462, 19);
			fdbBaza.Name = StringResources.삖();
			fdbBaza.Size = new System.Drawing.Size(31, 28);
			fdbBaza.TabIndex = 5;
			fdbBaza.TabStop = false;
			toolTip1.SetToolTip(fdbBaza, StringResources.삣());
			fdbBaza.Click += new System.EventHandler(fdbBaza_Click);
			// 
			// Baza
			// 
			Baza.Location = new System.Drawing.Point(160, 20);
			Baza.Name = StringResources.쁪();
			Baza.Size = new System.Drawing.Size(299, 26);
			Baza.TabIndex = 4;
			Baza.Leave += new System.EventHandler(Baza_Leave);
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(32, 20);
			label3.Name = StringResources.쁩();
			label3.Size = new System.Drawing.Size(120, 23);
			label3.TabIndex = 3;
			label3.Text = StringResources.삧();
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Memo
			// 
			Memo.FormattingEnabled = true;
			Memo.ItemHeight = 19;
			Memo.Items.AddRange(new object[]{StringResources.새(), StringResources.샋(), StringResources.샑(), StringResources.새(), StringResources.쁘(), StringResources.색()});
			Memo.Location = new System.Drawing.Point(10, 226);
			Memo.Name = StringResources.샅();
			Memo.Size = new System.Drawing.Size(520, 137);
			Memo.TabIndex = 8;
			// 
			// Datum
			// 
			Datum.Day = 1;
			Datum.Flags = 0;
			Datum.Location = new System.Drawing.Point(291, 140);
			Datum.Month = 1;
			Datum.Name = StringResources.쁵();
			Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			Datum.Size = new System.Drawing.Size(110, 26);
			Datum.TabIndex = 11;
			Datum.Text = StringResources.쁺();
			Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			Datum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			Datum.Year = 2000;
			// 
			// Odustat
			// 
			Odustat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			Odustat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Odustat.Font = new System.Drawing.Font(StringResources.삎(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			Odustat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Odustat.ImageIndex = 0;
			Odustat.Location = new System.Drawing.Point(348, 395);
			Odustat.Name = StringResources.삹();
			Odustat.Size = new System.Drawing.Size(120, 30);
			Odustat.TabIndex = 6;
			Odustat.Text = StringResources.삹();
			Odustat.Click += new System.EventHandler(Odustat_Click);
			// 
			// Zamjeni
			// 
			Zamjeni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			Zamjeni.Font = new System.Drawing.Font(StringResources.삎(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			Zamjeni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Zamjeni.ImageIndex = 0;
			Zamjeni.Location = new System.Drawing.Point(71, 394);
			Zamjeni.Name = StringResources.샌();
			Zamjeni.Size = new System.Drawing.Size(130, 30);
			Zamjeni.TabIndex = 5;
			Zamjeni.Text = StringResources.샌();
			Zamjeni.Click += new System.EventHandler(Zamjeni_Click);
			// 
			// Prekontiranje
			// 
			AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			ClientSize = new System.Drawing.Size(544, 448);
			Controls.Add(Memo);
			Controls.Add(Glava);
			Controls.Add(Progres);
			Controls.Add(Odustat);
			Controls.Add(Zamjeni);
			Controls.Add(label1);
			Font = new System.Drawing.Font(StringResources.삎(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			Name = StringResources.삾();
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = StringResources.쁝();
			Load += new System.EventHandler(Prekontiranje_Load);
			Glava.ResumeLayout(false);
			Glava.PerformLayout();
			ResumeLayout(false);
		}
	}
	/// <summary>
	/// Read-only help window; a click on the text closes it.
	/// </summary>
	public class UputaForm : System.Windows.Forms.Form {
		private System.Windows.Forms.RichTextBox Uputa;
		private System.ComponentModel.Container components;

		public UputaForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Every time the window is built it plays the system exclamation sound.
			System.Media.SystemSounds.Exclamation.Play();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null){ components.Dispose(); }
			base.Dispose(disposing);
		}	

		private void InitializeComponent(){
			this.Uputa = new RichTextBox();
			this.SuspendLayout();
			this.Uputa.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.Uputa.BackColor = Color.FromName("Azure");
			this.Uputa.BorderStyle = BorderStyle.None;
			this.Uputa.Font = new System.Drawing.Font(StringResources.샄(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Uputa.Location = new System.Drawing.Point(20, 20);
			this.Uputa.Name = StringResources.샒();
			this.Uputa.ReadOnly = true;
			this.Uputa.Size = new System.Drawing.Size(560, 377);
			this.Uputa.TabIndex = 0;
			this.Uputa.Text = StringResources.쁥();
			this.Uputa.Click += new System.EventHandler(this.Uputa_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.BackColor = Color.FromName("Azure");
			this.ClientSize = new System.Drawing.Size(600, 417);
			this.ControlBox = false;
			this.Controls.Add(this.Uputa);
			this.Font = new System.Drawing.Font(StringResources.삎(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringResources.삵();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Loads the RTF resource into the text box and shows the form modally; the using block
		/// disposes it once ShowDialog returns.
		/// </summary>
		public static DialogResult ShowHelp(string title) {
			UputaForm form = new UputaForm();
			form.Uputa.Rtf = global::Altetro.Properties.Resources.Prekontiranje;
			using(form) return(form.ShowDialog());
		}

		private void Uputa_Click(object sender, System.EventArgs e) {
			Close();
		}
	}
	/// <summary>
	/// Button that shows image 0 normally and image 1 while the mouse is held down.
	/// </summary>
	public class ImageButton : System.Windows.Forms.Button {
		protected System.Windows.Forms.ImageList imageList;

		public ImageButton() {
			imageList = new System.Windows.Forms.ImageList();
			imageList.ImageSize = new System.Drawing.Size(18, 18);
			ImageList = imageList;
			ImageIndex = 0;
			Size = new System.Drawing.Size(120, 30);
			Font = new System.Drawing.Font(StringResources.삎(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			MouseUp += new System.Windows.Forms.MouseEventHandler(ImageButton_MouseUp);
			MouseDown += new System.Windows.Forms.MouseEventHandler(ImageButton_MouseDown);
		}

		/// <summary>
		/// Adds the two images in order, so the first becomes index 0 (released) and the second
		/// index 1 (pressed).
		/// </summary>
		protected void AddImages(string imageName) {
			imageList.Images.Add(USKonfig.resursSlikaOut(imageName + StringResources.쁿()));
			imageList.Images.Add(USKonfig.resursSlikaOut(imageName + StringResources.삝()));
		}

		private void ImageButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
			ImageIndex = 1;
		}

		protected virtual void ImageButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			ImageIndex = 0;
		}
	}
	/// <summary>
	/// Wraps one DataTable with a Firebird adapter whose select, insert, update and delete commands
	/// all share one connection from Konekcija.
	/// </summary>
	public abstract class TableBase {
		private FirebirdSql.Data.FirebirdClient.FbConnection fbConn;
		public string[] ColumnDefinitions;
		public System.Data.DataTable Data;
		public FirebirdSql.Data.FirebirdClient.FbCommand SelectCommand;
		protected FirebirdSql.Data.FirebirdClient.FbCommand InsertCommand;
		protected FirebirdSql.Data.FirebirdClient.FbCommand UpdateCommand;
		protected FirebirdSql.Data.FirebirdClient.FbCommand DeleteCommand;
		public FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter;
		public TableBase() {
			fbConn = new Konekcija().conn;
			Data = new System.Data.DataTable();
			SelectCommand = new FirebirdSql.Data.FirebirdClient.FbCommand();
			SelectCommand.CommandType = System.Data.CommandType.Text;
			SelectCommand.Connection = fbConn;
			SelectCommand.Transaction = null;
			// UpdatedRowSource None means the adapter writes nothing back into the DataRow after a
			// command runs.
			SelectCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
			this.InsertCommand = new FirebirdSql.Data.FirebirdClient.FbCommand();
			this.InsertCommand.CommandType = System.Data.CommandType.Text;
			this.InsertCommand.Connection = fbConn;
			this.InsertCommand.Transaction = null;
			this.InsertCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
			this.UpdateCommand = new FirebirdSql.Data.FirebirdClient.FbCommand();
			this.UpdateCommand.CommandType = System.Data.CommandType.Text;
			this.UpdateCommand.Connection = fbConn;
			this.UpdateCommand.Transaction = null;
			this.UpdateCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
			DeleteCommand = new FirebirdSql.Data.FirebirdClient.FbCommand();
			DeleteCommand.CommandType = System.Data.CommandType.Text;
			DeleteCommand.Connection = fbConn;
			DeleteCommand.Transaction = null;
			DeleteCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
			Adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
			Adapter.SelectCommand = SelectCommand;
			Adapter.InsertCommand = this.InsertCommand;
			Adapter.DeleteCommand = DeleteCommand;
			Adapter.UpdateCommand = this.UpdateCommand;
		}
	}
	public class ColumnBuilder {
		/// <summary>
		/// Each definition is split on the resource separator characters: part 0 is the column
		/// name, part 1 a type code from 0 to 8, part 2 the maximum length for codes 0 and 5, part
		/// 3 an optional caption, part 4 an optional default and part 5 an optional expression.
		/// </summary>
		public static void AddColumns(System.Data.DataTable table, string[] definitions){
			// New columns are appended after any existing ones, so definition i lands at index i +
			// startIndex.
			int startIndex = table.Columns.Count;
			for (int i = 0; i  <  definitions.Length; i++){
				string[] parts = definitions[i].Split(StringResources.쁦().ToCharArray());
				string name = parts[0].Trim();
				table.Columns.Add(new System.Data.DataColumn(name));
				System.Data.DataColumn column = table.Columns[i + startIndex];
				// A code outside 0 to 8 leaves the column as a plain string column with no default
				// set; text that is not a number makes Convert.ToUInt16 throw.
				switch(Convert.ToUInt16(parts[1])){
					case 0:
						// string
						column.MaxLength = Convert.ToUInt16(parts[2]);
						column.DefaultValue = StringResources.새();
						if(name == StringResources.삐()) column.DefaultValue = VRMGlobal.Korisnik;
						break;
					case 1:
						// DateTime
						column.DataType = typeof(DateTime);
						// The default is the time AddColumns ran, not the time a row is created.
						column.DefaultValue = System.DateTime.Now;
						break;
					case 2:
						// Decimal
						column.DataType = typeof(double);
						column.DefaultValue = (double)0;
						break;
					case 3:
						// short
						column.DataType = typeof(short);
						column.DefaultValue = (short)0;
						break;
					case 4:
						// int
						column.DataType = typeof(int);
						column.DefaultValue = 0;
						break;
					case 5:
						// char
						column.MaxLength = Convert.ToUInt16(parts[2]);
						column.DefaultValue = StringResources.삔();
						break;
					case 6:
						// byte[]
						column.DataType = typeof(byte[]);
						break;
					case 7:
						// timestamp
						column.DataType = typeof(DateTime);
						column.DefaultValue = System.DateTime.Now;
						column.ExtendedProperties.Add(StringResources.삕(), StringResources.쁴());
						break;
					case 8:
						// bool
						column.DataType = typeof(bool);
						column.DefaultValue = false;
						break;
				}
				// The default caption keeps the first character and lowercases the rest, for
				// example "ABC" becomes "Abc"; part 3 replaces it when present.
				string caption = name.Substring(0, 1) + name.ToLower().Substring(1);
				if(parts.Length  >  3) caption = parts[3];
				column.Caption = caption;
				// A non-blank part 4 replaces the type default, including the user default set for
				// code 0.
				if(parts.Length  >  4 && parts[4].Trim() != StringResources.새()) column.DefaultValue = parts[4].Trim();
				if(parts.Length  >  5) column.Expression = parts[5].TrimStart();
			}
		}
	}
}
