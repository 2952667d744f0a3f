namespace POS
{
    partial class FrmSignalRazmenaIstorijat
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignalRazmenaIstorijat));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.molimSacekajte1 = new epKontrole.MolimSacekajte();
            this.grupaFilter = new System.Windows.Forms.GroupBox();
            this.labSortiran = new epKontroleNew.epLabelaNew();
            this.cboTask = new RControls.UI.Controls.WComboBox();
            this.wPeriod1 = new RControls.UI.Controls.WPeriod.WPeriod();
            this.konsKasa = new RControls.UI.Controls.WConsult.WConsult();
            this.konsNosilac = new RControls.UI.Controls.WConsult.WConsult();
            this.butPrimeni = new System.Windows.Forms.Button();
            this.epOutlookBar = new EpMeni.Kontrole.EpOutlookBar();
            this.gridZahtevi = new System.Windows.Forms.DataGridView();
            this.butPrikaz = new System.Windows.Forms.Button();
            this.kD_Ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kKorisnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kFk_Zahtev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kGuid_Zahteva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kFk_OrgJed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kSifra_OJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kNaziv_OJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kKor_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kFk_Radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kSifra_Radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kNaziv_Radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kDodatniPodatak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kDodatniPodatak1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kD_Upd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.EXPORT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).BeginInit();
            this.grupaFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridZahtevi)).BeginInit();
            this.SuspendLayout();
            // 
            // EXPORT
            // 
            this.EXPORT.EpH_StartExport += new BibliotekaKlasa.EpH_StartExportEventHandler(this.EXPORT_EpH_StartExport);
            this.EXPORT.EpH_StopExport += new BibliotekaKlasa.EpH_StopExportEventHandler(this.EXPORT_EpH_StopExport);
            // 
            // molimSacekajte1
            // 
            this.molimSacekajte1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.molimSacekajte1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.molimSacekajte1.ForeColor = System.Drawing.Color.IndianRed;
            this.molimSacekajte1.Location = new System.Drawing.Point(316, 249);
            this.molimSacekajte1.Name = "molimSacekajte1";
            this.molimSacekajte1.Size = new System.Drawing.Size(377, 162);
            this.molimSacekajte1.TabIndex = 105;
            this.molimSacekajte1.TextFont = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.molimSacekajte1.TextID = "11";
            this.molimSacekajte1.Visible = false;
            // 
            // grupaFilter
            // 
            this.grupaFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grupaFilter.Controls.Add(this.labSortiran);
            this.grupaFilter.Controls.Add(this.cboTask);
            this.grupaFilter.Controls.Add(this.wPeriod1);
            this.grupaFilter.Controls.Add(this.konsKasa);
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
            this.labSortiran.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSortiran.ForeColor = System.Drawing.Color.Black;
            this.labSortiran.Location = new System.Drawing.Point(405, 56);
            this.labSortiran.Name = "labSortiran";
            this.labSortiran.pIdLexeme = 12101;
            this.labSortiran.Size = new System.Drawing.Size(118, 20);
            this.labSortiran.TabIndex = 116;
            this.labSortiran.Text = "Task ID";
            this.labSortiran.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTask
            // 
            this.cboTask.ButtonWidth = 18;
            this.cboTask.DropDownWidth = 222;
            this.cboTask.EditStyle = RControls.UI.Controls.EditStyle.DropDownList;
            this.cboTask.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cboTask.Location = new System.Drawing.Point(530, 56);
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
            this.wPeriod1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(216)))), ((int)(((byte)(206)))));
            this.wPeriod1.DateFrom = "01.01.2020";
            this.wPeriod1.DateUntil = "02.09.2020";
            this.wPeriod1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wPeriod1.Location = new System.Drawing.Point(390, 19);
            this.wPeriod1.MaxBrojGodine = 2007;
            this.wPeriod1.MinBrojGodine = 2000;
            this.wPeriod1.Name = "wPeriod1";
            this.wPeriod1.Required = false;
            this.wPeriod1.Size = new System.Drawing.Size(299, 23);
            this.wPeriod1.TabIndex = 3;
            // 
            // konsKasa
            // 
            this.konsKasa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(216)))), ((int)(((byte)(209)))));
            this.konsKasa.BwsForm = "BwsKonfiguracijaKasa";
            this.konsKasa.FormaPartneraCitaKonfiguraciju = true;
            this.konsKasa.GroupID = "";
            this.konsKasa.Location = new System.Drawing.Point(8, 69);
            this.konsKasa.Name = "konsKasa";
            this.konsKasa.Naziv = "";
            this.konsKasa.ParametarStaticnaStavka1 = "";
            this.konsKasa.ParameterID = "4";
            this.konsKasa.RadimValidaciju = true;
            this.konsKasa.Required = false;
            this.konsKasa.Sifra = "0";
            this.konsKasa.SirinaPoljaSifre = 80;
            this.konsKasa.Size = new System.Drawing.Size(351, 27);
            this.konsKasa.SPGetData = "sp_VratiNaziv";
            this.konsKasa.TabIndex = 2;
            this.konsKasa.Table = "pos_KonfiguracijaKasaOJ";
            this.konsKasa.TextID = "5114";
            this.konsKasa.PreListClicked += new RControls.UI.Controls.WConsult.WConsult.PreIzvrsenjaDugmetaListaClickedEventHandler(this.konsKasa_PreListClicked);
            // 
            // konsNosilac
            // 
            this.konsNosilac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(216)))), ((int)(((byte)(209)))));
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
            this.butPrimeni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrimeni.BackColor = System.Drawing.Color.DimGray;
            this.butPrimeni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butPrimeni.ForeColor = System.Drawing.Color.White;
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
            this.epOutlookBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.gridZahtevi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridZahtevi.BackgroundColor = System.Drawing.Color.White;
            this.gridZahtevi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridZahtevi.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridZahtevi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridZahtevi.ColumnHeadersHeight = 25;
            this.gridZahtevi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridZahtevi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kD_Ins,
            this.kA,
            this.kC,
            this.kP,
            this.kS,
            this.kR,
            this.kZ,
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridZahtevi.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridZahtevi.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridZahtevi.GridColor = System.Drawing.Color.Gainsboro;
            this.gridZahtevi.Location = new System.Drawing.Point(4, 147);
            this.gridZahtevi.MultiSelect = false;
            this.gridZahtevi.Name = "gridZahtevi";
            this.gridZahtevi.ReadOnly = true;
            this.gridZahtevi.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridZahtevi.RowHeadersVisible = false;
            this.gridZahtevi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridZahtevi.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridZahtevi.RowTemplate.Height = 20;
            this.gridZahtevi.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridZahtevi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridZahtevi.ShowCellErrors = false;
            this.gridZahtevi.ShowRowErrors = false;
            this.gridZahtevi.Size = new System.Drawing.Size(999, 509);
            this.gridZahtevi.TabIndex = 290;
            this.gridZahtevi.TabStop = false;
            this.gridZahtevi.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridZahtevi_CellMouseDown);
            this.gridZahtevi.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridZahtevi_CellPainting);
            this.gridZahtevi.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridZahtevi_CellMouseDoubleClick);
            // 
            // butPrikaz
            // 
            this.butPrikaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrikaz.BackColor = System.Drawing.Color.DimGray;
            this.butPrikaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butPrikaz.ForeColor = System.Drawing.Color.White;
            this.butPrikaz.Location = new System.Drawing.Point(779, 104);
            this.butPrikaz.Name = "butPrikaz";
            this.butPrikaz.Size = new System.Drawing.Size(224, 37);
            this.butPrikaz.TabIndex = 291;
            this.butPrikaz.TabStop = false;
            this.butPrikaz.Text = "Prikaz";
            this.butPrikaz.UseVisualStyleBackColor = false;
            this.butPrikaz.Click += new System.EventHandler(this.butPrikaz_Click);
            // 
            // kD_Ins
            // 
            this.kD_Ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kD_Ins.DataPropertyName = "D_Ins";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "dd.MM.yyyy HH:mm:ss";
            this.kD_Ins.DefaultCellStyle = dataGridViewCellStyle3;
            this.kD_Ins.HeaderText = "Datum i vreme";
            this.kD_Ins.MinimumWidth = 150;
            this.kD_Ins.Name = "kD_Ins";
            this.kD_Ins.ReadOnly = true;
            this.kD_Ins.Width = 150;
            // 
            // kA
            // 
            this.kA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kA.DataPropertyName = "A";
            this.kA.HeaderText = "A";
            this.kA.Name = "kA";
            this.kA.ReadOnly = true;
            this.kA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kA.Width = 20;
            // 
            // kC
            // 
            this.kC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kC.DataPropertyName = "C";
            this.kC.HeaderText = "C";
            this.kC.Name = "kC";
            this.kC.ReadOnly = true;
            this.kC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kC.Width = 20;
            // 
            // kP
            // 
            this.kP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kP.DataPropertyName = "P";
            this.kP.HeaderText = "P";
            this.kP.Name = "kP";
            this.kP.ReadOnly = true;
            this.kP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kP.Width = 20;
            // 
            // kS
            // 
            this.kS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kS.DataPropertyName = "S";
            this.kS.HeaderText = "S";
            this.kS.Name = "kS";
            this.kS.ReadOnly = true;
            this.kS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kS.Width = 20;
            // 
            // kR
            // 
            this.kR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kR.DataPropertyName = "R";
            this.kR.HeaderText = "R";
            this.kR.Name = "kR";
            this.kR.ReadOnly = true;
            this.kR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kR.Width = 20;
            // 
            // kZ
            // 
            this.kZ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.kZ.DataPropertyName = "Z";
            this.kZ.HeaderText = "Z";
            this.kZ.Name = "kZ";
            this.kZ.ReadOnly = true;
            this.kZ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kZ.Width = 20;
            // 
            // kKorisnik
            // 
            this.kKorisnik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kKorisnik.DataPropertyName = "Korisnik";
            this.kKorisnik.HeaderText = "Korisnik";
            this.kKorisnik.Name = "kKorisnik";
            this.kKorisnik.ReadOnly = true;
            // 
            // kFk_Zahtev
            // 
            this.kFk_Zahtev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.kFk_Zahtev.DataPropertyName = "Fk_Zahtev";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "0";
            this.kFk_Zahtev.DefaultCellStyle = dataGridViewCellStyle4;
            this.kFk_Zahtev.HeaderText = "ID";
            this.kFk_Zahtev.Name = "kFk_Zahtev";
            this.kFk_Zahtev.ReadOnly = true;
            this.kFk_Zahtev.Width = 46;
            // 
            // kGuid_Zahteva
            // 
            this.kGuid_Zahteva.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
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
            // FrmSignalRazmenaIstorijat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.butPrikaz);
            this.Controls.Add(this.butPrimeni);
            this.Controls.Add(this.gridZahtevi);
            this.Controls.Add(this.epOutlookBar);
            this.Controls.Add(this.grupaFilter);
            this.Controls.Add(this.molimSacekajte1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "FrmSignalRazmenaIstorijat";
            this.pIdLexeme = 10818;
            this.ShowIcon = false;
            this.Text = "RazmenaIStorijat";
            this.Load += new System.EventHandler(this.FrmSignalRazmenaIstorijat_Load);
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

        public epKontrole.MolimSacekajte molimSacekajte1;
        private System.Windows.Forms.GroupBox grupaFilter;
        private System.Windows.Forms.Button butPrimeni;
        private EpMeni.Kontrole.EpOutlookBar epOutlookBar;
        private RControls.UI.Controls.WConsult.WConsult konsNosilac;
        private System.Windows.Forms.DataGridView gridZahtevi;
        private RControls.UI.Controls.WConsult.WConsult konsKasa;
        private RControls.UI.Controls.WPeriod.WPeriod wPeriod1;
        private epKontroleNew.epLabelaNew labSortiran;
        private RControls.UI.Controls.WComboBox cboTask;
        private System.Windows.Forms.Button butPrikaz;
        private System.Windows.Forms.DataGridViewTextBoxColumn kD_Ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA;
        private System.Windows.Forms.DataGridViewTextBoxColumn kC;
        private System.Windows.Forms.DataGridViewTextBoxColumn kP;
        private System.Windows.Forms.DataGridViewTextBoxColumn kS;
        private System.Windows.Forms.DataGridViewTextBoxColumn kR;
        private System.Windows.Forms.DataGridViewTextBoxColumn kZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn kKorisnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn kFk_Zahtev;
        private System.Windows.Forms.DataGridViewTextBoxColumn kGuid_Zahteva;
        private System.Windows.Forms.DataGridViewTextBoxColumn kFk_OrgJed;
        private System.Windows.Forms.DataGridViewTextBoxColumn kSifra_OJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn kNaziv_OJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn kKor_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn kFk_Radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn kSifra_Radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn kNaziv_Radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn kDodatniPodatak;
        private System.Windows.Forms.DataGridViewTextBoxColumn kDodatniPodatak1;
        private System.Windows.Forms.DataGridViewTextBoxColumn kD_Upd;
    }
}
