/*
 * Sets up a data-entry form over the dataset held in Globals.theApp.dsStiKopf. The constructor
 * builds the designer controls, applies shared fonts, places grids and text boxes at fixed pixel
 * positions, and binds each text box to a dataset field through SetProperties. Binding depends on
 * Dataset being assigned first, because every Field lookup goes through it. Most boxes are bound
 * to named fields of that dataset, while the Waldort and Vorbel boxes get field definitions built
 * right here. A 100 ms timer is wired to a tick handler but is not started in this constructor.
 */
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Sense;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using WinSCP;

namespace BraroNix
{
    public partial class FormStich : FormDb
    {
        /// <summary>
        /// Created and configured in the constructor with a 100 ms interval and its Tick handler
        /// attached. It is never enabled there, so nothing ticks until other code starts it.
        /// </summary>
        private Timer timerPoltererfassung;
        private bool bPlausi1;
        private bool bPlausi2;
        private bool bPlausi3;
        /// <summary>
        /// myGrid1 and myGrid2 receive identical bounds in the constructor, so the two grids occupy
        /// the same area of the form.
        /// </summary>
        private MyGrid myGrid1;
        private MyGrid myGrid2;
        private MyGrid myGrid3;
        private MyLabel lbUeber;
        private TextBoxDb tbSti_Nummer;
        private MyLabel lbUeber1;
        private TextBoxDb tbKostenart_Code;
        private TextBoxDb tbVerwendungssorte;
        private TextBoxDb tbSorte;
        private TextBoxDb tbHolzart;
        private TextBoxDb tbHolzart1;
        private TextBoxDb tbHolzart2;
        private TextBoxDb tbHolzart3;
        private TextBoxDb tbAnteil_Holzart1;
        private TextBoxDb tbAnteil_Holzart2;
        private TextBoxDb tbAnteil_Holzart3;
        /// <summary>
        /// Public, unlike the other boxes, so code outside this form can reach the Losnummer_Holz
        /// box directly.
        /// </summary>
        public TextBoxDb tbLosnummer_Holz;
        private TextBoxDb tbEntrindungszustand;
        private TextBoxDb tbGes_Stueckzahl;
        private TextBoxDb tbMittendurchmesser;
        private TextBoxDb tbVermessungsart;
        private TextBoxDb tbEntlohnungsart;
        private TextBoxDb tbAnteil_Guete_N;
        private TextBoxDb tbAnteil_Guete_F;
        private TextBoxDb tbAnteil_Guete_K;
        private TextBoxDb tbAnteil_Guete_O;
        private TextBoxDb tbAnteil_Lage_W;
        private TextBoxDb tbAnteil_Lage_K;
        private TextBoxDb tbAnteil_Lage_B;
        private ButtonKeyb btWaldort;
        private ButtonKeyb btLose;
        private TextBoxDb tbPolternummer;
        private TextBoxDb tbRottenteil;
        private TextBoxDb tbRottennummer;
        private MyLabel lbSti_Name;
        private TextBoxDb tbSti_Name;
        private TextBoxDb tbLaengenaushaltung;
        private TextBoxDb tbMBT_Befahrbarkeit;
        private TextBoxDb tbBHD_Gruppe;
        private TextBoxDb tbStaerkeklasse;
        private MyLabel lbHolzschaden_Code2;
        private TextBoxDb tbHolzschaden_Code2;
        private TextBoxDb tbHolzschaden_Code1;
        private ButtonKeyb btHolzdaten;
        private ButtonKeyb btWo;
        private ButtonKeyb btVorbel;
        private ButtonKeyb btLoeschen;
        private ButtonKeyb btErfassung;
        private ButtonKeyb btAbschluss;
        private ButtonKeyb btErgebnisse;
        private ButtonKeyb btTitle;
        private TextBoxDb tbWie;
        private TextBoxDb tbWer;
        private TextBoxDb tbAnteil_Guete_5;
        private TextBoxDb tbBestelllaenge;
        private TextBoxDb tbAbstand;
        private TextBoxDb tbFarbe;
        private TextBoxDb tbVorbel;
        private ButtonKeyb btKopf2;
        private TextBoxDb tbPolterNr;
        private MyLabel lbWaldort;
        private TextBoxDb tbWaldort;
        /// <summary>
        /// Designer container for components created in InitializeComponent.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Everything in the constructor after InitializeComponent touches controls that call
        /// creates. Later steps also depend on the order: fonts and bounds are applied to existing
        /// controls, and every dataset binding needs Dataset to be assigned before it runs.
        /// </summary>
        public FormStich(ClassAppBase app, int theme)
          : base(app, theme)
        {
            // Must run first. It creates the controls that every following statement dereferences,
            // so moving any line above it would hit null fields.
            this.InitializeComponent();
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            // The timer is built in code rather than by the designer, and only its handler and
            // interval are set here.
            this.timerPoltererfassung = new Timer();
            this.timerPoltererfassung.Tick += new EventHandler(this.timerPoltererfassung_Tick);
            this.timerPoltererfassung.Interval = 100;
            // Assigned before any SetProperties call, because each binding below fetches its field
            // through this.Dataset.Field. Without it, every Field lookup would run against
            // whatever Dataset held before this line.
            this.Dataset = (ClassDbDataset)Globals.theApp.dsStiKopf;
            this.Keyboard = Keyboards.keyb_stich;
            // Captions use the shared label font, and all input boxes below use the shared
            // fixed-width font, so every instance of this form looks alike.
            this.lbUeber.Font = Globals.FontLabel;
            this.lbUeber1.Font = Globals.FontLabel;
            this.lbHolzschaden_Code2.Font = Globals.FontLabel;
            this.lbWaldort.Font = Globals.FontLabel;
            this.lbSti_Name.Font = Globals.FontLabel;
            this.tbSti_Nummer.Font = Globals.FontFixed;
            this.tbPolterNr.Font = Globals.FontFixed;
            this.tbKostenart_Code.Font = Globals.FontFixed;
            this.tbHolzart.Font = Globals.FontFixed;
            this.tbHolzart1.Font = Globals.FontFixed;
            this.tbHolzart2.Font = Globals.FontFixed;
            this.tbHolzart3.Font = Globals.FontFixed;
            this.tbAnteil_Holzart1.Font = Globals.FontFixed;
            this.tbAnteil_Holzart2.Font = Globals.FontFixed;
            this.tbAnteil_Holzart3.Font = Globals.FontFixed;
            this.tbSorte.Font = Globals.FontFixed;
            this.tbVerwendungssorte.Font = Globals.FontFixed;
            this.tbEntrindungszustand.Font = Globals.FontFixed;
            this.tbLosnummer_Holz.Font = Globals.FontFixed;
            this.tbGes_Stueckzahl.Font = Globals.FontFixed;
            this.tbMittendurchmesser.Font = Globals.FontFixed;
            this.tbVermessungsart.Font = Globals.FontFixed;
            this.tbEntlohnungsart.Font = Globals.FontFixed;
            this.tbAnteil_Guete_N.Font = Globals.FontFixed;
            this.tbAnteil_Guete_F.Font = Globals.FontFixed;
            this.tbAnteil_Guete_K.Font = Globals.FontFixed;
            this.tbAnteil_Guete_O.Font = Globals.FontFixed;
            this.tbAnteil_Guete_5.Font = Globals.FontFixed;
            this.tbAnteil_Lage_B.Font = Globals.FontFixed;
            this.tbAnteil_Lage_K.Font = Globals.FontFixed;
            this.tbAnteil_Lage_W.Font = Globals.FontFixed;
            this.tbRottennummer.Font = Globals.FontFixed;
            this.tbRottenteil.Font = Globals.FontFixed;
            this.tbPolternummer.Font = Globals.FontFixed;
            this.tbBestelllaenge.Font = Globals.FontFixed;
            this.tbFarbe.Font = Globals.FontFixed;
            this.tbAbstand.Font = Globals.FontFixed;
            this.tbHolzschaden_Code1.Font = Globals.FontFixed;
            this.tbHolzschaden_Code2.Font = Globals.FontFixed;
            this.tbStaerkeklasse.Font = Globals.FontFixed;
            this.tbBHD_Gruppe.Font = Globals.FontFixed;
            this.tbMBT_Befahrbarkeit.Font = Globals.FontFixed;
            this.tbLaengenaushaltung.Font = Globals.FontFixed;
            this.tbWaldort.Font = Globals.FontFixed;
            this.tbSti_Name.Font = Globals.FontFixed;
            this.tbWer.Font = Globals.FontFixed;
            this.tbWie.Font = Globals.FontFixed;
            // The layout uses absolute pixel rectangles stacked in rows. The header spans y 0 to
            // 30, the subheader 30 to 45 and the grids start at 45. The header is 1000 wide while
            // every other row is laid out within 800.
            this.lbUeber.Bounds = new Rectangle(0, 0, 1000, 30);
            this.lbUeber1.Bounds = new Rectangle(0, 30, 800, 15);
            // Occupies y 45 to 126. That bottom edge is where the Holzart row starts.
            this.myGrid1.Bounds = new Rectangle(0, 45, 800, 81);
            // Same rectangle as myGrid1.
            this.myGrid2.Bounds = new Rectangle(0, 45, 800, 81);
            // Placed at 157, which is 126 plus the 31-pixel height of the Holzart row. Its height
            // of 56 ends it at 213, where the next row of boxes begins.
            this.myGrid3.Bounds = new Rectangle(0, 157, 800, 56);
            // The five Güte boxes are 55 wide at x 0, 55, 110, 165 and 220. The row then continues
            // with Bestelllaenge 275 to 355, Farbe 355 to 415 and Abstand 415 to 495. The boxes
            // from 495 onward finish it exactly at x 800.
            this.tbAnteil_Guete_N.Bounds = new Rectangle(0, 213, 55, 31);
            this.tbAnteil_Guete_F.Bounds = new Rectangle(55, 213, 55, 31);
            this.tbAnteil_Guete_K.Bounds = new Rectangle(110, 213, 55, 31);
            this.tbAnteil_Guete_O.Bounds = new Rectangle(165, 213, 55, 31);
            this.tbAnteil_Guete_5.Bounds = new Rectangle(220, 213, 55, 31);
            this.tbBestelllaenge.Bounds = new Rectangle(275, 213, 80, 31);
            this.tbFarbe.Bounds = new Rectangle(355, 213, 60, 31);
            this.tbAbstand.Bounds = new Rectangle(415, 213, 80, 31);
            // Three type/share pairs of 65-pixel boxes run from x 110 to 500 on the row between
            // the grids. Each type box sits directly left of its share box.
            this.tbHolzart1.Bounds = new Rectangle(110, 126, 65, 31);
            this.tbAnteil_Holzart1.Bounds = new Rectangle(175, 126, 65, 31);
            this.tbHolzart2.Bounds = new Rectangle(240, 126, 65, 31);
            this.tbAnteil_Holzart2.Bounds = new Rectangle(305, 126, 65, 31);
            this.tbHolzart3.Bounds = new Rectangle(370, 126, 65, 31);
            this.tbAnteil_Holzart3.Bounds = new Rectangle(435, 126, 65, 31);
            this.tbHolzschaden_Code1.Bounds = new Rectangle(495, 213, 55, 31);
            // Sits 3 pixels lower and 2 pixels shorter than the row's boxes. It fills the 15-pixel
            // gap between the two damage-code boxes, x 550 to 565.
            this.lbHolzschaden_Code2.Bounds = new Rectangle(550, 216, 15, 29);
            this.tbHolzschaden_Code2.Bounds = new Rectangle(565, 213, 55, 31);
            this.tbBHD_Gruppe.Bounds = new Rectangle(620, 213, 60, 31);
            this.tbMBT_Befahrbarkeit.Bounds = new Rectangle(680, 213, 60, 31);
            this.tbLaengenaushaltung.Bounds = new Rectangle(740, 213, 60, 31);
            // The bottom row at y 244 runs label 0 to 50, Waldort 50 to 200, name label 200 to 310
            // and the name box 310 to 800.
            this.lbWaldort.Bounds = new Rectangle(0, 244, 50, 31);
            this.tbWaldort.Bounds = new Rectangle(50, 244, 150, 31);
            this.lbSti_Name.Bounds = new Rectangle(200, 244, 110, 31);
            this.tbSti_Name.Bounds = new Rectangle(310, 244, 490, 31);
            // SetProperties takes the field, a flag value, an optional keyboard, an optional
            // label, an optional related text box and an integer. That integer runs 0 through 42
            // across these calls, one distinct value per box. Several bound boxes, such as this
            // one, tbPolterNr and tbStaerkeklasse, get no bounds in this constructor.
            this.tbSti_Nummer.SetProperties(this.Dataset.Field("Sti_Nummer"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 0);
            this.tbPolterNr.SetProperties(this.Dataset.Field("Polter_Nr"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 1);
            this.tbKostenart_Code.SetProperties(this.Dataset.Field("Kostenart_Code"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 2);
            // Type fields get their own dedicated keyboards. Boxes passed null here have no
            // field-specific keyboard given at binding time.
            this.tbHolzart.SetProperties(this.Dataset.Field("Holzart"), 1u, Keyboards.keyb_stich_ha, (MyLabel)null, (TextBoxDb)null, 3);
            this.tbHolzart1.SetProperties(this.Dataset.Field("Holzart_1"), 1u, Keyboards.keyb_stich_ha1, (MyLabel)null, (TextBoxDb)null, 4);
            // The integers interleave the pairs: Holzart_1 4 and its share 5, Holzart_2 6 and
            // share 7, Holzart_3 8 and share 9. This matches the left-to-right order of the boxes
            // in their row.
            this.tbHolzart2.SetProperties(this.Dataset.Field("Holzart_2"), 1u, Keyboards.keyb_stich_ha2, (MyLabel)null, (TextBoxDb)null, 6);
            this.tbHolzart3.SetProperties(this.Dataset.Field("Holzart_3"), 1u, Keyboards.keyb_stich_ha3, (MyLabel)null, (TextBoxDb)null, 8);
            this.tbAnteil_Holzart1.SetProperties(this.Dataset.Field("Anteil_Holzart_1"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 5);
            this.tbAnteil_Holzart2.SetProperties(this.Dataset.Field("Anteil_Holzart_2"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 7);
            this.tbAnteil_Holzart3.SetProperties(this.Dataset.Field("Anteil_Holzart_3"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 9);
            this.tbSorte.SetProperties(this.Dataset.Field("Sorte"), 1u, Keyboards.keyb_stich_so, (MyLabel)null, (TextBoxDb)null, 10);
            this.tbVerwendungssorte.SetProperties(this.Dataset.Field("Verwendungssorte"), 1u, Keyboards.keyb_stich_vs, (MyLabel)null, (TextBoxDb)null, 11);
            this.tbEntrindungszustand.SetProperties(this.Dataset.Field("Entrindungszustand"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 12);
            this.tbLosnummer_Holz.SetProperties(this.Dataset.Field("Losnummer_Holz"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 13);
            // Passes tbWie as the related box. tbWie is bound on the next line, but only its
            // reference is needed here, and the designer has already created it.
            this.tbWer.SetProperties(this.Dataset.Field("Wer"), 1u, Keyboards.keyb_wer, (MyLabel)null, this.tbWie, 14);
            this.tbWie.SetProperties(this.Dataset.Field("Wie"), 1u, Keyboards.keyb_wie, (MyLabel)null, (TextBoxDb)null, 15);
            this.tbGes_Stueckzahl.SetProperties(this.Dataset.Field("Ges_Stueckzahl"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 16);
            this.tbMittendurchmesser.SetProperties(this.Dataset.Field("Mittendurchmesser"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 17);
            this.tbVermessungsart.SetProperties(this.Dataset.Field("Vermessungsart"), 32768u, Keyboards.keyb_stich_va, (MyLabel)null, (TextBoxDb)null, 18);
            this.tbEntlohnungsart.SetProperties(this.Dataset.Field("Entlohnungsart"), 32768u, Keyboards.keyb_stich_lo, (MyLabel)null, (TextBoxDb)null, 19);
            this.tbAnteil_Guete_N.SetProperties(this.Dataset.Field("Anteil_Guete_N"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 20);
            this.tbAnteil_Guete_F.SetProperties(this.Dataset.Field("Anteil_Guete_F"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 21);
            this.tbAnteil_Guete_K.SetProperties(this.Dataset.Field("Anteil_Guete_K"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 22);
            this.tbAnteil_Guete_O.SetProperties(this.Dataset.Field("Anteil_Guete_O"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 23);
            this.tbAnteil_Guete_5.SetProperties(this.Dataset.Field("Anteil_Guete_5"), 1u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 24);
            this.tbAnteil_Lage_B.SetProperties(this.Dataset.Field("Anteil_Lage_B"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 25);
            this.tbAnteil_Lage_K.SetProperties(this.Dataset.Field("Anteil_Lage_K"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 26);
            this.tbAnteil_Lage_W.SetProperties(this.Dataset.Field("Anteil_Lage_W"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 27);
            // Rottennummer names Rottenteil as its related box, the same pairing used for Wer and
            // Wie and for the two damage codes.
            this.tbRottennummer.SetProperties(this.Dataset.Field("Rottennummer"), 32768u, (ClassKeyboard)null, (MyLabel)null, this.tbRottenteil, 28);
            this.tbRottenteil.SetProperties(this.Dataset.Field("Rottenteil"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 29);
            this.tbPolternummer.SetProperties(this.Dataset.Field("Polternummer"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 30);
            this.tbBestelllaenge.SetProperties(this.Dataset.Field("Bestelllaenge"), 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 31);
            this.tbFarbe.SetProperties(this.Dataset.Field("Farbe"), 32768u, Keyboards.keyb_farbe, (MyLabel)null, (TextBoxDb)null, 32);
            this.tbAbstand.SetProperties(this.Dataset.Field("Abstand"), 32768u, Keyboards.keyb_stich_abstand, (MyLabel)null, (TextBoxDb)null, 33);
            // Code1 links to Code2, and Code2 in turn carries the small label placed between them
            // in the layout.
            this.tbHolzschaden_Code1.SetProperties(this.Dataset.Field("Holzschaden_Code1"), 1u, Keyboards.keyb_holzschaden1, (MyLabel)null, this.tbHolzschaden_Code2, 34);
            this.tbHolzschaden_Code2.SetProperties(this.Dataset.Field("Holzschaden_Code2"), 1u, Keyboards.keyb_holzschaden2, this.lbHolzschaden_Code2, (TextBoxDb)null, 35);
            // This is the only binding that passes 4u as the flag value. The others pass 1u or
            // 32768u.
            this.tbStaerkeklasse.SetProperties(this.Dataset.Field("Staerkeklasse"), 4u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 36);
            this.tbBHD_Gruppe.SetProperties(this.Dataset.Field("BHD_Gruppe"), 1u, Keyboards.keyb_bhd, (MyLabel)null, (TextBoxDb)null, 37);
            this.tbMBT_Befahrbarkeit.SetProperties(this.Dataset.Field("MBT_Befahrbarkeit"), 1u, Keyboards.keyb_bef, (MyLabel)null, (TextBoxDb)null, 38);
            this.tbLaengenaushaltung.SetProperties(this.Dataset.Field("Laengenaushaltung"), 1u, Keyboards.keyb_lah_il, (MyLabel)null, (TextBoxDb)null, 39);
            // Not taken from the dataset. A text field definition named Waldort is constructed
            // here with the values 100 and 0, so this box is not bound through this.Dataset.Field.
            this.tbWaldort.SetProperties(new ClassDbField("Waldort", Sense.ValidationType.VT_TEXT, 100, 0), 1u, (ClassKeyboard)null, this.lbWaldort, (TextBoxDb)null, 40);
            // Bound with the alphabetic keyboard, its caption label and tbSti_Nummer as the
            // related box.
            this.tbSti_Name.SetProperties(this.Dataset.Field("Sti_Name"), 1u, Keyboards.keyb_alpha, this.lbSti_Name, this.tbSti_Nummer, 41);
            // A numeric field definition built locally, like Waldort, instead of being looked up
            // in the dataset.
            ClassDbField nd = new ClassDbField("Vorbel", Sense.ValidationType.VT_NUM, 1, 0, 0);
            // Gets the highest integer, 42, and tbSti_Nummer as its related box, which tbSti_Name
            // also names. It receives no bounds in this constructor.
            this.tbVorbel.SetProperties(nd, 32768u, (ClassKeyboard)null, (MyLabel)null, this.tbSti_Nummer, 42);
            // Runs after all bindings and leaves CentralField unset rather than pointing it at one
            // of the boxes bound above.
            this.CentralField = (TextBoxDb)null;
        }
    }
}
