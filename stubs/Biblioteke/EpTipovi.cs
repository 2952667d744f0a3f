// Stand-in for the maker's class library types of the data-entry frame: BibliotekaKlasa enums and small types, EpH_Layout, panel colours (BazneKontroleNew) and the tab control (Europos.Controls).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    public enum EpDataTypes { String, Integer, Decimal, DateTime, Boolean }
    public enum EpH_ControlState { Normal, Locked }
    public enum EpH_InputState { Normal, Required }
    public enum EpH_LocationOfImage { Left, Center, Right }
    public enum EpH_DropMenuStyle { Default }
    public enum EpH_SplitButtonArrowLocation { Right, Left }
    public enum EpH_TextPaintDirection { LeftToRight, RightToLeft }
    public enum EpH_TextPaintOrientation { Horizontal, Vertical }
    public enum EpH_MultiSelectReturnValue { StaticnaStavka, Id }

    // One record picked in a control or carried by a menu item.
    public class EpH_CustomPodatak
    {
        public int ID { get; set; }
        public string Sifra { get; set; } = "";
        public string Naziv { get; set; } = "";
        public string DodatniPodatak1 { get; set; } = "";
    }

    // One item of a static table (dbo.st_<n>); Fk_stat_Stavke 0 = nothing chosen.
    public class EpH_StaticnaStavka
    {
        public int Fk_stat_Stavke { get; set; }
        public int Sifra_Stavke { get; set; }
        public string Naziv_Stavke { get; set; } = "";
    }

    // Header rows of a grid whose header is painted in several rows.
    public class EpH_DGV_MultiHeaderList : List<string>
    {
        public EpH_DGV_MultiHeaderList(int brojRedova) { EpH_DGV_HeaderRowsCount = Math.Max(1, brojRedova); }
        public int EpH_DGV_HeaderRowsCount { get; }
    }

    // Keeps the user's column widths and order of a form's grids: read when the grid is set, written when the form closes.
    public class EpH_Layout : Component, ISupportInitialize
    {
        readonly Dictionary<int, DataGridView> gridovi = new Dictionary<int, DataGridView>();
        Form owner;

        public Form XOwner
        {
            get { return owner; }
            set
            {
                if (owner != null) owner.FormClosed -= Sacuvaj;
                owner = value;
                if (owner != null) owner.FormClosed += Sacuvaj;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        string Fajl(int broj)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "POS", "layout");
            return Path.Combine(dir, (owner == null ? "forma" : owner.Name) + "_" + broj + ".txt");
        }

        public void EpH_SetDGVColumns(DataGridView dgv, int broj)
        {
            gridovi[broj] = dgv;
            string f = Fajl(broj);
            if (!File.Exists(f)) return;
            foreach (string red in File.ReadAllLines(f))
            {
                string[] d = red.Split(';');
                int sirina, mesto;
                if (d.Length != 3 || !dgv.Columns.Contains(d[0]) || !int.TryParse(d[1], out sirina) || !int.TryParse(d[2], out mesto)) continue;
                DataGridViewColumn k = dgv.Columns[d[0]];
                if (k.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) k.Width = Math.Max(k.MinimumWidth, sirina);
                if (mesto >= 0 && mesto < dgv.Columns.Count) k.DisplayIndex = mesto;
            }
        }

        void Sacuvaj(object sender, FormClosedEventArgs e)
        {
            try
            {
                foreach (KeyValuePair<int, DataGridView> g in gridovi)
                {
                    List<string> redovi = new List<string>();
                    foreach (DataGridViewColumn k in g.Value.Columns) redovi.Add(k.Name + ";" + k.Width + ";" + k.DisplayIndex);
                    Directory.CreateDirectory(Path.GetDirectoryName(Fajl(g.Key)));
                    File.WriteAllLines(Fajl(g.Key), redovi);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}

namespace BazneKontroleNew
{
    public enum BackColorLabelePodloga { SivaTamna, SivaSvetla, Bela }

    public static class Boje
    {
        public static Color Od(BackColorLabelePodloga b)
        {
            switch (b)
            {
                case BackColorLabelePodloga.SivaTamna: return Color.FromArgb(214, 219, 224);
                case BackColorLabelePodloga.SivaSvetla: return Color.FromArgb(241, 242, 243);
                default: return Color.White;
            }
        }
    }
}

namespace Europos.Controls
{
    public delegate void EpTabControlEventHandler(object sender, EpTabControlEventArgs e);

    public class EpTabControlEventArgs : EventArgs
    {
        public EpTabControlEventArgs(int tab) { EpSelectedTab = tab; }
        public int EpSelectedTab { get; }
    }

    // Tab control that can be locked on one page while a record is edited: setting EpLockTag selects that page
    // (the Selecting handlers may refuse) and locks the control on the page it is on; EpLockCancel releases it.
    public class EpTabControl : TabControl
    {
        int lockTag;
        int zakljucanNa = -1;

        public event EpTabControlEventHandler EpSelectedIndexChanged;

        public bool XCustomPaint { get; set; }
        public bool EpIsLocked { get { return zakljucanNa >= 0; } }

        public int EpLockTag
        {
            get { return lockTag; }
            set
            {
                lockTag = value;
                if (!IsHandleCreated || value < 0 || value >= TabCount) return;
                zakljucanNa = -1;
                SelectedIndex = value;
                zakljucanNa = SelectedIndex;
                Invalidate();
            }
        }

        public void EpLock() { zakljucanNa = SelectedIndex; Invalidate(); }
        public void EpLockCancel() { zakljucanNa = -1; Invalidate(); }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (EpIsLocked && e.TabPageIndex != zakljucanNa) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EpSelectedIndexChanged?.Invoke(this, new EpTabControlEventArgs(SelectedIndex));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool izabran = e.Index == SelectedIndex;
            Color pozadina = izabran ? Color.FromArgb(249, 225, 155) : Color.FromArgb(214, 219, 224);
            if (EpIsLocked && e.Index != zakljucanNa) pozadina = Color.FromArgb(235, 235, 235);
            using (SolidBrush b = new SolidBrush(pozadina)) e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds,
                EpIsLocked && e.Index != zakljucanNa ? Color.Gray : Color.FromArgb(59, 59, 59),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }
    }
}
