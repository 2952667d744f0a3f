/*
 * Lays out a landscape report through the base class's builders. It has caption lines (one left
 * blank), then a table of the procedure's rows with one column per field=caption pair. Two footer
 * lines follow, the second carrying the page number and total page count.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.RptForme.Reports
{
	// Free-of-charge receipt items per organisational unit (sp_RptBesplatniRacunOrgJed), landscape.
	public class rBesplatniRacunOJ : ReportClass
	{
		public rBesplatniRacunOJ()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddLine("lex1");
			AddLine("lex2", "lex3");
			AddLine("lex4");
			AddLine();
			AddLine("lex5");
			AddLine("lex6");
			AddLine("lex7", "lex8");
			AddLine("lex9", "lex10");
			AddLine("lex11", "lex12");
			AddTable("sp_RptBesplatniRacunOrgJed", "OJ", "Datum=lex15", "Sifra_Artikla=lex16", "Naziv_Artikla=lex17",
				"Kolicina=lex18", "Cena=lex19", "Iznos=lex20", "Kasa=lex21", "Broj_Racuna=lex22");
			AddPageFooter("lex37", "lex38");
			AddPageFooter("lex39", "{PageNumber}", "lex40", "{TotalPageCount}");
		}
	}
}
