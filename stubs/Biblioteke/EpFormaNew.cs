// Stand-in for the maker's data-entry base form (epKontroleNew.epFormaNew): side bar with the buttons, tab control, the select/insert/update/delete commands and the hooks the forms override.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BazneKlase;
using epKontroleNew.Eventi;
using Dlg = Albeno.Windows.Controls.HubieDialogs.PorukaDlg;

namespace epKontroleNew
{
    public delegate void epDugmeAllEventHandler(object sender, epDugmeAllEventArgs e);

    public class epDugmeAllEventArgs : EventArgs
    {
        public epDugmeAllEventArgs(string opis) { OpisGreske = opis; }
        public string OpisGreske { get; }
        public string SqlErrorText { get; set; } = "";
    }

    // A side-bar button; its code is its caption's lexeme id.
    public class epDugmeAll : Button
    {
        public epDugmeAll(int kod, string tekst)
        {
            pIdLexeme = kod;
            Text = tekst;
            Size = new Size(100, 30);
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.FromArgb(164, 164, 164);
            ForeColor = Color.White;
            TextAlign = ContentAlignment.MiddleLeft;
            TabStop = false;
        }

        public int pIdLexeme { get; }
        public bool XCustomPaint { get; set; }
        public Color XCustomPaintBackColor { get { return BackColor; } set { BackColor = value; } }
        public string TextPoruke { get; set; } = "";
        public bool upisUpspeo { get; set; }

        public event epDugmeAllEventHandler EpDugmeAllError;

        // Raises EpDugmeAllError for a failed write and shows the text the handlers leave (the error's own text otherwise).
        public void PrijaviGresku(string opis)
        {
            epDugmeAllEventArgs a = new epDugmeAllEventArgs(opis);
            EpDugmeAllError?.Invoke(this, a);
            Dlg.PrikaziGresku(string.IsNullOrEmpty(a.SqlErrorText) ? opis : a.SqlErrorText);
        }
    }

    // The frame's locate and filter boxes and its record mover (this form keeps them hidden).
    public class epLocirajNew : TextBox
    {
        public bool pLocirajPosleSvakogKaraktera { get; set; } = true;
    }

    public class EpGlobalNew : TextBox { }

    public class epMoveBut : UserControl
    {
        public bool XCustomPaint { get; set; }
    }

    public class epFormaNew : BaznaForma
    {
        public EpMeni.Kontrole.EpOutlookBar EpOutlookBar1;
        public Europos.Controls.EpTabControl tabControl1;
        public TabPage tab0, tab1;
        public epGridNew dataGrid1;
        // The hidden grid the frame works on (its CurrentRowIndex is the current record of the active table).
        public new epGridNew pAktivniGrid;
        public epDugmeAll epNovi1, epIzmena1, epKopiraj1, epBrisanje1, epPonisti1, epSacuvaj1, epIzlaz1, epStampa1;
        public epMoveBut epMoveBut1;
        public epLocirajNew epLocirajNew1;
        public EpGlobalNew EpGlobalNew1;
        public Button butHideBar;
        public SqlCommand epSelect = new SqlCommand(), epInsert = new SqlCommand(), epUpdate = new SqlCommand(), epDelete = new SqlCommand();
        public Array aSqlComParametriSelect = new object[0];

        public string pKojaSpSelect { get; set; } = "";
        public string pKojaSpInsert { get; set; } = "";
        public string pKojaSpUpdate { get; set; } = "";
        public string pKojaSpDelete { get; set; } = "";
        public string pKojaSpGlobal { get; set; } = "";
        public bool pDaLiKoristimPage { get; set; }
        public int pTrenutnaStrana { get; set; } = 1;
        public string pStaJeTekuciSlog { get; set; } = "";
        public string pStaJeTekuciSlog1 { get; set; } = "";
        public string pStaVracam { get; set; } = "";
        public int pKolikoMlPolja { get; set; }

