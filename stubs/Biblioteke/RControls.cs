// Stands in for the maker's RControls input controls: WConsult lookup, WPeriod, WComboBox, WEditBox, WCheckBox.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RControls.UI.Controls
{
    public enum EditStyle { DropDownList, ItemList }

    public enum WEditBox_Mask { None, DateMask }

    public class WEditBox : TextBox, ISupportInitialize
    {
        static readonly string[] FormatiDatuma = { "dd.MM.yyyy", "d.M.yyyy", "d.M.yy", "ddMMyyyy", "ddMMyy", "yyyy-MM-dd" };
        string poslednjiDatum;

        public WEditBox_Mask Mask { get; set; }
        public decimal DecMaxValue { get; set; } = decimal.MaxValue;
        public decimal DecMinValue { get; set; } = decimal.MinValue;
        // Enter leaves the box (moves to the next control).
        public bool IzlazEnter { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public static bool ProbajDatum(string tekst, out DateTime datum)
        {
            tekst = (tekst ?? "").Trim().TrimEnd('.');
            return DateTime.TryParseExact(tekst, FormatiDatuma, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum)
                || DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out datum);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IzlazEnter && e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Parent?.SelectNextControl(this, true, true, true, true);
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Mask == WEditBox_Mask.DateMask && ProbajDatum(Text, out DateTime d)) poslednjiDatum = d.ToString("dd.MM.yyyy");
            base.OnTextChanged(e);
        }

        // A date box keeps dd.MM.yyyy: a readable date is rewritten in that form, anything else goes back to the last good date.
        protected override void OnValidating(CancelEventArgs e)
        {
            if (Mask == WEditBox_Mask.DateMask)
            {
                if (ProbajDatum(Text, out DateTime d)) Text = poslednjiDatum = d.ToString("dd.MM.yyyy");
                else if (poslednjiDatum != null) Text = poslednjiDatum;
            }
            base.OnValidating(e);
        }
    }

    public class WComboBox : ComboBox, ISupportInitialize
    {
        EditStyle editStyle;

        public WComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; }

        public EditStyle EditStyle
        {
            get { return editStyle; }
            set { editStyle = value; DropDownStyle = ComboBoxStyle.DropDownList; }
        }
        public int ButtonWidth { get; set; } = 18;
        public int VisibleItems
        {
            get { return MaxDropDownItems; }
            set { MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace RControls.UI.Controls.WCheckBox
{
    public class WCheckBox : CheckBox { }
}

namespace RControls.UI.Controls.WPeriod
{
    public class WPeriod : UserControl
    {
        public RControls.UI.Controls.WEditBox wEditBox1, wEditBox2;
        Label labPeriod, labCrta;

        public WPeriod()
        {
            labPeriod = new Label { Location = new Point(0, 3), Size = new Size(70, 17), TextAlign = ContentAlignment.MiddleRight };
            wEditBox1 = new RControls.UI.Controls.WEditBox { Mask = RControls.UI.Controls.WEditBox_Mask.DateMask, Location = new Point(74, 2), Size = new Size(90, 18), TextAlign = HorizontalAlignment.Center };
            labCrta = new Label { Text = "-", Location = new Point(166, 3), Size = new Size(12, 17), TextAlign = ContentAlignment.MiddleCenter };
            wEditBox2 = new RControls.UI.Controls.WEditBox { Mask = RControls.UI.Controls.WEditBox_Mask.DateMask, Location = new Point(180, 2), Size = new Size(90, 18), TextAlign = HorizontalAlignment.Center };
            Controls.AddRange(new Control[] { labPeriod, wEditBox1, labCrta, wEditBox2 });
            Size = new Size(299, 23);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode) labPeriod.Text = BazneKlase.BazneFunkcije.bfMojCaption("280") + ":";
        }

        public string DateFrom { get { return wEditBox1.Text; } set { wEditBox1.Text = value; } }
        public string DateUntil { get { return wEditBox2.Text; } set { wEditBox2.Text = value; } }
        // Dates without time; the procedures take whole days.
        public DateTime DatumOd { get { return Datum(wEditBox1.Text); } }
        public DateTime DatumDo { get { return Datum(wEditBox2.Text); } }
        public int MaxBrojGodine { get; set; }
        public int MinBrojGodine { get; set; }
        public bool Required { get; set; }

        static DateTime Datum(string tekst)
        {
            return RControls.UI.Controls.WEditBox.ProbajDatum(tekst, out DateTime d) ? d.Date : DateTime.MinValue;
        }
    }
}

namespace RControls.UI.Controls.WConsult
{
    public class WConsultEventArgs : EventArgs { }

    // Lookup of a code in a table through its SPGetData procedure (main database): code box, name box, list button, "all" box.
    public class WConsult : UserControl
    {
        public delegate void PoslePopunjavanjaPodatakaDelegat(object source, WConsultEventArgs ea);
        public delegate void PreIzvrsenjaDugmetaListaClickedEventHandler(object source, CancelEventArgs ea);
        public event PoslePopunjavanjaPodatakaDelegat PoslePopunjavanjaPodataka;
        public event PreIzvrsenjaDugmetaListaClickedEventHandler PreListClicked;

        public Label wLabel1;
        public RControls.UI.Controls.WEditBox wEditBox1, wEditBox2;
        public RControls.UI.Controls.WCheckBox.WCheckBox wCheckBox1;
        public Button wButton1;
        Panel panel;
        string textId = "", poslednjaSifra = "";
        int sirinaSifre = 80;

        public WConsult()
        {
            panel = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            wLabel1 = new Label { Location = new Point(0, 4), Size = new Size(95, 18), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
            wEditBox1 = new RControls.UI.Controls.WEditBox { Location = new Point(96, 3), Size = new Size(sirinaSifre, 20) };
            wButton1 = new Button { Text = "...", Size = new Size(22, 20), Padding = Padding.Empty, Font = new Font("Tahoma", 6.5F), TabStop = false };
            wEditBox2 = new RControls.UI.Controls.WEditBox { ReadOnly = true, TabStop = false, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            wCheckBox1 = new RControls.UI.Controls.WCheckBox.WCheckBox { Size = new Size(16, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right, Checked = true };
            panel.Controls.AddRange(new Control[] { wLabel1, wEditBox1, wButton1, wEditBox2, wCheckBox1 });
            Controls.Add(panel);
            Size = new Size(351, 27);
            Rasporedi();
            OmoguciUnos();
            wEditBox1.Validated += (s, e) => { if (RadimValidaciju) Popuni(); };
            wButton1.Click += (s, e) => Lista();
            wCheckBox1.CheckedChanged += (s, e) => OmoguciUnos();
        }

        public string pIdSloga { get; set; } = "0";
        public string BwsForm { get; set; } = "";
        public string GroupID { get; set; } = "";
        public string ParameterID { get; set; } = "";
        public string Table { get; set; } = "";
        public string SPGetData { get; set; } = "sp_VratiNaziv";
        public string ParametarStaticnaStavka1 { get; set; } = "";
        public bool FormaPartneraCitaKonfiguraciju { get; set; }
        public bool Required { get; set; }
        public bool RadimValidaciju { get; set; } = true;
        // Code "0" stands for no record.
        public string Sifra { get { return wEditBox1.Text; } set { wEditBox1.Text = value == "0" ? "" : value; } }
        public string Naziv { get { return wEditBox2.Text; } set { wEditBox2.Text = value; } }
        public int SirinaPoljaSifre { get { return sirinaSifre; } set { sirinaSifre = value; Rasporedi(); } }

        public string TextID
        {
            get { return textId; }
            set { textId = value; wLabel1.Text = BazneKlase.BazneFunkcije.bfMojCaption(value); }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Rasporedi(); }

        void Rasporedi()
        {
            if (wButton1 == null) return;
            wEditBox1.Width = sirinaSifre;
            wButton1.Location = new Point(wEditBox1.Right + 1, 3);
            wCheckBox1.Location = new Point(Width - 18, 3);
            wEditBox2.Location = new Point(wButton1.Right + 2, 3);
            wEditBox2.Width = Math.Max(20, wCheckBox1.Left - wEditBox2.Left - 2);
        }

        // "All" checked: no single record, so the boxes are cleared and locked.
        void OmoguciUnos()
        {
            bool sve = wCheckBox1.Checked;
            wEditBox1.Enabled = wButton1.Enabled = !sve;
            if (sve)
            {
                wEditBox1.Text = wEditBox2.Text = poslednjaSifra = "";
                pIdSloga = "0";
            }
        }

        DataTable Citaj(object sifra)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(BazneKlase.Setuj.pConnectionString))
            using (var da = new SqlDataAdapter(SPGetData, cn))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@Tabela", SqlDbType.NVarChar).Value = Table;
                da.SelectCommand.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = sifra;
                da.SelectCommand.Parameters.Add("@Grupa", SqlDbType.NVarChar).Value = GroupID ?? "";
                da.SelectCommand.Parameters.Add("@Parametar4", SqlDbType.NVarChar).Value = sifra == DBNull.Value ? (BazneKlase.Setuj.pParametar4 ?? "") : "";
                da.Fill(dt);
            }
            return dt;
        }

        // Looks the typed code up and fills name and record id (cleared when not found).
        void Popuni()
        {
            string sifra = wEditBox1.Text.Trim();
            if (sifra == poslednjaSifra) return;
            DataTable dt = null;
            if (sifra.Length > 0)
            {
                try { dt = Citaj(sifra); }
                catch (Exception ex) { Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(ex.Message); }
            }
            if (dt != null && dt.Rows.Count > 0) Postavi(dt.Rows[0]);
            else
            {
                wEditBox2.Text = "";
                pIdSloga = "0";
                poslednjaSifra = sifra;
                PoslePopunjavanjaPodataka?.Invoke(this, new WConsultEventArgs());
            }
        }

        void Postavi(DataRow r)
        {
            wEditBox1.Text = poslednjaSifra = Convert.ToString(r["Sifra"]);
            wEditBox2.Text = Convert.ToString(r["Naziv"]);
            pIdSloga = Convert.ToString(r["Id"]);
            PoslePopunjavanjaPodataka?.Invoke(this, new WConsultEventArgs());
        }

        void Lista()
        {
            var ce = new CancelEventArgs();
            PreListClicked?.Invoke(this, ce);
            if (ce.Cancel) return;
            DataTable dt;
            try { dt = Citaj(DBNull.Value); }
            catch (Exception ex) { Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(ex.Message); return; }
            using (var f = new WConsultLista(wLabel1.Text, dt))
            {
                if (f.ShowDialog(FindForm()) == DialogResult.OK && f.Izabran != null) Postavi(f.Izabran);
            }
        }
    }

    // The list to pick a record from.
    public class WConsultLista : Form
    {
        public DataGridView Grid;
        public DataRow Izabran;

        public WConsultLista(string naslov, DataTable dt)
        {
            Text = naslov;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(420, 400);
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White, DataSource = dt
            };
            Grid.DataBindingComplete += (s, e) =>
            {
                Grid.Columns["Id"].Visible = false;
                Grid.Columns["Sifra"].Width = 80;
                Grid.Columns["Naziv"].Width = Grid.ClientSize.Width - 100;
            };
            Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Izaberi(); };
            Grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Izaberi(); } };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 28 };
            ok.Click += (s, e) => Izaberi();
            Controls.Add(Grid);
            Controls.Add(ok);
        }

        void Izaberi()
        {
            if (Grid.CurrentRow == null) return;
            Izabran = ((DataRowView)Grid.CurrentRow.DataBoundItem).Row;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; return true; }
            return base.ProcessDialogKey(keyData);
        }
    }
}
