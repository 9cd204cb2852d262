/*
 * Defines the Brennholzdaten table for ClassDbDataset as thirty-one ClassDbField entries, built
 * per instance, each naming a column with its validation type and numeric arguments. The
 * constructor passes them, together with the table name, to the base class. Alphanumeric entries
 * take two numbers after the type and numeric entries take three, matching the two ClassDbField
 * constructor forms used throughout these dataset classes. The class defines no methods of its
 * own, so all row handling is inherited.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Database access for Brennholz Data.
	/// </summary>
	public class BrennholzDataset : ClassDbDataset
	{
		/// <summary>
		/// Like HolzDataset, the table starts with ID_FILE and Polter_Nr. The numeric entries with
		/// a non-zero second number are Brutto_Eh, Produktionsmenge and Festmeter_oR, each passed
		/// as 4, 2, 0. Fourteen columns reappear in BrennVorbelDataset with identical arguments.
		/// Vorbel, holzart_code, guete_code, vso_code and stkl_code also appear in HolzDataset with
		/// the same arguments.
		/// </summary>
		private ClassDbField[] Brennholz_fields = new ClassDbField[]{
																		new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
																		new ClassDbField("Polter_Nr", ValidationType.Nummerisch, 6, 0, 0),
																		new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
			                                                            new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
			                                                            new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch,4,0),
			                                                            new ClassDbField("Staerkeklasse", ValidationType.Alphanumerisch, 4, 0),
			                                                            new ClassDbField("Guete", ValidationType.Alphanumerisch, 3, 0),
			                                                            new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
				                                                        new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
				                                                        new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
				                                                        new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("Ermittlungsart_PM", ValidationType.Nummerisch, 2, 0, 0),
				                                                        new ClassDbField("Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
				                                                        new ClassDbField("Brutto_Eh", ValidationType.Nummerisch, 4, 2, 0),
				                                                        new ClassDbField("Rettungspunkt", ValidationType.Alphanumerisch, 8, 0),
				                                                        new ClassDbField("Produktionsmenge", ValidationType.Nummerisch, 4, 2, 0),
				                                                        new ClassDbField("P_einheit_kurz", ValidationType.Alphanumerisch, 6, 0),
				                                                        new ClassDbField("Bemerkung_intern", ValidationType.Alphanumerisch, 40, 0),
				                                                        new ClassDbField("Bemerkung_extern", ValidationType.Alphanumerisch, 40, 0),
				                                                        new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0),
				                                                        new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("Holznummer", ValidationType.Nummerisch, 6, 0, 0),
				                                                        new ClassDbField("Festmeter_oR", ValidationType.Nummerisch, 4, 2, 0), 
                                                                        new ClassDbField("holzart_code", ValidationType.Nummerisch, 2, 0, 0),
				                                                        new ClassDbField("guete_code", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("vso_code", ValidationType.Nummerisch, 3, 0, 0),
				                                                        new ClassDbField("stkl_code", ValidationType.Nummerisch, 4, 0, 0),
				                                                        new ClassDbField("Vorbel", ValidationType.Nummerisch, 1, 0, 0)

															   };

		/// <summary>
		/// This runs after the Brennholz_fields initializer, which is why the array can be handed
		/// over here despite field order in the class.
		/// </summary>
		public BrennholzDataset()
		{
			// Table and column names are plain string literals, so a typo in any of them is not
			// caught by the compiler.
			TableName = "Brennholzdaten";
			// Fields receives the array reference held by Brennholz_fields for this instance.
			Fields = Brennholz_fields;
		}

	}
}
