/*
 * Holds two serializable Int64 IDs and sets them by tab page; an ID for page 0 or 1 also clears
 * the page 2 ID.
 */
using System;

namespace POS
{
    [Serializable()]
    public class CURR_IDs_AZU_VOZ
    {
        private Int64 _ID_VOZ_TP0; public Int64 ID_VOZ_TP0 { get { return _ID_VOZ_TP0; } set { _ID_VOZ_TP0 = value; } }
        private Int64 _ID_VOZ_IZU_TP2; public Int64 ID_VOZ_IZU_TP2 { get { return _ID_VOZ_IZU_TP2; } set { _ID_VOZ_IZU_TP2 = value; } }

        public CURR_IDs_AZU_VOZ()
        {
            Anuliraj();
        }

        public void SetCurrentID(Int64 id, int tabPage)
        {
            // Both IDs are zeroed first, so any page 2 ID left from before is dropped; other page
            // numbers change nothing.
            if(tabPage == 0 || tabPage == 1)
            {
                Anuliraj();
                this.ID_VOZ_TP0 = id;                
            }

            if(tabPage == 2)
                this.ID_VOZ_IZU_TP2 = id;
        }

        private void Anuliraj()
        {
            this.ID_VOZ_TP0 = 0;
            this.ID_VOZ_IZU_TP2 = 0;
        }

    }
}
