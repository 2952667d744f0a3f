// Stand-in for the maker's data-entry controls (epKontroleNew): text box, check box, picture, labels, panels, locate box, status strip, grids and grid columns.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BibliotekaKlasa;

namespace epKontroleNew.Eventi
{
    // A control whose value goes into parameter pKojiSamRedniBrojIUParametra of its insert/update command when the frame saves.
    public interface IEpVezanaKontrola
    {
        bool IsBindable { get; }
        SqlCommand pKojaInsKomanda { get; }
        SqlCommand pKojaUpdKomanda { get; }
        int pKojiSamRedniBrojIUParametra { get; }
        bool EpH_BlockInput { get; set; }
        object EpVrednostParametra { get; }
        bool EpVezanaZaTabelu(string tabela);
    }
}

namespace epKontroleNew
{
    using Eventi;

    static class Pomoc
    {
        public static string Leksema(int id, string inace)
        {
            if (id <= 0) return inace;
            string s = BazneKlase.BazneFunkcije.bfMojCaption(id.ToString());
            return string.IsNullOrEmpty(s) ? inace : s;
        }

        // Whether one of the control's bindings (or of its children's) reads table tabela.
        public static bool VezanaZa(Control c, string tabela)
        {
            foreach (Binding b in c.DataBindings)
                if (string.Equals(b.BindingMemberInfo.BindingPath, tabela, StringComparison.OrdinalIgnoreCase)) return true;
            foreach (Control d in c.Controls) if (VezanaZa(d, tabela)) return true;
            return false;
        }

        public static DataTable Tabela(string procedura, params object[] imeVrednost)
        {
            DataTable t = new DataTable();
            using (SqlConnection c = new SqlConnection(BazneKlase.Setuj.pConnectionString))
            using (SqlCommand cmd = new SqlCommand(procedura, c))
            {
                cmd.CommandType = procedura.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure;
                for (int i = 0; i + 1 < imeVrednost.Length; i += 2) cmd.Parameters.AddWithValue((string)imeVrednost[i], imeVrednost[i + 1] ?? DBNull.Value);
                new SqlDataAdapter(cmd).Fill(t);
            }
            return t;
        }
    }

    public delegate void EpTextBoxGlobalValidatingEventHandler(object sender, EpTextBoxGlobalValidatingEventArgs e);

    public class EpTextBoxGlobalValidatingEventArgs : CancelEventArgs
    {
        public EpTextBoxGlobalValidatingEventArgs(object vrednost) { XObjectValue = vrednost; }
        public object XObjectValue { get; }
    }

    public class EpH_TextBoxGlobal : TextBox, IEpVezanaKontrola
    {
        bool blokiran;

        public bool AllowNegativeValue { get; set; }
        public bool AllowSpaceInput { get; set; } = true;
        public bool AllowZeroValue { get; set; }
        public CharacterCasing CharCasing { get { return CharacterCasing; } set { CharacterCasing = value; } }
        public bool MultiLine { get { return Multiline; } set { Multiline = value; } }
        public int ID_Language { get; set; }
        public int ID_Language_LCID { get; set; }
        public bool IsBindable { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public int NumberOfDecimalPlaces { get; set; }
        public int NumberOfDigits { get; set; }
        public object NumericValue { get { return XObjectValue; } set { SetObjectValue(value); } }
        public object OldValue { get; set; }
        public SqlCommand pKojaInsKomanda { get; set; }
        public SqlCommand pKojaUpdKomanda { get; set; }
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public bool pKoristimProveruPerioda { get; set; }
        public bool pZakObrPer { get; set; }
        public bool Required { get; set; }
        public bool SpecialCodeANInputFormat { get; set; }
        public Control XAssociatedLabel { get; set; }
        public Color XBlockedBackColor { get; set; } = Color.FromArgb(238, 238, 238);
        public EpDataTypes XEpDataType { get; set; }
        public EpH_ControlState XEpH_ControlState { get; set; }
        public string XTabelaSifraMax { get; set; } = "";

        public event EpTextBoxGlobalValidatingEventHandler EpValidating;

        public bool EpH_BlockInput
        {
            get { return blokiran; }
            set { blokiran = value; ReadOnly = value; BackColor = value ? XBlockedBackColor : SystemColors.Window; }
        }

        bool Broj { get { return XEpDataType == EpDataTypes.Integer || XEpDataType == EpDataTypes.Decimal; } }

        // The typed value: a number for numeric boxes (0 when empty), the text otherwise.
        public object XObjectValue
        {
            get
            {
                string s = Text.Trim();
                if (XEpDataType == EpDataTypes.Integer) { int i; return int.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out i) ? i : 0; }
                if (XEpDataType == EpDataTypes.Decimal) { decimal d; return decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : 0m; }
                return Text;
            }
        }

