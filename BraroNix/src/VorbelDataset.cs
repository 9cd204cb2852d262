/*
 * Defines the Vorbeldaten table for ClassDbDataset as twenty-eight ClassDbField entries, which the
 * constructor passes to the base class along with the table name. It is a narrower companion to
 * HolzDataset: every column except Bemerkung_vorbel also exists in Holzdaten with the same
 * validation type and arguments. Columns found only in Holzdaten, such as Polter_Nr, Holznummer,
 * Durchmesser_oR, Durchmesser_mR and the lower-case code columns, are absent here.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Defines no members beyond the column array and the constructor, so all row handling is
    /// inherited from ClassDbDataset.
    /// </summary>
    public class VorbelDataset : ClassDbDataset
    {
        /// <summary>
        /// The array is typed as Sense.ClassDbField[], while the other classes use ClassDbField[]
        /// through the using directive. The initializer's new ClassDbField[] is assigned to it, so
        /// both forms resolve to the same type. Laenge (2, 2, 0) is the only numeric entry with a
        /// non-zero second number. Bemerkung_vorbel, 40 characters wide, also appears in
        /// BrennVorbelDataset with the same arguments.
        /// </summary>
        private Sense.ClassDbField[] Vorbel_fields = new ClassDbField[]{
                                                                          new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
                                                                          new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
			                                                              new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
			                                                              new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch,4,0),
			                                                              new ClassDbField("Staerkeklasse", ValidationType.Alphanumerisch, 4, 0),
			                                                              new ClassDbField("Guete", ValidationType.Alphanumerisch, 3, 0),
			                                                              new ClassDbField("Laenge", ValidationType.Nummerisch, 2, 2, 0),
			                                                              new ClassDbField("Rollenlaenge", ValidationType.Nummerisch, 3, 0, 0),
                                                                          new ClassDbField("Farbe", ValidationType.Alphanumerisch, 3, 0),
				                                                          new ClassDbField("Entrindungszustand", ValidationType.Alphanumerisch, 2, 0),
				                                                          new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Rottennummer", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Rottenteil", ValidationType.Nummerisch, 2, 0, 0),
				                                                          new ClassDbField("Kostenart_Code", ValidationType.Nummerisch, 4, 0, 0),
				                                                          new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Polternummer", ValidationType.Nummerisch, 4, 0, 0),
				                                                          new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
				                                                          new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
				                                                          new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
				                                                          new ClassDbField("EST_Kennzeichen", ValidationType.Alphanumerisch, 2, 0),
				                                                          new ClassDbField("Bemerkung_vorbel", ValidationType.Alphanumerisch, 40, 0),
				                                                          new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0),
				                                                          new ClassDbField("Holzart_EST", ValidationType.Alphanumerisch, 3, 0),
				                                                          new ClassDbField("Holzart_USER", ValidationType.Alphanumerisch, 3, 0),
				                                                          new ClassDbField("MBT_Verfahren", ValidationType.Nummerisch, 1, 0, 0),
				                                                          new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0)
																	
                                                                };

        /// <summary>
        /// Vorbel_fields is filled by its initializer before this body runs.
        /// </summary>
        public VorbelDataset()
        {
            TableName = "Vorbeldaten";
            // Fields receives the Vorbel_fields reference. The table and column names are
            // unchecked string literals.
            Fields = Vorbel_fields;
        }
    }
}
