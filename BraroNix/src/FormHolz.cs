/*
 * Builds the wood-record entry screen as a FormDb bound to the application's dsHolz dataset. The
 * constructor gives labels and input boxes their fonts, then places two grids and three rows of
 * inputs across an 800-pixel-wide area. It then binds each box to a dataset field through
 * SetProperties, passing a flag value, an optional input keyboard, an optional caption label and a
 * trailing integer. Finally it marks sixteen boxes as required, sets Page masks, clears some
 * AfterInputField links and makes the diameter box the form's central field.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
	public partial class FormHolz : FormDb
	{
		/// <summary>
		/// bHnrOk starts true. The eight bPlausi flags below start false as the bool default, and
		/// nothing in this constructor changes any of them.
		/// </summary>
		private bool bHnrOk = true;

		private bool bPlausi1;

		private bool bPlausi2;

		private bool bPlausi3;

		private bool bPlausi4;

		private bool bPlausi5;

		private bool bPlausi6;

		private bool bPlausi7;

		private bool bPlausi8;

		/// <summary>
		/// These three flags are public so code outside the form can read or set them, and all
		/// start false.
		/// </summary>
		public bool bPolterEnde = false;

		public bool bPolterAbbruch = false;

		public bool bSummarisch = false;

		private bool bWaldortWahl = false;

		/// <summary>
		/// myGrid1 sits between the title label and the first input row, and myGrid2 between the
		/// first and second input rows.
		/// </summary>
		private MyGrid myGrid1;

		private MyGrid myGrid2;

		private TextBoxDb tbPolterNr;

		private TextBoxDb tbHolznummer;

		private MyLabel lbUeber;

		private TextBoxDb tbKlammer_Kategorie;

		public TextBoxDb tbHolzart;

		private TextBoxDb tbSorte;

		private TextBoxDb tbVerwendungssorte;

		private TextBoxDb tbGuete;

		private TextBoxDb tbStaerkeklasse;

		private TextBoxDb tbLaenge;

		/// <summary>
		/// Unlike the other boxes this one is a TextBoxFi, and its SetProperties call uses an
		/// overload that takes tbLaenge as an extra argument.
		/// </summary>
		private TextBoxFi tbDurchmesser_oR;

		private TextBoxDb tbFarbe;

		private TextBoxDb tbEntrindungszustand;

		public TextBoxDb tbLosnummer_Holz;

		private TextBoxDb tbRottennummer;

		private TextBoxDb tbRottenteil;

		private TextBoxDb tbKostenart_Code;

		private TextBoxDb tbProduktionsmenge;

		private MyLabel lbHolzschaden_Code2;

		private TextBoxDb tbHolzschaden_Code2;

		private TextBoxDb tbHolzschaden_Code1;

		private TextBoxDb tbPolternummer;

		private TextBoxDb tbBHD_Gruppe;

		private TextBoxDb tbMBT_Befahrbarkeit;

		private TextBoxDb tbLaengenaushaltung;

		private ButtonKeyb btLose;

		private TextBoxDb tbRollenlaenge;

		private MyLabel lbBemerkung_holz;

		private TextBoxDb tbBemerkung_holz;

		private MyLabel lbWaldort;

		private TextBoxDb tbWaldort;

		private TextBoxDb tbStueckzahl;

		private ButtonKeyb btSetHa;

		private ButtonKeyb btBack;

		private ButtonKeyb btEtc;

		private MyLabel lbP_einheit_kurz;

		private TextBoxDb tbVorbel;

		private ButtonKeyb btNeu;

		private ButtonKeyb btUebernahme;

		private ButtonKeyb btKopieren;

		private ButtonKeyb btEnde;

		private ButtonKeyb btAnfang;

		private ButtonKeyb btLoeschen;

		private ButtonKeyb btFolge;

		private ButtonKeyb btSuchen;

		private ButtonKeyb btKlst;

		private ButtonKeyb btPolter;

		private ButtonKeyb btWaldort;

		private ButtonKeyb btSti5;

		private ButtonKeyb btSti4;

		private ButtonKeyb btSti3;

		private ButtonKeyb btSti2;

		private ButtonKeyb btSti1;

		private MyLabel lbMembem;

		private MyLabel lbSumbem;

		private ButtonKeyb btFix;

		private Timer timerHolznummer;

		private ButtonKeyb btTitle;

		private TextBoxDb tbWer;

		private TextBoxDb tbWie;

		private TextBoxDb tbRindenkennzeichen;

		private TextBoxDb tbRindenabzug;

		/// <summary>
		/// Stays null unless InitializeComponent assigns it.
		/// </summary>
		private IContainer components = null;

		public FormHolz(ClassAppBase app, int theme)
			: base(app, theme)
		{
			// Runs before any control is touched below.
			InitializeComponent();
			base.ShowCloseButton = Globals.theApp.bShowClose;
			base.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
			// Must be assigned before the SetProperties calls, because all but the Waldort call
			// look up their field through base.Dataset.Field.
			base.Dataset = Globals.theApp.dsHolz;
			base.Keyboard = Keyboards.keyb_holz;
			// Caption labels get FontLabel. Input boxes get FontFixed, and so does
			// lbP_einheit_kurz, which sits beside tbProduktionsmenge.
			lbUeber.Font = Globals.FontLabel;
			lbHolzschaden_Code2.Font = Globals.FontLabel;
			lbWaldort.Font = Globals.FontLabel;
			lbBemerkung_holz.Font = Globals.FontLabel;
			tbPolterNr.Font = Globals.FontFixed;
			tbHolznummer.Font = Globals.FontFixed;
			tbKlammer_Kategorie.Font = Globals.FontFixed;
			tbHolzart.Font = Globals.FontFixed;
			tbSorte.Font = Globals.FontFixed;
			tbVerwendungssorte.Font = Globals.FontFixed;
			tbStaerkeklasse.Font = Globals.FontFixed;
			tbGuete.Font = Globals.FontFixed;
			tbLaenge.Font = Globals.FontFixed;
			tbDurchmesser_oR.Font = Globals.FontFixed;
			tbRollenlaenge.Font = Globals.FontFixed;
			tbStueckzahl.Font = Globals.FontFixed;
			tbFarbe.Font = Globals.FontFixed;
			tbEntrindungszustand.Font = Globals.FontFixed;
			tbLosnummer_Holz.Font = Globals.FontFixed;
			tbRottennummer.Font = Globals.FontFixed;
			tbRottenteil.Font = Globals.FontFixed;
			tbKostenart_Code.Font = Globals.FontFixed;
			tbProduktionsmenge.Font = Globals.FontFixed;
			lbP_einheit_kurz.Font = Globals.FontFixed;
			tbWer.Font = Globals.FontFixed;
			tbWie.Font = Globals.FontFixed;
			tbRindenkennzeichen.Font = Globals.FontFixed;
			tbRindenabzug.Font = Globals.FontFixed;
			tbHolzschaden_Code1.Font = Globals.FontFixed;
			tbHolzschaden_Code2.Font = Globals.FontFixed;
			tbPolternummer.Font = Globals.FontFixed;
			tbBHD_Gruppe.Font = Globals.FontFixed;
			tbMBT_Befahrbarkeit.Font = Globals.FontFixed;
			tbLaengenaushaltung.Font = Globals.FontFixed;
			tbWaldort.Font = Globals.FontFixed;
			tbBemerkung_holz.Font = Globals.FontFixed;
			// Absolute layout: title 0–30, myGrid1 31–111, first input row 112–146, myGrid2
			// 148–203, second row 204–238, third row 240–274.
			lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
			myGrid1.Bounds = new Rectangle(0, 31, 800, 81);
			myGrid2.Bounds = new Rectangle(0, 148, 800, 56);
			// The first row fills exactly 800 pixels. Two 90-wide number boxes and a 35-wide box
			// end at 215, and eight 65-wide boxes take it to 735, so tbDurchmesser_oR spans 735 to
			// 800.
			tbPolterNr.Bounds = new Rectangle(0, 112, 90, 35);
			tbHolznummer.Bounds = new Rectangle(90, 112, 90, 35);
			tbKlammer_Kategorie.Bounds = new Rectangle(180, 112, 35, 35);
			tbHolzart.Bounds = new Rectangle(215, 112, 65, 35);
			tbSorte.Bounds = new Rectangle(280, 112, 65, 35);
			tbVerwendungssorte.Bounds = new Rectangle(345, 112, 65, 35);
			tbStaerkeklasse.Bounds = new Rectangle(410, 112, 65, 35);
			tbGuete.Bounds = new Rectangle(475, 112, 65, 35);
			tbRindenkennzeichen.Bounds = new Rectangle(540, 112, 65, 35);
			tbRindenabzug.Bounds = new Rectangle(605, 112, 65, 35);
			tbLaenge.Bounds = new Rectangle(670, 112, 65, 35);
			tbDurchmesser_oR.Bounds = new Rectangle(735, 112, 65, 35);
			// tbRollenlaenge and tbStueckzahl get the same rectangle as tbLaenge at x 670, so all
			// three overlap in one slot.
			tbRollenlaenge.Bounds = new Rectangle(670, 112, 65, 35);
			tbStueckzahl.Bounds = new Rectangle(670, 112, 65, 35);
			// The second row also ends at 800, because lbMembem and lbSumbem at x 740 are 60 wide.
			tbFarbe.Bounds = new Rectangle(0, 204, 69, 35);
			tbLosnummer_Holz.Bounds = new Rectangle(69, 204, 62, 35);
			tbWer.Bounds = new Rectangle(131, 204, 62, 35);
			tbWie.Bounds = new Rectangle(193, 204, 60, 35);
			tbBHD_Gruppe.Bounds = new Rectangle(253, 204, 65, 35);
			tbMBT_Befahrbarkeit.Bounds = new Rectangle(318, 204, 60, 35);
			tbLaengenaushaltung.Bounds = new Rectangle(378, 204, 65, 35);
			tbHolzschaden_Code1.Bounds = new Rectangle(443, 204, 60, 35);
			lbHolzschaden_Code2.Bounds = new Rectangle(503, 207, 15, 30);
			tbHolzschaden_Code2.Bounds = new Rectangle(518, 204, 60, 35);
			tbProduktionsmenge.Bounds = new Rectangle(578, 204, 102, 35);
			lbP_einheit_kurz.Bounds = new Rectangle(680, 207, 60, 30);
			lbMembem.TextAlign = ContentAlignment.MiddleCenter;
			lbSumbem.TextAlign = ContentAlignment.MiddleCenter;
			// The two 15-pixel labels are stacked in one slot: lbMembem covers y 207–221 and
			// lbSumbem covers y 222–236, inside the 35-pixel row height.
			lbMembem.Bounds = new Rectangle(740, 207, 60, 15);
			lbSumbem.Bounds = new Rectangle(740, 222, 60, 15);
			// Caption and field pairs: 0+50 for the Waldort label, 50+150 for its box, 200+110 for
			// the Bemerkung label, and 310+490 = 800 for the Bemerkung box.
			lbWaldort.Bounds = new Rectangle(0, 240, 50, 35);
			tbWaldort.Bounds = new Rectangle(50, 240, 150, 35);
			lbBemerkung_holz.Bounds = new Rectangle(200, 240, 110, 35);
			tbBemerkung_holz.Bounds = new Rectangle(310, 240, 490, 35);
			// Each call pairs a box with its dataset field, a flag value, an input keyboard or
			// null, a caption label or null, another box or null, and a trailing integer.
			tbPolterNr.SetProperties(base.Dataset.Field("Polter_Nr"), 234881535u, null, null, null, 0);
			tbHolznummer.SetProperties(base.Dataset.Field("Holznummer"), 234881535u, null, null, null, 1);
			tbKlammer_Kategorie.SetProperties(base.Dataset.Field("Klammer_Kategorie"), 234881075u, null, null, null, 2);
			tbHolzart.SetProperties(base.Dataset.Field("Holzart"), 234881535u, Keyboards.keyb_holzart, null, null, 3);
			tbSorte.SetProperties(base.Dataset.Field("Sorte"), 234881535u, Keyboards.keyb_sorte, null, null, 4);
			tbVerwendungssorte.SetProperties(base.Dataset.Field("Verwendungssorte"), 234881535u, Keyboards.keyb_vs, null, null, 5);
			tbStaerkeklasse.SetProperties(base.Dataset.Field("Staerkeklasse"), 51u, Keyboards.keyb_stkl, null, null, 6);
			tbGuete.SetProperties(base.Dataset.Field("Guete"), 237u, Keyboards.keyb_guete, null, null, 7);
			tbRindenkennzeichen.SetProperties(base.Dataset.Field("Rindenkennzeichen"), 51u, Keyboards.keyb_rk, null, null, 8);
			tbRindenabzug.SetProperties(base.Dataset.Field("Rindenabzug"), 51u, null, null, null, 9);
			tbLaenge.SetProperties(base.Dataset.Field("Laenge"), 51u, null, null, null, 10);
			// The trailing 11 is shared here with tbRollenlaenge and tbStueckzahl, the two boxes
			// that occupy the tbLaenge slot.
			tbDurchmesser_oR.SetProperties(base.Dataset.Field("Durchmesser_oR"), 51u, null, null, null, tbLaenge, 11);
			tbRollenlaenge.SetProperties(base.Dataset.Field("Rollenlaenge"), 328u, null, null, null, 11);
			tbStueckzahl.SetProperties(base.Dataset.Field("Stueckzahl"), 4u, null, null, null, 11);
			tbFarbe.SetProperties(base.Dataset.Field("Farbe"), 511u, Keyboards.keyb_farbe, null, null, 14);
			tbLosnummer_Holz.SetProperties(base.Dataset.Field("Losnummer_Holz"), 511u, null, null, null, 15);
			tbWer.SetProperties(base.Dataset.Field("Wer"), 511u, Keyboards.keyb_wer, null, null, 16);
			tbWie.SetProperties(base.Dataset.Field("Wie"), 511u, Keyboards.keyb_wie, null, null, 17);
			tbBHD_Gruppe.SetProperties(base.Dataset.Field("BHD_Gruppe"), 1536u, Keyboards.keyb_bhd, null, null, 18);
			tbMBT_Befahrbarkeit.SetProperties(base.Dataset.Field("MBT_Befahrbarkeit"), 1536u, Keyboards.keyb_bef, null, null, 19);
			tbLaengenaushaltung.SetProperties(base.Dataset.Field("Laengenaushaltung"), 1024u, null, null, null, 20);
			tbHolzschaden_Code1.SetProperties(base.Dataset.Field("Holzschaden_Code1"), 1536u, Keyboards.keyb_holzschaden1, null, null, 21);
			// tbHolzschaden_Code2, tbWaldort and tbBemerkung_holz are the only bindings that pass
			// a caption label.
			tbHolzschaden_Code2.SetProperties(base.Dataset.Field("Holzschaden_Code2"), 1536u, Keyboards.keyb_holzschaden2, lbHolzschaden_Code2, null, 22);
			tbProduktionsmenge.SetProperties(base.Dataset.Field("Produktionsmenge"), 234881535u, null, null, null, 23);
			// Waldort is not looked up in the dataset. A standalone ClassDbField is built for it
			// with ValidationType.OnlyRegEx, 100 and 0, so this box reads no column of dsHolz
			// through base.Dataset.Field.
			ClassDbField theField = new ClassDbField("Waldort", ValidationType.OnlyRegEx, 100, 0);
			tbWaldort.SetProperties(theField, 234881535u, null, lbWaldort, null, 24);
			tbBemerkung_holz.SetProperties(base.Dataset.Field("Bemerkung_holz"), 234881535u, Keyboards.keyb_alpha, lbBemerkung_holz, null, 25);
			// tbEntrindungszustand, tbRottennummer, tbRottenteil, tbKostenart_Code, tbPolternummer
			// and tbVorbel get no bounds here. Their trailing integers repeat values already used
			// above, such as 16 to 19 and 24.
			tbEntrindungszustand.SetProperties(base.Dataset.Field("Entrindungszustand"), 32768u, null, null, null, 16);
			tbRottennummer.SetProperties(base.Dataset.Field("Rottennummer"), 32768u, null, null, tbRottenteil, 17);
			tbRottenteil.SetProperties(base.Dataset.Field("Rottenteil"), 32768u, null, null, null, 18);
			tbKostenart_Code.SetProperties(base.Dataset.Field("Kostenart_Code"), 32768u, null, null, null, 19);
			// The fifth argument is tbPolternummer itself, whereas tbRottennummer passes
			// tbRottenteil in that position.
			tbPolternummer.SetProperties(base.Dataset.Field("Polternummer"), 1536u, null, null, tbPolternummer, 24);
			tbVorbel.SetProperties(base.Dataset.Field("Vorbel"), 32768u, null, null, null, 29);
			// Sixteen boxes are marked required. tbPolterNr, tbKlammer_Kategorie, tbStaerkeklasse,
			// tbRindenabzug, tbStueckzahl and the remaining boxes are not among them.
			tbHolznummer.FieldTest = TestFlags.Required;
			tbHolzart.FieldTest = TestFlags.Required;
			tbSorte.FieldTest = TestFlags.Required;
			tbVerwendungssorte.FieldTest = TestFlags.Required;
			tbGuete.FieldTest = TestFlags.Required;
			tbRindenkennzeichen.FieldTest = TestFlags.Required;
			tbLosnummer_Holz.FieldTest = TestFlags.Required;
			tbWer.FieldTest = TestFlags.Required;
			tbWie.FieldTest = TestFlags.Required;
			tbLaenge.FieldTest = TestFlags.Required;
			tbDurchmesser_oR.FieldTest = TestFlags.Required;
			tbFarbe.FieldTest = TestFlags.Required;
			tbBHD_Gruppe.FieldTest = TestFlags.Required;
			tbMBT_Befahrbarkeit.FieldTest = TestFlags.Required;
			tbRollenlaenge.FieldTest = TestFlags.Required;
			tbProduktionsmenge.FieldTest = TestFlags.Required;
			// Page values are set only for the boxes listed here. tbStaerkeklasse, tbGuete, tbWer,
			// tbWie, tbWaldort and tbBemerkung_holz receive none in this constructor.
			tbPolterNr.Page = 134218239u;
			tbHolznummer.Page = 134218239u;
			tbKlammer_Kategorie.Page = 134217779u;
			tbHolzart.Page = 134218239u;
			tbSorte.Page = 134218239u;
			tbVerwendungssorte.Page = 134217983u;
			tbRindenkennzeichen.Page = 134217779u;
			tbRindenabzug.Page = 134217779u;
			tbLaenge.Page = 134217779u;
			tbDurchmesser_oR.Page = 134217779u;
			tbRollenlaenge.Page = 134217800u;
			tbStueckzahl.Page = 134217732u;
			tbProduktionsmenge.Page = 511u;
			tbFarbe.Page = 255u;
			tbLosnummer_Holz.Page = 511u;
			tbHolzschaden_Code1.Page = 255u;
			tbHolzschaden_Code2.Page = 255u;
			tbBHD_Gruppe.Page = 511u;
			tbMBT_Befahrbarkeit.Page = 511u;
			tbLaengenaushaltung.Page = 105u;
			// These assignments follow every SetProperties call, so the null written here replaces
			// anything those calls may have put into AfterInputField for these five boxes.
			tbHolzschaden_Code2.AfterInputField = null;
			tbPolternummer.AfterInputField = null;
			tbBHD_Gruppe.AfterInputField = null;
			tbMBT_Befahrbarkeit.AfterInputField = null;
			tbLaengenaushaltung.AfterInputField = null;
			// Comes last, after tbDurchmesser_oR has been bound to Durchmesser_oR and marked
			// required.
			base.CentralField = tbDurchmesser_oR;
		}
	}
}
