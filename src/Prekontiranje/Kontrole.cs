using System;
using System.Globalization;
using System.Windows.Forms;

namespace Prekontiranje {
	/// <summary>
	/// Odustat button: its normal and pressed pictures.
	/// </summary>
	public class OdustatButton : ImageButton {
		public OdustatButton() {
			AddImages("Odustat");
		}
	}

	/// <summary>
	/// Zamjeni button: its normal and pressed pictures.
	/// </summary>
	public class ZamjeniButton : ImageButton {
		public ZamjeniButton() {
			AddImages("Zamjeni");
		}
	}

	/// <summary>
	/// Date box. Text is the date as dd.MM.yyyy, the form Firebird reads; a typed date within
	/// RangeMin..RangeMax becomes Value, and Value, Day, Month and Year set the text.
	/// </summary>
	public class DateBox : TextBox {
		const string Oblik = "dd.MM.yyyy";
		DateTime datum = DateTime.Today;

		public DateTime RangeMin { get; set; } = DateTime.MinValue;
		public DateTime RangeMax { get; set; } = DateTime.MaxValue;
		public int Flags { get; set; }

		public DateTime Value {
			get { return datum; }
			set {
				if(value < RangeMin || value > RangeMax) return;
				Text = value.ToString(Oblik, CultureInfo.InvariantCulture);
				datum = value;
			}
		}

		public int Day {
			get { return datum.Day; }
			set { Value = new DateTime(Year, Month, value); }
		}

		public int Month {
			get { return datum.Month; }
			set { Value = new DateTime(Year, value, Day); }
		}

		public int Year {
			get { return datum.Year; }
			set { Value = new DateTime(value, Month, Day); }
		}

		protected override void OnTextChanged(EventArgs e) {
			DateTime typed;
			if(DateTime.TryParseExact(Text, Oblik, CultureInfo.InvariantCulture, DateTimeStyles.None, out typed) && typed >= RangeMin && typed <= RangeMax) datum = typed;
			base.OnTextChanged(e);
		}
	}
}