        // True while browsing, false while a record is being entered or changed.
        public bool pControlMode { get; private set; } = true;
        public bool NoviPritisnuto { get; private set; }
        public bool IzmenaPritisnuto { get; private set; }
        public string pStaJeVratiloBrisanjePoruka { get; set; } = "";
        public Europos.Controls.EpTabControl pAktivniTabControl { get { return tabControl1; } }

        static readonly Dictionary<string, SqlParameter[]> izvedeni = new Dictionary<string, SqlParameter[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<epDugmeAll> dugmad = new List<epDugmeAll>();
        int poslednjiPoziv;
        bool vezivanjeSpremno;
        DataRow noviRed, izmenjeniRed;

        public epFormaNew()
        {
            EpOutlookBar1 = new EpMeni.Kontrole.EpOutlookBar { Name = "EpOutlookBar1", Dock = DockStyle.Left, Width = 105, TabStop = false };
            tabControl1 = new Europos.Controls.EpTabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            tab0 = new TabPage { Name = "tab0", Text = "Pregled" };
            tab1 = new TabPage { Name = "tab1", Text = "Detalji" };
            tabControl1.TabPages.Add(tab0);
            tabControl1.TabPages.Add(tab1);
            dataGrid1 = new epGridNew { Name = "dataGrid1", ReadOnly = true };
            epLocirajNew1 = new epLocirajNew { Name = "epLocirajNew1", Size = new Size(200, 20) };
            EpGlobalNew1 = new EpGlobalNew { Name = "EpGlobalNew1", Size = new Size(200, 20) };
            tab0.Controls.AddRange(new Control[] { dataGrid1, epLocirajNew1, EpGlobalNew1 });
            epNovi1 = Dugme("epNovi1", 17, "Novi", 345);
            epIzmena1 = Dugme("epIzmena1", 18, "Izmena", 378);
            epKopiraj1 = Dugme("epKopiraj1", 19, "Kopiranje", 411);
            epBrisanje1 = Dugme("epBrisanje1", 20, "Brisanje", 477);
            epPonisti1 = Dugme("epPonisti1", 21, "Otkaži", 444);
            epSacuvaj1 = Dugme("epSacuvaj1", 22, "Sačuvaj", 411);
            epIzlaz1 = Dugme("epIzlaz1", 23, "Izlaz", 543);
            epStampa1 = Dugme("epStampa1", 24, "Štampa", 510);
            epMoveBut1 = new epMoveBut { Name = "epMoveBut1", Location = new Point(2, 3), Size = new Size(100, 24) };
            butHideBar = new Button { Name = "butHideBar", Text = "<<", Bounds = new Rectangle(2, 578, 100, 18), FlatStyle = FlatStyle.Flat, TabStop = false };
            Controls.Add(tabControl1);
            Controls.Add(EpOutlookBar1);
            Controls.Add(butHideBar);
            Controls.Add(epMoveBut1);

            butHideBar.Click += (s, e) => SakrijBar();
        }

        epDugmeAll Dugme(string ime, int kod, string tekst, int y)
        {
            epDugmeAll d = new epDugmeAll(kod, tekst) { Name = ime, Location = new Point(2, y) };
            d.Click += (s, e) => meObradiDugme(kod);
            dugmad.Add(d);
            Controls.Add(d);
            return d;
        }

        // Bindings of the designer wait until the tables they name exist (PripremiVezivanje).
        public override BindingContext BindingContext
        {
            // Unlike a WinForms form, whose BindingContext getter inherits or creates a context
            // and never gives null, this getter gives null at run time until PripremiVezivanje has
            // set a fresh context.
            get { return vezivanjeSpremno || DesignMode ? base.BindingContext : null; }
            set { base.BindingContext = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                foreach (epDugmeAll d in dugmad) d.Text = Tekst(d.pIdLexeme, d.Text);
                tab0.Text = Tekst(15670, tab0.Text);
                tab1.Text = Tekst(28, tab1.Text);
                PripremiVezivanje();
                meSrediFormu(false);
            }
            base.OnLoad(e);
        }

        string Tekst(int id, string inace)
        {
            string s = GetTextLekseme(id);
            return string.IsNullOrEmpty(s) ? inace : s;
        }

        #region Hooks

        public virtual bool meUradiNestoPreDugmeta(int pKojeDugme) { return true; }
        public virtual void mePosleSvegaStoDugmeOdradi(int pIdLexeme) { }
        public virtual void mePosleLociraj() { }
        public virtual void meInicijalizacijaParametara(int pOdakleZovem) { }

        public virtual void mePorukaBrisanja() { Dlg.PrikaziGresku(Tekst(85, "Brisanje nije uspelo.")); }

        // The default work of a button: enter or leave editing, delete, save, print.
        public virtual void meUmestoDefaultDugmetaClick(int pKojeDugme)
        {
            switch (pKojeDugme)
            {
                case 17: meNovi(false); break;
                case 19: meNovi(true); break;
                case 18: meIzmena(); break;
                case 20: meBrisanje(); break;
                case 21: mePonisti(); break;
                case 22: meSacuvaj(); break;
                case 24: meStampa(); break;
            }
        }

        // Buttons follow the mode; the tab control is locked while editing; bound controls of the active table are open only while editing.
        public virtual void meSrediFormu(bool pStaSamStisnuo)
        {
            bool p = pControlMode;
            epNovi1.Enabled = p && pKojaSpInsert != "";
            epIzmena1.Enabled = p && pKojaSpUpdate != "";
            epBrisanje1.Enabled = p && pKojaSpDelete != "";
            epStampa1.Enabled = epIzlaz1.Enabled = epMoveBut1.Enabled = p;
            epSacuvaj1.Enabled = epPonisti1.Enabled = !p;
            if (p) tabControl1.EpLockCancel();
            else if (!tabControl1.EpIsLocked) tabControl1.EpLock();
            foreach (IEpVezanaKontrola k in VezaneKontrole(this))
                if (k.IsBindable) k.EpH_BlockInput = p || !k.EpVezanaZaTabelu(pKojaSpSelect);
        }

        // Runs the select procedure and refills its table in epDataSet (the same DataTable object, so bindings stay).
        public virtual void mePopuniDataset(int pOdakleZovem)
        {
            poslednjiPoziv = pOdakleZovem;
            if (string.IsNullOrEmpty(pKojaSpSelect)) return;
            try
            {
                PripremiKomandu(epSelect, pKojaSpSelect);
                PripremiKomandu(epInsert, pKojaSpInsert);
                PripremiKomandu(epUpdate, pKojaSpUpdate);
                PripremiKomandu(epDelete, pKojaSpDelete);
                if (epSelect.Parameters.Contains("@koristi_page")) epSelect.Parameters["@koristi_page"].Value = pDaLiKoristimPage;
                if (epSelect.Parameters.Contains("@broj_strane")) epSelect.Parameters["@broj_strane"].Value = pTrenutnaStrana;
                aSqlComParametriSelect = new object[epSelect.Parameters.Count];
                for (int i = 0; i < epSelect.Parameters.Count; i++) aSqlComParametriSelect.SetValue(epSelect.Parameters[i].Value, i);
                meInicijalizacijaParametara(pOdakleZovem);
                for (int i = 0; i < epSelect.Parameters.Count && i < aSqlComParametriSelect.Length; i++)
                    if (aSqlComParametriSelect.GetValue(i) != null) epSelect.Parameters[i].Value = aSqlComParametriSelect.GetValue(i);
                DataTable t = epDataSet.Tables[pKojaSpSelect] ?? epDataSet.Tables.Add(pKojaSpSelect);
                noviRed = izmenjeniRed = null;
                using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
                {
                    epSelect.Connection = c;
                    c.Open();
                    using (SqlDataReader r = epSelect.ExecuteReader())
                    {
                        t.Clear();
                        // Columns made for the designer's bindings before the first fill take the result's types.
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            DataColumn k = t.Columns[r.GetName(i)];
                            if (k != null && k.DataType == typeof(object) && r.GetFieldType(i) != typeof(object))
                                try { k.DataType = r.GetFieldType(i); } catch (ArgumentException) { }
                        }
                        t.Load(r);
                    }
                    epSelect.Connection = null;
                }
            }
            catch (SqlException ex) { Dlg.PrikaziGresku(TekstGreske(ex)); }
            if (!epDataSet.Tables.Contains(pKojaSpSelect)) epDataSet.Tables.Add(pKojaSpSelect);
            PripremiVezivanje();
            if (pAktivniGrid != null && !(pAktivniGrid.DataSource == epDataSet && pAktivniGrid.DataMember == pKojaSpSelect))
                pAktivniGrid.SetDataBinding(epDataSet, pKojaSpSelect);
        }

