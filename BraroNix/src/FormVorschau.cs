/*
 * Builds a preview screen over the wood records in Globals.theApp.dsHolz that belong to the
 * current Globals.ID_File. The constructor replaces the designer layout with fixed pixel bounds
 * and fonts. InitDialog either only starts timer1, when the previous form was formSelLos and iLos
 * is set, or hides every control and sets bAllgemein. The user can then open the all-records view
 * (btAllgemein_Click) or the criteria screen, whose six combo boxes btSelektiert_Click fills with
 * the distinct field values. bAllgemein decides both the header text of the preview and whether
 * closing leaves the form. Messzahl reads a table value for whichever dsHolz row is current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix {
    public partial class FormVorschau : FormKeyb {
        public bool bTitelblatt = false;
        public bool bNummernteil = false;
        public bool bZusammen = false;
        public bool bStichprobe = false;
        /// <summary>
        /// Set to true only by the reset branch of InitDialog; btClose_Click and btAllgemein_Click
        /// branch on it.
        /// </summary>
        private bool bAllgemein;
        private long m_lLangFm;
        private long m_lSchichtFm;
        private long m_lStangFm;
        private long m_lSonstFm;
        private int iPage;
        private int iLine;
        private const int iMaxLines = 62;
        public bool bRtf;
        private Font fontReg;
        private Font fontBold;
        private int iAusdruckType;
        private int iStichType;
        /// <summary>
        /// InitDialog treats -1 as "no lot given" and then does the full reset instead of starting
        /// timer1.
        /// </summary>
        public int iLos;
        private long? lFmRi;
        private long? lFmStkl;
        private long? lFmGu;
        private long? lFmSo;
        private long? lFmGes;
        private long? lRmGes;
        private long? lSmGes;
        private long? lStkRi;
        private long? lStkSo;
        private long? lStkGes1;
        private long? lStkGes2;
        private long? lStkGes3;
        private long? lNrnRi;
        private long? lNrnSo;
        private long? lNrnGes1;
        private long? lNrnGes2;
        private long? lNrnGes3;
        private long? lLaeRi;
        private long? lLaeSo;
        private long? lMzStkl;
        private long? lMzRi;
        private long? lMzSo;
        private string strRi;
        private string strStkl;
        private string strGu;
        private string strSo;
        private string strHa;
        private string strLa;
        private string strVs;
        private string strEinheit;
        private ButtonKeyb btAllgemein;
        private ButtonKeyb btSelektiert;
        private ButtonKeyb btAbbruch;
        private ListBox listBox1;
        private Button btGesamt;
        private Button btLangholz;
        private Button btSchichtholz;
        private Button btStangen;
        private Button btSonstige;
        private ListBox listBox2;
        private ListBox listBox3;
        private ListBox listBox4;
        private ListBox listBox5;
        private MyLabel lbUeber;
        private ComboBox cbHA;
        private MyLabel lbHA;
        private ButtonKeyb btStarten;
        private MyLabel lbSo;
        private ComboBox cbSo;
        private MyLabel lbGu;
        private ComboBox cbGu;
        private MyLabel lbStkl;
        private ComboBox cbStkl;
        private MyLabel lbLos;
        private ComboBox cbLos;
        private MyLabel lbRo;
        private ComboBox cbRo;
        private ButtonKeyb btLoeschen;
        private ButtonKeyb btAusdruck;
        private ButtonKeyb btAusdruckStarten;
        private ButtonKeyb btTitel;
        private ButtonKeyb btZusammen;
        private ButtonKeyb btNummernteil;
        private ButtonKeyb btStichprobe;
        private TextBoxEx rtbAusdruck;
        private ButtonKeyb btRtf;
        private Resco.Controls.CommonControls.TouchCheckBox checkNurNh;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls; every later line
        /// overwrites designer bounds and fonts, so layout changes made in the designer are lost.
        /// </summary>
        public FormVorschau(ClassAppBase app, int theme) : base(app, theme) {
            this.InitializeComponent();
            base.ShowCloseButton = Globals.theApp.bShowClose;
            base.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            this.lbUeber.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbUeber.Bounds = new System.Drawing.Rectangle(0, 0, 800, 40);
            // The six label/combo pairs sit in columns 130 px apart (x = 20, 150, 280, 410, 540,
            // 670), each 110 px wide, with labels at y=100 and combos directly below at y=140.
            this.lbHA.Bounds = new System.Drawing.Rectangle(20, 100, 110, 40);
            this.cbHA.Bounds = new System.Drawing.Rectangle(20, 140, 110, 40);
            this.lbHA.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbHA.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbSo.Bounds = new System.Drawing.Rectangle(150, 100, 110, 40);
            this.cbSo.Bounds = new System.Drawing.Rectangle(150, 140, 110, 40);
            this.lbSo.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbSo.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbGu.Bounds = new System.Drawing.Rectangle(280, 100, 110, 40);
            this.cbGu.Bounds = new System.Drawing.Rectangle(280, 140, 110, 40);
            this.lbGu.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbGu.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbStkl.Bounds = new System.Drawing.Rectangle(410, 100, 110, 40);
            this.cbStkl.Bounds = new System.Drawing.Rectangle(410, 140, 110, 40);
            this.lbStkl.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbStkl.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbLos.Bounds = new System.Drawing.Rectangle(540, 100, 110, 40);
            this.cbLos.Bounds = new System.Drawing.Rectangle(540, 140, 110, 40);
            this.lbLos.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbLos.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.lbRo.Bounds = new System.Drawing.Rectangle(670, 100, 110, 40);
            this.cbRo.Bounds = new System.Drawing.Rectangle(670, 140, 110, 40);
            this.lbRo.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            this.cbRo.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            // DropDownList blocks free typing, so a selection can only be one of the items that
            // btSelektiert_Click adds, including its placeholder entries.
            this.cbHA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStkl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLos.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRo.DropDownStyle = ComboBoxStyle.DropDownList;
            // All five list boxes get identical bounds and overlap exactly, so which one the user
            // sees depends only on their Visible flags.
            this.listBox1.Bounds = new System.Drawing.Rectangle(0, 100, 800, 455);
            this.listBox2.Bounds = new System.Drawing.Rectangle(0, 100, 800, 455);
            this.listBox3.Bounds = new System.Drawing.Rectangle(0, 100, 800, 455);
            this.listBox4.Bounds = new System.Drawing.Rectangle(0, 100, 800, 455);
            this.listBox5.Bounds = new System.Drawing.Rectangle(0, 100, 800, 455);
            // The five tab buttons are each 160 px wide and together span the full 800 px width at
            // y=40.
            this.btGesamt.Bounds = new System.Drawing.Rectangle(0, 40, 160, 60);
            this.btLangholz.Bounds = new System.Drawing.Rectangle(160, 40, 160, 60);
            this.btSchichtholz.Bounds = new System.Drawing.Rectangle(320, 40, 160, 60);
            this.btStangen.Bounds = new System.Drawing.Rectangle(480, 40, 160, 60);
            this.btSonstige.Bounds = new System.Drawing.Rectangle(640, 40, 160, 60);
            this.btGesamt.Font = Globals.FontLabel;
            this.btLangholz.Font = Globals.FontLabel;
            this.btSchichtholz.Font = Globals.FontLabel;
            this.btStangen.Font = Globals.FontLabel;
            this.btSonstige.Font = Globals.FontLabel;
            // A monospaced font keeps space-padded text columns aligned in the list boxes.
            this.listBox1.Font = new System.Drawing.Font("Lucida Console", 20, FontStyle.Regular);
            this.listBox2.Font = new System.Drawing.Font("Lucida Console", 20, FontStyle.Regular);
            this.listBox3.Font = new System.Drawing.Font("Lucida Console", 20, FontStyle.Regular);
            this.listBox4.Font = new System.Drawing.Font("Lucida Console", 20, FontStyle.Regular);
            this.listBox5.Font = new System.Drawing.Font("Lucida Console", 20, FontStyle.Regular);
            // checkNurNh is hidden again by every reset in InitDialog and is shown only when the
            // previous form was formHolzNH.
            this.checkNurNh.Bounds = new System.Drawing.Rectangle(430, 210, 110, 35);
            // rtbAusdruck covers almost the whole form (800x550), so it overlays the other
            // controls whenever it is visible.
            this.rtbAusdruck.Bounds = new System.Drawing.Rectangle(0, 0, 800, 550);
            // Replaces the designer caption of btStangen.
            this.btStangen.Text = "Baum";
            base.ActKeyboard = Keyboards.keyb_vorschau;
        }

        /// <summary>
        /// base.InitDialog runs first so the base form is set up before this form changes its
        /// controls.
        /// </summary>
        public override void InitDialog() {
            base.InitDialog();
            // The font size is scaled and then truncated by the int cast; a factor of 1.3 gives
            // 20.8, so the box uses 20 points.
            this.checkNurNh.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, (int)(16f * Globals.theApp.fFactorFont), FontStyle.Bold);
            // When coming from formSelLos with a lot set, only timer1 is started and the reset
            // below is skipped, so the controls keep their current visibility and bAllgemein is
            // left unchanged.
            if (Globals.theApp.oldForm == Globals.theApp.formSelLos && iLos != -1) {
                this.timer1.Enabled = true;
            } else {
                {
                    // Reset to the start state: header, criteria, lists, tabs, check box and print
                    // box are all hidden, and bAllgemein is set to true.
                    this.lbHA.Visible = false;
                    this.cbHA.Visible = false;
                    this.lbSo.Visible = false;
                    this.cbSo.Visible = false;
                    this.lbGu.Visible = false;
                    this.cbGu.Visible = false;
                    this.lbStkl.Visible = false;
                    this.cbStkl.Visible = false;
                    this.lbLos.Visible = false;
                    this.cbLos.Visible = false;
                    this.lbRo.Visible = false;
                    this.cbRo.Visible = false;
                    this.lbUeber.Visible = false;
                    this.listBox1.Visible = false;
                    this.listBox2.Visible = false;
                    this.listBox3.Visible = false;
                    this.listBox4.Visible = false;
                    this.listBox5.Visible = false;
                    this.btGesamt.Visible = false;
                    this.btLangholz.Visible = false;
                    this.btSchichtholz.Visible = false;
                    this.btStangen.Visible = false;
                    this.btSonstige.Visible = false;
                    this.checkNurNh.Visible = false;
                    this.rtbAusdruck.Visible = false;
                    this.bAllgemein = true;
                    this.SetKeyboard(Keyboards.keyb_vorschau);
                }
                // This runs after the reset, so its keyboard replaces keyb_vorschau, and
                // checkNurNh becomes visible again even though the reset just hid it.
                if (Globals.theApp.oldForm == Globals.theApp.formHolzNH) {
                    this.SetAusdruckKeyb();
                    this.SetKeyboard(Keyboards.keyb_ausdruck);
                    this.checkNurNh.Visible = true;
                }
            }
        }

        /// <summary>
        /// When bAllgemein is true the form is left. Otherwise InitDialog resets and hides
        /// everything, then the criteria screen is shown again. In its reset branch InitDialog also
        /// sets bAllgemein to true, so a second close leaves the form.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e) {
            if (this.bAllgemein) {
                Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
            } else {
                this.InitDialog();
                this.SetVisibleSelekt();
            }
        }

        /// <summary>
        /// Unlike btClose_Click, this always returns to formSelDsg, whatever screen is showing.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e) {
            Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
        }

        /// <summary>
        /// The header shows either a fixed title or the six current combo texts joined by commas;
        /// with every combo untouched it reads "---,--,---,----,---,---".
        /// </summary>
        private void btAllgemein_Click(object sender, EventArgs e) {
            if (this.bAllgemein)
                this.lbUeber.Text = "Allgemeine Vorschau";
            else
                this.lbUeber.Text = this.cbHA.Text + "," + this.cbSo.Text + "," + this.cbGu.Text + "," + this.cbStkl.Text + "," + this.cbLos.Text + "," + this.cbRo.Text;
            this.lbUeber.Visible = true;
            this.btLangholz.Visible = true;
            this.btSchichtholz.Visible = true;
            this.btStangen.Visible = true;
            this.btSonstige.Visible = true;
            this.btGesamt.Visible = true;
            // Opens the total tab right away, before the keyboard is cleared.
            this.btGesamt_Click(sender, e);
            this.SetKeyboard(Keyboards.keyb_empty);
        }

        /// <summary>
        /// Rebuilds the criteria lists from scratch each time, so values from an earlier file or
        /// earlier data do not remain.
        /// </summary>
        private void btSelektiert_Click(object sender, EventArgs e) {
            this.cbHA.Items.Clear();
            this.cbSo.Items.Clear();
            this.cbGu.Items.Clear();
            this.cbStkl.Items.Clear();
            this.cbLos.Items.Clear();
            this.cbRo.Items.Clear();
            // Each placeholder goes in at index 0 so that it matches the Text assigned after the
            // loop. The widths differ: Sorte gets two dashes and Staerkeklasse four.
            this.cbHA.Items.Add("---");
            this.cbSo.Items.Add("--");
            this.cbGu.Items.Add("---");
            this.cbStkl.Items.Add("----");
            this.cbLos.Items.Add("---");
            this.cbRo.Items.Add("---");
            // Repositions the shared dsHolz cursor to the records of the current file. After the
            // loop it stands at Eof, so any code that later reads the current row, such as
            // Messzahl, must reposition it first.
            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
            while (!Globals.theApp.dsHolz.Eof) {
                // The IndexOf check stores each formatted value only once, in the order it first
                // appears. A field value that equals its placeholder is not added a second time.
                // With no matching records, each combo holds only its placeholder.
                if (this.cbHA.Items.IndexOf(Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue()) < 0)
                    this.cbHA.Items.Add(Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue());
                if (this.cbSo.Items.IndexOf(Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()) < 0)
                    this.cbSo.Items.Add(Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue());
                if (this.cbGu.Items.IndexOf(Globals.theApp.dsHolz.Load("Guete").GetFormatedValue()) < 0)
                    this.cbGu.Items.Add(Globals.theApp.dsHolz.Load("Guete").GetFormatedValue());
                if (this.cbStkl.Items.IndexOf(Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue()) < 0)
                    this.cbStkl.Items.Add(Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue());
                if (this.cbLos.Items.IndexOf(Globals.theApp.dsHolz.Load("Losnummer_Holz").GetFormatedValue()) < 0)
                    this.cbLos.Items.Add(Globals.theApp.dsHolz.Load("Losnummer_Holz").GetFormatedValue());
                if (this.cbRo.Items.IndexOf(Globals.theApp.dsHolz.Load("Rottennummer").GetFormatedValue()) < 0)
                    this.cbRo.Items.Add(Globals.theApp.dsHolz.Load("Rottennummer").GetFormatedValue());
                Globals.theApp.dsHolz.MoveNext();
            }
            // Preselects the placeholders; that works only because the same strings were added as
            // items above.
            this.cbHA.Text = "---";
            this.cbSo.Text = "--";
            this.cbGu.Text = "---";
            this.cbStkl.Text = "----";
            this.cbLos.Text = "---";
            this.cbRo.Text = "---";
            this.SetVisibleSelekt();
        }

        /// <summary>
        /// Only shows the criteria controls and hides nothing, so any list box or tab button that
        /// is still visible stays on screen.
        /// </summary>
        private void SetVisibleSelekt() {
            this.lbUeber.Text = "Kriterien für Vorschau";
            this.lbUeber.Visible = true;
            this.lbHA.Visible = true;
            this.cbHA.Visible = true;
            this.lbSo.Visible = true;
            this.cbSo.Visible = true;
            this.lbGu.Visible = true;
            this.cbGu.Visible = true;
            this.lbStkl.Visible = true;
            this.cbStkl.Visible = true;
            this.lbLos.Visible = true;
            this.cbLos.Visible = true;
            this.lbRo.Visible = true;
            this.cbRo.Visible = true;
            this.SetKeyboard(Keyboards.keyb_selekt);
        }

        /// <summary>
        /// Reads the row currently under the dsHolz cursor, so the caller must position it first.
        /// Returns 0 when Sorte is neither "L " nor "H ", or when the Holzart or Staerkeklasse text
        /// is not found in Globals.text_holzart or Globals.text_stkl.
        /// </summary>
        private long Messzahl() {
            long lMzStkl = 0;
            // The comparison is exact, trailing space included, so a Sorte formatted as plain "L"
            // falls through and yields 0.
            if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "L ") {
                int iHA = Array.IndexOf(Globals.text_holzart, Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue());
                if (iHA != -1) {
                    int iSkl = Array.IndexOf(Globals.text_stkl, Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue());
                    if (iSkl != -1) {
                        // For Sorte "L ", the Staerkeklasse index 0 to 11 is used directly as the
                        // column of the MZ_L row chosen through holzart_MZ_L[iHA]. Index 12 or
                        // higher matches no case and leaves 0.
                        switch (iSkl) {
                            case 0: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][0]; break;
                            case 1: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][1]; break;
                            case 2: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][2]; break;
                            case 3: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][3]; break;
                            case 4: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][4]; break;
                            case 5: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][5]; break;
                            case 6: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][6]; break;
                            case 7: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][7]; break;
                            case 8: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][8]; break;
                            case 9: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][9]; break;
                            case 10: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][10]; break;
                            case 11: lMzStkl = Globals.MZ_L[Globals.holzart_MZ_L[iHA]][11]; break;
                        }
                    }
                }
            }
            // The two Sorte checks are independent, but a value cannot equal both strings, so at
            // most one block assigns a result.
            if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "H ") {
                int iHA = Array.IndexOf(Globals.text_holzart, Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue());
                if (iHA != -1) {
                    int iSkl = Array.IndexOf(Globals.text_stkl, Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue());
                    if (iSkl != -1) {
                        // For Sorte "H ", only Staerkeklasse indices 17 to 22 count, and each maps
                        // to column index minus 17 of MZ_H; index 19, for example, reads column 2.
                        // Any other index leaves 0.
                        switch (iSkl) {
                            case 17: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][0]; break;
                            case 18: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][1]; break;
                            case 19: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][2]; break;
                            case 20: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][3]; break;
                            case 21: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][4]; break;
                            case 22: lMzStkl = Globals.MZ_H[Globals.holzart_MZ_H[iHA]][5]; break;
                        }
                    }
                }
            }
            return lMzStkl;
        }
    }
}
