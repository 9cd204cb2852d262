/*
 * Describes one table to the shared ClassDbDataset base. The class only names the table and hands
 * over a fixed list of column descriptors; any other behavior is inherited from ClassDbDataset.
 * The descriptor array is an instance field, so its initializer runs before the constructor body.
 * The constructor can therefore assign the finished array to Fields together with TableName.
 * StiVorbelDataset follows the same pattern with 33 of these 54 column names.
 */
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Database access for the header of a sample measurement (Sti_Type 1-4 = P/M/F/R).
    /// </summary>
    public class StiKopfDataset : ClassDbDataset
    {
        /// <summary>
        /// 54 descriptors, each built from a column name, a ValidationType and numeric arguments.
        /// Every Nummerisch entry passes three numbers and every Alphanumerisch entry passes two.
        /// Bestelllaenge is the only entry whose second number is nonzero (2, 2). Every name here
        /// that StiVorbel_fields also lists is declared there with the same type and the same
        /// numbers, so keeping the two tables alike means editing a shared column in both lists.
        /// </summary>
        private ClassDbField[] StiKopf_fields = new ClassDbField[]{
            new ClassDbField("ID_FILE", ValidationType.Nummerisch, 8, 0, 0),
            new ClassDbField("Sti_Type", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Nummer", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("StiNr_check", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Sti_Name", ValidationType.Alphanumerisch, 40, 0),
            new ClassDbField("StiCalculated", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Sti_Riabzug", ValidationType.Alphanumerisch, 10, 0),
            new ClassDbField("Polter_Nr", ValidationType.Nummerisch, 6, 0, 0),
            new ClassDbField("Polternummer", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_1", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_2", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Holzart_3", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Anteil_Holzart_1", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Holzart_2", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Holzart_3", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("holzart_code", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Sorte", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Verwendungssorte", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("vso_code", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Staerkeklasse", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("stkl_code", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Losnummer_Holz", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Wer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Wie", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Kostenart_Code", ValidationType.Nummerisch, 4, 0, 0),
            new ClassDbField("Entrindungszustand", ValidationType.Alphanumerisch, 2, 0),
            new ClassDbField("Ges_Stueckzahl", ValidationType.Nummerisch, 5, 0, 0),
            new ClassDbField("Mittendurchmesser", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Durchmesser_oR", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Durchmesser_mR", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Bestelllaenge", ValidationType.Nummerisch, 2, 2, 0),
            new ClassDbField("Vermessungsart", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Entlohnungsart", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Anteil_Guete_N", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Guete_F", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Guete_K", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Guete_O", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Guete_5", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Summe_Anteil_Gueten", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Lage_B", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Lage_K", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Anteil_Lage_W", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Summe_Anteil_Lagen", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rottennummer", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Rottenteil", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("Farbe", ValidationType.Alphanumerisch, 3, 0),
            new ClassDbField("Abstand", ValidationType.Nummerisch, 1, 0, 0),
            new ClassDbField("Holzschaden_Code1", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("Holzschaden_Code2", ValidationType.Nummerisch, 3, 0, 0),
            new ClassDbField("BHD_Gruppe", ValidationType.Nummerisch, 2, 0, 0),
            new ClassDbField("MBT_Befahrbarkeit", ValidationType.Alphanumerisch, 1, 0),
            new ClassDbField("Laengenaushaltung", ValidationType.Alphanumerisch, 4, 0),
            new ClassDbField("WO_Index", ValidationType.Nummerisch, 2, 0, 0) };

        /// <summary>
        /// The constructor is the only place this class configures itself. TableName and Fields are
        /// set once here, and no other member of this class changes them afterwards.
        /// </summary>
        public StiKopfDataset()
        {
            // StiVorbelDataset sets "StiVorbeldaten" in the same way, so the two datasets differ
            // only in this name and in the descriptor list.
            TableName = "StiKopfdaten";
            // The field initializer has already run when this line executes, so the array assigned
            // here is never null. The array is created per instance rather than held in a static
            // field.
            Fields = StiKopf_fields;
        }
    }
}
