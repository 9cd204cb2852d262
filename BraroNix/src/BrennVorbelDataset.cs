/*
 * Describes the BrennVorbeldaten table for the Sense ClassDbDataset base class. An instance-level
 * array of fifteen ClassDbField entries gives each column's name, validation type and numeric
 * arguments. The constructor hands that array and the table name to the base class, and the class
 * adds no behaviour of its own.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for Vorbel for Brennholz.
    /// </summary>
    /// 
    public class BrennVorbelDataset : ClassDbDataset
    {

        /// <summary>
        /// Instance field initializers run before this body, so BrennVorbel_fields is already
        /// filled here even though it is declared below the constructor.
        /// </summary>
        public BrennVorbelDataset()
        {
            TableName = "BrennVorbeldaten";
            // Fourteen of the fifteen entries repeat a BrennholzDataset column with identical
            // arguments. Bemerkung_vorbel, the only one not found there, matches the entry of that
            // name in VorbelDataset.
            Fields = BrennVorbel_fields;
        }

        /// <summary>
        /// The array is not static, so each dataset instance builds its own. Brutto_Eh (4, 2, 0) is
        /// the only entry with a non-zero second number after the type.
        /// </summary>
        private ClassDbField[] BrennVorbel_fields = new ClassDbField[]{
                                                                        new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
                                                                          new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
			                                                              new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
			                                                              new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch,4,0),
			                                                              new ClassDbField("Guete", ValidationType.Alphanumerisch, 3, 0),
				                                                          new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
				                                                          new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
				                                                          new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
				                                                          new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
				                                                          new ClassDbField("Ermittlungsart_PM", ValidationType.Nummerisch, 2, 0, 0),
				                                                          new ClassDbField("Brutto_Eh", ValidationType.Nummerisch, 4, 2, 0),
				                                                          new ClassDbField("Bemerkung_vorbel", ValidationType.Alphanumerisch, 40, 0)
																	
															   };

    }
}