        public void ActiveControlSet(Control c)
        {
            if (c == null) return;
            if (c.CanSelect) c.Select();
            else if (c.CanFocus) c.Focus();
        }

        #endregion

        #region Buttons

        public void meObradiDugme(int kod)
        {
            if (!meUradiNestoPreDugmeta(kod)) return;
            if (kod == 23) { Close(); return; }
            meUmestoDefaultDugmetaClick(kod);
            meSrediFormu(!pControlMode);
            mePosleSvegaStoDugmeOdradi(kod);
        }

        // A new record (a copy of the current one for 19) is added to the table so that the bound controls show it.
        void meNovi(bool kopija)
        {
            CurrencyManager cm = TekuciMenadzer();
            if (!pControlMode || cm == null || pKojaSpInsert == "") return;
            DataTable t = epDataSet.Tables[pKojaSpSelect];
            DataRow izvor = kopija ? TekuciRed() : null;
            DataRow r = t.NewRow();
            if (izvor != null) { r.ItemArray = izvor.ItemArray; if (t.Columns.Contains(pStaJeTekuciSlog)) r[pStaJeTekuciSlog] = DBNull.Value; }
            t.Rows.Add(r);
            noviRed = r;
            cm.Position = cm.Count - 1;
            pControlMode = false;
            NoviPritisnuto = true;
        }

