// Stand-in for the maker's extension methods used by the data-entry forms: value conversions (AspTo*) and grid/string/image helpers (EpH_*).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Europos.Forme
{
    public static class AspKonverzije
    {
        public static long AspToInt64(this object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            if (o is bool) return (bool)o ? 1 : 0;
            if (o is IConvertible && !(o is string)) try { return Convert.ToInt64(o, CultureInfo.InvariantCulture); } catch (OverflowException) { return 0; }
            long broj;
            return long.TryParse(o.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out broj) ? broj : 0;
        }

        public static int AspToInt32(this object o)
        {
            long broj = o.AspToInt64();
            return broj > int.MaxValue || broj < int.MinValue ? 0 : (int)broj;
        }

        // A date, or the text of one in the current or the invariant culture; DateTime.MinValue otherwise.
        public static DateTime AspToDateTime(this object o)
        {
            if (o is DateTime) return (DateTime)o;
            if (o == null || o == DBNull.Value) return DateTime.MinValue;
            string s = o.ToString().Trim();
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.MinValue;
        }
    }
}

namespace BibliotekaKlasa
{
    public static class EpH_Ekstenzije
    {
        public static bool EpH_IsNullOrWhiteSpace(this string s) { return string.IsNullOrWhiteSpace(s); }

        public static string EpH_ToStringReplaceChar(this string s, string sta, string cime) { return (s ?? "").Replace(sta, cime ?? ""); }

        // The picture as PNG bytes; no bytes for no picture.
        public static byte[] EpH_ImageToByteArray(this Image slika)
        {
            if (slika == null) return new byte[0];
            using (MemoryStream ms = new MemoryStream())
            {
                slika.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static void EpH_SetSpecificRow(this DataGridView dgv, int red, int kolona)
        {
            if (red < 0 || red >= dgv.Rows.Count || kolona < 0 || kolona >= dgv.Columns.Count) return;
            if (!dgv.Columns[kolona].Visible)
                foreach (DataGridViewColumn k in dgv.Columns) if (k.Visible) { kolona = k.Index; break; }
            dgv.CurrentCell = dgv.Rows[red].Cells[kolona];
        }

        // Makes current the first row whose cell in column kolona shows vrednost (or begins with it, with deo); false when none does.
        public static bool EpH_Lociraj(this DataGridView dgv, string vrednost, string kolona, bool deo)
        {
            DataGridViewColumn k = dgv.Columns[kolona];
            if (k == null || vrednost == null) return false;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                string s = Convert.ToString(r.Cells[k.Index].FormattedValue) ?? "";
                if (deo ? s.StartsWith(vrednost, StringComparison.CurrentCultureIgnoreCase) : string.Equals(s.Trim(), vrednost.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    int kol = dgv.CurrentCell != null ? dgv.CurrentCell.ColumnIndex : (k.Visible ? k.Index : 0);
                    dgv.EpH_SetSpecificRow(r.Index, kol);
                    return true;
                }
            }
            return false;
        }

        public static void EpH_DGV_SetAllColumnsResizable(this DataGridView dgv, DataGridViewTriState stanje)
        {
            foreach (DataGridViewColumn k in dgv.Columns) k.Resizable = stanje;
        }

        public static void EpH_DGV_SetAllColumnsVisible(this DataGridView dgv, bool vidljive)
        {
            foreach (DataGridViewColumn k in dgv.Columns) k.Visible = vidljive;
        }

        public static void EpH_CustomPaintColumnHeaderDark(this DataGridView dgv, DataGridViewCellPaintingEventArgs e, EpH_Headers zaglavlje)
        {
            TamnoZaglavlje(dgv, e, zaglavlje == null ? 1 : zaglavlje.EpH_DGV_HeaderRowsCount);
        }

        public static void EpH_CustomPaintColumnHeaderDark(this DataGridView dgv, DataGridViewCellPaintingEventArgs e, EpH_DGV_MultiHeaderList zaglavlje)
        {
            TamnoZaglavlje(dgv, e, zaglavlje == null ? 1 : zaglavlje.EpH_DGV_HeaderRowsCount);
        }

        // Dark header cell; the caption sits in the lowest of the header's rows.
        static void TamnoZaglavlje(DataGridView dgv, DataGridViewCellPaintingEventArgs e, int redova)
        {
            if (e.RowIndex >= 0) return;
            Rectangle r = e.CellBounds;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(84, 92, 102))) e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(Color.FromArgb(130, 138, 148))) e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (e.ColumnIndex >= 0)
            {
                int visina = r.Height / Math.Max(1, redova);
                Rectangle t = new Rectangle(r.X + 3, r.Bottom - visina, r.Width - 6, visina);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font ?? dgv.Font, t, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            e.Handled = true;
        }

        // A check box cell of column kolona drawn as the picture when checked and as an empty cell otherwise.
        public static void EpH_CheckBoxCellPaintingImage(this DataGridView dgv, DataGridViewCellPaintingEventArgs e, string kolona, Image slika)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgv.Columns[e.ColumnIndex].Name != kolona) return;
            e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            object v = e.Value;
            if (v is bool && (bool)v && slika != null)
            {
                int strana = Math.Min(Math.Min(e.CellBounds.Width, e.CellBounds.Height) - 4, Math.Max(slika.Width, slika.Height));
                if (strana > 0)
                    e.Graphics.DrawImage(slika, e.CellBounds.X + (e.CellBounds.Width - strana) / 2, e.CellBounds.Y + (e.CellBounds.Height - strana) / 2, strana, strana);
            }
            e.Handled = true;
        }
    }
}
