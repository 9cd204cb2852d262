using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for piles; ID_FILE is the identity of the pile case header. Seconds are stored in hundredths.
    /// </summary>
    public class PoltersatzDataset : ClassDbDataset
    {
        private ClassDbField[] Poltersatz_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE", ValidationType.Nummerisch, 8, 0, 0),
            new ClassDbField("Polter_Nr", ValidationType.Nummerisch, 6, 0, 0),
            new ClassDbField("Losnummer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Einheit", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Produktionsmenge", ValidationType.Nummerisch, 4, 2, 0),
            new ClassDbField("Longitude_Grad", ValidationType.Nummerisch, 3, 0, 4),
            new ClassDbField("Longitude_Min", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Longitude_Sek", ValidationType.Nummerisch, 2, 2, 4),
            new ClassDbField("Latitude_Grad", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Latitude_Min", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Latitude_Sek", ValidationType.Nummerisch, 2, 2, 4),
            new ClassDbField("Kommentar", ValidationType.Alphanumerisch, 40, 0),
            new ClassDbField("Interne_ID", ValidationType.Alphanumerisch, 36, 0),
            new ClassDbField("Anzahl_Due", ValidationType.Nummerisch, 2, 0, 4) };

        public PoltersatzDataset()
        {
            TableName = "Poltersatzdaten";
            Fields = Poltersatz_fields;
        }
    }
}
