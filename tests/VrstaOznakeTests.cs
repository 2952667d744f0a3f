/*
 * Drives the EpVrstaOznake form as a user would, by opening it, clicking its buttons and
 * split-button menu items, and checking its grids, tabs, status texts and the dialogs each click
 * raises. Private controls are reached by name through TestPomoc, and every click runs under its
 * dialog handler. The returned list of dialog texts is therefore the record of what the form asked
 * or reported. Each test creates a type under a name made unique by a GUID fragment and deletes it
 * at the end, so repeated runs do not meet leftover records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BibliotekaKlasa;
using epKontroleNew;
using Xunit;

namespace POS.Tests
{
    public class VrstaOznakeTests
    {
        /// <summary>
        /// Makes sure the one-time login has run before any form is created.
        /// </summary>
        public VrstaOznakeTests() { TestPomoc.Prijavi(); }

        static T P<T>(object o, string naziv) { return TestPomoc.Polje<T>(o, naziv); }

        static EpVrstaOznake Otvori()
        {
            EpVrstaOznake f = new EpVrstaOznake();
            // Show and DoEvents let the form load and fill its grid before the test touches it.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static List<string> Klik(Form f, string dugme, DialogResult odgovor = DialogResult.OK)
        {
            return TestPomoc.SaDijalozima(() => P<Button>(f, dugme).PerformClick(), odgovor);
        }

        /// <summary>
        /// Gives null when the grid has no current row, so callers can compare without checking
        /// first.
        /// </summary>
        static string Tekuci(DataGridView g, string kolona) { return g.CurrentRow == null ? null : Convert.ToString(g.CurrentRow.Cells[kolona].Value); }

        // A new type through Novi (proposed code, name, picture), saved; the grid stays on it.
        static string NoviTip(EpVrstaOznake f, string naziv)
        {
            DataGridView g = P<DataGridView>(f, "DGV_VRO");
            // The expected proposed code is the highest code in the grid plus one, or 1 for an
            // empty grid; codes 1, 2 and 5 give 6.
            int sledeca = g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Sifra"].Value)).DefaultIfEmpty(0).Max() + 1;
            Assert.Empty(Klik(f, "epNovi1"));
            EpH_TextBoxGlobal sifra = P<EpH_TextBoxGlobal>(f, "tbSifra");
            // Novi switches to the detail tab and offers the code read-only; no dialog may appear.
            Assert.Equal(1, P<TabControl>(f, "tabControl1").SelectedIndex);
            Assert.Equal(sledeca.ToString(), sifra.Text);
            Assert.True(sifra.ReadOnly);
            P<EpH_TextBoxGlobal>(f, "tbNaziv").Text = naziv;
            // A picture is filled in because saving without one reports it as a required field, as
            // ObavezniPodaci shows.
            Bitmap slika = new Bitmap(12, 12);
            using (Graphics gr = Graphics.FromImage(slika)) gr.Clear(Color.Gold);
            P<EpH_ImageControl>(f, "IMG_SLIKA").XImage = slika;
            Assert.Empty(Klik(f, "epSacuvaj1"));
            // After saving, the form is back in browse mode on the list tab with the new row
            // current.
            Assert.True(f.pControlMode);
            Assert.Equal(0, P<TabControl>(f, "tabControl1").SelectedIndex);
            Assert.Equal(naziv, Tekuci(g, "Naziv"));
            return sifra.Text;
        }

        static void ObrisiTip(EpVrstaOznake f, string naziv)
        {
            DataGridView g = P<DataGridView>(f, "DGV_VRO");
            // The row must be found first, because delete acts on the current row.
            Assert.True(g.EpH_Lociraj(naziv, "Naziv", false));
            // Yes answers the single confirmation, and the row must then be gone from the grid.
            Assert.Equal(new[] { "Da li želite da obrišete izabrani slog?" }, Klik(f, "epBrisanje1", DialogResult.Yes));
            Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["Naziv"].Value) == naziv);
        }

        static void MeniStavka(EpH_SplitButton dugme, int id, DialogResult odgovor, List<string> dijalozi)
        {
            // The menu is shown first, and its item is then taken from the button's private meni
            // field.
            dugme.PrikaziMeni();
            ContextMenuStrip meni = P<ContextMenuStrip>(dugme, "meni");
            // Single throws unless exactly one item carries the given ID.
            EpH_ContextStripMenuItem stavka = meni.Items.OfType<EpH_ContextStripMenuItem>().Single(i => i.CUSTOM_PODATAK.ID == id);
            // Dialog texts are appended to the caller's list so a test can count them over several
            // steps.
            dijalozi.AddRange(TestPomoc.SaDijalozima(() => stavka.PerformClick(), odgovor));
        }

        [Fact]
        public void TipDodajIzmeniObrisi()
        {
            // Eight hex characters from a GUID keep the name unique between runs.
            string naziv = "Oznaka " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (EpVrstaOznake f = Otvori())
            {
                DataGridView g = P<DataGridView>(f, "DGV_VRO");
                NoviTip(f, naziv);
                // Inserting fills only the entered-by status text; the changed-by text stays empty
                // until an edit is saved.
                Assert.StartsWith("Uneo: admin [", P<ToolStripItem>(f, "ST_UNEO").Text);
                Assert.Equal("", P<ToolStripItem>(f, "ST_IZMENIO").Text);

                Assert.Empty(Klik(f, "epIzmena1"));
                Assert.False(P<EpH_TextBoxGlobal>(f, "tbNaziv").ReadOnly);
                P<EpH_TextBoxGlobal>(f, "tbNaziv").Text = naziv + " 2";
                P<EpH_CheckBox>(f, "chkNiziPrioritet").Checked = true;
                Assert.Empty(Klik(f, "epSacuvaj1"));
                Assert.Equal(naziv + " 2", Tekuci(g, "Naziv"));
                // The lower-priority flag set in the edit must come back in the grid row.
                Assert.Equal(true, g.CurrentRow.Cells["NiziPrioritet"].Value);
                Assert.StartsWith("Izmenio: admin [", P<ToolStripItem>(f, "ST_IZMENIO").Text);

                // A change given up leaves the record as it was.
                Assert.Empty(Klik(f, "epIzmena1"));
                P<EpH_TextBoxGlobal>(f, "tbNaziv").Text = "ne čuva se";
                Assert.Empty(Klik(f, "epPonisti1"));
                Assert.Equal(naziv + " 2", P<EpH_TextBoxGlobal>(f, "tbNaziv").Text);

                // Back from the exceptions tab the grid stays on the same type.
                TabControl tc = P<TabControl>(f, "tabControl1");
                // Tab 2 holds the exceptions, and its panel title names the current type.
                tc.SelectedIndex = 2;
                Assert.Equal("Izuzeci - " + naziv + " 2", P<Control>(f, "panOZN_STV").Text);
                tc.SelectedIndex = 0;
                Assert.Equal(naziv + " 2", Tekuci(g, "Naziv"));

                ObrisiTip(f, naziv + " 2");
            }
        }

        [Fact]
        public void IzuzeciPojedinacnoIMasovno()
        {
            string naziv = "Izuzeci " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (EpVrstaOznake f = Otvori())
            {
                // A new type starts with no exceptions, which keeps the row counts below exact.
                NoviTip(f, naziv);
                P<TabControl>(f, "tabControl1").SelectedIndex = 2;
                DataGridView g = P<DataGridView>(f, "DGV_OZN_STV");
                EpH_SplitButton novi = P<EpH_SplitButton>(f, "butNovi"), brisanje = P<EpH_SplitButton>(f, "butBrisanje");
                // On the exceptions tab the split buttons are shown and the main edit button is
                // hidden.
                Assert.True(novi.Visible);
                Assert.False(P<Button>(f, "epIzmena1").Visible);
                Assert.Equal(0, g.Rows.Count);
                List<string> dijalozi = new List<string>();
                // Codes are sorted so the checks do not depend on grid order.
                Func<string[]> sifre = () => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Sifra_OrgJed"].Value.ToString()).OrderBy(s => s).ToArray();

                // One unit by its code.
                MeniStavka(novi, 5482, DialogResult.OK, dijalozi);
                EpH_Konsult_MS_Lite oj = P<EpH_Konsult_MS_Lite>(f, "konsOJ_STV");
                // The unit is entered by code in the lookup control, and Potvrdi resolves its
                // name.
                P<TextBox>(oj, "sifra").Text = "101";
                oj.Potvrdi();
                Assert.Equal("Prodavnica Centar", oj.CUSTOM_PODATAK.Naziv);
                dijalozi.AddRange(Klik(f, "epSacuvaj1"));
                // Adding a single unit raises no dialog at all.
                Assert.Empty(dijalozi);
                Assert.Equal("101", Tekuci(g, "Sifra_OrgJed"));
                Assert.StartsWith("Uneo: admin [", P<ToolStripItem>(f, "ST_UNEO").Text);

                // Every unit of a store format, after the confirmation naming it; the unit already there stays once.
                MeniStavka(novi, 5319, DialogResult.OK, dijalozi);
                EpH_CheckedListBoxMS format = P<EpH_CheckedListBoxMS>(f, "cboFk_St_266_STV");
                Assert.True(format.Visible);
                CheckedListBox lista = P<CheckedListBox>(format, "lista");
                // The format entry is checked by its shown name, since the list holds static
                // items.
                lista.SetItemChecked(lista.Items.Cast<BibliotekaKlasa.EpH_StaticnaStavka>().ToList().FindIndex(s => s.Naziv_Stavke == "Maloprodaja"), true);
                Assert.Equal(new[] { "Da li želite da dodate izuzetak za sve organizacione jedinice formata\nMaloprodaja?" }, Klik(f, "epSacuvaj1", DialogResult.Yes));
                // Unit 101 was already an exception and appears once, not twice.
                Assert.Equal(new[] { "101", "102", "103" }, sifre());
                Assert.False(format.Visible);

                // A unit of another format, deleted with its whole format; after that the plain buttons work on one unit again.
                MeniStavka(novi, 5482, DialogResult.OK, dijalozi);
                P<TextBox>(oj, "sifra").Text = "201";
                oj.Potvrdi();
                dijalozi.AddRange(Klik(f, "epSacuvaj1"));
                // Unit 201 joins the three units of the first format, giving four rows.
                Assert.Equal(4, g.Rows.Count);
                // With 201 current, this menu item deletes every exception of 201's format after a
                // confirmation naming that format.
                MeniStavka(brisanje, 6758, DialogResult.Yes, dijalozi);
                Assert.Equal("Da li želite da obrišete izuzetak za sve organizacione jedinice formata\nVeleprodaja?", dijalozi.Last());
                Assert.Equal(new[] { "101", "102", "103" }, sifre());
                g.EpH_Lociraj("102", "Sifra_OrgJed", false);
                // The plain delete button removes only the current unit.
                Assert.Equal(new[] { "Da li želite da obrišete izabrani slog?" }, Klik(f, "butBrisanje", DialogResult.Yes));
                Assert.Equal(new[] { "101", "103" }, sifre());
                // Clicking butNovi directly starts the single-unit entry again, as the following
                // code entry shows.
                dijalozi.AddRange(Klik(f, "butNovi"));
                P<TextBox>(oj, "sifra").Text = "202";
                oj.Potvrdi();
                dijalozi.AddRange(Klik(f, "epSacuvaj1"));
                Assert.Equal(new[] { "101", "103", "202" }, sifre());

                // The rest of a format at once, then one exception by the menu.
                g.EpH_Lociraj("101", "Sifra_OrgJed", false);
                // With 101 current, the same menu item removes 101 and 103, the rest of their
                // format, and leaves 202.
                MeniStavka(brisanje, 6758, DialogResult.Yes, dijalozi);
                Assert.Equal(new[] { "202" }, sifre());
                // This menu item deletes only the current exception, here 202.
                MeniStavka(brisanje, 9714, DialogResult.Yes, dijalozi);
                Assert.Equal("Da li želite da obrišete izabrani slog?", dijalozi.Last());
                Assert.Equal(0, g.Rows.Count);
                // Only the three delete confirmations were collected; the additions raised none.
                Assert.Equal(3, dijalozi.Count);

                P<TabControl>(f, "tabControl1").SelectedIndex = 0;
                ObrisiTip(f, naziv);
            }
        }

        [Fact]
        public void ObavezniPodaci()
        {
            using (EpVrstaOznake f = Otvori())
            {
                Assert.Empty(Klik(f, "epNovi1"));
                // Carriage returns are stripped so the message compares with plain line feeds;
                // both Naziv and Slika are listed.
                Assert.Equal(new[] { "Obavezan podatak:\nNaziv\nSlika\n" }, Klik(f, "epSacuvaj1").Select(s => s.Replace("\r", "")));
                // A failed save keeps the form in edit mode until Ponisti is clicked.
                Assert.False(f.pControlMode);
                Assert.Empty(Klik(f, "epPonisti1"));
                Assert.True(f.pControlMode);

                // A type with exceptions is not deleted; the procedure's message is shown.
                DataGridView g = P<DataGridView>(f, "DGV_VRO");
                // Type Akcija must already exist in the data with exceptions.
                Assert.True(g.EpH_Lociraj("Akcija", "Naziv", false));
                // The confirmation is followed by the message the delete procedure returns instead
                // of removing the row.
                Assert.Equal(new[] { "Da li želite da obrišete izabrani slog?", "Vrsta oznake ima izuzetke; prvo obrišite izuzetke." },
                    Klik(f, "epBrisanje1", DialogResult.Yes));

                P<TabControl>(f, "tabControl1").SelectedIndex = 2;
                List<string> dijalozi = new List<string>();
                MeniStavka(P<EpH_SplitButton>(f, "butNovi"), 5482, DialogResult.OK, dijalozi);
                dijalozi.AddRange(Klik(f, "epSacuvaj1"));
                // A unit entry saved without a code reports the required field, and Ponisti ends
                // it before the format entry starts.
                dijalozi.AddRange(Klik(f, "epPonisti1"));
                MeniStavka(P<EpH_SplitButton>(f, "butNovi"), 5319, DialogResult.OK, dijalozi);
                dijalozi.AddRange(Klik(f, "epSacuvaj1"));
                // Trim removes the line breaks that follow the heading of the required-field
                // message.
                Assert.Equal(new[] { "Obavezan podatak:", "Niste izabrali format prodajnog objekta." }, dijalozi.Select(s => s.Trim()));
                Assert.False(f.pControlMode);
                Assert.Empty(Klik(f, "epPonisti1"));
                Assert.True(f.pControlMode);
            }
        }
    }
}
