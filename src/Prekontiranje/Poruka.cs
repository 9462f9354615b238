/*
 * Borderless modal message box that sizes itself to its text, shows one of four icons chosen by
 * kind, and for kind 3 adds Da and Ne buttons returning Yes and No. The static helpers build an
 * instance, set text first and kind second, show it modally and dispose it. Clicking the panel or
 * text, or a key press on the form, closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace Prekontiranje
{
	public class Poruka : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel Panel;
		private System.Windows.Forms.Label Por;
		private System.Windows.Forms.Button Da;
		private System.Windows.Forms.PictureBox Ikona;
		private System.Windows.Forms.Button Ne;
		/// <summary>
		/// Icon resource names indexed by Vrsta; only 0 to 3 are valid, and any other kind makes
		/// the Vrsta setter throw.
		/// </summary>
		private string[] ImageName;
		private string textPoruke;
		private int vrsta;

		public Poruka() //Default, možemo instancirati a dijalog i pozvati ShowDialog
		{
			ImageName= new string[] {"Poruka","Upit","UpitNe","Greska"};
			InitializeComponent();
			SystemSounds.Exclamation.Play();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Poruka));
			this.Panel = new System.Windows.Forms.Panel();
			this.Ikona = new System.Windows.Forms.PictureBox();
			this.Por = new System.Windows.Forms.Label();
			this.Da = new System.Windows.Forms.Button();
			this.Ne = new System.Windows.Forms.Button();
			this.Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ikona)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.Panel.BackColor = System.Drawing.Color.Aqua;
			this.Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Panel.Controls.Add(this.Ikona);
			this.Panel.Controls.Add(this.Por);
			this.Panel.ForeColor = System.Drawing.Color.Red;
			this.Panel.Location = new System.Drawing.Point(8, 8);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(522, 70);
			this.Panel.TabIndex = 0;
			this.Panel.Click += new System.EventHandler(this.Panel_Click);
			// 
			// Ikona
			// 
			this.Ikona.Location = new System.Drawing.Point(9, 20);
			this.Ikona.Name = "Ikona";
			this.Ikona.Size = new System.Drawing.Size(32, 32);
			this.Ikona.TabIndex = 1;
			this.Ikona.TabStop = false;
			// 
			// Por
			// 
			this.Por.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.Por.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Por.Location = new System.Drawing.Point(42, 25);
			this.Por.Name = "Por";
			this.Por.Size = new System.Drawing.Size(464, 20);
			this.Por.TabIndex = 0;
			this.Por.Text = "Por";
			this.Por.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Por.Click += new System.EventHandler(this.Por_Click);
			// 
			// Da
			// 
			this.Da.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Da.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Da.Location = new System.Drawing.Point(102, 90);
			this.Da.Name = "Da";
			this.Da.Size = new System.Drawing.Size(70, 25);
			this.Da.TabIndex = 1;
			this.Da.Text = "Da";
			this.Da.Visible = false;
			// 
			// Ne
			// 
			this.Ne.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Ne.DialogResult = System.Windows.Forms.DialogResult.No;
			this.Ne.Location = new System.Drawing.Point(354, 90);
			this.Ne.Name = "Ne";
			this.Ne.Size = new System.Drawing.Size(70, 25);
			this.Ne.TabIndex = 2;
			this.Ne.Text = "Ne";
			this.Ne.Visible = false;
			// 
			// Poruka
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(540, 125);
			this.ControlBox = false;
			this.Controls.Add(this.Ne);
			this.Controls.Add(this.Da);
			this.Controls.Add(this.Panel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Poruka";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Poruka";

			this.KeyDown+= new System.Windows.Forms.KeyEventHandler(this.Javi_KeyDown);

			this.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Ikona)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public static DialogResult PorukaOK(string textPoruke) //Statička metoda
		{
			Poruka poruka = new Poruka();
			poruka.TextPoruke = textPoruke;
			poruka.Vrsta=0;
			// The using block disposes the form once ShowDialog returns the chosen result.
			using(poruka) return poruka.ShowDialog();
		}
		public static DialogResult PorukaOK(int vrsta, string textPoruke) //Statička metoda, možemo instancirati druge vrste poruka
		{
			Poruka poruka = new Poruka();
			poruka.TextPoruke = textPoruke;
			poruka.Vrsta=vrsta;
			using(poruka) return poruka.ShowDialog();
		}
		public static DialogResult Upit(string textPoruke) //Statička metoda
		{
			Poruka poruka = new Poruka();
			poruka.TextPoruke = textPoruke;
			// Text is set before kind so the button layout uses the width computed for this text.
			poruka.Vrsta=3;
			using(poruka) return poruka.ShowDialog();
		}
		public string TextPoruke		//Property za tekst poruke
		{
			get 
			{
				return textPoruke;
			}
			set 
			{
				textPoruke=value;
				Por.Text=textPoruke;

				// A throwaway 1x1 bitmap supplies a Graphics only for measuring the text in the
				// label font.
				Bitmap objBitmap1 = new Bitmap(1,1);
				Graphics objGraphics1 = Graphics.FromImage(objBitmap1);
				SizeF size1 = objGraphics1.MeasureString(Por.Text,Por.Font);
				objGraphics1.Dispose();
				objBitmap1.Dispose();

				int SirinaTeksta=(int)size1.Width+30; // Dodatna udaljenost od rubova
				int NewWidth=150;
				int mn = 20;

				// Width is held between 150 and 800 pixels, and wider text adds 20 pixels of
				// height per full 800; for example 1700 gives width 800 and mn 60, so a client
				// size of 868 by 128.
				if(SirinaTeksta>150) 
				{
					if(SirinaTeksta>800)
					{
						//Multiline:
						NewWidth=800;
						mn=20 + SirinaTeksta / 800 * 20;
					}
					else 
					{
						NewWidth=SirinaTeksta;
					}
				}
				//nova lokacija i dimenzije forme:
				int XOsSize = Screen.PrimaryScreen.Bounds.Width;
				int YOsSize = Screen.PrimaryScreen.Bounds.Height;
				this.Location=new System.Drawing.Point((XOsSize - (NewWidth + 68)) / 2, (YOsSize - (mn + 68)) / 2);
				this.Panel.Height=mn+51;
				this.ClientSize=new System.Drawing.Size(NewWidth+68,mn+68);
			}
		}
		public int Vrsta				//Property za vrstu poruke
		{
			get
			{
				return vrsta;
			}
			set 
			{
				vrsta=value;

				this.Ikona.Image=USKonfig.resursSlikaOut(ImageName[vrsta]);
				// Kind 3 grows the form by 38 pixels and places Da at a fifth and Ne at four
				// fifths of the width; setting TextPoruke afterwards resets the size and drops
				// this.
				if (vrsta==3) 
				{
					int Sirina=this.ClientSize.Width;
					int Visina=this.ClientSize.Height;
					this.ClientSize=new System.Drawing.Size(Sirina,Visina+38);
					this.Da.Left=Sirina/5;
					this.Da.Visible=true;
					this.Ne.Left=((Sirina*4)/5)-70;
					this.Ne.Visible=true;
				}

			}
		}
		public void PostaviVrstu(string vrsta)	//Vrsta poruke iz string resursa
		{
			// Throws if the resource string is not a whole number.
			Vrsta=Convert.ToInt32(vrsta);
		}
		private void Javi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)	//Zatvaranje tipkovnicom
		{
			this.Close();
		}

		private void Panel_Click(object sender, System.EventArgs e)  //Zatvaranje panela (cursor)
		{
			this.Close();
		}

		private void Por_Click(object sender, System.EventArgs e)	//Zatvaranje teksta poruke
		{
			this.Close();
			
		}
	}
}
