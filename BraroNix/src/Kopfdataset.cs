/*
 * Defines the Kopfdaten table for ClassDbDataset with forty-eight ClassDbField entries, which the
 * constructor passes to the base class along with the table name; the class adds nothing else. Its
 * first column is Hab_Nr rather than ID_FILE. It is the only dataset class here whose numeric
 * entries use a third number other than 0, with values of 2 and 4 appearing.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Database access for Kopfdaten.
	/// </summary>
	public class KopfDataset : ClassDbDataset
	{

		/// <summary>
		/// Einschlagswert00 through Einschlagswert43 form twenty entries: the first suffix digit
		/// runs 0 to 4 and the second runs 0 to 3. All of them are Nummerisch 3, 0, 4. Anzahl_Due
		/// also passes 4 as its last number. The day and month fields Produktionstag,
		/// Produktionsmonat, Erstelldatum_Tag and Erstelldatum_Monat pass 2, while the year fields
		/// HHJahr, Produktionsjahr and Erstelldatum_Jahr pass 0. Every numeric entry here has 0 as
		/// its second number. PPS, at 10 digits, is the widest numeric column, and Interne_ID is a
		/// 36-character alphanumeric column.
		/// </summary>
		private ClassDbField[] kopf_fields = new ClassDbField[]{
																   new ClassDbField("Hab_Nr", ValidationType.Nummerisch, 5, 0, 0),
																   new ClassDbField("Hab_Name", ValidationType.Alphanumerisch, 30, 0),
																   new ClassDbField("Forstamt", ValidationType.Nummerisch, 3, 0, 0),
																   new ClassDbField("Forstrevier", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("Betrieb", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("HHJahr", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("HABArt", ValidationType.Alphanumerisch, 1, 0),
																   new ClassDbField("Aufnahmeart", ValidationType.Alphanumerisch,1,0),
																   new ClassDbField("Aufnahmeart_Code", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Aufnahmenummer", ValidationType.Nummerisch, 2, 0, 0),
																   new ClassDbField("Plannummer", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Einschlagsursache", ValidationType.Alphanumerisch, 1, 0),
																   new ClassDbField("Einschlagswert00", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert01", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert02", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert03", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert10", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert11", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert12", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert13", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert20", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert21", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert22", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert23", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert30", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert31", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert32", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert33", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert40", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert41", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert42", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Einschlagswert43", ValidationType.Nummerisch, 3, 0, 4),
																   new ClassDbField("Modell", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Anzahl_Due", ValidationType.Nummerisch, 2, 0, 4),
																   new ClassDbField("Due_Status", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Fallpruefung", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("Produktionstag", ValidationType.Nummerisch, 2, 0, 2),
																   new ClassDbField("Produktionsmonat", ValidationType.Nummerisch, 2, 0, 2),
																   new ClassDbField("Produktionsjahr", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Ersteller", ValidationType.Alphanumerisch, 30, 0),
																   new ClassDbField("Erstelldatum_Tag", ValidationType.Nummerisch, 2, 0, 2),
																   new ClassDbField("Erstelldatum_Monat", ValidationType.Nummerisch, 2, 0, 2),
																   new ClassDbField("Erstelldatum_Jahr", ValidationType.Nummerisch, 4, 0, 0),
																   new ClassDbField("Kommentar1_HABKopf", ValidationType.Alphanumerisch, 40, 0),
																   new ClassDbField("Kommentar2_HABKopf", ValidationType.Alphanumerisch, 45, 0),
																   new ClassDbField("plausi", ValidationType.Nummerisch, 1, 0, 0),
																   new ClassDbField("PPS", ValidationType.Nummerisch, 10, 0, 0),
																   new ClassDbField("Interne_ID", ValidationType.Alphanumerisch, 36, 0)

															   };

		/// <summary>
		/// This runs after kopf_fields is initialized. The constructor only names the table and
		/// hands over the columns.
		/// </summary>
		public KopfDataset()
		{
			TableName = "Kopfdaten";
			// Fields receives the kopf_fields reference. Column names are unchecked string
			// literals, so a misspelt name is not a compile error.
			Fields = kopf_fields;
		}

	}
}
