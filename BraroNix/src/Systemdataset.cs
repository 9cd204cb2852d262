/*
 * Defines the Systemdaten table as forty-eight ClassDbField entries, which the constructor hands
 * to ClassDbDataset along with the table name; the class has no other members. Like KopfDataset,
 * and unlike the remaining dataset classes, it has no ID_FILE column. Every numeric entry here
 * passes 0 for both trailing numbers, and most alphanumeric entries are either 25 or 3 characters
 * wide.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Database access for System Data.
	/// </summary>
	public class SystemDataset : ClassDbDataset
	{
		/// <summary>
		/// Forstamt, Forstrevier and Ersteller each get a numeric Nummer followed by five
		/// 25-character alphanumeric fields: Name, Adresse1, Adresse2, Telefon and Fax. The Nummer
		/// is 3 digits for Forstamt and 2 digits for the other two. Einschaltbild through
		/// Auto_Backup are six single-digit numeric fields. Ha1 to Ha16 are sixteen 3-character
		/// alphanumeric entries. FolgeNr1 and FolgeNr2 are 6 digits wide, the same width as
		/// Polter_Nr and Holznummer in the wood tables. Email is a 20-character alphanumeric field.
		/// </summary>
		private ClassDbField[] system_fields = new ClassDbField[]{
			new ClassDbField("Strukturnummer", ValidationType.Nummerisch, 3, 0, 0),
			new ClassDbField("Forstamt_Nummer", ValidationType.Nummerisch, 3, 0, 0),
			new ClassDbField("Forstamt_Name", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstamt_Adresse1", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstamt_Adresse2", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstamt_Telefon", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstamt_Fax", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstrevier_Nummer", ValidationType.Nummerisch, 2, 0, 0),
			new ClassDbField("Forstrevier_Name", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstrevier_Adresse1", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstrevier_Adresse2", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstrevier_Telefon", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Forstrevier_Fax", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Ersteller_Nummer", ValidationType.Nummerisch, 2, 0, 0),
			new ClassDbField("Ersteller_Name", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Ersteller_Adresse1", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Ersteller_Adresse2", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Ersteller_Telefon", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Ersteller_Fax", ValidationType.Alphanumerisch, 25, 0),
			new ClassDbField("Einschaltbild", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Einschaltmelodie", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Piepser", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Doppelte_Hnr", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Modus", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Auto_Backup", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Ha1", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha2", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha3", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha4", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha5", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha6", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha7", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha8", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha9", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha10", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha11", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha12", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha13", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha14", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha15", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Ha16", ValidationType.Alphanumerisch, 3, 0),
			new ClassDbField("Suche1", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("Suche2", ValidationType.Nummerisch, 1, 0, 0),
			new ClassDbField("FolgeNr1", ValidationType.Nummerisch,6,0,0),
			new ClassDbField("FolgeNr2", ValidationType.Nummerisch,6,0,0),
			new ClassDbField("FolgeFarbe", ValidationType.Alphanumerisch,3,0),
			new ClassDbField("FolgeAlle", ValidationType.Nummerisch,1,0,0),
			new ClassDbField("Email", ValidationType.Alphanumerisch, 20, 0)
		};

		/// <summary>
		/// system_fields is filled by its initializer before this body runs.
		/// </summary>
		public SystemDataset()
		{
			TableName = "Systemdaten";
			// Fields receives the system_fields reference. Column names are string literals that
			// the compiler cannot check.
			Fields = system_fields;
		}

	}
}
