// Stands in for the maker's grid export (BibliotekaKlasa.EpH_Export, EpH_ExportType, EpH_Headers): writes an Excel 2003 XML spreadsheet.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    public enum EpH_ExportType { EpH_Excel_DGV, EpH_DataGridView }

    public class EpH_Headers
    {
        public int EpH_DGV_HeaderRowsCount { get; set; } = 1;
    }

    public delegate void EpH_StartExportEventHandler(object sender, EpH_StartExportEventArgs e);
    public delegate void EpH_StopExportEventHandler(object sender, EpH_StopExportEventArgs e);

    public class EpH_StartExportEventArgs : EventArgs
    {
        public string EpH_SHEET_NAME = "";
        public string EpH_FILE_NAME = "";
        public int EpH_RowZaglavljaHeight = 19;
        public int EpH_BrojRedovaZaglavlja = 1;
        public DataGridView EpH_DGV;
    }

    public class EpH_StopExportEventArgs : EventArgs { }

    public class EpH_Export : Component, ISupportInitialize
    {
        public event EpH_StartExportEventHandler EpH_StartExport;
        public event EpH_StopExportEventHandler EpH_StopExport;

        public EpH_Export() { }
        public EpH_Export(IContainer container) { container?.Add(this); }

        public string EpH_ExportMethodName { get; set; } = "";

        public void BeginInit() { }
        public void EndInit() { }

        // Asks the form for sheet, file and grid, writes the grid's visible columns and rows, says where, then reports the end.
        public void EpH_ExportMethod(EpH_ExportType tip)
        {
            var a = new EpH_StartExportEventArgs();
            EpH_StartExport?.Invoke(this, a);
            try
            {
                if (a.EpH_DGV == null || a.EpH_DGV.Rows.Count == 0)
                    Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(global::BazneKlase.BazneFunkcije.dajTextPoruke("5522"));
                else
                {
                    string fajl = Upisi(a);
                    Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziInfoPoruku(fajl);
                }
            }
            catch (Exception ex)
            {
                Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(ex.Message);
            }
            finally
            {
                EpH_StopExport?.Invoke(this, new EpH_StopExportEventArgs());
            }
        }

        static string Ime(string s, string inace)
        {
            s = new string((s ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '[' || c == ']' || c == '*' || c == '?' || c == ':' ? '_' : c).ToArray()).Trim();
            return s.Length == 0 ? inace : s;
        }

        static string Xml(object o) { return SecurityElement.Escape(Convert.ToString(o)) ?? ""; }

        static string Upisi(EpH_StartExportEventArgs a)
        {
            string folder = ConfigurationManager.AppSettings["ExportFolder"];
            if (string.IsNullOrWhiteSpace(folder)) folder = Path.Combine(Path.GetTempPath(), "POS_Export");
            Directory.CreateDirectory(folder);
            string fajl = Path.Combine(folder, Ime(a.EpH_FILE_NAME, "Export") + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml");
            string sheet = Ime(a.EpH_SHEET_NAME, "Sheet1");
            if (sheet.Length > 31) sheet = sheet.Substring(0, 31);

            DataGridView g = a.EpH_DGV;
            var kolone = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n")
              .Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n")
              .Append("<Styles><Style ss:ID=\"h\"><Font ss:Bold=\"1\"/><Interior ss:Color=\"#C0C0C0\" ss:Pattern=\"Solid\"/></Style></Styles>\n")
              .Append("<Worksheet ss:Name=\"").Append(Xml(sheet)).Append("\"><Table>\n");
            foreach (var c in kolone) sb.Append("<Column ss:Width=\"").Append(c.Width < 5 ? 100 : Math.Max(24, c.Width * 3 / 4)).Append("\"/>");
            sb.Append("\n<Row ss:Height=\"").Append(a.EpH_RowZaglavljaHeight).Append("\">");
            foreach (var c in kolone)
                sb.Append("<Cell ss:StyleID=\"h\"><Data ss:Type=\"String\">").Append(Xml(c.HeaderText.Length > 0 ? c.HeaderText : c.ToolTipText)).Append("</Data></Cell>");
            sb.Append("</Row>\n");
            foreach (DataGridViewRow r in g.Rows)
            {
                if (!r.Visible || r.IsNewRow) continue;
                sb.Append("<Row>");
                foreach (var c in kolone)
                {
                    var cell = r.Cells[c.Index];
                    object v = cell.Value;
                    bool broj = v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
                    string tekst = broj ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(cell.FormattedValue);
                    sb.Append("<Cell><Data ss:Type=\"").Append(broj ? "Number" : "String").Append("\">").Append(Xml(tekst)).Append("</Data></Cell>");
                }
                sb.Append("</Row>\n");
            }
            sb.Append("</Table></Worksheet></Workbook>\n");
            File.WriteAllText(fajl, sb.ToString(), new UTF8Encoding(false));
            return fajl;
        }
    }
}
