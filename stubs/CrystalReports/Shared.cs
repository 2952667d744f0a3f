// Stands in for CrystalDecisions.Shared (Crystal Reports): the paper orientation a report is defined with.
namespace CrystalDecisions.Shared
{
	public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }
}
