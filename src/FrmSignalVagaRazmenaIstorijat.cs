/*
 * Shows a grid of exchange history records for one organisational unit and a date period, fetched
 * from the stored procedure sp_SignalGetVagaZahteviUPeriodu. Construction runs InitializeComponent
 * and then InitOutlookBar, and Load calls Formatiraj, which fills the sort combo and sets both
 * period dates to today. The Primeni button validates the filter in MozeFilter and then reloads
 * the grid in NapuniIstorijat. The Guid and org unit of the selected row are passed to a modal
 * FrmSignalVagaRazmenaPanel, opened by double-click or the Prikaz button. The three status columns
 * are painted as coloured squares, and the single outlook-bar item exports the grid. StartujFormu
 * loads a form by name from a DLL and stores its settings in shared static state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
  public partial class FrmSignalVagaRazmenaIstorijat : BazneKlase.BaznaForma
  {
    #region Forma dizajner

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Wait indicator that is made visible around queries, dialogs and exports, and hidden again on
    /// every exit path.
    /// </summary>
    public epKontrole.MolimSacekajte molimSacekajte1;
    private GroupBox grupaFilter;
    private Button butPrimeni;
    private EpMeni.Kontrole.EpOutlookBar epOutlookBar;
    private RControls.UI.Controls.WConsult.WConsult konsNosilac;
    /// <summary>
    /// Columns bind by DataPropertyName to the procedure's result columns, and other code looks
    /// columns up by name ("kA", "kGuid_Zahteva", "kFk_OrgJed"), so renaming a column breaks those
    /// lookups.
    /// </summary>
    private DataGridView gridZahtevi;
    private RControls.UI.Controls.WPeriod.WPeriod wPeriod1;
    private epKontroleNew.epLabelaNew labSortiran;
    private RControls.UI.Controls.WComboBox cboTask;
    private Button butPrikaz;
    private DataGridViewTextBoxColumn kD_Ins;
    private DataGridViewTextBoxColumn kT;
    private DataGridViewTextBoxColumn kG;
    private DataGridViewTextBoxColumn kA;
    private DataGridViewTextBoxColumn kKorisnik;
    private DataGridViewTextBoxColumn kFk_Zahtev;
    private DataGridViewTextBoxColumn kGuid_Zahteva;
    private DataGridViewTextBoxColumn kFk_OrgJed;
    private DataGridViewTextBoxColumn kSifra_OJ;
    private DataGridViewTextBoxColumn kNaziv_OJ;
    private DataGridViewTextBoxColumn kKor_Id;
    private DataGridViewTextBoxColumn kFk_Radnik;
    private DataGridViewTextBoxColumn kSifra_Radnik;
    private DataGridViewTextBoxColumn kNaziv_Radnik;
    private DataGridViewTextBoxColumn kDodatniPodatak;
    private DataGridViewTextBoxColumn kDodatniPodatak1;
    private DataGridViewTextBoxColumn kD_Upd;

    /// <summary>
    /// Along with the designer components, this disposes the five SolidBrush fields created by the
    /// form. The Pen fields hold stock System.Drawing.Pens objects, so they are not disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing)
      {
        Brush_Bela.Dispose(); Brush_Siva.Dispose(); Brush_Zelena.Dispose(); Brush_Crvena.Dispose(); Brush_Zuta.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this wires every event handler the form uses: export start and stop, the
    /// consult control, both buttons, the outlook bar, three grid events and Load.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignalVagaRazmenaIstorijat));
      DataGridViewCellStyle DataGridViewCellStyle11 = new DataGridViewCellStyle();
      DataGridViewCellStyle DataGridViewCellStyle12 = new DataGridViewCellStyle();
      DataGridViewCellStyle DataGridViewCellStyle13 = new DataGridViewCellStyle();
      DataGridViewCellStyle DataGridViewCellStyle14 = new DataGridViewCellStyle();
      this.molimSacekajte1 = new epKontrole.MolimSacekajte();
      this.grupaFilter = new GroupBox();
      this.labSortiran = new epKontroleNew.epLabelaNew();
      this.cboTask = new RControls.UI.Controls.WComboBox();
      this.wPeriod1 = new RControls.UI.Controls.WPeriod.WPeriod();
      this.konsNosilac = new RControls.UI.Controls.WConsult.WConsult();
      this.butPrimeni = new Button();
      this.epOutlookBar = new EpMeni.Kontrole.EpOutlookBar();
      this.gridZahtevi = new DataGridView();
      this.butPrikaz = new Button();
      this.kD_Ins = new DataGridViewTextBoxColumn();
      this.kT = new DataGridViewTextBoxColumn();
      this.kG = new DataGridViewTextBoxColumn();
      this.kA = new DataGridViewTextBoxColumn();
      this.kKorisnik = new DataGridViewTextBoxColumn();
      this.kFk_Zahtev = new DataGridViewTextBoxColumn();
      this.kGuid_Zahteva = new DataGridViewTextBoxColumn();
      this.kFk_OrgJed = new DataGridViewTextBoxColumn();
      this.kSifra_OJ = new DataGridViewTextBoxColumn();
      this.kNaziv_OJ = new DataGridViewTextBoxColumn();
      this.kKor_Id = new DataGridViewTextBoxColumn();
      this.kFk_Radnik = new DataGridViewTextBoxColumn();
      this.kSifra_Radnik = new DataGridViewTextBoxColumn();
      this.kNaziv_Radnik = new DataGridViewTextBoxColumn();
      this.kDodatniPodatak = new DataGridViewTextBoxColumn();
      this.kDodatniPodatak1 = new DataGridViewTextBoxColumn();
      this.kD_Upd = new DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.LAYOUT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.EXPORT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).BeginInit();
      this.grupaFilter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboTask)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridZahtevi)).BeginInit();
      this.SuspendLayout();
      // 
      // LAYOUT
      // 
      this.LAYOUT.XOwner = this;
      // 
      // EXPORT
      // 
      this.EXPORT.EpH_StartExport += new BibliotekaKlasa.EpH_StartExportEventHandler(this.EXPORT_EpH_StartExport);
      this.EXPORT.EpH_StopExport += new BibliotekaKlasa.EpH_StopExportEventHandler(this.EXPORT_EpH_StopExport);
      // 
      // molimSacekajte1
      // 
      this.molimSacekajte1.Anchor = AnchorStyles.None;
      this.molimSacekajte1.BackColor = System.Drawing.SystemColors.ControlLight;
      this.molimSacekajte1.ForeColor = System.Drawing.Color.IndianRed;
      this.molimSacekajte1.Location = new System.Drawing.Point(316, 249);
      this.molimSacekajte1.Name = "molimSacekajte1";
      this.molimSacekajte1.Size = new System.Drawing.Size(377, 162);
      this.molimSacekajte1.TabIndex = 105;
      this.molimSacekajte1.TextFont = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(238)); this.molimSacekajte1.TextID = "11";
      this.molimSacekajte1.Visible = false;
      // 
      // grupaFilter
      // 
      this.grupaFilter.Anchor = (((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right));
      this.grupaFilter.Controls.Add(this.labSortiran);
      this.grupaFilter.Controls.Add(this.cboTask);
      this.grupaFilter.Controls.Add(this.wPeriod1);
      this.grupaFilter.Controls.Add(this.konsNosilac);
      this.grupaFilter.Location = new System.Drawing.Point(4, 4);
      this.grupaFilter.Name = "grupaFilter";
      this.grupaFilter.Size = new System.Drawing.Size(769, 137);
      this.grupaFilter.TabIndex = 0;
      this.grupaFilter.TabStop = false;
      this.grupaFilter.Text = "Selekcija podataka";
      // 
      // labSortiran
      // 
      this.labSortiran.BackColor = System.Drawing.Color.Transparent;
      this.labSortiran.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(238)); this.labSortiran.ForeColor = System.Drawing.Color.Black;
      this.labSortiran.Location = new System.Drawing.Point(405, 56);
      this.labSortiran.Name = "labSortiran";
      this.labSortiran.pIdLexeme = 12101;
      this.labSortiran.Size = new System.Drawing.Size(118, 20);
      this.labSortiran.TabIndex = 116;
      this.labSortiran.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cboTask
      // 
      this.cboTask.ButtonWidth = 18;
      this.cboTask.DropDownWidth = 222;
      this.cboTask.EditStyle = RControls.UI.Controls.EditStyle.ItemList;
      this.cboTask.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(238)); this.cboTask.Location = new System.Drawing.Point(530, 56);
      this.cboTask.Name = "cboTask";
      this.cboTask.SelectedIndex = -1;
      this.cboTask.Size = new System.Drawing.Size(222, 20);
      this.cboTask.TabIndex = 115;
      this.cboTask.TabStop = false;
      this.EpToolTip.SetToolTip(this.cboTask, "Izaberite naèin sortiranja podataka u detalju");
      this.cboTask.VisibleItems = 10;
      // 
      // wPeriod1
      // 
      this.wPeriod1.BackColor = Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(216)))), ((int)(((byte)(206)))));
      this.wPeriod1.DateFrom = "01.01.2022";
      this.wPeriod1.DateUntil = "18.11.2022";
      this.wPeriod1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wPeriod1.Location = new System.Drawing.Point(390, 19);
      this.wPeriod1.MaxBrojGodine = 2007;
      this.wPeriod1.MinBrojGodine = 2000;
      this.wPeriod1.Name = "wPeriod1";
      this.wPeriod1.Required = false;
      this.wPeriod1.Size = new System.Drawing.Size(299, 23);
      this.wPeriod1.TabIndex = 3;
      // 
      // konsNosilac
      // 
      this.konsNosilac.BackColor = Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(216)))), ((int)(((byte)(209)))));
      this.konsNosilac.BwsForm = "BwsOrgJedinica";
      this.konsNosilac.FormaPartneraCitaKonfiguraciju = true;
      this.konsNosilac.GroupID = "0";
      this.konsNosilac.Location = new System.Drawing.Point(8, 19);
      this.konsNosilac.Name = "konsNosilac";
      this.konsNosilac.Naziv = "";
      this.konsNosilac.ParametarStaticnaStavka1 = "";
      this.konsNosilac.ParameterID = "5";
      this.konsNosilac.RadimValidaciju = true;
      this.konsNosilac.Required = false;
      this.EpHelp.SetShowHelp(this.konsNosilac, false);
      this.konsNosilac.Sifra = "";
      this.konsNosilac.SirinaPoljaSifre = 80;
      this.konsNosilac.Size = new System.Drawing.Size(351, 27);
      this.konsNosilac.SPGetData = "sp_VratiNaziv";
      this.konsNosilac.TabIndex = 1;
      this.konsNosilac.Table = "m_OrgJedinica";
      this.konsNosilac.TextID = "142";
      this.konsNosilac.PoslePopunjavanjaPodataka += new RControls.UI.Controls.WConsult.WConsult.PoslePopunjavanjaPodatakaDelegat(this.konsNosilac_PoslePopunjavanjaPodataka);
      // 
      // butPrimeni
      // 
      this.butPrimeni.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.butPrimeni.BackColor = Color.DimGray;
      this.butPrimeni.FlatStyle = FlatStyle.Flat;
      this.butPrimeni.ForeColor = Color.White;
      this.butPrimeni.Location = new System.Drawing.Point(533, 92);
      this.butPrimeni.Name = "butPrimeni";
      this.butPrimeni.Size = new System.Drawing.Size(224, 37);
      this.butPrimeni.TabIndex = 4;
      this.butPrimeni.Text = "Primeni";
      this.butPrimeni.UseVisualStyleBackColor = false;
      this.butPrimeni.Click += new System.EventHandler(this.butPrimeni_Click);
      // 
      // epOutlookBar
      // 
      this.epOutlookBar.AllowItemsStuck = false;
      this.epOutlookBar.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.epOutlookBar.Location = new System.Drawing.Point(779, 10);
      this.epOutlookBar.Name = "epOutlookBar";
      this.epOutlookBar.Size = new System.Drawing.Size(224, 92);
      this.epOutlookBar.TabIndex = 155;
      this.epOutlookBar.TabStop = false;
      this.epOutlookBar.UseStaticViewStyle = true;
      this.epOutlookBar.ItemClicked += new EpMeni.Kontrole.ItemClickedEventHandler(this.epOutlookBar_ItemClicked);
      // 
      // gridZahtevi
      // 
      this.gridZahtevi.AllowUserToAddRows = false;
      this.gridZahtevi.AllowUserToDeleteRows = false;
      this.gridZahtevi.AllowUserToResizeRows = false;
      this.gridZahtevi.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right);
      this.gridZahtevi.BackgroundColor = Color.White;
      this.gridZahtevi.BorderStyle = BorderStyle.None;
      this.gridZahtevi.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      DataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
      DataGridViewCellStyle11.BackColor = Color.Gray;
      DataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(238)); DataGridViewCellStyle11.ForeColor = Color.White;
      DataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      DataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      DataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
      this.gridZahtevi.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle11;
      this.gridZahtevi.ColumnHeadersHeight = 25;
      this.gridZahtevi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.gridZahtevi.Columns.AddRange(new DataGridViewColumn[] {
            this.kD_Ins,
            this.kT,
            this.kG,
            this.kA,
            this.kKorisnik,
            this.kFk_Zahtev,
            this.kGuid_Zahteva,
            this.kFk_OrgJed,
            this.kSifra_OJ,
            this.kNaziv_OJ,
            this.kKor_Id,
            this.kFk_Radnik,
            this.kSifra_Radnik,
            this.kNaziv_Radnik,
            this.kDodatniPodatak,
            this.kDodatniPodatak1,
            this.kD_Upd});
      DataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
      DataGridViewCellStyle12.BackColor = Color.White;
      DataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(238)); DataGridViewCellStyle12.ForeColor = Color.Black;
      DataGridViewCellStyle12.SelectionBackColor = Color.Gainsboro;
      DataGridViewCellStyle12.SelectionForeColor = Color.Black;
      DataGridViewCellStyle12.WrapMode = DataGridViewTriState.False;
      this.gridZahtevi.DefaultCellStyle = DataGridViewCellStyle12;
      this.gridZahtevi.EditMode = DataGridViewEditMode.EditOnEnter;
      this.gridZahtevi.GridColor = Color.Gainsboro;
      this.gridZahtevi.Location = new System.Drawing.Point(4, 147);
      this.gridZahtevi.MultiSelect = false;
      this.gridZahtevi.Name = "gridZahtevi";
      this.gridZahtevi.ReadOnly = true;
      this.gridZahtevi.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      this.gridZahtevi.RowHeadersVisible = false;
      this.gridZahtevi.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.gridZahtevi.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.gridZahtevi.RowTemplate.Height = 20;
      this.gridZahtevi.RowTemplate.Resizable = DataGridViewTriState.False;
      this.gridZahtevi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.gridZahtevi.ShowCellErrors = false;
      this.gridZahtevi.ShowRowErrors = false;
      this.gridZahtevi.Size = new System.Drawing.Size(999, 509);
      this.gridZahtevi.TabIndex = 290;
      this.gridZahtevi.TabStop = false;
      this.gridZahtevi.CellMouseDown += new DataGridViewCellMouseEventHandler(this.gridZahtevi_CellMouseDown);
      this.gridZahtevi.CellPainting += new DataGridViewCellPaintingEventHandler(this.gridZahtevi_CellPainting);
      this.gridZahtevi.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gridZahtevi_CellMouseDoubleClick);
      // 
      // kD_Ins
      // 
      this.kD_Ins.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.kD_Ins.DataPropertyName = "D_Ins";
      DataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
      DataGridViewCellStyle13.Format = "dd.MM.yyyy HH:mm:ss";
      this.kD_Ins.DefaultCellStyle = DataGridViewCellStyle13;
      this.kD_Ins.HeaderText = "Datum i vreme";
      this.kD_Ins.MinimumWidth = 150;
      this.kD_Ins.Name = "kD_Ins";
      this.kD_Ins.ReadOnly = true;
      this.kD_Ins.Width = 150;
      // 
      // kT
      // 
      this.kT.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.kT.DataPropertyName = "T";
      this.kT.HeaderText = "T";
      this.kT.Name = "kT";
      this.kT.ReadOnly = true;
      this.kT.Resizable = DataGridViewTriState.False;
      this.kT.Width = 20;
      // 
      // kG
      // 
      this.kG.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.kG.DataPropertyName = "G";
      this.kG.HeaderText = "G";
      this.kG.Name = "kG";
      this.kG.ReadOnly = true;
      this.kG.Resizable = DataGridViewTriState.False;
      this.kG.Width = 20;
      // 
      // kA
      // 
      this.kA.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      this.kA.DataPropertyName = "A";
      this.kA.HeaderText = "A";
      this.kA.Name = "kA";
      this.kA.ReadOnly = true;
      this.kA.Resizable = DataGridViewTriState.False;
      this.kA.Width = 20;
      // 
      // kKorisnik
      // 
      this.kKorisnik.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.kKorisnik.DataPropertyName = "Korisnik";
      this.kKorisnik.HeaderText = "Korisnik";
      this.kKorisnik.Name = "kKorisnik";
      this.kKorisnik.ReadOnly = true;
      // 
      // kFk_Zahtev
      // 
      this.kFk_Zahtev.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      this.kFk_Zahtev.DataPropertyName = "Fk_Zahtev";
      DataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
      DataGridViewCellStyle14.Format = "0";
      this.kFk_Zahtev.DefaultCellStyle = DataGridViewCellStyle14;
      this.kFk_Zahtev.HeaderText = "ID";
      this.kFk_Zahtev.Name = "kFk_Zahtev";
      this.kFk_Zahtev.ReadOnly = true;
      this.kFk_Zahtev.Width = 46;
      // 
      // kGuid_Zahteva
      // 
      this.kGuid_Zahteva.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      this.kGuid_Zahteva.DataPropertyName = "Guid_Zahteva";
      this.kGuid_Zahteva.HeaderText = "";
      this.kGuid_Zahteva.Name = "kGuid_Zahteva";
      this.kGuid_Zahteva.ReadOnly = true;
      this.kGuid_Zahteva.ToolTipText = "Guid";
      this.kGuid_Zahteva.Width = 19;
      // 
      // kFk_OrgJed
      // 
      this.kFk_OrgJed.DataPropertyName = "Fk_OrgJed";
      this.kFk_OrgJed.HeaderText = "Fk_OrgJed";
      this.kFk_OrgJed.Name = "kFk_OrgJed";
      this.kFk_OrgJed.ReadOnly = true;
      this.kFk_OrgJed.Visible = false;
      // 
      // kSifra_OJ
      // 
      this.kSifra_OJ.DataPropertyName = "Sifra_OJ";
      this.kSifra_OJ.HeaderText = "Sifra_OJ";
      this.kSifra_OJ.Name = "kSifra_OJ";
      this.kSifra_OJ.ReadOnly = true;
      this.kSifra_OJ.Visible = false;
      // 
      // kNaziv_OJ
      // 
      this.kNaziv_OJ.DataPropertyName = "Naziv_OJ";
      this.kNaziv_OJ.HeaderText = "Naziv_OJ";
      this.kNaziv_OJ.Name = "kNaziv_OJ";
      this.kNaziv_OJ.ReadOnly = true;
      this.kNaziv_OJ.Visible = false;
      // 
      // kKor_Id
      // 
      this.kKor_Id.DataPropertyName = "Kor_Id";
      this.kKor_Id.HeaderText = "Kor_Id";
      this.kKor_Id.Name = "kKor_Id";
      this.kKor_Id.ReadOnly = true;
      this.kKor_Id.Visible = false;
      // 
      // kFk_Radnik
      // 
      this.kFk_Radnik.DataPropertyName = "Fk_Radnik";
      this.kFk_Radnik.HeaderText = "Fk_Radnik";
      this.kFk_Radnik.Name = "kFk_Radnik";
      this.kFk_Radnik.ReadOnly = true;
      this.kFk_Radnik.Visible = false;
      // 
      // kSifra_Radnik
      // 
      this.kSifra_Radnik.DataPropertyName = "Sifra_Radnik";
      this.kSifra_Radnik.HeaderText = "Sifra_Radnik";
      this.kSifra_Radnik.Name = "kSifra_Radnik";
      this.kSifra_Radnik.ReadOnly = true;
      this.kSifra_Radnik.Visible = false;
      // 
      // kNaziv_Radnik
      // 
      this.kNaziv_Radnik.DataPropertyName = "Naziv_Radnik";
      this.kNaziv_Radnik.HeaderText = "Naziv_Radnik";
      this.kNaziv_Radnik.Name = "kNaziv_Radnik";
      this.kNaziv_Radnik.ReadOnly = true;
      this.kNaziv_Radnik.Visible = false;
      // 
      // kDodatniPodatak
      // 
      this.kDodatniPodatak.DataPropertyName = "DodatniPodatak";
      this.kDodatniPodatak.HeaderText = "DodatniPodatak";
      this.kDodatniPodatak.Name = "kDodatniPodatak";
      this.kDodatniPodatak.ReadOnly = true;
      this.kDodatniPodatak.Visible = false;
      // 
      // kDodatniPodatak1
      // 
      this.kDodatniPodatak1.DataPropertyName = "DodatniPodatak1";
      this.kDodatniPodatak1.HeaderText = "DodatniPodatak1";
      this.kDodatniPodatak1.Name = "kDodatniPodatak1";
      this.kDodatniPodatak1.ReadOnly = true;
      this.kDodatniPodatak1.Visible = false;
      // 
      // kD_Upd
      // 
      this.kD_Upd.DataPropertyName = "D_Upd";
      this.kD_Upd.HeaderText = "D_Upd";
      this.kD_Upd.Name = "kD_Upd";
      this.kD_Upd.ReadOnly = true;
      this.kD_Upd.Visible = false;
      // 
      // butPrikaz
      // 
      this.butPrikaz.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.butPrikaz.BackColor = Color.DimGray;
      this.butPrikaz.FlatStyle = FlatStyle.Flat;
      this.butPrikaz.ForeColor = Color.White;
      this.butPrikaz.Location = new System.Drawing.Point(779, 104);
      this.butPrikaz.Name = "butPrikaz";
      this.butPrikaz.Size = new System.Drawing.Size(224, 37);
      this.butPrikaz.TabIndex = 291;
      this.butPrikaz.TabStop = false;
      this.butPrikaz.Text = "Prikaz";
      this.butPrikaz.UseVisualStyleBackColor = false;
      this.butPrikaz.Click += new EventHandler(this.butPrikaz_Click);
      // 
      // FrmSignalVagaRazmenaIstorijat
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = Color.White;
      this.ClientSize = new System.Drawing.Size(1008, 661);
      this.Controls.Add(this.butPrikaz);
      this.Controls.Add(this.butPrimeni);
      this.Controls.Add(this.gridZahtevi);
      this.Controls.Add(this.epOutlookBar);
      this.Controls.Add(this.grupaFilter);
      this.Controls.Add(this.molimSacekajte1);
      this.FormBorderStyle = FormBorderStyle.Sizable;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(1024, 700);
      this.Name = "FrmSignalVagaRazmenaIstorijat";
      this.pIdLexeme = 18521;
      this.ShowIcon = false;
      this.Text = "RazmenaIStorijat";
      this.Load += new EventHandler(this.FrmSignalVagaRazmenaIstorijat_Load);
      ((System.ComponentModel.ISupportInitialize)(this.LAYOUT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.EXPORT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).EndInit();
      this.grupaFilter.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cboTask)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridZahtevi)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Lokalne promenljive
    // parametri ulazne forme
    int Fk_OrgJed = 0;
    /// <summary>
    /// Set only by the three-argument constructor. Formatiraj copies these into the consult control
    /// only when Fk_OrgJed is positive.
    /// </summary>
    int SifraOrgJed = 0;
    string NazivOrgJed = string.Empty;

    // boje
    System.Drawing.Brush Brush_Bela = new SolidBrush(System.Drawing.Color.White);
    /// <summary>
    /// The status pens are stock objects shared by the process, and each pairs with the brush above
    /// it as the outline of a square.
    /// </summary>
    System.Drawing.Pen Pen_Bela = System.Drawing.Pens.Silver;

    System.Drawing.Brush Brush_Siva = new SolidBrush(System.Drawing.Color.Gray);
    System.Drawing.Pen Pen_Siva = System.Drawing.Pens.DimGray;

    System.Drawing.Brush Brush_Zelena = new SolidBrush(System.Drawing.Color.LightGreen);
    System.Drawing.Pen Pen_Zelena = System.Drawing.Pens.Green;

    System.Drawing.Brush Brush_Crvena = new SolidBrush(System.Drawing.Color.Crimson);
    System.Drawing.Pen Pen_Crvena = System.Drawing.Pens.Black;

    System.Drawing.Brush Brush_Zuta = new SolidBrush(System.Drawing.Color.Gold);
    System.Drawing.Pen Pen_Zuta = System.Drawing.Pens.DimGray;

    DataTable Podaci = null;

    private string LeksemaPrimeni = BazneKlase.BazneFunkcije.bfMojCaption("2242");

    #endregion

    #region Konstruktori
    /// <summary>
    /// InitOutlookBar must run after InitializeComponent because it adds to epOutlookBar. With
    /// AutoGenerateColumns off, only the designer columns appear when a table is bound.
    /// </summary>
    public FrmSignalVagaRazmenaIstorijat()
    {
      InitializeComponent();
      InitOutlookBar();

      gridZahtevi.AutoGenerateColumns = false;
    }

    /// <summary>
    /// The fields are set after this() has run, but Formatiraj reads them only in Load, so they are
    /// in place by then.
    /// </summary>
    public FrmSignalVagaRazmenaIstorijat(
       int xFk_OrgJed,
       int xSifraOrgJed,
       string xNazivOrgJed)
      : this()
    {
      Fk_OrgJed = xFk_OrgJed;
      SifraOrgJed = xSifraOrgJed;
      NazivOrgJed = xNazivOrgJed;
    }
    #endregion

    /// <summary>
    /// Falls back to 0 if reading the row count throws.
    /// </summary>
    private int BrojRedova
    {
      get
      {
        int BR = 0;
        try
        {
          BR = gridZahtevi.Rows.Count;
        }
        catch
        {
          BR = 0;
        }
        return BR;
      }
    }

    /// <summary>
    /// With MultiSelect off and full-row selection there is at most one selected row. No selection
    /// or a non-Guid cell value (such as DBNull) makes the cast throw, and Guid.Empty is returned.
    /// </summary>
    private Guid CurrGuidRazmena
    {
      get
      {
        Guid G = Guid.Empty;
        try
        {
          G = (Guid)gridZahtevi.SelectedRows[0].Cells["kGuid_Zahteva"].Value;
        }
        catch { }
        return G;
      }
    }

    /// <summary>
    /// Returns 0 when there is no selected row or the cell is null, and callers treat any value
    /// below 1 as missing.
    /// </summary>
    private int FK_ORGJEDINICA
    {
      get
      {
        int FkOrgJed = 0;
        try
        {
          FkOrgJed = meConvert2Int32(gridZahtevi.SelectedRows[0].Cells["kFk_OrgJed"].Value.ToString());
        }
        catch { }
        return FkOrgJed;
      }
    }

    private void FrmSignalVagaRazmenaIstorijat_Load(object sender, EventArgs e)
    {
      Formatiraj();
    }

    private void Formatiraj()
    {
      // polja za unos
      this.Text = GetTextLekseme(18521);

      // The checkbox is unchecked and disabled here, so the reset branch in MozeFilter runs only
      // if something else checks it.
      konsNosilac.wCheckBox1.Checked = false;
      konsNosilac.wCheckBox1.Enabled = false;

      grupaFilter.Text = BazneKlase.BazneFunkcije.bfMojCaption("12073");

      // Four sort captions are added in this order, and their index becomes @Task_Id.
      cboTask.Items.Add(BazneKlase.BazneFunkcije.bfMojCaption("2797"));
      cboTask.Items.Add(BazneKlase.BazneFunkcije.bfMojCaption("16155"));
      cboTask.Items.Add(BazneKlase.BazneFunkcije.bfMojCaption("70"));
      cboTask.Items.Add(BazneKlase.BazneFunkcije.bfMojCaption("231"));
      cboTask.SelectedIndex = 0;

      if (Fk_OrgJed > 0)
      {
        konsNosilac.wEditBox1.Text = SifraOrgJed.ToString("0");
        konsNosilac.wEditBox2.Text = NazivOrgJed;
        konsNosilac.pIdSloga = Fk_OrgJed.ToString("0");
      }

      // The chained assignment sets both the period property and the visible edit box to the same
      // date string.
      wPeriod1.DateFrom = wPeriod1.wEditBox1.Text = DateTime.Now.ToString("dd.MM.yyyy");
      wPeriod1.DateUntil = wPeriod1.wEditBox2.Text = DateTime.Now.ToString("dd.MM.yyyy");
    }

    /// <summary>
    /// Only data rows (header RowIndex is -1) in kA, kT and kG are custom-drawn. Setting e.Handled
    /// suppresses default painting, so the background and the bottom and right grid lines are drawn
    /// here, and the cell text is never shown. Example: with a 20x20 cell, NewHeight is 10 and the
    /// square sits at X+5, Y+5 with size 10x10.
    /// </summary>
    private void gridZahtevi_CellPainting(
      object sender, 
      DataGridViewCellPaintingEventArgs e)
    {
      if (!DesignMode)
      {
        if (e.RowIndex >= 0)
        {
          if ((gridZahtevi.Columns[e.ColumnIndex].Name == "kA") ||
            (gridZahtevi.Columns[e.ColumnIndex].Name == "kT") ||
            (gridZahtevi.Columns[e.ColumnIndex].Name == "kG"))
          {
            string colName = gridZahtevi.Columns[e.ColumnIndex].Name;
            int Height = e.CellBounds.Height;
            int NewHeight = e.CellBounds.Height - 10;
            int Width = e.CellBounds.Width;
            int BrojAktivan = 0;
            try
            {
              // On a null or DBNull cell, ToString throws or yields no number. The exception is
              // swallowed and BrojAktivan stays 0, so the marker is drawn white.
              BrojAktivan = meConvert2Int32(e.Value.ToString());
            } 
            catch {}

            Rectangle rect = new Rectangle(e.CellBounds.X + (Width - NewHeight) / 2,
                                            e.CellBounds.Y + (Height - NewHeight) / 2,
                                            NewHeight, NewHeight);

            // These temporary brushes and the pen are disposed after each cell, while the status
            // brushes are form fields reused on every paint.
            using (Brush brushLine = new SolidBrush(this.gridZahtevi.GridColor))
            {
              using (Brush gridBrushCela = new SolidBrush(e.CellStyle.BackColor))
              {
                using (Pen gridLineCela = new Pen(brushLine))
                {
                  e.Graphics.FillRectangle(gridBrushCela, e.CellBounds);

                  e.Graphics.DrawLine(gridLineCela, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                  e.Graphics.DrawLine(gridLineCela, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                  try
                  {
                    // Status colours: 1 is gold, any negative value is crimson, 100 is light
                    // green, and everything else is white. That includes 0, a null cell and any
                    // value that leaves BrojAktivan at its default.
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
                  catch { }
                  e.Handled = true;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Makes the clicked cell current, ignoring header clicks where an index is -1.
    /// </summary>
    private void gridZahtevi_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
      {
        try
        {
          gridZahtevi.CurrentCell = gridZahtevi.Rows[e.RowIndex].Cells[e.ColumnIndex];
        }
        catch { }
      }
    }

    /// <summary>
    /// RowIndex &gt; -1 skips the column header row, and PrikazSignalPanela still checks the Guid
    /// and org unit.
    /// </summary>
    private void gridZahtevi_CellMouseDoubleClick(
      object sender,
      DataGridViewCellMouseEventArgs e)
    {
      if (e.RowIndex > -1)
      {
        // popuni panel
        PrikazSignalPanela(CurrGuidRazmena);
      }
    }

    private void butPrimeni_Click(object sender, EventArgs e)
    {
      if (MozeFilter())
      {
        NapuniIstorijat();
      }
    }

    #region Generalne metode tamo da bude sve to kodovano, bez menjanja tu

    /// <summary>
    /// Supplies the export settings: the form caption is used as sheet and file name, and
    /// gridZahtevi is the data source. Any exception while setting them is ignored.
    /// </summary>
    private void EXPORT_EpH_StartExport(object sender, BibliotekaKlasa.EpH_StartExportEventArgs e)
    {
      try
      {
        e.EpH_SHEET_NAME = this.Text;
        e.EpH_FILE_NAME = this.Text;
        e.EpH_RowZaglavljaHeight = 19;
        e.EpH_BrojRedovaZaglavlja = EpH_HEADERS.EpH_DGV_HeaderRowsCount;
        e.EpH_DGV = this.gridZahtevi;
      }
      catch
      {

      }
    }

    private void EXPORT_EpH_StopExport(object sender, BibliotekaKlasa.EpH_StopExportEventArgs e)
    {
      molimSacekajte1.Visible = false;
    }

    private void konsNosilac_PoslePopunjavanjaPodataka(object source, RControls.UI.Controls.WConsult.WConsultEventArgs ea)
    {
      int GrupaId = 999999;
      if (konsNosilac.wEditBox2.Text.Trim().Length > 0)
      {
        GrupaId = meConvert2Int32(konsNosilac.pIdSloga);
      }
    }

    /// <summary>
    /// Stores the code from the first edit box as a shared parameter, or "999999" when no name is
    /// shown.
    /// </summary>
    private void konsKasa_PreListClicked(object source, System.ComponentModel.CancelEventArgs ea)
    {
      int GrupaId = 999999;
      if (konsNosilac.wEditBox2.Text.Trim().Length > 0)
      {
        GrupaId = meConvert2Int32(konsNosilac.wEditBox1.Text);
      }
      BazneKlase.Setuj.pParametar4 = GrupaId.ToString("0");
    }
    #endregion

    private void butPrikaz_Click(object sender, EventArgs e)
    {
      // Nothing happens without a selected Guid, and PrikazSignalPanela then also requires a valid
      // org unit.
      if (CurrGuidRazmena != Guid.Empty)
      {
        PrikazSignalPanela(CurrGuidRazmena);
      }
    }

    private bool MozeFilter()
    {
      // A checked box resets the selected record id to "0", so @Fk_OrgJed is sent as 0.
      if (konsNosilac.wCheckBox1.Checked)
      {
        konsNosilac.pIdSloga = "0";
      }

      // The filter is accepted only when the consult control shows a name. Otherwise a message
      // with the field label is shown, focus moves to the code box and the reload is skipped.
      if (konsNosilac.wEditBox2.Text == string.Empty)
      {
        Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziInfoPoruku(BazneKlase.BazneFunkcije.dajTextPoruke("83") + "\n" + konsNosilac.wLabel1.Text);
        try
        {
          konsNosilac.wEditBox1.Focus();
          konsNosilac.wEditBox1.Select();
        }
        catch { }

        return false;
      }
      return true;
    }

    private void NapuniIstorijat()
    {
      molimSacekajte1.Visible = true;
      // The grid is unbound before querying, so a failed Fill leaves it empty (dt stays null).
      // With zero rows, dt is already assigned before the throw, so after the message the grid
      // binds to the empty view.
      gridZahtevi.DataSource = null;
      DataTable dt = null;
      using (SqlConnection conn = new SqlConnection())
      {
        // The adapter's Fill opens and closes the connection itself, so no explicit Open is
        // needed.
        conn.ConnectionString = Albeno.Systems.Configurations.AppSettingsHelper.FormirajKonekcioniStringZaBazu("HubiePos_Razmena");
        SqlDataAdapter adapter = new SqlDataAdapter("sp_SignalGetVagaZahteviUPeriodu", conn);
        adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
        // The timeout is int.MaxValue - 1 seconds.
        adapter.SelectCommand.CommandTimeout = int.MaxValue - 1;
        // Company, language and user come from the active session, and the remaining filters below
        // are fixed at empty strings or 0.
        adapter.SelectCommand.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
        adapter.SelectCommand.Parameters.Add("@Jezik_Id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
        adapter.SelectCommand.Parameters.Add("@Kor_Id", SqlDbType.Int).Value = Albeno.Init.AktivanKorisnik.ID;

        adapter.SelectCommand.Parameters.Add("@Fk_OrgJed", SqlDbType.Int).Value = meConvert2Int32(konsNosilac.pIdSloga);
        adapter.SelectCommand.Parameters.Add("@DatumOd", SqlDbType.DateTime).Value = wPeriod1.DatumOd;
        adapter.SelectCommand.Parameters.Add("@DatumDo", SqlDbType.DateTime).Value = wPeriod1.DatumDo;
        adapter.SelectCommand.Parameters.Add("@DodatniPodatak", SqlDbType.NVarChar).Value = string.Empty;
        adapter.SelectCommand.Parameters.Add("@DodatniPodatak1", SqlDbType.NVarChar).Value = string.Empty;
        adapter.SelectCommand.Parameters.Add("@Fk_Vaga", SqlDbType.Int).Value = 0;
        adapter.SelectCommand.Parameters.Add("@Task_Id", SqlDbType.Int).Value = cboTask.SelectedIndex;
        adapter.SelectCommand.Parameters.Add("@Sort", SqlDbType.Int).Value = 0;

        DataSet ds = new DataSet();
        try
        {
          adapter.Fill(ds);
          // Only the first result table is used.
          dt = ds.Tables[0];

          if (dt.Rows.Count < 1)
          {
            throw new Exception("Nema podataka !");
          }
        }
        catch (Exception Ex)
        {
          // The wait indicator is hidden in both catch and finally, so it disappears whether Fill
          // succeeds, fails or returns no rows.
          molimSacekajte1.Visible = false;
          Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(Ex.Message);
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
      if (dt != null)
      {
        // Binding DefaultView lets the grid sort through the view without reordering the table
        // itself.
        gridZahtevi.DataSource = dt.DefaultView;
      }
    }

    /// <summary>
    /// Finds form metadata by name and copies it into shared static settings: procedures, report
    /// model, help topic, access level, namespace and database. It then builds the connection
    /// string, loads "&lt;StartupPath&gt;\&lt;Namespace&gt;.dll", creates
    /// "&lt;Namespace&gt;.&lt;FormName&gt;" and shows it modally. Example: namespace "A" and name
    /// "FrmB" give A.dll and class A.FrmB.
    /// </summary>
    private void StartujFormu(string NameSpace, string FormName)
    {
      molimSacekajte1.Visible = true;
      int pKljucnaFormaId = 0;
      try
      {
        Albeno.PoslovneKlase.FormaHubie frm = Albeno.Kontroleri.Administracija.NadjiFormuPoNazivu(FormName.Trim());

        if (frm != null)
        {
          BazneKlase.Setuj.SetUskladiteneProcedure(frm);

          // When metadata is found, its namespace replaces the NameSpace argument for the DLL path
          // and class name.
          NameSpace = frm.NamespaceForme;
          BazneKlase.Setuj.pKojaTabelaIzbazeJeVodeca = frm.NazivGlavneTabele;

          // The auxiliary value keeps the namespace that was already set, or takes the new one
          // when none was set. It must be read before pFormaNamespace is overwritten on the next
          // line.
          BibliotekaKlasa.Class1.pFormaNamespacePomocni = (BibliotekaKlasa.Class1.pFormaNamespace != string.Empty) ?
            BibliotekaKlasa.Class1.pFormaNamespace :
            frm.NamespaceForme.ToString();

          BibliotekaKlasa.Class1.pFormaNamespace = frm.NamespaceForme;

          BazneKlase.Setuj.RptModel = frm.RptModel;
          BazneKlase.Setuj.pKojaSpRpt = frm.NazivReportSP;
          BibliotekaKlasa.Class1.pHelpName = frm.HelpTopicForme;
          BazneKlase.Setuj.pKojaSpRpt = frm.NazivReportSP;
          BazneKlase.Setuj.pNivoPristupaKorisnikaZaIzmenuPodataka = frm.NivoPristupZaIzmenu;

          // As with the namespace, the previous database name is saved before pImeBaze is replaced
          // below. An empty NazivBaze falls back to a fixed default name.
          BibliotekaKlasa.Class1.pImeBazePomocni = (BibliotekaKlasa.Class1.pImeBaze != string.Empty) ?
            BibliotekaKlasa.Class1.pImeBaze :
            frm.NazivBaze;

          // This id is used for the rights check below, and it stays 0 if no metadata was found.
          pKljucnaFormaId = System.Convert.ToInt32(frm.Id);

          Albeno.Init.AktivnaForma.Forma = frm;

          if (frm.NazivBaze != String.Empty)
            BibliotekaKlasa.Class1.pImeBaze = frm.NazivBaze;
          else
            BibliotekaKlasa.Class1.pImeBaze = "HUBIE";

        }
      }
      catch (Exception ex)
      {
        molimSacekajte1.Visible = false;
        Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(ex.Message);
        return;
      }

      Albeno.Forme.Interfejsi.IBaznaForma objBL = null;
      //pomocna promenljiva pConnectionString

      BazneKlase.Setuj.pConnectionString = Albeno.Systems.Configurations.AppSettingsHelper.FormirajKonekcioniStringZaBazu(BibliotekaKlasa.Class1.pImeBaze);
      // This must come after pImeBaze has been decided above, since the connection string is built
      // from it.
      BazneKlase.Setuj.epConn.ConnectionString = BazneKlase.Setuj.pConnectionString;

      var AsmPath = System.Windows.Forms.Application.StartupPath + "\\" + NameSpace.Trim() + ".dll";
      var ClassName = NameSpace.Trim() + "." + FormName.Trim();

      System.Reflection.Assembly objAsm = null;

      try
      {
        objAsm = System.Reflection.Assembly.LoadFrom(AsmPath);
        // CreateInstance returns null for an unknown class, and the as-cast gives null if the type
        // lacks IBaznaForma. Both cases lead to the else branch below.
        objBL = objAsm.CreateInstance(ClassName) as Albeno.Forme.Interfejsi.IBaznaForma;
      }
      catch (Exception Ex)
      {
        Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku("Greška prilikom učitavanja forme iz fajla " + AsmPath + " Naziv klase : " + ClassName);
        molimSacekajte1.Visible = false;
        return;
      }

      if (objBL != null)
      {
        // If the form's precondition fails, the wait indicator is hidden, the cursor is reset and
        // the form is not shown.
        if (!objBL.IspunjenPreduslovZaStartovanje)
        {
          molimSacekajte1.Visible = false;
          Form.ActiveForm.Cursor = System.Windows.Forms.Cursors.Default;
          return;
        }

        objBL.TrenutniJezik = pTrenutniJezik;
        objBL.DefaultJezik = pTrenutniJezik;

        objBL.JeFormaPozvanaIzDrugeForme = false;

       
        objBL.RptModel = BazneKlase.Setuj.RptModel;

         objBL.UserImaRWOgranicenje = BibliotekaKlasa.EpRWPrava.meDaLiOgranicenje(pKljucnaFormaId);

        var FormNew = (Form)objBL;
        // samo za formu 
        objBL.EpHelpProvider.SetShowHelp(FormNew, false);
        // Help by keyword is turned on only when the help provider has a namespace.
        if (objBL.EpHelpProvider.HelpNamespace != string.Empty)
        {
          objBL.EpHelpProvider.SetHelpKeyword(FormNew, BibliotekaKlasa.Class1.pHelpName);
          objBL.EpHelpProvider.SetHelpNavigator(FormNew, HelpNavigator.KeywordIndex);
          objBL.EpHelpProvider.SetShowHelp(FormNew, true);
        }
        // sakrivam molim sacekajte
        molimSacekajte1.Visible = false;
        objBL.PrikaziModalnuFormu();
      }
      else
      {
        molimSacekajte1.Visible = false;

        // For the name "Forma 1" a missing instance passes silently, and every other name shows an
        // error.
        if (FormName != "Forma 1")
        {
          molimSacekajte1.Visible = false;
          Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku("Opcija nije dostupna");
          return;
        }
      }

      if (Form.ActiveForm != null) Form.ActiveForm.Cursor = System.Windows.Forms.Cursors.Default;
    }

    // prikaz popunjenog signalnog panela
    private void PrikazSignalPanela(Guid KojiGuid)
    {
      // The org unit comes from the selected grid row, not from the filter. Both it and the Guid
      // must be valid before the panel opens. Forms shown with ShowDialog are not disposed on
      // close, so it is disposed here explicitly.
      int MojaFK_OrgJed = FK_ORGJEDINICA;

      if((KojiGuid == Guid.Empty) || (MojaFK_OrgJed < 1))
      {
        Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku("Nema podataka za prikaz !");
      }
      else
      {
        molimSacekajte1.Visible = true;
        FrmSignalVagaRazmenaPanel f = new FrmSignalVagaRazmenaPanel(KojiGuid, MojaFK_OrgJed);
        f.ShowDialog(this);
        try
        {
          f.Dispose();
        }
        catch { }
        molimSacekajte1.Visible = false;
      }
    }

    // outlook bar
    private void InitOutlookBar()
    {
      // Builds one bar with one item whose PkIdSelItem is 1. epOutlookBar_ItemClicked matches bar
      // index 0 and item id 1, so both places must change together.
      if (!DesignMode)
      {
        EpMeni.Kontrole.Item item = null;
        EpMeni.Kontrole.Bar bar = null;

        bar = epOutlookBar.Bars.Add(BazneKlase.BazneFunkcije.bfMojCaption("1085"));
        bar.ItemsStyle = EpMeni.Kontrole.ItemsStyle.SmallIconTextRight;

        item = bar.Items.Add(BazneKlase.BazneFunkcije.bfMojCaption("4745"), 1);
        item.ImageIndex = 0;
        item.PkIdSelItem = 1;
      }
    }

    /// <summary>
    /// The export runs only when the grid has rows, using the named method EpH_ExportExcel_UNI_DGV.
    /// The start-export handler then supplies the grid and names. An empty grid shows a message
    /// instead.
    /// </summary>
    private void epOutlookBar_ItemClicked(object sender, EpMeni.Kontrole.ItemClicked_EventArgs e)
    {
      switch (e.Item.Bar.Index)
      {
        case 0: //funkcije
          switch (e.Item.PkIdSelItem)
          {
            case 1:
              if (gridZahtevi.Rows.Count > 0)
              {
                EXPORT.EpH_ExportMethodName = "EpH_ExportExcel_UNI_DGV";
                EXPORT.EpH_ExportMethod(BibliotekaKlasa.EpH_ExportType.EpH_DataGridView);
              }
              else
              {
                Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(this.GetTekstPoruke(5522));
              }
              break;
            default:
              break;
          }
          break;
        default:
          break;
      }
    }
  }
}
