/*
 * Maintains the rows of the sp_PageVrstaOznake result (code, name, a lower-priority flag and an
 * image) on tabs 0 and 1. Tab 2 lists the exception rows of the current master row; each exception
 * is either one unit picked in konsOJ_STV or, in bulk mode, one item checked in cboFk_St_266_STV.
 * Fill_DGV_VRO and Fill_DGV_STV swap the base form's stored-procedure names, load epDataSet
 * through mePopuniDataset and bind the matching DataGridView, so pKojaSpSelect tells every later
 * handler which grid is live. Button work arrives through three overrides keyed by a button code,
 * and they share KOJI_MOD_FORME, the relocate keys, DA_LI_MASOVNO and CURRENT_IDs. Format_DGV_VRO
 * and Format_DGV_STV must run before any fill, because fills and handlers index cells by the names
 * of the column objects they create.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;
using Europos.Forme;
using BibliotekaKlasa;

namespace POS
{
    /// <summary>
    /// Tab order matters throughout the class: index 0 holds the master grid, index 1 the edit
    /// fields tbSifra, tbNaziv, chkNiziPrioritet and IMG_SLIKA, and index 2 is TP_IZUZECI. Every
    /// SelectedIndex and pKojiPage check below relies on that order.
    /// </summary>
    public class EpVrstaOznake : epKontroleNew.epFormaNew
    {
        #region Designer fields

        private epKontroleNew.EpH_PanelPodlogaLite pan_DGV_VRO;
        private epKontroleNew.EpDataGridView DGV_VRO;
        private epKontroleNew.EpH_LocirajLite LOCIRAJ;
        private epKontroleNew.EpH_CheckBox chkNiziPrioritet;
        private epKontroleNew.EpH_Label labIMG_SLIKA;
        private epKontroleNew.EpH_ImageControl IMG_SLIKA;
        private epKontroleNew.EpH_Label labtbNaziv;
        private epKontroleNew.EpH_Label labtbSifra;
        private epKontroleNew.EpH_TextBoxGlobal tbNaziv;
        private epKontroleNew.EpH_TextBoxGlobal tbSifra;
        private epKontroleNew.EpH_ToolStripUserDetails STATUS_USER;
        private epKontroleNew.EpH_TextPanel ST_UNEO;
        private epKontroleNew.EpH_TextPanel ST_IZMENIO;
        /// <summary>
        /// Third tab of tabControl1, index 2, holding the exception grid, its input panel and the
        /// hidden helper grid.
        /// </summary>
        private TabPage TP_IZUZECI;
        private epKontroleNew.EpH_PanelPodlogaLite panOZN_STV;
        private epKontroleNew.EpH_PanelPodlogaLite panDGV_OZN_STV;
        private epKontroleNew.EpDataGridView DGV_OZN_STV;
        private epKontroleNew.EpH_Panel epH_Panel2;
        private epKontroleNew.EpH_LocirajLite LOCIRAJ_DGV_STV;
        private epKontroleNew.EpH_Panel panOZN_STV_UNOS;
        private epKontroleNew.EpH_Konsult_MS_Lite konsOJ_STV;
        private epKontroleNew.EpH_Label labcboFk_St_266_STV;
        /// <summary>
        /// Hidden grid bound to the same exception table as DGV_OZN_STV. Fill_DGV_STV makes it
        /// pAktivniGrid, so base-form logic and the bulk-delete getters that read CurrentRowIndex
        /// work on its position.
        /// </summary>
        private epKontroleNew.epGridNew DG_Pomocni_OZN_STV;
        private epKontroleNew.EpH_SplitButton butBrisanje;
        private epKontroleNew.EpH_SplitButton butNovi;
        public epKontroleNew.EpH_CheckedListBoxMS cboFk_St_266_STV;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Text for the "entered by" status panel, rebuilt on every read from the current row of
        /// whichever grid belongs to the selected tab.
        /// </summary>
        string CURRENT_KORISNIK_UNEO
        {
            get => Get_CURRENT_KORISNIK_UNEO();
        }
        /// <summary>
        /// Returns "user [dd.MM.yyyy HH:mm:ss]" built from the KorisnikUneo and D_Ins cells of
        /// DGV_VRO on tabs 0 and 1, or of DGV_OZN_STV on tab 2. A date whose year is 1900 or
        /// earlier, a missing current row or any exception gives an empty string, which
        /// STATUS_USER_KorisnikIzmenaUneo shows as a blank panel.
        /// </summary>
        string Get_CURRENT_KORISNIK_UNEO()
        {
            string pa_VrednostNazad = "";
            try
            {
                if (tabControl1.SelectedIndex <= 1)
                {
                    if (DGV_VRO.CurrentRow != null)
                    {
                        if (DGV_VRO.CurrentRow.Cells[kVRO_D_Ins.Name].FormattedValue.AspToDateTime().Year > 1900)
                        {
                            pa_VrednostNazad = DGV_VRO.CurrentRow.Cells[kVRO_KorisnikUneo.Name].FormattedValue.ToString() +
                                " [" + DGV_VRO.CurrentRow.Cells[kVRO_D_Ins.Name].FormattedValue.AspToDateTime().ToString("dd.MM.yyyy HH:mm:ss") + "]";
                        }
                    }
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    if (DGV_OZN_STV.CurrentRow != null)
                    {
                        if (DGV_OZN_STV.CurrentRow.Cells[kSTV_D_Ins.Name].FormattedValue.AspToDateTime().Year > 1900)
                        {
                            pa_VrednostNazad = DGV_OZN_STV.CurrentRow.Cells[kSTV_KorisnikUneo.Name].FormattedValue.ToString() +
                                " [" + DGV_OZN_STV.CurrentRow.Cells[kSTV_D_Ins.Name].FormattedValue.AspToDateTime().ToString("dd.MM.yyyy HH:mm:ss") + "]";
                        }
                    }
                }
            }
            catch { }
            return pa_VrednostNazad;
        }
        string CURRENT_KORISNIK_IZMENIO
        {
            get => Get_CURRENT_KORISNIK_IZMENIO();
        }
        /// <summary>
        /// Same pattern as Get_CURRENT_KORISNIK_UNEO, but built from the KorisnikIzmenio and D_Upd
        /// cells. A row that has never been updated yields an empty string as long as its D_Upd
        /// year is 1900 or earlier.
        /// </summary>
        string Get_CURRENT_KORISNIK_IZMENIO()
        {
            string pa_VrednostNazad = "";
            try
            {
                if (tabControl1.SelectedIndex <= 1)
                {
                    if (DGV_VRO.CurrentRow != null)
                    {
                        if (DGV_VRO.CurrentRow.Cells[kVRO_D_Upd.Name].FormattedValue.AspToDateTime().Year > 1900)
                        {
                            pa_VrednostNazad = DGV_VRO.CurrentRow.Cells[kVRO_KorisnikIzmenio.Name].FormattedValue.ToString() +
                                " [" + DGV_VRO.CurrentRow.Cells[kVRO_D_Upd.Name].FormattedValue.AspToDateTime().ToString("dd.MM.yyyy HH:mm:ss") + "]";
                        }
                    }
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    if (DGV_OZN_STV.CurrentRow != null)
                    {
                        if (DGV_OZN_STV.CurrentRow.Cells[kSTV_D_Upd.Name].FormattedValue.AspToDateTime().Year > 1900)
                        {
                            pa_VrednostNazad = DGV_OZN_STV.CurrentRow.Cells[kSTV_KorisnikIzmenio.Name].FormattedValue.ToString() +
                                " [" + DGV_OZN_STV.CurrentRow.Cells[kSTV_D_Upd.Name].FormattedValue.AspToDateTime().ToString("dd.MM.yyyy HH:mm:ss") + "]";
                        }
                    }
                }
            }
            catch { }
            return pa_VrednostNazad;
        }

        BibliotekaKlasa.EpH_CustomPodatak CURRENT => GetCurrent();
        /// <summary>
        /// When the table is missing or empty, the index is negative, or a read throws, the result
        /// is a freshly constructed EpH_CustomPodatak with whatever defaults that type has.
        /// </summary>
        BibliotekaKlasa.EpH_CustomPodatak GetCurrent()
        {
            BibliotekaKlasa.EpH_CustomPodatak pa_VrednostNazad = new BibliotekaKlasa.EpH_CustomPodatak();
            try
            {
                if (epDataSet.Tables["sp_PageVrstaOznake"] != null)
                {
                    if (epDataSet.Tables["sp_PageVrstaOznake"].Rows.Count > 0)
                    {
                        if (dataGrid1.CurrentRowIndex >= 0)
                        {
                            pa_VrednostNazad.ID = epDataSet.Tables["sp_PageVrstaOznake"].Rows[dataGrid1.CurrentRowIndex]["Id"].AspToInt32();
                            pa_VrednostNazad.Sifra = epDataSet.Tables["sp_PageVrstaOznake"].Rows[dataGrid1.CurrentRowIndex]["Sifra"].ToString();
                            pa_VrednostNazad.Naziv = epDataSet.Tables["sp_PageVrstaOznake"].Rows[dataGrid1.CurrentRowIndex]["Naziv"].ToString();
                        }
                    }
                }
            }
            catch { }
            return pa_VrednostNazad;
        }

        #region Kolone u DGV

        /// <summary>
        /// Master grid columns, null until Format_DGV_VRO runs from OnLoad. Their Name values are
        /// the keys used to read cells and to relocate rows.
        /// </summary>
        epKontroleNew.EpDGV_TextBoxColumn kVRO_Pk_Id = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_Id = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_Sifra = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_Naziv = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_K_Ins = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_K_Upd = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_KorisnikUneo = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_D_Ins = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_D_Upd = null;
        epKontroleNew.EpDGV_TextBoxColumn kVRO_KorisnikIzmenio = null;
        epKontroleNew.EpDGV_CheckBoxColumn kVRO_NiziPrioritet = null;
        epKontroleNew.EpDGV_ImageColumn kVRO_Slika = null;

        /// <summary>
        /// Exception grid columns, created by Format_DGV_STV. kSTV_Id and kSTV_Sifra_OrgJed are the
        /// relocate keys after a save.
        /// </summary>
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Pk_id = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Id = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Fk_St_266 = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Naziv_Fk_St_266 = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Fk_OrgJed = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Sifra_OrgJed = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_Naziv_OrgJed = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_K_Ins = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_K_Upd = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_KorisnikUneo = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_D_Ins = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_D_Upd = null;
        epKontroleNew.EpDGV_TextBoxColumn kSTV_KorisnikIzmenio = null;

        #endregion

        #region SLOBODNE PROMENLJIVE
        /// <summary>
        /// Both fill methods set this to true while they rebind and reposition. While it is true,
        /// the CurrentCellChanged handlers skip their work, so the intermediate rows a rebind
        /// passes through are not written into CURRENT_IDs.
        /// </summary>
        bool SuppressCurrentCellChange = false;
        #endregion

        #region Konstruktori
        public EpVrstaOznake()
        {
            InitializeComponent();
        }
        #endregion

        #region Promenljive
        /// <summary>
        /// InsertMod or UpdateMod is set by meUmestoDefaultDugmetaClick. It is read to pick the
        /// relocate key after a save and by tabControl1_Selecting, and it returns to NullMod after
        /// code 21 or after a successful code 22.
        /// </summary>
        BazneKlase.BaznaForma.ModForme KOJI_MOD_FORME = BazneKlase.BaznaForma.ModForme.NullMod;
        /// <summary>
        /// Relocate key for the master grid, captured in meUradiNestoPreDugmeta and consumed after
        /// a successful save. It holds the Id for an update, but the typed Sifra for an insert,
        /// because the new row has no known Id before it is saved.
        /// </summary>
        string LOCIRAJ_PODATAK_VRO = "";
        /// <summary>
        /// Relocate key for the exception grid: the Id for an update, the picked unit's Sifra for
        /// an insert.
        /// </summary>
        string LOCIRAJ_PODATAK_VRO_IZU = "";
        /// <summary>
        /// Last tab index reported by EpSelectedIndexChanged. It selects the validation branch in
        /// meProveriPolja and the select parameters in meInicijalizacijaParametara.
        /// </summary>
        int pKojiPage = 0;
        /// <summary>
        /// Keeps the current Id per grid across refills. It is written through SetCurrentID with
        /// slot 0 for the master grid and slot 2 for the exception grid, and the fills read
        /// ID_VOZ_TP0 and ID_VOZ_IZU_TP2 to find the same row again.
        /// </summary>
        CURR_IDs_AZU_VOZ CURRENT_IDs = new CURR_IDs_AZU_VOZ();
        System.Collections.Generic.List<DataGridViewColumn> EpH_FillColumnsList = new System.Collections.Generic.List<DataGridViewColumn>();
        /// <summary>
        /// Bulk mode for exceptions. It is set by the split-button menus and decides the insert and
        /// delete parameters, which input control gets focus, and which check meProveriPolja runs.
        /// SrediKontroleIzuzeci clears it, and so does the after-delete step.
        /// </summary>
        bool DA_LI_MASOVNO = false;
        #endregion

        #region Fillovanje kontrola
        void InitOB()
        {
            if (!this.DesignMode)
            {
                EpOutlookBar1.Invalidate(true);
            }
        }
        /// <summary>
        /// Runs after base.OnLoad, so these captions are set after the base load has finished.
        /// </summary>
        void SetFormObjects()
        {
            this.Text = GetTextLekseme(17977);
            TP_IZUZECI.Text = GetTextLekseme(9027);
        }
        #endregion

        /// <summary>
        /// Columns are built before Fill_DGV_VRO because the fill reads kVRO_Id.Name; in the
        /// designer nothing but the base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                Format_DGV_VRO();
                Format_DGV_STV();
                InitOB();
                Fill_DGV_VRO();
            }
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                SetFormObjects();
            }
        }

        #region Meniji i dugmici

        /// <summary>
        /// Returns false to refuse the action. Code 22 validates, captures the relocate key and,
        /// for exceptions, asks for bulk confirmation and fills epInsert. Code 20 fills the bulk
        /// parameters of epDelete.
        /// </summary>
        public override bool meUradiNestoPreDugmeta(int pKojeDugme)
        {
            bool pDaLiMozeDugme = true;
            switch (pKojeDugme)
            {
                case 22:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            // The relocate key is captured even when validation fails; it is only
                            // used after a successful save, and it is then cleared.
                            pDaLiMozeDugme = meProveriPolja();
                            try
                            {
                                if (KOJI_MOD_FORME == ModForme.UpdateMod)
                                {
                                    // The update key is the Id of the master row at dataGrid1's
                                    // position. If the read throws, the key becomes empty, and no
                                    // relocation happens after the save.
                                    LOCIRAJ_PODATAK_VRO = epDataSet.Tables["sp_PageVrstaOznake"].Rows[dataGrid1.CurrentRowIndex]["Id"].ToString();
                                }
                                else if (KOJI_MOD_FORME == ModForme.InsertMod)
                                {
                                    LOCIRAJ_PODATAK_VRO = tbSifra.Text;
                                }
                                else
                                {
                                    LOCIRAJ_PODATAK_VRO = "";
                                }
                            }
                            catch { LOCIRAJ_PODATAK_VRO = ""; }
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            pDaLiMozeDugme = meProveriPolja();
                            if (pDaLiMozeDugme)
                            {
                                // A bulk insert first asks a yes/no question built from message
                                // 8040 and the checked item's name. Any answer other than Yes
                                // returns false before any key or parameter is touched.
                                if (DA_LI_MASOVNO)
                                {
                                    string pa_Poruka = GetTekstPoruke(8040) + "\n" + cboFk_St_266_STV.STATICNA_STAVKA.Naziv_Stavke + "?";
                                    if (Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(pa_Poruka) != System.Windows.Forms.DialogResult.Yes)
                                    {
                                        return false;
                                    }
                                }
                                try
                                {
                                    if (KOJI_MOD_FORME == ModForme.UpdateMod)
                                    {
                                        LOCIRAJ_PODATAK_VRO_IZU = epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows[dataGrid1.CurrentRowIndex]["Id"].ToString();
                                    }
                                    else if (KOJI_MOD_FORME == ModForme.InsertMod)
                                    {
                                        // The insert key is the picked unit's Sifra, matching the
                                        // kSTV_Sifra_OrgJed column used to relocate after the
                                        // save.
                                        LOCIRAJ_PODATAK_VRO_IZU = konsOJ_STV.CUSTOM_PODATAK.Sifra;
                                    }
                                    else
                                    {
                                        LOCIRAJ_PODATAK_VRO_IZU = "";
                                    }
                                }
                                catch { LOCIRAJ_PODATAK_VRO_IZU = ""; }
                                // Only one of @sifra_OrgJed and @fk_St_266 carries a value; the
                                // other gets DBNull. Example: with DA_LI_MASOVNO false,
                                // @sifra_OrgJed is konsOJ_STV's Sifra, @fk_St_266 is DBNull and
                                // @masovno is false. In bulk mode it is the reverse, with
                                // @fk_St_266 holding the checked item's Fk_stat_Stavke.
                                epInsert.Parameters["@sifra_OrgJed"].Value = DA_LI_MASOVNO ? DBNull.Value : (object)konsOJ_STV.CUSTOM_PODATAK.Sifra;
                                epInsert.Parameters["@fk_St_266"].Value = DA_LI_MASOVNO ? (object)cboFk_St_266_STV.STATICNA_STAVKA.Fk_stat_Stavke : DBNull.Value;
                                epInsert.Parameters["@masovno"].Value = DA_LI_MASOVNO;
                            }
                            break;
                    }
                    break;
                case 20:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake_Izuzetak":
                            // In bulk mode the delete targets the Fk_St_266 of the current
                            // exception row; in single mode 0 is sent.
                            epDelete.Parameters["@fk_st_266"].Value = DA_LI_MASOVNO ? STV_266_ZA_MASOVNO : 0;
                            epDelete.Parameters["@masovno"].Value = DA_LI_MASOVNO;
                            break;
                    }
                    break;
            }
            return pDaLiMozeDugme;
        }
        /// <summary>
        /// Runs the base action first, then sets tabControl1's EpLockTag (1 for master editing, 2
        /// for exceptions, 0 when master editing ends), moves focus to the first input and records
        /// the mode.
        /// </summary>
        public override void meUmestoDefaultDugmetaClick(int pKojeDugme)
        {
            base.meUmestoDefaultDugmetaClick(pKojeDugme);
            switch (pKojeDugme)
            {
                case 17:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            // Any existing lock is cancelled before the new lock tag is set;
                            // failures of the cancel are ignored.
                            try { if (pAktivniTabControl.EpIsLocked) pAktivniTabControl.EpLockCancel(); } catch { }
                            pAktivniTabControl.EpLockTag = 1;
                            ActiveControlSet(tbNaziv);
                            KOJI_MOD_FORME = ModForme.InsertMod;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            try { if (pAktivniTabControl.EpIsLocked) pAktivniTabControl.EpLockCancel(); } catch { }
                            pAktivniTabControl.EpLockTag = 2;
                            // The visible input was already switched by
                            // butNovi_EpContextStripMenuItemClick, so focus goes to whichever
                            // control that handler left enabled.
                            if (DA_LI_MASOVNO)
                            {
                                ActiveControlSet(cboFk_St_266_STV);
                            }
                            else
                            {
                                ActiveControlSet(konsOJ_STV);
                            }
                            KOJI_MOD_FORME = ModForme.InsertMod;
                            break;
                    }
                    break;
                case 18:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            try { if (pAktivniTabControl.EpIsLocked) pAktivniTabControl.EpLockCancel(); } catch { }
                            pAktivniTabControl.EpLockTag = 1;
                            ActiveControlSet(tbNaziv);
                            KOJI_MOD_FORME = ModForme.UpdateMod;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            try { if (pAktivniTabControl.EpIsLocked) pAktivniTabControl.EpLockCancel(); } catch { }
                            pAktivniTabControl.EpLockTag = 2;
                            // An exception update always focuses konsOJ_STV, since bulk mode only
                            // applies to new and delete.
                            ActiveControlSet(konsOJ_STV);
                            KOJI_MOD_FORME = ModForme.UpdateMod;
                            break;
                    }
                    break;
                // Code 19 sets the lock tag and InsertMod without cancelling an existing lock
                // first, unlike codes 17 and 18.
                case 19:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            pAktivniTabControl.EpLockTag = 1;
                            ActiveControlSet(tbNaziv);
                            KOJI_MOD_FORME = ModForme.InsertMod;
                            break;
                    }
                    break;
                // Code 21 ends editing. Only an insert refills the grid; an update leaves the
                // bound data as it is. The mode then returns to NullMod.
                case 21:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            pAktivniTabControl.EpLockTag = 0;
                            if (KOJI_MOD_FORME == ModForme.InsertMod)
                            {
                                Fill_DGV_VRO();
                            }
                            KOJI_MOD_FORME = ModForme.NullMod;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            pAktivniTabControl.EpLockTag = 2;
                            if (KOJI_MOD_FORME == ModForme.InsertMod)
                            {
                                Fill_DGV_STV();
                            }
                            KOJI_MOD_FORME = ModForme.NullMod;
                            break;
                    }
                    break;
                // Code 22 acts only when epSacuvaj1 reports success. A failed save keeps the mode
                // and the lock, so the user can correct the input and save again.
                case 22:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            pAktivniTabControl.EpLockTag = 0;
                            if (epSacuvaj1.upisUpspeo)
                            {
                                Fill_DGV_VRO();
                                try
                                {
                                    if (!LOCIRAJ_PODATAK_VRO.EpH_IsNullOrWhiteSpace())
                                    {
                                        // The key column follows the mode the save ran in: Sifra
                                        // after an insert, Id after an update. The finally block
                                        // clears the key, so a stale value cannot move a later
                                        // refill.
                                        DGV_VRO.EpH_Lociraj(LOCIRAJ_PODATAK_VRO, KOJI_MOD_FORME == ModForme.InsertMod ? kVRO_Sifra.Name : kVRO_Id.Name, false);
                                    }
                                }
                                catch { }
                                finally
                                {
                                    LOCIRAJ_PODATAK_VRO = "";
                                }
                                KOJI_MOD_FORME = ModForme.NullMod;
                            }
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            pAktivniTabControl.EpLockTag = 2;
                            if (epSacuvaj1.upisUpspeo)
                            {
                                Fill_DGV_STV();
                                try
                                {
                                    if (!LOCIRAJ_PODATAK_VRO_IZU.EpH_IsNullOrWhiteSpace())
                                    {
                                        // Same relocation for exceptions: Sifra_OrgJed after an
                                        // insert, Id after an update.
                                        DGV_OZN_STV.EpH_Lociraj(LOCIRAJ_PODATAK_VRO_IZU, KOJI_MOD_FORME == ModForme.InsertMod ? kSTV_Sifra_OrgJed.Name : kSTV_Id.Name, false);
                                    }
                                }
                                catch { }
                                finally
                                {
                                    LOCIRAJ_PODATAK_VRO_IZU = "";
                                }
                                KOJI_MOD_FORME = ModForme.NullMod;
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Called with the same button codes after the action has finished; it resets control
        /// states so the next action starts clean.
        /// </summary>
        public override void mePosleSvegaStoDugmeOdradi(int pIdLexeme)
        {
            base.mePosleSvegaStoDugmeOdradi(pIdLexeme);
            switch (pIdLexeme)
            {
                case 17:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            // A new master row gets its proposed code from
                            // tbSifra.VratiSifraMax(0) and the code field is locked. The priority
                            // box is cleared, because the bound checkbox could still show the
                            // previous row's value.
                            tbSifra.SetObjectValue(tbSifra.VratiSifraMax(0).AspToInt32());
                            tbSifra.EpH_BlockInput = true;
                            chkNiziPrioritet.Checked = false;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            break;
                    }
                    break;
                case 18:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            try { tbSifra.EpH_BlockInput = true; } catch { }
                            break;
                    }
                    break;
                case 19:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            break;
                    }
                    break;
                case 21:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            // Once editing ends, tbSifra is locked again, whether the edit was
                            // cancelled or saved.
                            tbSifra.EpH_BlockInput = true;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            // Leaving exception editing puts the input panel back into single mode
                            // with the unit picker visible.
                            SrediKontroleIzuzeci();
                            break;
                    }
                    break;
                case 22:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake":
                            tbSifra.EpH_BlockInput = true;
                            break;
                        case "sp_PageVrstaOznake_Izuzetak":
                            if (epSacuvaj1.upisUpspeo)
                            {
                                SrediKontroleIzuzeci();
                            }
                            break;
                    }
                    break;
                case 20:
                    switch (pKojaSpSelect)
                    {
                        case "sp_PageVrstaOznake_Izuzetak":
                            // After any exception delete the list is refilled. The custom
                            // confirmation text is cleared and bulk mode is turned off so a later
                            // single delete or new uses the default text and one unit.
                            Fill_DGV_STV();
                            this.epBrisanje1.TextPoruke = "";
                            DA_LI_MASOVNO = false;
                            break;
                    }
                    break;
            }
        }
        public override void mePosleLociraj()
        {
            base.mePosleLociraj();
        }
        /// <summary>
        /// Sets company, language and user on the insert, update and delete commands from
        /// Europos.Init. The caller passes the page it filled: 0 or 1 for master, 2 for exceptions.
        /// </summary>
        void meInsUpdDelAll(int pOdakleZovem)
        {
            switch (pOdakleZovem)
            {
                // Za sve metode, i za metodu za odredjeni page
                case 0:
                case 1:
                    epInsert.Parameters["@sifra_preduzeca"].Value = Europos.Init.AktivnoPreduzece.Sifra;
                    epInsert.Parameters["@jezik_id"].Value = Europos.Init.AktivanJezik.ID;
                    epInsert.Parameters["@Kor_Id"].Value = Europos.Init.AktivanKorisnik.ID;
                    epUpdate.Parameters["@sifra_preduzeca"].Value = Europos.Init.AktivnoPreduzece.Sifra;
                    epUpdate.Parameters["@jezik_id"].Value = Europos.Init.AktivanJezik.ID;
                    epUpdate.Parameters["@Kor_Id"].Value = Europos.Init.AktivanKorisnik.ID;
                    epDelete.Parameters["@sifra_preduzeca"].Value = Europos.Init.AktivnoPreduzece.Sifra;
                    epDelete.Parameters["@jezik_id"].Value = Europos.Init.AktivanJezik.ID;
                    epDelete.Parameters["@Kor_Id"].Value = Europos.Init.AktivanKorisnik.ID;
                    epDelete.Parameters["@pk_id"].Value = "0";
                    break;
                case 2:
                    epInsert.Parameters["@sifra_preduzeca"].Value = Europos.Init.AktivnoPreduzece.Sifra;
                    epInsert.Parameters["@jezik_id"].Value = Europos.Init.AktivanJezik.ID;
                    epInsert.Parameters["@Kor_Id"].Value = Europos.Init.AktivanKorisnik.ID;
                    // Links a new exception to the master row currently under dataGrid1. epUpdate
                    // is not touched here because Fill_DGV_STV leaves pKojaSpUpdate empty.
                    epInsert.Parameters["@fk_VrstaOznake"].Value = CURRENT.ID;
                    epDelete.Parameters["@sifra_preduzeca"].Value = Europos.Init.AktivnoPreduzece.Sifra;
                    epDelete.Parameters["@jezik_id"].Value = Europos.Init.AktivanJezik.ID;
                    epDelete.Parameters["@Kor_Id"].Value = Europos.Init.AktivanKorisnik.ID;
                    epDelete.Parameters["@pk_id"].Value = "0";
                    // Same bulk delete values that meUradiNestoPreDugmeta sets for code 20.
                    epDelete.Parameters["@fk_st_266"].Value = DA_LI_MASOVNO ? STV_266_ZA_MASOVNO : 0;
                    epDelete.Parameters["@masovno"].Value = DA_LI_MASOVNO;
                    break;
            }
        }
        /// <summary>
        /// Select parameters are positional and are written both to aSqlComParametriSelect and to
        /// epSelect. On tab 2, index 7 carries the master Id from CURRENT_IDs as text, which limits
        /// the exception list to the current master row.
        /// </summary>
        public override void meInicijalizacijaParametara(int pOdakleZovem)
        {
            if (pKojiPage < 2)
            {
                aSqlComParametriSelect.SetValue("0", 6);
                epSelect.Parameters[6].Value = "0";
            }
            else if (pKojiPage == 2)
            {
                aSqlComParametriSelect.SetValue("0", 6);
                epSelect.Parameters[6].Value = "0";
                aSqlComParametriSelect.SetValue(CURRENT_IDs.ID_VOZ_TP0.ToString(), 7);
                epSelect.Parameters[7].Value = CURRENT_IDs.ID_VOZ_TP0.ToString();
            }
        }
        /// <summary>
        /// If the delete returned a message, it is shown as an error and the base message is
        /// skipped.
        /// </summary>
        public override void mePorukaBrisanja()
        {
            if (!this.pStaJeVratiloBrisanjePoruka.EpH_IsNullOrWhiteSpace())
            {
                Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(this.pStaJeVratiloBrisanjePoruka);
                return;
            }
            base.mePorukaBrisanja();
        }
        #endregion

        #region meSrediFormu
        /// <summary>
        /// The grids, the split buttons and the exception locate box follow epNovi1.Enabled after
        /// the base has updated it. Their enabled state therefore tracks that of the new button.
        /// </summary>
        public override void meSrediFormu(bool pStaSamStisnuo)
        {
            base.meSrediFormu(pStaSamStisnuo);
            DGV_VRO.Enabled = epNovi1.Enabled;
            DGV_OZN_STV.Enabled = butNovi.Enabled = butBrisanje.Enabled = epNovi1.Enabled;
            LOCIRAJ_DGV_STV.Enabled = epNovi1.Enabled;
        }
        #endregion
        
        #region AKTIVNI TAB CONTROL
        /// <summary>
        /// Hides and disables both split buttons and sends them back, then re-enables them only
        /// where needed. butNovi and butBrisanje sit at the same coordinates as epNovi1 and
        /// epBrisanje1, so their z-order decides which pair the user sees.
        /// </summary>
        private void pAktivniTabControl_EpSelectedIndexChanged(object sender, Europos.Controls.EpTabControlEventArgs e)
        {
            pKojiPage = e.EpSelectedTab;
            epIzmena1.Visible = true;
            butNovi.Enabled = butBrisanje.Enabled = false;
            butNovi.Visible = butBrisanje.Visible = false;
            butNovi.TabStop = butBrisanje.TabStop = false;
            butNovi.SendToBack();
            butBrisanje.SendToBack();
            switch (pKojiPage)
            {
                case 0:
                case 1:
                    // Returning from tab 2 refills the master grid. This points pKojaSpSelect and
                    // the insert, update and delete names back at the master procedures.
                    if (pKojaSpSelect != "sp_PageVrstaOznake")
                    {
                        Fill_DGV_VRO();
                    }
                    break;
                case 2:
                    // Tab 2 is set up only when pControlMode is true. epIzmena1 is hidden because
                    // exceptions have no update procedure, and the split buttons are brought in
                    // front of the standard buttons before the list is refilled.
                    if (pControlMode)
                    {
                        epIzmena1.Visible = false;
                        konsOJ_STV.Visible = konsOJ_STV.TabStop = konsOJ_STV.Enabled = true;
                        butNovi.Visible = butBrisanje.Visible = butNovi.Enabled = butBrisanje.Enabled = true;
                        butNovi.TabStop = butBrisanje.TabStop = false;
                        butNovi.BringToFront();
                        butBrisanje.BringToFront();
                        Fill_DGV_STV();
                    }
                    break;
            }
        }

        #endregion

        #region tabControl1_Selecting() - Kontrolise pristup tabovima
        /// <summary>
        /// Decides whether a tab change may proceed. When the master grid is empty, tabs 1 and 2
        /// are blocked unless an insert is running. During an insert, tab 1 is open, and tab 0 is
        /// open only in pControlMode.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (DGV_VRO.Rows.Count <= 0)
            {
                if (KOJI_MOD_FORME == BazneKlase.BaznaForma.ModForme.InsertMod && e.TabPageIndex <= 1)
                {
                    if (e.TabPageIndex == 0)
                    {
                        if (pControlMode)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    if (e.TabPageIndex == 1 || e.TabPageIndex == 2)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
            else
            {
                // With rows present but no remembered master Id, only tabs 0 and 1 are open. That
                // keeps tab 2 from loading exceptions with a zero master Id.
                if (CURRENT_IDs.ID_VOZ_TP0 == 0)
                {
                    if (e.TabPageIndex > 1)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else if (KOJI_MOD_FORME == BazneKlase.BaznaForma.ModForme.InsertMod ||
                         KOJI_MOD_FORME == BazneKlase.BaznaForma.ModForme.UpdateMod)
                {
                    if (e.TabPageIndex == 1)
                    {
                        if (!pControlMode)
                        {
                            if (pKojaSpSelect == "sp_PageVrstaOznake")
                            {
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (e.TabPageIndex == 0)
                    {
                        if (pControlMode)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region epSacuvaj1_EpDugmeAllError()
        /// <summary>
        /// The error description from the save button becomes the SQL error text.
        /// </summary>
        private void epSacuvaj1_EpDugmeAllError(object sender, epKontroleNew.epDugmeAllEventArgs e)
        {
            e.SqlErrorText = e.OpisGreske.ToString();
        }
        #endregion

        #region Fill_DGV_VRO()
        /// <summary>
        /// Loads and binds the master list and restores the current row. The grid is unbound first,
        /// so it does not show the old table while mePopuniDataset replaces it.
        /// </summary>
        void Fill_DGV_VRO()
        {
            if (!this.DesignMode)
            {
                SuppressCurrentCellChange = true;
                try
                {
                    DGV_VRO.DataSource = null;
                    pKojaSpSelect = "sp_PageVrstaOznake";
                    pKojaSpInsert = "sp_InsertVrstaOznake";
                    pKojaSpUpdate = "sp_UpdateVrstaOznake";
                    pKojaSpDelete = "sp_DeleteVrstaOznake";
                    pDaLiKoristimPage = false;
                    pStaJeTekuciSlog = "id";
                    pStaJeTekuciSlog1 = "Naziv";
                    pAktivniGrid = dataGrid1;
                    mePopuniDataset(0);
                    meInsUpdDelAll(0);
                    // The grid is bound only when rows came back. An empty result leaves DGV_VRO
                    // unbound with zero rows, which falls through to SetCurrentID(0, 0).
                    if (epDataSet.Tables[pKojaSpSelect].Rows.Count > 0)
                    {
                        pAktivniGrid.CurrentRowIndex = 0;
                        pAktivniGrid.Select(pAktivniGrid.CurrentRowIndex);
                        DGV_VRO.DataSource = epDataSet;
                        DGV_VRO.DataMember = epDataSet.Tables["sp_PageVrstaOznake"].TableName;
                    }
                    try
                    {
                        if (DGV_VRO.Rows.Count > 0)
                        {
                            // With no remembered Id, the first row becomes current. Otherwise the
                            // remembered Id is located and then read back from whatever row is
                            // current, so a vanished Id is replaced by the row the locate left
                            // selected.
                            if (CURRENT_IDs.ID_VOZ_TP0 <= 0)
                            {
                                try
                                {
                                    DGV_VRO.EpH_SetSpecificRow(0, DGV_VRO.FirstDisplayedCell.OwningColumn.Index);
                                    CURRENT_IDs.SetCurrentID(DGV_VRO.CurrentRow.Cells[kVRO_Id.Name].FormattedValue.AspToInt64(), 0);
                                }
                                catch { }
                            }
                            else
                            {
                                DGV_VRO.EpH_Lociraj(CURRENT_IDs.ID_VOZ_TP0.ToString(), kVRO_Id.Name, false);
                                CURRENT_IDs.SetCurrentID(DGV_VRO.CurrentRow.Cells[kVRO_Id.Name].FormattedValue.AspToInt64(), 0);
                            }
                        }
                        else
                        {
                            CURRENT_IDs.SetCurrentID(0, 0);
                        }
                    }
                    catch { }
                }
                catch { }
                finally
                {
                    // Cell-change handling is restored and the status bar is refreshed once here,
                    // because the suppressed handler skipped it during the rebind.
                    SuppressCurrentCellChange = false;
                    SetCurrentRowObjects_ALL();
                }
            }
        }
        #endregion

        #region meProveriPolja()
        /// <summary>
        /// Collects every missing field into one error dialog that starts with message 83 and then
        /// lists the fields' label texts. It returns false if any field is missing. Example: code 0
        /// and an empty name list both labels, and the image is listed too if it is null or
        /// converts to zero bytes.
        /// </summary>
        bool meProveriPolja()
        {
            bool pDaLjeImaPoljaZaPopuniti = true;
            string pTextPoruke = BazneKlase.BazneFunkcije.dajTextPoruke("83") + Environment.NewLine;
            if (!this.DesignMode)
            {
                // Master fields: the code must parse to a value above 0 and the name must be
                // non-blank. The image must be present and must convert to more than zero bytes.
                if (pKojiPage <= 1)
                {
                    if (tbSifra.Text.AspToInt32() <= 0)
                    {
                        pTextPoruke = pTextPoruke + tbSifra.XAssociatedLabel.Text + Environment.NewLine;
                        pDaLjeImaPoljaZaPopuniti = false;
                    }
                    if (tbNaziv.Text.EpH_IsNullOrWhiteSpace())
                    {
                        pTextPoruke = pTextPoruke + tbNaziv.XAssociatedLabel.Text + Environment.NewLine;
                        pDaLjeImaPoljaZaPopuniti = false;
                    }
                    if (IMG_SLIKA.XImage == null)
                    {
                        pTextPoruke = pTextPoruke + IMG_SLIKA.XAssociatedLabel.Text + Environment.NewLine;
                        pDaLjeImaPoljaZaPopuniti = false;
                    }
                    else
                    {
                        if (IMG_SLIKA.XImage.EpH_ImageToByteArray().Length <= 0)
                        {
                            pTextPoruke = pTextPoruke + IMG_SLIKA.XAssociatedLabel.Text + Environment.NewLine;
                            pDaLjeImaPoljaZaPopuniti = false;
                        }
                    }
                    if (!pDaLjeImaPoljaZaPopuniti)
                    {
                        Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(pTextPoruke);
                    }
                }
                else if (pKojiPage == 2)
                {
                    // Exceptions: bulk mode needs a checked item with a non-zero Fk_stat_Stavke.
                    // The message is 7511 with "#" replaced by the lower-cased label text. Single
                    // mode needs a picked unit with a non-zero ID.
                    if (DA_LI_MASOVNO)
                    {
                        if (cboFk_St_266_STV.STATICNA_STAVKA.Fk_stat_Stavke == 0)
                        {
                            string pa_Poruka = GetTekstPoruke(7511).EpH_ToStringReplaceChar("#", labcboFk_St_266_STV.Text.ToLower());
                            Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(pa_Poruka);
                            return false;
                        }
                    }
                    else
                    {
                        if (konsOJ_STV.CUSTOM_PODATAK.ID == 0)
                        {
                            pTextPoruke += GetTextLekseme(konsOJ_STV.pIdLexemeLabelSifra);
                            Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(pTextPoruke);
                            return false;
                        }
                    }
                }
            }
            return pDaLjeImaPoljaZaPopuniti;
        }
        #endregion
        
        #region KLIK NA OUTLOOK BARU
        private void EpOutlookBar1_ItemClicked(object sender, EpMeni.Kontrole.ItemClicked_EventArgs e)
        {
            if (!DesignMode)
            {
                if (e.Item.PkIdSelItem == 6431)
                {
                    if (!NoviPritisnuto && !IzmenaPritisnuto && epDataSet.Tables[pKojaSpSelect].Rows.Count > 0)
                    {
                    }
                }
            }
        }
        #endregion

        #region Format_DGV_VRO()
        /// <summary>
        /// Builds the master grid columns and the default locate column. AddRange order sets the
        /// display order, so the three visible columns (code, name, priority) come first and the
        /// hidden audit and key columns follow.
        /// </summary>
        void Format_DGV_VRO()
        {
            #region Kreiranje kolona

            kVRO_Pk_Id = new epKontroleNew.EpDGV_TextBoxColumn("O", 30, false, "Pk_Id");
            kVRO_Pk_Id.Visible = false;

            kVRO_Id = new epKontroleNew.EpDGV_TextBoxColumn("O", 30, false, "Id");
            kVRO_Id.Visible = false;

            kVRO_Sifra = new epKontroleNew.EpDGV_TextBoxColumn(GetTextLekseme(25), 70, false, "Sifra");

            kVRO_Naziv = new epKontroleNew.EpDGV_TextBoxColumn(GetTextLekseme(26), 150, true, "Naziv");

            kVRO_K_Ins = new epKontroleNew.EpDGV_TextBoxColumn("K_Ins", 80, false, "K_Ins");
            kVRO_K_Ins.Visible = false;

            kVRO_K_Upd = new epKontroleNew.EpDGV_TextBoxColumn("K_Upd", 80, false, "K_Upd");
            kVRO_K_Upd.Visible = false;

            kVRO_KorisnikUneo = new epKontroleNew.EpDGV_TextBoxColumn("KorisnikUneo", 80, false, "KorisnikUneo");
            kVRO_KorisnikUneo.Visible = false;

            kVRO_D_Ins = new epKontroleNew.EpDGV_TextBoxColumn("D_Ins", 80, false, "D_Ins");
            kVRO_D_Ins.Visible = false;

            kVRO_D_Upd = new epKontroleNew.EpDGV_TextBoxColumn("D_Upd", 80, false, "D_Upd");
            kVRO_D_Upd.Visible = false;

            kVRO_KorisnikIzmenio = new epKontroleNew.EpDGV_TextBoxColumn("KorisnikIzmenio", 80, false, "KorisnikIzmenio");
            kVRO_KorisnikIzmenio.Visible = false;

            kVRO_NiziPrioritet = new epKontroleNew.EpDGV_CheckBoxColumn(GetTextLekseme(17976), 60, "NiziPrioritet");

            // The image column is hidden from the grid; images are shown and edited through
            // IMG_SLIKA on tab 1.
            kVRO_Slika = new epKontroleNew.EpDGV_ImageColumn(GetTextLekseme(6431), 100, "Slika");
            kVRO_Slika.Visible = false;

            #endregion

            #region Dodavanje kolona

            DGV_VRO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{ kVRO_Sifra
			, kVRO_Naziv
            , kVRO_NiziPrioritet
            , kVRO_Slika
			, kVRO_Pk_Id
			, kVRO_Id
            , kVRO_K_Ins
            , kVRO_K_Upd
            , kVRO_KorisnikUneo
            , kVRO_D_Ins
            , kVRO_D_Upd
            , kVRO_KorisnikIzmenio});

            #endregion

            #region Podesavanje locirajKontrole

            // The locate box starts on the name column, and its header text reads "lexeme 3237 -
            // name header".
            LOCIRAJ.SetHeaderText(GetTextLekseme(3237) + "-" + kVRO_Naziv.HeaderText);
            LOCIRAJ.ColumnForLocate = kVRO_Naziv.Name;

            #endregion

            DGV_VRO.EpH_DGV_SetAllColumnsResizable(DataGridViewTriState.True);
        }
        /// <summary>
        /// A single left click on the header of a text column retargets the locate box to that
        /// column; clicks on the checkbox and image columns are ignored.
        /// </summary>
        private void DGV_VRO_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                if (DGV_VRO.Columns[e.ColumnIndex] as epKontroleNew.EpDGV_TextBoxColumn != null)
                {
                    LOCIRAJ.SetHeaderText(GetTextLekseme(3237) + "-" + DGV_VRO.Columns[e.ColumnIndex].HeaderText);
                    LOCIRAJ.ColumnForLocate = DGV_VRO.Columns[e.ColumnIndex].Name;
                }
            }
        }
        /// <summary>
        /// Keeps the status bar and slot 0 of CURRENT_IDs in step with the user's row; with no
        /// current row the remembered Id becomes 0.
        /// </summary>
        private void DGV_VRO_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!SuppressCurrentCellChange)
            {
                SetCurrentRowObjects_ALL();
                if (DGV_VRO.CurrentRow != null)
                {
                    CURRENT_IDs.SetCurrentID(DGV_VRO.CurrentRow.Cells[kVRO_Id.Name].FormattedValue.AspToInt64(), 0);
                }
                else
                {
                    CURRENT_IDs.SetCurrentID(0, 0);
                }
            }
        }
        /// <summary>
        /// Header cells are painted dark with EpH_HEADERS. Cells of the priority column are drawn
        /// with the AspOkRed resource image instead of the default checkbox.
        /// </summary>
        private void DGV_VRO_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.RowIndex < 0)
            {
                dgv.EpH_CustomPaintColumnHeaderDark(e, EpH_HEADERS);
            }
            else
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == kVRO_NiziPrioritet.Name)
                {
                    dgv.EpH_CheckBoxCellPaintingImage(e, kVRO_NiziPrioritet.Name, Properties.Resources.AspOkRed);
                }
            }
        }
        #endregion

        #region tbSifra_EpValidating
        /// <summary>
        /// In insert mode a positive typed code is replaced by the result of tbSifra.VratiSifraMax
        /// for that value, and validation is never cancelled. Outside insert mode the event is left
        /// as it arrived.
        /// </summary>
        private void tbSifra_EpValidating(object sender, epKontroleNew.EpTextBoxGlobalValidatingEventArgs e)
        {
            if (!this.DesignMode)
            {
                if (KOJI_MOD_FORME == BazneKlase.BaznaForma.ModForme.InsertMod)
                {
                    if (e.XObjectValue.AspToInt32() > 0)
                    {
                        tbSifra.SetObjectValue(tbSifra.VratiSifraMax(e.XObjectValue.AspToInt32()).AspToInt32());
                    }
                    e.Cancel = false;
                }
            }
        }
        #endregion

        #region DATAGRIDVIEW HELPER METODE - SetCurrentRowObjects_ALL(), SetCurrentKorisnik_IZMENIO_UNEO()
        /// <summary>
        /// Refreshes the entered-by and changed-by panels from the grid of the selected tab and
        /// blanks them when that grid has no current row; exceptions are swallowed.
        /// </summary>
        void SetCurrentRowObjects_ALL()
        {
            try
            {
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                    case 1:
                        if (DGV_VRO.CurrentRow != null)
                        {
                            STATUS_USER_KorisnikIzmenaUneo(CURRENT_KORISNIK_IZMENIO, CURRENT_KORISNIK_UNEO, "");
                        }
                        else
                        {
                            STATUS_USER_KorisnikIzmenaUneo("", "", "");
                        }
                        break;
                    case 2:
                        if (DGV_OZN_STV.CurrentRow != null)
                        {
                            STATUS_USER_KorisnikIzmenaUneo(CURRENT_KORISNIK_IZMENIO, CURRENT_KORISNIK_UNEO, "");
                        }
                        else
                        {
                            STATUS_USER_KorisnikIzmenaUneo("", "", "");
                        }
                        break;
                }
            }
            catch { }
        }
        /// <summary>
        /// A blank value is shown as plain blank text; a non-blank value is shown with lexeme 8470
        /// for the entered-by panel or 8469 for the changed-by panel. Callers pass the changed-by
        /// text first.
        /// </summary>
        void STATUS_USER_KorisnikIzmenaUneo(string iZMENIO, string uNEO, string zAKLJUCAO)
        {
            if (uNEO.EpH_IsNullOrWhiteSpace())
            {
                ST_UNEO.SetPanelText(uNEO);
            }
            else
            {
                ST_UNEO.SetPanelText(8470, uNEO);
            }
            if (iZMENIO.EpH_IsNullOrWhiteSpace())
            {
                ST_IZMENIO.SetPanelText(iZMENIO);
            }
            else
            {
                ST_IZMENIO.SetPanelText(8469, iZMENIO);
            }
            STATUS_USER.Invalidate(true);
        }
        #endregion

        #region OZNAKE IZUZECI - STAVKE
        int STV_266_ZA_MASOVNO => Get_STV_266_ZA_MASOVNO();
        int Get_STV_266_ZA_MASOVNO()
        {
            int pa_VrednostNazad = 0;
            try
            {
                if (epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"] != null)
                {
                    if (epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows.Count > 0)
                    {
                        if (dataGrid1.CurrentRowIndex >= 0)
                        {
                            pa_VrednostNazad = epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows[DG_Pomocni_OZN_STV.CurrentRowIndex]["Fk_St_266"].AspToInt32();
                        }
                    }
                }
            }
            catch { }
            return pa_VrednostNazad;
        }

        /// <summary>
        /// Name of the same row's Fk_St_266 item, used in the bulk-delete confirmation text; it is
        /// empty under the same conditions.
        /// </summary>
        string STV_266_ZA_MASOVNO_NAZIV => Get_STV_266_ZA_MASOVNO_NAZIV();
        string Get_STV_266_ZA_MASOVNO_NAZIV()
        {
            string pa_VrednostNazad = "";
            try
            {
                if (epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"] != null)
                {
                    if (epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows.Count > 0)
                    {
                        if (dataGrid1.CurrentRowIndex >= 0)
                        {
                            pa_VrednostNazad = epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows[DG_Pomocni_OZN_STV.CurrentRowIndex]["Naziv_Fk_St_266"].ToString();
                        }
                    }
                }
            }
            catch { }
            return pa_VrednostNazad;
        }

        /// <summary>
        /// Builds the exception grid columns, hides them all and then shows only the item name,
        /// unit code and unit name. The unit name column has a minimum width of 250 and is the
        /// default locate column.
        /// </summary>
        void Format_DGV_STV()
        {
            #region Kreiranje kolona

            kSTV_Pk_id = new epKontroleNew.EpDGV_TextBoxColumn("Pk_id", 70, false, "Pk_id");
            kSTV_Pk_id.Visible = false;

            kSTV_Id = new epKontroleNew.EpDGV_TextBoxColumn("Id", 70, false, "Id");
            kSTV_Id.Visible = false;

            kSTV_Fk_St_266 = new epKontroleNew.EpDGV_TextBoxColumn("Fk_St_266", 80, false, "Fk_St_266");
            kSTV_Fk_St_266.Visible = false;

            kSTV_Naziv_Fk_St_266 = new epKontroleNew.EpDGV_TextBoxColumn(GetTextLekseme(5768), 120, false, "Naziv_Fk_St_266");

            kSTV_Fk_OrgJed = new epKontroleNew.EpDGV_TextBoxColumn("Fk_OrgJed", 80, false, "Fk_OrgJed");
            kSTV_Fk_OrgJed.Visible = false;

            kSTV_Sifra_OrgJed = new epKontroleNew.EpDGV_TextBoxColumn(GetTextLekseme(5183), 80, false, "Sifra_OrgJed");

            kSTV_Naziv_OrgJed = new epKontroleNew.EpDGV_TextBoxColumn(GetTextLekseme(2374), 250, true, "Naziv_OrgJed");
            kSTV_Naziv_OrgJed.MinimumWidth = 250;

            kSTV_K_Ins = new epKontroleNew.EpDGV_TextBoxColumn("K_Ins", 80, false, "K_Ins");
            kSTV_K_Ins.Visible = false;

            kSTV_K_Upd = new epKontroleNew.EpDGV_TextBoxColumn("K_Upd", 80, false, "K_Upd");
            kSTV_K_Upd.Visible = false;

            kSTV_KorisnikUneo = new epKontroleNew.EpDGV_TextBoxColumn("KorisnikUneo", 80, false, "KorisnikUneo");
            kSTV_KorisnikUneo.Visible = false;

            kSTV_D_Ins = new epKontroleNew.EpDGV_TextBoxColumn("D_Ins", 80, false, "D_Ins");
            kSTV_D_Ins.Visible = false;

            kSTV_D_Upd = new epKontroleNew.EpDGV_TextBoxColumn("D_Upd", 80, false, "D_Upd");
            kSTV_D_Upd.Visible = false;

            kSTV_KorisnikIzmenio = new epKontroleNew.EpDGV_TextBoxColumn("KorisnikIzmenio", 80, false, "KorisnikIzmenio");
            kSTV_KorisnikIzmenio.Visible = false;

            #endregion

            #region Dodavanje kolona

            DGV_OZN_STV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{ kSTV_Naziv_Fk_St_266
            , kSTV_Sifra_OrgJed
            , kSTV_Naziv_OrgJed
			, kSTV_Id
			, kSTV_Pk_id
            , kSTV_Fk_St_266
            , kSTV_Fk_OrgJed
            , kSTV_K_Ins
            , kSTV_K_Upd
            , kSTV_KorisnikUneo
            , kSTV_D_Ins
            , kSTV_D_Upd
            , kSTV_KorisnikIzmenio});

            #endregion

            #region Podesavanje inicijalnih vidova

            DGV_OZN_STV.EpH_DGV_SetAllColumnsVisible(false);
            kSTV_Naziv_Fk_St_266.Visible = kSTV_Sifra_OrgJed.Visible = kSTV_Naziv_OrgJed.Visible = true;

            #endregion

            #region Podesavanje locirajKontrole

            LOCIRAJ_DGV_STV.SetHeaderText(GetTextLekseme(3237) + "-" + kSTV_Naziv_OrgJed.HeaderText);
            LOCIRAJ_DGV_STV.ColumnForLocate = kSTV_Naziv_OrgJed.Name;

            #endregion

            DGV_OZN_STV.EpH_DGV_SetAllColumnsResizable(DataGridViewTriState.True);

            EpH_FillColumnsList.Add(kSTV_Naziv_OrgJed);
            LAYOUT.EpH_SetDGVColumns(DGV_OZN_STV, 2);
        }
        /// <summary>
        /// Header of the exception panel: lexeme 9027, which is also the tab caption, then " - "
        /// and the current master row's Naziv. It is empty if building the text throws.
        /// </summary>
        string CURRENT_FK_OZN_TEXT => Get_CURRENT_FK_OZN_TEXT();
        string Get_CURRENT_FK_OZN_TEXT()
        {
            string pa_VrednostNazad = "";
            try
            {
                pa_VrednostNazad = GetTextLekseme(9027) + " - " + CURRENT.Naziv;
            }
            catch { }
            return pa_VrednostNazad;
        }
        /// <summary>
        /// Loads the exceptions of the current master row and binds both the visible grid and the
        /// hidden helper grid to them. OnResizeBegin and OnResizeEnd bracket the rebind.
        /// </summary>
        void Fill_DGV_STV()
        {
            if (!this.DesignMode)
            {
                this.OnResizeBegin(EventArgs.Empty);
                panOZN_STV.SetHeaderText(CURRENT_FK_OZN_TEXT);
                SuppressCurrentCellChange = true;
                DG_Pomocni_OZN_STV.DataSource = DGV_OZN_STV.DataSource = null;
                DG_Pomocni_OZN_STV.DataMember = DGV_OZN_STV.DataMember = "";
                pKojaSpSelect = "sp_PageVrstaOznake_Izuzetak";
                pKojaSpInsert = "sp_InsertVrstaOznake_Izuzetak";
                // An empty update name means exceptions can only be inserted or deleted, matching
                // the hidden epIzmena1 on tab 2.
                pKojaSpUpdate = "";
                pKojaSpDelete = "sp_DeleteVrstaOznake_Izuzetak";
                pKojaSpGlobal = "";
                pStaJeTekuciSlog = "id";
                pStaJeTekuciSlog1 = "Naziv_OrgJed";
                pDaLiKoristimPage = false;
                // The hidden grid becomes pAktivniGrid, so base-form row logic uses its position
                // and not that of dataGrid1.
                pAktivniGrid = DG_Pomocni_OZN_STV;
                mePopuniDataset(2);
                meInsUpdDelAll(2);
                try
                {
                    DG_Pomocni_OZN_STV.DataSource = DGV_OZN_STV.DataSource = epDataSet;
                    DG_Pomocni_OZN_STV.DataMember = DGV_OZN_STV.DataMember = epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].TableName;
                    if (epDataSet.Tables["sp_PageVrstaOznake_Izuzetak"].Rows.Count > 0)
                    {
                        DG_Pomocni_OZN_STV.CurrentRowIndex = 0;
                        DG_Pomocni_OZN_STV.Select(0);
                        // The first row is selected before the remembered Id is checked. A
                        // remembered Id above 0 is then located and read back into slot 2; an
                        // empty list stores 0.
                        DGV_OZN_STV.EpH_SetSpecificRow(0, DGV_OZN_STV.FirstDisplayedCell.OwningColumn.Index);
                        if (CURRENT_IDs.ID_VOZ_IZU_TP2 <= 0)
                        {
                            try
                            {
                                DGV_OZN_STV.EpH_SetSpecificRow(0, DGV_OZN_STV.FirstDisplayedCell.OwningColumn.Index);
                                CURRENT_IDs.SetCurrentID(DGV_OZN_STV.CurrentRow.Cells[kSTV_Id.Name].FormattedValue.AspToInt64(), 2);
                            }
                            catch { }
                        }
                        else
                        {
                            DGV_OZN_STV.EpH_Lociraj(CURRENT_IDs.ID_VOZ_IZU_TP2.ToString(), kSTV_Id.Name, false);
                            CURRENT_IDs.SetCurrentID(DGV_OZN_STV.CurrentRow.Cells[kSTV_Id.Name].FormattedValue.AspToInt64(), 2);
                        }
                    }
                    else
                    {
                        CURRENT_IDs.SetCurrentID(0, 2);
                    }
                }
                catch { }
                finally
                {
                    // The finally block runs even if binding throws: it restores cell-change
                    // handling, refreshes the status bar and ends the resize bracket.
                    SuppressCurrentCellChange = false;
                    SetCurrentRowObjects_ALL();
                    this.OnResizeEnd(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Returns exception input to single mode: the checked list and its label are hidden and
        /// disabled with every item unchecked, so the next bulk entry starts with no selection.
        /// </summary>
        void SrediKontroleIzuzeci()
        {
            DA_LI_MASOVNO = false;
            cboFk_St_266_STV.XAssociatedLabel.Visible = cboFk_St_266_STV.Visible = cboFk_St_266_STV.TabStop = cboFk_St_266_STV.Enabled = false;
            cboFk_St_266_STV.EpSelectAll(CheckState.Unchecked);
            konsOJ_STV.Visible = konsOJ_STV.TabStop = konsOJ_STV.Enabled = true;
        }

        /// <summary>
        /// Supplies the browse form opened from konsOJ_STV with an empty DataTable, false, and
        /// extra parameters with XSamoOdLogovanogUsera set to false.
        /// </summary>
        private void konsOJ_STV_EpEnterKonsultPolje(object sender, epKontroleNew.EpEnterKonsultPoljeEventArgs e)
        {
            e.ParametriZaPodizanjeBwsAzuForme = new object[]
            {
                new DataTable()
                ,false
                ,new epKontroleNew.EpH_DodatniParametri_BWS_MS_OJ(){ XSamoOdLogovanogUsera = false }
            };
        }

        /// <summary>
        /// A plain click starts a new exception in whichever mode DA_LI_MASOVNO currently holds.
        /// </summary>
        private void butNovi_Click(object sender, EventArgs e)
        {
            epNovi1.PerformClick();
        }
        /// <summary>
        /// Menu item 5482 switches to single mode with konsOJ_STV visible, and 5319 switches to
        /// bulk mode with cboFk_St_266_STV visible. Each then starts a new entry through epNovi1,
        /// so the focus step in code 17 finds the right control.
        /// </summary>
        private void butNovi_EpContextStripMenuItemClick(object sender, epKontroleNew.EpH_ContextStripMenuItemClickEventArgs e)
        {
            BibliotekaKlasa.EpH_CustomPodatak pa_NoviSelektovaniPodatak = null;
            if (e.XMenuItem != null)
            {
                if (e.XMenuItem.CUSTOM_PODATAK != null)
                {
                    pa_NoviSelektovaniPodatak = e.XMenuItem.CUSTOM_PODATAK;
                }
            }
            string pa_Poruka = "";
            if (!this.DesignMode)
            {
                if (pa_NoviSelektovaniPodatak != null)
                {
                    switch (pa_NoviSelektovaniPodatak.ID)
                    {
                        case 5482:
                            DA_LI_MASOVNO = false;
                            cboFk_St_266_STV.XAssociatedLabel.Visible = cboFk_St_266_STV.Visible = cboFk_St_266_STV.TabStop = cboFk_St_266_STV.Enabled = false;
                            konsOJ_STV.Visible = konsOJ_STV.TabStop = konsOJ_STV.Enabled = true;
                            epNovi1.PerformClick();
                            break;
                        case 5319:
                            DA_LI_MASOVNO = true;
                            cboFk_St_266_STV.XAssociatedLabel.Visible = cboFk_St_266_STV.Visible = cboFk_St_266_STV.TabStop = cboFk_St_266_STV.Enabled = true;
                            konsOJ_STV.Visible = konsOJ_STV.TabStop = konsOJ_STV.Enabled = false;
                            epNovi1.PerformClick();
                            break;
                    }
                }
            }
            if (!pa_Poruka.EpH_IsNullOrWhiteSpace())
            {
                Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(pa_Poruka);
            }
        }
        /// <summary>
        /// Builds the two items of the new-entry menu. Each item's ID is also the lexeme id of its
        /// caption, and those IDs are what butNovi_EpContextStripMenuItemClick switches on.
        /// </summary>
        private void butNovi_EpSplitButtonToolStripMenuItemAdd(object sender, epKontroleNew.EpH_SplitButtonToolStripMenuItemEventArgs e)
        {
            BibliotekaKlasa.EpH_CustomPodatak pa_PomocniSelektovaniPodatak;
            epKontroleNew.EpH_ContextStripMenuItem pa_PomocniMenuItem;
            pa_PomocniSelektovaniPodatak = new BibliotekaKlasa.EpH_CustomPodatak();
            pa_PomocniSelektovaniPodatak.ID = 5482;
            string pa_NazivNoviSelekPodatak = "";
            pa_PomocniSelektovaniPodatak.Naziv = pa_NazivNoviSelekPodatak = GetTextLekseme(5482);
            pa_PomocniSelektovaniPodatak.DodatniPodatak1 = pa_NazivNoviSelekPodatak;
            pa_PomocniMenuItem = new epKontroleNew.EpH_ContextStripMenuItem(pa_PomocniSelektovaniPodatak);
            pa_PomocniMenuItem.Tag = "FNO";
            e.XContectMenu.Items.Add(pa_PomocniMenuItem);
            pa_PomocniSelektovaniPodatak = new BibliotekaKlasa.EpH_CustomPodatak();
            pa_PomocniSelektovaniPodatak.ID = 5319;
            pa_PomocniSelektovaniPodatak.Naziv = pa_NazivNoviSelekPodatak = GetTextLekseme(5319);
            pa_PomocniSelektovaniPodatak.DodatniPodatak1 = pa_NazivNoviSelekPodatak;
            pa_PomocniMenuItem = new epKontroleNew.EpH_ContextStripMenuItem(pa_PomocniSelektovaniPodatak);
            pa_PomocniMenuItem.Tag = "FNO";
            e.XContectMenu.Items.Add(pa_PomocniMenuItem);
        }
        /// <summary>
        /// Menu item 9714 deletes the current exception with the default confirmation. Item 6758
        /// turns on bulk mode and sets a confirmation from message 8041 and the current row's item
        /// name; the after-delete step of code 20 clears that text and the flag again.
        /// </summary>
        private void butBrisanje_EpContextStripMenuItemClick(object sender, epKontroleNew.EpH_ContextStripMenuItemClickEventArgs e)
        {
            BibliotekaKlasa.EpH_CustomPodatak pa_NoviSelektovaniPodatak = null;
            if (e.XMenuItem != null)
            {
                if (e.XMenuItem.CUSTOM_PODATAK != null)
                {
                    pa_NoviSelektovaniPodatak = e.XMenuItem.CUSTOM_PODATAK;
                }
            }
            string pa_Poruka = "";
            if (!this.DesignMode)
            {
                if (pa_NoviSelektovaniPodatak != null)
                {
                    switch (pa_NoviSelektovaniPodatak.ID)
                    {
                        case 9714:
                            DA_LI_MASOVNO = false;
                            epBrisanje1.PerformClick();
                            break;
                        case 6758:
                            DA_LI_MASOVNO = true;
                            epBrisanje1.TextPoruke = GetTekstPoruke(8041) + "\n" + STV_266_ZA_MASOVNO_NAZIV + "?";
                            epBrisanje1.PerformClick();
                            break;
                    }
                }
            }
            if (!pa_Poruka.EpH_IsNullOrWhiteSpace())
            {
                Europos.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(pa_Poruka);
            }
        }
        /// <summary>
        /// Builds the two items of the delete menu. The first caption joins lexeme 9714 with lexeme
        /// 20 in lower case, and the item IDs match the cases in
        /// butBrisanje_EpContextStripMenuItemClick.
        /// </summary>
        private void butBrisanje_EpSplitButtonToolStripMenuItemAdd(object sender, epKontroleNew.EpH_SplitButtonToolStripMenuItemEventArgs e)
        {
            BibliotekaKlasa.EpH_CustomPodatak pa_PomocniSelektovaniPodatak;
            epKontroleNew.EpH_ContextStripMenuItem pa_PomocniMenuItem;
            pa_PomocniSelektovaniPodatak = new BibliotekaKlasa.EpH_CustomPodatak();
            pa_PomocniSelektovaniPodatak.ID = 9714;
            string pa_NazivNoviSelekPodatak = "";
            pa_PomocniSelektovaniPodatak.Naziv = pa_NazivNoviSelekPodatak = GetTextLekseme(9714) + " " + GetTextLekseme(20).ToLower();
            pa_PomocniSelektovaniPodatak.DodatniPodatak1 = pa_NazivNoviSelekPodatak;
            pa_PomocniMenuItem = new epKontroleNew.EpH_ContextStripMenuItem(pa_PomocniSelektovaniPodatak);
            pa_PomocniMenuItem.Tag = "FNO";
            e.XContectMenu.Items.Add(pa_PomocniMenuItem);
            pa_PomocniSelektovaniPodatak = new BibliotekaKlasa.EpH_CustomPodatak();
            pa_PomocniSelektovaniPodatak.ID = 6758;
            pa_PomocniSelektovaniPodatak.Naziv = pa_NazivNoviSelekPodatak = GetTextLekseme(6758);
            pa_PomocniSelektovaniPodatak.DodatniPodatak1 = pa_NazivNoviSelekPodatak;
            pa_PomocniMenuItem = new epKontroleNew.EpH_ContextStripMenuItem(pa_PomocniSelektovaniPodatak);
            pa_PomocniMenuItem.Tag = "FNO";
            e.XContectMenu.Items.Add(pa_PomocniMenuItem);
        }
        /// <summary>
        /// A plain click deletes in whichever mode DA_LI_MASOVNO currently holds.
        /// </summary>
        private void butBrisanje_Click(object sender, EventArgs e)
        {
            epBrisanje1.PerformClick();
        }

        /// <summary>
        /// Same retargeting of the locate box as on the master grid; every column added in
        /// Format_DGV_STV is a text column.
        /// </summary>
        private void DGV_OZN_STV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                if (DGV_OZN_STV.Columns[e.ColumnIndex] as epKontroleNew.EpDGV_TextBoxColumn != null)
                {
                    LOCIRAJ_DGV_STV.SetHeaderText(GetTextLekseme(3237) + "-" + DGV_OZN_STV.Columns[e.ColumnIndex].HeaderText);
                    LOCIRAJ_DGV_STV.ColumnForLocate = DGV_OZN_STV.Columns[e.ColumnIndex].Name;
                }
            }
        }
        /// <summary>
        /// Keeps the status bar and slot 2 of CURRENT_IDs in step with the user's exception row; it
        /// does nothing while a fill is rebinding.
        /// </summary>
        private void DGV_OZN_STV_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!SuppressCurrentCellChange)
            {
                SetCurrentRowObjects_ALL();
                if (DGV_OZN_STV.CurrentRow != null)
                {
                    CURRENT_IDs.SetCurrentID(DGV_OZN_STV.CurrentRow.Cells[kSTV_Id.Name].FormattedValue.AspToInt64(), 2);
                }
                else
                {
                    CURRENT_IDs.SetCurrentID(0, 2);
                }
            }
        }
        /// <summary>
        /// Only header cells are custom painted, with a new EpH_DGV_MultiHeaderList(2) on each
        /// call; data cells keep default painting.
        /// </summary>
        private void DGV_OZN_STV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.RowIndex < 0)
            {
                dgv.EpH_CustomPaintColumnHeaderDark(e, new BibliotekaKlasa.EpH_DGV_MultiHeaderList(2));
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// tbSifra, tbNaziv, chkNiziPrioritet and IMG_SLIKA are bound to columns of
        /// sp_PageVrstaOznake. Each also names epInsert and epUpdate together with an ordinal from
        /// 4 to 7. butNovi and butBrisanje share their positions with epNovi1 and epBrisanje1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pan_DGV_VRO = new epKontroleNew.EpH_PanelPodlogaLite();
            this.DGV_VRO = new epKontroleNew.EpDataGridView();
            this.LOCIRAJ = new epKontroleNew.EpH_LocirajLite();
            this.chkNiziPrioritet = new epKontroleNew.EpH_CheckBox();
            this.labIMG_SLIKA = new epKontroleNew.EpH_Label();
            this.IMG_SLIKA = new epKontroleNew.EpH_ImageControl();
            this.labtbNaziv = new epKontroleNew.EpH_Label();
            this.labtbSifra = new epKontroleNew.EpH_Label();
            this.tbNaziv = new epKontroleNew.EpH_TextBoxGlobal();
            this.tbSifra = new epKontroleNew.EpH_TextBoxGlobal();
            this.STATUS_USER = new epKontroleNew.EpH_ToolStripUserDetails();
            this.ST_UNEO = new epKontroleNew.EpH_TextPanel();
            this.ST_IZMENIO = new epKontroleNew.EpH_TextPanel();
            this.TP_IZUZECI = new System.Windows.Forms.TabPage();
            this.panOZN_STV = new epKontroleNew.EpH_PanelPodlogaLite();
            this.panDGV_OZN_STV = new epKontroleNew.EpH_PanelPodlogaLite();
            this.DGV_OZN_STV = new epKontroleNew.EpDataGridView();
            this.epH_Panel2 = new epKontroleNew.EpH_Panel();
            this.LOCIRAJ_DGV_STV = new epKontroleNew.EpH_LocirajLite();
            this.panOZN_STV_UNOS = new epKontroleNew.EpH_Panel();
            this.konsOJ_STV = new epKontroleNew.EpH_Konsult_MS_Lite();
            this.labcboFk_St_266_STV = new epKontroleNew.EpH_Label();
            this.DG_Pomocni_OZN_STV = new epKontroleNew.epGridNew();
            this.butNovi = new epKontroleNew.EpH_SplitButton(this.components);
            this.butBrisanje = new epKontroleNew.EpH_SplitButton(this.components);
            this.cboFk_St_266_STV = new epKontroleNew.EpH_CheckedListBoxMS();
            this.tabControl1.SuspendLayout();
            this.tab0.SuspendLayout();
            this.tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LAYOUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXPORT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).BeginInit();
            this.pan_DGV_VRO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_VRO)).BeginInit();
            this.STATUS_USER.SuspendLayout();
            this.TP_IZUZECI.SuspendLayout();
            this.panOZN_STV.SuspendLayout();
            this.panDGV_OZN_STV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_OZN_STV)).BeginInit();
            this.epH_Panel2.SuspendLayout();
            this.panOZN_STV_UNOS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Pomocni_OZN_STV)).BeginInit();
            this.SuspendLayout();
            // 
            // EpOutlookBar1
            // 
            this.EpOutlookBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.EpOutlookBar1.Location = new System.Drawing.Point(0, 0);
            this.EpOutlookBar1.Size = new System.Drawing.Size(105, 661);
            this.EpOutlookBar1.XCustomPaint = true;
            this.EpOutlookBar1.ItemClicked += new EpMeni.Kontrole.ItemClickedEventHandler(this.EpOutlookBar1_ItemClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TP_IZUZECI);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.EpLockTag = 2;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 21);
            this.tabControl1.Location = new System.Drawing.Point(105, 0);
            this.tabControl1.Size = new System.Drawing.Size(913, 638);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.XCustomPaint = true;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.EpSelectedIndexChanged += new Europos.Controls.EpTabControlEventHandler(this.pAktivniTabControl_EpSelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.TP_IZUZECI, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab1, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab0, 0);
            // 
            // tab0
            // 
            this.tab0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.tab0.Controls.Add(this.pan_DGV_VRO);
            this.tab0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.tab0.Size = new System.Drawing.Size(905, 609);
            this.tab0.UseVisualStyleBackColor = true;
            this.tab0.Controls.SetChildIndex(this.pan_DGV_VRO, 0);
            this.tab0.Controls.SetChildIndex(this.dataGrid1, 0);
            this.tab0.Controls.SetChildIndex(this.epLocirajNew1, 0);
            this.tab0.Controls.SetChildIndex(this.EpGlobalNew1, 0);
            // 
            // tab1
            // 
            this.tab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.tab1.Controls.Add(this.chkNiziPrioritet);
            this.tab1.Controls.Add(this.labIMG_SLIKA);
            this.tab1.Controls.Add(this.IMG_SLIKA);
            this.tab1.Controls.Add(this.labtbNaziv);
            this.tab1.Controls.Add(this.labtbSifra);
            this.tab1.Controls.Add(this.tbNaziv);
            this.tab1.Controls.Add(this.tbSifra);
            this.tab1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.tab1.Size = new System.Drawing.Size(905, 609);
            // 
            // dataGrid1
            // 
            this.dataGrid1.Enabled = false;
            this.dataGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataGrid1.Location = new System.Drawing.Point(8060, 500);
            this.dataGrid1.Size = new System.Drawing.Size(53, 20);
            this.dataGrid1.TabStop = false;
            // 
            // epIzlaz1
            // 
            this.epIzlaz1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.epIzlaz1.Location = new System.Drawing.Point(2, 543);
            this.epIzlaz1.XCustomPaint = true;
            this.epIzlaz1.XCustomPaintBackColor = System.Drawing.Color.Orange;
            // 
            // epStampa1
            // 
            this.epStampa1.Location = new System.Drawing.Point(2, 510);
            this.epStampa1.XCustomPaint = true;
            // 
            // epBrisanje1
            // 
            this.epBrisanje1.Location = new System.Drawing.Point(2, 477);
            this.epBrisanje1.XCustomPaint = true;
            // 
            // epPonisti1
            // 
            this.epPonisti1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epPonisti1.Location = new System.Drawing.Point(2, 444);
            this.epPonisti1.XCustomPaint = true;
            // 
            // epSacuvaj1
            // 
            this.epSacuvaj1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epSacuvaj1.Location = new System.Drawing.Point(2, 411);
            this.epSacuvaj1.XCustomPaint = true;
            this.epSacuvaj1.EpDugmeAllError += new epKontroleNew.epDugmeAllEventHandler(this.epSacuvaj1_EpDugmeAllError);
            // 
            // epKopiraj1
            // 
            this.epKopiraj1.Enabled = false;
            this.epKopiraj1.Location = new System.Drawing.Point(3700, 411);
            this.epKopiraj1.TabStop = false;
            this.epKopiraj1.Visible = false;
            this.epKopiraj1.XCustomPaint = true;
            // 
            // epNovi1
            // 
            this.epNovi1.Location = new System.Drawing.Point(2, 345);
            this.epNovi1.XCustomPaint = true;
            // 
            // epIzmena1
            // 
            this.epIzmena1.Location = new System.Drawing.Point(2, 378);
            this.epIzmena1.XCustomPaint = true;
            // 
            // epMoveBut1
            // 
            this.epMoveBut1.Enabled = false;
            this.epMoveBut1.Location = new System.Drawing.Point(2333, 3);
            this.epMoveBut1.TabStop = false;
            this.epMoveBut1.Visible = false;
            this.epMoveBut1.XCustomPaint = true;
            // 
            // epLocirajNew1
            // 
            this.epLocirajNew1.Enabled = false;
            this.epLocirajNew1.Location = new System.Drawing.Point(3000, 2);
            this.epLocirajNew1.pLocirajPosleSvakogKaraktera = false;
            this.epLocirajNew1.TabStop = false;
            this.epLocirajNew1.Visible = false;
            // 
            // EpGlobalNew1
            // 
            this.EpGlobalNew1.Enabled = false;
            this.EpGlobalNew1.Location = new System.Drawing.Point(3336, 2);
            this.EpGlobalNew1.TabStop = false;
            this.EpGlobalNew1.Visible = false;
            // 
            // LAYOUT
            // 
            this.LAYOUT.XOwner = this;
            // 
            // epDataSet
            // 
            this.epDataSet.EnforceConstraints = false;
            // 
            // pan_DGV_VRO
            // 
            this.pan_DGV_VRO.BojaPodloge = BazneKontroleNew.BackColorLabelePodloga.SivaTamna;
            this.pan_DGV_VRO.Controls.Add(this.DGV_VRO);
            this.pan_DGV_VRO.Controls.Add(this.LOCIRAJ);
            this.pan_DGV_VRO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_DGV_VRO.EpH_BlockInput = false;
            this.pan_DGV_VRO.EpH_IsValueRequired = false;
            this.pan_DGV_VRO.EpH_Value = null;
            this.pan_DGV_VRO.EpHeaderHeight = 30;
            this.pan_DGV_VRO.Location = new System.Drawing.Point(0, 0);
            this.pan_DGV_VRO.Margin = new System.Windows.Forms.Padding(3, 24, 3, 3);
            this.pan_DGV_VRO.Name = "pan_DGV_VRO";
            this.pan_DGV_VRO.Padding = new System.Windows.Forms.Padding(2);
            this.pan_DGV_VRO.pIdLexeme = 15670;
            this.pan_DGV_VRO.Size = new System.Drawing.Size(905, 609);
            this.pan_DGV_VRO.TabIndex = 1;
            this.pan_DGV_VRO.Text = "Koeficienti efekta akcije za vrstu artikla";
            // 
            // DGV_VRO
            // 
            this.DGV_VRO.AllowDrop = true;
            this.DGV_VRO.AllowUserToAddRows = false;
            this.DGV_VRO.AllowUserToDeleteRows = false;
            this.DGV_VRO.AllowUserToResizeColumns = false;
            this.DGV_VRO.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.DGV_VRO.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_VRO.AutoGenerateColumns = false;
            this.DGV_VRO.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.DGV_VRO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.DGV_VRO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_VRO.ColumnHeadersHeight = 46;
            this.DGV_VRO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_VRO.DefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_VRO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_VRO.GridColor = System.Drawing.Color.DarkGray;
            this.DGV_VRO.Location = new System.Drawing.Point(2, 26);
            this.DGV_VRO.MultiSelect = false;
            this.DGV_VRO.Name = "DGV_VRO";
            this.DGV_VRO.ReadOnly = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.DGV_VRO.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DGV_VRO.RowHeadersVisible = false;
            this.DGV_VRO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_VRO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_VRO.Size = new System.Drawing.Size(901, 581);
            this.DGV_VRO.TabIndex = 1;
            this.DGV_VRO.XCustomPaint = true;
            this.DGV_VRO.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGV_VRO_ColumnHeaderMouseClick);
            this.DGV_VRO.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGV_VRO_CellPainting);
            this.DGV_VRO.CurrentCellChanged += new System.EventHandler(this.DGV_VRO_CurrentCellChanged);
            // 
            // LOCIRAJ
            // 
            this.LOCIRAJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.LOCIRAJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.LOCIRAJ.DrawBorder = false;
            this.LOCIRAJ.EpH_BlockInput = false;
            this.LOCIRAJ.EpH_CustomPaintLight = true;
            this.LOCIRAJ.EpH_IsValueRequired = false;
            this.LOCIRAJ.EpH_Value = null;
            this.LOCIRAJ.Location = new System.Drawing.Point(2, 2);
            this.LOCIRAJ.Name = "LOCIRAJ";
            this.LOCIRAJ.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.LOCIRAJ.Size = new System.Drawing.Size(901, 24);
            this.LOCIRAJ.TabIndex = 0;
            this.LOCIRAJ.XDATAGRIDVIEW = this.DGV_VRO;
            this.LOCIRAJ.XIdLex = 3237;
            // 
            // chkNiziPrioritet
            // 
            this.chkNiziPrioritet.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkNiziPrioritet.BackColor = System.Drawing.Color.Transparent;
            this.chkNiziPrioritet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNiziPrioritet.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.epDataSet, "sp_PageVrstaOznake.NiziPrioritet", true));
            this.chkNiziPrioritet.EpCheckColor = System.Drawing.Color.Orange;
            this.chkNiziPrioritet.EpH_BlockInput = false;
            this.chkNiziPrioritet.EpIndex = 0;
            this.chkNiziPrioritet.EpLex = 17976;
            this.chkNiziPrioritet.EpText = "Niži prioritet";
            this.chkNiziPrioritet.FlatAppearance.BorderSize = 0;
            this.chkNiziPrioritet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkNiziPrioritet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkNiziPrioritet.ForeColor = System.Drawing.Color.Black;
            this.chkNiziPrioritet.IsBindable = true;
            this.chkNiziPrioritet.KoristimpZakljucajNas = true;
            this.chkNiziPrioritet.Location = new System.Drawing.Point(27, 110);
            this.chkNiziPrioritet.Name = "chkNiziPrioritet";
            this.chkNiziPrioritet.pKojaInsKomanda = this.epInsert;
            this.chkNiziPrioritet.pKojaUpdKomanda = this.epUpdate;
            this.chkNiziPrioritet.pKojiSamRedniBrojIUParametra = 6;
            this.chkNiziPrioritet.Size = new System.Drawing.Size(177, 16);
            this.chkNiziPrioritet.TabIndex = 55;
            this.chkNiziPrioritet.TabStop = false;
            this.chkNiziPrioritet.UseVisualStyleBackColor = false;
            // 
            // labIMG_SLIKA
            // 
            this.labIMG_SLIKA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.labIMG_SLIKA.EpH_BlockInput = false;
            this.labIMG_SLIKA.EpH_IsValueRequired = false;
            this.labIMG_SLIKA.EpH_Value = null;
            this.labIMG_SLIKA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labIMG_SLIKA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labIMG_SLIKA.Location = new System.Drawing.Point(27, 148);
            this.labIMG_SLIKA.Name = "labIMG_SLIKA";
            this.labIMG_SLIKA.pIdLexeme = 6431;
            this.labIMG_SLIKA.RotationAngle = 0D;
            this.labIMG_SLIKA.Size = new System.Drawing.Size(226, 20);
            this.labIMG_SLIKA.TabIndex = 54;
            this.labIMG_SLIKA.Text = "Slika";
            this.labIMG_SLIKA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labIMG_SLIKA.TextDirection = BibliotekaKlasa.EpH_TextPaintDirection.LeftToRight;
            this.labIMG_SLIKA.TextOrientation = BibliotekaKlasa.EpH_TextPaintOrientation.Horizontal;
            this.labIMG_SLIKA.XCustomPaint = true;
            // 
            // IMG_SLIKA
            // 
            this.IMG_SLIKA.DataBindings.Add(new System.Windows.Forms.Binding("XImage", this.epDataSet, "sp_PageVrstaOznake.Slika", true));
            this.IMG_SLIKA.EpH_BlockInput = false;
            this.IMG_SLIKA.IsBindable = true;
            this.IMG_SLIKA.Location = new System.Drawing.Point(27, 172);
            this.IMG_SLIKA.Name = "IMG_SLIKA";
            this.IMG_SLIKA.pKojaInsKomanda = this.epInsert;
            this.IMG_SLIKA.pKojaUpdKomanda = this.epUpdate;
            this.IMG_SLIKA.pKojiSamRedniBrojIUParametra = 7;
            this.IMG_SLIKA.ProveriPreSacuvaj = true;
            this.IMG_SLIKA.Size = new System.Drawing.Size(226, 289);
            this.IMG_SLIKA.TabIndex = 53;
            this.IMG_SLIKA.TabStop = false;
            this.IMG_SLIKA.XAssociatedLabel = this.labIMG_SLIKA;
            this.IMG_SLIKA.XEpH_ControlState = BibliotekaKlasa.EpH_ControlState.Normal;
            this.IMG_SLIKA.XEpH_InputState = BibliotekaKlasa.EpH_InputState.Normal;
            this.IMG_SLIKA.XEpH_LocationOfImage = BibliotekaKlasa.EpH_LocationOfImage.Center;
            this.IMG_SLIKA.XImage = null;
            // 
            // labtbNaziv
            // 
            this.labtbNaziv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.labtbNaziv.EpH_BlockInput = false;
            this.labtbNaziv.EpH_IsValueRequired = false;
            this.labtbNaziv.EpH_Value = null;
            this.labtbNaziv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labtbNaziv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(20)))), ((int)(((byte)(60)))));
            this.labtbNaziv.Location = new System.Drawing.Point(27, 64);
            this.labtbNaziv.Name = "labtbNaziv";
            this.labtbNaziv.pIdLexeme = 26;
            this.labtbNaziv.RotationAngle = 0D;
            this.labtbNaziv.Size = new System.Drawing.Size(177, 20);
            this.labtbNaziv.TabIndex = 52;
            this.labtbNaziv.Text = "Naziv";
            this.labtbNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtbNaziv.TextDirection = BibliotekaKlasa.EpH_TextPaintDirection.LeftToRight;
            this.labtbNaziv.TextOrientation = BibliotekaKlasa.EpH_TextPaintOrientation.Horizontal;
            this.labtbNaziv.XCustomPaint = true;
            // 
            // labtbSifra
            // 
            this.labtbSifra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.labtbSifra.EpH_BlockInput = false;
            this.labtbSifra.EpH_IsValueRequired = false;
            this.labtbSifra.EpH_Value = null;
            this.labtbSifra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labtbSifra.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(20)))), ((int)(((byte)(60)))));
            this.labtbSifra.Location = new System.Drawing.Point(27, 39);
            this.labtbSifra.Name = "labtbSifra";
            this.labtbSifra.pIdLexeme = 25;
            this.labtbSifra.RotationAngle = 0D;
            this.labtbSifra.Size = new System.Drawing.Size(177, 20);
            this.labtbSifra.TabIndex = 51;
            this.labtbSifra.Text = "Šifra";
            this.labtbSifra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtbSifra.TextDirection = BibliotekaKlasa.EpH_TextPaintDirection.LeftToRight;
            this.labtbSifra.TextOrientation = BibliotekaKlasa.EpH_TextPaintOrientation.Horizontal;
            this.labtbSifra.XCustomPaint = true;
            // 
            // tbNaziv
            // 
            this.tbNaziv.AllowNegativeValue = false;
            this.tbNaziv.AllowSpaceInput = true;
            this.tbNaziv.AllowZeroValue = false;
            this.tbNaziv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNaziv.CharCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.epDataSet, "sp_PageVrstaOznake.Naziv", true));
            this.tbNaziv.EpH_BlockInput = false;
            this.tbNaziv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNaziv.ID_Language = 0;
            this.tbNaziv.ID_Language_LCID = 0;
            this.tbNaziv.IsBindable = true;
            this.tbNaziv.Location = new System.Drawing.Point(241, 64);
            this.tbNaziv.MaxValue = 0;
            this.tbNaziv.MinValue = 0;
            this.tbNaziv.MultiLine = false;
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.NumberOfDecimalPlaces = 0;
            this.tbNaziv.NumberOfDigits = 0;
            this.tbNaziv.OldValue = null;
            this.tbNaziv.pKojaInsKomanda = this.epInsert;
            this.tbNaziv.pKojaUpdKomanda = this.epUpdate;
            this.tbNaziv.pKojiSamRedniBrojIUParametra = 5;
            this.tbNaziv.pKoristimProveruPerioda = false;
            this.tbNaziv.pZakObrPer = true;
            this.tbNaziv.Required = true;
            this.tbNaziv.Size = new System.Drawing.Size(534, 20);
            this.tbNaziv.SpecialCodeANInputFormat = false;
            this.tbNaziv.TabIndex = 50;
            this.tbNaziv.XAssociatedLabel = this.labtbNaziv;
            this.tbNaziv.XBlockedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tbNaziv.XEpDataType = BibliotekaKlasa.EpDataTypes.String;
            this.tbNaziv.XEpH_ControlState = BibliotekaKlasa.EpH_ControlState.Normal;
            this.tbNaziv.XTabelaSifraMax = "";
            // 
            // tbSifra
            // 
            this.tbSifra.AllowNegativeValue = false;
            this.tbSifra.AllowSpaceInput = true;
            this.tbSifra.AllowZeroValue = false;
            this.tbSifra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSifra.CharCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSifra.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.epDataSet, "sp_PageVrstaOznake.Sifra", true));
            this.tbSifra.EpH_BlockInput = false;
            this.tbSifra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifra.ID_Language = 0;
            this.tbSifra.ID_Language_LCID = 0;
            this.tbSifra.IsBindable = true;
            this.tbSifra.Location = new System.Drawing.Point(241, 39);
            this.tbSifra.MaxValue = 0;
            this.tbSifra.MinValue = 0;
            this.tbSifra.MultiLine = false;
            this.tbSifra.Name = "tbSifra";
            this.tbSifra.NumberOfDecimalPlaces = 0;
            this.tbSifra.NumberOfDigits = 0;
            this.tbSifra.NumericValue = ((short)(0));
            this.tbSifra.OldValue = null;
            this.tbSifra.pKojaInsKomanda = this.epInsert;
            this.tbSifra.pKojaUpdKomanda = this.epUpdate;
            this.tbSifra.pKojiSamRedniBrojIUParametra = 4;
            this.tbSifra.pKoristimProveruPerioda = false;
            this.tbSifra.pZakObrPer = true;
            this.tbSifra.Required = true;
            this.tbSifra.Size = new System.Drawing.Size(100, 20);
            this.tbSifra.SpecialCodeANInputFormat = false;
            this.tbSifra.TabIndex = 49;
            this.tbSifra.Text = "0";
            this.tbSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSifra.XAssociatedLabel = this.labtbSifra;
            this.tbSifra.XBlockedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tbSifra.XEpDataType = BibliotekaKlasa.EpDataTypes.Integer;
            this.tbSifra.XEpH_ControlState = BibliotekaKlasa.EpH_ControlState.Normal;
            this.tbSifra.XTabelaSifraMax = "m_VrstaOznake";
            this.tbSifra.EpValidating += new epKontroleNew.EpTextBoxGlobalValidatingEventHandler(this.tbSifra_EpValidating);
            // 
            // STATUS_USER
            // 
            this.STATUS_USER.AutoSize = false;
            this.STATUS_USER.CanOverflow = false;
            this.STATUS_USER.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.STATUS_USER.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.STATUS_USER.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ST_UNEO,
            this.ST_IZMENIO});
            this.STATUS_USER.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.STATUS_USER.Location = new System.Drawing.Point(105, 638);
            this.STATUS_USER.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.STATUS_USER.Name = "STATUS_USER";
            this.STATUS_USER.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.STATUS_USER.Size = new System.Drawing.Size(913, 23);
            this.STATUS_USER.TabIndex = 26;
            // 
            // ST_UNEO
            // 
            this.ST_UNEO.AutoSize = false;
            this.ST_UNEO.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.ST_UNEO.Name = "ST_UNEO";
            this.ST_UNEO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ST_UNEO.Size = new System.Drawing.Size(450, 20);
            this.ST_UNEO.XAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ST_UNEO.XEpDataType = BibliotekaKlasa.EpDataTypes.String;
            this.ST_UNEO.XFillBackground = true;
            this.ST_UNEO.XIdLex = 0;
            this.ST_UNEO.XValue = null;
            // 
            // ST_IZMENIO
            // 
            this.ST_IZMENIO.AutoSize = false;
            this.ST_IZMENIO.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.ST_IZMENIO.Name = "ST_IZMENIO";
            this.ST_IZMENIO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ST_IZMENIO.Size = new System.Drawing.Size(450, 20);
            this.ST_IZMENIO.XAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ST_IZMENIO.XEpDataType = BibliotekaKlasa.EpDataTypes.String;
            this.ST_IZMENIO.XFillBackground = true;
            this.ST_IZMENIO.XIdLex = 0;
            this.ST_IZMENIO.XValue = null;
            // 
            // TP_IZUZECI
            // 
            this.TP_IZUZECI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.TP_IZUZECI.Controls.Add(this.panOZN_STV);
            this.TP_IZUZECI.Controls.Add(this.DG_Pomocni_OZN_STV);
            this.TP_IZUZECI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.TP_IZUZECI.Location = new System.Drawing.Point(4, 25);
            this.TP_IZUZECI.Name = "TP_IZUZECI";
            this.TP_IZUZECI.Size = new System.Drawing.Size(905, 609);
            this.TP_IZUZECI.TabIndex = 2;
            this.TP_IZUZECI.Tag = BibliotekaKlasa.EpH_InputState.Normal;
            this.TP_IZUZECI.Text = "izuzeci";
            // 
            // panOZN_STV
            // 
            this.panOZN_STV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.panOZN_STV.BojaPodloge = BazneKontroleNew.BackColorLabelePodloga.SivaSvetla;
            this.panOZN_STV.Controls.Add(this.panDGV_OZN_STV);
            this.panOZN_STV.Controls.Add(this.panOZN_STV_UNOS);
            this.panOZN_STV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOZN_STV.EpH_BlockInput = false;
            this.panOZN_STV.EpH_IsValueRequired = false;
            this.panOZN_STV.EpH_Value = null;
            this.panOZN_STV.EpHeaderHeight = 26;
            this.panOZN_STV.Location = new System.Drawing.Point(0, 0);
            this.panOZN_STV.Margin = new System.Windows.Forms.Padding(1, 24, 1, 1);
            this.panOZN_STV.Name = "panOZN_STV";
            this.panOZN_STV.Padding = new System.Windows.Forms.Padding(1, 26, 1, 1);
            this.panOZN_STV.Size = new System.Drawing.Size(905, 609);
            this.panOZN_STV.TabIndex = 1;
            this.panOZN_STV.Text = "Razduženje putnog naloga broj : # datum : %";
            this.panOZN_STV.XCustomPaint = true;
            // 
            // panDGV_OZN_STV
            // 
            this.panDGV_OZN_STV.BojaPodloge = BazneKontroleNew.BackColorLabelePodloga.Bela;
            this.panDGV_OZN_STV.Controls.Add(this.DGV_OZN_STV);
            this.panDGV_OZN_STV.Controls.Add(this.epH_Panel2);
            this.panDGV_OZN_STV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDGV_OZN_STV.EpH_BlockInput = false;
            this.panDGV_OZN_STV.EpH_IsValueRequired = false;
            this.panDGV_OZN_STV.EpH_Value = null;
            this.panDGV_OZN_STV.EpHeaderHeight = 0;
            this.panDGV_OZN_STV.Location = new System.Drawing.Point(1, 99);
            this.panDGV_OZN_STV.Margin = new System.Windows.Forms.Padding(3, 24, 3, 3);
            this.panDGV_OZN_STV.Name = "panDGV_OZN_STV";
            this.panDGV_OZN_STV.Padding = new System.Windows.Forms.Padding(2);
            this.panDGV_OZN_STV.pIdLexeme = 15670;
            this.panDGV_OZN_STV.Size = new System.Drawing.Size(903, 509);
            this.panDGV_OZN_STV.TabIndex = 1;
            this.panDGV_OZN_STV.Text = "Koeficienti efekta akcije za vrstu artikla";
            // 
            // DGV_OZN_STV
            // 
            this.DGV_OZN_STV.AllowDrop = true;
            this.DGV_OZN_STV.AllowUserToAddRows = false;
            this.DGV_OZN_STV.AllowUserToDeleteRows = false;
            this.DGV_OZN_STV.AllowUserToResizeColumns = false;
            this.DGV_OZN_STV.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.DGV_OZN_STV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DGV_OZN_STV.AutoGenerateColumns = false;
            this.DGV_OZN_STV.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.DGV_OZN_STV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.DGV_OZN_STV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DGV_OZN_STV.ColumnHeadersHeight = 46;
            this.DGV_OZN_STV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_OZN_STV.DefaultCellStyle = dataGridViewCellStyle7;
            this.DGV_OZN_STV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_OZN_STV.GridColor = System.Drawing.Color.DarkGray;
            this.DGV_OZN_STV.Location = new System.Drawing.Point(2, 28);
            this.DGV_OZN_STV.MultiSelect = false;
            this.DGV_OZN_STV.Name = "DGV_OZN_STV";
            this.DGV_OZN_STV.ReadOnly = true;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.DGV_OZN_STV.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DGV_OZN_STV.RowHeadersVisible = false;
            this.DGV_OZN_STV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_OZN_STV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_OZN_STV.Size = new System.Drawing.Size(899, 479);
            this.DGV_OZN_STV.TabIndex = 1;
            this.DGV_OZN_STV.TabStop = false;
            this.DGV_OZN_STV.XCustomPaint = true;
            this.DGV_OZN_STV.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGV_OZN_STV_ColumnHeaderMouseClick);
            this.DGV_OZN_STV.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGV_OZN_STV_CellPainting);
            this.DGV_OZN_STV.CurrentCellChanged += new System.EventHandler(this.DGV_OZN_STV_CurrentCellChanged);
            // 
            // epH_Panel2
            // 
            this.epH_Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.epH_Panel2.Controls.Add(this.LOCIRAJ_DGV_STV);
            this.epH_Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.epH_Panel2.EpH_BlockInput = false;
            this.epH_Panel2.EpH_IsValueRequired = false;
            this.epH_Panel2.EpH_Value = null;
            this.epH_Panel2.Location = new System.Drawing.Point(2, 2);
            this.epH_Panel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.epH_Panel2.Name = "epH_Panel2";
            this.epH_Panel2.Size = new System.Drawing.Size(899, 26);
            this.epH_Panel2.TabIndex = 0;
            // 
            // LOCIRAJ_DGV_STV
            // 
            this.LOCIRAJ_DGV_STV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.LOCIRAJ_DGV_STV.Dock = System.Windows.Forms.DockStyle.Left;
            this.LOCIRAJ_DGV_STV.DrawBorder = false;
            this.LOCIRAJ_DGV_STV.EpH_BlockInput = false;
            this.LOCIRAJ_DGV_STV.EpH_IsValueRequired = false;
            this.LOCIRAJ_DGV_STV.EpH_Value = null;
            this.LOCIRAJ_DGV_STV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.LOCIRAJ_DGV_STV.Location = new System.Drawing.Point(0, 0);
            this.LOCIRAJ_DGV_STV.Name = "LOCIRAJ_DGV_STV";
            this.LOCIRAJ_DGV_STV.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.LOCIRAJ_DGV_STV.Size = new System.Drawing.Size(496, 26);
            this.LOCIRAJ_DGV_STV.TabIndex = 0;
            this.LOCIRAJ_DGV_STV.XDATAGRIDVIEW = this.DGV_OZN_STV;
            this.LOCIRAJ_DGV_STV.XIdLex = 3237;
            // 
            // panOZN_STV_UNOS
            // 
            this.panOZN_STV_UNOS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.panOZN_STV_UNOS.Controls.Add(this.konsOJ_STV);
            this.panOZN_STV_UNOS.Controls.Add(this.cboFk_St_266_STV);
            this.panOZN_STV_UNOS.Controls.Add(this.labcboFk_St_266_STV);
            this.panOZN_STV_UNOS.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOZN_STV_UNOS.EpH_BlockInput = false;
            this.panOZN_STV_UNOS.EpH_CustomPaintLight = true;
            this.panOZN_STV_UNOS.EpH_IsValueRequired = false;
            this.panOZN_STV_UNOS.EpH_Value = null;
            this.panOZN_STV_UNOS.Location = new System.Drawing.Point(1, 26);
            this.panOZN_STV_UNOS.Name = "panOZN_STV_UNOS";
            this.panOZN_STV_UNOS.Size = new System.Drawing.Size(903, 73);
            this.panOZN_STV_UNOS.TabIndex = 0;
            this.panOZN_STV_UNOS.XCustomPaint = true;
            // 
            // konsOJ_STV
            // 
            this.konsOJ_STV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.konsOJ_STV.CheckBoxAllVisible = false;
            this.konsOJ_STV.DataBindings.Add(new System.Windows.Forms.Binding("Fk_Podatak", this.epDataSet, "sp_PageOznakaStavka.Fk_Artikal", true));
            this.konsOJ_STV.DataBindings.Add(new System.Windows.Forms.Binding("FkStSt", this.epDataSet, "sp_PageOznakaStavka.Fk_St_22", true));
            this.konsOJ_STV.DugmeUnosVidljivo = false;
            this.konsOJ_STV.EpBezHederaKontrole = true;
            this.konsOJ_STV.EpH_BlockInput = false;
            this.konsOJ_STV.EpVaziZaSve = false;
            this.konsOJ_STV.Fk_Podatak = 0;
            this.konsOJ_STV.FkStSt = 0;
            this.konsOJ_STV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.konsOJ_STV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.konsOJ_STV.ImeFormeAzu = "";
            this.konsOJ_STV.ImeFormeBws = "EpH_BwsOJ_MS";
            this.konsOJ_STV.KoristimpZakljucajNas = true;
            this.konsOJ_STV.Location = new System.Drawing.Point(28, 19);
            this.konsOJ_STV.Margin = new System.Windows.Forms.Padding(0);
            this.konsOJ_STV.Name = "konsOJ_STV";
            this.konsOJ_STV.pIdLexeme = 607;
            this.konsOJ_STV.pIdLexemeLabelSifra = 0;
            this.konsOJ_STV.pIdLexemeZaSve = 400;
            this.konsOJ_STV.pKojaInsKomanda = this.epInsert;
            this.konsOJ_STV.pKojaUpdKomanda = null;
            this.konsOJ_STV.pKojiSamRedniBrojIUParametra = 5;
            this.konsOJ_STV.pLabelSifraText = "";
            this.konsOJ_STV.pMozeNula = true;
            this.konsOJ_STV.ProveriPreSacuvaj = true;
            this.konsOJ_STV.Size = new System.Drawing.Size(444, 30);
            this.konsOJ_STV.TabelaZaKonsult = "m_OrgJedinica";
            this.konsOJ_STV.TabIndex = 0;
            this.konsOJ_STV.TB_NAZIV_CONTROLSOURCE.Add(new System.Windows.Forms.Binding("Text", this.epDataSet, "sp_PageVrstaOznake_Izuzetak.Naziv_OrgJed", true));
            this.konsOJ_STV.TB_SIFRA_CONTROLSOURCE.Add(new System.Windows.Forms.Binding("StringValue", this.epDataSet, "sp_PageVrstaOznake_Izuzetak.Sifra_OrgJed", true));
            this.konsOJ_STV.XAssociatedLabel = null;
            this.konsOJ_STV.XCustomPaint = true;
            this.konsOJ_STV.XDataType = BibliotekaKlasa.EpDataTypes.Integer;
            this.konsOJ_STV.XIsBindable = true;
            this.konsOJ_STV.EpEnterKonsultPolje += new epKontroleNew.EpEnterKonsultPoljeEventHandler(this.konsOJ_STV_EpEnterKonsultPolje);
            // 
            // labcboFk_St_266_STV
            // 
            this.labcboFk_St_266_STV.BackColor = System.Drawing.Color.Transparent;
            this.labcboFk_St_266_STV.Enabled = false;
            this.labcboFk_St_266_STV.EpH_BlockInput = false;
            this.labcboFk_St_266_STV.EpH_IsValueRequired = false;
            this.labcboFk_St_266_STV.EpH_Value = null;
            this.labcboFk_St_266_STV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labcboFk_St_266_STV.ForeColor = System.Drawing.Color.Black;
            this.labcboFk_St_266_STV.Location = new System.Drawing.Point(28, 23);
            this.labcboFk_St_266_STV.Name = "labcboFk_St_266_STV";
            this.labcboFk_St_266_STV.pIdLexeme = 5768;
            this.labcboFk_St_266_STV.RotationAngle = 0D;
            this.labcboFk_St_266_STV.Size = new System.Drawing.Size(155, 20);
            this.labcboFk_St_266_STV.TabIndex = 2;
            this.labcboFk_St_266_STV.Text = "Format prodajnog objekta";
            this.labcboFk_St_266_STV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labcboFk_St_266_STV.TextDirection = BibliotekaKlasa.EpH_TextPaintDirection.LeftToRight;
            this.labcboFk_St_266_STV.TextOrientation = BibliotekaKlasa.EpH_TextPaintOrientation.Horizontal;
            this.labcboFk_St_266_STV.Visible = false;
            // 
            // DG_Pomocni_OZN_STV
            // 
            this.DG_Pomocni_OZN_STV.AllowSorting = false;
            this.DG_Pomocni_OZN_STV.BackgroundColor = System.Drawing.Color.White;
            this.DG_Pomocni_OZN_STV.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(110)))), ((int)(((byte)(158)))));
            this.DG_Pomocni_OZN_STV.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DG_Pomocni_OZN_STV.CaptionForeColor = System.Drawing.Color.White;
            this.DG_Pomocni_OZN_STV.CustomDataSource = false;
            this.DG_Pomocni_OZN_STV.DataMember = "";
            this.DG_Pomocni_OZN_STV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DG_Pomocni_OZN_STV.HeaderFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DG_Pomocni_OZN_STV.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.DG_Pomocni_OZN_STV.Location = new System.Drawing.Point(392, 264);
            this.DG_Pomocni_OZN_STV.Name = "DG_Pomocni_OZN_STV";
            this.DG_Pomocni_OZN_STV.ReadOnly = true;
            this.DG_Pomocni_OZN_STV.RowHeadersVisible = false;
            this.DG_Pomocni_OZN_STV.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
            this.DG_Pomocni_OZN_STV.SelectionForeColor = System.Drawing.Color.Black;
            this.DG_Pomocni_OZN_STV.Size = new System.Drawing.Size(121, 80);
            this.DG_Pomocni_OZN_STV.TabIndex = 15;
            this.DG_Pomocni_OZN_STV.TabStop = false;
            this.DG_Pomocni_OZN_STV.Visible = false;
            // 
            // butNovi
            // 
            this.butNovi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butNovi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.butNovi.EpH_BlockInput = false;
            this.butNovi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butNovi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butNovi.ForeColor = System.Drawing.Color.White;
            this.butNovi.Location = new System.Drawing.Point(2, 345);
            this.butNovi.Name = "butNovi";
            this.butNovi.pIdLexeme = 17;
            this.butNovi.Size = new System.Drawing.Size(100, 30);
            this.butNovi.TabIndex = 27;
            this.butNovi.TabStop = false;
            this.butNovi.Text = "Novi";
            this.butNovi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butNovi.TextAlternative = "";
            this.butNovi.UseVisualStyleBackColor = false;
            this.butNovi.XButtonImage = null;
            this.butNovi.XDropMenuStyle = BibliotekaKlasa.EpH_DropMenuStyle.Default;
            this.butNovi.XEpH_ControlState = BibliotekaKlasa.EpH_ControlState.Normal;
            this.butNovi.XEpH_InputState = BibliotekaKlasa.EpH_InputState.Normal;
            this.butNovi.XEpH_LocationOfImage = BibliotekaKlasa.EpH_LocationOfImage.Left;
            this.butNovi.XLockedImage = null;
            this.butNovi.XSingleLine = false;
            this.butNovi.XSplitArrowLocation = BibliotekaKlasa.EpH_SplitButtonArrowLocation.Right;
            this.butNovi.EpSplitButtonToolStripMenuItemAdd += new epKontroleNew.EpH_SplitButtonToolStripMenuItemEventHandler(this.butNovi_EpSplitButtonToolStripMenuItemAdd);
            this.butNovi.Click += new System.EventHandler(this.butNovi_Click);
            this.butNovi.EpContextStripMenuItemClick += new epKontroleNew.EpH_ContextStripMenuItemClickEventHandler(this.butNovi_EpContextStripMenuItemClick);
            // 
            // butBrisanje
            // 
            this.butBrisanje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butBrisanje.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.butBrisanje.EpH_BlockInput = false;
            this.butBrisanje.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butBrisanje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butBrisanje.ForeColor = System.Drawing.Color.White;
            this.butBrisanje.Location = new System.Drawing.Point(2, 477);
            this.butBrisanje.Name = "butBrisanje";
            this.butBrisanje.pIdLexeme = 20;
            this.butBrisanje.Size = new System.Drawing.Size(100, 30);
            this.butBrisanje.TabIndex = 28;
            this.butBrisanje.TabStop = false;
            this.butBrisanje.Text = "Brisanje";
            this.butBrisanje.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butBrisanje.TextAlternative = "";
            this.butBrisanje.UseVisualStyleBackColor = false;
            this.butBrisanje.XButtonImage = null;
            this.butBrisanje.XDropMenuStyle = BibliotekaKlasa.EpH_DropMenuStyle.Default;
            this.butBrisanje.XEpH_ControlState = BibliotekaKlasa.EpH_ControlState.Normal;
            this.butBrisanje.XEpH_InputState = BibliotekaKlasa.EpH_InputState.Normal;
            this.butBrisanje.XEpH_LocationOfImage = BibliotekaKlasa.EpH_LocationOfImage.Left;
            this.butBrisanje.XLockedImage = null;
            this.butBrisanje.XSingleLine = false;
            this.butBrisanje.XSplitArrowLocation = BibliotekaKlasa.EpH_SplitButtonArrowLocation.Right;
            this.butBrisanje.EpSplitButtonToolStripMenuItemAdd += new epKontroleNew.EpH_SplitButtonToolStripMenuItemEventHandler(this.butBrisanje_EpSplitButtonToolStripMenuItemAdd);
            this.butBrisanje.Click += new System.EventHandler(this.butBrisanje_Click);
            this.butBrisanje.EpContextStripMenuItemClick += new epKontroleNew.EpH_ContextStripMenuItemClickEventHandler(this.butBrisanje_EpContextStripMenuItemClick);
            // 
            // cboFk_St_266_STV
            // 
            this.cboFk_St_266_STV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.cboFk_St_266_STV.CheckOnClick = true;
            this.cboFk_St_266_STV.DATA_SOURCE = null;
            this.cboFk_St_266_STV.EpH_BlockInput = false;
            this.cboFk_St_266_STV.EpH_ID_TabeleSS_ZaDataSource = 266;
            this.cboFk_St_266_STV.EpH_OneRowSelection = true;
            this.cboFk_St_266_STV.EpH_SamoKonfigurisane_SS = false;
            this.cboFk_St_266_STV.EpH_SelectAllVisible = false;
            this.cboFk_St_266_STV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cboFk_St_266_STV.Location = new System.Drawing.Point(202, 23);
            this.cboFk_St_266_STV.Margin = new System.Windows.Forms.Padding(0);
            this.cboFk_St_266_STV.Name = "cboFk_St_266_STV";
            this.cboFk_St_266_STV.pIdLexemeZaSve = 1639;
            this.cboFk_St_266_STV.RETURN_VALUE_TYPE = BibliotekaKlasa.EpH_MultiSelectReturnValue.StaticnaStavka;
            this.cboFk_St_266_STV.Size = new System.Drawing.Size(200, 22);
            this.cboFk_St_266_STV.TabIndex = 3;
            this.cboFk_St_266_STV.TabStop = false;
            this.cboFk_St_266_STV.TreState = false;
            this.cboFk_St_266_STV.XAssociatedLabel = this.labcboFk_St_266_STV;
            this.cboFk_St_266_STV.XCustomPaint = true;
            // 
            // EpVrstaOznake
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.epIzlaz1;
            this.ClientSize = new System.Drawing.Size(1018, 661);
            this.Controls.Add(this.butBrisanje);
            this.Controls.Add(this.butNovi);
            this.Controls.Add(this.STATUS_USER);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 690);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 690);
            this.Name = "EpVrstaOznake";
            this.pDaLiKoristimPage = false;
            this.pIdLexeme = 16722;
            this.pKolikoMlPolja = 1;
            this.pStaJeTekuciSlog = "Id";
            this.pStaJeTekuciSlog1 = "Naziv";
            this.pStaVracam = "Sifra";
            this.EpHelp.SetShowHelp(this, false);
            this.Tag = true;
            this.Text = "EpVrstaOznake";
            this.Controls.SetChildIndex(this.butHideBar, 0);
            this.Controls.SetChildIndex(this.EpOutlookBar1, 0);
            this.Controls.SetChildIndex(this.epIzlaz1, 0);
            this.Controls.SetChildIndex(this.epStampa1, 0);
            this.Controls.SetChildIndex(this.epPonisti1, 0);
            this.Controls.SetChildIndex(this.epSacuvaj1, 0);
            this.Controls.SetChildIndex(this.epKopiraj1, 0);
            this.Controls.SetChildIndex(this.STATUS_USER, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.epIzmena1, 0);
            this.Controls.SetChildIndex(this.epMoveBut1, 0);
            this.Controls.SetChildIndex(this.butNovi, 0);
            this.Controls.SetChildIndex(this.butBrisanje, 0);
            this.Controls.SetChildIndex(this.epBrisanje1, 0);
            this.Controls.SetChildIndex(this.epNovi1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tab0.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LAYOUT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXPORT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).EndInit();
            this.pan_DGV_VRO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_VRO)).EndInit();
            this.STATUS_USER.ResumeLayout(false);
            this.STATUS_USER.PerformLayout();
            this.TP_IZUZECI.ResumeLayout(false);
            this.panOZN_STV.ResumeLayout(false);
            this.panDGV_OZN_STV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_OZN_STV)).EndInit();
            this.epH_Panel2.ResumeLayout(false);
            this.panOZN_STV_UNOS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Pomocni_OZN_STV)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
