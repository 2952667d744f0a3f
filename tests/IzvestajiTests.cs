/*
 * Drives two report forms as a user would and checks the text that the CrystalReportViewer shows.
 * One report is built by pressing the screen button after the unit, date and sort are set, and the
 * other is built as soon as its form opens. P reads a named private field through TestPomoc.Polje,
 * Prikaz reads the text of the viewer's child control named prikaz, and Klik presses a named
 * button and returns the list from TestPomoc.SaDijalozima, which the tests compare with the
 * expected dialog texts. The last test covers printing before any preview and criteria that match
 * no rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using RControls.UI.Controls.WConsult;
using Xunit;

namespace POS.Tests
{
	public class IzvestajiTests
	{
		static T P<T>(Form f, string naziv) { return TestPomoc.Polje<T>(f, naziv); }

		static string Prikaz(Form f) { return P<CrystalReportViewer>(f, "crystalReportViewer1").Controls["prikaz"].Text; }

		static List<string> Klik(Control dugmad, string dugme)
		{
			return TestPomoc.SaDijalozima(() => ((Button)dugmad.Controls[dugme]).PerformClick());
		}

		// Free receipts of unit 101 on 02.03.2026 sorted by item name: the header formulas and the day's items in that order.
		[Fact]
		public void BesplatniRacuniZaDanPoNazivuArtikla()
		{
			TestPomoc.Prijavi();
			using (Form f = new RptBesplatniRacunOJ())
			{
				f.Show();
				// DoEvents lets the messages queued by Show be handled before the fields are
				// filled.
				Application.DoEvents();
				WConsult oj = P<WConsult>(f, "konsOrgJed");
				oj.wCheckBox1.Checked = false;
				oj.wEditBox1.Text = "101";
				// ValidateChildren fires the validation that leaving the edit box would, after the
				// code 101 has been typed with wCheckBox1 cleared.
				f.ValidateChildren();
				P<RControls.UI.Controls.WEditBox>(f, "wDatum").Text = "02.03.2026";
				// Index 2 is the sort that the report header must then show as Naziv artikla.
				P<RControls.UI.Controls.WComboBox>(f, "cbSort").SelectedIndex = 2;
				Assert.Empty(Klik(P<Control>(f, "wPrintButtons1"), "btnEkran"));

				string tekst = Prikaz(f);
				Assert.Contains("Besplatni računi po organizacionim jedinicama", tekst);
				Assert.Contains("Na dan: 02.03.2026", tekst);
				Assert.Contains("[101] Prodavnica Centar", tekst);
				Assert.Matches(@"Sortiranje :\s+Naziv artikla", tekst);
				int[] mesta = { tekst.IndexOf("Čokolada 100g"), tekst.IndexOf("Hleb beli 500g"), tekst.IndexOf("Mleko 1l"), tekst.IndexOf("Voda 1,5l") };
				// mesta[0] > 0 excludes -1, and the rising chain then forces every later name to
				// be found too and to follow the one before, so all four items appear in name
				// order; tekst is the failure message, so a failing run shows the whole report
				// text.
				Assert.True(mesta[0] > 0 && mesta[0] < mesta[1] && mesta[1] < mesta[2] && mesta[2] < mesta[3], tekst);
				Assert.DoesNotContain("Sok od jabuke", tekst);
			}
		}

		// The day summary previews when the form opens: totals by payment type, the cash refunded, the day's receipts.
		[Fact]
		public void ZbirnaSpecifikacijaDanaOtvaranjem()
		{
			TestPomoc.Prijavi();
			using (Form f = new RptZbirnaSpecifikacijaRadniDan(1, new DateTime(2026, 3, 2), true))
			{
				// This report is built during Show, so the dialogs are collected around Show
				// itself and none may appear.
				Assert.Empty(TestPomoc.SaDijalozima(() => { f.Show(); Application.DoEvents(); }));
				string tekst = Prikaz(f);
				Assert.Contains("Zbirna specifikacija prometa za radni dan", tekst);
				Assert.Contains("Prodavnica Centar", tekst);
				Assert.Contains("Fiskalni broj računa", tekst);
				Assert.Contains("Refundacija gotovine", tekst);
				Assert.Contains("420,00", tekst);
				Assert.Contains("101-1-1003", tekst);
				Assert.Contains("101-2-2004", tekst);
			}
		}

		// Print before any preview asks for a preview first; a day without free receipts and a day summary without receipts say there is no data.
		[Fact]
		public void StampaBezPregledaIDanBezPodataka()
		{
			TestPomoc.Prijavi();
			using (Form f = new RptBesplatniRacunOJ())
			{
				f.Show();
				Application.DoEvents();
				Control dugmad = P<Control>(f, "wPrintButtons1");
				Assert.Equal(new[] { "Morate generisati izveštaj na taster EKRAN !" }, Klik(dugmad, "btnStampa"));
				P<WConsult>(f, "konsOrgJed").wCheckBox1.Checked = true;
				P<RControls.UI.Controls.WEditBox>(f, "wDatum").Text = "05.03.2026";
				Assert.Equal(new[] { "Nema podataka za zadate kriterijume." }, Klik(dugmad, "btnEkran"));
				// After the no-data message the viewer holds no report source, so no report was
				// loaded.
				Assert.Null(P<CrystalReportViewer>(f, "crystalReportViewer1").ReportSource);
			}
			using (Form f = new RptZbirnaSpecifikacijaRadniDan(3, new DateTime(2026, 3, 2), false))
			{
				Assert.Equal(new[] { "Nema podataka za izveštaj." }, TestPomoc.SaDijalozima(() => { f.Show(); Application.DoEvents(); }));
				// With 3 as the first argument and false as the third, the only dialog is the
				// no-data message and the viewer text stays empty.
				Assert.Equal("", Prikaz(f));
			}
		}
	}
}