        public object EpVrednostParametra { get { return Broj && Text.Trim() == "" ? DBNull.Value : XObjectValue; } }

        public bool EpVezanaZaTabelu(string tabela) { return Pomoc.VezanaZa(this, tabela); }

        public void SetObjectValue(object vrednost)
        {
            Text = vrednost == null || vrednost == DBNull.Value ? "" : Convert.ToString(vrednost, CultureInfo.CurrentCulture);
        }

        // A code free in table XTabelaSifraMax: sifra itself when free, else the next free one; for 0 the one after the highest.
        public int VratiSifraMax(int sifra)
        {
            DataTable t = Pomoc.Tabela("sp_VratiSifraMax", "@tabela", XTabelaSifraMax, "@sifra", sifra, "@sifra_preduzeca", Albeno.Init.AktivnoPreduzece.Sifra);
            return t.Rows.Count > 0 && t.Rows[0][0] != DBNull.Value ? Convert.ToInt32(t.Rows[0][0]) : sifra;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char z = e.KeyChar;
            if (!char.IsControl(z))
            {
                if (z == ' ' && !AllowSpaceInput) e.Handled = true;
                if (Broj && !char.IsDigit(z) && !(z == '-' && AllowNegativeValue && SelectionStart == 0)
                    && !(XEpDataType == EpDataTypes.Decimal && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(z) >= 0)) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (ReadOnly || e.Cancel) return;
            if (Broj && Text.Trim() != "")
            {
                decimal v = Convert.ToDecimal(XObjectValue);
                if ((MaxValue != 0 && v > MaxValue) || (MinValue != 0 && v < MinValue)) { e.Cancel = true; return; }
            }
            if (EpValidating == null) return;
            EpTextBoxGlobalValidatingEventArgs a = new EpTextBoxGlobalValidatingEventArgs(XObjectValue);
            EpValidating(this, a);
            e.Cancel = a.Cancel;
        }
    }

    public class EpH_CheckBox : CheckBox, IEpVezanaKontrola
    {
        Color obicna = Color.Transparent;

        public EpH_CheckBox()
        {
            // An empty cell (a new record) shows unchecked.
            DataBindings.CollectionChanged += (s, e) =>
            {
                Binding b = e.Element as Binding;
                if (b != null && b.PropertyName == "Checked" && b.NullValue == null) b.NullValue = false;
            };
        }

        public Color EpCheckColor { get; set; } = Color.Orange;
        public bool EpH_BlockInput { get { return !AutoCheck; } set { AutoCheck = !value; } }
        public int EpIndex { get; set; }
        public int EpLex { get; set; }
        public string EpText { get { return Text; } set { Text = value; } }
        public bool IsBindable { get; set; }
        public bool KoristimpZakljucajNas { get; set; }
        public SqlCommand pKojaInsKomanda { get; set; }
        public SqlCommand pKojaUpdKomanda { get; set; }
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public object EpVrednostParametra { get { return Checked; } }
        public bool EpVezanaZaTabelu(string tabela) { return Pomoc.VezanaZa(this, tabela); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            obicna = BackColor;
            if (!DesignMode) Text = Pomoc.Leksema(EpLex, Text);
            OnCheckedChanged(EventArgs.Empty);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Appearance == Appearance.Button) BackColor = Checked ? EpCheckColor : obicna;
            base.OnCheckedChanged(e);
        }
    }

