/*
 * Defines the Losdaten table: eighteen ClassDbField entries, created per instance, are passed with
 * the table name to ClassDbDataset in the constructor. The class has no other members.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Database access for Los Data.
	/// </summary>
	
	public class LosDataset : ClassDbDataset
	{
		/// <summary>
		/// Zopf_von and Zopf_bis pass 2, 1, and Laenge_von and Laenge_bis pass 2, 2. These are the
		/// only numeric entries here with a non-zero second number. The name strings for
		/// Produktionsmaß and Verkaufsmaß contain the character ß.
		/// </summary>
		private ClassDbField[] Los_fields = new ClassDbField[]{
																  new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
																  new ClassDbField("Losnummer", ValidationType.Nummerisch, 3, 0, 0),
																  new ClassDbField("Losname", ValidationType.Alphanumerisch, 30, 0),
																  new ClassDbField("Produktionsmaß", ValidationType.Nummerisch, 1, 0, 0),
																  new ClassDbField("Ermittlungsart_PM", ValidationType.Nummerisch, 2, 0, 0),
																  new ClassDbField("Verkaufsmaß", ValidationType.Nummerisch, 1, 0, 0),
																  new ClassDbField("Ermittlungsart_VM", ValidationType.Nummerisch, 2, 0, 0),
																  new ClassDbField("Los_Holzschaden", ValidationType.Nummerisch, 3, 0, 0),
																  new ClassDbField("Zopf_von", ValidationType.Nummerisch, 2, 1, 0),
																  new ClassDbField("Zopf_bis", ValidationType.Nummerisch, 2, 1, 0),
																  new ClassDbField("Laenge_von", ValidationType.Nummerisch, 2, 2, 0),
																  new ClassDbField("Laenge_bis", ValidationType.Nummerisch, 2, 2, 0),
																  new ClassDbField("Laengenzugabe", ValidationType.Nummerisch, 3, 0, 0),
																  new ClassDbField("Lagerort", ValidationType.Alphanumerisch, 40, 0),
																  new ClassDbField("Kommentar_Loskopf", ValidationType.Alphanumerisch, 40, 0),
																  new ClassDbField("Losnummer_check", ValidationType.Nummerisch, 3, 0, 0),
                                                                  new ClassDbField("Kunde_Name", ValidationType.Alphanumerisch, 30, 0),
                                                                  new ClassDbField("Los_Typ", ValidationType.Alphanumerisch, 2, 0)
														  };
		/// <summary>
		/// Los_fields is filled by its initializer before this body runs.
		/// </summary>
		public LosDataset()
		{
			TableName = "Losdaten";
			// Fields receives the Los_fields reference, and the table name is an unchecked string
			// literal.
			Fields = Los_fields;
		}
		
	}
}
