// Stand-in for the maker's dialog library: message dialogs under the names the forms use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BibliotekaKlasa.BazneKlase
{
    public class PorukaForma : Form
    {
        public Label lblPoruka = new Label();

        public PorukaForma(string naslov, string poruka, MessageBoxButtons dugmad)
        {
            Text = naslov;
            Name = "PorukaForma";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 150);
            lblPoruka.Name = "lblPoruka";
            lblPoruka.Text = poruka;
            lblPoruka.SetBounds(12, 12, 396, 90);
            Controls.Add(lblPoruka);
            if (dugmad == MessageBoxButtons.YesNo)
            {
                AcceptButton = Dugme("Da", DialogResult.Yes, 220);
                CancelButton = Dugme("Ne", DialogResult.No, 320);
            }
            else AcceptButton = CancelButton = Dugme("U redu", DialogResult.OK, 320);
        }

        Button Dugme(string tekst, DialogResult rezultat, int x)
        {
            Button b = new Button { Text = tekst, DialogResult = rezultat };
            b.SetBounds(x, 112, 88, 28);
            Controls.Add(b);
            return b;
        }
    }

}

namespace Albeno.Windows.Controls.HubieDialogs
{
    using BibliotekaKlasa.BazneKlase;

    public class PorukaDlg
    {
        public static DialogResult Prikazi(string naslov, string poruka, MessageBoxButtons dugmad)
        {
            using (PorukaForma f = new PorukaForma(naslov, poruka, dugmad))
                return f.ShowDialog(Form.ActiveForm);
        }

        public static void PrikaziGresku(string poruka) { Prikazi("Greška", poruka, MessageBoxButtons.OK); }
        public static void PrikaziInfoPoruku(string poruka) { Prikazi("Informacija", poruka, MessageBoxButtons.OK); }
        public static DialogResult PrikaziDialogPitanjeDaNe(string poruka) { return Prikazi("Pitanje", poruka, MessageBoxButtons.YesNo); }
    }
}

namespace Albeno.Windows.Controls.GalromexDialogs
{
    public class PorukaDlg : Albeno.Windows.Controls.HubieDialogs.PorukaDlg { }
}

namespace Europos.Windows.Controls.HubieDialogs
{
    public class PorukaDlg : Albeno.Windows.Controls.HubieDialogs.PorukaDlg { }
}

namespace BazneKlase.EpUtil
{
    public enum EpMessageBoxType { Informacija, Greska, Pitanje }
    public enum EpMessageBoxIcon { None, Information, Exclamation, Error, Question }

    public static class EpMessageBox
    {
        public static DialogResult Show(string naslov, string poruka, bool modalno, EpMessageBoxType tip, EpMessageBoxIcon ikona)
        {
            return Albeno.Windows.Controls.HubieDialogs.PorukaDlg.Prikazi(naslov, poruka,
                tip == EpMessageBoxType.Pitanje ? MessageBoxButtons.YesNo : MessageBoxButtons.OK);
        }
    }
}
