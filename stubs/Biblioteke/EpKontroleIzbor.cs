// Stand-in for the maker's picking controls (epKontroleNew): lookup of a record by code or from a list, static-table list, split button with its menu.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BibliotekaKlasa;
using epKontroleNew.Eventi;

namespace epKontroleNew
{
    /// <summary>
    /// Provides three picking controls whose data come through Pomoc. EpH_Konsult_MS_Lite looks a
    /// typed code up through sp_VratiNaziv when Enter is pressed or the box is left; its list
    /// button or F4 shows the whole table in a modal grid, and the chosen row fills the record.
    /// Postavi raises postaviPodatak while it writes to the two text boxes, so its own writes do
    /// not rebuild the record, and EpEnterKonsultPolje, raised when the control is entered,
    /// supplies the list parameters. EpH_CheckedListBoxMS loads its items once, from DATA_SOURCE
    /// when that is a DataTable and otherwise from the st_ table named by its number; it opens its
    /// checked list on the parent form, under a header that shows the checked names.
    /// EpH_SplitButton records at mouse-down whether the arrow strip was hit, and in that case,
    /// instead of raising Click, it clears its menu, has it refilled through
    /// EpSplitButtonToolStripMenuItemAdd and reports the picked item through
    /// EpContextStripMenuItemClick.
    /// </summary>
    public delegate void EpEnterKonsultPoljeEventHandler(object sender, EpEnterKonsultPoljeEventArgs e);

    public class EpEnterKonsultPoljeEventArgs : EventArgs
    {
        public object[] ParametriZaPodizanjeBwsAzuForme { get; set; }
    }

    // Extra parameters of the units' pick list.
    public class EpH_DodatniParametri_BWS_MS_OJ
    {
        public bool XSamoOdLogovanogUsera { get; set; }
    }

    // The code box of a lookup: its text is bound as StringValue.
    public class EpH_KonsultSifra : TextBox
    {
        public string StringValue { get { return Text; } set { Text = value ?? ""; } }
    }

    // Lookup: a code typed (Enter or leaving the box) is looked up in TabelaZaKonsult (dbo.sp_VratiNaziv); the button (or F4) lists the table to pick from.
    public class EpH_Konsult_MS_Lite : UserControl, IEpVezanaKontrola
    {
        readonly Label naslov = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        readonly EpH_KonsultSifra sifra = new EpH_KonsultSifra { TextAlign = HorizontalAlignment.Right, BorderStyle = BorderStyle.FixedSingle };
        readonly Button lista = new Button { FlatStyle = FlatStyle.Flat, TabStop = false };
        readonly TextBox naziv = new TextBox { ReadOnly = true, TabStop = false, BorderStyle = BorderStyle.FixedSingle };
        readonly CheckBox sve = new CheckBox { Visible = false, AutoSize = true };
        EpH_CustomPodatak podatak = new EpH_CustomPodatak();
        bool blokiran, postaviPodatak;
        object[] ParametriListe;

        public event EpEnterKonsultPoljeEventHandler EpEnterKonsultPolje;

        public EpH_Konsult_MS_Lite()
        {
            Controls.AddRange(new Control[] { naslov, sifra, lista, naziv, sve });
            sifra.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { Potvrdi(); e.Handled = true; }
                else if (e.KeyCode == Keys.F4) { PrikaziListu(); e.Handled = true; }
            };
            sifra.KeyPress += (s, e) => { if (XDataType == EpDataTypes.Integer && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };
            sifra.Validated += (s, e) => Potvrdi();
            sifra.TextChanged += (s, e) => { if (!postaviPodatak) podatak = new EpH_CustomPodatak { Sifra = sifra.Text.Trim(), Naziv = naziv.Text }; };
            naziv.TextChanged += (s, e) => { if (!postaviPodatak) podatak.Naziv = naziv.Text; };
            lista.Click += (s, e) => PrikaziListu();
            lista.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, "...", lista.Font, lista.ClientRectangle, lista.Enabled ? Color.Black : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            sve.CheckedChanged += (s, e) => { EpVaziZaSve = sve.Checked; sifra.Enabled = lista.Enabled = !sve.Checked; };
        }

