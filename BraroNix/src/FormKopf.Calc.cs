/*
 * Prepares and recomputes the FormKopf header form. InitDialog either reads the current record or,
 * when Hilf is -1 or -2, starts a new one, prefilled from system settings or from the first dsKopf
 * row whose Hab_Name starts with MODELL-HAB. It then refreshes all twenty Einschlagswert displays
 * through SetEinschlag. Calc runs after edits with the name of the last changed field: it always
 * rates the production date into plausi and derives Einschlagsursache, and for a few fields it
 * also updates dependent values. Calc clears bPlausi1 through SetPlausis, and InitDialog sets it
 * again once setup is done.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace BraroNix
{
    public partial class FormKopf : Sense.FormDb
    {
        /// <summary>
        /// Sets up the form each time it opens. The base setup must run first, because the
        /// prefilling and Read below work on the form's fields and controls.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            this.Keyboard = Keyboards.keyb_alpha;
            this.Focus();

            // Both negative Hilf values mean a new record; any other value reads an existing one
            // at the else branch.
            if (Hilf == -1 || Hilf == -2)
            {
                ClearFields();
                if (Hilf == -1)
                {
                    // For -1 the forest office, district and author come from the dsSystem
                    // settings record.
                    tbForstamt.SetValue(Globals.theApp.dsSystem.Field("Forstamt_Nummer").lVal);
                    tbForstrevier.SetValue(Globals.theApp.dsSystem.Field("Forstrevier_Nummer").lVal);
                    tbErsteller.SetValue(Globals.theApp.dsSystem.Field("Ersteller_Name").strVal);
                }
                if (Hilf == -2)
                {
                    // For -2 it scans dsKopf from the first row to Eof and stops at the first row
                    // whose Hab_Name starts with MODELL-HAB, compared ordinally and so
                    // case-sensitively. If no row matches, the loop ends at Eof and nothing is
                    // copied.
                    Globals.theApp.dsKopf.MoveFirst();
                    while (!Globals.theApp.dsKopf.Eof)
                    {
                        String sHab_Name = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue();
                        if (sHab_Name.StartsWith("MODELL-HAB", StringComparison.Ordinal))
                        {
                            // The matching row is read, then its name, classification, counters,
                            // every Einschlagswert and the production date are blanked or zeroed
                            // before FillEdit, so the new record keeps only the row's remaining
                            // values.
                            Globals.theApp.dsKopf.Read();
                            Globals.theApp.dsKopf.Field("Hab_Name").strVal = null;
                            Globals.theApp.dsKopf.Field("Modell").lVal = 0;
                            Globals.theApp.dsKopf.Field("Betrieb").lVal = 0;
                            Globals.theApp.dsKopf.Field("HABArt").strVal = null;
                            Globals.theApp.dsKopf.Field("Aufnahmeart").strVal = null;
                            Globals.theApp.dsKopf.Field("Aufnahmenummer").lVal = 0;
                            Globals.theApp.dsKopf.Field("Plannummer").lVal = 0;
                            Globals.theApp.dsKopf.Field("Anzahl_Due").lVal = 0;
                            Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                            Globals.theApp.dsKopf.Field("Fallpruefung").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert00").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert01").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert02").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert03").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert10").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert11").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert12").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert13").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert20").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert21").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert22").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert23").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert30").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert31").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert32").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert33").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert40").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert41").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert42").lVal = 0;
                            Globals.theApp.dsKopf.Field("Einschlagswert43").lVal = 0;
                            Globals.theApp.dsKopf.Field("Produktionstag").lVal = 0;
                            Globals.theApp.dsKopf.Field("Produktionsmonat").lVal = 0;
                            Globals.theApp.dsKopf.Field("Produktionsjahr").lVal = 0;
                            FillEdit();
                            break;                        }
                        Globals.theApp.dsKopf.MoveNext();
                    }
                }
                // Moving past the last row leaves the cursor beyond all existing rows for the new
                // record.
                Globals.theApp.dsKopf.MoveLast();
                Globals.theApp.dsKopf.MoveNext();
                DateTime now = DateTime.Now;
                // New records start with today's date as the creation date, the current year as
                // HHJahr and Einschlagsursache N.
                tbHHJahr.SetValue((long?)now.Year);
                tbEinschlagsursache.SetValue("N");
                tbErstelldatum_Tag.SetValue((long?)now.Day);
                tbErstelldatum_Monat.SetValue((long?)now.Month);
                tbErstelldatum_Jahr.SetValue((long?)now.Year);
                // The counters start at zero, and Interne_ID gets a fresh GUID, so each new record
                // has a different ID even when copied from the template.
                Field("Anzahl_Due").lVal = 0;
                Field("Due_Status").lVal = 0;
                Field("Fallpruefung").lVal = 0;
                Field("Interne_ID").strVal = Guid.NewGuid().ToString();
                // An empty lastfield matches none of the field-specific branches in Calc, so only
                // the plausi rating and the Einschlagsursache flag are computed here.
                Calc("");
            }
            else
            {
                Read();
            }
            // This runs after Calc, which clears the flag, so bPlausi1 ends up true for new and
            // existing records alike.
            SetPlausis(true);
            // Each Einschlagswert field is paired with a fixed number. Within a group of four the
            // number rises by one, and between groups one number is skipped. Calc uses the same
            // pairs when one of these fields changes.
            SetEinschlag("Einschlagswert00", 6);
            SetEinschlag("Einschlagswert01", 7);
            SetEinschlag("Einschlagswert02", 8);
            SetEinschlag("Einschlagswert03", 9);
            SetEinschlag("Einschlagswert10", 11);
            SetEinschlag("Einschlagswert11", 12);
            SetEinschlag("Einschlagswert12", 13);
            SetEinschlag("Einschlagswert13", 14);
            SetEinschlag("Einschlagswert20", 16);
            SetEinschlag("Einschlagswert21", 17);
            SetEinschlag("Einschlagswert22", 18);
            SetEinschlag("Einschlagswert23", 19);
            SetEinschlag("Einschlagswert30", 21);
            SetEinschlag("Einschlagswert31", 22);
            SetEinschlag("Einschlagswert32", 23);
            SetEinschlag("Einschlagswert33", 24);
            SetEinschlag("Einschlagswert40", 26);
            SetEinschlag("Einschlagswert41", 27);
            SetEinschlag("Einschlagswert42", 28);
            SetEinschlag("Einschlagswert43", 29);

            lbUeber.Visible = false;
            // The form always opens on page 1 with the input focus on the Hab_Name field.
            Page = 1;
            ShowPage();

            tbHab_Name.Focus();

        }
        /// <summary>
        /// Recomputes derived values after an edit; lastfield is the name of the field just
        /// changed. The plausi code ends up 0 when the production date passes every check.
        /// Otherwise it is 1, 2 or 3, and a later failing check overwrites an earlier one.
        /// </summary>
        public override void Calc(string lastfield)
        {
            SetPlausis(false);
            DateTime dt = DateTime.Now;
            // year is the earliest production year accepted: five years before the current year.
            int year = dt.Year - 5;
            
            Field("plausi").lVal = 0;
            // The comparisons are lifted over long?, so a null year compares false, and only the
            // HasValue test flags a missing year.
            if (Field("Produktionsjahr").lVal > dt.Year ||
                Field("Produktionsjahr").lVal < year ||
                !Field("Produktionsjahr").lVal.HasValue)
                Field("plausi").lVal = 1;
            // A year exactly five years back is accepted only from the current month onward: an
            // earlier month yields 2.
            if (Field("Produktionsjahr").lVal == year &&
                Field("Produktionsmonat").lVal < (Int64)dt.Month)
                    Field("plausi").lVal = 2;
            // A year before 2008 is rejected even if it falls within the five-year window.
            if (Field("Produktionsjahr").lVal < 2008)
                Field("plausi").lVal = 1;
            // The month check comes after the year checks, so for example a valid year with month
            // 13 changes plausi from 0 to 2.
            if (Field("Produktionsmonat").lVal < 1 ||
                Field("Produktionsmonat").lVal > 12 ||
                !Field("Produktionsmonat").lVal.HasValue)
                    Field("plausi").lVal = 2;
            // The day check comes last and wins. With month 13 and day 0, plausi is first set to 2
            // and then to 3.
            if (Field("Produktionstag").lVal == 0 ||
                Field("Produktionstag").lVal > 31 ||
                !Field("Produktionstag").lVal.HasValue)
                    Field("plausi").lVal = 3;

            // Einschlagsursache becomes J as soon as any Einschlagswert is above zero; null values
            // compare false, so all-null or all-zero values give N.
            if ((Field("Einschlagswert00").lVal > 0) ||
                (Field("Einschlagswert01").lVal > 0) ||
                (Field("Einschlagswert02").lVal > 0) ||
                (Field("Einschlagswert03").lVal > 0) ||
                (Field("Einschlagswert10").lVal > 0) ||
                (Field("Einschlagswert11").lVal > 0) ||
                (Field("Einschlagswert12").lVal > 0) ||
                (Field("Einschlagswert13").lVal > 0) ||
                (Field("Einschlagswert20").lVal > 0) ||
                (Field("Einschlagswert21").lVal > 0) ||
                (Field("Einschlagswert22").lVal > 0) ||
                (Field("Einschlagswert23").lVal > 0) ||
                (Field("Einschlagswert30").lVal > 0) ||
                (Field("Einschlagswert31").lVal > 0) ||
                (Field("Einschlagswert32").lVal > 0) ||
                (Field("Einschlagswert33").lVal > 0) ||
                (Field("Einschlagswert40").lVal > 0) ||
                (Field("Einschlagswert41").lVal > 0) ||
                (Field("Einschlagswert42").lVal > 0) ||
                (Field("Einschlagswert43").lVal > 0))
                tbEinschlagsursache.SetValue("J");
            else
                tbEinschlagsursache.SetValue("N");
            if (lastfield == "HHJahr")
            {
                year = dt.Year;
            }
            if (lastfield == "Aufnahmeart")
            {
                // long_aufnahmeart and code_aufnahmeart are matched by index. If the displayed
                // text is not in the first array, Aufnahmeart_Code keeps its old value.
                int i = System.Array.IndexOf(Globals.long_aufnahmeart, Field("Aufnahmeart").GetFormatedValue());
                if (!(i == -1))
                    Field("Aufnahmeart_Code").lVal = Globals.code_aufnahmeart[i];
            }
            // Only the changed Einschlagswert is refreshed, using the same number as in
            // InitDialog.
            if (lastfield == "Einschlagswert00") SetEinschlag("Einschlagswert00", 6);
            if (lastfield == "Einschlagswert01") SetEinschlag("Einschlagswert01", 7);
            if (lastfield == "Einschlagswert02") SetEinschlag("Einschlagswert02", 8);
            if (lastfield == "Einschlagswert03") SetEinschlag("Einschlagswert03", 9);
            if (lastfield == "Einschlagswert10") SetEinschlag("Einschlagswert10", 11);
            if (lastfield == "Einschlagswert11") SetEinschlag("Einschlagswert11", 12);
            if (lastfield == "Einschlagswert12") SetEinschlag("Einschlagswert12", 13);
            if (lastfield == "Einschlagswert13") SetEinschlag("Einschlagswert13", 14);
            if (lastfield == "Einschlagswert20") SetEinschlag("Einschlagswert20", 16);
            if (lastfield == "Einschlagswert21") SetEinschlag("Einschlagswert21", 17);
            if (lastfield == "Einschlagswert22") SetEinschlag("Einschlagswert22", 18);
            if (lastfield == "Einschlagswert23") SetEinschlag("Einschlagswert23", 19);
            if (lastfield == "Einschlagswert30") SetEinschlag("Einschlagswert30", 21);
            if (lastfield == "Einschlagswert31") SetEinschlag("Einschlagswert31", 22);
            if (lastfield == "Einschlagswert32") SetEinschlag("Einschlagswert32", 23);
            if (lastfield == "Einschlagswert33") SetEinschlag("Einschlagswert33", 24);
            if (lastfield == "Einschlagswert40") SetEinschlag("Einschlagswert40", 26);
            if (lastfield == "Einschlagswert41") SetEinschlag("Einschlagswert41", 27);
            if (lastfield == "Einschlagswert42") SetEinschlag("Einschlagswert42", 28);
            if (lastfield == "Einschlagswert43") SetEinschlag("Einschlagswert43", 29);
        }
        /// <summary>
        /// Stores the given value in bPlausi1; the only calls are here, where InitDialog passes
        /// true and Calc passes false.
        /// </summary>
        void SetPlausis(bool bSet)
        {
            bPlausi1 = bSet;
        }
    }
}
