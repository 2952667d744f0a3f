// Stands in for the maker's RControls print controls: WPrintSelection (print language), WPrintButtons and WPrintButtonsVertical (Preview/Print).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RControls.UI.Controls.WPrintSelection
{
	// The print language: the languages of dbo.jezik in the main database, the active one chosen at first.
	public class WPrintSelection : UserControl
	{
		private readonly Label labJezik = new Label();
		private readonly ComboBox cbJezik = new ComboBox();
		private readonly List<int> idJezika = new List<int>();
		private bool napunjeno;
		private int languageID;

		public WPrintSelection()
		{
			labJezik.Text = "Jezik štampe:";
			labJezik.TextAlign = ContentAlignment.MiddleLeft;
			labJezik.SetBounds(0, 0, 110, 20);
			cbJezik.Name = "cbJezik";
			cbJezik.DropDownStyle = ComboBoxStyle.DropDownList;
			cbJezik.SetBounds(112, 0, 240, 20);
			cbJezik.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			Controls.Add(labJezik);
			Controls.Add(cbJezik);
			Size = new Size(353, 20);
		}

		public int LanguageLCID { get; set; }

		// Id (dbo.jezik.id) of the chosen language.
		public int LanguageID
		{
			get
			{
				Napuni();
				return cbJezik.SelectedIndex >= 0 ? idJezika[cbJezik.SelectedIndex] : languageID;
			}
			set
			{
				languageID = value;
				if (napunjeno && idJezika.Contains(value)) cbJezik.SelectedIndex = idJezika.IndexOf(value);
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignMode) Napuni();
		}

		private void Napuni()
		{
			if (napunjeno) return;
			napunjeno = true;
			DataTable t = EpControls.Data.epDataObjects.VratiTabeluExecuteText("select id, naziv from dbo.jezik order by id");
			foreach (DataRow r in t.Rows)
			{
				idJezika.Add(Convert.ToInt32(r["id"]));
				cbJezik.Items.Add(r["naziv"].ToString());
			}
			int izabran = idJezika.Contains(languageID) ? languageID : Albeno.Init.AktivanJezik.ID;
			cbJezik.SelectedIndex = idJezika.IndexOf(izabran) >= 0 ? idJezika.IndexOf(izabran) : (idJezika.Count > 0 ? 0 : -1);
		}
	}
}

namespace RControls.UI.Controls
{
	// Preview (screen) and Print buttons with the printer settings that the print dialog edits.
	public abstract class WPrintDugmad : UserControl
	{
		public PrintDialog printDialog1 = new PrintDialog();
		public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();
		protected readonly Button btnEkran = new Button { Name = "btnEkran", Text = "Ekran" };
		protected readonly Button btnStampa = new Button { Name = "btnStampa", Text = "Štampa" };

		protected WPrintDugmad(bool vertikalno)
		{
			if (vertikalno)
			{
				btnEkran.SetBounds(4, 4, 112, 26);
				btnStampa.SetBounds(4, 34, 112, 26);
			}
			else
			{
				btnEkran.SetBounds(0, 0, 132, 22);
				btnStampa.SetBounds(136, 0, 132, 22);
			}
			btnEkran.Click += (s, e) => Ekran();
			btnStampa.Click += (s, e) => Stampa();
			Controls.Add(btnEkran);
			Controls.Add(btnStampa);
		}

		protected abstract void Ekran();
		protected abstract void Stampa();
	}
}

namespace RControls.UI.Controls.WPrintButtons
{
	public class WPrintButtons : RControls.UI.Controls.WPrintDugmad
	{
		public class WPrintButtonsPreviewEventArgs : EventArgs { }
		public class WPrintButtonsPrintEventArgs : EventArgs { }
		public delegate void WPrintButtonsPreviewEventHandler(object sender, WPrintButtonsPreviewEventArgs e);
		public delegate void WPrintButtonsPrintEventHandler(object sender, WPrintButtonsPrintEventArgs e);
		public event WPrintButtonsPreviewEventHandler WPrintButtonsPreviewClick;
		public event WPrintButtonsPrintEventHandler WPrintButtonsPrintClick;

		public WPrintButtons() : base(false) { Size = new Size(268, 22); }

		protected override void Ekran() { WPrintButtonsPreviewClick?.Invoke(this, new WPrintButtonsPreviewEventArgs()); }
		protected override void Stampa() { WPrintButtonsPrintClick?.Invoke(this, new WPrintButtonsPrintEventArgs()); }
	}
}

namespace RControls.UI.Controls.WPrintButtonsVertical
{
	public class WPrintButtonsVertical : RControls.UI.Controls.WPrintDugmad
	{
		public class WPrintButtonsVerticalPreviewEventArgs : EventArgs { }
		public class WPrintButtonsVerticalPrintEventArgs : EventArgs { }
		public delegate void WPrintButtonsVerticalPreviewEventHandler(object sender, WPrintButtonsVerticalPreviewEventArgs e);
		public delegate void WPrintButtonsVerticalPrintEventHandler(object sender, WPrintButtonsVerticalPrintEventArgs e);
		public event WPrintButtonsVerticalPreviewEventHandler WPrintButtonsVerticalPreviewClick;
		public event WPrintButtonsVerticalPrintEventHandler WPrintButtonsVerticalPrintClick;

		public WPrintButtonsVertical() : base(true) { Size = new Size(120, 125); }

		// Set by the designer; this stand-in offers only Preview and Print.
		public bool DaLiC1 { get; set; }
		public bool DaLiMail { get; set; }
		public bool DaLiOpenOffice { get; set; }
		public bool DaLiSiroviExcel { get; set; }
		public bool DaLiZaTemplate { get; set; }

		protected override void Ekran() { WPrintButtonsVerticalPreviewClick?.Invoke(this, new WPrintButtonsVerticalPreviewEventArgs()); }
		protected override void Stampa() { WPrintButtonsVerticalPrintClick?.Invoke(this, new WPrintButtonsVerticalPrintEventArgs()); }
	}
}