        public bool CheckBoxAllVisible { get { return sve.Visible; } set { sve.Visible = value; } }
        public bool DugmeUnosVidljivo { get; set; }
        public bool EpBezHederaKontrole { get; set; }
        public bool EpVaziZaSve { get; set; }
        public int Fk_Podatak { get { return podatak.ID; } set { podatak.ID = value; } }
        public int FkStSt { get; set; }
        public string ImeFormeAzu { get; set; } = "";
        public string ImeFormeBws { get; set; } = "";
        public bool KoristimpZakljucajNas { get; set; }
        public int pIdLexeme { get; set; }
        public int pIdLexemeLabelSifra { get; set; }
        public int pIdLexemeZaSve { get; set; }
        public SqlCommand pKojaInsKomanda { get; set; }
        public SqlCommand pKojaUpdKomanda { get; set; }
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public string pLabelSifraText { get; set; } = "";
        public bool pMozeNula { get; set; }
        public bool ProveriPreSacuvaj { get; set; }
        public string TabelaZaKonsult { get; set; } = "";
        public ControlBindingsCollection TB_NAZIV_CONTROLSOURCE { get { return naziv.DataBindings; } }
        public ControlBindingsCollection TB_SIFRA_CONTROLSOURCE { get { return sifra.DataBindings; } }
        public Control XAssociatedLabel { get; set; }
        public bool XCustomPaint { get; set; }
        public EpDataTypes XDataType { get; set; }
        public bool XIsBindable { get; set; }

        // Bindings go through the form's context (a user control would otherwise make its own).
        public override BindingContext BindingContext
        {
            get { return Parent != null ? Parent.BindingContext : base.BindingContext; }
            set { base.BindingContext = value; }
        }

        // The record shown: ID, code and name (ID 0 = none looked up).
        public EpH_CustomPodatak CUSTOM_PODATAK { get { return podatak; } }

        public bool EpH_BlockInput
        {
            get { return blokiran; }
            set { blokiran = value; sifra.ReadOnly = value; lista.Enabled = !value; sifra.BackColor = value ? Color.FromArgb(238, 238, 238) : SystemColors.Window; }
        }

        bool IEpVezanaKontrola.IsBindable { get { return XIsBindable; } }
        public object EpVrednostParametra
        {
            get
            {
                if (podatak.Sifra == "") return DBNull.Value;
                int broj;
                return XDataType == EpDataTypes.Integer ? (int.TryParse(podatak.Sifra, out broj) ? (object)broj : DBNull.Value) : podatak.Sifra;
            }
        }
        public bool EpVezanaZaTabelu(string tabela) { return Pomoc.VezanaZa(this, tabela); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (DesignMode) return;
            naslov.Text = Pomoc.Leksema(pIdLexeme, "");
            sve.Text = Pomoc.Leksema(pIdLexemeZaSve, "");
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = Math.Min(20, Height), y = (Height - h) / 2, x = 0;
            naslov.SetBounds(0, y, 150, h);
            x = 152;
            sifra.SetBounds(x, y, 70, h);
            lista.SetBounds(x + 72, y, 24, h);
            int kraj = sve.Visible ? Width - sve.Width - 4 : Width;
            naziv.SetBounds(x + 98, y, Math.Max(20, kraj - x - 98), h);
            sve.Location = new Point(kraj + 2, y);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            TraziParametre();
        }

        void TraziParametre()
        {
            if (EpEnterKonsultPolje == null) return;
            EpEnterKonsultPoljeEventArgs a = new EpEnterKonsultPoljeEventArgs();
            EpEnterKonsultPolje(this, a);
            ParametriListe = a.ParametriZaPodizanjeBwsAzuForme;
        }

        void Postavi(int id, string s, string n)
        {
            postaviPodatak = true;
            podatak = new EpH_CustomPodatak { ID = id, Sifra = s, Naziv = n };
            sifra.Text = s;
            naziv.Text = n;
            postaviPodatak = false;
        }

        // Looks the typed code up; an unknown code leaves no record chosen.
        public void Potvrdi()
        {
            string s = sifra.Text.Trim();
            if (blokiran || (s == podatak.Sifra && podatak.ID != 0)) return;
            if (s == "" || (!pMozeNula && s == "0")) { Postavi(0, s, ""); return; }
            DataTable t = Pomoc.Tabela("sp_VratiNaziv", "@tabela", TabelaZaKonsult, "@sifra", s);
            if (t.Rows.Count > 0) Postavi(Convert.ToInt32(t.Rows[0]["Id"]), t.Rows[0]["Sifra"].ToString(), t.Rows[0]["Naziv"].ToString());
            else Postavi(0, s, "");
        }