        void meIzmena()
        {
            DataRow r = TekuciRed();
            if (!pControlMode || r == null || pKojaSpUpdate == "") return;
            izmenjeniRed = r;
            pControlMode = false;
            IzmenaPritisnuto = true;
        }

        void ZavrsiUnos()
        {
            noviRed = izmenjeniRed = null;
            pControlMode = true;
            NoviPritisnuto = IzmenaPritisnuto = false;
        }

        void mePonisti()
        {
            if (pControlMode) return;
            if (noviRed != null && noviRed.RowState != DataRowState.Detached) noviRed.Table.Rows.Remove(noviRed);
            else if (izmenjeniRed != null && izmenjeniRed.RowState != DataRowState.Detached) izmenjeniRed.RejectChanges();
            ZavrsiUnos();
            TekuciMenadzer()?.Refresh();
        }

        // The values of the bound controls go into their parameters; the key of a changed record into @pk_id.
        void meSacuvaj()
        {
            epSacuvaj1.upisUpspeo = false;
            if (pControlMode) return;
            SqlCommand cmd = NoviPritisnuto ? epInsert : epUpdate;
            if (string.IsNullOrEmpty(cmd.CommandText)) return;
            foreach (IEpVezanaKontrola k in VezaneKontrole(this))
            {
                if (!k.IsBindable || !k.EpVezanaZaTabelu(pKojaSpSelect) || (NoviPritisnuto ? k.pKojaInsKomanda : k.pKojaUpdKomanda) != cmd) continue;
                int i = k.pKojiSamRedniBrojIUParametra;
                if (i > 0 && i < cmd.Parameters.Count) cmd.Parameters[i].Value = k.EpVrednostParametra ?? DBNull.Value;
            }
            if (IzmenaPritisnuto) PostaviKljuc(cmd, izmenjeniRed);
            try { Izvrsi(cmd); }
            catch (SqlException ex) { epSacuvaj1.PrijaviGresku(TekstGreske(ex)); return; }
            catch (FormatException ex) { epSacuvaj1.PrijaviGresku(ex.Message); return; }
            catch (InvalidCastException ex) { epSacuvaj1.PrijaviGresku(ex.Message); return; }
            epSacuvaj1.upisUpspeo = true;
            ZavrsiUnos();
            mePopuniDataset(poslednjiPoziv);
        }