    public class EpH_Label : Label
    {
        public bool EpH_BlockInput { get; set; }
        public bool EpH_IsValueRequired { get; set; }
        public object EpH_Value { get; set; }
        public int pIdLexeme { get; set; }
        public double RotationAngle { get; set; }
        public EpH_TextPaintDirection TextDirection { get; set; }
        public EpH_TextPaintOrientation TextOrientation { get; set; }
        public bool XCustomPaint { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode) Text = Pomoc.Leksema(pIdLexeme, Text);
        }
    }

    // A picture the user picks from a file (double click); bound to a varbinary column.
    public class EpH_ImageControl : PictureBox, IEpVezanaKontrola
    {
        static readonly Image prazna = new Bitmap(1, 1);
        bool blokiran;

        public EpH_ImageControl()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            DataBindings.CollectionChanged += (s, e) =>
            {
                Binding b = e.Element as Binding;
                if (b == null || b.PropertyName != "XImage") return;
                b.NullValue = prazna;
                b.Format += (o, a) => a.Value = a.Value is byte[] ? IzBajtova((byte[])a.Value) : a.Value as Image ?? prazna;
                b.Parse += (o, a) => a.Value = a.Value is Image && a.Value != prazna ? (object)((Image)a.Value).EpH_ImageToByteArray() : DBNull.Value;
            };
        }

        static Image IzBajtova(byte[] b)
        {
            if (b.Length == 0) return prazna;
            try { return new Bitmap(new MemoryStream(b)); } catch (ArgumentException) { return prazna; }
        }

        public Image XImage { get { return Image; } set { Image = value == prazna ? null : value; } }
        public bool EpH_BlockInput { get { return blokiran; } set { blokiran = value; BackColor = value ? Color.FromArgb(238, 238, 238) : Color.White; } }
        public bool IsBindable { get; set; }
        public SqlCommand pKojaInsKomanda { get; set; }
        public SqlCommand pKojaUpdKomanda { get; set; }
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public bool ProveriPreSacuvaj { get; set; }
        public Control XAssociatedLabel { get; set; }
        public EpH_ControlState XEpH_ControlState { get; set; }
        public EpH_InputState XEpH_InputState { get; set; }
        public EpH_LocationOfImage XEpH_LocationOfImage
        {
            get { return SizeMode == PictureBoxSizeMode.Zoom ? EpH_LocationOfImage.Center : EpH_LocationOfImage.Left; }
            set { SizeMode = value == EpH_LocationOfImage.Center ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal; }
        }
        public object EpVrednostParametra { get { return XImage == null ? (object)DBNull.Value : XImage.EpH_ImageToByteArray(); } }
        public bool EpVezanaZaTabelu(string tabela) { return Pomoc.VezanaZa(this, tabela); }

        public void IzaberiSliku()
        {
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Slike|*.png;*.jpg;*.jpeg;*.bmp;*.gif|Sve|*.*" })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) XImage = new Bitmap(new MemoryStream(File.ReadAllBytes(d.FileName)));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!blokiran && Enabled) IzaberiSliku();
        }
    }

    public class EpH_Panel : Panel
    {
        public bool EpH_BlockInput { get; set; }
        public bool EpH_CustomPaintLight { get; set; }
        public bool EpH_IsValueRequired { get; set; }
        public object EpH_Value { get; set; }
        public bool XCustomPaint { get; set; }
    }

    // Panel with a header band of EpHeaderHeight pixels showing its text (caption pIdLexeme unless set).
    public class EpH_PanelPodlogaLite : EpH_Panel
    {
        BazneKontroleNew.BackColorLabelePodloga boja;

        public EpH_PanelPodlogaLite() { DoubleBuffered = true; ResizeRedraw = true; }

        public BazneKontroleNew.BackColorLabelePodloga BojaPodloge
        {
            get { return boja; }
            set { boja = value; BackColor = BazneKontroleNew.Boje.Od(value); }
        }
        public int EpHeaderHeight { get; set; }
        public int pIdLexeme { get; set; }

        public void SetHeaderText(string tekst) { Text = tekst; Invalidate(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode) Text = Pomoc.Leksema(pIdLexeme, Text);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (EpHeaderHeight <= 0) return;
            Rectangle r = new Rectangle(0, 0, Width, EpHeaderHeight);
            using (SolidBrush b = new SolidBrush(Color.FromArgb(84, 92, 102))) e.Graphics.FillRectangle(b, r);
            r.Inflate(-6, 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Color.White, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    // Locate box: as the user types, the first row of XDATAGRIDVIEW whose ColumnForLocate begins with the text becomes current.
    public class EpH_LocirajLite : EpH_Panel
    {
        readonly Label naslov = new Label { Dock = DockStyle.Left, AutoSize = false, Width = 150, TextAlign = ContentAlignment.MiddleLeft };
        readonly TextBox tekst = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };

        public EpH_LocirajLite()
        {
            Controls.Add(tekst);
            Controls.Add(naslov);
            tekst.TextChanged += (s, e) => Lociraj();
        }

        public DataGridView XDATAGRIDVIEW { get; set; }
        public string ColumnForLocate { get; set; } = "";
        public int XIdLex { get; set; }
        public bool DrawBorder { get; set; }

        public void SetHeaderText(string s)
        {
            naslov.Text = s;
            naslov.Width = Math.Max(150, TextRenderer.MeasureText(s, naslov.Font).Width + 8);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (naslov.Text == "" && !DesignMode) naslov.Text = Pomoc.Leksema(XIdLex, "");
        }

        void Lociraj()
        {
            if (XDATAGRIDVIEW == null || tekst.Text == "" || !XDATAGRIDVIEW.Enabled) return;
            XDATAGRIDVIEW.EpH_Lociraj(tekst.Text, ColumnForLocate, true);
        }
    }

    public class EpH_ToolStripUserDetails : StatusStrip
    {
        public EpH_ToolStripUserDetails() { SizingGrip = false; }
    }

    // Status panel: a plain text, or a value put into the caption template idLex ('#' marks the place).
    public class EpH_TextPanel : ToolStripStatusLabel
    {
        public ContentAlignment XAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public EpDataTypes XEpDataType { get; set; }
        public bool XFillBackground { get; set; }
        public int XIdLex { get; set; }
        public object XValue { get; set; }

        public void SetPanelText(string tekst) { XValue = tekst; Text = tekst; }

        public void SetPanelText(int idLex, string vrednost)
        {
            XIdLex = idLex;
            XValue = vrednost;
            string sablon = Pomoc.Leksema(idLex, "#");
            Text = sablon.Contains("#") ? sablon.Replace("#", vrednost) : sablon + " " + vrednost;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (XFillBackground && Text != "")
                using (SolidBrush b = new SolidBrush(Color.FromArgb(232, 235, 238))) e.Graphics.FillRectangle(b, new Rectangle(Point.Empty, Size));
            base.OnPaint(e);
        }
    }

    public class EpDataGridView : DataGridView
    {
        public EpDataGridView() { DoubleBuffered = true; }
        public bool XCustomPaint { get; set; }

        // The top-left shown cell: first shown row, first visible column in display order.
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                DataGridViewCell c = base.FirstDisplayedCell;
                // Unlike DataGridView, which gives null when no cell is on screen, this stub falls
                // back to the first visible row and the first visible column in display order, and
                // gives null only when either is missing.
                if (c != null) return c;
                int r = FirstDisplayedScrollingRowIndex >= 0 ? FirstDisplayedScrollingRowIndex : Rows.GetFirstRow(DataGridViewElementStates.Visible);
                DataGridViewColumn k = null;
                foreach (DataGridViewColumn x in Columns) if (x.Visible && (k == null || x.DisplayIndex < k.DisplayIndex)) k = x;
                return r < 0 || r >= Rows.Count || k == null ? null : Rows[r].Cells[k.Index];
            }
            set { base.FirstDisplayedCell = value; }
        }
    }

    // The frame's hidden grid: it holds a list (DataSource, DataMember) and its current record, shared through the form's
    // binding context with every control bound to that list; the records themselves are shown by the form's DataGridView.
    public class epGridNew : DataGrid
    {
        object izvor;
        string clan = "";

        public bool CustomDataSource { get; set; }
        /// <summary>
        /// DataSource and DataMember hide DataGrid's own, so the base DataGrid never receives a
        /// data source and draws no rows, unlike a bound WinForms DataGrid.
        /// </summary>
        public new object DataSource { get { return izvor; } set { izvor = value; } }
        public new string DataMember { get { return clan; } set { clan = value ?? ""; } }

        /// <summary>
        /// Unlike DataGrid.SetDataBinding, which binds the grid and shows the list, this only
        /// stores the pair; the current record is then read through the binding context.
        /// </summary>
        public new void SetDataBinding(object dataSource, string dataMember)
        {
            izvor = dataSource;
            clan = dataMember ?? "";
        }

        CurrencyManager Menadzer
        {
            get { return izvor == null || BindingContext == null ? null : BindingContext[izvor, clan] as CurrencyManager; }
        }

        // The current record: the currency manager's position.
        public new int CurrentRowIndex
        {
            get { CurrencyManager cm = Menadzer; return cm == null ? -1 : cm.Position; }
            set { CurrencyManager cm = Menadzer; if (cm != null && value >= 0 && value < cm.Count) cm.Position = value; }
        }

        /// <summary>
        /// Unlike DataGrid.Select(int), which only highlights a row, this moves the current record;
        /// an index outside 0..Count-1 is ignored.
        /// </summary>
        public new void Select(int red) { CurrentRowIndex = red; }
    }

    public class EpDGV_TextBoxColumn : DataGridViewTextBoxColumn
    {
        public EpDGV_TextBoxColumn(string naslov, int sirina, bool popuni, string polje)
        {
            Name = polje;
            DataPropertyName = polje;
            HeaderText = naslov;
            Width = sirina;
            SortMode = DataGridViewColumnSortMode.NotSortable;
            if (popuni) AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }

    public class EpDGV_CheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public EpDGV_CheckBoxColumn(string naslov, int sirina, string polje)
        {
            Name = polje;
            DataPropertyName = polje;
            HeaderText = naslov;
            Width = sirina;
        }
    }

    public class EpDGV_ImageColumn : DataGridViewImageColumn
    {
        public EpDGV_ImageColumn(string naslov, int sirina, string polje)
        {
            Name = polje;
            DataPropertyName = polje;
            HeaderText = naslov;
            Width = sirina;
            ImageLayout = DataGridViewImageCellLayout.Zoom;
            DefaultCellStyle.NullValue = null;
        }
    }
}
