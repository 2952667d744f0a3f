/*
 * Shows the history of exchange requests in a grid, filtered by organisational unit, cash
 * register, date period and task. Primeni validates the filter in MozeFilter and then
 * NapuniIstorijat fills the grid from the stored procedure sp_SignalGetZahteviUPeriodu.
 * CellPainting draws the six status columns as coloured squares. Double-click or Prikaz opens
 * FrmSignalRazmenaPanel for the selected row's GUID and organisational unit. The outlook bar
 * starts an Excel export through the EXPORT component, whose start event supplies the grid. The
 * wait panel molimSacekajte1 is shown and hidden around each long step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BazneKlase;
using BibliotekaKlasa;
using epKontrole;
using Albeno.Forme;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.Systems.Configurations;
using Albeno.Windows.Controls.HubieDialogs;

namespace POS
{
    public partial class FrmSignalRazmenaIstorijat : BazneKlase.BaznaForma
    {
        // ovde se cuvaju parametri koji nam stignu iz druge forme
        private Int32 Fk_OrgJed = 0;
        /// <summary>
        /// Code and name of the organisational unit passed in by the caller. Formatiraj writes them
        /// into konsNosilac only when Fk_OrgJed is greater than zero.
        /// </summary>
        private Int32 SifraOrgJed = 0;
        private String NazivOrgJed = String.Empty;

        /// <summary>
        /// Brush and pen pairs for the status squares. The five SolidBrush objects are disposed in
        /// the Dispose override. The pens are shared system pens from the Pens class, so they are
        /// never disposed here.
        /// </summary>
        Brush Brush_Bela = new SolidBrush(Color.White);
        Pen Pen_Bela = Pens.Silver;
        Brush Brush_Siva = new SolidBrush(Color.Gray);
        Pen Pen_Siva = Pens.DimGray;
        Brush Brush_Zelena = new SolidBrush(Color.LightGreen);
        Pen Pen_Zelena = Pens.Green;
        Brush Brush_Crvena = new SolidBrush(Color.Crimson);
        Pen Pen_Crvena = Pens.Black;
        Brush Brush_Zuta = new SolidBrush(Color.Gold);
        Pen Pen_Zuta = Pens.DimGray;

        DataTable Podaci = null;

        String LeksemaPrimeni = BazneFunkcije.bfMojCaption("2242");


        /// <summary>
        /// InitializeComponent must run first because InitOutlookBar adds bars to epOutlookBar,
        /// which it creates. With AutoGenerateColumns off, binding a table fills only the designer
        /// columns whose DataPropertyName matches a result column. Extra columns from the procedure
        /// are not appended.
        /// </summary>
        public FrmSignalRazmenaIstorijat()
        {
            InitializeComponent();

            InitOutlookBar();

            gridZahtevi.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Chains to this() so the controls exist, then only stores the values. They reach the
        /// controls later, in Formatiraj on Load.
        /// </summary>
        public FrmSignalRazmenaIstorijat(Int32 xFk_OrgJed, Int32 xSifraOrgJed, String xNazivOrgJed) : this()
        {
            Fk_OrgJed = xFk_OrgJed;
            SifraOrgJed = xSifraOrgJed;
            NazivOrgJed = xNazivOrgJed;
        }

        /// <summary>
        /// Current grid row count, or 0 if reading it throws.
        /// </summary>
        Int32 BrojRedova
        {
            get
            {
                try
                {
                    return gridZahtevi.Rows.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        // ovde je GUID u jednorednom modu
        Guid CurrGuidRazmena
        {
            // Returns Guid.Empty when no row is selected, because SelectedRows[0] then throws. It
            // also returns Guid.Empty when the cell does not hold a Guid, because the cast throws.
            // MultiSelect is off, so only the first selected row is ever read.
            get
            {
                try
                {
                    return (Guid)gridZahtevi.SelectedRows[0].Cells["kGuid_Zahteva"].Value;
                }
                catch
                {
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Reads the hidden kFk_OrgJed column of the selected row as text and converts it. Any
        /// exception, such as no selection or a null value, yields 0.
        /// </summary>
        Int32 FK_ORGJEDINICA
        {
            get
            {
                try
                {
                    return gridZahtevi.SelectedRows[0].Cells["kFk_OrgJed"].Value.ToString().meConvert2Int32();
                }
                catch
                {
                }
                return 0;
            }
        }

        /// <summary>
        /// Formatting runs on Load, not in the constructor. The three-argument constructor sets its
        /// fields only after this() returns, so running earlier would see them still at zero.
        /// </summary>
        private void FrmSignalRazmenaIstorijat_Load(object sender, EventArgs e)
        {
            Formatiraj();
        }

        private void Formatiraj()
        {
            Text = GetTextLekseme(10818);

            // The organisational unit checkbox is cleared and disabled. Because of this, the
            // konsNosilac.wCheckBox1 test in MozeFilter stays false and a unit must be chosen.
            konsNosilac.wCheckBox1.Checked = false;
            konsNosilac.wCheckBox1.Enabled = false;

            grupaFilter.Text = BazneFunkcije.bfMojCaption("12073");

            // Item order matters: NapuniIstorijat sends cboTask.SelectedIndex as @Task_Id. Here
            // the first caption is 0 and the last one, "Sva stanja", is 9. Inserting or reordering
            // items changes the values the procedure receives.
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("2797"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("10815"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("10814"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("10813"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("10812"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("17374"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("17376"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("17375"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("17377"));
            cboTask.Items.Add(BazneFunkcije.bfMojCaption("1398"));          // Sva stanja

            cboTask.SelectedIndex = 0;

            // da bi resetovali prikaz lekseme na wConsult-u ako je promenjena checkbox vrednost
            konsKasa.wCheckBox1.CheckedChanged += new System.EventHandler(PromeniLabela);

            // Prefills the filter from the caller's values. For example, Fk_OrgJed 12 with code
            // 305 shows "305" in the code box and sets pIdSloga to "12", which later becomes
            // @Fk_OrgJed.
            if (Fk_OrgJed > 0)
            {
                konsNosilac.wEditBox1.Text = SifraOrgJed.ToString("0");
                konsNosilac.wEditBox2.Text = NazivOrgJed;
                konsNosilac.pIdSloga = Fk_OrgJed.ToString("0");
            }

            // The chained assignment sets both the period property and its edit box to today. This
            // replaces the designer's fixed dates, so the default period is the single current
            // day.
            wPeriod1.DateFrom =
            wPeriod1.wEditBox1.Text =
                    DateTime.Now.ToString("dd.MM.yyyy");
            wPeriod1.DateUntil =
            wPeriod1.wEditBox2.Text =
                    DateTime.Now.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Custom painting for the status columns kA, kC, kP, kS, kR and kZ. All other columns keep
        /// default painting.
        /// </summary>
        private void gridZahtevi_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (DesignMode) return;

            // Row index -1 is the header row, so the headers are painted normally.
            if (e.RowIndex < 0) return;

            if (gridZahtevi.Columns[e.ColumnIndex].Name == "kA" ||
                gridZahtevi.Columns[e.ColumnIndex].Name == "kC" ||
                gridZahtevi.Columns[e.ColumnIndex].Name == "kP" ||
                gridZahtevi.Columns[e.ColumnIndex].Name == "kS" ||
                gridZahtevi.Columns[e.ColumnIndex].Name == "kR" ||
                gridZahtevi.Columns[e.ColumnIndex].Name == "kZ")
            {

                String Naziv = gridZahtevi.Columns[e.ColumnIndex].Name;

                // The square side is the cell height minus 10, centred in the cell. For example, a
                // 20 by 20 cell (designer width 20, row template height 20) gives Ho 10 and
                // offsets (20-10)/2 = 5, so a 10x10 square sits 5 pixels in from each edge.
                int H = e.CellBounds.Height;
                int Ho = e.CellBounds.Height - 10;
                int w = e.CellBounds.Width;
                int BrojAktivan = 0;

                try
                {
                    // BrojAktivan stays 0 when the value is null or the conversion throws, and the
                    // cell then gets a white square.
                    BrojAktivan = e.Value.ToString().meConvert2Int32();
                }
                catch
                {
                }

                Rectangle rect = new Rectangle(
                        e.CellBounds.X + (w - Ho) / 2,
                        e.CellBounds.Y + (H - Ho) / 2,
                        Ho, Ho);

                // Brushes built from the grid colour and the cell back colour are created on each
                // paint and released by the using blocks.
                using (Brush gridBrush = new SolidBrush(this.gridZahtevi.GridColor),
                        backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // Erase the cell
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                        // Draw the grid lines (only the right and bottom lines;
                        // DataGridView takes care of the others).
                        e.Graphics.DrawLine(gridLinePen,
                            e.CellBounds.Left,
                            e.CellBounds.Bottom - 1,
                            e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);
                        e.Graphics.DrawLine(gridLinePen,
                            e.CellBounds.Right - 1,
                            e.CellBounds.Top,
                            e.CellBounds.Right - 1,
                            e.CellBounds.Bottom);

                        try
                        {
                            // Maps the value to a colour: 1 is gold, any negative is crimson, 100
                            // is light green, and every other value, including 0, is white. The
                            // branches do not overlap, so their order does not change the result.
                            if (BrojAktivan == 1)
                            {
                                e.Graphics.FillRectangle(Brush_Zuta, rect);
                                e.Graphics.DrawRectangle(Pen_Zuta, rect);
                            }
                            else if (BrojAktivan < 0)
                            {
                                e.Graphics.FillRectangle(Brush_Crvena, rect);
                                e.Graphics.DrawRectangle(Pen_Crvena, rect);
                            }
                            else if (BrojAktivan == 100)
                            {
                                e.Graphics.FillRectangle(Brush_Zelena, rect);
                                e.Graphics.DrawRectangle(Pen_Zelena, rect);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(Brush_Bela, rect);
                                e.Graphics.DrawRectangle(Pen_Bela, rect);
                            }
                        }
                        catch
                        {
                        }

                        // Marks the cell as painted so the grid does not draw the numeric value
                        // over the square.
                        e.Handled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Makes any mouse button move the current cell. With FullRowSelect this also selects the
        /// row, so CurrGuidRazmena and FK_ORGJEDINICA read the clicked row.
        /// </summary>
        private void gridZahtevi_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                try
                {
                    gridZahtevi.CurrentCell = gridZahtevi.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                catch
                {
                }
            }
        }

        private void gridZahtevi_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header row (-1) is ignored. Any data row opens the panel for the selected row.
            if (e.RowIndex > -1)
            {
                PrikazSignalPanela(CurrGuidRazmena);
            }
        }

        /// <summary>
        /// The grid is refilled only after the filter passes validation.
        /// </summary>
        private void butPrimeni_Click(object sender, EventArgs e)
        {
            if (MozeFilter())
            {
                NapuniIstorijat();
            }
        }

        /// <summary>
        /// Called by the EXPORT component at the start of an export. It supplies the grid to export
        /// and uses the form title as both sheet name and file name. Errors are swallowed, so the
        /// export then proceeds with whatever values were already set.
        /// </summary>
        private void EXPORT_EpH_StartExport(object sender, EpH_StartExportEventArgs e)
        {
            try
            {
                e.EpH_SHEET_NAME = this.Text;
                e.EpH_FILE_NAME = this.Text;
                e.EpH_RowZaglavljaHeight = 19;
                e.EpH_BrojRedovaZaglavlja = EpH_HEADERS.EpH_DGV_HeaderRowsCount;
                e.EpH_DGV = gridZahtevi;
            }
            catch
            {
            }
        }

        // na zavrsetku export procedure se skriva poruka cekanja
        private void EXPORT_EpH_StopExport(object sender, EpH_StopExportEventArgs e)
        {
            molimSacekajte1.Visible = false;
        }

        #region -----  Wconsults  -----
        /// <summary>
        /// After an organisational unit is chosen, the cash register lookup is scoped to it through
        /// GroupID, using the unit's record id. When the unit name is empty, GroupID becomes
        /// "999999". Unless the register's checkbox is checked, the previous register choice is
        /// cleared, since it may belong to another unit.
        /// </summary>
        private void konsNosilac_PoslePopunjavanjaPodataka(object source,
                RControls.UI.Controls.WConsult.WConsultEventArgs ea)
        {
            Int32 GrupaId = 999999;
            if (konsNosilac.wEditBox2.Text.Trim().Length > 0)
            {
                GrupaId = konsNosilac.pIdSloga.meConvert2Int32();
            }
            konsKasa.GroupID = GrupaId.ToString("0");
            if (!konsKasa.wCheckBox1.Checked)
            {
                konsKasa.wEditBox1.Text =
                        konsKasa.wEditBox2.Text =
                        String.Empty;
                konsKasa.pIdSloga = "0";
            }
        }

        /// <summary>
        /// Before the register list opens, the typed unit code from wEditBox1 is passed in
        /// Setuj.pParametar4. Unlike the handler above, this uses the code, not the pIdSloga record
        /// id. An empty unit name gives 999999.
        /// </summary>
        private void konsKasa_PreListClicked(object source, System.ComponentModel.CancelEventArgs ea)
        {
            // posto izbor sifre kase je uvek vezan za jednu od sifri PJ, mora da se setuje sifra PJ-a
            Int32 GrupaId = 999999;
            if (konsNosilac.wEditBox2.Text.Trim().Length > 0)
            {
                GrupaId = konsNosilac.wEditBox1.Text.meConvert2Int32();
            }
            Setuj.pParametar4 = GrupaId.ToString("0");
        }
        #endregion ----- Wconsults -----

        private void butPrikaz_Click(object sender, EventArgs e)
        {
            // Opens the panel only when a row with a GUID is selected. PrikazSignalPanela
            // additionally requires an organisational unit.
            if (CurrGuidRazmena != Guid.Empty)
            {
                PrikazSignalPanela(CurrGuidRazmena);
            }
        }

        private Boolean MozeFilter()
        {
            if (konsKasa.wEditBox2.Text.Trim() == "" || konsKasa.wCheckBox1.Checked)
            {
                konsKasa.pIdSloga = "0";
            }

            if (konsNosilac.wCheckBox1.Checked)
            {
                konsNosilac.pIdSloga = "0";
            }

            // An organisational unit is required. If it is missing, the message shows lexeme 83
            // plus the field label, and focus moves to the code box.
            if (konsNosilac.wEditBox2.Text == String.Empty)
            {
                PorukaDlg.PrikaziInfoPoruku(BazneFunkcije.dajTextPoruke("83") +
                        "\n" + this.konsNosilac.wLabel1.Text);
                try
                {
                    this.konsNosilac.wEditBox1.Focus();
                    this.konsNosilac.wEditBox1.Select();
                }
                catch { }
                return false;
            }

            // A register is required only while its checkbox is unchecked.
            if (!konsKasa.wCheckBox1.Checked && konsKasa.wEditBox2.Text == String.Empty)
            {
                PorukaDlg.PrikaziInfoPoruku(BazneFunkcije.dajTextPoruke("83") +
                        "\n" + this.konsKasa.wLabel1.Text);
                try
                {
                    this.konsKasa.wEditBox1.Focus();
                    this.konsKasa.wEditBox1.Select();
                }
                catch { }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Puni grid zahtevima razmene za izabrani period
        /// </summary>
        private void NapuniIstorijat()
        {
            molimSacekajte1.Visible = true;
            // Unbinding first clears the old rows even when the new query fails.
            gridZahtevi.DataSource = null;
            DataTable dt = null;

            using (SqlConnection conn = new SqlConnection())
            {
                conn.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu("HubiePos_Razmena");
                SqlDataAdapter adapter = new SqlDataAdapter("sp_SignalGetZahteviUPeriodu", conn);
                adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // A timeout of int.MaxValue - 1 seconds, so the call waits practically without
                // limit.
                adapter.SelectCommand.CommandTimeout = int.MaxValue - 1;
                adapter.SelectCommand.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = AktivnoPreduzece.Sifra;
                adapter.SelectCommand.Parameters.Add("@Jezik_Id", SqlDbType.Int).Value = AktivanJezik.ID;
                adapter.SelectCommand.Parameters.Add("@Kor_Id", SqlDbType.Int).Value = AktivanKorisnik.ID;
                // The unit and register ids come from the consult controls' pIdSloga. MozeFilter
                // has already set the register id to "0" when needed. @Task_Id is the combo index
                // and the two extra-data parameters are empty strings.
                adapter.SelectCommand.Parameters.Add("@Fk_OrgJed", SqlDbType.Int).Value = konsNosilac.pIdSloga.meConvert2Int32();
                adapter.SelectCommand.Parameters.Add("@DatumOd", SqlDbType.DateTime).Value = wPeriod1.DatumOd;
                adapter.SelectCommand.Parameters.Add("@DatumDo", SqlDbType.DateTime).Value = wPeriod1.DatumDo;
                adapter.SelectCommand.Parameters.Add("@DodatniPodatak", SqlDbType.NVarChar).Value = String.Empty;
                adapter.SelectCommand.Parameters.Add("@DodatniPodatak1", SqlDbType.NVarChar).Value = String.Empty;
                adapter.SelectCommand.Parameters.Add("@Fk_Kasa", SqlDbType.Int).Value = konsKasa.pIdSloga.meConvert2Int32();
                adapter.SelectCommand.Parameters.Add("@Task_Id", SqlDbType.Int).Value = cboTask.SelectedIndex;
                adapter.SelectCommand.Parameters.Add("@Sort", SqlDbType.Int).Value = 0;
                DataSet ds = new DataSet();
                try
                {
                    // Fill opens and closes the connection by itself.
                    adapter.Fill(ds);
                    // dt is assigned before the empty check. A zero-row result therefore still
                    // shows the error and then binds an empty grid below.
                    dt = ds.Tables[0];

                    if (dt.Rows.Count < 1)
                    {
                        throw new Exception("Nema podataka !");
                    }
                }
                catch (Exception ex)
                {
                    // Shows the error, including the "no data" case raised above. The finally
                    // block hides the wait panel again on success too.
                    molimSacekajte1.Visible = false;
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                finally
                {
                    molimSacekajte1.Visible = false;
                    try
                    {
                        adapter.Dispose();
                        ds.Dispose();
                    }
                    catch { }
                }
            }

            // dt stays null only when Fill or the table lookup failed. In that case the grid is
            // left unbound.
            if (dt != null)
            {
                // Binds through the table's DefaultView rather than the table itself.
                gridZahtevi.DataSource = dt.DefaultView;
            }

        }


        /// <summary>
        /// Relabels the register consult when its checkbox changes: TextID 5114 when checked and
        /// 1413 otherwise. It assumes the checkbox's parent's parent is the WConsult, and the casts
        /// throw if that nesting differs.
        /// </summary>
        private void PromeniLabela(Object sender, EventArgs e)
        {
            RControls.UI.Controls.WCheckBox.WCheckBox wCb = (RControls.UI.Controls.WCheckBox.WCheckBox)sender;
            RControls.UI.Controls.WConsult.WConsult kons = (RControls.UI.Controls.WConsult.WConsult)wCb.Parent.Parent;

            switch (kons.Name)
            {
                case "konsKasa":
                    kons.TextID = wCb.Checked ? "5114" : "1413";
                    break;
            }
        }

        /// <summary>
        /// Opens another application form by name. It looks up the form's metadata, copies it into
        /// shared static settings (Setuj, Class1, AktivnaForma) and sets the connection string for
        /// the form's database. It then loads NameSpace.dll from the startup folder and creates the
        /// class NameSpace.FormName, which must implement IBaznaForma. Finally it applies language,
        /// rights and help, and shows the form modally.
        /// </summary>
        private void StartujFormu(String NameSpace, String FormName)
        {
            molimSacekajte1.Visible = true;
            Int32 pKljucnaFormaId = 0;

            // nalazenje forme u Administraciji
            try
            {
                // trazi se forma i na osnovu nje se popunjavaju ostali parametri forme
                Albeno.PoslovneKlase.FormaHubie frm;
                frm = Albeno.Kontroleri.Administracija.NadjiFormuPoNazivu(FormName.Trim());

                if (frm != null)
                {
                    BazneKlase.Setuj.SetUskladiteneProcedure(frm);

                    // When metadata is found, the caller's NameSpace is replaced by the one stored
                    // for the form.
                    NameSpace = frm.NamespaceForme; // popuni se ime DLL-a

                    Setuj.pKojaTabelaIzbazeJeVodeca = frm.NazivGlavneTabele;

                    // The helper keeps the namespace already in pFormaNamespace when it is set,
                    // otherwise the new one. This must happen before the next line overwrites
                    // pFormaNamespace.
                    Class1.pFormaNamespacePomocni = Class1.pFormaNamespace != String.Empty ?
                        Class1.pFormaNamespace : frm.NamespaceForme.ToString();

                    Class1.pFormaNamespace = frm.NamespaceForme;

                    Setuj.RptModel = frm.RptModel;
                    Setuj.pKojaSpRpt = frm.NazivReportSP;

                    // ime Help teme potrebne forme
                    Class1.pHelpName = frm.HelpTopicForme;

                    Setuj.pKojaSpRpt = frm.NazivReportSP;

                    // nivo pristupa koji je potreban za izmenu podataka u formi
                    Setuj.pNivoPristupaKorisnikaZaIzmenuPodataka = frm.NivoPristupZaIzmenu;
                    // Same pattern for the database name. The helper is saved before pImeBaze is
                    // replaced below, and the fallback is "HUBIE" when the form has no database
                    // name.
                    Class1.pImeBazePomocni = Class1.pImeBaze != String.Empty ?
                        Class1.pImeBaze : frm.NazivBaze;

                    pKljucnaFormaId = Convert.ToInt32(frm.Id);

                    AktivnaForma.Forma = frm;
                    if (frm.NazivBaze != String.Empty)
                    {
                        Class1.pImeBaze = frm.NazivBaze;
                    }
                    else
                    {
                        Class1.pImeBaze = "HUBIE";
                    }
                }
            }
            catch (Exception ex)
            {
                molimSacekajte1.Visible = false;
                PorukaDlg.PrikaziGresku(ex.Message);
                return;
            }

            Albeno.Forme.Interfejsi.IBaznaForma frm1 = null;

            // ovde mora da se eksplicitno setuje konekcioni string za bazu na koju se ukazuje
            Setuj.pConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(Class1.pImeBaze);
            Setuj.epConn.ConnectionString = Setuj.pConnectionString;

            // For example, NameSpace "X" and FormName "Y" give StartupPath\X.dll and class X.Y.
            String fullDLLpath = Application.StartupPath + "\\" + NameSpace.Trim() + ".dll";
            String fullClassPath = NameSpace.Trim() + "." + FormName.Trim();

            Assembly assm = null;
            try
            {
                // na osnovu imena DLL-a i klase se instancira objekat bazne forme
                assm = Assembly.LoadFrom(fullDLLpath);

                // The as cast yields null when the class is missing or does not implement
                // IBaznaForma. The else branch below then reports the option as unavailable,
                // unless the name is "Forma 1".
                frm1 = assm.CreateInstance(fullClassPath) as Albeno.Forme.Interfejsi.IBaznaForma;
            }
            catch (Exception ex)
            {
                PorukaDlg.PrikaziGresku("Greška prilikom učitavanja forme iz fajla " + fullDLLpath +
                        " Naziv klase : " + fullClassPath);
                molimSacekajte1.Visible = false;
                return;
            }

            if (frm1 != null)
            {
                // If the form's own precondition fails, it is not shown and no message is given
                // here.
                if (!frm1.IspunjenPreduslovZaStartovanje)
                {
                    this.molimSacekajte1.Visible = false;
                    ActiveForm.Cursor = Cursors.Default;
                    return;
                }

                frm1.TrenutniJezik = base.pTrenutniJezik;
                frm1.DefaultJezik = base.pTrenutniJezik;
                frm1.JeFormaPozvanaIzDrugeForme = false;
                frm1.RptModel = Setuj.RptModel;
                frm1.UserImaRWOgranicenje = EpRWPrava.meDaLiOgranicenje(pKljucnaFormaId);

                // obezbedjivanje Help pomoci za pozvanu formu
                Form frm2 = (Form)frm1;
                // Help starts switched off and is enabled with the form's keyword only when the
                // help provider has a help file set.
                frm1.EpHelpProvider.SetShowHelp(frm2, false);
                if (frm1.EpHelpProvider.HelpNamespace != String.Empty)
                {
                    frm1.EpHelpProvider.SetHelpKeyword(frm2, Class1.pHelpName);
                    frm1.EpHelpProvider.SetHelpNavigator(frm2, HelpNavigator.KeywordIndex);
                    frm1.EpHelpProvider.SetShowHelp(frm2, true);
                }

                molimSacekajte1.Visible = false;
                frm1.PrikaziModalnuFormu();
            }
            else
            {
                molimSacekajte1.Visible = false;
                if (FormName != "Forma 1")
                {
                    molimSacekajte1.Visible = false;
                    PorukaDlg.PrikaziGresku("Opcija nije dostupna");
                    return;
                }
            }

            if (ActiveForm != null) ActiveForm.Cursor = Cursors.Default;
        }

        private void PrikazSignalPanela(Guid KojiGuid)
        {
            // The local variable hides the field of the same name. The panel therefore gets the
            // organisational unit of the selected row, not the one passed to the constructor.
            Int32 Fk_OrgJed = FK_ORGJEDINICA;
            if (KojiGuid == Guid.Empty || Fk_OrgJed < 1)
            {
                PorukaDlg.PrikaziGresku("Nema podataka za prikaz !");
                return;
            }

            molimSacekajte1.Visible = true;

            // ShowDialog does not dispose the form, so it is disposed explicitly after it closes.
            FrmSignalRazmenaPanel frm = new FrmSignalRazmenaPanel(KojiGuid, Fk_OrgJed);
            frm.ShowDialog(this);
            try
            {
                frm.Dispose();
            }
            catch { }

            molimSacekajte1.Visible = false;
        }

        /// <summary>
        /// Builds one static bar with one item. PkIdSelItem 1 is the value matched in
        /// epOutlookBar_ItemClicked.
        /// </summary>
        private void InitOutlookBar()
        {
            if (DesignMode)
            {
                return;
            }

            EpMeni.Kontrole.Item Olitem = null;
            EpMeni.Kontrole.Bar OlBar = null;

            OlBar = epOutlookBar.Bars.Add(BazneFunkcije.bfMojCaption("1085"));                //TXT
            OlBar.ItemsStyle = EpMeni.Kontrole.ItemsStyle.Static;                                    //LOOK AND FEEL

            Olitem = OlBar.Items.Add(BazneFunkcije.bfMojCaption("4745"), 1);                  //TXT
            Olitem.ImageIndex = 0;
            Olitem.PkIdSelItem = 1;                                                              //COMMAND 
        }

        private void epOutlookBar_ItemClicked(object sender, EpMeni.Kontrole.ItemClicked_EventArgs e)
        {
            if (e.Item.Bar.Index == 0)
            {
                switch (e.Item.PkIdSelItem)
                {
                    // na osnovu pkIdSelItem se zna koja akcija se izvrsava
                    case 1:         // Excel

                        // Exports only when the grid has rows, otherwise it shows message 5522.
                        // The method name is set before EpH_ExportMethod is called, and the export
                        // then asks for the grid through EXPORT_EpH_StartExport.
                        if (gridZahtevi.Rows.Count > 0)
                        {
                            EXPORT.EpH_ExportMethodName = "EpH_ExportExcel_UNI_DGV";
                            EXPORT.EpH_ExportMethod(EpH_ExportType.EpH_Excel_DGV);
                        }
                        else
                        {
                            PorukaDlg.PrikaziGresku(GetTekstPoruke(5522));
                        }
                        break;
                }
            }
        }

    }
}
