/*
 * Lays out a portrait report through the base class's builders. Header captions come first, then
 * the working day, unit and report date fields. Next come a caption line and one line per payment
 * total ending with Ukupno, then a table of registers, receipt numbers, fiscal numbers and
 * amounts, and finally two footer lines with page number and total page count.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.RptForme.Reports
{
	// Day summary of a unit (sp_RptZbirnaSpecifikacijaRadniDan): totals by payment type, then the day's receipts; portrait.
	public class rZbirnaSpecifikacijaRadniDan : ReportClass
	{
		public rZbirnaSpecifikacijaRadniDan()
		{
			// T names the data source used in every "{T.Field}" reference and, with "_1" added,
			// the table's source, so all these references follow this one constant.
			const string T = "sp_RptZbirnaSpecifikacijaRadniDan";
			PrintOptions.PaperOrientation = PaperOrientation.Portrait;
			AddLine("lex1");
			AddLine("lex2", "lex3");
			AddLine("lex4");
			AddLine();
			AddLine("lex5");
			AddLine("lex7", "{" + T + ".Radni_Dan}");
			AddLine("lex9", "{" + T + ".Sifra_OJ}", "{" + T + ".Naziv_OJ}");
			AddLine("lex15", "{" + T + ".Datum_Izvestaja}");
			AddLine();
			AddLine("lex10", ">lex11");
			AddLine("lex17", ">{" + T + ".Gotovina}");
			AddLine("lex18", ">{" + T + ".Cekovi}");
			AddLine("lex19", ">{" + T + ".Kartice}");
			AddLine("lex20", ">{" + T + ".Virman}");
			AddLine("lex21", ">{" + T + ".Vauceri}");
			AddLine("lex23", ">lex26");
			AddLine("lex22", ">{" + T + ".Ukupno}");
			AddTable(T + "_1", "Kasa=lex30", "Broj_Racuna=lex31", "Fiskalni_Broj=lex33", "Iznos=lex32");
			AddPageFooter("lex37", "lex38");
			AddPageFooter("lex39", "{PageNumber}", "lex40", "{TotalPageCount}");
		}
	}
}
