using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for the last map position (one row).
    /// </summary>
    public class PositionDataset : ClassDbDataset
    {
        private ClassDbField[] Position_fields = new ClassDbField[]{
            new ClassDbField("Longitude_Grad", ValidationType.Nummerisch, 3, 0, 4),
            new ClassDbField("Longitude_Min", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Longitude_Sek", ValidationType.Nummerisch, 2, 2, 4),
            new ClassDbField("Latitude_Grad", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Latitude_Min", ValidationType.Nummerisch, 2, 0, 4),
            new ClassDbField("Latitude_Sek", ValidationType.Nummerisch, 2, 2, 4) };

        public PositionDataset()
        {
            TableName = "Positionsdaten";
            Fields = Position_fields;
        }
    }
}
