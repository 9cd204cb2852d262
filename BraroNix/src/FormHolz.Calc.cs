/*
 * Recalculates dependent values on the FormHolz entry form after the field named by lastfield has
 * been edited, working on the current Dataset record and on lists and tables shared through
 * Globals. Calc first rejects edits that would make a record with Klammer_Kategorie "K" or "f"
 * disagree with its neighbouring record: it restores the neighbour's value and returns early. It
 * then looks up codes for entered texts and resets fields when the sort changes. It applies a
 * preset row from dsVorbel by calling itself once per preset field. It derives bark deduction,
 * strength class and volume from the sort-type bits, and finally chooses the next CentralField for
 * input.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Diese Klasse wird von der FormDb-Klasse abgeleitet.
    /// </summary>
    public partial class FormHolz : FormDb
    {
        #region Calc
        /// <summary>
        /// ExtraCode -> um 'calc(lastfield)'
        /// </summary>
        public override void Calc(string lastfield)
        { 
           

            #region KlSt Zugriff ?
         
            // Called with false before any cursor move or check, so it also comes before each
            // early return below.
            this.SetPlausis(false);

            // ueberprüfen, ob beim letzten Datensatz etwas geändert wurde

            if ((this.Field("Klammer_Kategorie").GetFormatedValue() == "K") && (!Dataset.Eof))
            {
                // auf Folgestck gehen
                Dataset.MoveNext();

                // Reached only when the current record has Klammer_Kategorie "K" and was not at
                // Eof. Eof after MoveNext means there is no following record, so there is nothing
                // to compare with and the cursor is put back.
                if (Dataset.Eof)  // kein Folgestrumm
                {
                    // Returns to the record being edited without any check, so the regions below
                    // work on it again.
                    Dataset.MovePrev();
                }
                else
                {
                    // Snapshot of the following record, taken while the cursor stands on it. After
                    // MovePrev, each check below compares one of these values with the form's
                    // Field of the same name.
                    long? ppn = null;
                    long? pnr = null;
                    string hart = null;
                    string sor = null;
                    string entr = null;
                    long? losnr = null;
                    string kfarbe = null;
                    long? kr = null;
                    long? ktl = null;
                    long? kostart = null;
                    long? ppolnr = null;
                    long? bgr = null;
                    string kmbef = null;
                    ppn = Dataset.Load("Polter_Nr").lVal;
                    pnr = Dataset.Load("Holznummer").lVal;
                    hart = Dataset.Load("Holzart").GetFormatedValue();
                    sor = Dataset.Load("Sorte").GetFormatedValue();
                    entr = Dataset.Load("Entrindungszustand").GetFormatedValue();
                    losnr = Dataset.Load("Losnummer_Holz").lVal;
                    kfarbe = Dataset.Load("Farbe").GetFormatedValue();
                    kr = Dataset.Load("Rottennummer").lVal;
                    ktl = Dataset.Load("Rottenteil").lVal;
                    kostart = Dataset.Load("Kostenart_Code").lVal;
                    ppolnr = Dataset.Load("Polternummer").lVal;
                    bgr = Dataset.Load("BHD_Gruppe").lVal;
                    kmbef = Dataset.Load("MBT_Befahrbarkeit").GetFormatedValue();
                    // ins orginal Datensatz zurück jumpen
                    Dataset.MovePrev();

                    // Optimierung -> TextBox enthält anderen Wert als Folgestück im Datensatz

                    if (lastfield == "Holznummer")
                    {
                        // Only the field named by lastfield is tested. Comparison of long? values
                        // is lifted: null equals null and never equals a number, so clearing the
                        // field also counts as a change. Example: the following record holds 1200
                        // and the user types 1201, so the textbox is reset to 1200.
                        if (this.Field("Holznummer").lVal != pnr)
                        {
                            // The rejected edit is undone by writing the following record's value
                            // back into the textbox, the user is told, and focus returns to
                            // CentralField. The return skips every later region, including the
                            // code lookups and the CentralField selection.
                            this.tbHolznummer.SetValue(pnr);
                            Globals.theApp.ShowMessageOk("Ändern der Nr nicht gestattet, da Klammerstamm eine andere Nr besitzt!");
                            this.CentralField.Focus();
                            return;
                        }

                    }

                    // Text fields compare GetFormatedValue strings with !=, which is an ordinal,
                    // case-sensitive comparison, so a change in letter case alone is also
                    // rejected.
                    if (lastfield == "Holzart")
                        if (this.Field("Holzart").GetFormatedValue() != hart)
                        {
                            // Restores the species of the following record before the message is
                            // shown.
                            this.tbHolzart.SetValue(hart);
                            Globals.theApp.ShowMessageOk("Holzartwechsel ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }
                    // Same restore, report and return pattern as above, for Sorte.
                    if (lastfield == "Sorte")
                        if (this.Field("Sorte").GetFormatedValue() != sor)
                        {
                            this.tbSorte.SetValue(sor);
                            Globals.theApp.ShowMessageOk("Sortenwechsel ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }
                    // Same pattern for the debarking state.
                    if (lastfield == "Entrindungszustand")
                        if (this.Field("Entrindungszustand").GetFormatedValue() != entr)
                        {
                            this.tbEntrindungszustand.SetValue(entr);
                            Globals.theApp.ShowMessageOk("Der Entrindungszustand kann nicht gewechselt werden, da ein KlSt -  Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }
                    // Same pattern for the colour.
                    if (lastfield == "Farbe")
                        if (this.Field("Farbe").GetFormatedValue() != kfarbe)
                        {
                            this.tbFarbe.SetValue(kfarbe);
                            Globals.theApp.ShowMessageOk("Farbwechsel nicht gestattet, da Klammerstamm eine andere Farbe besitzt!");
                            this.CentralField.Focus();
                            return;
                        }

                    // The numeric grouping fields follow the same pattern, using lifted long?
                    // inequality.
                    if (lastfield == "Rottennummer")
                    {
                        if (this.Field("Rottennummer").lVal != kr)
                        {
                            this.tbRottennummer.SetValue(kr);
                            Globals.theApp.ShowMessageOk("Rottenwechsel ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;

                        }

                    }

                    // Same pattern for Rottenteil.
                    if (lastfield == "Rottenteil")
                    {
                        if (this.Field("Rottenteil").lVal != ktl)
                        {
                            this.tbRottenteil.SetValue(ktl);
                            Globals.theApp.ShowMessageOk("Rottenteilwechsel ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }

                    }

                    // Same pattern for the cost type code.
                    if (lastfield == "Kostenart_Code")
                    {
                        if (this.Field("Kostenart_Code").lVal != kostart)
                        {
                            this.tbKostenart_Code.SetValue(kostart);
                            Globals.theApp.ShowMessageOk("Wechsel der Kostenart ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;

                        }

                    }

                    // Same pattern for Polternummer.
                    if (lastfield == "Polternummer")
                    {
                        if (this.Field("Polternummer").lVal != ppolnr)
                        {
                            this.tbPolternummer.SetValue(ppolnr);
                            Globals.theApp.ShowMessageOk("Wechsel des Polters ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;

                        }

                    }

                    // Same pattern for BHD_Gruppe.
                    if (lastfield == "BHD_Gruppe")
                    {
                        if (this.Field("BHD_Gruppe").lVal != bgr)
                        {
                            this.tbBHD_Gruppe.SetValue(bgr);
                            Globals.theApp.ShowMessageOk("Wechsel der BHD-Gruppe ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }
                    }

                    // Last check of the "K" block. If lastfield matched none of these names, or
                    // its value agrees, execution continues below with the cursor on the edited
                    // record.
                    if (lastfield == "MBT_Befahrbarkeit")
                        if (this.Field("MBT_Befahrbarkeit").GetFormatedValue() != kmbef)
                        {
                            this.tbMBT_Befahrbarkeit.SetValue(kmbef);
                            Globals.theApp.ShowMessageOk("Wechsel der Befahrbarkeit ist nicht möglich, da ein KlSt - Folgestück vorhanden ist!");
                            this.CentralField.Focus();
                            return;
                        }

                }
            }

            #endregion

            #region Klst neuer Stamm

            // Runs only when the block above did not, since the category cannot be both "K" and
            // "f". The values are read from the preceding record. Besides the fields checked
            // above, this block also checks Polter_Nr and Losnummer_Holz.
            if (this.Field("Klammer_Kategorie").GetFormatedValue() == "f")
            {
                // zurück jumpen
                Dataset.MovePrev();

                // Felder sichern
                long? ppn = Dataset.Load("Polter_Nr").lVal;
                // Values of the preceding record. The MoveNext after this snapshot returns to the
                // edited record before any comparison is made.
                long? pnr = Dataset.Load("Holznummer").lVal;
                string hart = Dataset.Load("Holzart").GetFormatedValue();
                string sor = Dataset.Load("Sorte").GetFormatedValue();
                string entr = Dataset.Load("Entrindungszustand").GetFormatedValue();
                long? losnr = Dataset.Load("Losnummer_Holz").lVal;
                string kfarbe = Dataset.Load("Farbe").GetFormatedValue();
                long? kr = Dataset.Load("Rottennummer").lVal;
                long? ktl = Dataset.Load("Rottenteil").lVal;
                long? kostart = Dataset.Load("Kostenart_Code").lVal;
                long? ppolnr = Dataset.Load("Polternummer").lVal;
                long? bgr = Dataset.Load("BHD_Gruppe").lVal;
                string kmbef = Dataset.Load("MBT_Befahrbarkeit").GetFormatedValue();

                // auf neuen Datensatz gehen

                Dataset.MoveNext();

                #region Vergleichen

                // Any change of Polter_Nr on an "f" record is reverted to the preceding record's
                // value, with the message shown.
                if (lastfield == "Polter_Nr")
                {
                    if (this.Field("Polter_Nr").lVal != ppn)
                    {
                        this.tbPolterNr.SetValue(ppn);
                        Globals.theApp.ShowMessageOk("Polterwechsel ist nur bei KlSt-Kopfstück möglich!");
                        this.CentralField.Focus();
                        return;

                    }

                }

                // From here on each check mirrors the "K" block, but compares against the
                // preceding record and uses its own message.
                if (lastfield == "Holznummer")
                {
                    if (this.Field("Holznummer").lVal != pnr)
                    {
                        this.tbHolznummer.SetValue(pnr);
                        Globals.theApp.ShowMessageOk("Ändern der Nr nicht gestattet, da Klammerstamm eine andere Nr besitzt!");
                        this.CentralField.Focus();
                        return;

                    }

                }

                // Text comparison is ordinal here as well.
                if (lastfield == "Holzart")
                    if (this.Field("Holzart").GetFormatedValue() != hart)
                    {
                        this.tbHolzart.SetValue(hart);
                        Globals.theApp.ShowMessageOk("Holzartwechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                // Sorte must match the preceding record.
                if (lastfield == "Sorte")
                    if (this.Field("Sorte").GetFormatedValue() != sor)
                    {
                        this.tbSorte.SetValue(sor);
                        Globals.theApp.ShowMessageOk("Sortenwechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                // The debarking state must match the preceding record.
                if (lastfield == "Entrindungszustand")
                    if (this.Field("Entrindungszustand").GetFormatedValue() != entr)
                    {
                        this.tbEntrindungszustand.SetValue(entr);
                        Globals.theApp.ShowMessageOk("Wechsel des Entrindungszustandes ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                // The lot number is checked only in this block, not in the "K" block.
                if (lastfield == "Losnummer_Holz")
                {
                    if (this.Field("Losnummer_Holz").lVal != losnr)
                    {
                        this.tbLosnummer_Holz.SetValue(losnr);
                        Globals.theApp.ShowMessageOk("Loswechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                }

                // The colour must match the preceding record.
                if (lastfield == "Farbe")
                    if (this.Field("Farbe").GetFormatedValue() != kfarbe)
                    {
                        this.tbFarbe.SetValue(kfarbe);
                        Globals.theApp.ShowMessageOk("Farbwechsel nicht gestattet, da Klammerstamm eine andere Farbe besitzt!");
                        this.CentralField.Focus();
                        return;
                    }

                // Rottennummer must match the preceding record.
                if (lastfield == "Rottennummer")
                {
                    if (this.Field("Rottennummer").lVal != kr)
                    {
                        this.tbRottennummer.SetValue(kr);
                        Globals.theApp.ShowMessageOk("Rottenwechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;

                    }

                }

                // Rottenteil must match the preceding record.
                if (lastfield == "Rottenteil")
                {
                    if (this.Field("Rottenteil").lVal != ktl)
                    {
                        this.tbRottenteil.SetValue(ktl);
                        Globals.theApp.ShowMessageOk("Rottenteilwechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                }

                // The cost type code must match the preceding record.
                if (lastfield == "Kostenart_Code")
                {
                    if (this.Field("Kostenart_Code").lVal != kostart)
                    {
                        this.tbKostenart_Code.SetValue(kostart);
                        Globals.theApp.ShowMessageOk("Wechsel der Kostenart ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;

                    }
                }

                // Polternummer must match the preceding record.
                if (lastfield == "Polternummer")
                {
                    if (this.Field("Polternummer").lVal != ppolnr)
                    {
                        this.tbPolternummer.SetValue(ppolnr);
                        Globals.theApp.ShowMessageOk("Wechsel des Polters ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;

                    }

                }

                // BHD_Gruppe must match the preceding record.
                if (lastfield == "BHD_Gruppe")
                {
                    if (this.Field("BHD_Gruppe").lVal != bgr)
                    {
                        this.tbBHD_Gruppe.SetValue(bgr);
                        Globals.theApp.ShowMessageOk("Wechsel der BHD-Gruppe ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }
                }

                // Last check of the "f" block. When nothing differs, the cursor is already back on
                // the edited record.
                if (lastfield == "MBT_Befahrbarkeit")
                    if (this.Field("MBT_Befahrbarkeit").GetFormatedValue() != kmbef)
                    {
                        this.tbMBT_Befahrbarkeit.SetValue(kmbef);
                        Globals.theApp.ShowMessageOk("Wechsel der Befahrbarkeit ist bei KlSt - Folgestücken nicht gestattet!!!");
                        this.CentralField.Focus();
                        return;
                    }

                #endregion

            }

            #endregion

            // wegen Summarisch-Anzeige

            #region Holznr untersuchen

            if (lastfield=="Holznummer")
            {
              
              // Reached for an "f" record only when the check above found no difference. The
              // preceding record's number is written into the textbox once more, and the cursor
              // then returns to the edited record.
              if (Field("Klammer_Kategorie").GetFormatedValue()=="f")
              {
                    Dataset.MovePrev();
                    this.tbHolznummer.SetValue(Dataset.Load("Holznummer").lVal);
                    Dataset.MoveNext();

              }  else
                  
              // doppelte Nr. nicht zulaessig -> da Eingabe
              
              if (Globals.theApp.dsSystem.Field("Doppelte_Hnr").lVal==1)
              {
                  // Duplicate test, active only when the system setting Doppelte_Hnr is 1. The
                  // entered values are captured before the cursor leaves the record.
                  long? rmnr = Field("Holznummer").lVal;
                  string rmfa = this.Field("Farbe").GetFormatedValue();
                  // aktuellen Datensatz holen
                  int idxNr = Dataset.Index;
                  // aktuelle ID holen
                  long? idNr = -1;
                  // idNr stays -1 when the cursor is at Eof, so no stored record is excluded from
                  // the scan. Otherwise the edited record's Identity keeps it from matching
                  // itself.
                  if (!Dataset.Eof) idNr = Dataset.Identity;
                  // Linear scan from the first record. Example: 57 is entered and a record with
                  // Identity 12 also holds 57. The identities differ, so the index is restored,
                  // timerHolznummer is started, bHnrOk becomes false and Calc returns. Two null
                  // numbers also compare equal under lifted ==.
                  Dataset.MoveFirst();
                  while (!Dataset.Eof)
                  {
                      if (rmnr == Dataset.Load("Holznummer").lVal)
                          if (idNr != Dataset.Identity)
                          {
                              // aktueller Datensatz wieder aufrufen
                              Dataset.Index = idxNr;
                              // wegen Imageswitch
                              timerHolznummer.Enabled = true;
                              bHnrOk = false;
                              return;
                          }
                          // This MoveNext is its own statement in the loop body and runs on each
                          // pass, match or not. Only the return above leaves the loop early.
                          Dataset.MoveNext();
                  }
                
              // aktueller Datensatz wieder aufrufen
              Dataset.Index = idxNr;
                
              }
            }


            #endregion      

            #region Losnummer_Holz 

            // wegen Polternummer-Kopiervorlage
            if (lastfield == "Losnummer_Holz")
            {
                // A lot change clears Polter_Nr, but only when the Dataset holds at least one
                // record.
                if (this.Dataset.RecordCount > 0)
                {
                   // The explicit cast picks the long? overload of SetValue for the null.
                   this.tbPolterNr.SetValue((long?)null);
                }
            }

            #endregion

            #region Holzart 

            // text_holzart and holzart_code are parallel arrays, so the index of the entered text
            // selects its code. Example: a text at position 3 gives holzart_code[3]. Unknown or
            // empty text leaves holzart_code as it was.
            if (lastfield == "Holzart")
            {
                // wenn Holzart eingegeben wird, dann holzart_code eintragen
                if (!this.Field("Holzart").IsEmpty)

                    // wether richtige Holzart eingegeben wurde
                    // wegen call_calc after write aus Holzart.verlassen
                    if (Array.IndexOf(Globals.text_holzart, this.Field("Holzart").GetFormatedValue()) != -1)

                        // wenn korrekter Text eingegeben wurde, dann Code dazuholen
                        this.Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, this.Field("Holzart").GetFormatedValue())];

            }


            #endregion

            #region Stärkeklasse

            // The strength-class code depends on both the text and the sort type of the current
            // Sorte. A text found in text_stkl is therefore turned into a code through GetStklCode
            // rather than through a parallel array.
            if (lastfield == "Staerkeklasse")
            {
                // Wenn Stärkenklasse  eingegeben wird, dann stkl_code eintragen
                if (!this.Field("Staerkeklasse").IsEmpty)

                    // wether richtige Staerkeklasse eingegeben wurde
                    // wegen call_calc after write aus Staerkeklasse.verlassen
                    if (Array.IndexOf(Globals.text_stkl, this.Field("Staerkeklasse").GetFormatedValue()) != -1)

                        // wenn korrekter Text eingegeben wurde, dann Code dazuholen
                        this.Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(this.Field("Sorte").GetFormatedValue()), this.Field("Staerkeklasse").GetFormatedValue());

            }


            #endregion

            #region Guete
            // Same parallel-array lookup, using text_guete and guete_code.
            if (lastfield == "Guete")
            {
                // Wenn Güte  eingegeben wird, dann guete_code eintragen.
                if (!this.Field("Guete").IsEmpty)
                    // wether richtige Güte eingegeben wurde
                    if (Array.IndexOf(Globals.text_guete, this.Field("Guete").GetFormatedValue()) != -1)
                    {
                        // wenn korrekter Text eingegeben wurde, dann Code dazuholen

                        this.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf(Globals.text_guete, this.Field("Guete").GetFormatedValue())];
                    }
            }
            #endregion

            #region verwendungssorte
            // Verwendungssorte texts are looked up in long_vs, and the matching index selects the
            // entry in vso_code.
            if (lastfield == "Verwendungssorte")
            {
                // Wenn Vorbelverwendung  eingegeben wird, dann vso_code eintragen
                if (!this.Field("Verwendungssorte").IsEmpty)

                    // wether richtige Vorbelverwendung eingegeben wurde
                    // wegen call_calc after write aus Vorbelverwendung.verlassen
                    if (Array.IndexOf(Globals.long_vs, this.Field("Verwendungssorte").GetFormatedValue()) != -1)
                    {

                        // wenn korrekter Text eingegeben wurde, dann Code dazuholen

                        this.Field("vso_code").lVal = Globals.vso_code[Array.IndexOf(Globals.long_vs, this.Field("Verwendungssorte").GetFormatedValue())];
                    }
            }

            #endregion

            #region Sortenbehandlung
            // Sort change. ShowPage1 runs first, then the sort type returned by GetSorteType is
            // matched against single-bit cases. pe becomes the unit label stored in
            // P_einheit_kurz.
            if (lastfield == "Sorte")
            {

                // zum NextPage switchen
                ShowPage1();

                // Stays empty when the sort type matches no case below. In that case the unit
                // label is blanked and sumbem keeps its previous value.
                string pe = "";
                switch (Globals.theApp.GetSorteType(this.Field("Sorte").GetFormatedValue()))
                {
                    // Types 1, 2, 16 and 32 keep the Klammer and bark fields. sumbem is "*Sum*"
                    // only when bSummarisch is set, which also keeps the volume formula further
                    // down from running.
                    case 1:
                    case 2:
                    case 16:
                    case 32:
                       {
                            /*LL Liste gescrollt*/
                            pe = "fm oR ";
                            if (bSummarisch)
                                this.Field("sumbem").strVal = "*Sum*";
                            else
                                this.Field("sumbem").strVal = null;

                            break;
                        }
                    // Type 4 and each case after it always mark sumbem and clear
                    // Klammer_Kategorie, Rindenkennzeichen and Rindenabzug.
                    case 4:
                       {
                            /* Durchschn STL Summe*/
                            pe = "fm oR ";
                            this.Field("sumbem").strVal = "*Sum*";
                            this.tbKlammer_Kategorie.SetValue((string)null);
                            this.tbRindenkennzeichen.SetValue((string)null);
                            this.tbRindenabzug.SetValue((long?)null);
                            break;
                        }
                    // 8 and 64 share the "rm mR " label.
                    case 8:
                    case 64:
                       {
                            /*RM Durchschn STL Summe*/
                            pe = "rm mR ";
                            this.Field("sumbem").strVal = "*Sum*";
                            this.tbKlammer_Kategorie.SetValue((string)null);
                            this.tbRindenkennzeichen.SetValue((string)null);
                            this.tbRindenabzug.SetValue((long?)null);
                            break;
                        }

                    // Type 128 gets its own label; the field handling is the same as the cases
                    // above.
                    case 128:
                       {
                            /*S Stamm STL */
                            pe = "s mR  ";
                            this.Field("sumbem").strVal = "*Sum*";
                            this.tbKlammer_Kategorie.SetValue((string)null);
                            this.tbRindenkennzeichen.SetValue((string)null);
                            this.tbRindenabzug.SetValue((long?)null);
                            break;
                        }

                    // Type 256 has the same label as types 1, 2, 16 and 32, but always marks
                    // sumbem.
                    case 256:
                        {
                            /*F Stämme gescrollt*/
                            pe = "fm oR ";
                            this.Field("sumbem").strVal = "*Sum*";
                            this.tbKlammer_Kategorie.SetValue((string)null);
                            this.tbRindenkennzeichen.SetValue((string)null);
                            this.tbRindenabzug.SetValue((long?)null);
                            break;
                        }
                }
                // The unit label is written even when pe stayed empty.
                this.Field("P_einheit_kurz").strVal = pe;
                // Both labels are refreshed from the fields rather than from local values.
                this.lbP_einheit_kurz.Text = this.Field("P_einheit_kurz").GetFormatedValue();
                this.lbSumbem.Text = this.Field("sumbem").GetFormatedValue();
                // Strength class, its code and Laengenaushaltung are cleared because stkl_code was
                // derived with the old sort type.
                this.tbStaerkeklasse.SetValue((string)null);
                this.Field("stkl_code").lVal =(long?) null;
                this.tbLaengenaushaltung.SetValue((string)null);
                // bei Sortenaenderung Texte im Keyboard neu setzen 
                this.SetKeybTexts();
            }

            #endregion

            #region Verwendungssorte

            // A new Verwendungssorte only refreshes the keyboard texts.
            if (lastfield == "Verwendungssorte")
            {
                // bei Sortenaenderung Texte im Keyboard neu setzen 
                this.SetKeybTexts();
            }

            #endregion

            #region Güte

            // A new Guete only refreshes the keyboard texts.
            if (lastfield == "Guete")
            {
                // bei Sortenaenderung Texte im Keyboard neu setzen 
                this.SetKeybTexts();
            }

            #endregion

            #region Abschnittsvorbelegung

            // Preset row selection: dsVorbel is rewound and advanced Vorbel times, so 0 picks the
            // first row and 3 the fourth. A null Vorbel makes i < null false, which leaves the
            // first row.
            if (lastfield == "Vorbel")
            {
                // vorbelegung des Datensatzes => Weg könnte auch mit Refresh beschleunigt werden

                // aktuellen Vorbeldatensatz auf Null 
                Globals.theApp.dsVorbel.MoveFirst();
                // datensatz positionieren

                for (int i = 0; i < Field("Vorbel").lVal; i++)
                    Globals.theApp.dsVorbel.MoveNext();

                // wether Informationen gespeichert wurden:

                if (!Globals.theApp.dsVorbel.Load("Holzart").IsEmpty)
                {
                    // Each non-empty preset is written into its textbox, then Calc runs again for
                    // that field name. The field's own rules (Klammer checks, lookups, derived
                    // values, CentralField choice) apply as if typed. A blocked inner call returns
                    // only from itself, and the presets continue.
                    this.tbHolzart.SetValue(Globals.theApp.dsVorbel.Load("Holzart").strVal);
                    this.Calc("Holzart");
                }

                // Sorte is applied only when it differs, because its case clears Staerkeklasse and
                // Laengenaushaltung. It runs before the strength class so that GetStklCode sees
                // the new sort type.
                if (!Globals.theApp.dsVorbel.Load("Sorte").IsEmpty && Globals.theApp.dsVorbel.Load("Sorte").GetFormatedValue() != this.Field("Sorte").GetFormatedValue())
                {
                    this.tbSorte.SetValue(Globals.theApp.dsVorbel.Load("Sorte").strVal);
                    this.Calc("Sorte");
                }

                // Its Calc looks up vso_code and refreshes the keyboard texts.
                if (!Globals.theApp.dsVorbel.Load("Verwendungssorte").IsEmpty)
                {
                    this.tbVerwendungssorte.SetValue(Globals.theApp.dsVorbel.Load("Verwendungssorte").strVal);
                    this.Calc("Verwendungssorte");
                }

                // Felder die SOrtenabhängig sind

                // Sorte  holen -> um evt. FM oder SM gesondert zu füllen
                long imTyp= Globals.theApp.GetSorteType(this.Field("Sorte").GetFormatedValue());

                // imTyp is read after the preset Sorte has been applied. 49 covers bits 1, 16 and
                // 32; those types compute the strength class from the diameter below, so the
                // preset is applied only for other types.
                if ( ((imTyp & 49) == 0) )
                    if (!Globals.theApp.dsVorbel.Load("Staerkeklasse").IsEmpty)
                    {
                        this.tbStaerkeklasse.SetValue(Globals.theApp.dsVorbel.Load("Staerkeklasse").strVal);
                        this.Calc("Staerkeklasse");
                    }

                // The preset Guete goes through the same lookup as a typed one.
                if (!Globals.theApp.dsVorbel.Load("Guete").IsEmpty)
                {
                    this.tbGuete.SetValue(Globals.theApp.dsVorbel.Load("Guete").strVal);
                    this.Calc("Guete");
                }

                // Numeric presets are skipped when null or 0.
                if (Globals.theApp.dsVorbel.Load("Laenge").lVal != null && Globals.theApp.dsVorbel.Load("Laenge").lVal != 0)
                {
                    this.tbLaenge.SetValue(Globals.theApp.dsVorbel.Load("Laenge").lVal);
                    this.Calc("Laenge");
                }

                // Same null-or-0 test for the roll length.
                if (Globals.theApp.dsVorbel.Load("Rollenlaenge").lVal != null && Globals.theApp.dsVorbel.Load("Rollenlaenge").lVal != 0)
                {
                    this.tbRollenlaenge.SetValue(Globals.theApp.dsVorbel.Load("Rollenlaenge").lVal);
                    this.Calc("Rollenlaenge");
                }

                // Text presets are skipped when empty.
                if (!Globals.theApp.dsVorbel.Load("Farbe").IsEmpty)
                {
                    this.tbFarbe.SetValue(Globals.theApp.dsVorbel.Load("Farbe").strVal);
                    this.Calc("Farbe");
                }

                // The preset debarking state goes through Calc like the other text presets.
                if (!Globals.theApp.dsVorbel.Load("Entrindungszustand").IsEmpty)
                {
                    this.tbEntrindungszustand.SetValue(Globals.theApp.dsVorbel.Load("Entrindungszustand").strVal);
                    this.Calc("Entrindungszustand");
                }

                // bei Einzelbaustämme nur Auf Änderung vorbelegen

                if (Globals.theApp.dsVorbel.Load("Losnummer_Holz").lVal != null && Globals.theApp.dsVorbel.Load("Losnummer_Holz").lVal != 0)
                    if (Field("Losnummer_Holz").lVal != Globals.theApp.dsVorbel.Load("Losnummer_Holz").lVal)
                    {
                        // The lot is applied only when it differs from the current one, since its
                        // Calc case clears Polter_Nr.
                        this.tbLosnummer_Holz.SetValue(Globals.theApp.dsVorbel.Load("Losnummer_Holz").lVal);
                        this.Calc("Losnummer_Holz");
                    }

                // Rottennummer, Rottenteil and Kostenart_Code presets are skipped when null or 0.
                if (Globals.theApp.dsVorbel.Load("Rottennummer").lVal != null && Globals.theApp.dsVorbel.Load("Rottennummer").lVal != 0)
                {
                    this.tbRottennummer.SetValue(Globals.theApp.dsVorbel.Load("Rottennummer").lVal);
                    this.Calc("Rottennummer");
                }

                if (Globals.theApp.dsVorbel.Load("Rottenteil").lVal != null && Globals.theApp.dsVorbel.Load("Rottenteil").lVal != 0)
                {
                    this.tbRottenteil.SetValue(Globals.theApp.dsVorbel.Load("Rottenteil").lVal);
                    this.Calc("Rottenteil");
                }

                if (Globals.theApp.dsVorbel.Load("Kostenart_Code").lVal != null && Globals.theApp.dsVorbel.Load("Kostenart_Code").lVal != 0)
                {
                    this.tbKostenart_Code.SetValue(Globals.theApp.dsVorbel.Load("Kostenart_Code").lVal);
                    this.Calc("Kostenart_Code");
                }

                // Sorteninformationen -> i.d.R. Nie

                this.tbHolzschaden_Code1.SetValue(Globals.theApp.dsVorbel.Load("Holzschaden_Code1").lVal);
                // Both damage codes are copied without an emptiness test, so whatever the preset
                // holds replaces the current codes. Code1 is processed first, and its Calc may
                // clear Code2 before Code2 is set from the preset.
                this.Calc("Holzschaden_Code1");
                this.tbHolzschaden_Code2.SetValue(Globals.theApp.dsVorbel.Load("Holzschaden_Code2").lVal);
                this.Calc("Holzschaden_Code2");

                // Für Zuordnung als Einzelstamm unbedingt auszeichnen

                if (Globals.theApp.dsVorbel.Load("Polternummer").lVal != null && Globals.theApp.dsVorbel.Load("Polternummer").lVal != 0)
                {
                    // Polternummer preset, skipped when null or 0.
                    this.tbPolternummer.SetValue(Globals.theApp.dsVorbel.Load("Polternummer").lVal);
                    this.Calc("Polternummer");
                }

                // BHD_Gruppe preset, skipped when null or 0.
                if (Globals.theApp.dsVorbel.Load("BHD_Gruppe").lVal != null && Globals.theApp.dsVorbel.Load("BHD_Gruppe").lVal != 0)
                {
                    this.tbBHD_Gruppe.SetValue(Globals.theApp.dsVorbel.Load("BHD_Gruppe").lVal);
                    this.Calc("BHD_Gruppe");
                }

                // Befahrbarkeit preset, skipped when empty.
                if (!Globals.theApp.dsVorbel.Load("MBT_Befahrbarkeit").IsEmpty)
                {
                    this.tbMBT_Befahrbarkeit.SetValue(Globals.theApp.dsVorbel.Load("MBT_Befahrbarkeit").strVal);
                    this.Calc("MBT_Befahrbarkeit");
                }


                // Copied without any test, like the damage codes.
                this.tbLaengenaushaltung.SetValue(Globals.theApp.dsVorbel.Load("Laengenaushaltung").strVal);
                this.Calc("Laengenaushaltung");

                // Kostenstellenvorbelegung

                if (!Globals.theApp.dsVorbel.Load("Wer").IsEmpty)
                {
                    // Wer and Wie are tested with IsEmpty but copied as lVal.
                    this.tbWer.SetValue(Globals.theApp.dsVorbel.Load("Wer").lVal);
                    this.Calc("Wer");
                }
                if (!Globals.theApp.dsVorbel.Load("Wie").IsEmpty)
                {
                    this.tbWie.SetValue(Globals.theApp.dsVorbel.Load("Wie").lVal);
                    this.Calc("Wie");
                }

            }

            #endregion
  
            #region Radialmittelberechnung

            // The remaining regions are driven by bits of the current sort type. 51 = 1+2+16+32
            // selects the sorts that get bark deduction and volume from diameter. 49 = 1+16+32,
            // without 2, selects those whose strength class is derived from the diameter.
            long imTypRaber = Globals.theApp.GetSorteType(this.Field("Sorte").GetFormatedValue());

            if ((imTypRaber & 51) != 0)
            {

                // Übernahme der eingebenen stärkeangaben=> Wenn Durchmesser eingegeben wird, dann Rindenabzug berechnen  
                if (lastfield == "Durchmesser_oR" || lastfield == "Holzart" || lastfield == "Rindenkennzeichen" || lastfield == "Rindenabzug")
                {
                    // Berechnung Durchmesser ohne Rinde nur bei stehendem Holz
                    if (lastfield == "Rindenkennzeichen" && ((this.Field("Rindenkennzeichen").GetFormatedValue() == "ohRa") || (this.Field("Rindenkennzeichen").GetFormatedValue() == "maRa")))
                        this.tbRindenabzug.SetValue((long?)null);

                    // With "auRa" the deduction is looked up. Setting "ohRa" or "maRa" has just
                    // cleared it instead.
                    if (this.Field("Rindenkennzeichen").GetFormatedValue() == "auRa")
                    {
                        // A species not found in text_holzart leaves Rindenabzug unchanged.
                        int holzIndex = Array.IndexOf(Globals.text_holzart, this.Field("Holzart").GetFormatedValue());
                        if (holzIndex != -1)
                        {
                            // RA_ID_HA gives a 1-based table number for the species; the -1 turns
                            // it into the index into RA_STUETZ and RA_WERT.
                            long[] stuetz = Globals.RA_STUETZ[Globals.RA_ID_HA[holzIndex] - 1];
                            long[] wert = Globals.RA_WERT[Globals.RA_ID_HA[holzIndex] - 1];
                            // Durchmesser 
                            long wrTmp = 0;
                            // Every threshold is tested and the value of the last one not above
                            // the diameter wins. Example: thresholds {0, 20, 40}, values {1, 2,
                            // 3}, diameter 25 gives 1, then 2, and 40 is not reached, so the
                            // deduction is 2. A diameter below all thresholds gives 0.
                            for (int z = 0; z < stuetz.Length; z++)
                            {
                                if (Globals.ConvertToLong(this.Field("Durchmesser_oR").lVal) >= stuetz[z])
                                    wrTmp = wert[z];
                            }

                            this.tbRindenabzug.SetValue(wrTmp);
                        }
                    }
                    // Called after any of the four trigger fields changes for these sort types,
                    // whichever Rindenkennzeichen is set.
                    EnableRk();
                }
            }

            // The strength class comes from the net diameter, Durchmesser_oR minus Rindenabzug.
            // Example: diameter 42 and deduction 3 give GetStkl(39).
            if ((imTypRaber & 49) != 0)
            {
                // Wenn Durchmesser eingegeben wird, dann STL  berechnen  

                if (lastfield == "Durchmesser_oR" || lastfield == "Holzart" || lastfield == "Rindenkennzeichen" || lastfield == "Rindenabzug")
                {
                    // ist eine Eingabe in Durchmesser bzw Rindenabzug ????
                    if (this.Field("Durchmesser_oR").lVal != null && this.Field("Durchmesser_oR").lVal != 0)
                    {
                        // stkl_code is fetched only if GetStkl returned a text found in text_stkl;
                        // otherwise the code keeps its value.
                        this.tbStaerkeklasse.SetValue
                            (Globals.theApp.GetStkl(Globals.ConvertToLong(this.Field("Durchmesser_oR").lVal) - Globals.ConvertToLong(this.Field("Rindenabzug").lVal)));

                        // wenn korrekter Text eingegeben wurde, dann Code dazuholen
                        if (!this.Field("Staerkeklasse").IsEmpty)
                            // wether richtige Staerkeklasse eingegeben wurde
                            // wegen call_calc after write aus Staerkeklasse.verlassen
                            if (Array.IndexOf(Globals.text_stkl, this.Field("Staerkeklasse").GetFormatedValue()) != -1)
                            {

                                // ausgerechnete Stärkeklasse bzw Stückkasse holen
                                this.Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(this.Field("Sorte").GetFormatedValue()), this.Field("Staerkeklasse").GetFormatedValue());
                            }

                    }
                    else
                    {
                        // wenn BHD/Rindenabzug nicht vorhanden ist, dann auch Filler löschen
                        this.tbStaerkeklasse.SetValue((string)null);
                        // A missing or zero diameter clears both the strength class and its code.
                        this.Field("stkl_code").lVal = (long?)null;
                    }
                }
            }


            #endregion

            #region Holzmenge_berechnen

            // Volume for the same 51-mask sorts.
            if ((imTypRaber & 51) != 0)
            {
                // Entering a diameter resets sumbem to follow bSummarisch. This allows the formula
                // below to run again after a manual Produktionsmenge had set "*Sum*", unless
                // summary mode is on.
                if (lastfield == "Durchmesser_oR")
                {
                    // wenn Durchmesser und Sorte eingegeben wurden
                    // setzen des SM_Schluessels.....
                    if (bSummarisch)
                        this.Field("sumbem").strVal = "*Sum*";
                    else
                        this.Field("sumbem").strVal = null;

                    this.lbSumbem.Text = this.Field("sumbem").GetFormatedValue();

                    SetKeybTexts();
                }

                // The formula runs only while sumbem is empty, so a manual quantity or summary
                // entry is not overwritten by later edits to length, sort, species or bark.
                if (lastfield == "Laenge" || lastfield == "Durchmesser_oR" || lastfield == "Sorte" || lastfield == "Holzart" || lastfield == "Rindenkennzeichen" || lastfield == "Rindenabzug")
                {
                    // wegen VB-VorbelWert
                    if (Field("sumbem").IsEmpty)
                    {
                        // Either factor missing or zero clears both the shown quantity and
                        // Festmeter_oR.
                        if (Field("Durchmesser_oR").lVal == null || Field("Durchmesser_oR").lVal == 0 ||
                            Field("Laenge").lVal == null || Field("Laenge").lVal == 0 )
                        {
                            tbProduktionsmenge.SetValue((long?)null);
                            Field("Festmeter_oR").lVal =null;

                        }
                        else
                        {
                            // Rundungsprobleme beim Addieren der Einheiten.  Deshalb Ausgabe von ganzen Einheiten mit Aufrundung vornehmen

                            float imTemp =
                                Globals.ConvertToLong(this.Field("Durchmesser_oR").lVal) - Globals.ConvertToLong(this.Field("Rindenabzug").lVal);

                            // pi/4 × d² × L divided by 10000, with pi as 31416/10000, rounded half
                            // up by adding 0.5 before truncation. Example: net diameter 30 and
                            // Laenge 400 give 900 × 31416 × 400 / 400000000 = 28.27, plus 0.5,
                            // which is 28.
                            Field("Festmeter_oR").lVal = (long)(((imTemp * imTemp * 31416 *
                                (float?)Field("Laenge").lVal) / 400000000) + 0.5);

                            // The shown quantity mirrors the computed value.
                            this.tbProduktionsmenge.SetValue(Field("Festmeter_oR").lVal);
                        }
                    }
                }

                // Produktionsmenge wurde geändert -> rm neu berechnen durch FM => entkoplen von Durchmesser, Länge ...
                if (lastfield == "Produktionsmenge")
                {
                    // A manual quantity becomes Festmeter_oR directly. A nonzero value clears the
                    // diameter and sets "*Sum*", which stops the formula above from recomputing
                    // it. 0 or null clears sumbem and lets the formula run again.
                    Field("Festmeter_oR").lVal = Field("Produktionsmenge").lVal;

                    if (Field("Produktionsmenge").lVal == null || Field("Produktionsmenge").lVal == 0)
                        Field("sumbem").strVal = (string)null;
                    else
                    {
                        tbDurchmesser_oR.SetValue((long?)null);
                        Field("sumbem").strVal = "*Sum*";
                    }

                    this.lbSumbem.Text = this.Field("sumbem").GetFormatedValue();

                    SetKeybTexts();


                }



            }
            

            #endregion

            #region Produktionsmenge berechnen

            // Type 4: the quantity is copied when it or the sort is edited. 0 or null leaves
            // Festmeter_oR unchanged.
            if ((imTypRaber & 4) != 0)
            {
                if (lastfield == "Produktionsmenge" || lastfield == "Sorte")
                {
                    if (this.Field("Produktionsmenge").lVal != null && this.Field("Produktionsmenge").lVal != 0)
                        this.Field("Festmeter_oR").lVal = this.Field("Produktionsmenge").lVal;
                }
            }

            // Types with bit 8 recompute on each call that gets this far, whatever lastfield is.
            // 100 with factor 70 gives 70.5, which is 70; 15 with factor 65 gives 10.25, which is
            // 10. A species in neither list leaves Festmeter_oR unchanged; an empty quantity sets
            // 0.
            if ((imTypRaber & 8) != 0)
            {
                if (this.Field("Produktionsmenge").lVal != null && this.Field("Produktionsmenge").lVal != 0)
                {
                    // Laubholz
                    if (Array.IndexOf(Globals.text_holzart_laub, this.Field("Holzart").GetFormatedValue()) != -1)
                        this.Field("Festmeter_oR").lVal = (long)(((float)this.Field("Produktionsmenge").lVal * 70 / 100) + 0.5);

                    // Nadelholz
                    if (Array.IndexOf(Globals.text_holzart_nadel, this.Field("Holzart").GetFormatedValue()) != -1)
                        this.Field("Festmeter_oR").lVal = (long)(((float)this.Field("Produktionsmenge").lVal * 65 / 100) + 0.5);
                }
                else
                    this.Field("Festmeter_oR").lVal = 0;
            }

            // Same rule for bit 64, with factor 52 for text_holzart_laub and 65 for
            // text_holzart_nadel.
            if ((imTypRaber & 64) != 0)
            {
                if (this.Field("Produktionsmenge").lVal != null && this.Field("Produktionsmenge").lVal != 0)
                {
                    // Laubholz
                    if (Array.IndexOf(Globals.text_holzart_laub, this.Field("Holzart").GetFormatedValue()) != -1)
                        this.Field("Festmeter_oR").lVal = (long)(((float)this.Field("Produktionsmenge").lVal * 52 / 100) + 0.5);

                    // Nadelholz
                    if (Array.IndexOf(Globals.text_holzart_nadel, this.Field("Holzart").GetFormatedValue()) != -1)
                        this.Field("Festmeter_oR").lVal = (long)(((float)this.Field("Produktionsmenge").lVal * 65 / 100) + 0.5);
                }
                else
                    this.Field("Festmeter_oR").lVal = 0;
            }

            // Type 128 uses 4/10 for every species: 23 gives 9.2, plus 0.5, which is 9.
            if ((imTypRaber & 128) != 0)
            {
                if (this.Field("Produktionsmenge").lVal != null && this.Field("Produktionsmenge").lVal != 0)
                    this.Field("Festmeter_oR").lVal = (long)(((float)this.Field("Produktionsmenge").lVal * 4 / 10) + 0.5);

                else
                    this.Field("Festmeter_oR").lVal = 0;
            }

            // Type 256 copies the quantity unchanged, or sets 0 when it is empty.
            if ((imTypRaber & 256) != 0)
            {


                if (this.Field("Produktionsmenge").lVal != null && this.Field("Produktionsmenge").lVal != 0)
                    this.Field("Festmeter_oR").lVal = this.Field("Produktionsmenge").lVal;
                else
                    this.Field("Festmeter_oR").lVal = 0;
            }

            #endregion

            #region Summarisch-Bemerkung

            // membem marks a non-empty remark with "*Bem*", and the label mirrors it.
            if (lastfield == "Bemerkung_holz")
            {

                if (this.Field("Bemerkung_holz").IsEmpty)
                    this.Field("membem").strVal = null;
                else
                    this.Field("membem").strVal = "*Bem*";

                this.lbMembem.Text = this.Field("membem").GetFormatedValue();
            }

            #endregion

            #region Güte-Vorbelegung eleminieren

            // Runs on each call that gets this far: a Guete text not listed in text_guete_keyb is
            // cleared and the keyboard texts are refreshed.
            if ((string)this.Field("Guete").strVal != null)
            {
                // wether richtige Güte eingegeben wurde
                // wenn aber keine korrekter Text eingegeben wurde, dann Vorbelegung eliminieren
                if (Array.IndexOf(Globals.text_guete_keyb, this.Field("Guete").GetFormatedValue()) == -1)
                {
                    this.tbGuete.SetValue((string)null);
                    SetKeybTexts();
                }

            }
            #endregion

            #region Vorbelverwendung-Vorbelegung

            // Same test for Verwendungssorte against long_vs_keyb, which here also clears
            // vso_code. An empty Verwendungssorte clears vso_code as well.
            if ((string)this.Field("Verwendungssorte").strVal != null)
            {
                // Vorbelverwendung eelminieren
                if (Array.IndexOf(Globals.long_vs_keyb, this.Field("Verwendungssorte").GetFormatedValue()) == -1)
                {
                    this.tbVerwendungssorte.SetValue((string)null);
                    this.Field("vso_code").lVal = (long?)null;
                    SetKeybTexts();
                }
            }
            else
                this.Field("vso_code").lVal = (long?)null;

            #endregion

            #region CentralField

            // bestimmen des CentralFields

            int min = int.MaxValue;
            // Next input field: among the form's direct child text boxes, pick the one with the
            // lowest TabIndex that is on the current page, lies after the form's own TabIndex, is
            // enabled and writable, is still empty and is flagged MustFillLater.
            TextBoxDb newCenterField = null;

            foreach (Control control in this.Controls)
            {
                if (control is TextBoxDb || control is TextBoxFi )
                {
                    // The page test reads (f.Page % 65536) & this.Page, since % binds tighter than
                    // &: the low 16 bits of the box's page mask must share a bit with the form's
                    // Page.
                    TextBoxDb f = (TextBoxDb)control;

                    // Feld ist aktuell
                    if ((f.Page % 65536 & this.Page) != 0)
                    {
                        // Tab-Reihenfolge ?
                        if (f.TabIndex > this.TabIndex)
                        {
                            if (f.Enabled && !f.ReadOnly)
                            {
                                if (f.TabIndex < min)
                                {
                                    // min changes only when every condition holds, and the strict
                                    // < keeps the first box met in Controls order when two share a
                                    // TabIndex.
                                    if (f.DbField.IsEmpty && f.FieldTest == TestFlags.MustFillLater)
                                    {
                                        min = f.TabIndex;
                                        newCenterField = f;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // wenn eins gefunden wurde
            if (newCenterField != null)
                this.CentralField = newCenterField;
            else
                SetCentral();

            #endregion

              #region Holzschaden2 <- Holzschaden 1

            // These rules run after the general choice and override it. An emptied first code
            // clears the second and lets SetCentral decide; a filled one sends input to
            // Holzschaden_Code2.
            if (lastfield == "Holzschaden_Code1")
            {  // wenn akutelles Feld empty ->Holzschaden2 löschen
                if (this.Field("Holzschaden_Code1").IsEmpty)
                {
                    tbHolzschaden_Code2.SetValue((long?)null);

                    // CentralField resetten  -> da es von Envents abhängt
                    SetCentral();

                }
                else
                    // wenn ungleich null -> dann Focus auf Holzschaden2 legen
                    this.CentralField = tbHolzschaden_Code2;
            }

            #endregion

            #region Holzschaden 2 -> CentralField falls verändert

            // Editing the second code hands the choice back to SetCentral.
            if (lastfield == "Holzschaden_Code2")
            {
                SetCentral();
            }


            #endregion
        }

        #endregion
    }
}