        void meBrisanje()
        {
            DataRow r = TekuciRed();
            if (!pControlMode || r == null || string.IsNullOrEmpty(epDelete.CommandText)) return;
            string pitanje = string.IsNullOrEmpty(epBrisanje1.TextPoruke) ? Tekst(84, "Da li želite da obrišete izabrani slog?") : epBrisanje1.TextPoruke;
            if (Dlg.PrikaziDialogPitanjeDaNe(pitanje) != DialogResult.Yes) return;
            PostaviKljuc(epDelete, r);
            pStaJeVratiloBrisanjePoruka = "";
            try { Izvrsi(epDelete); }
            catch (SqlException ex)
            {
                pStaJeVratiloBrisanjePoruka = TekstGreske(ex);
                mePorukaBrisanja();
                return;
            }
            mePopuniDataset(poslednjiPoziv);
        }

        // Prints the visible columns of the grid that shows the active table.
        void meStampa()
        {
            DataGridView g = GridTabele(this, pKojaSpSelect);
            if (g == null) return;
            List<DataGridViewColumn> kolone = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn k in g.Columns) if (k.Visible && !(k is DataGridViewImageColumn)) kolone.Add(k);
            kolone.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            int red = 0, ukupno = 0;
            foreach (DataGridViewColumn k in kolone) ukupno += k.Width;
            PrintDocument d = new PrintDocument { DocumentName = Text };
            d.BeginPrint += (s, e) => red = 0;
            d.PrintPage += (s, e) =>
            {
                Rectangle m = e.MarginBounds;
                float y = m.Top, faktor = ukupno > 0 ? (float)m.Width / ukupno : 1;
                using (Font f = new Font("Arial", 9), fb = new Font("Arial", 9, FontStyle.Bold), fn = new Font("Arial", 12, FontStyle.Bold))
                {
                    e.Graphics.DrawString(Text, fn, Brushes.Black, m.Left, y);
                    y += fn.GetHeight(e.Graphics) + 6;
                    for (int r = -1; r < g.Rows.Count && y < m.Bottom; r++)
                    {
                        if (r >= 0 && r < red) continue;
                        float x = m.Left;
                        foreach (DataGridViewColumn k in kolone)
                        {
                            string s2 = r < 0 ? k.HeaderText : Convert.ToString(g.Rows[r].Cells[k.Index].FormattedValue);
                            e.Graphics.DrawString(s2, r < 0 ? fb : f, Brushes.Black, new RectangleF(x, y, k.Width * faktor - 4, f.GetHeight(e.Graphics)));
                            x += k.Width * faktor;
                        }
                        y += f.GetHeight(e.Graphics) + 2;
                        if (r >= 0) red = r + 1;
                    }
                }
                e.HasMorePages = red < g.Rows.Count;
            };
            using (PrintPreviewDialog p = new PrintPreviewDialog { Document = d, Width = 900, Height = 700 })
                p.ShowDialog(this);
        }

        #endregion

        #region Data

        CurrencyManager TekuciMenadzer()
        {
            if (!vezivanjeSpremno || string.IsNullOrEmpty(pKojaSpSelect) || !epDataSet.Tables.Contains(pKojaSpSelect)) return null;
            return BindingContext[epDataSet, pKojaSpSelect] as CurrencyManager;
        }

        DataRow TekuciRed()
        {
            CurrencyManager cm = TekuciMenadzer();
            if (cm == null || cm.Position < 0 || cm.Position >= cm.Count) return null;
            DataRowView v = cm.Current as DataRowView;
            return v == null ? null : v.Row;
        }

        void PostaviKljuc(SqlCommand cmd, DataRow r)
        {
            if (r == null || !cmd.Parameters.Contains("@pk_id") || !r.Table.Columns.Contains(pStaJeTekuciSlog)) return;
            cmd.Parameters["@pk_id"].Value = r[pStaJeTekuciSlog];
        }

