/*
 * Fills the filter of two history forms in the same way through Otvori, runs the search with
 * butPrimeni and checks the gridZahtevi rows, the panel caption that a double-click opens and, for
 * the first form, an export through the first button of the outlook bar. Private fields are read
 * through TestPomoc.Polje and private handlers are called by name through TestPomoc.Pozovi, so
 * renaming a control or handler in the forms breaks these tests. The last test leaves the unit
 * code empty and expects the required-field message and a grid without a data source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RControls.UI.Controls.WConsult;
using Xunit;

namespace POS.Tests
{
    public class SignalRazmenaTests
    {
        public SignalRazmenaTests() { TestPomoc.Prijavi(); }

        static T P<T>(Form f, string naziv) { return TestPomoc.Polje<T>(f, naziv); }

        // Opens the form, types the unit's code and leaves the box (the lookup), sets the period and the task.
        static Form Otvori(Form f, string sifraOJ, int danaUnazad, int task)
        {
            f.Show();
            Application.DoEvents();
            WConsult nosilac = P<WConsult>(f, "konsNosilac");
            nosilac.wEditBox1.Text = sifraOJ;
            f.ValidateChildren();
            var period = P<RControls.UI.Controls.WPeriod.WPeriod>(f, "wPeriod1");
            // The period runs from danaUnazad days before today up to today, in dd.MM.yyyy, so
            // with 3 the first box gets the date three days back and the rows found depend on the
            // day the tests run.
            period.wEditBox1.Text = DateTime.Today.AddDays(-danaUnazad).ToString("dd.MM.yyyy");
            period.wEditBox2.Text = DateTime.Today.ToString("dd.MM.yyyy");
            P<RControls.UI.Controls.WComboBox>(f, "cboTask").SelectedIndex = task;
            return f;
        }

        // Primeni fills the grid; a double-click opens the row's request in its panel. Returns the panel's caption.
        static string PrimeniIOtvoriPanel(Form f, string naziv)
        {
            var grid = P<DataGridView>(f, "gridZahtevi");
            Assert.Empty(TestPomoc.SaDijalozima(() => P<Button>(f, "butPrimeni").PerformClick()));
            // More than one row is required because the double-click below targets the row at
            // index 1.
            Assert.True(grid.Rows.Count > 1);
            // Every row must carry kFk_OrgJed 1, the key these tests expect for unit 101.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells["kFk_OrgJed"].Value.ToString()));

            // Column 0, row 1, at point 5,5, with a left-button click count of 2; the mouse-down
            // handler gets the same arguments first, as a real double-click would deliver them.
            var misem = new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            TestPomoc.Pozovi(f, "gridZahtevi_CellMouseDown", grid, misem);
            List<string> panel = TestPomoc.SaDijalozima(() => TestPomoc.Pozovi(f, "gridZahtevi_CellMouseDoubleClick", grid, misem));
            // The single collected text is built from the row's kFk_Zahtev, the code 101 and the
            // unit name; for a request 57 it would be ID 57 - [101] Prodavnica Centar.
            Assert.Equal(new[] { "ID " + grid.Rows[1].Cells["kFk_Zahtev"].Value + " - [101] " + naziv }, panel);
            return panel[0];
        }

        [Fact]
        public void KaseJedinicePoPerioduUPaneluIExcelu()
        {
            using (Form f = Otvori(new FrmSignalRazmenaIstorijat(), "101", 3, 9))
            {
                Assert.Equal("Prodavnica Centar", P<WConsult>(f, "konsNosilac").wEditBox2.Text);
                PrimeniIOtvoriPanel(f, "Prodavnica Centar");
                var grid = P<DataGridView>(f, "gridZahtevi");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (int)r.Cells["kP"].Value < 0);

                var bar = P<EpMeni.Kontrole.EpOutlookBar>(f, "epOutlookBar");
                List<string> poruke = TestPomoc.SaDijalozima(() => bar.Controls.OfType<Button>().First().PerformClick());
                // The export must raise exactly one dialog, and its text is taken as the path of
                // the written file.
                string fajl = Assert.Single(poruke);
                string xml = File.ReadAllText(fajl);
                Assert.Contains("Istorijat razmene sa kasama", xml);
                Assert.Contains(">Korisnik<", xml);
                // Splitting on <Row gives one piece more than the number of matches, so the file
                // must hold one row more than the grid; with 4 grid rows the split yields 6
                // pieces.
                Assert.Equal(grid.Rows.Count + 1, xml.Split(new[] { "<Row" }, StringSplitOptions.None).Length - 1);
                File.Delete(fajl);
            }
        }

        [Fact]
        public void VageJedinicePoPerioduUPanelu()
        {
            using (Form f = Otvori(new FrmSignalVagaRazmenaIstorijat(), "101", 1, 0))
            {
                PrimeniIOtvoriPanel(f, "Prodavnica Centar");
            }
        }

        [Fact]
        public void BezJediniceTraziObavezanPodatak()
        {
            using (Form f = Otvori(new FrmSignalRazmenaIstorijat(), "", 0, 9))
            {
                List<string> poruke = TestPomoc.SaDijalozima(() => P<Button>(f, "butPrimeni").PerformClick());
                Assert.Equal(new[] { "Obavezan podatak:\nOrganizaciona jedinica" }, poruke);
                // A null DataSource shows that the search never filled the grid after the
                // required-field message.
                Assert.Null(P<DataGridView>(f, "gridZahtevi").DataSource);
            }
        }
    }
}