        public void PrikaziListu()
        {
            if (blokiran) return;
            if (ParametriListe == null) TraziParametre();
            DataTable t = Pomoc.Tabela("sp_VratiNaziv", "@tabela", TabelaZaKonsult);
            using (Form f = new Form { Text = naslov.Text, StartPosition = FormStartPosition.CenterParent, Size = new Size(460, 420), Name = ImeFormeBws, MinimizeBox = false, MaximizeBox = false })
            {
                DataGridView g = new DataGridView
                {
                    Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, MultiSelect = false
                };
                g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) f.DialogResult = DialogResult.OK; };
                g.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; f.DialogResult = DialogResult.OK; } };
                g.DataBindingComplete += (s, e) => { if (g.Columns.Contains("Id")) g.Columns["Id"].Visible = false; };
                f.Controls.Add(g);
                if (f.ShowDialog(FindForm()) == DialogResult.OK && g.CurrentRow != null)
                {
                    DataRowView r = (DataRowView)g.CurrentRow.DataBoundItem;
                    Postavi(Convert.ToInt32(r["Id"]), r["Sifra"].ToString(), r["Naziv"].ToString());
                }
            }
        }
    }

    // List of a static table (dbo.st_<EpH_ID_TabeleSS_ZaDataSource>) to check items in; it drops down under its header line.
    public class EpH_CheckedListBoxMS : UserControl
    {
        readonly Label zaglavlje = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
        readonly CheckedListBox lista = new CheckedListBox { IntegralHeight = false, BorderStyle = BorderStyle.FixedSingle, Visible = false };
        bool napunjena, blokiran, menja;

        public EpH_CheckedListBoxMS()
        {
            Controls.Add(zaglavlje);
            lista.DisplayMember = "Naziv_Stavke";
            zaglavlje.Click += (s, e) => Otvori();
            lista.ItemCheck += (s, e) =>
            {
                if (menja) return;
                if (blokiran) { e.NewValue = e.CurrentValue; return; }
                if (EpH_OneRowSelection && e.NewValue == CheckState.Checked)
                {
                    menja = true;
                    for (int i = 0; i < lista.Items.Count; i++) if (i != e.Index) lista.SetItemChecked(i, false);
                    menja = false;
                }
                BeginInvoke((Action)(() => { Osvezi(); if (EpH_OneRowSelection && e.NewValue == CheckState.Checked) lista.Visible = false; }));
            };
            lista.Leave += (s, e) => lista.Visible = false;
        }

        public bool CheckOnClick { get { return lista.CheckOnClick; } set { lista.CheckOnClick = value; } }
        public object DATA_SOURCE { get; set; }
        public bool EpH_BlockInput { get { return blokiran; } set { blokiran = value; } }
        public int EpH_ID_TabeleSS_ZaDataSource { get; set; }
        public bool EpH_OneRowSelection { get; set; }
        public bool EpH_SamoKonfigurisane_SS { get; set; }
        public bool EpH_SelectAllVisible { get; set; }
        public int pIdLexemeZaSve { get; set; }
        public EpH_MultiSelectReturnValue RETURN_VALUE_TYPE { get; set; }
        public bool TreState { get; set; }
        public Control XAssociatedLabel { get; set; }
        public bool XCustomPaint { get; set; }

        // The checked item (the first one); Fk_stat_Stavke 0 when none is.
        public EpH_StaticnaStavka STATICNA_STAVKA
        {
            get
            {
                Napuni();
                foreach (object o in lista.CheckedItems) return (EpH_StaticnaStavka)o;
                return new EpH_StaticnaStavka();
            }
        }

        public void EpSelectAll(CheckState stanje)
        {
            Napuni();
            menja = true;
            for (int i = 0; i < lista.Items.Count; i++) lista.SetItemCheckState(i, stanje);
            menja = false;
            Osvezi();
        }

        void Napuni()
        {
            if (napunjena || DesignMode) return;
            napunjena = true;
            DataTable t = DATA_SOURCE as DataTable ?? Pomoc.Tabela("select id, sifra, naziv from dbo.st_" + EpH_ID_TabeleSS_ZaDataSource + " order by sifra");
            foreach (DataRow r in t.Rows)
                lista.Items.Add(new EpH_StaticnaStavka { Fk_stat_Stavke = Convert.ToInt32(r[0]), Sifra_Stavke = Convert.ToInt32(r[1]), Naziv_Stavke = r[2].ToString() });
            Osvezi();
        }

        void Osvezi()
        {
            string s = "";
            foreach (EpH_StaticnaStavka o in lista.CheckedItems) s += (s == "" ? "" : ", ") + o.Naziv_Stavke;
            zaglavlje.Text = s == "" ? "▾" : s;
        }

        // The list opens on the form, over the controls under the header.
        void Otvori()
        {
            Form f = FindForm();
            if (blokiran || !Enabled || f == null) return;
            Napuni();
            lista.Font = Font;
            lista.Parent = f;
            lista.Bounds = new Rectangle(f.PointToClient(PointToScreen(new Point(0, Height))), new Size(Width, Math.Min(160, lista.ItemHeight * Math.Max(1, lista.Items.Count) + 6)));
            lista.Visible = true;
            lista.BringToFront();
            lista.Focus();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) lista.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) lista.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Napuni();
        }
    }

    public delegate void EpH_SplitButtonToolStripMenuItemEventHandler(object sender, EpH_SplitButtonToolStripMenuItemEventArgs e);
    public delegate void EpH_ContextStripMenuItemClickEventHandler(object sender, EpH_ContextStripMenuItemClickEventArgs e);

    public class EpH_SplitButtonToolStripMenuItemEventArgs : EventArgs
    {
        public EpH_SplitButtonToolStripMenuItemEventArgs(ContextMenuStrip meni) { XContectMenu = meni; }
        public ContextMenuStrip XContectMenu { get; }
    }

    public class EpH_ContextStripMenuItemClickEventArgs : EventArgs
    {
        public EpH_ContextStripMenuItemClickEventArgs(EpH_ContextStripMenuItem stavka) { XMenuItem = stavka; }
        public EpH_ContextStripMenuItem XMenuItem { get; }
    }

    public class EpH_ContextStripMenuItem : ToolStripMenuItem
    {
        public EpH_ContextStripMenuItem(EpH_CustomPodatak podatak)
        {
            CUSTOM_PODATAK = podatak;
            Text = podatak == null ? "" : podatak.Naziv;
        }
        public EpH_CustomPodatak CUSTOM_PODATAK { get; }
    }

    // Button with an arrow part: the main part raises Click, the arrow opens a menu that the form fills (EpSplitButtonToolStripMenuItemAdd).
    public class EpH_SplitButton : Button
    {
        const int strelica = 18;
        readonly ContextMenuStrip meni = new ContextMenuStrip();
        bool naStrelici;

        public event EpH_SplitButtonToolStripMenuItemEventHandler EpSplitButtonToolStripMenuItemAdd;
        public event EpH_ContextStripMenuItemClickEventHandler EpContextStripMenuItemClick;

        public EpH_SplitButton() { }
        public EpH_SplitButton(IContainer container) { container?.Add(this); }

        public bool EpH_BlockInput { get; set; }
        public int pIdLexeme { get; set; }
        public string TextAlternative { get; set; } = "";
        public Image XButtonImage { get { return Image; } set { Image = value; } }
        public EpH_DropMenuStyle XDropMenuStyle { get; set; }
        public EpH_ControlState XEpH_ControlState { get; set; }
        public EpH_InputState XEpH_InputState { get; set; }
        public EpH_LocationOfImage XEpH_LocationOfImage { get; set; }
        public Image XLockedImage { get; set; }
        public bool XSingleLine { get; set; }
        public EpH_SplitButtonArrowLocation XSplitArrowLocation { get; set; }

        Rectangle Strelica
        {
            get { return XSplitArrowLocation == EpH_SplitButtonArrowLocation.Right ? new Rectangle(Width - strelica, 0, strelica, Height) : new Rectangle(0, 0, strelica, Height); }
        }

        // Fills the menu afresh from the form and shows it under the button.
        public void PrikaziMeni()
        {
            meni.Items.Clear();
            EpSplitButtonToolStripMenuItemAdd?.Invoke(this, new EpH_SplitButtonToolStripMenuItemEventArgs(meni));
            foreach (ToolStripItem i in meni.Items) i.Click += MeniKlik;
            if (meni.Items.Count > 0) meni.Show(this, new Point(0, Height));
        }

        void MeniKlik(object sender, EventArgs e)
        {
            EpH_ContextStripMenuItem s = sender as EpH_ContextStripMenuItem;
            if (s == null) return;
            meni.Close();
            EpContextStripMenuItemClick?.Invoke(this, new EpH_ContextStripMenuItemClickEventArgs(s));
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode) Text = Pomoc.Leksema(pIdLexeme, Text);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            naStrelici = Strelica.Contains(e.Location);
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (EpH_BlockInput) return;
            if (naStrelici) { naStrelici = false; PrikaziMeni(); return; }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = Strelica;
            int x = r.X + r.Width / 2, y = r.Y + r.Height / 2;
            using (SolidBrush b = new SolidBrush(ForeColor))
                e.Graphics.FillPolygon(b, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) });
            using (Pen p = new Pen(ForeColor))
                e.Graphics.DrawLine(p, XSplitArrowLocation == EpH_SplitButtonArrowLocation.Right ? r.X : r.Right, 4, XSplitArrowLocation == EpH_SplitButtonArrowLocation.Right ? r.X : r.Right, Height - 5);
        }
    }
}