        static void Izvrsi(SqlCommand cmd)
        {
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            {
                cmd.Connection = c;
                c.Open();
                try { cmd.ExecuteNonQuery(); }
                finally { cmd.Connection = null; }
            }
        }

        // The command gets the procedure's parameters (asked of the server once per procedure) with the session's values.
        static void PripremiKomandu(SqlCommand cmd, string procedura)
        {
            if (string.Equals(cmd.CommandText, procedura, StringComparison.OrdinalIgnoreCase) && (procedura == "" || cmd.Parameters.Count > 0)) return;
            cmd.Parameters.Clear();
            cmd.CommandText = procedura ?? "";
            cmd.CommandType = CommandType.StoredProcedure;
            if (string.IsNullOrEmpty(procedura)) return;
            SqlParameter[] ps;
            if (!izvedeni.TryGetValue(procedura, out ps))
            {
                using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
                using (SqlCommand d = new SqlCommand(procedura, c) { CommandType = CommandType.StoredProcedure })
                {
                    c.Open();
                    SqlCommandBuilder.DeriveParameters(d);
                    ps = new SqlParameter[d.Parameters.Count];
                    d.Parameters.CopyTo(ps, 0);
                    d.Parameters.Clear();
                }
                izvedeni[procedura] = ps;
            }
            foreach (SqlParameter p in ps)
            {
                SqlParameter k = (SqlParameter)((ICloneable)p).Clone();
                if (k.Direction != ParameterDirection.ReturnValue) k.Value = VrednostSesije(k.ParameterName);
                cmd.Parameters.Add(k);
            }
        }

        static object VrednostSesije(string ime)
        {
            switch (ime.TrimStart('@').ToLowerInvariant())
            {
                case "sifra_preduzeca": return Albeno.Init.AktivnoPreduzece.Sifra;
                case "jezik_id": return Albeno.Init.AktivanJezik.ID;
                case "kor_id": return Albeno.Init.AktivanKorisnik.ID;
                default: return DBNull.Value;
            }
        }

        // Tables and columns that the designer's bindings name are made (empty) before the bindings are let loose.
        void PripremiVezivanje()
        {
            if (vezivanjeSpremno) return;
            DodajTabeleZaVeze(this);
            vezivanjeSpremno = true;
            base.BindingContext = new BindingContext();
        }

        void DodajTabeleZaVeze(Control c)
        {
            foreach (Binding b in c.DataBindings)
            {
                string tab = b.BindingMemberInfo.BindingPath, kol = b.BindingMemberInfo.BindingField;
                if (b.DataSource != epDataSet || string.IsNullOrEmpty(tab)) continue;
                DataTable t = epDataSet.Tables[tab] ?? epDataSet.Tables.Add(tab);
                if (kol != "" && !t.Columns.Contains(kol)) t.Columns.Add(kol, typeof(object));
            }
            foreach (Control d in c.Controls) DodajTabeleZaVeze(d);
        }

        static IEnumerable<IEpVezanaKontrola> VezaneKontrole(Control c)
        {
            foreach (Control d in c.Controls)
            {
                IEpVezanaKontrola k = d as IEpVezanaKontrola;
                if (k != null) yield return k;
                else foreach (IEpVezanaKontrola u in VezaneKontrole(d)) yield return u;
            }
        }

        static DataGridView GridTabele(Control c, string tabela)
        {
            foreach (Control d in c.Controls)
            {
                DataGridView g = d as DataGridView;
                if (g != null && string.Equals(g.DataMember, tabela, StringComparison.OrdinalIgnoreCase)) return g;
                g = GridTabele(d, tabela);
                if (g != null) return g;
            }
            return null;
        }

        // Hides or shows the side bar.
        void SakrijBar()
        {
            EpOutlookBar1.Visible = !EpOutlookBar1.Visible;
            butHideBar.Text = EpOutlookBar1.Visible ? "<<" : ">>";
        }

        #endregion
    }
}
