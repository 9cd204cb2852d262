using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for pile case headers; widths as in Kopfdaten.
    /// </summary>
    public class PolterkopfDataset : ClassDbDataset
    {
        private ClassDbField[] Polterkopf_fields = new ClassDbField[]{
            new ClassDbField("Hab_Nr", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Hab_Name", ValidationType.Alphanumerisch, 30, 0),
            new ClassDbField("Forstamt", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Forstrevier", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Betrieb", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Ersteller", ValidationType.Alphanumerisch, 30, 0),
            new ClassDbField("Datum_Tag", ValidationType.Nummerisch, 2, 0, 2),
            new ClassDbField("Datum_Monat", ValidationType.Nummerisch, 2, 0, 2),
            new ClassDbField("Datum_Jahr", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Kommentar_Polterkopf", ValidationType.Alphanumerisch, 40, 0),
            new ClassDbField("Interne_ID", ValidationType.Alphanumerisch, 36, 0),
            new ClassDbField("Due_Status", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Anzahl_Due", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Fallpruefung", ValidationType.Nummerisch, 1, 0, 0) };

        public PolterkopfDataset()
        {
            TableName = "Polterkopfdaten";
            Fields = Polterkopf_fields;
        }
    }
}
