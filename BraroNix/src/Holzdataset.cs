/*
 * Defines the Holzdaten table, the widest of these dataset classes at fifty ClassDbField entries.
 * Each entry gives a column name, a validation type and numeric arguments. The constructor passes
 * the per-instance array and the table name to ClassDbDataset, and the class defines nothing else,
 * so all row handling is inherited. Its columns overlap with VorbelDataset: twenty-seven of the
 * twenty-eight Vorbeldaten columns appear here with the same arguments, the exception being
 * Bemerkung_vorbel.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Database access for Holz Data.
	/// </summary>
	public class HolzDataset : ClassDbDataset
	{

		/// <summary>
		/// Field initializers have already run by this point, so Holz_fields is populated even
		/// though it is declared after this constructor.
		/// </summary>
		public HolzDataset()
		{
			TableName = "Holzdaten";
			// Fields takes the array reference from Holz_fields. The table name and every column
			// name are string literals that the compiler does not check.
			Fields = Holz_fields;
		}

		/// <summary>
		/// The numeric entries with a non-zero second number are Laenge (2, 2), Produktionsmenge,
		/// Festmeter_oR and Gesamtmenge (each 4, 2); all others pass 0. Polter_Nr (6 digits) and
		/// Polternummer (4 digits) are separate numeric columns. The numeric columns holzart_code,
		/// guete_code, vso_code, stkl_code and est_code exist alongside the alphanumeric Holzart,
		/// Guete, Verwendungssorte, Staerkeklasse and EST_Kennzeichen.
		/// </summary>
		private ClassDbField[] Holz_fields = new ClassDbField[]{
																   new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
																   new ClassDbField("Polter_Nr", ValidationType.Nummerisch, 6, 0, 0),
																   new ClassDbField("Holznummer", ValidationType.Nummerisch, 6, 0, 0),
																   new ClassDbField("Klammer_Kategorie", ValidationType.Alphanumerisch, 1, 0),
																   new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
																   new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
																   new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch,4,0),
																   new ClassDbField("Staerkeklasse", ValidationType.Alphanumerisch, 4, 0),
																   new ClassDbField("Guete", ValidationType.Alphanumerisch, 3, 0),
																   new ClassDbField("Rindenkennzeichen", ValidationType.Alphanumerisch, 4, 0),
																   new ClassDbField("Rindenabzug", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("Laenge", ValidationType.Nummerisch, 2, 2, 0),
																   new ClassDbField("Durchmesser_oR", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Durchmesser_mR", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("membem", ValidationType.Alphanumerisch, 5, 0),
																   new ClassDbField("sumbem", ValidationType.Alphanumerisch, 5, 0),
																   new ClassDbField("Rollenlaenge", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
																   new ClassDbField("Farbe", ValidationType.Alphanumerisch, 3, 0),
																   new ClassDbField("Entrindungszustand", ValidationType.Alphanumerisch, 2, 0),
																   new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Rottennummer", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Rottenteil", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("Kostenart_Code", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Produktionsmenge", ValidationType.Nummerisch, 4, 2, 0),
																   new ClassDbField("P_einheit_kurz", ValidationType.Alphanumerisch, 6, 0),
																   new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Polternummer", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
																   new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
																   new ClassDbField("Bemerkung_holz", ValidationType.Alphanumerisch, 40, 0),
																   new ClassDbField("Festmeter_oR", ValidationType.Nummerisch, 4, 2, 0),
																   new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("holzart_code", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("guete_code", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("vso_code", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("stkl_code", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Holzart_EST", ValidationType.Alphanumerisch, 3, 0),
																   new ClassDbField("Holzart_USER", ValidationType.Alphanumerisch, 3, 0),
																   new ClassDbField("MBT_Verfahren", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Stkl_HKS", ValidationType.Alphanumerisch, 4, 0),
																   new ClassDbField("EST_Kennzeichen", ValidationType.Alphanumerisch, 2, 0),
																   new ClassDbField("est_code", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("Vorbel", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("NH_Proz", ValidationType.Nummerisch, 2, 0, 0),
																  new ClassDbField("Gesamtmenge", ValidationType.Nummerisch, 4, 2, 0)
																	
															   };

	}
}
