// Stand-in for the maker's base libraries: session values, settings, captions, messages and data helpers.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Albeno.Init
{
    public class AktivnoPreduzece { public static int Sifra; }
    public class AktivanJezik { public static int ID; }
    public class AktivanKorisnik { public static int ID; }
    public class AktivnaForma { public static Albeno.PoslovneKlase.FormaHubie Forma; }
}

namespace Europos.Init
{
    public class AktivnoPreduzece : Albeno.Init.AktivnoPreduzece { }
    public class AktivanJezik : Albeno.Init.AktivanJezik { }
    public class AktivanKorisnik : Albeno.Init.AktivanKorisnik { }
}

namespace Albeno.Systems.Configurations
{
    public static class AppSettingsHelper
    {
        public static string Podesavanje(string kljuc) { return ConfigurationManager.AppSettings[kljuc] ?? String.Empty; }

        public static string FormirajKonekcioniStringZaBazu(string nazivBaze)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = Podesavanje("SqlServer");
            b.InitialCatalog = nazivBaze;
            b.UserID = Podesavanje("SqlKorisnik");
            b.Password = Podesavanje("SqlLozinka");
            b.Encrypt = false;
            return b.ConnectionString;
        }
    }
}

namespace BibliotekaKlasa
{
    public class Class1
    {
        public static string pImeBaze = "HUBIE";
        public static string pImeBazePomocni = String.Empty;
        public static string pFormaNamespace = String.Empty;
        public static string pFormaNamespacePomocni = String.Empty;
        public static string pHelpName = String.Empty;
    }

    public class EpRWPrava
    {
        // The form is read-only for the user when his access level is below the level the form asks for editing.
        public static bool meDaLiOgranicenje(int idForme)
        {
            return global::BazneKlase.Setuj.pNivoPristupaKorisnika < global::BazneKlase.Setuj.pNivoPristupaKorisnikaZaIzmenuPodataka;
        }
    }
}

namespace BazneKlase
{
    public static class Setuj
    {
        public static string pConnectionString = String.Empty;
        public static SqlConnection epConn = new SqlConnection();
        public static int pAktivnoPreduzece;
        public static string pNazivAktivnogPreduzeca = String.Empty;
        public static string pAdresaAktivnogPreduzeca = String.Empty;
        public static string pMestoAktivnogPreduzeca = String.Empty;
        public static string pPoslovnaGodina = String.Empty;
        public static string pSifraUsera = String.Empty;
        public static int pGlavniJezik;
        public static string pParametar4 = String.Empty;
        public static int RptModel;
        public static string pKojaSpRpt = String.Empty;
        public static string pKojaTabelaIzbazeJeVodeca = String.Empty;
        public static int pNivoPristupaKorisnikaZaIzmenuPodataka;
        public static int pNivoPristupaKorisnika;

        // What the login does: the active company, language and user, read from the main database.
        public static void Prijava(int preduzece, int jezik, int korisnik)
        {
            pConnectionString = Albeno.Systems.Configurations.AppSettingsHelper.FormirajKonekcioniStringZaBazu(BibliotekaKlasa.Class1.pImeBaze);
            epConn.ConnectionString = pConnectionString;
            Albeno.Init.AktivnoPreduzece.Sifra = pAktivnoPreduzece = preduzece;
            Albeno.Init.AktivanJezik.ID = pGlavniJezik = jezik;
            Albeno.Init.AktivanKorisnik.ID = korisnik;
            BazneFunkcije.Isprazni();
            DataRow p = Red("select naziv, adresa, mesto, poslovna_godina from dbo.preduzece where sifra = @p", preduzece);
            if (p != null)
            {
                pNazivAktivnogPreduzeca = p[0].ToString();
                pAdresaAktivnogPreduzeca = p[1].ToString();
                pMestoAktivnogPreduzeca = p[2].ToString();
                pPoslovnaGodina = p[3].ToString();
            }
            DataRow k = Red("select korisnicko_ime from dbo.korisnik where id = @p", korisnik);
            if (k != null) pSifraUsera = k[0].ToString();
        }

