/*
 * Expects DA_LI_RINFUZ to be true for ArtikalDodatniFlagovi(1) alone among 1 to 5, and false even
 * for 1 when the database cannot be reached.
 */
using Xunit;

namespace POS.Tests
{
    public class ArtikalTests
    {
        public ArtikalTests() { TestPomoc.Prijavi(); }

        [Fact]
        public void RinfuzSamoZaAktivanRedSaObaFlaga()
        {
            Assert.True(new ArtikalDodatniFlagovi(1).DA_LI_RINFUZ);
            Assert.False(new ArtikalDodatniFlagovi(2).DA_LI_RINFUZ);
            Assert.False(new ArtikalDodatniFlagovi(3).DA_LI_RINFUZ);
            Assert.False(new ArtikalDodatniFlagovi(4).DA_LI_RINFUZ);
            Assert.False(new ArtikalDodatniFlagovi(5).DA_LI_RINFUZ);
        }

        [Fact]
        public void BezBazeNijeRinfuz()
        {
            string konekcija = BazneKlase.Setuj.pConnectionString;
            // Port 1 on the local machine with a two-second timeout makes the connection fail
            // quickly, and the finally block restores the shared connection string so later tests
            // still reach the database.
            BazneKlase.Setuj.pConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=HUBIE;User ID=pos;Password=pos;Connect Timeout=2";
            try { Assert.False(new ArtikalDodatniFlagovi(1).DA_LI_RINFUZ); }
            finally { BazneKlase.Setuj.pConnectionString = konekcija; }
        }
    }
}
