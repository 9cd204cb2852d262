/*
 * Provides an entry screen for firewood records bound to the application's firewood dataset and
 * its own firewood keyboard. The constructor sets fonts, places every control at fixed pixel
 * bounds on an 800-pixel-wide layout, and binds each text box to a field together with an optional
 * pick keyboard and caption label. Konfig then builds two header grids whose column widths are
 * copied from those text boxes, so each header sits directly above its input box. The close button
 * leaves the form only after the application's save routine accepts the current entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;

namespace BraroNix
{
    public partial class FormBrennholz : Sense.FormDb
    {
        bool
            bPlausi1,
            bPlausi2,
            bPlausi3,
            bPlausi4,
            bPlausi5,
            bPlausi6,
            bPlausi7;
        public bool
            bPolterEnde = false,
            bPolterAbbruch = false;

        public long lProductionsmenge = 0;

        Sense.MyGrid myGrid1;
        Sense.MyGrid myGrid2;

        Sense.TextBoxDb tbPolterNr;
        Sense.TextBoxDb tbHolzart;
        Sense.TextBoxDb tbSorte;
        Sense.TextBoxDb tbVerwendungssorte;
        Sense.TextBoxDb tbGuete;
        Sense.TextBoxDb tbWer;
        Sense.TextBoxDb tbWie;
        Sense.TextBoxDb tbBHD_Gruppe;
        Sense.TextBoxDb tbMBT_Befahrbarkeit;
        Sense.TextBoxDb tbLaengenaushaltung;
        Sense.TextBoxDb tbHolzschaden_Code1;
        Sense.MyLabel lbHolzschaden_Code2;
        Sense.TextBoxDb tbHolzschaden_Code2;
        Sense.TextBoxDb tbErmittlungsart_PM;
        Sense.TextBoxDb tbStueckzahl;
        Sense.TextBoxDb tbRettungspunkt;
        Sense.TextBoxDb tbProduktionsmenge;
        Sense.MyLabel lbP_einheit_kurz;
        Sense.TextBoxDb tbBrutto_Eh;
        Sense.MyLabel lbBemerkung_extern;
        public Sense.TextBoxDb tbBemerkung_extern;
        Sense.MyLabel lbBemerkung_intern;
        public Sense.TextBoxDb tbBemerkung_intern;
        Sense.TextBoxDb tbWaldort;
        Sense.MyLabel lbUeber;
        Sense.ButtonKeyb btSetHa;
        Sense.TextBoxDb tbVorbel;

        Sense.ButtonKeyb btNeu;
        Sense.ButtonKeyb btUebernahme;
        Sense.ButtonKeyb btEnde;
        Sense.ButtonKeyb btAnfang;
        Sense.ButtonKeyb btLoeschen;
        Sense.ButtonKeyb btPolter;
        Sense.ButtonKeyb btVolume;
        Sense.ButtonKeyb btSti5;
        Sense.ButtonKeyb btSti4;
        Sense.ButtonKeyb btSti3;
        Sense.ButtonKeyb btSti2;
        Sense.ButtonKeyb btSti1;
        Sense.ButtonKeyb btFix;
        private Sense.ButtonKeyb btTitle;

        private IContainer components = null;

        /// <summary>
        /// The order matters: InitializeComponent must create the controls before any font, bounds
        /// or binding is set, and the bounds set here are the widths that Konfig later copies into
        /// the grid columns.
        /// </summary>
        public FormBrennholz(Sense.ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            // The dataset must be assigned before the SetProperties calls below, because each of
            // them looks up its field through Dataset.Field.
            this.Dataset = Globals.theApp.dsBrennholz;
            this.Keyboard = Keyboards.keyb_brennholz;

            lbUeber.Font = Globals.FontLabel;
            lbHolzschaden_Code2.Font = Globals.FontLabel;
            lbBemerkung_extern.Font = Globals.FontLabel;
            lbBemerkung_intern.Font = Globals.FontLabel;

            tbPolterNr.Font = Globals.FontFixed;
            tbHolzart.Font = Globals.FontFixed;
            tbSorte.Font = Globals.FontFixed;
            tbVerwendungssorte.Font = Globals.FontFixed;
            tbGuete.Font = Globals.FontFixed;
            tbWer.Font = Globals.FontFixed;
            tbWie.Font = Globals.FontFixed;
            tbBHD_Gruppe.Font = Globals.FontFixed;
            tbMBT_Befahrbarkeit.Font = Globals.FontFixed;
            tbLaengenaushaltung.Font = Globals.FontFixed;
            tbHolzschaden_Code1.Font = Globals.FontFixed;
            tbHolzschaden_Code2.Font = Globals.FontFixed;
            tbErmittlungsart_PM.Font = Globals.FontFixed;
            tbStueckzahl.Font = Globals.FontFixed;
            tbBrutto_Eh.Font = Globals.FontFixed;
            tbRettungspunkt.Font = Globals.FontFixed;
            tbProduktionsmenge.Font = Globals.FontFixed;
            lbP_einheit_kurz.Font = Globals.FontFixed;
            tbWaldort.Font = Globals.FontFixed;
            tbBemerkung_extern.Font = Globals.FontFixed;
            tbBemerkung_intern.Font = Globals.FontFixed;



            // The layout is three stacked bands of fixed height: a 30-pixel title, grid 1 headers
            // from y 31 to 112, the first input row from 112 to 147, grid 2 headers from 148 to
            // 204, the second input row from 204, and the remarks row from 240.
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            myGrid1.Bounds = new Rectangle(0, 31, 800, 81);
            myGrid2.Bounds = new Rectangle(0, 148, 800, 56);

            // The ten boxes of the first row are packed edge to edge, and their widths 90 + 6×80 +
            // 75 + 75 + 80 add up to exactly 800. Moving or resizing one means shifting the x of
            // every box to its right.
            tbPolterNr.Bounds = new Rectangle(0, 112, 90, 35);
            tbHolzart.Bounds = new Rectangle(90, 112, 80, 35);
            tbSorte.Bounds = new Rectangle(170, 112, 80, 35);
            tbVerwendungssorte.Bounds = new Rectangle(250, 112, 80, 35);
            tbGuete.Bounds = new Rectangle(330, 112, 80, 35);
            tbWer.Bounds = new Rectangle(410, 112, 80, 35);
            tbWie.Bounds = new Rectangle(490, 112, 80, 35);
            tbBHD_Gruppe.Bounds = new Rectangle(570, 112, 75, 35);
            tbMBT_Befahrbarkeit.Bounds = new Rectangle(645, 112, 75, 35);
            tbLaengenaushaltung.Bounds = new Rectangle(720, 112, 80, 35);

            // The second row also fills 800 pixels exactly: 65, 65, the 15-pixel separator label,
            // 65, 70, 100, 115, 100, the 60-pixel unit label, and 145.
            tbErmittlungsart_PM.Bounds = new Rectangle(0, 204, 65, 35);
            tbHolzschaden_Code1.Bounds = new Rectangle(65, 204, 65, 35);
            // The two labels in this row are placed 3 pixels lower and 5 pixels shorter than the
            // 35-pixel boxes around them, so they sit vertically inside the box row.
            lbHolzschaden_Code2.Bounds = new Rectangle(130, 207, 15, 30);
            tbHolzschaden_Code2.Bounds = new Rectangle(145, 204, 65, 35);

            tbStueckzahl.Bounds = new Rectangle(210, 204, 70, 35);
            tbBrutto_Eh.Bounds = new Rectangle(280, 204, 100, 35);
            tbRettungspunkt.Bounds = new Rectangle(380, 204, 115, 35);
            tbProduktionsmenge.Bounds = new Rectangle(495, 204, 100, 35);
            lbP_einheit_kurz.Bounds = new Rectangle(595, 207, 60, 30);
            tbWaldort.Bounds = new Rectangle(655, 204, 145, 35);

            // Each remark box is 320 pixels wide and has an 80-pixel caption to its left. The two
            // label and box pairs meet at x 400 and together fill the full 800-pixel width.
            lbBemerkung_extern.Bounds = new Rectangle(0, 240, 80, 35);
            tbBemerkung_extern.Bounds = new Rectangle(80, 240, 320, 35);
            lbBemerkung_intern.Bounds = new Rectangle(400, 240, 80, 35);
            tbBemerkung_intern.Bounds = new Rectangle(480, 240, 320, 35);

            // Each box is bound to the dataset field of the same name. The third argument is the
            // pick keyboard, or null where none is given. The fourth is a caption label, passed
            // only for the second damage code and the two remark boxes. The last argument rises
            // from 1 to 21 in layout order, with 5 skipped.
            tbPolterNr.SetProperties(Dataset.Field("Polter_Nr"), 1, null, null, null, 1);
            tbHolzart.SetProperties(Dataset.Field("Holzart"), 1, Keyboards.keyb_holzart, null, null, 2);
            tbSorte.SetProperties(Dataset.Field("Sorte"), 1, Keyboards.keyb_stich_so, null, null, 3);
            tbVerwendungssorte.SetProperties(Dataset.Field("Verwendungssorte"), 1, Keyboards.keyb_vs, null, null, 4);
            tbGuete.SetProperties(Dataset.Field("Guete"), 1, Keyboards.keyb_guete, null, null, 6);
            tbWer.SetProperties(Dataset.Field("Wer"), 1, Keyboards.keyb_wer, null, null, 7);
            tbWie.SetProperties(Dataset.Field("Wie"), 1, Keyboards.keyb_wie, null, null, 8);
            tbBHD_Gruppe.SetProperties(Dataset.Field("BHD_Gruppe"), 1, Keyboards.keyb_bhd, null, null, 9);
            tbMBT_Befahrbarkeit.SetProperties(Dataset.Field("MBT_Befahrbarkeit"), 1, Keyboards.keyb_bef, null, null, 10);
            tbLaengenaushaltung.SetProperties(Dataset.Field("Laengenaushaltung"), 1, null, null, null, 11);
            tbErmittlungsart_PM.SetProperties(Dataset.Field("Ermittlungsart_PM"), 1, Keyboards.keyb_amass, null, null, 12);
            tbHolzschaden_Code1.SetProperties(Dataset.Field("Holzschaden_Code1"), 1, Keyboards.keyb_holzschaden1, null, null, 13);
            tbHolzschaden_Code2.SetProperties(Dataset.Field("Holzschaden_Code2"), 1, Keyboards.keyb_holzschaden2, lbHolzschaden_Code2, null, 14);
            tbStueckzahl.SetProperties(Dataset.Field("Stueckzahl"), 1, null, null, null, 15);
            tbBrutto_Eh.SetProperties(Dataset.Field("Brutto_Eh"), 1, null, null, null, 16);
            tbRettungspunkt.SetProperties(Dataset.Field("Rettungspunkt"), 1, Keyboards.keyb_alpha, null, null, 17);
            tbProduktionsmenge.SetProperties(Dataset.Field("Produktionsmenge"), 1, null, null, null, 18);
            // Waldort is not looked up through Dataset.Field. Instead it gets a standalone
            // character field built here, so the box does not depend on the firewood dataset's own
            // field list.
            Sense.ClassDbField dbField = new Sense.ClassDbField("Waldort", Sense.ValidationType.vtChar, 100, 0);
            tbWaldort.SetProperties(dbField, 1, null, null, null, 19);
            tbBemerkung_extern.SetProperties(Dataset.Field("Bemerkung_extern"), 1, Keyboards.keyb_alpha, lbBemerkung_extern, null, 20);
            tbBemerkung_intern.SetProperties(Dataset.Field("Bemerkung_intern"), 1, Keyboards.keyb_alpha, lbBemerkung_intern, null, 21);
            // tbVorbel is given no bounds, font or alignment anywhere in this form. It also
            // differs from the other boxes in its second argument, 32768, and its number, 29.
            tbVorbel.SetProperties(Dataset.Field("Vorbel"), 32768, null, null, null, 29);

            // Only these ten boxes get the DB test flag. Verwendungssorte, Guete, both damage
            // codes, Stueckzahl, Brutto_Eh, Rettungspunkt, Waldort, the remarks and Vorbel keep
            // whatever test setting they already have.
            tbPolterNr.FieldTest = Sense.TestFlags.DB;
            tbHolzart.FieldTest = Sense.TestFlags.DB;
            tbSorte.FieldTest = Sense.TestFlags.DB;
            tbWer.FieldTest = Sense.TestFlags.DB;
            tbWie.FieldTest = Sense.TestFlags.DB;
            tbBHD_Gruppe.FieldTest = Sense.TestFlags.DB;
            tbMBT_Befahrbarkeit.FieldTest = Sense.TestFlags.DB;
            tbLaengenaushaltung.FieldTest = Sense.TestFlags.DB;
            tbErmittlungsart_PM.FieldTest = Sense.TestFlags.DB;
            tbProduktionsmenge.FieldTest = Sense.TestFlags.DB;

            // tbProduktionsmenge is registered as the form's central field. This is the only field
            // the base form receives by this property.
            CentralField = tbProduktionsmenge;
        }

        /// <summary>
        /// Rebuilds both header grids from scratch. It clears columns and rows first, so calling it
        /// again leaves one set of columns rather than adding duplicates. Column widths are read
        /// from the text boxes at call time, so the headers line up only after the constructor has
        /// set the boxes' bounds.
        /// </summary>
        private void Konfig()
        {
            // The shared grid configuration is applied before the columns are rebuilt. The
            // RowHeight used for the rows added below therefore comes from that configuration.
            Globals.theApp.ConfigPrevGrid(myGrid1);
            Globals.theApp.ConfigPrevGrid(myGrid2);

            myGrid1.Columns.Clear();
            myGrid1.Rows.Clear();

            // These ten Column objects are reused as variables for grid 2 further down, but each
            // is replaced with a new instance before reuse. No column object ends up in both
            // grids.
            Column c1 = new Column(), c2 = new Column(), c3 = new Column(), c4 = new Column();
            Column c5 = new Column(), c6 = new Column(), c7 = new Column(), c8 = new Column();
            Column c9 = new Column(), c10 = new Column();

            c1.HeaderStyle = c2.HeaderStyle = c3.HeaderStyle = c4.HeaderStyle = c5.HeaderStyle = c6.HeaderStyle = "HeaderStyle";
            c7.HeaderStyle = c8.HeaderStyle = c9.HeaderStyle = c10.HeaderStyle = "HeaderStyle";

            c1.Alignment = c2.Alignment = c3.Alignment = c4.Alignment = c5.Alignment = c6.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            c7.Alignment = c8.Alignment = c9.Alignment = c10.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;

            // Each column's minimum and actual width equal the width of the box beneath it. For
            // example, PolNr gets 90 and the rest follow the first-row bounds, giving 800 in
            // total, the same as the grid's width.
            c1.HeaderText = "PolNr";
            c1.MinimumWidth = c1.Width = tbPolterNr.Width;
            myGrid1.Columns.Add(c1);
            c2.HeaderText = "HA";
            c2.MinimumWidth = c2.Width = tbHolzart.Width;
            myGrid1.Columns.Add(c2);
            c3.HeaderText = "SO";
            c3.MinimumWidth = c3.Width = tbSorte.Width;
            myGrid1.Columns.Add(c3);
            c4.HeaderText = "VS";
            c4.MinimumWidth = c4.Width = tbVerwendungssorte.Width;
            myGrid1.Columns.Add(c4);
            c5.HeaderText = "QU";
            c5.MinimumWidth = c5.Width = tbGuete.Width;
            myGrid1.Columns.Add(c5);
            c6.HeaderText = "wer";
            c6.MinimumWidth = c6.Width = tbWer.Width;
            myGrid1.Columns.Add(c6);
            c7.HeaderText = "wie";
            c7.MinimumWidth = c7.Width = tbWie.Width;
            myGrid1.Columns.Add(c7);
            c8.HeaderText = "BHD";
            c8.MinimumWidth = c8.Width = tbBHD_Gruppe.Width;
            myGrid1.Columns.Add(c8);
            c9.HeaderText = "Bef.";
            c9.MinimumWidth = c9.Width = tbMBT_Befahrbarkeit.Width;
            myGrid1.Columns.Add(c9);
            c10.HeaderText = "LAH";
            c10.MinimumWidth = c10.Width = tbLaengenaushaltung.Width;
            myGrid1.Columns.Add(c10);
            // Two empty rows of the configured row height are added to grid 1. Together with the
            // column headers they fill the 81-pixel band above the first input row.
            myGrid1.Rows.Add(new Row() { Height = myGrid1.RowHeight });
            myGrid1.Rows.Add(new Row() { Height = myGrid1.RowHeight });

            myGrid2.Columns.Clear();
            myGrid2.Rows.Clear();

            c1 = new Column(); c2 = new Column(); c3 = new Column(); c4 = new Column();
            c5 = new Column(); c6 = new Column(); c7 = new Column(); c8 = new Column();

            c1.HeaderStyle = c2.HeaderStyle = c3.HeaderStyle = c4.HeaderStyle = c5.HeaderStyle = c6.HeaderStyle = "HeaderStyle";
            c7.HeaderStyle = c8.HeaderStyle = "HeaderStyle";

            c1.Alignment = c2.Alignment = c3.Alignment = c4.Alignment = c5.Alignment = c6.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            c7.Alignment = c8.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;

            // Grid 2 has eight columns to cover ten controls: two of its columns stand for more
            // than one control, so that headers still align with the second input row.
            c1.HeaderText = "A.Maß";
            c1.MinimumWidth = c1.Width = tbErmittlungsart_PM.Width;
            myGrid2.Columns.Add(c1);
            c2.HeaderText = "HS1/2";
            // One header spans both damage code boxes and the separator label between them: 65 +
            // 15 + 65 = 145 pixels, ending at x 210 where the Stk box begins.
            c2.MinimumWidth = c2.Width = tbHolzschaden_Code1.Width + lbHolzschaden_Code2.Width + tbHolzschaden_Code2.Width;
            myGrid2.Columns.Add(c2);
            c3.HeaderText = "Stk";
            c3.MinimumWidth = c3.Width = tbStueckzahl.Width;
            myGrid2.Columns.Add(c3);
            c4.HeaderText = "Brutto/Eh";
            c4.MinimumWidth = c4.Width = tbBrutto_Eh.Width;
            myGrid2.Columns.Add(c4);
            c5.HeaderText = "R-Punkt";
            c5.MinimumWidth = c5.Width = tbRettungspunkt.Width;
            myGrid2.Columns.Add(c5);
            c6.HeaderText = "P-Menge";
            c6.MinimumWidth = c6.Width = tbProduktionsmenge.Width;
            myGrid2.Columns.Add(c6);
            // This column has an empty header and is exactly as wide as the unit label (60
            // pixels). It only keeps the WO header aligned over the Waldort box at x 655.
            c7.HeaderText = "";
            c7.MinimumWidth = c7.Width = lbP_einheit_kurz.Width;
            myGrid2.Columns.Add(c7);
            c8.HeaderText = "WO";
            c8.MinimumWidth = c8.Width = tbWaldort.Width;
            myGrid2.Columns.Add(c8);
            // Grid 2 gets a single row, and its height is taken from grid 1's RowHeight, not from
            // grid 2's own setting.
            myGrid2.Rows.Add(new Row() { Height = myGrid1.RowHeight });

            // The code and number boxes are centred, while the two remark boxes below are
            // left-aligned. The unit label is set through the OutlookControls alignment type,
            // because it is a label and not a text box.
            tbPolterNr.TextAlign = HorizontalAlignment.Center;
            tbHolzart.TextAlign = HorizontalAlignment.Center;
            tbSorte.TextAlign = HorizontalAlignment.Center;
            tbVerwendungssorte.TextAlign = HorizontalAlignment.Center;
            tbGuete.TextAlign = HorizontalAlignment.Center;
            tbStueckzahl.TextAlign = HorizontalAlignment.Center;
            tbWer.TextAlign = HorizontalAlignment.Center;
            tbWie.TextAlign = HorizontalAlignment.Center;
            tbBHD_Gruppe.TextAlign = HorizontalAlignment.Center;
            tbMBT_Befahrbarkeit.TextAlign = HorizontalAlignment.Center;
            tbLaengenaushaltung.TextAlign = HorizontalAlignment.Center;
            tbHolzschaden_Code1.TextAlign = HorizontalAlignment.Center;
            tbHolzschaden_Code2.TextAlign = HorizontalAlignment.Center;
            tbErmittlungsart_PM.TextAlign = HorizontalAlignment.Center;
            tbStueckzahl.TextAlign = HorizontalAlignment.Center;
            tbBrutto_Eh.TextAlign = HorizontalAlignment.Center;
            tbRettungspunkt.TextAlign = HorizontalAlignment.Center;
            tbProduktionsmenge.TextAlign = HorizontalAlignment.Center;
            lbP_einheit_kurz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            tbWaldort.TextAlign = HorizontalAlignment.Center;
            tbBemerkung_extern.TextAlign = HorizontalAlignment.Left;
            tbBemerkung_intern.TextAlign = HorizontalAlignment.Left;

            // The same black background is applied to the normal, focused and pressed states, and
            // the light orange text to the normal, disabled and pressed states. The remark
            // captions therefore keep one look whether or not they are touched or enabled.
            lbBemerkung_extern.BackColor =
            lbBemerkung_extern.FocusedBackColor =
            lbBemerkung_extern.PressedBackColor = Color.Black;
            lbBemerkung_extern.ForeColor =
            lbBemerkung_extern.DisabledForeColor =
            lbBemerkung_extern.PressedForeColor = Sense.ClassAppBase.GetColor("LightOrange");

            lbBemerkung_intern.BackColor =
            lbBemerkung_intern.FocusedBackColor =
            lbBemerkung_intern.PressedBackColor = Color.Black;
            lbBemerkung_intern.ForeColor =
            lbBemerkung_intern.DisabledForeColor =
            lbBemerkung_intern.PressedForeColor = Sense.ClassAppBase.GetColor("LightOrange");
        }

        /// <summary>
        /// Closing goes through the application's save routine first. If Abspeichern returns false,
        /// the method returns and the form stays open with the current entry; only after a
        /// successful save does the app switch to the selection form.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
        }
    }
}
