// Stand-in for the maker's base form library: the base of every form, the report form and the form catalogue.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Albeno.PoslovneKlase
{
    public class FormaHubie
    {
        public int Id { get; set; }
        public string NamespaceForme { get; set; } = String.Empty;
        public string NazivGlavneTabele { get; set; } = String.Empty;
        public int RptModel { get; set; }
        public string NazivReportSP { get; set; } = String.Empty;
        public string HelpTopicForme { get; set; } = String.Empty;
        public int NivoPristupZaIzmenu { get; set; }
        public string NazivBaze { get; set; } = String.Empty;
    }
}

namespace Albeno.Kontroleri
{
    public static class Administracija
    {
        // The form's record in the catalogue of forms (dbo.forma); null when the catalogue does not know it.
        public static Albeno.PoslovneKlase.FormaHubie NadjiFormuPoNazivu(string naziv)
        {
            DataTable t = EpControls.Data.epDataObjects.VratiTabeluExecuteText(
                "select id, namespace_forme, naziv_glavne_tabele, rpt_model, naziv_report_sp, help_topic, nivo_pristupa_za_izmenu, naziv_baze from dbo.forma where naziv = @p", naziv);
            if (t.Rows.Count == 0) return null;
            DataRow r = t.Rows[0];
            return new Albeno.PoslovneKlase.FormaHubie
            {
                Id = Convert.ToInt32(r[0]), NamespaceForme = r[1].ToString(), NazivGlavneTabele = r[2].ToString(),
                RptModel = Convert.ToInt32(r[3]), NazivReportSP = r[4].ToString(), HelpTopicForme = r[5].ToString(),
                NivoPristupZaIzmenu = Convert.ToInt32(r[6]), NazivBaze = r[7].ToString()
            };
        }
    }
}

namespace Albeno.Forme.Interfejsi
{
    public interface IBaznaForma
    {
        bool IspunjenPreduslovZaStartovanje { get; }
        int TrenutniJezik { get; set; }
        int DefaultJezik { get; set; }
        bool JeFormaPozvanaIzDrugeForme { get; set; }
        int RptModel { get; set; }
        bool UserImaRWOgranicenje { get; set; }
        HelpProvider EpHelpProvider { get; }
        void PrikaziModalnuFormu();
    }
}

namespace BazneKlase
{
    public class BaznaForma : Form, Albeno.Forme.Interfejsi.IBaznaForma
    {
        public enum ModForme { NullMod, InsertMod, UpdateMod }

        public DataSet epDataSet = new DataSet();
        public DataSet dsMultiLingval = new DataSet();
        public HelpProvider EpHelp = new HelpProvider();
        public ToolTip EpToolTip = new ToolTip();
        public BibliotekaKlasa.EpH_Export EXPORT = new BibliotekaKlasa.EpH_Export();
        public BibliotekaKlasa.EpH_Layout LAYOUT = new BibliotekaKlasa.EpH_Layout();
        public BibliotekaKlasa.EpH_Headers EpH_HEADERS = new BibliotekaKlasa.EpH_Headers();
        public DataGrid pAktivniGrid = new DataGrid();

        [DefaultValue(0)]
        public int pIdLexeme { get; set; }
        public int pTrenutniJezik { get; set; }

        public BaznaForma()
        {
            pTrenutniJezik = Albeno.Init.AktivanJezik.ID;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && pIdLexeme > 0) Text = GetTextLekseme(pIdLexeme);
            base.OnLoad(e);
        }

        // Mono lays out a grid's fill columns only when the grid lays itself out after the designer's ResumeLayout(false).
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RasporediGridove(this);
        }

        static void RasporediGridove(Control roditelj)
        {
            foreach (Control c in roditelj.Controls)
            {
                if (c is DataGridView) c.PerformLayout();
                RasporediGridove(c);
            }
        }

        public string GetTextLekseme(int id) { return BazneFunkcije.bfMojCaption(id.ToString()); }
        public string GetTekstPoruke(int id) { return BazneFunkcije.dajTextPoruke(id.ToString()); }

        public int meConvert2Int32(object o) { return EpControls.Misc.Konverter.KonvertujObjekatInt(o); }
        public decimal meConvert2Decimal(object o) { return EpControls.Misc.Konverter.KonvertujObjekatDecimal(o); }
        public DateTime meConvert2DateTime(object o) { return EpControls.Misc.Konverter.KonvertujObjekatDateTime(o); }

        // Runs the procedure with the name/value pairs on the main database; every result set is one table.
        public DataSet KreirajDatasetPodaci(string procedura, object[,] parametri)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(Setuj.pConnectionString))
            using (SqlCommand cmd = new SqlCommand(procedura, conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < parametri.GetLength(0); i++)
                    cmd.Parameters.AddWithValue(parametri[i, 0].ToString(), parametri[i, 1] ?? DBNull.Value);
                try
                {
                    new SqlDataAdapter(cmd).Fill(ds);
                }
                catch (SqlException ex)
                {
                    Albeno.Windows.Controls.HubieDialogs.PorukaDlg.PrikaziGresku(TekstGreske(ex));
                }
            }
            return ds;
        }

        // The server's messages, each once (Mono's SqlException.Message repeats them).
        protected static string TekstGreske(SqlException ex)
        {
            System.Collections.Generic.List<string> poruke = new System.Collections.Generic.List<string>();
            foreach (SqlError e in ex.Errors) if (!poruke.Contains(e.Message)) poruke.Add(e.Message);
            return poruke.Count > 0 ? string.Join(Environment.NewLine, poruke) : ex.Message;
        }

        public bool IspunjenPreduslovZaStartovanje { get { return true; } }
        public int TrenutniJezik { get { return pTrenutniJezik; } set { pTrenutniJezik = value; } }
        public int DefaultJezik { get; set; }
        public bool JeFormaPozvanaIzDrugeForme { get; set; }
        public int RptModel { get; set; }
        public bool UserImaRWOgranicenje { get; set; }
        public HelpProvider EpHelpProvider { get { return EpHelp; } }
        public void PrikaziModalnuFormu() { ShowDialog(); }
    }

    public class EpRptForm : BaznaForma
    {
        public epKontrole.MolimSacekajte molimSacekajte1;

        public EpRptForm()
        {
            molimSacekajte1 = new epKontrole.MolimSacekajte();
            molimSacekajte1.Visible = false;
            Controls.Add(molimSacekajte1);
        }

        protected override void OnLoad(EventArgs e)
        {
            molimSacekajte1.BringToFront();
            base.OnLoad(e);
        }
    }
}
