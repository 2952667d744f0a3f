// Stands in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports viewer): shows the report's text rendering read-only.
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private readonly TextBox prikaz = new TextBox();
		private object reportSource;

		public CrystalReportViewer()
		{
			prikaz.Name = "prikaz";
			prikaz.Multiline = true;
			prikaz.ReadOnly = true;
			prikaz.BackColor = System.Drawing.SystemColors.Window;
			prikaz.WordWrap = false;
			prikaz.ScrollBars = ScrollBars.Both;
			prikaz.Dock = DockStyle.Fill;
			prikaz.Font = ReportClass.Font();
			Controls.Add(prikaz);
		}

		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public string SelectionFormula { get; set; }
		public string ViewTimeSelectionFormula { get; set; }

		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; RefreshReport(); }
		}

		public void RefreshReport()
		{
			ReportClass r = reportSource as ReportClass;
			// The viewer shows the report as one page, its page footer at the end.
			prikaz.Lines = r == null ? new string[0] : r.Render().Concat(r.PageFooter(1, 1)).ToArray();
		}
	}
}
