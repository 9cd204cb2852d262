/*
 * Defines the Waldortdaten table: seven ClassDbField entries and the table name are passed to
 * ClassDbDataset by the constructor, with no other members.
 */
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for Waldort Data.
    /// </summary>
    public class WaldortDataset : ClassDbDataset
    {
        /// <summary>
        /// Flaeche (3, 1, 0) is the only entry with a non-zero second number, and Unterabteilung is
        /// the single alphanumeric column.
        /// </summary>
        private ClassDbField[] Waldort_fields = new ClassDbField[]{
                                                                      new ClassDbField("ID_FILE", ValidationType.Nummerisch,8,0,0),
																	  new ClassDbField("Waldortnummer", ValidationType.Nummerisch, 2, 0, 0),
																	  new ClassDbField("Distrikt", ValidationType.Nummerisch, 2, 0, 0),
																	  new ClassDbField("Abteilung", ValidationType.Nummerisch, 3, 0, 0),
																	  new ClassDbField("Unterabteilung", ValidationType.Alphanumerisch, 1, 0),
																	  new ClassDbField("Bestand", ValidationType.Nummerisch, 2, 0, 0),
																	  new ClassDbField("Flaeche", ValidationType.Nummerisch, 3, 1, 0) };

        public WaldortDataset()
        {
            TableName = "Waldortdaten";
            Fields = Waldort_fields;
        }

    }
}
