// Stands in for CrystalDecisions.CrystalReports.Engine (Crystal Reports engine): report definition, formula fields, data source, text rendering and printing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class FormulaFieldDefinition
	{
		internal FormulaFieldDefinition(string name) { Name = name; Text = ""; }
		public string Name { get; private set; }
		public string Text { get; set; }

		// Value of the formula: a Crystal string literal ('...' or "..." with the quote doubled inside) gives its text, anything else shows as written.
		internal string Value
		{
			// Crystal Reports evaluates the whole formula. Here only a single quoted literal is
			// unquoted, so a formula such as ToText(5) comes out as its own source text.
			get
			{
				string t = (Text ?? "").Trim();
				if (t.Length >= 2 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
					return t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString());
				return t;
			}
		}
	}

	/// <summary>
	/// This collection can only be looked up by name. The Crystal collection also has a count and
	/// lookup by position.
	/// </summary>
	public class FormulaFieldDefinitions
	{
		private readonly List<FormulaFieldDefinition> polja = new List<FormulaFieldDefinition>();
		internal void Add(string name) { if (polja.All(f => f.Name != name)) polja.Add(new FormulaFieldDefinition(name)); }
		// As in the engine, a name the report does not define fails.
		public FormulaFieldDefinition this[string name]
		{
			get
			{
				FormulaFieldDefinition f = polja.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
				if (f == null) throw new COMException("Invalid index.", unchecked((int)0x8002000B));
				return f;
			}
		}
	}

	/// <summary>
	/// This class holds only formula fields. The Crystal class also exposes parameter fields,
	/// groups and the record selection formula.
	/// </summary>
	public class DataDefinition
	{
		private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();
		public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
	}

	public class PrintOptions
	{
		public string PrinterName { get; set; } = "";
		public PaperOrientation PaperOrientation { get; set; }
	}

	// A report: sections in order, each a line or a table of the data source, and a page footer.
	// A line holds formula names and fields "{Table.Column}" (first row), "{PageNumber}", "{TotalPageCount}",
	// each right-aligned when written with a leading '>';
	// a table's columns are "Column" or "Column=formula", the formula's value heading the column.
	public class ReportClass : IDisposable
	{
		private readonly DataDefinition dataDefinition = new DataDefinition();
		private readonly PrintOptions printOptions = new PrintOptions();
		private readonly List<object> sekcije = new List<object>();
		private readonly List<string[]> podnozje = new List<string[]>();
		private DataSet podaci;

		public DataDefinition DataDefinition { get { return dataDefinition; } }
		public PrintOptions PrintOptions { get { return printOptions; } }

		protected void AddLine(params string[] items) { Register(items); sekcije.Add(items); }
		protected void AddPageFooter(params string[] items) { Register(items); podnozje.Add(items); }

		protected void AddTable(string table, params string[] columns)
		{
			Register(columns.Where(c => c.Contains("=")).Select(c => c.Split('=')[1]));
			sekcije.Add(new KeyValuePair<string, string[]>(table, columns));
		}

		private void Register(IEnumerable<string> items)
		{
			foreach (string f in items.Select(i => i.TrimStart('>')).Where(i => !i.StartsWith("{"))) dataDefinition.FormulaFields.Add(f);
		}

		// The engine keeps its own copy of the data it was given.
		public void SetDataSource(DataSet dataSet) { podaci = dataSet.Copy(); }

		// Releases that copy; a disposed report has no data to show or print.
		public void Dispose() { if (podaci != null) podaci.Dispose(); podaci = null; }

		private DataTable Table(string name)
		{
			DataTable t = podaci == null ? null : podaci.Tables[name];
			if (t == null) throw new DataException("The report has no data for table '" + name + "'.");
			return t;
		}

		private string Item(string item, int page, int pages)
		{
			if (item == "{PageNumber}") return page.ToString();
			if (item == "{TotalPageCount}") return pages.ToString();
			if (!item.StartsWith("{")) return dataDefinition.FormulaFields[item].Value;
			string[] d = item.Trim('{', '}').Split('.');
			DataTable t = Table(d[0]);
			if (!t.Columns.Contains(d[1])) throw new DataException("Field '" + d[1] + "' not found in table '" + d[0] + "'.");
			return t.Rows.Count > 0 ? Tekst(t.Rows[0][d[1]]) : "";
		}

		private string Line(string[] items, int page, int pages)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < items.Length; i++)
			{
				string v = items[i].StartsWith(">") ? Item(items[i].Substring(1), page, pages).PadLeft(14) : Item(items[i], page, pages);
				sb.Append(i < items.Length - 1 ? (v + " ").PadRight(items.Length > 2 ? 0 : 28) : v);
			}
			return sb.ToString().TrimEnd();
		}

		internal List<string> PageFooter(int page, int pages)
		{
			return podnozje.Select(l => Line(l, page, pages)).ToList();
		}

		internal List<string> Render()
		{
			var redovi = new List<string>();
			foreach (object s in sekcije)
			{
				string[] linija = s as string[];
				if (linija != null)
				{
					redovi.Add(Line(linija, 1, 1));
					continue;
				}
				var t = (KeyValuePair<string, string[]>)s;
				DataTable tabela = Table(t.Key);
				string[] kolone = t.Value.Select(c => c.Split('=')[0]).ToArray();
				foreach (string k in kolone)
					if (!tabela.Columns.Contains(k)) throw new DataException("Field '" + k + "' not found in table '" + t.Key + "'.");
				var celije = new List<string[]>();
				celije.Add(t.Value.Select(c => c.Contains("=") ? dataDefinition.FormulaFields[c.Split('=')[1]].Value : c).ToArray());
				foreach (DataRow r in tabela.Rows) celije.Add(kolone.Select(k => Tekst(r[k])).ToArray());
				int[] sirine = Enumerable.Range(0, kolone.Length).Select(i => celije.Max(c => c[i].Length)).ToArray();
				bool[] desno = kolone.Select(k => IsNumber(tabela.Columns[k].DataType)).ToArray();
				redovi.Add("");
				for (int n = 0; n < celije.Count; n++)
				{
					var sb = new StringBuilder();
					for (int i = 0; i < kolone.Length; i++)
						sb.Append(i > 0 ? "  " : "").Append(desno[i] ? celije[n][i].PadLeft(sirine[i]) : celije[n][i].PadRight(sirine[i]));
					redovi.Add(sb.ToString().TrimEnd());
					if (n == 0) redovi.Add(new string('-', sirine.Sum() + 2 * (kolone.Length - 1)));
				}
				redovi.Add("");
			}
			return redovi;
		}

		private static bool IsNumber(Type t)
		{
			return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
		}

		private static string Tekst(object v)
		{
			if (v == null || v == DBNull.Value) return "";
			if (v is DateTime) { var d = (DateTime)v; return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g"); }
			if (v is decimal || v is double || v is float) return Convert.ToDecimal(v).ToString("N2");
			if (v is bool) return (bool)v ? "X" : "";
			return Convert.ToString(v, CultureInfo.CurrentCulture);
		}

		internal static Font Font() { return new Font(FontFamily.GenericMonospace, 9f); }

		// Prints the same rendering as the viewer shows, the font made smaller when the widest line would not fit; pages 0..0 mean every page.
		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			List<string> redovi = Render();
			Font font = null;
			using (var doc = new PrintDocument())
			{
				if (!string.IsNullOrEmpty(printOptions.PrinterName)) doc.PrinterSettings.PrinterName = printOptions.PrinterName;
				doc.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
				doc.PrinterSettings.Collate = collated;
				if (printOptions.PaperOrientation != PaperOrientation.DefaultPaperOrientation)
				{
					bool polozeno = printOptions.PaperOrientation == PaperOrientation.Landscape;
					doc.DefaultPageSettings.Landscape = polozeno;
					doc.QueryPageSettings += (s, e) => e.PageSettings.Landscape = polozeno;
				}
				int strana = 0;
				doc.PrintPage += (s, e) =>
				{
					// Points, not the default 1/100 inch: Mono's printer graphics place text right only so.
					Graphics g = e.Graphics;
					g.PageUnit = GraphicsUnit.Point;
					var m = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
					if (font == null)
					{
						font = Font();
						float sirina = redovi.Select(l => g.MeasureString(l, font).Width).DefaultIfEmpty(0).Max();
						if (sirina > m.Width) { Font f = font; font = new Font(f.FontFamily, f.Size * m.Width / sirina); f.Dispose(); }
					}
					float visina = font.GetHeight(g);
					int poStrani = Math.Max(1, (int)(m.Height / visina) - podnozje.Count - 1);
					int ukupno = Math.Max(1, (redovi.Count + poStrani - 1) / poStrani);
					int poslednja = endPageN > 0 ? Math.Min(endPageN, ukupno) : ukupno;
					if (strana == 0) strana = Math.Max(1, startPageN);
					var strane = redovi.Skip((strana - 1) * poStrani).Take(poStrani).ToList();
					List<string> dno = PageFooter(strana, ukupno);
					for (int i = 0; i < strane.Count; i++)
						g.DrawString(strane[i], font, Brushes.Black, m.Left, m.Top + i * visina);
					for (int i = 0; i < dno.Count; i++)
						g.DrawString(dno[i], font, Brushes.Black, m.Left, m.Bottom - (dno.Count - i) * visina);
					strana++;
					e.HasMorePages = strana <= poslednja;
				};
				try { doc.Print(); }
				finally { if (font != null) font.Dispose(); }
			}
		}
	}
}
