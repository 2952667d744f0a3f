/*
 * Checks once, when constructed, whether an article has an active scale record marked as measured
 * and for the scale, and exposes the result as a read-only flag.
 */
using System;
using System.Linq;

namespace POS
{
    class ArtikalDodatniFlagovi
    {
        int FkArtikal;
        bool dalirinfuz=false;
        #region Konstruktori
        internal ArtikalDodatniFlagovi(int fkArtikal)
        {
            FkArtikal = fkArtikal;
            dalirinfuz = false;
            // The lookup runs only here, so the flag stays fixed for the object's life.
            GetDaLiRinfuz();
        }
        #endregion
        #region Metode
        private void GetDaLiRinfuz()
        {
            string query = "select Pk_id from hubie.dbo.m_ArtikalVaga V WHERE V.Neaktivnost = 0 AND V.DaLiSeMeri = 1 AND V.DaLiZaVagu = 1 AND V.Fk_Artikal = " + FkArtikal.ToString();
            try
            {
                Object zaProvjeru = EpControls.Data.epDataObjects.VratiPodatakExecuteText(query);
                // Only a returned id that converts to an int above zero sets the flag.
                if (EpControls.Misc.Konverter.KonvertujObjekatInt(zaProvjeru) > 0) dalirinfuz = true;
            }
            catch
            {
                // Any failed query or conversion leaves the flag false.
                dalirinfuz = false;
            }
        }
        #endregion
        #region Properties
        internal Boolean DA_LI_RINFUZ
        {
            get { return dalirinfuz; }
        }
        #endregion
    }
}
