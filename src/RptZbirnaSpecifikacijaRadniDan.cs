/*
 * Shows and prints a daily summary report for one organizational unit and date. On Load the form
 * sets its caption and runs the same path as the Preview button. That path calls a stored
 * procedure, binds the returned tables to a Crystal report, fills the report's label formulas with
 * captions in the chosen print language, and puts the report in the viewer. Print reuses the
 * report already in the viewer and builds one only if none is shown yet. The field xReport and the
 * viewer's ReportSource are kept pointing at the same report, so Print sends what the preview
 * shows.
 */
using System;
using System.Windows.Forms;
using Albeno.Windows.Controls;
using Albeno.PoslovneKlase;
using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Kontroleri;
using BazneKlase;
using epKontroleNew;
using epKontrole;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using BazneKontroleNew;
using System.Data;
using RControls.UI.Controls.WPrintButtonsVertical;
using RControls.UI.Controls.WPrintSelection;
using BibliotekaKlasa.BazneKlase;
using System.Globalization;
using BFunc = BazneKlase.BazneFunkcije;

namespace POS
{
    public partial class RptZbirnaSpecifikacijaRadniDan : EpRptForm
    {
        /// <summary>
        /// The report bound to the viewer. It is replaced on each successful preview and disposed
        /// together with the form.
        /// </summary>
        private ReportClass xReport = null;
        private DateTime Datum;
        private int Fk_OrgJed;
        private bool daLiFiskalizacijaCG = false;
        private string StoredProcedureKatalog;

        public RptZbirnaSpecifikacijaRadniDan()
        {
            InitializeComponent();
        }
        #region Konstruktor

        /// <summary>
        /// Stores the unit key, the date and the flag that swaps the lex33 caption, which Izvestaj
        /// reads on every preview. Chaining to the parameterless constructor creates the designer
        /// controls first.
        /// </summary>
        public RptZbirnaSpecifikacijaRadniDan(int pFk_OrgJed,DateTime pDatum, bool pdaLiFiskalizacijaCG):this()
        {
            this.Fk_OrgJed = pFk_OrgJed;
            this.Datum = pDatum;
            this.daLiFiskalizacijaCG = pdaLiFiskalizacijaCG;
        }

        #endregion Konstruktor

        private void RptZbirnaSpecifikacijaRadniDan_Load(object sender, EventArgs e)
        {
            // The caption is set first, then the preview runs once so the report appears without a
            // click. The handler ignores its arguments, so a fresh empty instance is passed.
            this.Formatiraj();
                    wPrintButtonsVertical1_WPrintButtonsVerticalPreviewClick(
            this, 
            new RControls.UI.Controls.WPrintButtonsVertical.WPrintButtonsVertical.WPrintButtonsVerticalPreviewEventArgs());
        }

        private void Formatiraj()
        {
                        this.Text = BazneKlase.BazneFunkcije.bfMojCaption("7935");
        }

        /// <summary>
        /// Builds the report and shows it in the viewer. Returns 0 on success and 1 after showing
        /// an error; the Print handler uses this to decide whether to print. The wait indicator is
        /// hidden on every exit path.
        /// </summary>
        private int Izvestaj()
        {
            molimSacekajte1.Visible = true;

            DataSet ds;

                StoredProcedureKatalog = "sp_RptZbirnaSpecifikacijaRadniDan";


                // Column 0 holds each parameter name and column 1 its value, giving a 4×2 array of
                // pairs for KreirajDatasetPodaci.
                var param = new object[4, 2];
                param[0, 0] = "@sifra_preduzeca";
                param[0, 1] = Albeno.Init.AktivnoPreduzece.Sifra;

                param[1, 0] = "@jezik_id";
                    param[1, 1] = BazneKlase.Setuj.pGlavniJezik;


                param[2, 0] = "@Fk_OrgJed";
                param[2, 1] = this.Fk_OrgJed;

                param[3, 0] = "@Datum";
                param[3, 1] = Datum;
                


                ds = this.KreirajDatasetPodaci(StoredProcedureKatalog, param);

                // No result table at all and an empty first table both count as no data. Message
                // 279 is shown, no new report is built and the viewer keeps whatever it showed
                // before.
                if (ds.Tables.Count < 1)
                {
                    PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("279"));

                    this.molimSacekajte1.Visible = false;
                    return 1;
                }
                if (ds.Tables[0].Rows.Count < 1)
                {
                    PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("279"));

