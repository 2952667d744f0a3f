using System;

namespace POS
{
    // Panel of one exchange request with the unit's scales: its data and the state of each stage.
    public class FrmSignalVagaRazmenaPanel : FrmSignalRazmenaPanel
    {
        public FrmSignalVagaRazmenaPanel(Guid xGuid, Int32 xFk_OrgJed)
            : base(xGuid, xFk_OrgJed, "sp_SignalGetVagaZahtev",
                   new String[,] { { "T", "Tasteri" }, { "G", "Grupe artikala" }, { "A", "Artikli" } },
                   new String[] { "10815", "16155", "70", "231" }, "Vaga")
        {
        }
    }
}
