/*
 * Recomputes dependent fields of the firewood entry form after a field is edited, and chooses the
 * next field to focus. Calc runs once per edited field name. Display texts are turned into codes
 * through parallel global arrays. A chosen preset record is copied into the form by calling Calc
 * again for each copied field. Calc also derives Festmeter_oR from the production quantity and the
 * sort type. It finishes by picking CentralField, the field to edit next.
 */
using System;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;
using Resco.Controls.CommonControls;

namespace BraroNix
{
    public partial class FormBrennholz : FormDb
    {
        public override void Calc(string lastfield)
        {

            // Every call clears all seven plausibility flags first, so a warning raised by an
            // earlier edit has to be raised again.
            SetPlausis(false); //setze die Plausimeldungen auf false

            if (lastfield == "Holzart")
            {
                // The text's position in text_holzart is also the index into holzart_code, so both
                // arrays must stay in the same order; an unknown text leaves the code unchanged.
                if (!Field("Holzart").IsEmpty)
                    if (Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) != -1)
                        Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue())];
            }

            if (lastfield == "Staerkeklasse")
            {
                // The text is only checked against text_stkl; the code itself depends on the
                // current Sorte's type, so a changed Sorte does not update stkl_code until
                // Staerkeklasse is entered again.
                if (!Field("Staerkeklasse").IsEmpty)
                    if (Array.IndexOf(Globals.text_stkl, Field("Staerkeklasse").GetFormatedValue()) != -1)

                        Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()), Field("Staerkeklasse").GetFormatedValue());

            }

            if (lastfield == "Guete")
            {
                if (!Field("Guete").IsEmpty)
                    if (Array.IndexOf(Globals.text_guete, Field("Guete").GetFormatedValue()) != -1)

                        Field("guete_code").lVal = Globals.guete_code[Array.IndexOf(Globals.text_guete, Field("Guete").GetFormatedValue())];

            }

            if (lastfield == "Verwendungssorte")
            {
                // Uses long_vs and vso_code as parallel arrays, matched by index like the other
                // lookups.
                if (!Field("Verwendungssorte").IsEmpty)
                    if (Array.IndexOf(Globals.long_vs, Field("Verwendungssorte").GetFormatedValue()) != -1)

                        Field("vso_code").lVal = Globals.vso_code[Array.IndexOf(Globals.long_vs, Field("Verwendungssorte").GetFormatedValue())];
            }

            if (lastfield == "Sorte")
            {
                ShowPage1();

                string ergebnis = "";
                // Sort types 8 and 64 get the unit "rm mR ", type 32 gets "fm oR ", and any other
                // type gets an empty unit.
                switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
                {
                    case 8:
                    case 64:
                        ergebnis = "rm mR ";
                        break;
                    case 32:
                        ergebnis = "fm oR ";
                        break;
                }
                Field("P_einheit_kurz").strVal = ergebnis;


                lbP_einheit_kurz.Text = Field("P_einheit_kurz").GetFormatedValue();

                // A new Sorte clears Laengenaushaltung and reloads the Stärkeklasse keyboard for
                // the new sort type.
                tbLaengenaushaltung.SetValue((string)null);
                SetKeybTexts();

            }


            if (lastfield == "Vorbel")
            {              
                Globals.theApp.dsBrennVorbel.MoveFirst();
                // Vorbel holds a zero-based record index, so the cursor is stepped from the first
                // record that many times; a value of 3 lands on the fourth record.
                for (long i = 0; i < Field("Vorbel").lVal; i++) Globals.theApp.dsBrennVorbel.MoveNext();

                tbHolzart.SetValue(Globals.theApp.dsBrennVorbel.Load("Holzart").strVal);
                // Each copied value is followed by Calc for that field, so its code lookup and any
                // other dependent step run just as if the user had typed it.
                Calc("Holzart");

                // Sorte is only copied when the preset has one and it differs from the current
                // Sorte, which keeps Laengenaushaltung from being cleared without need.
                if (!(Globals.theApp.dsBrennVorbel.Load("Sorte").IsEmpty) && (Globals.theApp.dsBrennVorbel.Load("Sorte").GetFormatedValue() != Field("Sorte").GetFormatedValue()))
                {
                    tbSorte.SetValue(Globals.theApp.dsBrennVorbel.Load("Sorte").strVal);
                    Calc("Sorte");
                }

                tbHolzschaden_Code1.SetValue(Globals.theApp.dsBrennVorbel.Load("Holzschaden_Code1").lVal);
                Calc("Holzschaden_Code1");

                tbHolzschaden_Code2.SetValue(Globals.theApp.dsBrennVorbel.Load("Holzschaden_Code2").lVal);
                Calc("Holzschaden_Code2");

                // A preset BHD_Gruppe of 0 or null counts as missing and keeps the form's value.
                if ( Globals.theApp.dsBrennVorbel.Load("BHD_Gruppe").lVal != null && Globals.theApp.dsBrennVorbel.Load("BHD_Gruppe").lVal != 0)
                {
                    tbBHD_Gruppe.SetValue(Globals.theApp.dsBrennVorbel.Load("BHD_Gruppe").lVal);
                    Calc("BHD_Gruppe");
                }

                if (!(Globals.theApp.dsBrennVorbel.Load("MBT_Befahrbarkeit").IsEmpty))
                {
                    tbMBT_Befahrbarkeit.SetValue(Globals.theApp.dsBrennVorbel.Load("MBT_Befahrbarkeit").strVal);
                    Calc("MBT_Befahrbarkeit");
                }

                // Laengenaushaltung is copied after Sorte on purpose, because Calc("Sorte") clears
                // it.
                tbLaengenaushaltung.SetValue(Globals.theApp.dsBrennVorbel.Load("Laengenaushaltung").strVal);
                Calc("Laengenaushaltung");

                if (!(Globals.theApp.dsBrennVorbel.Load("Wer").IsEmpty))
                {
                    tbWer.SetValue(Globals.theApp.dsBrennVorbel.Load("Wer").lVal);
                    Calc("Wer");
                }

                if (!(Globals.theApp.dsBrennVorbel.Load("Wie").IsEmpty))
                {
                    tbWie.SetValue(Globals.theApp.dsBrennVorbel.Load("Wie").lVal);
                    Calc("Wie");
                }

                if (!(Globals.theApp.dsBrennVorbel.Load("Ermittlungsart_PM").IsEmpty))
                {
                    tbErmittlungsart_PM.SetValue(Globals.theApp.dsBrennVorbel.Load("Ermittlungsart_PM").lVal);
                    Calc("Ermittlungsart_PM");
                }

                if (!(Globals.theApp.dsBrennVorbel.Load("Brutto_Eh").IsEmpty))
                {
                    tbBrutto_Eh.SetValue(Globals.theApp.dsBrennVorbel.Load("Brutto_Eh").lVal);
                    Calc("Brutto_Eh");
                }
            }




            // This also runs when a Vorbel copy calls Calc("Holzart") or Calc("Sorte").
            if (lastfield == "Produktionsmenge" || lastfield == "Holzart" || lastfield == "Sorte")
            {
                switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
                {
                   
                    case 8:
                        // Festmeter_oR is a percentage of the production quantity, rounded by
                        // adding 0.5 and then truncating: 15 at 70 % gives 10.5 + 0.5 = 11. If
                        // Holzart is in neither the laub list nor the nadel list, the old value
                        // stays.
                        if (Field("Produktionsmenge").lVal != 0 && Field("Produktionsmenge").lVal != null)
                        {
                            if (Array.IndexOf(Globals.text_holzart_laub, Field("Holzart").GetFormatedValue()) != -1) Field("Festmeter_oR").lVal = (long)(Field("Produktionsmenge").lVal.Value * 70f / 100f + 0.5);
                            if (Array.IndexOf(Globals.text_holzart_nadel, Field("Holzart").GetFormatedValue()) != -1) Field("Festmeter_oR").lVal = (long)(Field("Produktionsmenge").lVal.Value * 65f / 100f + 0.5);
                           
                        }
                        else Field("Festmeter_oR").lVal = 0;

                        break;

                    case 32:
                        // For type 32 the quantity is copied as it is, null included.
                        Field("Festmeter_oR").lVal = Field("Produktionsmenge").lVal;

                        break;

                    case 64:
                        if (Field("Produktionsmenge").lVal != 0 && Field("Produktionsmenge").lVal != null)
                        {
                            // For type 64, the laub factor is 52 % and the nadel factor stays 65
                            // %.
                            if (Array.IndexOf(Globals.text_holzart_laub, Field("Holzart").GetFormatedValue()) != -1) Field("Festmeter_oR").lVal = (long)(Field("Produktionsmenge").lVal.Value * 52f / 100f + 0.5);
                            if (Array.IndexOf(Globals.text_holzart_nadel, Field("Holzart").GetFormatedValue()) != -1) Field("Festmeter_oR").lVal = (long)(Field("Produktionsmenge").lVal.Value * 65f / 100f + 0.5);
                    
                        }
                        else Field("Festmeter_oR").lVal = 0; 

                        break;
                }
            }


            // Looks for the enabled, editable, empty text box with the lowest TabIndex on the
            // current page. It must be required (FieldTest Full) and have a TabIndex above this
            // form's TabIndex.
            int iMin = int.MaxValue;
            TextBoxDb tbMin = null;

            foreach (Control ch in Controls)
            {
                if ((ch is Sense.TextBoxDb) || (ch is Sense.TextBoxFi))
                {
                    Sense.TextBoxDb tb = (Sense.TextBoxDb)ch;
                    // Only the low 16 bits of tb.Page are tested against the Page bit mask.
                    if (((tb.Page % 0x10000) & Page) != 0)
                        if (tb.TabIndex > TabIndex && tb.Enabled && !tb.ReadOnly)
                            if (tb.TabIndex < iMin && tb.DbField.IsEmpty && tb.FieldTest == Sense.TestFlags.Full)
                            {
                                iMin = tb.TabIndex;
                                tbMin = tb;
                            }
                }
            }

            // If every candidate is filled, focus goes back to Produktionsmenge.
            if (tbMin != null) CentralField = tbMin;
            else CentralField = tbProduktionsmenge;

            // If Holzschaden_Code1 not empty then Holzschaden_Code2 should filled, if null then give no cursor to Holzschaden_Code2
            if (lastfield == "Holzschaden_Code1")
            {
                // These Holzschaden rules run after the search so they can override its choice. An
                // empty first code clears the second code and skips its field.
                if(Field("Holzschaden_Code1").IsEmpty) // nichts vorhanden
                {
                    tbHolzschaden_Code2.SetValue((long?)null);
               
                    CentralField = tbProduktionsmenge;
                }
                else CentralField = tbHolzschaden_Code2;                                       
            }

            if (lastfield == "Holzschaden_Code2")
            {
                // An empty second code sends focus on to Produktionsmenge.
                if(Field("Holzschaden_Code2").IsEmpty) CentralField = tbProduktionsmenge;            
            }
        }

        public override void FieldEntered(string lastfield)
        {
            // Changes the header text of the first key on the shared keyboards when a field is
            // entered. Sorte changes guete_keys, while Holzart and Staerkeklasse share
            // holzart_keys.
            if (lastfield == "Holzart")
                Keyboards.holzart_keys[0].Text1 = "Holzarten";
            if (lastfield == "Sorte")
                Keyboards.guete_keys[0].Text1 = "Holzsorten";
            if (lastfield == "Staerkeklasse")
                Keyboards.holzart_keys[0].Text1 = "Stärkeklassen";

            if (lastfield == "Waldort")
            {
                // Focus moves to CentralField before the Waldort form opens.
                CentralField.Focus();
                btWaldort_Click(null, null);  // Waldort-Form wird aufgerufen
            }
        }

        private void SetKeybTexts()
        {
            long lSortType = Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue());
          
            // Sets up the Stärkeklasse keyboard for the sort type of the current Sorte.
            Globals.theApp.SetStklKeyb(lSortType);
        }



        private void btSetHa_Click(object sender, EventArgs e)
        {
            // Sets the helper value 4 on formSetHa, then switches to it.
            Globals.theApp.formSetHa.Hilf = 4; // interne Hilfsvariable
            Globals.theApp.SwitchToForm(Globals.theApp.formSetHa);

        } // btSetHa_Click



        private void SetPlausis(bool bSet)
        {
            // Sets all seven plausibility flags to the same value.
            bPlausi1 = bSet;
            bPlausi2 = bSet;
            bPlausi3 = bSet;
            bPlausi4 = bSet;
            bPlausi5 = bSet;
            bPlausi6 = bSet;
            bPlausi7 = bSet;
        } // SetPlausis()

    }
}
