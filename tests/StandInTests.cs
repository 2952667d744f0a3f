using System;
using System.Data;
using System.Data.SqlClient;
using Albeno.Systems.Configurations;
using Xunit;

namespace POS.Tests
{
    // SqlClient against the SQL Server stand-in, which hands the calls on to PostgreSQL.
    public class StandInTests
    {
        static DataSet Procedura(string baza, string naziv, params object[] parovi)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(AppSettingsHelper.FormirajKonekcioniStringZaBazu(baza)))
            {
                SqlDataAdapter da = new SqlDataAdapter(naziv, conn);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < parovi.Length; i += 2) da.SelectCommand.Parameters.AddWithValue((string)parovi[i], parovi[i + 1]);
                da.Fill(ds);
            }
            return ds;
        }

        [Fact]
        public void ProceduraDajeViseSkupovaGuidIGresku()
        {
            DataSet dva = Procedura("HUBIE", "sp_RptZbirnaSpecifikacijaRadniDan", "@sifra_preduzeca", 1, "@jezik_id", 1, "@Fk_OrgJed", 1, "@Datum", DateTime.Today);
            Assert.Equal(2, dva.Tables.Count);
            Assert.True(dva.Tables[0].Columns.Contains("Iznos_REF"));

            DataSet zahtevi = Procedura("HubiePos_Razmena", "sp_SignalGetZahteviUPeriodu", "@Sifra_Preduzeca", 1, "@Jezik_Id", 1, "@Kor_Id", 1,
                "@Fk_OrgJed", 1, "@DatumOd", DateTime.Today.AddDays(-30), "@DatumDo", DateTime.Today, "@Task_Id", 9);
            Assert.NotEmpty(zahtevi.Tables[0].Rows);
            Assert.IsType<Guid>(zahtevi.Tables[0].Rows[0]["Guid_Zahteva"]);

            SqlException greska = Assert.Throws<SqlException>(() => Procedura("HUBIE", "sp_VratiNaziv", "@tabela", "nema_je", "@sifra", "1"));
            Assert.Contains("Nepoznata tabela: nema_je", greska.Message);
        }
    }
}