        static DataRow Red(string upit, object vrednost)
        {
            DataTable t = EpControls.Data.epDataObjects.VratiTabeluExecuteText(upit, vrednost);
            return t.Rows.Count > 0 ? t.Rows[0] : null;
        }

        public static void SetUskladiteneProcedure(Albeno.PoslovneKlase.FormaHubie forma)
        {
            pKojaSpRpt = forma.NazivReportSP;
        }
    }

    public static class BazneFunkcije
    {
        static readonly Dictionary<string, string> kes = new Dictionary<string, string>();

        internal static void Isprazni() { kes.Clear(); }

        static string Tekst(string tabela, string id, int jezik)
        {
            string kljuc = tabela + "|" + id + "|" + jezik;
            string tekst;
            if (kes.TryGetValue(kljuc, out tekst)) return tekst;
            int broj;
            if (!Int32.TryParse(id, out broj)) return String.Empty;
            object o = EpControls.Data.epDataObjects.VratiPodatakExecuteText(
                "select tekst from dbo." + tabela + " where id = @p and fk_jezik = @j", broj, jezik);
            tekst = o == null || o == DBNull.Value ? String.Empty : o.ToString();
            kes[kljuc] = tekst;
            return tekst;
        }

        public static string bfMojCaption(string id) { return Tekst("leksema", id, Albeno.Init.AktivanJezik.ID); }
        public static string bfRptCaption(string id, int jezik) { return Tekst("leksema", id, jezik); }
        public static string dajTextPoruke(string id) { return Tekst("poruka", id, Albeno.Init.AktivanJezik.ID); }
    }

    public static class KonverzijaEkstenzije
    {
        public static int meConvert2Int32(this string vrednost) { return EpControls.Misc.Konverter.KonvertujObjekatInt(vrednost); }
    }
}

namespace EpControls.Data
{
    public static class epDataObjects
    {
        static SqlCommand Komanda(SqlConnection conn, string upit, object[] vrednosti)
        {
            SqlCommand cmd = new SqlCommand(upit, conn);
            if (vrednosti.Length > 0) cmd.Parameters.AddWithValue("@p", vrednosti[0]);
            if (vrednosti.Length > 1) cmd.Parameters.AddWithValue("@j", vrednosti[1]);
            return cmd;
        }

        // First column of the first row of a text query on the main database; null when there is none.
        public static object VratiPodatakExecuteText(string upit, params object[] vrednosti)
        {
            using (SqlConnection conn = new SqlConnection(BazneKlase.Setuj.pConnectionString))
            {
                conn.Open();
                return Komanda(conn, upit, vrednosti).ExecuteScalar();
            }
        }

        public static DataTable VratiTabeluExecuteText(string upit, params object[] vrednosti)
        {
            DataTable t = new DataTable();
            using (SqlConnection conn = new SqlConnection(BazneKlase.Setuj.pConnectionString))
                new SqlDataAdapter(Komanda(conn, upit, vrednosti)).Fill(t);
            return t;
        }
    }
}

namespace EpControls.Misc
{
    public static class Konverter
    {
        public static int KonvertujObjekatInt(object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            int broj;
            return Int32.TryParse(o.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out broj) ? broj : 0;
        }

        public static decimal KonvertujObjekatDecimal(object o)
        {
            if (o == null || o == DBNull.Value) return 0m;
            if (o is decimal) return (decimal)o;
            decimal broj;
            string s = o.ToString().Trim();
            if (Decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out broj)) return broj;
            return Decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out broj) ? broj : 0m;
        }

        public static DateTime KonvertujObjekatDateTime(object o)
        {
            if (o is DateTime) return (DateTime)o;
            DateTime datum;
            string s = o == null ? String.Empty : o.ToString().Trim();
            if (DateTime.TryParseExact(s, new[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum)) return datum;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum) ? datum : DateTime.MinValue;
        }
    }
}
