/*
 * Builds a report from a stored procedure and shows it in a Crystal Reports viewer, filtered by a
 * single date or a date range, an organizational unit, a model choice and a sort choice. On load,
 * Formatiraj sets the captions and defaults, and cbModel_SelectedIndexChanged switches between the
 * single-date field and the period control. Preview runs Izvestaj, which passes the selections to
 * the procedure, fills the report's caption formula fields and puts the report into the viewer.
 * Print works only after that, sending xReport to the chosen printer. After each Izvestaj run,
 * xReport and the viewer's ReportSource point at the same report, so Print and Dispose act on what
 * is on screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;
using epKontroleNew;
using epKontroleNew.Eventi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Albeno.Windows.Controls.GalromexDialogs;
using BazneKlase.EpUtil;

namespace POS
{
	public class RptBesplatniRacunOJ : EpRptForm
	{
		/// <summary>
		/// The report last built by Izvestaj. It is null until the first successful preview, is
		/// sent by Print and is released in Dispose.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass xReport = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private RControls.UI.Controls.WPrintSelection.WPrintSelection wPrintSelection1;
		private RControls.UI.Controls.WPrintButtons.WPrintButtons wPrintButtons1;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private RControls.UI.Controls.WConsult.WConsult konsOrgJed;
		private RControls.UI.Controls.WEditBox wDatum;
		private System.Windows.Forms.Label label1;
		private RControls.UI.Controls.WComboBox cbModel;
		private RControls.UI.Controls.WPeriod.WPeriod wPeriod1;
		private RControls.UI.Controls.WComboBox cbSort;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Name of the stored procedure called by Izvestaj. Its first result table is also renamed
		/// to this before being handed to the report.
		/// </summary>
		private string StoredProcedureKatalog = "sp_RptBesplatniRacunOrgJed";

		public RptBesplatniRacunOJ()
		{
			InitializeComponent();
		}

		private void wPrintButtons1_WPrintButtonsPreviewClick(object sender, RControls.UI.Controls.WPrintButtons.WPrintButtons.WPrintButtonsPreviewEventArgs e)
		{
			Izvestaj();

		}
		private void wPrintButtons1_WPrintButtonsPrintClick(object sender, RControls.UI.Controls.WPrintButtons.WPrintButtons.WPrintButtonsPrintEventArgs e)
		{
			// A non-null ReportSource means Izvestaj has put a built report in the viewer, and
			// that report is the one held in xReport.
			if (crystalReportViewer1.ReportSource!=null)
			{				
				// Landscape is set on the shared settings object before the dialog is shown. The
				// dialog edits that same object, so the printer, copies and page range chosen
				// there reach PrintToPrinter.
				wPrintButtons1.PrinterSettings.DefaultPageSettings.Landscape=true;						
				wPrintButtons1.printDialog1.PrinterSettings = wPrintButtons1.PrinterSettings;
				DialogResult Stampa = wPrintButtons1.printDialog1.ShowDialog(this);				
				if (Stampa==DialogResult.OK)
				{    				
					xReport.PrintOptions.PrinterName = wPrintButtons1.PrinterSettings.PrinterName;
					// The arguments are the copy count, no collation, and the first and last page
					// from the dialog.
					xReport.PrintToPrinter(wPrintButtons1.PrinterSettings.Copies,false,wPrintButtons1.PrinterSettings.FromPage, wPrintButtons1.PrinterSettings.ToPage);
				}
			}
			else
			{
				// Nothing has been previewed yet, so the user is told to generate the report on
				// screen first.
				EpMessageBox.Show(BazneFunkcije.dajTextPoruke("4"), "Morate generisati izveštaj na taster EKRAN !", true, EpMessageBoxType.Informacija, EpMessageBoxIcon.Exclamation);
				return;
			}

		}
		private void Izvestaj()
		{
			// The wait indicator is hidden again on every exit: the two empty-result returns do it
			// themselves, and the try block relies on its finally.
			molimSacekajte1.Visible=true;
			DataSet ds;
			// @Fk_OJ is 0 when the unit checkbox is ticked, and in that case lex8 shows caption
			// 2481 instead of a unit. Both the single date and the period are always sent, and
			// @Model and @Sort are the raw combo indexes whose order is set in Formatiraj.
			object[,] paramListe = new object[8, 2]
				{
					{ "@Sifra_Preduzeca", Setuj.pAktivnoPreduzece },
					{ "@Jezik_Id", wPrintSelection1.LanguageID },
					{ "@NaDan", meConvert2DateTime(wDatum.Text) },
					{ "@Fk_OJ", (konsOrgJed.wCheckBox1.Checked? 0 : meConvert2Int32(konsOrgJed.pIdSloga)) },
					{ "@DatumOd", wPeriod1.DatumOd },
					{ "@DatumDo", wPeriod1.DatumDo },
					{ "@Model", cbModel.SelectedIndex },
					{ "@Sort", cbSort.SelectedIndex }
				};
			ds = KreirajDatasetPodaci(StoredProcedureKatalog, paramListe);
			// A result with no table, or with an empty first table, shows message 2 and leaves the
			// viewer and xReport as they were.
			if (ds.Tables.Count < 1)
			{
				molimSacekajte1.Visible = false;    
				PorukaDlg.PrikaziInfoPoruku(BazneFunkcije.dajTextPoruke("2"));
				return;
			}
			if (ds.Tables[0].Rows.Count < 1)
			{
				molimSacekajte1.Visible = false;    
				PorukaDlg.PrikaziInfoPoruku(BazneFunkcije.dajTextPoruke("2"));
				return;				
			}
			ds.Tables[0].TableName=StoredProcedureKatalog;	
			try
			{
				xReport = new POS.RptForme.Reports.rBesplatniRacunOJ();						
				xReport.SetDataSource(ds);
				// Formula field text is Crystal formula syntax, so each value is wrapped in single
				// quotes to form a string literal.
				xReport.DataDefinition.FormulaFields["lex1"].Text="'"+Setuj.pNazivAktivnogPreduzeca+"'";
				xReport.DataDefinition.FormulaFields["lex2"].Text="'"+Setuj.pAdresaAktivnogPreduzeca+"'";
				xReport.DataDefinition.FormulaFields["lex3"].Text="'"+Setuj.pMestoAktivnogPreduzeca+"'";
				xReport.DataDefinition.FormulaFields["lex4"].Text="'"+Setuj.pPoslovnaGodina+"'";
				xReport.DataDefinition.FormulaFields["lex5"].Text="'"+BazneFunkcije.bfRptCaption("7854",wPrintSelection1.LanguageID)+"'";
				string datum="";
				// With model 0, lex6 reads caption 194 followed by the date, for example ":
				// 31.03.2003". With any other model it reads caption 280 followed by "from - to",
				// taken from the period's two edit boxes.
				if (cbModel.SelectedIndex == 0)
				{
					datum = wDatum.Text;
					xReport.DataDefinition.FormulaFields["lex6"].Text="'"+BazneFunkcije.bfRptCaption("194",wPrintSelection1.LanguageID)+": "+datum+"'";
				}
				else
				{
					datum = wPeriod1.wEditBox1.Text + " - " + wPeriod1.wEditBox2.Text;
					xReport.DataDefinition.FormulaFields["lex6"].Text="'"+BazneFunkcije.bfRptCaption("280",wPrintSelection1.LanguageID)+": "+datum+"'";
				}
				xReport.DataDefinition.FormulaFields["lex7"].Text="'"+BazneFunkcije.bfRptCaption("142",wPrintSelection1.LanguageID)+":'";
				// The unit name has its apostrophes doubled so that a name containing ' stays a
				// single quoted literal.
				xReport.DataDefinition.FormulaFields["lex8"].Text=(!konsOrgJed.wCheckBox1.Checked?"'["+konsOrgJed.wEditBox1.Text+"] "+konsOrgJed.wEditBox2.Text.Replace("'","''")+"'":"'"+BazneFunkcije.bfRptCaption("2481",wPrintSelection1.LanguageID)+"'");
				xReport.DataDefinition.FormulaFields["lex9"].Text="'"+BazneFunkcije.bfRptCaption("914",wPrintSelection1.LanguageID)+" :'";
				xReport.DataDefinition.FormulaFields["lex10"].Text=cbModel.SelectedIndex==0?"'"+BazneFunkcije.bfRptCaption("7855",wPrintSelection1.LanguageID)+"'":"'"+BazneFunkcije.bfRptCaption("7856",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex11"].Text="'"+BazneFunkcije.bfRptCaption("7284",wPrintSelection1.LanguageID)+" :'";
				string sort = "";
				// The captions follow the cbSort item order from Formatiraj (1373, 348, 1679, 30),
				// and any index above 2 falls through to caption 30.
				if (cbSort.SelectedIndex == 0)
					sort = "'" + BazneFunkcije.bfRptCaption("1373",wPrintSelection1.LanguageID) + "'";
				else if (cbSort.SelectedIndex == 1)
					sort = "'" + BazneFunkcije.bfRptCaption("348",wPrintSelection1.LanguageID) + "'";
				else if (cbSort.SelectedIndex == 2)
					sort = "'" + BazneFunkcije.bfRptCaption("1679",wPrintSelection1.LanguageID) + "'";
				else
					sort = "'" + BazneFunkcije.bfRptCaption("30",wPrintSelection1.LanguageID) + "'";
				xReport.DataDefinition.FormulaFields["lex12"].Text=sort;
				xReport.DataDefinition.FormulaFields["lex15"].Text="'"+BazneFunkcije.bfRptCaption("1373",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex16"].Text="'"+BazneFunkcije.bfRptCaption("25",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex17"].Text="'"+BazneFunkcije.bfRptCaption("1679",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex18"].Text="'"+BazneFunkcije.bfRptCaption("30",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex19"].Text="'"+BazneFunkcije.bfRptCaption("31",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex20"].Text="'"+BazneFunkcije.bfRptCaption("2156",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex21"].Text="'"+BazneFunkcije.bfRptCaption("352",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex22"].Text="'"+BazneFunkcije.bfRptCaption("12482",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex37"].Text="'"+BazneFunkcije.bfRptCaption("107",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex38"].Text="'"+Setuj.pSifraUsera+"'";
				xReport.DataDefinition.FormulaFields["lex39"].Text="'"+BazneFunkcije.bfRptCaption("105",wPrintSelection1.LanguageID)+"'";
				xReport.DataDefinition.FormulaFields["lex40"].Text="'"+BazneFunkcije.bfRptCaption("2264",wPrintSelection1.LanguageID).ToLower()+"'";			
				(crystalReportViewer1.ReportSource as ReportClass)?.Dispose();
				crystalReportViewer1.ReportSource = xReport;
				crystalReportViewer1.RefreshReport();
			}
			catch (Exception ex)
			{
				// The viewer keeps whatever it showed before, and Print goes back to that report;
				// the half-built one is released. The finally still hides the wait indicator.
				if (xReport != crystalReportViewer1.ReportSource) xReport?.Dispose();
				xReport = crystalReportViewer1.ReportSource as ReportClass;
				PorukaDlg.PrikaziInfoPoruku(ex.Message);
				return;
			}
            finally
            {
                // The DataSet is disposed whether the report was built or the catch returned
                // early.
                ds.Dispose();
                molimSacekajte1.Visible = false;
            }
		}

		private void RptBesplatniRacunOJ_Load(object sender, System.EventArgs e)
		{
			Formatiraj();
		}
		private void Formatiraj()
		{
			// Captions come from lexeme ids, and the date defaults to today in the short date
			// format.
			this.Text = BazneFunkcije.bfMojCaption("7854");
			label1.Text=BazneFunkcije.bfMojCaption("194") + ":";
			label2.Text=BazneFunkcije.bfMojCaption("914") + ":";
			label3.Text=BazneFunkcije.bfMojCaption("7284") + ":";
			wDatum.Text = DateTime.Now.ToShortDateString();
			// The order of these items fixes what each index means when sent as @Model and when
			// tested in Izvestaj.
			cbModel.Items.Add(BazneFunkcije.bfMojCaption("7855"));
            cbModel.Items.Add(BazneFunkcije.bfMojCaption("7856"));
			// Going from -1 to 0 raises cbModel_SelectedIndexChanged, which puts the screen
			// into single-day mode.
			cbModel.SelectedIndex = 0;
			cbSort.Items.Add(BazneFunkcije.bfMojCaption("1373"));
			cbSort.Items.Add(BazneFunkcije.bfMojCaption("348"));
			cbSort.Items.Add(BazneFunkcije.bfMojCaption("1679"));
			cbSort.Items.Add(BazneFunkcije.bfMojCaption("30"));
			// The default sort is index 0, which passes @Sort = 0 and uses caption 1373 in lex12.
			cbSort.SelectedIndex = 0;
		}
		private void cbModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 shows the single date field and hides the period control; any other index
			// does the reverse. Izvestaj reads the same index to choose the lex6 heading.
			if (cbModel.SelectedIndex == 0)
			{
				wPeriod1.Visible = false;
				label1.Visible = true;
				wDatum.Visible = true;
			}
			else
			{
				wPeriod1.Visible = true;
				label1.Visible = false;
				wDatum.Visible = false;
			}

		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // xReport is the report the viewer shows, so releasing it here covers the last
            // previewed report.
            if (disposing && xReport != null)
                xReport.Dispose();

            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptBesplatniRacunOJ));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.wPrintSelection1 = new RControls.UI.Controls.WPrintSelection.WPrintSelection();
			this.wPrintButtons1 = new RControls.UI.Controls.WPrintButtons.WPrintButtons();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.konsOrgJed = new RControls.UI.Controls.WConsult.WConsult();
			this.wDatum = new RControls.UI.Controls.WEditBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbModel = new RControls.UI.Controls.WComboBox();
			this.wPeriod1 = new RControls.UI.Controls.WPeriod.WPeriod();
			this.cbSort = new RControls.UI.Controls.WComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.epDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbModel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSort)).BeginInit();
			this.SuspendLayout();
			// 
			// molimSacekajte1
			// 
			this.molimSacekajte1.Location = new System.Drawing.Point(196, 256);
			this.molimSacekajte1.TabIndex = 8;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, -2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(776, 48);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// wPrintSelection1
			// 
			this.wPrintSelection1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(216)), ((System.Byte)(209)));
			this.wPrintSelection1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wPrintSelection1.LanguageID = 0;
			this.wPrintSelection1.LanguageLCID = 0;
			this.wPrintSelection1.Location = new System.Drawing.Point(20, 15);
			this.wPrintSelection1.Name = "wPrintSelection1";
			this.wPrintSelection1.Size = new System.Drawing.Size(353, 20);
			this.wPrintSelection1.TabIndex = 5;
			this.wPrintSelection1.TabStop = false;
			// 
			// wPrintButtons1
			// 
			this.wPrintButtons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.wPrintButtons1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(216)), ((System.Byte)(206)));
			this.wPrintButtons1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wPrintButtons1.Location = new System.Drawing.Point(511, 13);
			this.wPrintButtons1.Name = "wPrintButtons1";
			this.wPrintButtons1.Size = new System.Drawing.Size(268, 22);
			this.wPrintButtons1.TabIndex = 2;
			this.wPrintButtons1.WPrintButtonsPrintClick += new RControls.UI.Controls.WPrintButtons.WPrintButtons.WPrintButtonsPrintEventHandler(this.wPrintButtons1_WPrintButtonsPrintClick);
			this.wPrintButtons1.WPrintButtonsPreviewClick += new RControls.UI.Controls.WPrintButtons.WPrintButtons.WPrintButtonsPreviewEventHandler(this.wPrintButtons1_WPrintButtonsPreviewClick);
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.DisplayGroupTree = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 136);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.SelectionFormula = "";
			this.crystalReportViewer1.Size = new System.Drawing.Size(792, 437);
			this.crystalReportViewer1.TabIndex = 7;
			this.crystalReportViewer1.ViewTimeSelectionFormula = "";
			// 
			// konsOrgJed
			// 
			this.konsOrgJed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(216)), ((System.Byte)(209)));
			this.konsOrgJed.BwsForm = "BwsOrgJedinica";
			this.konsOrgJed.FormaPartneraCitaKonfiguraciju = true;
			this.konsOrgJed.GroupID = "";
			this.konsOrgJed.Location = new System.Drawing.Point(8, 79);
			this.konsOrgJed.Name = "konsOrgJed";
			this.konsOrgJed.Naziv = "";
			this.konsOrgJed.ParametarStaticnaStavka1 = "";
			this.konsOrgJed.ParameterID = "5";
			this.konsOrgJed.RadimValidaciju = true;
			this.konsOrgJed.Required = false;
			this.konsOrgJed.Sifra = "0";
			this.konsOrgJed.SirinaPoljaSifre = 60;
			this.konsOrgJed.Size = new System.Drawing.Size(353, 27);
			this.konsOrgJed.SPGetData = "sp_VratiNaziv";
			this.konsOrgJed.TabIndex = 1;
			this.konsOrgJed.Table = "m_orgjedinicaFull";
			this.konsOrgJed.TextID = "400";
			// 
			// wDatum
			// 
			this.wDatum.DecMaxValue = new System.Decimal(new int[] {
																	   1316134911,
																	   2328,
																	   0,
																	   0});
			this.wDatum.DecMinValue = new System.Decimal(new int[] {
																	   1316134911,
																	   2328,
																	   0,
																	   -2147483648});
			this.wDatum.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wDatum.IzlazEnter = false;
			this.wDatum.Location = new System.Drawing.Point(68, 55);
			this.wDatum.Mask = RControls.UI.Controls.WEditBox_Mask.DateMask;
			this.wDatum.Name = "wDatum";
			this.wDatum.Size = new System.Drawing.Size(81, 18);
			this.wDatum.TabIndex = 0;
			this.wDatum.Text = "31.03.2003";
			this.wDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 58);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Na dan :";
			// 
			// cbModel
			// 
			this.cbModel.ButtonWidth = 18;
			this.cbModel.DropDownWidth = 181;
			this.cbModel.EditStyle = RControls.UI.Controls.EditStyle.DropDownList;
			this.cbModel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbModel.Location = new System.Drawing.Point(603, 54);
			this.cbModel.Name = "cbModel";
			this.cbModel.SelectedIndex = -1;
			this.cbModel.Size = new System.Drawing.Size(181, 20);
			this.cbModel.TabIndex = 2;
			this.cbModel.VisibleItems = 10;
			this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
			// 
			// wPeriod1
			// 
			this.wPeriod1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.wPeriod1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(216)), ((System.Byte)(206)));
			this.wPeriod1.DateFrom = "01.01.2010";
			this.wPeriod1.DateUntil = "28.06.2010";
			this.wPeriod1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wPeriod1.Location = new System.Drawing.Point(12, 52);
			this.wPeriod1.MaxBrojGodine = 2006;
			this.wPeriod1.MinBrojGodine = 2000;
			this.wPeriod1.Name = "wPeriod1";
			this.wPeriod1.Required = false;
			this.wPeriod1.Size = new System.Drawing.Size(299, 23);
			this.wPeriod1.TabIndex = 0;
			this.wPeriod1.Visible = false;
			// 
			// cbSort
			// 
			this.cbSort.ButtonWidth = 18;
			this.cbSort.DropDownWidth = 181;
			this.cbSort.EditStyle = RControls.UI.Controls.EditStyle.DropDownList;
			this.cbSort.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbSort.Location = new System.Drawing.Point(603, 86);
			this.cbSort.Name = "cbSort";
			this.cbSort.SelectedIndex = -1;
			this.cbSort.Size = new System.Drawing.Size(181, 20);
			this.cbSort.TabIndex = 3;
			this.cbSort.VisibleItems = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(541, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 74;
			this.label2.Text = "Model :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(541, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 13);
			this.label3.TabIndex = 75;
			this.label3.Text = "Sort :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// RptBesplatniRacunOJ
			// 
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbSort);
			this.Controls.Add(this.cbModel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.konsOrgJed);
			this.Controls.Add(this.wDatum);
			this.Controls.Add(this.wPrintButtons1);
			this.Controls.Add(this.wPrintSelection1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.wPeriod1);
			this.Name = "RptBesplatniRacunOJ";
			this.pIdLexeme = 7223;
			EpHelp.SetShowHelp(this, false);
			this.Text = "xx";
			this.Load += new System.EventHandler(this.RptBesplatniRacunOJ_Load);
			this.Controls.SetChildIndex(this.wPeriod1, 0);
			this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.molimSacekajte1, 0);
			this.Controls.SetChildIndex(this.wPrintSelection1, 0);
			this.Controls.SetChildIndex(this.wPrintButtons1, 0);
			this.Controls.SetChildIndex(this.wDatum, 0);
			this.Controls.SetChildIndex(this.konsOrgJed, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cbModel, 0);
			this.Controls.SetChildIndex(this.cbSort, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			((System.ComponentModel.ISupportInitialize)(this.epDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMultiLingval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pAktivniGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbModel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSort)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
