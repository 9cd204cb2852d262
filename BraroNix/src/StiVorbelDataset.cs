/*
 * Works like StiKopfDataset, but for the preset table. A per-instance list of 33 column
 * descriptors is handed to ClassDbDataset through Fields, with TableName set alongside it in the
 * constructor. Any other behavior is inherited from the base class.
 */
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for sample presets; every field except ID_FILE also exists in StiKopfdaten.
    /// </summary>
    public class StiVorbelDataset : ClassDbDataset
    {
        /// <summary>
        /// Each entry matches the StiKopf_fields entry of the same name in ValidationType and in
        /// all numbers, but the order differs. Polternummer comes after Rottenteil here and after
        /// Polter_Nr in StiKopf_fields. The 21 StiKopf columns absent here are Sti_Nummer,
        /// StiNr_check, Polter_Nr, holzart_code, vso_code, Staerkeklasse, stkl_code,
        /// Ges_Stueckzahl, Mittendurchmesser, Durchmesser_oR, Durchmesser_mR, the five
        /// Anteil_Guete_ and three Anteil_Lage_ columns, and both Summe_ columns.
        /// </summary>
        private ClassDbField[] StiVorbel_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE", ValidationType.Nummerisch, 8, 0, 0),
            new ClassDbField("Sti_Type", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Name", ValidationType.Alphanumerisch, 40, 0),
            new ClassDbField("StiCalculated", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Riabzug", ValidationType.Alphanumerisch, 10, 0),
            new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_1", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_2", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_3", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Anteil_Holzart_1", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Holzart_2", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Holzart_3", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Kostenart_Code", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Entrindungszustand", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Bestelllaenge", ValidationType.Nummerisch, 2, 2, 0),
            new ClassDbField("Vermessungsart", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Entlohnungsart", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Rottennummer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rottenteil", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Polternummer", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Farbe", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Abstand", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
            new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0) };

        /// <summary>
        /// As in StiKopfDataset, this constructor is the only code in the class. It sets TableName
        /// and Fields once, and no member here changes them later.
        /// </summary>
        public StiVorbelDataset()
        {
            // Differs from StiKopfDataset only in this name; both classes pass their table name as
            // a literal string.
            TableName = "StiVorbeldaten";
            // StiVorbel_fields is filled by its initializer before this body runs, so Fields
            // receives the complete 33-entry array.
            Fields = StiVorbel_fields;
        }
    }
}
