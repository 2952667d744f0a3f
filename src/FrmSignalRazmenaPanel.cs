/*
 * Shows one exchange request of an organisational unit in a read-only form. The constructor stores
 * the request Guid, unit key, procedure name, stage table, caption ids and device label, builds
 * two grids and a close button, and hooks Load to Popuni. Popuni runs the procedure on the
 * HubiePos_Razmena database and takes only the first returned row. It fills the data grid with
 * labelled values and the stage grid with one row per stage, putting that stage's integer state in
 * the row's Tag. The CellFormatting handler colours the state cell from that Tag, so NazivStanja
 * and the colour rule must stay in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;
using Albeno.Systems.Configurations;
using Albeno.Windows.Controls.HubieDialogs;

namespace POS
{
    // Panel of one exchange request with the unit's registers: its data and the state of each stage.
    public class FrmSignalRazmenaPanel : BazneKlase.BaznaForma
    {
        readonly Guid GuidZahteva;
        readonly Int32 Fk_OrgJed;
        readonly String Procedura;
        /// <summary>
        /// Each row is {result column name, label}, and the column name is read straight from the
        /// returned row. A stage whose column the procedure does not return makes the DataRow
        /// indexer throw.
        /// </summary>
        readonly String[,] Faze;            // column, name
        /// <summary>
        /// Task_Id indexes this array directly. Values outside 0..Length-1 are shown as the bare
        /// number instead of a caption.
        /// </summary>
        readonly String[] Lekseme;          // state caption by Task_Id
        readonly String KolonaUredjaja;      // register / scale name column

        DataGridView gridPodaci, gridFaze;

        /// <summary>
        /// Default panel: sp_SignalGetZahtev, six stages (A, C, P, S, R, Z), nine caption ids
        /// covering Task_Id 0 to 8, and the device row labelled "Kasa".
        /// </summary>
        public FrmSignalRazmenaPanel(Guid xGuid, Int32 xFk_OrgJed)
            : this(xGuid, xFk_OrgJed, "sp_SignalGetZahtev",
                   new String[,] { { "A", "Artikli" }, { "C", "Cene" }, { "P", "Popusti" }, { "S", "Šifarnici" }, { "R", "Radnici" }, { "Z", "Zaključenje" } },
                   new String[] { "", "10815", "10814", "10813", "10812", "17374", "17376", "17375", "17377" }, "Kasa")
        {
        }

        /// <summary>
        /// The fields must be set before the grids are built, because the stage grid's height is
        /// computed from Faze's row count.
        /// </summary>
        protected FrmSignalRazmenaPanel(Guid xGuid, Int32 xFk_OrgJed, String xProcedura, String[,] xFaze, String[] xLekseme, String xKolonaUredjaja)
        {
            GuidZahteva = xGuid;
            Fk_OrgJed = xFk_OrgJed;
            Procedura = xProcedura;
            Faze = xFaze;
            Lekseme = xLekseme;
            KolonaUredjaja = xKolonaUredjaja;

            Size = new Size(560, 540);
            MinimizeBox = MaximizeBox = false;
            ShowIcon = ShowInTaskbar = false;
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterParent;

            gridPodaci = NoviGrid("gridPodaci", "Podatak", "Vrednost");
            gridPodaci.Dock = DockStyle.Fill;
            gridFaze = NoviGrid("gridFaze", "Faza", "Stanje");
            gridFaze.Dock = DockStyle.Bottom;
            // 25 matches ColumnHeadersHeight and 22 matches RowTemplate.Height set in NoviGrid,
            // plus 2. With six stages this is 25 + 132 + 2 = 159, so every stage row shows without
            // scrolling.
            gridFaze.Height = 25 + 22 * Faze.GetLength(0) + 2;
            gridFaze.CellFormatting += gridFaze_CellFormatting;

            Button butZatvori = new Button { Text = "Zatvori", Dock = DockStyle.Bottom, Height = 34, BackColor = Color.DimGray, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            butZatvori.Click += (s, e) => Close();
            // Esc closes the form through this button.
            CancelButton = butZatvori;

            // WinForms docks the last-added control first. So the button takes the very bottom,
            // the stage grid sits above it, and the fill grid gets what is left. Changing this add
            // order changes that stacking.
            Controls.Add(gridPodaci);
            Controls.Add(gridFaze);
            Controls.Add(butZatvori);
            // The query runs when the form loads, not in the constructor, so constructing the form
            // does not touch the database.
            Load += (s, e) => Popuni();
        }

        /// <summary>
        /// Builds a read-only, single-row-select, two-column grid whose column names are "k" plus
        /// the header text. The 25 and 22 pixel heights here are what the stage grid's height
        /// formula assumes.
        /// </summary>
        static DataGridView NoviGrid(String ime, String kolona1, String kolona2)
        {
            DataGridView g = new DataGridView
            {
                Name = ime, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, BackgroundColor = Color.White, BorderStyle = BorderStyle.None, GridColor = Color.Gainsboro,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, EnableHeadersVisualStyles = false,
                ColumnHeadersHeight = 25, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            g.RowTemplate.Height = 22;
            g.ColumnHeadersDefaultCellStyle.BackColor = Color.Gray;
            g.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            g.DefaultCellStyle.SelectionBackColor = Color.Gainsboro;
            g.DefaultCellStyle.SelectionForeColor = Color.Black;
            g.Columns.Add("k" + kolona1, kolona1);
            g.Columns.Add("k" + kolona2, kolona2);
            // Against the default weight of 100 for the second column, the label column gets about
            // 40/140 of the width.
            g.Columns[0].FillWeight = 40;
            return g;
        }

        /// <summary>
        /// Fills both grids from the first row of the procedure's result. It relies on the result
        /// having the columns named below and one column per stage letter.
        /// </summary>
        private void Popuni()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(AppSettingsHelper.FormirajKonekcioniStringZaBazu("HubiePos_Razmena")))
            using (SqlDataAdapter adapter = new SqlDataAdapter(Procedura, conn))
            {
                adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                adapter.SelectCommand.Parameters.Add("@Guid_Zahteva", SqlDbType.UniqueIdentifier).Value = GuidZahteva;
                adapter.SelectCommand.Parameters.Add("@Fk_OrgJed", SqlDbType.Int).Value = Fk_OrgJed;
                // On any exception the error text is shown and the table stays empty. The no-data
                // path below then follows as well, so the form also closes.
                try
                {
                    adapter.Fill(dt);
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
            }
            if (dt.Rows.Count < 1)
            {
                PorukaDlg.PrikaziGresku("Nema podataka za prikaz !");
                // The close is queued with BeginInvoke so it runs after this Load handler returns,
                // not while the form is still being shown.
                BeginInvoke(new Action(Close));
                return;
            }

            DataRow r = dt.Rows[0];
            Int32 task = meConvert2Int32(r["Task_Id"]);
            // For example Fk_Zahtev 42, Sifra_OJ 101 and Naziv_OJ "Centar" give the title "ID 42 -
            // [101] Centar".
            Text = "ID " + r["Fk_Zahtev"] + " - [" + r["Sifra_OJ"] + "] " + r["Naziv_OJ"];

            gridPodaci.Rows.Add("ID", r["Fk_Zahtev"]);
            gridPodaci.Rows.Add(BazneFunkcije.bfMojCaption("142"), "[" + r["Sifra_OJ"] + "] " + r["Naziv_OJ"]);
            // If the result has Sifra_Kasa, this shows "[code] name" of the register. Otherwise it
            // reads Naziv_Vage, so a result without Sifra_Kasa must carry Naziv_Vage.
            gridPodaci.Rows.Add(KolonaUredjaja, dt.Columns.Contains("Sifra_Kasa") ? "[" + r["Sifra_Kasa"] + "] " + r["Naziv_Kasa"] : r["Naziv_Vage"]);
            // With the default nine captions, Task_Id 3 shows the caption of Lekseme[3], while 12
            // or -1 shows "12" or "-1".
            gridPodaci.Rows.Add(BazneFunkcije.bfMojCaption("12101"), task >= 0 && task < Lekseme.Length ? BazneFunkcije.bfMojCaption(Lekseme[task]) : task.ToString());
            gridPodaci.Rows.Add(BazneFunkcije.bfMojCaption("107"), r["Korisnik"]);
            gridPodaci.Rows.Add("Radnik", "[" + r["Sifra_Radnik"] + "] " + r["Naziv_Radnik"]);
            // The dd.MM.yyyy HH:mm:ss pattern applies when the column holds a DateTime.
            gridPodaci.Rows.Add("Datum i vreme", String.Format("{0:dd.MM.yyyy HH:mm:ss}", r["D_Ins"]));
            gridPodaci.Rows.Add("Poslednja izmena", String.Format("{0:dd.MM.yyyy HH:mm:ss}", r["D_Upd"]));
            gridPodaci.Rows.Add("Dodatni podatak", r["DodatniPodatak"]);
            gridPodaci.Rows.Add("Dodatni podatak 1", r["DodatniPodatak1"]);
            gridPodaci.Rows.Add("Guid", r["Guid_Zahteva"]);

            // For a stage row {"A", "Artikli"}, the state is read from column A and the row reads
            // "A - Artikli".
            for (int i = 0; i < Faze.GetLength(0); i++)
            {
                Int32 stanje = meConvert2Int32(r[Faze[i, 0]]);
                int red = gridFaze.Rows.Add(Faze[i, 0] + " - " + Faze[i, 1], NazivStanja(stanje));
                // The Tag holds the boxed Int32 that gridFaze_CellFormatting casts back, so the
                // colour never depends on parsing the caption text.
                gridFaze.Rows[red].Tag = stanje;
            }
        }

        // The same meaning as the history grid's coloured squares.
        static String NazivStanja(Int32 stanje)
        {
            // The order of checks decides the text: 1 gives in progress, any negative gives an
            // error with its code (-3 gives "Greška (-3)"), and 100 gives done. Everything else,
            // such as 0, 2 to 99 or above 100, shows as waiting.
            if (stanje == 1) return "U toku";
            if (stanje < 0) return "Greška (" + stanje + ")";
            if (stanje == 100) return "Završeno";
            return "Čeka";
        }

        private void gridFaze_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the state column of data rows is coloured; the header row has index -1.
            if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
            // A row without a Tag counts as 0, which is white. The cast needs the Tag to be a
            // boxed Int32.
            Int32 stanje = (Int32)(gridFaze.Rows[e.RowIndex].Tag ?? 0);
            // The selection colours are set to the same value so the state colour stays visible on
            // the selected row.
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor =
                stanje == 1 ? Color.Gold : stanje < 0 ? Color.Crimson : stanje == 100 ? Color.LightGreen : Color.White;
            // White text is used only on the crimson error background.
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = stanje < 0 ? Color.White : Color.Black;
        }
    }
}