                    this.molimSacekajte1.Visible = false;

                    return 1;
                }

                // The first two tables get the procedure name and that name plus "_1" so
                // SetDataSource can match them to the report's tables by name. The procedure must
                // therefore return at least two tables.
                ds.Tables[0].TableName = StoredProcedureKatalog;
                ds.Tables[1].TableName = StoredProcedureKatalog + "_1";

           
                try
                {
                    // A fresh report object replaces the previous one on every preview, and Print
                    // uses the one the viewer shows.
                    xReport = new POS.RptForme.Reports.rZbirnaSpecifikacijaRadniDan();
                    // Each formula field below receives its text as a Crystal string literal
                    // wrapped in single quotes. Captions come from bfRptCaption in the language
                    // chosen in wPrintSelection1; company name, address, place and business year
                    // come from Setuj.
                    xReport.SetDataSource(ds);

                    // Labels
                    xReport.DataDefinition.FormulaFields["lex1"].Text = @"'" + Setuj.pNazivAktivnogPreduzeca + @"'";
                    xReport.DataDefinition.FormulaFields["lex2"].Text = @"'" + Setuj.pAdresaAktivnogPreduzeca + @"'";
                    xReport.DataDefinition.FormulaFields["lex3"].Text = @"'" + Setuj.pMestoAktivnogPreduzeca + @"'";
                    xReport.DataDefinition.FormulaFields["lex4"].Text = @"'" + Setuj.pPoslovnaGodina + @"'";
                    xReport.DataDefinition.FormulaFields["lex5"].Text = @"'" + BFunc.bfRptCaption("7991", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex7"].Text = @"'" + BFunc.bfRptCaption("7934", wPrintSelection1.LanguageID) + ":'";
                    xReport.DataDefinition.FormulaFields["lex9"].Text = @"'" + BFunc.bfRptCaption("496", wPrintSelection1.LanguageID) + ":'";
                    xReport.DataDefinition.FormulaFields["lex10"].Text = @"'" + BFunc.bfRptCaption("495", wPrintSelection1.LanguageID) + "'";
                    xReport.DataDefinition.FormulaFields["lex11"].Text = @"'" + BFunc.bfRptCaption("11227", wPrintSelection1.LanguageID) + "'";
                    xReport.DataDefinition.FormulaFields["lex15"].Text = @"'" + BFunc.bfRptCaption("153", wPrintSelection1.LanguageID) + ":'";
                    xReport.DataDefinition.FormulaFields["lex30"].Text = @"'" + BFunc.bfRptCaption("157", wPrintSelection1.LanguageID) + "'";
                    xReport.DataDefinition.FormulaFields["lex31"].Text = @"'" + BFunc.bfRptCaption("1383", wPrintSelection1.LanguageID) + "'";
                    xReport.DataDefinition.FormulaFields["lex32"].Text = @"'" + BFunc.bfRptCaption("4345", wPrintSelection1.LanguageID) + "'";
                    // lex33 is set on every run and overwritten just below when
                    // daLiFiskalizacijaCG is true.
                    xReport.DataDefinition.FormulaFields["lex33"].Text = @"'" + BFunc.bfRptCaption("12773", wPrintSelection1.LanguageID) + "'";
                    xReport.DataDefinition.FormulaFields["lex17"].Text = @"'" + BFunc.bfRptCaption("182", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex18"].Text = @"'" + BFunc.bfRptCaption("183", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex19"].Text = @"'" + BFunc.bfRptCaption("7989", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex20"].Text = @"'" + BFunc.bfRptCaption("272", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex21"].Text = @"'" + BFunc.bfRptCaption("7990", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex22"].Text = @"'" + BFunc.bfRptCaption("1521", wPrintSelection1.LanguageID) + @"'";
                    xReport.DataDefinition.FormulaFields["lex23"].Text = @"'" + BFunc.bfRptCaption("1291", wPrintSelection1.LanguageID) + @"'";

                    if (daLiFiskalizacijaCG)
                        xReport.DataDefinition.FormulaFields["lex33"].Text = @"'" + BFunc.bfRptCaption("1385", wPrintSelection1.LanguageID) + "'";

                    // The refund amount is read from column Iznos_REF of the first row. If the
                    // column is missing or the read fails, the catch keeps "0.00" so the report
                    // still builds.
                    string kes_refundacija="0.00";
                    try
                    {
                        kes_refundacija = ds.Tables[0].Rows[0]["Iznos_REF"].ToString();
                    }
                    catch
                    {
                        kes_refundacija = "0.00";
                    }

                    // The is-IS culture groups digits with dots and uses a comma for decimals, so
                    // 1234.5 is shown as "1.234,50".
                    xReport.DataDefinition.FormulaFields["lex26"].Text = @"'" + this.meConvert2Decimal(kes_refundacija).ToString("N", new System.Globalization.CultureInfo("is-IS")) + @"'";

                    xReport.DataDefinition.FormulaFields["lex37"].Text = @"'" + BFunc.bfRptCaption("107", wPrintSelection1.LanguageID) + @"'";

                    xReport.DataDefinition.FormulaFields["lex38"].Text = @"'" + Setuj.pSifraUsera + @"'";
                    xReport.DataDefinition.FormulaFields["lex39"].Text = @"'" + BFunc.bfRptCaption("105", wPrintSelection1.LanguageID) + @"'";
                    // This caption is lowercased before it is quoted, unlike the others.
                    xReport.DataDefinition.FormulaFields["lex40"].Text = @"'" + BFunc.bfRptCaption("106", wPrintSelection1.LanguageID).ToLower() + @"'";
                    

                    (crystalReportViewer1.ReportSource as ReportClass)?.Dispose();
                    // The previous report was disposed on the line above before the new one
                    // replaces it here; RefreshReport then renders the new data.
                    crystalReportViewer1.ReportSource = xReport;
                    crystalReportViewer1.RefreshReport();
                }
                catch (Exception ex)
                {
                    // The half-built report is released and Print goes back to the one shown.
                    if (xReport != crystalReportViewer1.ReportSource) xReport?.Dispose();
                    // After a failure xReport points back at the report still in the viewer, or
                    // null if there is none. This keeps Print from using a partly filled report.
                    xReport = crystalReportViewer1.ReportSource as ReportClass;
                    PorukaDlg.PrikaziGresku(ex.Message);
                    this.molimSacekajte1.Visible = false;
                    return 1;
                }
                finally
                {
                    // Runs after the success path and after the catch's return alike, so the
                    // dataset is released and the wait indicator hidden either way.
                    ds.Dispose();
                    this.molimSacekajte1.Visible = false;
                }
                return 0;
        }

        private void wPrintButtonsVertical1_WPrintButtonsVerticalPreviewClick(object sender, WPrintButtonsVertical.WPrintButtonsVerticalPreviewEventArgs e)
        {
            // The status is ignored here because Izvestaj has already shown any error itself.
            Izvestaj();
        }

        private void wPrintButtonsVertical1_WPrintButtonsVerticalPrintClick(object sender, WPrintButtonsVertical.WPrintButtonsVerticalPrintEventArgs e)
        {
            int status=0;
            
                    // A report is built only when the viewer has none, so printing after a preview
                    // sends the previewed report without calling the procedure again. Status stays
                    // 0 when a report is already shown.
                    if (crystalReportViewer1.ReportSource == null)
                    {
                        status = Izvestaj();
                    }
                    
                    if (status ==0)
            {
                        
            // Forces portrait and gives the dialog the button control's own PrinterSettings
            // object, so the choices made in the dialog are what the print call below reads.
            wPrintButtonsVertical1.PrinterSettings.DefaultPageSettings.Landscape = false;
            wPrintButtonsVertical1.printDialog1.PrinterSettings = wPrintButtonsVertical1.PrinterSettings;
            DialogResult result = wPrintButtonsVertical1.printDialog1.ShowDialog(this);
            if (result == DialogResult.OK)
            {
               
                xReport.PrintOptions.PrinterName = wPrintButtonsVertical1.PrinterSettings.PrinterName;
                // Prints the chosen number of copies, uncollated, over the FromPage–ToPage range
                // taken from the same settings object.
                xReport.PrintToPrinter(
                    wPrintButtonsVertical1.PrinterSettings.Copies,
                    false,
                    wPrintButtonsVertical1.PrinterSettings.FromPage,
                    wPrintButtonsVertical1.PrinterSettings.ToPage);
            }
            
            }
        }
    }
}
