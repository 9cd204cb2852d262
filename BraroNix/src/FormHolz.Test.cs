/*
 * Validates the current wood record on the form before it is accepted, checking one rule after
 * another. At the first failed hard rule it shows a message and returns the text box of the field
 * at fault, and it returns null when every rule passes. Most rules depend on the sort-type bitmask
 * that GetSorteType returns for the entered Sorte. Several checks walk the form's Dataset, the
 * shared dsLos, dsBrennholz and dsStiKopf record sets, and Dataset's cursor is put back before the
 * method returns. Soft warnings fire only once each, through the bPlausi flags.
 */
using Sense;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace BraroNix
{
    public partial class FormHolz : FormDb
    {
        /// <summary>
        /// Returns null when the record is valid, otherwise the text box of the first failing
        /// field. Hard messages always stop the check. A soft warning stops it only the first time
        /// its bPlausi flag is still false, so submitting again without changes skips that warning.
        /// The flags are set here and never cleared in this method.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // For Klammer_Kategorie "f" the previous row must carry the same Losnummer_Holz.
            // MoveNext runs on both paths, so the cursor is back on the current row before the
            // method continues or returns.
            if (Field("Klammer_Kategorie").GetNoSpacesValue() == "f")
            {
                Dataset.MovePrev();
                if (Field("Losnummer_Holz").lVal != Dataset.Load("Losnummer_Holz").lVal)
                {
                    Dataset.MoveNext();
                    theApp.ShowMessageOk("Loswechsel innerhalb des Klammerstammes nicht erlaubt!");
                    return tbLosnummer_Holz;
                }
                Dataset.MoveNext();
            }

            // e is the sort type's bitmask, and most checks below test it with a mask. The switch
            // near the end calls GetSorteType again and expects single-bit values such as 1, 2, 4,
            // 16 or 256.
            long e = Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue());

            // lVal is a nullable long. A comparison with null yields false, so null needs its own
            // test. The valid range is 1 to 899999.
            if (Field("Holznummer").lVal == null || Field("Holznummer").lVal == 0 || Field("Holznummer").lVal >= 900000)
            {
                theApp.ShowMessageHard("Holznummer ungültig (1-899999)!", 1, 1);
                return tbHolznummer;
            }

            if (Field("Holzart").IsEmpty)
            {
                theApp.ShowMessageHard("Holzart fehlt!", 1, 1);
                return tbHolzart;
            }
            // Every Holzart must appear in text_holzart. When bit 2 of e is set, it must also
            // appear in text_holzart_H.
            if (Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Holzart unzulässig!", 1, 1);
                return tbHolzart;
            }

            if ((e & 2) > 0)
            {
                if (Array.IndexOf(Globals.text_holzart_H, Field("Holzart").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Holzart unzulässig!", 1, 1);
                    return tbHolzart;
                }
            }

            if (Field("Sorte").IsEmpty)
            {
                theApp.ShowMessageHard("Sorte fehlt!", 1, 1);
                return tbSorte;
            }
            // The Sorte list is consulted only when bit 256 is clear. A type with bit 256 set
            // accepts any non-empty Sorte here.
            if ((e & 256) == 0)
            {
                if (Array.IndexOf(Globals.text_sorte, Field("Sorte").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Sorte unzulässig!", 1, 1);
                    return tbSorte;
                }
            }

            // 253 covers every bit from 1 to 128 except 2, and these types require a listed
            // Verwendungssorte. A type whose only bit is 2 skips both Verwendungssorte checks.
            if ((e & 253) > 0)
            {
                if (Field("Verwendungssorte").IsEmpty || Array.IndexOf(Globals.long_vs_keyb, Field("Verwendungssorte").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Verwendungssorte ungültig!!!", 1, 1);
                    return tbVerwendungssorte;
                }
            }

            // For bit 256 the Verwendungssorte is optional, but a value that is entered must still
            // be listed.
            if ((e & 256) > 0)
            {
                if (!Field("Verwendungssorte").IsEmpty && Array.IndexOf(Globals.long_vs_keyb, Field("Verwendungssorte").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Verwendungssorte ungültig!!!", 1, 1);
                    return tbVerwendungssorte;
                }
            }

            // 237 is 128+64+32+8+4+1. These types need a Guete, and the next block requires that
            // Guete to be in text_guete_keyb.
            if ((e & 237) > 0)
            {
                if (Field("Guete").IsEmpty)
                {
                    theApp.ShowMessageHard("Qualität fehlt!", 1, 1);
                    return tbGuete;
                }
            }

            if ((e & 237) > 0)
            {
                if (Array.IndexOf(Globals.text_guete_keyb, Field("Guete").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Qualität unzulässig!", 1, 1);
                    return tbGuete;
                }
            }
            // GetFormatedValue returns the padded form, so the comparisons include trailing
            // spaces. With Sorte IS and Verwendungssorte BH or BA, only the two Guete values
            // listed here pass.
            if (Field("Sorte").GetFormatedValue() == "IS")
            {
                if (Field("Verwendungssorte").GetFormatedValue() == "BH  " ||
                    Field("Verwendungssorte").GetFormatedValue() == "BA  ")
                {
                    if (Field("Guete").GetFormatedValue() != "NFK" &&
                        Field("Guete").GetFormatedValue() != "O  ")
                    {
                        theApp.ShowMessageHard("Qualität unzulässig!", 1, 1);
                        return tbGuete;
                    }
                }
            }

            // 51 is 32+16+2+1. The bark rules apply only to these types, and only when sumbem is
            // empty. A Rindenkennzeichen of "maRa" also needs a nonzero Rindenabzug.
            if ((e & 51) > 0 && Field("sumbem").IsEmpty)
            {
                if (Field("Rindenkennzeichen").IsEmpty)
                {
                    theApp.ShowMessageHard("Rk fehlt!", 1, 1);
                    return tbRindenkennzeichen;
                }
                if (Array.IndexOf(Globals.long_rk, Field("Rindenkennzeichen").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Rk unzulässig!", 1, 1);
                    return tbRindenkennzeichen;
                }
                if (Field("Rindenkennzeichen").GetFormatedValue() == "maRa" &&
                    Globals.ConvertToLong(Field("Rindenabzug").lVal) == 0)
                {
                    theApp.ShowMessageHard("Ra fehlt!", 1, 1);
                    return tbRindenabzug;
                }
            }
            if (Field("Losnummer_Holz").lVal == null || Field("Losnummer_Holz").lVal == 0)
            {
                theApp.ShowMessageHard("Los-Nummer ungültig!", 1, 1);
                return tbLosnummer_Holz;
            }

            // Linear search of dsLos for the entered lot. Eof after the loop means no row matched.
            // On a match, dsLos is left on that row.
            Globals.theApp.dsLos.MoveFirst();
            while (!Globals.theApp.dsLos.Eof)
            {
                if (Globals.theApp.dsLos.Load("Losnummer").lVal == Field("Losnummer_Holz").lVal)
                {
                    break;
                }
                Globals.theApp.dsLos.MoveNext();
            }
            if (Globals.theApp.dsLos.Eof)
            {
                theApp.ShowMessageHard("Los nicht gespeichert! Bitte eintragen!", 1, 1);
                return tbLosnummer_Holz;
            }

            if (Field("Wer").lVal == null)
            {
                theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWer;
            }
            if (Field("Wie").lVal == null)
            {
                theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWie;
            }
            // Wer*10+Wie must be one of the listed pairs. For example, Wer 3 and Wie 1 give 31,
            // which passes, while Wer 3 and Wie 2 give 32, which is rejected.
            if (!((Field("Wer").lVal * 10 + Field("Wie").lVal == 11) || (Field("Wer").lVal * 10 + Field("Wie").lVal == 12) ||
                (Field("Wer").lVal * 10 + Field("Wie").lVal == 13) || (Field("Wer").lVal * 10 + Field("Wie").lVal == 21) ||
                (Field("Wer").lVal * 10 + Field("Wie").lVal == 22) || (Field("Wer").lVal * 10 + Field("Wie").lVal == 23) ||
                (Field("Wer").lVal * 10 + Field("Wie").lVal == 31) || (Field("Wer").lVal * 10 + Field("Wie").lVal == 33) ||
                (Field("Wer").lVal * 10 + Field("Wie").lVal == 44)))
            {
                theApp.ShowMessageHard("Kombination unzulässig!", 1, 150);
                return tbWer;
            }

            // The length messages show Laenge in centimetres: 2000 is 20 m and 200 is 2 m. A
            // missing length is excused when sumbem is filled.
            if ((e & 51) > 0)
            {
                if ((Field("Laenge").lVal == null || Field("Laenge").lVal == 0) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Länge fehlt!", 1, 1);
                    return tbLaenge;
                }
            }
            if ((e & 51) > 0)
            {
                // Soft warning for lengths over 2000. bPlausi7 lets a repeated submit pass.
                if (Globals.ConvertToInt(Field("Laenge").lVal) > 2000)
                {
                    if (!bPlausi7)
                    {
                        bPlausi7 = true;
                        theApp.ShowMessageSoft("Achtung: Länge > 20m", 1, 1);
                        return tbLaenge;
                    }
                }
            }
            if ((e & 51) > 0)
            {
                if (Globals.ConvertToInt(Field("Laenge").lVal) < 200)
                {
                    if (!bPlausi8)
                    {
                        bPlausi8 = true;
                        theApp.ShowMessageSoft("Achtung: Länge < 2m", 1, 1);
                        return tbLaenge;
                    }
                }
            }
            // The per-bit ranges are 100–4000 for bit 32, 260–4000 for bit 16 and 800–4000 for bit
            // 2. Each is skipped when sumbem is filled.
            if ((e & 32) > 0)
            {
                if ((Field("Laenge").lVal < 100 || Field("Laenge").lVal > 4000) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Länge ungültig!", 1, 1);
                    return tbLaenge;
                }
            }
            if ((e & 16) > 0)
            {
                if ((Field("Laenge").lVal < 260 || Field("Laenge").lVal > 4000) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Länge ungültig!", 1, 1);
                    return tbLaenge;
                }
            }
            if ((e & 2) > 0)
            {
                if ((Field("Laenge").lVal < 800 || Field("Laenge").lVal > 4000) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Länge ungültig!", 1, 1);
                    return tbLaenge;
                }
            }
            // Laengenaushaltung Kv or Ku limits the length to 300–700 for every sort type, even
            // when sumbem is filled.
            if (Field("Laengenaushaltung").GetFormatedValue() == "Kv  " ||
                Field("Laengenaushaltung").GetFormatedValue() == "Ku  ")
            {
                if (Field("Laenge").lVal < 300 || Field("Laenge").lVal > 700)
                {
                    theApp.ShowMessageHard("Länge ungültig!", 1, 1);
                    return tbLaenge;
                }
            }

            // 72 is 64+8. These types need a Rollenlaenge of 50–999. For bit 256 it is optional
            // but at most 300.
            if ((e & 72) > 0)
            {
                if (Field("Rollenlaenge").lVal == null || Field("Rollenlaenge").lVal < 50 ||
                    Field("Rollenlaenge").lVal > 999)
                {
                    theApp.ShowMessageHard("Rollenlänge ungültig!", 1, 1);
                    return tbRollenlaenge;
                }
            }
            if ((e & 256) > 0)
            {
                if (Field("Rollenlaenge").lVal != null && Field("Rollenlaenge").lVal != 0 &&
                    Field("Rollenlaenge").lVal > 300)
                {
                    theApp.ShowMessageHard("Rollenlänge ungültig!", 1, 1);
                    return tbRollenlaenge;
                }
            }

            // s is the diameter less the bark deduction. For example, Durchmesser_oR 35 with
            // Rindenabzug 2 gives 33. The diameter checks below use s, except the missing-diameter
            // test.
            long s = Globals.ConvertToLong(Field("Durchmesser_oR").lVal) -
                     Globals.ConvertToLong(Field("Rindenabzug").lVal);

            if ((e & 51) > 0)
            {
                if ((Field("Durchmesser_oR").lVal == null || Field("Durchmesser_oR").lVal == 0) &&
                    Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Durchmesser fehlt!", 1, 1);
                    return tbDurchmesser_oR;
                }
            }
            // 49 is 32+16+1 and requires s between 7 and 150. Types with bit 16 also pass through
            // here, so their upper limit stays 150.
            if ((e & 49) > 0)
            {
                if ((s < 7 || s > 150) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Durchmesser ungültig (7-150 cm)!", 1, 1);
                    return tbDurchmesser_oR;
                }
            }

            if ((e & 16) > 0)
            {
                // For bit 16, s below 10 is rejected unless Kostenart_Code is 1111 or 2711,
                // holzart_code is at least 50 and Entrindungszustand is "U " or "R ". A filled
                // sumbem also excuses it.
                if (!((Field("Kostenart_Code").lVal == 1111 || Field("Kostenart_Code").lVal == 2711) &&
                     !(Field("holzart_code").lVal < 50) && (Field("Entrindungszustand").GetFormatedValue() == "U " ||
                       Field("Entrindungszustand").GetFormatedValue() == "R ")) && s < 10 && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Durchmesser ungültig (10-150 cm)!", 1, 1);
                    return tbDurchmesser_oR;
                }
            }
            if ((e & 2) > 0)
            {
                if ((s < 11 || s > 150) && Field("sumbem").IsEmpty)
                {
                    theApp.ShowMessageHard("Durchmesser ungültig (11-150 cm)!", 1, 1);
                    return tbDurchmesser_oR;
                }
            }

            // Farbe is required and must be listed for every type without bit 256.
            if ((e & 256) == 0)
            {
                if (Field("Farbe").IsEmpty || Array.IndexOf(Globals.long_farbe, Field("Farbe").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Farbe unzulässig!", 1, 1);
                    return tbFarbe;
                }
            }

            // 35 is 32+2+1. The class must be present and listed, which keeps the index used by
            // the next block valid.
            if ((e & 35) > 0 && Field("Staerkeklasse").IsEmpty)
            {
                theApp.ShowMessageHard("Stärkeklasse fehlt!", 1, 1);
                return tbStaerkeklasse;
            }
            if ((e & 35) > 0 &&
                Array.IndexOf(Globals.text_stkl_keyb, Field("Staerkeklasse").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Stärkeklasse unzulässig!", 1, 1);
                return tbStaerkeklasse;
            }

            // Checks the strength class against length and diameter. laenge_min and durchm_min are
            // indexed by the class position and by the next position, so each table needs one more
            // entry than text_stkl_keyb. The class index is valid here because the e & 35 check
            // above already rejected a missing or unknown class.
            if ((e & 2) > 0)
            {
                long ki;
                long kj;
                long kh;
                int kl = Array.IndexOf(Globals.text_stkl_keyb, Field("Staerkeklasse").GetFormatedValue());
                long jj = Globals.laenge_min[kl];
                long jk = Globals.laenge_min[kl + 1];
                long jl = Globals.durchm_min[kl];
                long ji = Globals.durchm_min[kl + 1];
                // ki is the taper over half the length in mm (0.9 cm per m): length 1000 gives 45.
                ki = (long) ((9 * ((float) Globals.ConvertToLong(Field("Laenge").lVal)) / 200 + 0.5));
                // kj is the top diameter in mm, compared with durchm_min: s=33, ki=45 gives 285.
                kj = (long) ((s * 10 - ki + 0.5));

                // A length below the class's minimum length is a hard error, unlike the soft
                // diameter and next-class warnings that follow.
                if (Field("Laenge").lVal < jj)
                {
                    theApp.ShowMessageHard("Stärkeklasse falsch !! (Länge)", 1, 1);
                    return tbStaerkeklasse;
                }

                // A top diameter below the class minimum warns at once when the length equals the
                // class minimum. Otherwise kh is recomputed and the warning fires only when kh
                // lies outside [jl, ji).
                if (kj < jl)
                {
                    if (Field("Laenge").lVal == jj)
                    {
                        if (!bPlausi1)
                        {
                            bPlausi1 = true;
                            theApp.ShowMessageSoft("Stärkeklasse richtig?? (Durchmesser)", 1, 1);
                            return tbStaerkeklasse;
                        }
                    }
                    else
                    {
                        // jj*9/1000 and kj/10 are integer divisions. With Laenge 1000, jj 800 and
                        // kj 285, the terms are 7 and 28, so kh is 1000 − 7 + 28 + 0.5, truncated
                        // to 1021.
                        kh = (long) (((float) Globals.ConvertToLong(Field("Laenge").lVal)) - ((float) (jj * 9 / 1000)) + kj / 10 + 0.5);
                        if (kh < jl || kh >= ji)
                        {
                            if (!bPlausi1)
                            {
                                bPlausi1 = true;
                                theApp.ShowMessageSoft("Stärkeklasse richtig?? (Durchmesser)", 1, 1);
                                return tbStaerkeklasse;
                            }
                        }
                    }
                }
                else
                {
                    // A top diameter that reaches the next class's minimum suggests a higher
                    // class. bPlausi1 is shared by all three diameter warnings, so only the first
                    // one to fire is shown.
                    if (kj >= ji)
                    {
                        if (!bPlausi1)
                        {
                            bPlausi1 = true;
                            theApp.ShowMessageSoft("Stärkeklasse richtig?? (Durchmesser)", 1, 1);
                            return tbStaerkeklasse;
                        }
                    }
                }

                // A length that reaches the next class's minimum length gives a separate warning
                // through bPlausi2.
                if (Field("Laenge").lVal >= jk)
                {
                    if (!bPlausi2)
                    {
                        bPlausi2 = true;
                        theApp.ShowMessageSoft("Stärkeklasse richtig?? (Länge)", 1, 1);
                        return tbStaerkeklasse;
                    }
                }
            }

            // 233 is 237 without bit 4. Bit-4 types need a Guete text but no guete_code. The other
            // types also need a guete_code that is not null and not 0.
            if ((e & 233) > 0)
            {
                if (Field("guete_code").lVal == null || Field("guete_code").lVal == 0)
                {
                    theApp.ShowMessageHard("Bitte Qualität neu eingeben!", 1, 1);
                    return tbGuete;
                }
            }

            // Damage codes are optional, and 0 counts as empty. Any code entered must appear in
            // long_holzschaden.
            if (Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0 &&
                (Array.IndexOf(Globals.long_holzschaden, Field("Holzschaden_Code1").lVal) == -1))
            {
                theApp.ShowMessageHard("Holzschaden 1 unzulässig!", 1, 1);
                return tbHolzschaden_Code1;
            }
            if (Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0 &&
                (Array.IndexOf(Globals.long_holzschaden, Field("Holzschaden_Code2").lVal) == -1))
            {
                theApp.ShowMessageHard("Holzschaden 2 unzulässig!", 1, 1);
                return tbHolzschaden_Code2;
            }
            // The two codes may not be equal when nonzero. Two empty codes are allowed.
            if (Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0 &&
                Field("Holzschaden_Code1").lVal == Field("Holzschaden_Code2").lVal)
            {
                theApp.ShowMessageHard("Holzschaden 1 und 2 identisch!", 1, 1);
                return tbHolzschaden_Code2;
            }
            // Code 2 may be filled only when code 1 is filled.
            if ((Field("Holzschaden_Code1").lVal == null || Field("Holzschaden_Code1").lVal == 0) &&
                (Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0))
            {
                theApp.ShowMessageHard("Holzschaden 2 unzulässig!", 1, 1);
                return tbHolzschaden_Code2;
            }

            // BHD_Gruppe is mandatory for every sort type and must appear in long_bhd.
            if (Field("BHD_Gruppe").lVal == null || Field("BHD_Gruppe").lVal == 0 ||
                (Array.IndexOf(Globals.long_bhd, Field("BHD_Gruppe").lVal) == -1))
            {
                theApp.ShowMessageHard("BHD-Gruppe unzulässig!", 1, 1);
                return tbBHD_Gruppe;
            }

            if (Field("MBT_Befahrbarkeit").IsEmpty ||
                Array.IndexOf(Globals.long_bef, Field("MBT_Befahrbarkeit").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Befahrbarkeit ungültig!", 1, 1);
                return tbMBT_Befahrbarkeit;
            }

            // For bit 1, a summary record ("*Sum*") with a length of 191 to 679 must have a
            // Laengenaushaltung.
            if ((e & 1) > 0)
            {
                if (Field("Laengenaushaltung").IsEmpty && Field("sumbem").strVal == "*Sum*" &&
                    Field("Laenge").lVal > 190 && Field("Laenge").lVal < 680)
                {
                    theApp.ShowMessageHard("Längenaushaltung fehlt!", 1, 1);
                    return tbLaengenaushaltung;
                }
            }
            // 73 is 64+8+1. For these types the value is optional but must be in lah_l. Bit 32
            // instead requires a value from long_la.
            if ((e & 73) > 0)
            {
                if (!Field("Laengenaushaltung").IsEmpty && Array.IndexOf(Globals.lah_l, Field("Laengenaushaltung").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Längenaushaltung unzulässig!", 1, 1);
                    return tbLaengenaushaltung;
                }
            }
            if ((e & 32) > 0)
            {
                if (Field("Laengenaushaltung").IsEmpty || Array.IndexOf(Globals.long_la, Field("Laengenaushaltung").GetFormatedValue()) == -1)
                {
                    theApp.ShowMessageHard("Längenaushaltung unzulässig!", 1, 1);
                    return tbLaengenaushaltung;
                }
            }
            // Bit-4 types need a Stueckzahl from 1 to 999.
            if ((e & 4) > 0)
            {
                if (Field("Stueckzahl").lVal == null || Field("Stueckzahl").lVal == 0)
                {
                    theApp.ShowMessageHard("Stückzahl fehlt!", 1, 1);
                    return tbStueckzahl;
                }
            }
            if ((e & 4) > 0)
            {
                if (Field("Stueckzahl").lVal > 999)
                {
                    theApp.ShowMessageHard("Stückzahl 1-999!", 1, 1);
                    return tbStueckzahl;
                }
            }
            if (Field("Produktionsmenge").lVal == null || Field("Produktionsmenge").lVal == 0)
            {
                theApp.ShowMessageHard("Produktionsmenge eingeben!", 1, 1);
                return tbProduktionsmenge;
            }
            // A missing Festmeter_oR shows the same message and points at the Produktionsmenge
            // box, not at a field of its own.
            if (Field("Festmeter_oR").lVal == null || Field("Festmeter_oR").lVal == 0)
            {
                theApp.ShowMessageHard("Produktionsmenge eingeben!", 1, 1);
                return tbProduktionsmenge;
            }
            // A missing Waldort index returns CentralField, because this check has no box of its
            // own.
            if (Field("WO_Index").lVal == null || Field("WO_Index").lVal == 0)
            {
                theApp.ShowMessageHard("Waldort fehlt!", 1, 1);
                return CentralField;
            }
            // The remark may not contain any of < > ? " : | \ / * or the single quote.
            if (Field("Bemerkung_holz").GetFormatedValue().IndexOf('<') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('>') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('?') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('"') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf(':') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('|') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('\\') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('/') >= 0 ||
                Field("Bemerkung_holz").GetFormatedValue().IndexOf('*') >= 0 || Field("Bemerkung_holz").GetFormatedValue().IndexOf('\'') >= 0)
            {
                theApp.ShowMessageHard("In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!", 1, 1);
                return tbBemerkung_holz;
            }


            // All rows of the same lot must share P_einheit_kurz. The current row is skipped by
            // its index, and the index is restored on both exits.
            int ka;
            ka = Dataset.Index;
            Dataset.MoveFirst();
            while (!Dataset.Eof)
            {
                if (Dataset.Index != ka)
                {
                    if (Dataset.Load("Losnummer_Holz").lVal == Field("Losnummer_Holz").lVal &&
                        Dataset.Load("P_einheit_kurz").GetFormatedValue() !=
                        Field("P_einheit_kurz").GetFormatedValue())
                    {
                        theApp.ShowMessageHard("Produktionseinheit in diesem Los nicht zulässig!", 1, 1);
                        Dataset.Index = ka;
                        return tbLosnummer_Holz;
                    }
                }
                Dataset.MoveNext();
            }
            Dataset.Index = ka;


            String w;
            w = "";
            // w is the lot type derived from the sort type. Types 1, 2, 4, 16 and 32 give "Sf" for
            // summary records and "Hf" otherwise. Types 8 and 64 give "Sr", 128 gives "Ss" and 256
            // gives "Nf". Any other value leaves w empty.
            switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
            {
                case 1:
                case 2:
                case 4:
                case 16:
                case 32:
                    if (Field("sumbem").strVal == "*Sum*")
                        w = "Sf";
                    else
                        w = "Hf";
                    break;
                case 8:
                case 64:
                    w = "Sr";
                    break;
                case 128:
                    w = "Ss";
                    break;
                case 256:
                    w = "Nf";
                    break;

            }

            // Finds the lot row again and checks the record against its Ermittlungsart_PM. The
            // loop breaks at the first matching lot, whether the checks pass or not.
            Globals.theApp.dsLos.MoveFirst();
            while (!Globals.theApp.dsLos.Eof)
            {
                if (Globals.theApp.dsLos.Load("Losnummer").lVal == Field("Losnummer_Holz").lVal)
                {
                    // Mode 10 forbids summary records. Modes 21 and 22 allow only summary records,
                    // with Sorte L or IL for 21 and L only for 22.
                    if (Field("sumbem").strVal == "*Sum*" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 10)
                    {
                        theApp.ShowMessageHard("Summarische Erfassung in diesem Los mit Vollvermessung nicht zulässig!",
                            1, 1);
                        return tbLosnummer_Holz;
                    }

                    if (Field("Sorte").GetNoSpacesValue() != "L" && Field("Sorte").GetNoSpacesValue() != "IL" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 21)
                    {
                        theApp.ShowMessageHard("Sorte in diesem Los nicht zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }
                    if (Field("sumbem").strVal != "*Sum*" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 21)
                    {
                        theApp.ShowMessageHard("Nur summarische Erfassung in diesem Los zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }

                    if (Field("Sorte").GetNoSpacesValue() != "L" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 22)
                    {
                        theApp.ShowMessageHard("Sorte in diesem Los nicht zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }
                    if (Field("sumbem").strVal != "*Sum*" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 22)
                    {
                        theApp.ShowMessageHard("Nur summarische Erfassung in diesem Los zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }

                    // Mode 11 allows only Sorte IS or S, and mode 54 allows only HS.
                    // GetNoSpacesValue is used so that padding does not matter.
                    if (Field("Sorte").GetNoSpacesValue() != "IS" && Field("Sorte").GetNoSpacesValue() != "S" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 11)
                    {
                        theApp.ShowMessageHard("Sorte in diesem Los nicht zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }
                    if (Field("Sorte").GetNoSpacesValue() != "HS" &&
                        Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 54)
                    {
                        theApp.ShowMessageHard("Sorte in diesem Los nicht zulässig!", 1, 1);
                        return tbLosnummer_Holz;
                    }

                    // The first accepted record of a lot fixes its Los_Typ. It is written to the
                    // matched dsLos row through Read, the field assignment and SaveDs, in that
                    // order. Later records must produce the same w.
                    if (Globals.theApp.dsLos.Load("Los_Typ").IsEmpty)
                    {
                        Globals.theApp.dsLos.Read();
                        Globals.theApp.dsLos.Field("Los_Typ").strVal = w;
                        Globals.theApp.dsLos.SaveDs();
                    }
                    else
                    {
                        if (Globals.theApp.dsLos.Load("Los_Typ").strVal != w)
                        {
                            theApp.ShowMessageHard("Erfassungsart in diesem Los nicht zulässig!!", 1, 1);
                            return tbLosnummer_Holz;
                        }
                    }
                    break;
                }
                Globals.theApp.dsLos.MoveNext();
            }


            // Reads the lot, Holzart and Sorte of the previous row, then returns to the current
            // row. In the same lot, a changed Holzart or Sorte raises a one-time warning.
            if (!Dataset.Bof)
            {
                Dataset.MovePrev();
                long? l;
                string p;
                string q;
                l = Dataset.Load("Losnummer_Holz").lVal;
                p = Dataset.Load("Holzart").GetFormatedValue();
                q = Dataset.Load("Sorte").GetFormatedValue();
                Dataset.MoveNext();
                if (Field("Losnummer_Holz").lVal == l &&
                    Field("Holzart").GetFormatedValue() != p)
                {
                    if (!bPlausi5)
                    {
                        bPlausi5 = true;
                        theApp.ShowMessageSoft("Loswechsel !?!", 1, 1);
                        return tbLosnummer_Holz;
                    }
                }
                if (Field("Losnummer_Holz").lVal == l &&
                    Field("Sorte").GetFormatedValue() != q)
                {
                    if (!bPlausi6)
                    {
                        bPlausi6 = true;
                        theApp.ShowMessageSoft("Loswechsel !?!", 1, 1);
                        return tbLosnummer_Holz;
                    }
                }
            }


            // Polter number checks run only for a positive Polter_Nr. They compare it with the
            // form's other rows and then with dsBrennholz and dsStiKopf.
            if (theApp.ConvertToLong(Field("Polter_Nr").lVal) > 0)
            {
                int lh;
                lh = Dataset.Index;
                Dataset.MoveFirst();
                while (!Dataset.Eof)
                {
                    if (Dataset.Index != lh)
                    {
                        // When another row has the same Polter and lot and either row is a summary
                        // record, the lot's Ermittlungsart_PM decides the outcome. Only modes 40,
                        // 41, 44 and 52 allow the reuse.
                        if (Dataset.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal &&
                            Dataset.Load("Losnummer_Holz").lVal == Field("Losnummer_Holz").lVal &&
                            (Dataset.Load("sumbem").GetNoSpacesValue() == "*Sum*" ||
                             Field("sumbem").GetNoSpacesValue() == "*Sum*"))
                        {
                            long am;
                            am = 0;
                            Globals.theApp.dsLos.MoveFirst();
                            // This dsLos scan does not break, so am holds the mode of the last
                            // matching lot row. It stays 0 when no lot row matches, and 0 is
                            // rejected.
                            while (!Globals.theApp.dsLos.Eof)
                            {
                                if (Globals.theApp.dsLos.Load("Losnummer").lVal ==
                                    Field("Losnummer_Holz").lVal)
                                    am = Globals.ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal);
                                Globals.theApp.dsLos.MoveNext();
                            }
                            if (am != 40 && am != 41 && am != 52 && am != 44)
                            {
                                theApp.ShowMessageOk(
                                    "Polternummer in diesem Los bereits verwendet, bitte ändern!");
                                Dataset.Index = lh;
                                return CentralField;
                            }
                        }
                        // The same Polter number must carry the same unit across all lots, not
                        // just within one lot.
                        if (Dataset.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                            if (Dataset.Load("P_einheit_kurz").GetFormatedValue() !=
                                Field("P_einheit_kurz").GetFormatedValue())
                            {
                                theApp.ShowMessageOk("Polternummer existiert in Los '" +
                                                     Dataset.Load("Losnummer_Holz").GetNoSpacesValue() +
                                                     "' mit unterschiedlicher Einheit, bitte ändern!");
                                Dataset.Index = lh;
                                return tbPolterNr;
                            }
                    }
                    Dataset.MoveNext();
                }

                // Dataset's index is restored here, so the returns in the two loops below leave
                // its cursor untouched.
                Dataset.Index = lh;

                Globals.theApp.dsBrennholz.MoveFirst();
                while (!Globals.theApp.dsBrennholz.Eof)
                {
                    if (Globals.theApp.dsBrennholz.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                    {
                        if (Globals.theApp.dsBrennholz.Load("P_einheit_kurz").GetFormatedValue() !=
                            Field("P_einheit_kurz").GetFormatedValue())
                        {
                            theApp.ShowMessageOk("Polternummer existiert in Los '" +
                                                 Globals.theApp.dsBrennholz.Load("Losnummer_Holz").GetNoSpacesValue() +
                                                 "' mit unterschiedlicher Einheit, bitte ändern!");
                            return tbPolterNr;
                        }
                    }

                    Globals.theApp.dsBrennholz.MoveNext();
                }

                Globals.theApp.dsStiKopf.MoveFirst();
                while (!Globals.theApp.dsStiKopf.Eof)
                {
                    // In dsStiKopf, the same Polter in the same lot is always rejected. In another
                    // lot, the expected unit is "rm mR " for Sti_Type 4 and "fm oR " otherwise.
                    if (Globals.theApp.dsStiKopf.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal &&
                        Globals.theApp.dsStiKopf.Load("Losnummer_Holz").lVal == Field("Losnummer_Holz").lVal)
                    {
                        theApp.ShowMessageOk("Polternummer in diesem Los bereits verwendet, bitte ändern!");
                        return CentralField;
                    }
                    if (Globals.theApp.dsStiKopf.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                    {
                        String p;
                        p = "fm oR ";
                        if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4)
                            p = "rm mR ";
                        if (p != Field("P_einheit_kurz").GetFormatedValue())
                        {
                            theApp.ShowMessageOk("Polternummer existiert in Los '" +
                                                 Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetNoSpacesValue() +
                                                 "' mit unterschiedlicher Einheit, bitte ändern!");
                            return tbPolterNr;
                        }
                    }

                    Globals.theApp.dsStiKopf.MoveNext();
                }
            }

            // On an existing row, the Polter and lot that Load returns for the row are passed as p
            // and q, and the values entered on the form as o and r. PolterAktualisieren receives
            // both pairs.
            if (!Dataset.Eof)
            {
                long o, p, q, r;
                p = theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal);
                q = theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
                o = theApp.ConvertToLong(Field("Polter_Nr").lVal);
                r = theApp.ConvertToLong(Field("Losnummer_Holz").lVal);


                Globals.theApp.PolterAktualisieren(p, q, o, r, true, false, true);
            }
            else
            {
                if (!Dataset.Bof) //Satz eingefuegt
                {
                    Dataset.MovePrev();
                    Dataset.MoveNext();
                }
            }


            // Reaching this point means every hard check passed and no pending soft warning fired.
            return null;
        }



    }
}
