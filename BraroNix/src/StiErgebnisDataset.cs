using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for sample results. Widths match Holzdaten, so the export line keeps its columns.
    /// </summary>
    public class StiErgebnisDataset : ClassDbDataset
    {
        private ClassDbField[] StiErgebnis_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE", ValidationType.Nummerisch, 8, 0, 0),
            new ClassDbField("Sti_Type", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Nummer", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Ges_Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Polter_Nr", ValidationType.Nummerisch, 6, 0, 0),
            new ClassDbField("Holznummer", ValidationType.Nummerisch, 6, 0, 0),
            new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Staerkeklasse", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Guete", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Rindenkennzeichen", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Rindenabzug", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Laenge", ValidationType.Nummerisch, 2, 2, 0),
            new ClassDbField("Durchmesser_oR", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Durchmesser_mR", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Farbe", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Entrindungszustand", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rottennummer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rottenteil", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Kostenart_Code", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Produktionsmenge", ValidationType.Nummerisch, 4, 2, 0),
            new ClassDbField("P_einheit_kurz", ValidationType.Alphanumerisch, 6, 0),
            new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Polternummer", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
            new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Bemerkung_holz", ValidationType.Alphanumerisch, 40, 0),
            new ClassDbField("Festmeter_oR", ValidationType.Nummerisch, 4, 2, 0),
            new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("holzart_code", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("guete_code", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("vso_code", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("stkl_code", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("EST_Kennzeichen", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("est_code", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0) };

        public StiErgebnisDataset()
        {
            TableName = "StiErgebnisdaten";
            Fields = StiErgebnis_fields;
        }
    }
}
