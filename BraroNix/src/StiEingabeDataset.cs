using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for the measured rows of a sample; Vorne, Hinten and Masse serve the section measurement.
    /// </summary>
    public class StiEingabeDataset : ClassDbDataset
    {
        private ClassDbField[] StiEingabe_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE", ValidationType.Nummerisch, 8, 0, 0),
            new ClassDbField("Sti_Type", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Nummer", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Durchmesser_oR", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rindenkennzeichen", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Rindenabzug", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Laenge", ValidationType.Nummerisch, 2, 2, 0),
            new ClassDbField("Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Vorne", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Hinten", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Seite", ValidationType.Alphanumerisch, 6, 0),
            new ClassDbField("Masse", ValidationType.Nummerisch, 4, 2, 0),
            new ClassDbField("StiCalculated", ValidationType.Nummerisch, 1, 0, 0) };

        public StiEingabeDataset()
        {
            TableName = "StiEingabedaten";
            Fields = StiEingabe_fields;
        }
    }
}
