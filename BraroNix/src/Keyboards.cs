/*
 * Builds every on-screen keypad of the program as static data. Each ClassKey array lists key
 * rectangles relative to its own keypad, given as x, y, width and height, followed by a text, a
 * name and further arguments. Each ClassKeyboard then places one array on the screen with its own
 * x, y, width and height. Most keyboards also take Globals.theApp and a second keyboard passed
 * last, and the list keypads add two text arrays, a target field name and two counts. Several
 * arrays are shared by more than one keyboard, so moving or relabelling a key in one of them
 * changes every keyboard that lists it. All values come from field initialisers that run in
 * declaration order during type initialisation, so every Globals member read here is taken as it
 * stands at that moment.
 */
using System.Drawing;
using Sense;
using BraroNix.Properties;

namespace BraroNix
{
    /// <summary>
    /// Every field is initialised in the order it appears. Each keypad below reads bitmaps and key
    /// arrays declared above it, and most keypads read keyb_empty. Moving a declaration below one
    /// of its users leaves that user with null.
    /// </summary>
    public static class Keyboards
    {
        /// <summary>
        /// These bitmaps are loaded once, when the type is first used. The same instance is then
        /// shared by every key that lists it.
        /// </summary>
        private static Bitmap bmpSetup = Resources.Config;
        /// <summary>
        /// Used only by the "btInfo" key in main_keys. Each key array stores the bitmap reference
        /// this field held at initialisation, not the field itself, so assigning a new bitmap to
        /// bmpHilfe later would not change what the key was given.
        /// </summary>
        private static Bitmap bmpHilfe = Resources.Info;
        /// <summary>
        /// Icon of the "btSystem" key in main_keys. The "System" bar in system_keys carries the
        /// same name "btSystem", so the name alone does not tell which of the two keypads a press
        /// came from.
        /// </summary>
        private static Bitmap bmpTimbaSet = Resources.Backup;
        /// <summary>
        /// Icon of "btUserInfo", the fourth icon in main_keys. That key sits at x 640 and is 120
        /// wide, so it ends at 760 and leaves 40 px at the right edge, the same margin the first
        /// icon leaves at the left.
        /// </summary>
        private static Bitmap bmpUserInfo = Resources.userinfo;
        /// <summary>
        /// Page-up arrow, shared by every "page_up" key in this class from setha_keys to
        /// einheit_keys. stieingabe_keys also uses it, but for a key named "btPage_up", so a search
        /// for the exact name "page_up" does not find that key.
        /// </summary>
        private static Bitmap bmpPfo = Resources.PFO;
        /// <summary>
        /// Page-down arrow for every "page_down" key and for "btPage_down" in stieingabe_keys.
        /// Under a 54 px title the pair is 111 + 110 = 221 high (54 to 165 to 275). Without a title
        /// it is 138 + 137 = 275.
        /// </summary>
        private static Bitmap bmpPfu = Resources.PFU;
        /// <summary>
        /// Public, so other code can read it too. The trash-can keys in waldort_keys,
        /// alphalos_keys, brennholz_keys, stich_keys, stivorbel_keys and polter_keys use this
        /// field, while selfile_keys, selpolter_keys, vorbel_keys and brennvorbel_keys read
        /// Resources.Muell directly instead.
        /// </summary>
        public static Bitmap bmpMuell = Resources.Muell;
        /// <summary>
        /// Icon of the "btBack" key in vorbeletc_keys and in holzetc_keys. In vorbeletc_keys the
        /// key spans x 400 to 500, the right end of the left-hand 500 px. In holzetc_keys it spans
        /// 675 to 800, the bottom-right corner of the whole keypad.
        /// </summary>
        private static Bitmap bmpSwitch = Resources.Switch;
        /// <summary>
        /// Used for "btAnfang" in waldort_keys and polter_keys. vorbel_keys and brennvorbel_keys
        /// give their "btAnfang" key a one-element array built from Resources.First instead of this
        /// field.
        /// </summary>
        public static Bitmap bmpFirstDs = Resources.First; // für Keyboards.cs
        /// <summary>
        /// Used for "btEnde" in waldort_keys and polter_keys. vorbel_keys and brennvorbel_keys
        /// build theirs from Resources.Last in a one-element array.
        /// </summary>
        public static Bitmap bmpLastDs = Resources.Last; // für Keyboards.cs
        /// <summary>
        /// Shared by the two "btShift" keys in alpha_keys and the two in alphalos_keys, four keys
        /// in all, each with the value 16384. Both keys in one keypad carry the same name, so a
        /// lookup by name alone cannot tell the left one from the right one.
        /// </summary>
        private static Bitmap bmpShift = Resources.Shift;
        /// <summary>
        /// Icon of the four choice keys in ausdruck_keys. Each of those keys passes it in a
        /// one-element array, while most other bitmap keys in this class pass a two-element array.
        /// </summary>
        private static Bitmap bmpMark = Resources.MARK;
        /// <summary>
        /// Bottom bar, 800 x 50, placed at y 550 by keyb_empty. Most keypads pass it as their last
        /// argument. Key widths add up to 125 + 5 x 110 + 125 = 800, so a wider key needs another
        /// key made narrower.
        /// </summary>
        private static ClassKey[] empty_keys = {
			new ClassKey(					0,			0,  125, 50, "", "btClose",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Gray, new Bitmap[] { Resources.Back, Resources.Back}),
			new ClassKey(				  125,			0,  110, 50, "", "btUp",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Yellow, new Bitmap[] { Resources.arrow_up, Resources.arrow_up}),
			new ClassKey(				  235,			0,  110, 50, "", "btDown",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Yellow, new Bitmap[] { Resources.arrow_down, Resources.arrow_down}),
			new ClassKey(				  345,			0,  110, 50, "", "btDel",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[] { Resources.Delete, Resources.Delete}),
			new ClassKey(				  455,			0,  110, 50, "", "btLeft",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Yellow, new Bitmap[] { Resources.arrow_left, Resources.arrow_left}),
			new ClassKey(				  565,			0,  110, 50, "", "btRight",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Yellow, new Bitmap[] { Resources.arrow_right, Resources.arrow_right}),
			new ClassKey(				  675,			0,  125, 50, "", "btEnter",null,8192, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.LightGreen, Color.DarkGreen, new Bitmap[] { Resources.Return, Resources.Return})
		};
        /// <summary>
        /// Each row spans the 800 px width. For example, the first row is 1 + 10 x 71 + 88 = 799.
        /// The five rows of 52 px make 260, which is the height keyb_alpha is given.
        /// </summary>
        private static ClassKey[] alpha_keys = {
			new ClassKey(					1,			0,  71, 52, "!", "1",8,null),
 			new ClassKey(					72,			0,  71, 52, "\"", "2",8,null),
			new ClassKey(				    143,		0,  71, 52, "€", "3",8,null),
 			new ClassKey(				    214,		0,  71, 52, "$", "4",8,null),
 			new ClassKey(				    285,		0,  71, 52, "%", "5",8,null),
 			new ClassKey(				    356,		0,  71, 52, "&", "6",8,null),
 			new ClassKey(				    427,		0,  71, 52, "/", "7",8,null),
 			new ClassKey(				    498,		0,  71, 52, "(", "8",8,null),
 			new ClassKey(				    569,		0,  71, 52, ")", "9",8,null),
 			new ClassKey(				    640,		0,  71, 52, "=", "0",8,null),
 			new ClassKey(				    711,		0,  88, 52, "?", "ß",8,null),
			new ClassKey(					1,			52,  85, 52, "q", "Q",8,null),
 			new ClassKey(					86,			52,  71, 52, "w", "W",8,null),
 			new ClassKey(					157,		52,  71, 52, "e", "E",8,null),
 			new ClassKey(					228,		52,  71, 52, "r", "R",8,null),
 			new ClassKey(					299,		52,  71, 52, "t", "T",8,null),
 			new ClassKey(					370,		52,  71, 52, "z", "Z",8,null),
 			new ClassKey(					441,		52,  71, 52, "u", "U",8,null),
 			new ClassKey(					512,		52,  71, 52, "i", "I",8,null),
 			new ClassKey(					583,		52,  71, 52, "o", "O",8,null),
 			new ClassKey(				   654,		52,  71, 52, "p", "P",8,null),
 			new ClassKey(					725,		52,  74, 52, "ü", "Ü",8,null),
 			new ClassKey(					    1,		104, 99, 52, "a", "A",8,null),
 			new ClassKey(					100,			104,  71, 52, "s", "S",8,null),
 			new ClassKey(					171,		104,  71, 52, "d", "D",8,null),
 			new ClassKey(					242,		104,  71, 52, "f", "F",8,null),
 			new ClassKey(					313,		104,  71, 52, "g", "G",8,null),
 			new ClassKey(					384,		104,  71, 52, "h", "H",8,null),
 			new ClassKey(					455,		104,  71, 52, "j", "J",8,null),
 			new ClassKey(					526,		104,  71, 52, "k", "K",8,null),
 			new ClassKey(					597,		104,  71, 52, "l", "L",8,null),
 			new ClassKey(					668,		104,  71, 52, "ö", "Ö",8,null),
 			new ClassKey(					739,		104, 60, 52, "ä", "Ä",8,null),
 			new ClassKey(					1,			156, 42, 52, ">", "<",8,null),
 			new ClassKey(					43,			156, 71, 52, "y", "Y",8,null),
 			new ClassKey(					114,		156, 71, 52, "x", "X",8,null),
 			new ClassKey(					185,		156, 71, 52, "c", "C",8,null),
 			new ClassKey(					256,		156, 71, 52, "v", "V",8,null),
 			new ClassKey(					327,		156, 71, 52, "b", "B",8,null),
 			new ClassKey(					398,		156, 71, 52, "n", "N",8,null),
 			new ClassKey(					469,		156, 71, 52, "m", "M",8,null),
 			new ClassKey(					540,		156, 71, 52,  ";", ",",8,null),
 			new ClassKey(					611,		156, 71, 52, ":", ".",8,null),
 			new ClassKey(					682,		156, 71, 52, "_", "-",8,null),
 			new ClassKey(					753,		156, 46, 52, "@", "+",8,null),
			new ClassKey(					1,			208, 102, 52, "", "btShift",null, 16384, new Bitmap[] {bmpShift, bmpShift}),
			new ClassKey(					103,		208, 494, 52, " ", " "),
			new ClassKey(					597,		208, 102, 52, "", "btShift",null, 16384, new Bitmap[] {bmpShift, bmpShift}),
			new ClassKey(					699,		208, 101, 52, "Einfg", "btInsert",null)
		};
        /// <summary>
        /// Full-screen menu (0..550), with the bottom bar below it. The four icon buttons sit 200
        /// px apart, at x 40, 240, 440 and 640, each 120 wide.
        /// </summary>
        private static ClassKey[] main_keys = {
			new ClassKey(					10,			25, 780, 70, "Holzaufnahme\nWaldamt Beispielland Vx.xx", "", null, 8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					160,			141, 480, 120, "Holzaufnahmebücher", "btNeu",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					160,			291, 480, 120, "Polterverwaltung", "btAuswahl",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey( 					40, 430, 120, 120, "\n\n\n\n\nEinstellungen", "btEinstellungen", null, 65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {bmpSetup, bmpSetup}),
			new ClassKey( 					240, 430, 120, 120, "\n\n\n\n\nInfo über...", "btInfo", null, 65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {bmpHilfe, bmpHilfe}),
			new ClassKey( 					440, 430, 120, 120, "\n\n\n\n\nDatensicherung", "btSystem", null, 65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {bmpTimbaSet, bmpTimbaSet}),
			new ClassKey(                   640, 430, 120, 120, "\n\n\n\n\nUser-Info", "btUserInfo", null, 65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {bmpUserInfo, bmpUserInfo})
		};
        /// <summary>
        /// Five keys with no title key. Rows start at y 75, 204 and 333, which are 129 apart, and
        /// the last row starts at 459. The keys at y 204, 333 and 459 are centred on x 400: 325 +
        /// 150 / 2 = 400 and 300 + 200 / 2 = 400. All five pass 131080, which is 131072 + 8, and
        /// every label is set here, so nothing else supplies their text.
        /// </summary>
        private static ClassKey[] einstellungen_keys = {
			new ClassKey(					100,		75, 150, 54, "EIN", "buttonKeyb1",null,131080),
			new ClassKey(					500,		75, 150, 54, "EIN", "buttonKeyb2",null,131080),
			new ClassKey(					325,		204, 150, 54, "EIN", "buttonKeyb3",null,131080),
			new ClassKey(					325,		333, 150, 54, "EIN", "buttonKeyb4",null,131080),
			new ClassKey(					300,		459, 200, 54, "Schnell", "buttonKeyb5",null,131080)
		};
        /// <summary>
        /// Two 480 x 120 bars centred on x 400 (160 + 240), at y 120 and y 270 with a 30 px gap
        /// between them. They use the same style arguments as the two large bars in main_keys.
        /// </summary>
        private static ClassKey[] system_keys = {
			new ClassKey(					160,		120, 480, 120, "System", "btSystem",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					160,		270, 480, 120, "Datensicherung", "btBackup",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// Four 480 x 100 bars at y 70, 190, 310 and 430, one every 120 px. The last one ends at
        /// 530, so 20 px of the 550 px area stay empty above the bottom bar.
        /// </summary>
        private static ClassKey[] backup_keys = {
			new ClassKey(					160,		 70, 480, 100, "Daten sichern", "btSichern",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					160,		190, 480, 100, "Daten wiederherstellen", "btWiederherstellen",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					160,		310, 480, 100, "Modell- und Muster-HABs sichern", "btModellSichern",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					160,		430, 480, 100, "Modell- und Muster-HABs wiederherstellen", "btModellWiederherstellen",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// Six icon keys of 100 x 120 in one row at y 430, which ends at 550, where the bottom bar
        /// begins. They start at x 30 and step 130 (30, 160, 290, 420, 550, 680), so the last ends
        /// at 780. Like the icons in main_keys, each label begins with five line breaks, and the
        /// bitmap is listed twice.
        /// </summary>
        private static ClassKey[] selfile_keys = {
			new ClassKey(					 30, 430, 100, 120, "\n\n\n\n\nNeu", "btNeu",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.New, Resources.New}),
			new ClassKey(					160, 430, 100, 120, "\n\n\n\n\nModell", "btModell",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Modell, Resources.Modell}),
			new ClassKey(					290, 430, 100, 120, "\n\n\n\n\nFallprüfung", "btFallpruefung",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Fallpr, Resources.Fallpr}),
			new ClassKey(					420, 430, 100, 120, "\n\n\n\n\nDÜ markieren", "btDueMark",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Mark_transfer, Resources.Mark_transfer}),
			new ClassKey(					550, 430, 100, 120, "\n\n\n\n\nHABs senden", "btSend",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Upload, Resources.Upload}),
			new ClassKey(					680, 430, 100, 120, "\n\n\n\n\nLöschen", "btLoeschen",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Muell, Resources.Muell})
		};
        /// <summary>
        /// Only the "btNeu" icon, placed in the same slot as the first key of selfile_keys, at x 30
        /// and y 430.
        /// </summary>
        private static ClassKey[] sellos_keys = {
			new ClassKey(					 30, 430, 100, 120, "\n\n\n\n\nNeu", "btNeu",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.New, Resources.New})
		};
        /// <summary>
        /// "btNeu" in the first slot and "btKeinWo" in the third slot (x 290) of the selfile_keys
        /// row. The slot at x 160 has no key. The Resources.Empty bitmap is listed twice, like the
        /// other icons.
        /// </summary>
        private static ClassKey[] selwaldort_keys = {
			new ClassKey(					 30, 430, 100, 120, "\n\n\n\n\nNeu", "btNeu", null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.New, Resources.New}),
			new ClassKey(					290, 430, 100, 120, "\n\n\n\n\nkein Waldort", "btKeinWo", null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Empty, Resources.Empty})
		};
        /// <summary>
        /// A 800 x 70 header with empty text and value 8, then wide bars and four tall tiles. Rows:
        /// 99 to 171, 189 to 261, tiles 279 to 454, and 468 to 540. The tiles start at x 5, 210,
        /// 400 and 615 and are 200, 185, 210 and 180 wide, which leaves 5 px between neighbours and
        /// at each edge (615 + 180 = 795). Tiles pass 131104 = 131072 + 32, and the bars pass
        /// 131072.
        /// </summary>
        private static ClassKey[] seldsg_keys = {
			new ClassKey(					0,			0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					125,			 99, 550, 72, "Kopfsatz des HABs", "btKopfdaten",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		189, 550, 72, "Vordefinitionen", "btVordefinitionen",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					  5,		279, 200, 175, "Datenerfassung\n\nEINZELNUMMER\n ", "btHolzdaten",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					210,		279, 185, 175, "Datenerfassung\n\nDISPOSITIONS\nMAßE", "btSummarisch",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					400,		279, 210, 175, "Datenerfassung\n\nSONST.\nAUFNAHMEVERF.", "btStichproben",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					615,		279, 180, 175, "Modul\n\nBRENNHOLZ\n ", "btBrennholz",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		468, 550, 72, "Vorschau, Ausdruck", "btAusdruck",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// Same header and bar rows as seldsg_keys. "btWaldort" takes the place of
        /// "btVordefinitionen", and one 550 x 180 "btHolzdaten" tile (279 to 459) replaces the four
        /// tiles. That tile passes 131072, not the 131104 of the tiles in seldsg_keys.
        /// </summary>
        private static ClassKey[] seldsgnh_keys = {
			new ClassKey(					0,			0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					125,			 99, 550, 72, "Kopfsatz des HABs", "btKopfdaten",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,      189, 550, 72, "Waldort", "btWaldort",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,      279, 550, 180, "Holzdatenerfassung\n\nEINZELNUMMER", "btHolzdaten",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		468, 550, 72, "Vorschau, Ausdruck", "btAusdruck",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// Header plus five 550 x 75 bars centred on x 400, starting every 90 px from y 90. The
        /// last one ends at 450 + 75 = 525.
        /// </summary>
        private static ClassKey[] selvordef_keys = {
			new ClassKey(					0,			0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					125,		 90, 550, 75, "Waldort", "btWaldort",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		180, 550, 75, "Losbeschreibung", "btLosbeschreibung",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		270, 550, 75, "Holzdatenvorbelegung", "btHolzdatenvorbelegung",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		360, 550, 75, "Brennholzvorbelegung", "btBrennholzvorbelegung",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		450, 550, 75, "Andere Aufnahmeverfahren Vorbelegung", "btStiVorbel",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// Header plus four 550 x 75 bars, starting every 96 px from y 120 (120, 216, 312, 408).
        /// The last ends at 483.
        /// </summary>
        private static ClassKey[] selverfahren_keys = {
			new ClassKey(					0,			0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					125,		120, 550, 75, "Stichprobe\nIL", "btStichprobeIL",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		216, 550, 75, "Stichprobe\nMittendurchmesser - Standardlänge", "btStichprobeMiD",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		312, 550, 75, "Stichprobe\nStirnflächenverfahren", "btStichprobeStirn",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		408, 550, 75, "Sektions-Raummaßverfahren", "btStichprobeSektion",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// The four bars of selverfahren_keys are moved to x 240 and end at 790. Two 200 x 171
        /// tiles at x 10 fill the left side: 120 to 291 and 312 to 483, so they span the same
        /// height as the four bars. The tiles reuse the names "btHolzdaten" and "btSummarisch" and
        /// the value 131104 of the matching tiles in seldsg_keys.
        /// </summary>
        private static ClassKey[] selallverfahren_keys = {
			new ClassKey(					0,			0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					10,		120, 200, 171, "Datenerfassung\n\nEINZELNUMMER\n ", "btHolzdaten",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					10,		312, 200, 171, "Datenerfassung\n\nDISPOSITIONS\nMAßE", "btSummarisch",null,131104, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					240,		120, 550, 75, "Stichprobe\nIL", "btStichprobeIL",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					240,		216, 550, 75, "Stichprobe\nMittendurchmesser - Standardlänge", "btStichprobeMiD",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					240,		312, 550, 75, "Stichprobe\nStirnflächenverfahren", "btStichprobeStirn",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					240,		408, 550, 75, "Sektions-Raummaßverfahren", "btStichprobeSektion",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2])
		};
        /// <summary>
        /// The third to tenth keys take indexes 0..7, which matches the 8 passed to keyb_setha. The
        /// labels for btHa1..btHa16 read Globals.text_holzart_keyb[0..15] once, when this type is
        /// initialised. That array therefore needs at least 16 entries by then, and later changes
        /// to it do not reach these labels.
        /// </summary>
        public static ClassKey[] setha_keys = {
			new ClassKey(					0, 0, 100, 120, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					0, 120, 100, 120, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu}),
			new ClassKey(					100, 0, 115, 60, 0,8),
			new ClassKey(					215, 0, 115, 60, 1,8),
			new ClassKey(					100, 60, 115, 60, 2,8),
			new ClassKey(					215, 60, 115, 60, 3,8),
			new ClassKey(					100, 120, 115, 60, 4,8),
			new ClassKey(					215, 120, 115, 60, 5,8),
            new ClassKey(					100, 180, 115, 60, 6,8),
			new ClassKey(					215, 180, 115, 60, 7,8),
			new ClassKey(					340, 0, 115, 60, Globals.text_holzart_keyb[0],"btHa1",null,8),
			new ClassKey(					455, 0, 115, 60, Globals.text_holzart_keyb[1],"btHa2",null,8),
			new ClassKey(					570, 0, 115, 60, Globals.text_holzart_keyb[2],"btHa3",null,8),
			new ClassKey(					685, 0, 115, 60, Globals.text_holzart_keyb[3],"btHa4",null,8),
			new ClassKey(					340, 60, 115, 60, Globals.text_holzart_keyb[4],"btHa5",null,8),
			new ClassKey(					455, 60, 115, 60, Globals.text_holzart_keyb[5],"btHa6",null,8),
			new ClassKey(					570, 60, 115, 60, Globals.text_holzart_keyb[6],"btHa7",null,8),
			new ClassKey(					685, 60, 115, 60, Globals.text_holzart_keyb[7],"btHa8",null,8),
			new ClassKey(					340, 120, 115, 60, Globals.text_holzart_keyb[8],"btHa9",null,8),
			new ClassKey(					455, 120, 115, 60, Globals.text_holzart_keyb[9],"btHa10",null,8),
			new ClassKey(					570, 120, 115, 60, Globals.text_holzart_keyb[10],"btHa11",null,8),
			new ClassKey(					685, 120, 115, 60, Globals.text_holzart_keyb[11],"btHa12",null,8),
			new ClassKey(					340, 180, 115, 60, Globals.text_holzart_keyb[12],"btHa13",null,8),
			new ClassKey(					455, 180, 115, 60, Globals.text_holzart_keyb[13],"btHa14",null,8),
			new ClassKey(					570, 180, 115, 60, Globals.text_holzart_keyb[14],"btHa15",null,8),
			new ClassKey(					685, 180, 115, 60, Globals.text_holzart_keyb[15],"btHa16",null,8),
			new ClassKey(					0, 240, 800, 35, "aktueller Modus:", "btModus",null,8)
		};
        /// <summary>
        /// Standard numeric pad, 300 x 275: three rows of 69 and one of 68, since 3 x 69 + 68 =
        /// 275. "0" is 200 wide and fills the rest of the last row. The same block is repeated at x
        /// 500 in several keypads below.
        /// </summary>
        public static ClassKey[] ziffern_keys = {
			new ClassKey(					0,			0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					100,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					200,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					0,		    69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    100,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    200,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					0,		    138,  100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    100, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					200, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    0, 		    207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					100, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// A 54 px title named "btTab" with value 520, then indexed keys 0 to 3 that are 700 wide.
        /// Their heights are 55, 55, 55 and 54, so they end at 273, while the paging keys at x 700
        /// end at 275. keyb_habart passes 4, one for each indexed key.
        /// </summary>
        private static ClassKey[] habart_keys = {
			new ClassKey(					0,			0, 800, 54, "Art des HABs", "btTab",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 55, 0,8),
			new ClassKey(					0,			109,700, 55, 1,8),
			new ClassKey(					0,			164,700, 55, 2,8),
			new ClassKey(					0, 			219, 700, 54, 3,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Title plus indexed keys 0 and 1 at full width, 74 and 73 high, ending at 201. There are
        /// no paging keys, and the rest of the 275 px keypad holds no key. keyb_aufnahmeart passes
        /// 2, matching the two indexed keys.
        /// </summary>
        private static ClassKey[] aufnahmeart_keys = {
			new ClassKey(					0,			0, 800, 54, "Aufnahmeart", "btTab",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 800, 74, 0,8),
			new ClassKey(					0,		    128,800, 73, 1,8)
		};
        /// <summary>
        /// A 5 x 6 grid. The first column and the first row are label cells, so only the "btRC"
        /// keys are inputs, where R is the cause row 0..4 and C the column 0..3. Rows 45 + 5 x 53 =
        /// 310, which matches keyb_einschlagsursache's height.
        /// </summary>
        private static ClassKey[] einschlagsursache_keys = {
			new ClassKey(					0,		    0,  260, 45, "","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					260,		0,  135, 45, "Eiche","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					395,		0,  135, 45, "Buche","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					530,		0,  135, 45, "Fichte","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					665,		0,  135, 45, "Kiefer","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(		    	0,			45, 260, 53, "Wind/Sturm","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(		    	260,		45, 135, 53, "   ", "bt00", null,0),
			new ClassKey(		    	395,		45, 135, 53, "   ", "bt01", null,0),
			new ClassKey(		    	530,		45, 135, 53, "   ", "bt02", null,0),
			new ClassKey(		    	665,		45, 135, 53, "   ", "bt03", null,0),
			new ClassKey(			    0,		    98,260, 53, "Schnee/Duft","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				260,		98, 135, 53, "   ", "bt10", null,0),
			new ClassKey(				395,		98, 135, 53, "   ", "bt11", null,0),
			new ClassKey(				530,		98, 135, 53, "   ", "bt12", null,0),
			new ClassKey(				665,		98, 135, 53, "   ", "bt13", null,0),
			new ClassKey(				0,		    151, 260, 53, "Insekten","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				260,		151, 135, 53, "   ", "bt20", null,0),
			new ClassKey(				395,		151, 135, 53, "   ", "bt21", null,0),
			new ClassKey(				530,		151, 135, 53, "   ", "bt22", null,0),
			new ClassKey(				665,		151, 135, 53, "   ", "bt23", null,0),
			new ClassKey(				0,		    204, 260, 53, "Trockenheit","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				260,		204, 135, 53, "   ", "bt30", null,0),
			new ClassKey(				395,		204, 135, 53, "   ", "bt31", null,0),
			new ClassKey(				530,		204, 135, 53, "   ", "bt32", null,0),
			new ClassKey(				665,		204, 135, 53, "   ", "bt33", null,0),
			new ClassKey(				0,		    257, 260, 53, "Sonst.herk. Ursachen","",null,4, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				260,		257, 135, 53, "   ", "bt40", null,0),
			new ClassKey(				395,		257, 135, 53, "   ", "bt41", null,0),
			new ClassKey(				530,		257, 135, 53, "   ", "bt42", null,0),
			new ClassKey(				665,		257, 135, 53, "   ", "bt43", null,0)
		};
        /// <summary>
        /// The left 500 px hold the record keys: "btAnfang" and "btEnde" (150 x 92, stacked), two
        /// 350 x 92 switch keys, and a bottom row of two 250 x 91 keys (92 + 92 + 91 = 275). The
        /// second bottom key has an empty name and an empty two-element bitmap array. Keys 6 to 16
        /// repeat ziffern_keys with 500 added to each x.
        /// </summary>
        private static ClassKey[] waldort_keys = {
			new ClassKey(				    0,			0,  150, 92, "", "btAnfang", null,65536, new Bitmap[] {bmpFirstDs, bmpFirstDs}),
			new ClassKey(				    0,			92,  150, 92, "", "btEnde", null,65536, new Bitmap[] {bmpLastDs, bmpLastDs}),
			new ClassKey(				    150,		0, 350, 92, "Wechsel zur\nLosbeschreibung", "btLosbeschreibung",null,8),
			new ClassKey(				    150,		92, 350, 92, "Wechsel zur\nVorbelegung", "btVorbelegung",null,8),
			new ClassKey(				    0,			184,250, 91, "", "btLoeschen", null,65536, new Bitmap[] {bmpMuell, bmpMuell}),
			new ClassKey(				    250,		184,250, 91, "", "", null,65536, new Bitmap[2]),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Like alpha_keys, but the last row is cut to make room for a delete key. The space bar
        /// shrinks from 494 to 394 and the keys after it move left by 100. Rows 3 and 4 are 1 px
        /// shorter, so the total is 207 + 52 = 259.
        /// </summary>
        private static ClassKey[] alphalos_keys = {
			new ClassKey(					1,			0,  71, 52, "!", "1",8,null),
 			new ClassKey(					72,			0,  71, 52, "\"", "2",8,null),
			new ClassKey(				    143,		0,  71, 52, "€", "3",8,null),
 			new ClassKey(				    214,		0,  71, 52, "$", "4",8,null),
 			new ClassKey(				    285,		0,  71, 52, "%", "5",8,null),
 			new ClassKey(				    356,		0,  71, 52, "&", "6",8,null),
 			new ClassKey(				    427,		0,  71, 52, "/", "7",8,null),
 			new ClassKey(				    498,		0,  71, 52, "(", "8",8,null),
 			new ClassKey(				    569,		0,  71, 52, ")", "9",8,null),
 			new ClassKey(				    640,		0,  71, 52, "=", "0",8,null),
 			new ClassKey(				    711,		0,  88, 52, "?", "ß",8,null),
			new ClassKey(					1,			52,  85, 52, "q", "Q",8,null),
 			new ClassKey(					86,			52,  71, 52, "w", "W",8,null),
 			new ClassKey(					157,		52,  71, 52, "e", "E",8,null),
 			new ClassKey(					228,		52,  71, 52, "r", "R",8,null),
 			new ClassKey(					299,		52,  71, 52, "t", "T",8,null),
 			new ClassKey(					370,		52,  71, 52, "z", "Z",8,null),
 			new ClassKey(					441,		52,  71, 52, "u", "U",8,null),
 			new ClassKey(					512,		52,  71, 52, "i", "I",8,null),
 			new ClassKey(					583,		52,  71, 52, "o", "O",8,null),
 			new ClassKey(				   654,		52,  71, 52, "p", "P",8,null),
 			new ClassKey(					725,		52,  74, 52, "ü", "Ü",8,null),
 			new ClassKey(					    1,		104, 99, 51, "a", "A",8,null),
 			new ClassKey(					100,			104,  71, 51, "s", "S",8,null),
 			new ClassKey(					171,		104,  71, 51, "d", "D",8,null),
 			new ClassKey(					242,		104,  71, 51, "f", "F",8,null),
 			new ClassKey(					313,		104,  71, 51, "g", "G",8,null),
 			new ClassKey(					384,		104,  71, 51, "h", "H",8,null),
 			new ClassKey(					455,		104,  71, 51, "j", "J",8,null),
 			new ClassKey(					526,		104,  71, 51, "k", "K",8,null),
 			new ClassKey(					597,		104,  71, 51, "l", "L",8,null),
 			new ClassKey(					668,		104,  71, 51, "ö", "Ö",8,null),
 			new ClassKey(					739,		104, 60, 51, "ä", "Ä",8,null),
 			new ClassKey(					1,			155, 42, 52, ">", "<",8,null),
 			new ClassKey(					43,			155, 71, 52, "y", "Y",8,null),
 			new ClassKey(					114,		155, 71, 52, "x", "X",8,null),
 			new ClassKey(					185,		155, 71, 52, "c", "C",8,null),
 			new ClassKey(					256,		155, 71, 52, "v", "V",8,null),
 			new ClassKey(					327,		155, 71, 52, "b", "B",8,null),
 			new ClassKey(					398,		155, 71, 52, "n", "N",8,null),
 			new ClassKey(					469,		155, 71, 52, "m", "M",8,null),
 			new ClassKey(					540,		155, 71, 52,  ";", ",",8,null),
 			new ClassKey(					611,		155, 71, 52, ":", ".",8,null),
 			new ClassKey(					682,		155, 71, 52, "_", "-",8,null),
 			new ClassKey(					753,		155, 46, 52, "@", "+",8,null),
			new ClassKey(					1,			207, 102, 52, "", "btShift",null, 16384, new Bitmap[] {bmpShift, bmpShift}),
			new ClassKey(					103,		207, 394, 52, " ", " "),
			new ClassKey(					497,		207, 102, 52, "", "btShift",null, 16384, new Bitmap[] {bmpShift, bmpShift}),
			new ClassKey(					599,		207, 101, 52, "Einfg", "btInsert",null),
            new ClassKey(					700,		207, 100, 52, "", "btLoeschen",null,65536, new Bitmap[] {bmpMuell, bmpMuell})
		};
        /// <summary>
        /// Shared by keyb_produktionsmass and keyb_verkaufsmass. Editing it changes both.
        /// </summary>
        private static ClassKey[] produktionsmass_keys = {
			new ClassKey(					0,			69, 800, 69, 0,8),
			new ClassKey(				0,			138,800, 69, 1,8),
			new ClassKey(					0, 			207, 800, 68, 2,8)
		};
        /// <summary>
        /// Shared by keyb_ermittlungsart_pm and keyb_ermittlungsart_vm.
        /// </summary>
        private static ClassKey[] ermittlungsart_keys = {
			new ClassKey(				    0,			0, 700, 69, 0,4),
			new ClassKey(				    0,		    69,700, 69, 1,4),
			new ClassKey(				    0,		    138,700, 69, 2,4),
			new ClassKey(				    0, 	        207,700, 68, 3,4),
            new ClassKey(				    700,		0,  100, 138, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo, bmpPfo}),
			new ClassKey(				    700,		138,  100, 137, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu, bmpPfu})
		};
        /// <summary>
        /// Same rectangles and arguments as ermittlungsart_keys, but kept as its own array, so
        /// keyb_schaden can be changed without touching the two keyb_ermittlungsart keypads. The
        /// indexed keys pass 4 as their second value, where most list keypads pass 8.
        /// </summary>
        private static ClassKey[] schaden_keys = {
			new ClassKey(				    0,			0, 700, 69, 0,4),
			new ClassKey(				    0,		    69,700, 69, 1,4),
			new ClassKey(				    0,		    138,700, 69, 2,4),
			new ClassKey(				    0, 	        207,700, 68, 3,4),
            new ClassKey(				    700,		0,  100, 138, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo, bmpPfo}),
			new ClassKey(				    700,		138,  100, 137, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu, bmpPfu})
		};
        /// <summary>
        /// The left column is 250 wide, and the middle column spans 250 to 500. "btAnfang",
        /// "btEnde" and "btLoeschen" are 125 wide and take one-element arrays from Resources. The
        /// unnamed key at 375,207 passes 8192 and no bitmap. Rows are 69, 69, 69 and 68 high, and
        /// the numeric pad from ziffern_keys follows at x 500.
        /// </summary>
        private static ClassKey[] vorbel_keys = {
			new ClassKey(				    0,			0, 250, 69, "Wechsel zur Losbeschreibung", "btLosbeschreibung",null,8),
			new ClassKey(				    0,			69,250, 69, "Wechsel zur Waldorteingabe", "btWaldort",null,8),
			new ClassKey(				    0,		    138,250, 69, "Wechsel zur Einzelstammerfassung", "btEinzelstamm",null,8),
			new ClassKey(				    0, 	        207,250, 68, "Holzarten einstellen", "btSetHa",null,8),
			new ClassKey(				    250,		0, 125, 69, "", "btAnfang", null,8192, new Bitmap[] { Resources.First }),
			new ClassKey(				    375,		0, 125, 69, "", "btEnde", null,8192, new Bitmap[] { Resources.Last }),
			new ClassKey(				    250,		69, 250, 69, "Auswahl Lose", "btLose",null,8),
            new ClassKey(				    250,		138, 250, 69, "Vorbelegung\nkopieren", "btKopieren", null, 8),
			new ClassKey(				    250,		207, 125, 68,"", "btLoeschen", null,8192, new Bitmap[] {Resources.Muell}),
			new ClassKey(				    375,		207, 125, 68, "", "", null,8192),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// The left column is 300 wide, and the middle column spans 300 to 500 with 200-wide keys.
        /// On the bottom row, x 300 to 400 has no key and "btBack" fills 400 to 500. The keys end
        /// at y 275, while keyb_vorbeletc is 280 high, so the bottom 5 px of that keyboard hold no
        /// key. The numeric pad follows at x 500.
        /// </summary>
        private static ClassKey[] vorbeletc_keys = {
			new ClassKey(				    0,			0, 300, 69, "Vorbelegung\nsuchen", "btSuchen",null,8),
			new ClassKey(				    0,		    69,300, 69, "Vorbelegung\nkopieren", "btKopieren",null,8),
			new ClassKey(				    0,		    138,300, 69, "Vorbelegung\nlöschen", "btLoeschen",null,8),
			new ClassKey(				    0, 	        207,300, 68, "", "",null,8),
			new ClassKey(				    300,		0, 200, 69, "erste\nVorbelegung", "btAnfang",null,8),
			new ClassKey(				    300,		69, 200, 69, "letzte\nVorbelegung", "btEnde",null,8),
			new ClassKey(				    300,		138, 200, 69, "Holzarten einstellen", "btSetHa",null,8),
			new ClassKey(				    400,		207, 100, 68,"", "btBack", null,65536, new Bitmap[] { bmpSwitch, bmpSwitch}),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Same grid and values as vorbel_keys. Two keys, at 0,0 and at 250,69, have empty text and
        /// name. The key labelled for firewood entry carries the name "btEinzelstamm", the same
        /// name vorbel_keys gives its single-trunk key.
        /// </summary>
        private static ClassKey[] brennvorbel_keys = {
			new ClassKey(				    0,			0, 250, 69, "", "", null,8),
			new ClassKey(				    0,			69,250, 69, "Wechsel zur Waldorteingabe", "btWaldort",null,8),
			new ClassKey(				    0,		    138,250, 69, "Wechsel zur Brennholzerfassung", "btEinzelstamm",null,8),
			new ClassKey(				    0, 	        207,250, 68, "Holzarten einstellen", "btSetHa",null,8),
			new ClassKey(				    250,		0, 125, 69, "", "btAnfang", null,8192, new Bitmap[] {Resources.First}),
			new ClassKey(				    375,		0, 125, 69, "", "btEnde", null,8192, new Bitmap[] {Resources.Last}),
			new ClassKey(				    250,		69, 250, 69, "", "",null,8),
            new ClassKey(				    250,		138, 250, 69, "Vorbelegung\nkopieren", "btKopieren", null, 8),
			new ClassKey(				    250,		207,125, 68, "", "btLoeschen", null,8192, new Bitmap[] {Resources.Muell}),
			new ClassKey(				    375,		207,125, 68, "", "", null,8192),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// The left column is 80 wide: page_up 100, "btNeu" 74, page_down 101, which adds up to
        /// 275. Indexed keys 0 to 3 fill x 80 to 345 and pass 40 as their second value. The middle
        /// column spans 345 to 500, with "btPolter" passing 0 and "btLose" passing 32776. The
        /// numeric pad follows at x 500.
        /// </summary>
        private static ClassKey[] holz_keys = {
			new ClassKey(				    0,			0, 80, 100, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(				    0,			100,80, 74, "neu", "btNeu",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.Black,Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(				    0,			174, 80, 101, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu}),
			new ClassKey(				    80,			0, 265, 69, 0,40),
			new ClassKey(				    80,		    69, 265, 69, 1,40),
			new ClassKey(				    80,			138, 265, 69, 2,40),
			new ClassKey(				    80, 		207, 265, 68, 3,40),
			new ClassKey(					345, 0,  155, 69, "\n\nPoltererfassung","btPolter", null, 0,new Font(FontFamily.GenericSansSerif,14,FontStyle.Bold),Color.White, Color.DodgerBlue, Color.DarkBlue, new Bitmap[] {Resources.Wood, Resources.Wood}),
            new ClassKey(					345, 69,  155, 69, "KlSt","btKlst",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(					345, 138, 155, 69, "Ausw.\nLose", "btLose",null,32776, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(					345, 207, 155, 68, "etc.", "btEtc", null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// The left column spans 0 to 300 and holds four 300-wide keys. The right part spans 300 to
        /// 800: two 250-wide keys, then two 500-wide keys, then an unnamed 375-wide key beside the
        /// 125-wide "btBack". Rows are 69, 69, 69 and 68, so the last ends at 275. There is no
        /// numeric pad.
        /// </summary>
        private static ClassKey[] holzetc_keys = {
			new ClassKey(				    0,			0, 300, 69, "Stamm suchen", "btSuchen",null,8),
			new ClassKey(				    0,		    69,300, 69, "Stamm kopieren", "btKopieren",null,8),
			new ClassKey(				    0,		    138,300, 69, "Stamm löschen", "btLoeschen", null, 8),
			new ClassKey(				    0, 	        207,300, 68, "Löschen in Folge", "btFolge", null, 8),
			new ClassKey(				    300,		0, 250, 69, "erste\nHolznr.", "btAnfang",null,8),
			new ClassKey(				    550,		0, 250, 69, "letzte\nHolznr.", "btEnde",null,8),
			new ClassKey(				    300,		69, 500, 69, "Holzarten einstellen", "btSetHa",null,8),
			new ClassKey(				    300,		138, 500, 69, "Übernahme Vorbelegung", "btUebernahme",null,8),
			new ClassKey(				    300,		207, 375, 68, "", "",null,8),
            new ClassKey(					675, 		207, 125, 68, "", "btBack", null,65536, new Bitmap[] { bmpSwitch, bmpSwitch})
		};
        /// <summary>
        /// Shared by keyb_holzart and keyb_stkl. Its 24 indexed keys (0..23) equal the 24 both
        /// keyboards pass. The 700 px grid widths are 4 x 117 + 2 x 116 = 700, which leaves x
        /// 700..800 for the paging keys.
        /// </summary>
        public static ClassKey[] holzart_keys = {
			new ClassKey(					0,			0, 800, 54, "Holzarten", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 117, 56,  0,8),
			new ClassKey(					117,		54,  117, 56, 1,8),
			new ClassKey(					234,		54,  117, 56, 2,8),
			new ClassKey(					351,		54,  117, 56, 3,8),
			new ClassKey(					468,		54,  116, 56, 4,8),
			new ClassKey(					584,		54,  116, 56, 5,8),
			new ClassKey(					0,			110,  117, 55, 6,8),
			new ClassKey(					117,		110,  117, 55, 7,8),
			new ClassKey(					234,		110,  117, 55, 8,8),
			new ClassKey(					351,		110,  117, 55, 9,8),
			new ClassKey(					468,		110,  116, 55, 10,8),
			new ClassKey(					584,		110,  116, 55, 11,8),
			new ClassKey(					0,			165,  117, 55, 12,8),
			new ClassKey(					117,		165,  117, 55, 13,8),
			new ClassKey(					234,		165,  117, 55, 14,8),
			new ClassKey(					351,		165,  117, 55, 15,8),
			new ClassKey(					468,		165,  116, 55, 16,8),
			new ClassKey(					584,		165,  116, 55, 17,8),
			new ClassKey(					0,			220,  117, 55, 18,8),
			new ClassKey(					117,		220,  117, 55, 19,8),
			new ClassKey(					234,		220,  117, 55, 20,8),
			new ClassKey(					351,		220,  117, 55, 21,8),
			new ClassKey(					468,		220,  116, 55, 22,8),
			new ClassKey(					584,		220,  116, 55, 23,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// A 54 px title, then indexed keys 0 to 3 that are 700 wide and 56, 55, 55 and 55 high
        /// (54, 110, 165, 220, 275). The two paging keys cover the same 54 to 275 span, split at
        /// 165. keyb_vs passes 4 and 5.
        /// </summary>
        public static ClassKey[] vs_keys = {
			new ClassKey(					0,			0, 800, 54, "Verwendungssorte", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Shared by keyb_sorte, keyb_guete and keyb_farbe, each of which passes 9, the number of
        /// indexed keys.
        /// </summary>
        public static ClassKey[] guete_keys = {
			new ClassKey(					0,			0, 800, 54, "Qualitätsklassen", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 233, 74,  0,8),
			new ClassKey(					233,		54,  233, 74, 1,8),
			new ClassKey(					466,		54,  234, 74, 2,8),
			new ClassKey(					0,			128,  233, 73, 3,8),
			new ClassKey(					233,		128,  233, 73, 4,8),
			new ClassKey(					466,		128,  234, 73, 5,8),
			new ClassKey(					0,			201,  233, 74, 6,8),
			new ClassKey(					233,		201,  233, 74, 7,8),
			new ClassKey(					466,		201,  234, 74, 8,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Three indexed rows of 74, 73 and 74 px (54, 128, 201, 275). The split between the rows
        /// does not line up with the 165 split of the paging keys. keyb_rk passes 3.
        /// </summary>
        public static ClassKey[] rk_keys = {
			new ClassKey(					0,			0, 800, 54, "Rindenkennzeichen", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 74,  0,8),
			new ClassKey(					0,			128,  700, 73, 1,8),
			new ClassKey(					0,			201,  700, 74, 2,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Shared by keyb_holzschaden1 and keyb_holzschaden2, which differ only in their target
        /// field name.
        /// </summary>
        public static ClassKey[] holzschaden_keys = {
			new ClassKey(					0,			0, 800, 54, "Holzschaden", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Same layout as vs_keys, with its own title. keyb_bhd passes 4 and 1.
        /// </summary>
        public static ClassKey[] bhd_keys = {
			new ClassKey(					0,			0, 800, 54, "BHD-Gruppe", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Two indexed rows of 111 and 110 px, which line up exactly with the page_up and page_down
        /// keys beside them (54 to 165 to 275). keyb_bef passes 2.
        /// </summary>
        public static ClassKey[] bef_keys = {
			new ClassKey(					0,			0, 800, 54, "Befahrbarkeit", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 111,  0,8),
			new ClassKey(					0,			165,  700, 110, 1,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// A 10 x 5 grid of 70 px cells with indexes 0 to 49 in row order. 10 x 70 = 700 leaves x
        /// 700 to 800 for paging. Row heights are 42, 45, 45, 45 and 44, so 54 + 221 = 275.
        /// keyb_lah_l passes 50, one per cell.
        /// </summary>
        public static ClassKey[] lah_l_keys = {
			new ClassKey(					0,			0, 800, 54, "Längenaushaltung in dm", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 70, 42,  0,8),
			new ClassKey(					70,			54,  70, 42, 1,8),
			new ClassKey(					140,		54,  70, 42, 2,8),
			new ClassKey(					210,		54,  70, 42, 3,8),
			new ClassKey(					280,		54,  70, 42, 4,8),
			new ClassKey(					350,		54,  70, 42, 5,8),
			new ClassKey(					420,		54,  70, 42, 6,8),
			new ClassKey(					490,		54,  70, 42, 7,8),
			new ClassKey(					560,		54,  70, 42, 8,8),
			new ClassKey(					630,		54,  70, 42, 9,8),
			new ClassKey(					0,			96,  70, 45, 10,8),
			new ClassKey(					70,			96,  70, 45, 11,8),
			new ClassKey(					140,		96,  70, 45, 12,8),
			new ClassKey(					210,		96,  70, 45, 13,8),
			new ClassKey(					280,		96,  70, 45, 14,8),
			new ClassKey(					350,		96,  70, 45, 15,8),
			new ClassKey(					420,		96,  70, 45, 16,8),
			new ClassKey(					490,		96,  70, 45, 17,8),
			new ClassKey(					560,		96,  70, 45, 18,8),
			new ClassKey(					630,		96,  70, 45, 19,8),
			new ClassKey(					0,			141,  70, 45, 20,8),
			new ClassKey(					70,			141,  70, 45, 21,8),
			new ClassKey(					140,		141,  70, 45, 22,8),
			new ClassKey(					210,		141,  70, 45, 23,8),
			new ClassKey(					280,		141,  70, 45, 24,8),
			new ClassKey(					350,		141,  70, 45, 25,8),
			new ClassKey(					420,		141,  70, 45, 26,8),
			new ClassKey(					490,		141,  70, 45, 27,8),
			new ClassKey(					560,		141,  70, 45, 28,8),
			new ClassKey(					630,		141,  70, 45, 29,8),
			new ClassKey(					0,			186,  70, 45, 30,8),
			new ClassKey(					70,			186,  70, 45, 31,8),
			new ClassKey(					140,		186,  70, 45, 32,8),
			new ClassKey(					210,		186,  70, 45, 33,8),
			new ClassKey(					280,		186,  70, 45, 34,8),
			new ClassKey(					350,		186,  70, 45, 35,8),
			new ClassKey(					420,		186,  70, 45, 36,8),
			new ClassKey(					490,		186,  70, 45, 37,8),
			new ClassKey(					560,		186,  70, 45, 38,8),
			new ClassKey(					630,		186,  70, 45, 39,8),
			new ClassKey(					0,			231,  70, 44, 40,8),
			new ClassKey(					70,			231,  70, 44, 41,8),
			new ClassKey(					140,		231,  70, 44, 42,8),
			new ClassKey(					210,		231,  70, 44, 43,8),
			new ClassKey(					280,		231,  70, 44, 44,8),
			new ClassKey(					350,		231,  70, 44, 45,8),
			new ClassKey(					420,		231,  70, 44, 46,8),
			new ClassKey(					490,		231,  70, 44, 47,8),
			new ClassKey(					560,		231,  70, 44, 48,8),
			new ClassKey(					630,		231,  70, 44, 49,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Same layout as vs_keys. keyb_lah_il writes to "tbLaengenaushaltung", the same target as
        /// keyb_lah_l, but with the Globals.text_la and Globals.long_la arrays.
        /// </summary>
        public static ClassKey[] lah_il_keys = {
			new ClassKey(					0,			0, 800, 54, "Längenaushaltung", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Same layout as vs_keys, with its own title. keyb_wer passes 4 and 1.
        /// </summary>
        public static ClassKey[] wer_keys = {
			new ClassKey(					0,			0, 800, 54, "Aufarbeitung durch", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Same layout as vs_keys, with its own title. keyb_wie passes 4 and 1.
        /// </summary>
        public static ClassKey[] wie_keys = {
			new ClassKey(					0,			0, 800, 54, "Verfahren", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// The last numeric argument on several keys combines power-of-two values. For example,
        /// 65537 = 65536 + 1 and 32776 = 32768 + 8.
        /// </summary>
        private static ClassKey[] brennholz_keys = {
			new ClassKey(				    0,			0, 80, 100, "", "page_up", null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(				    0,			100,80, 74, "neu", "btNeu",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.Black,Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(				    0,			174, 80, 101, "", "page_down", null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu}),
			new ClassKey(				    80,			0, 265, 69, 0,40),
			new ClassKey(				    80,		    69, 265, 69, 1,40),
			new ClassKey(				    80,			138, 265, 69, 2,40),
			new ClassKey(				    80, 		207, 265, 68, 3,40),
			new ClassKey(					345, 0,  155, 69, "\n\nPoltererfassung","btPolter", null, 0,new Font(FontFamily.GenericSansSerif,14,FontStyle.Bold),Color.White, Color.DodgerBlue, Color.DarkBlue, new Bitmap[] {Resources.Wood, Resources.Wood}),
			new ClassKey(					345, 69,  155, 69, "\n\nVolumenermittlung","btVolume", null, 0,new Font(FontFamily.GenericSansSerif,14,FontStyle.Bold),Color.White, Color.DodgerBlue, Color.DarkBlue, new Bitmap[] {Resources.Mantelvermessung, Resources.Mantelvermessung}),
			new ClassKey(					345, 138, 155, 69, "Übernahme Vorbelegung", "btUebernahme",null,8, new Font(FontFamily.GenericSansSerif,14,FontStyle.Bold) ,Color.Black, Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(					345, 207, 155, 68, "", "btLoeschen", null,65537, new Bitmap[] {bmpMuell, bmpMuell}),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Same layout as vs_keys. keyb_amass uses it with the same text arrays and target
        /// "tbErmittlungsart_PM" as keyb_ermittlungsart_pm, but here the rows sit below a 54 px
        /// title, while ermittlungsart_keys starts its rows at y 0.
        /// </summary>
        public static ClassKey[] amass_keys = {
			new ClassKey(					0,			0, 800, 54, "Art der Maßermittlung", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// The left column spans 0 to 250: the trash key passes 65537 and three styled keys pass 8.
        /// The middle column spans 250 to 500 with four keys that pass 4 and no font or colours.
        /// The numeric pad follows at x 500. Rows are 69, 69, 69 and 68.
        /// </summary>
        private static ClassKey[] stich_keys = {
            new ClassKey(				    0,			0, 250, 69, "", "btLoeschen", null,65537, new Bitmap[] {bmpMuell, bmpMuell}),
			new ClassKey(					0,			69, 250, 69, "Erfassung", "btErfassung",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.Black, new Bitmap[2]),
			new ClassKey(					0,			138, 250, 69, "Abschluss", "btAbschluss",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.Black, new Bitmap[2]),
			new ClassKey(					0,	        207,250, 68, "Ergebnisse", "btErgebnisse",null,8, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.Black, new Bitmap[2]),
			new ClassKey(				    250,		0, 250, 69, "Holzdatenerfassung", "btHolzdaten",null,4),
			new ClassKey(				    250,		69, 250, 69, "Auswahl Lose", "btLose",null,4),
			new ClassKey(					250,	    138, 250, 69, "Vorbelegungen", "btVorbel", null,4),
			new ClassKey(					250, 		207, 250, 68, "Kopfsatz kopieren", "btWo",null,4),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Four indexed 700-wide keys of 69, 69, 69 and 68 px with second value 40, and paging keys
        /// of 138 and 137 at x 700. keyb_stich2 passes the same text_vorbel arrays, "tbVorbel"
        /// target and counts 4 and 1 as keyb_holz and keyb_brennholz.
        /// </summary>
        private static ClassKey[] stich2_keys = {
			new ClassKey(				    0,			0, 700, 69,  0,40),
			new ClassKey(				    0,		    69, 700, 69, 1,40),
			new ClassKey(				    0,	        138, 700, 69, 2,40),
			new ClassKey(				    0, 	        207, 700, 68, 3,40),
            new ClassKey(				    700,		0, 100, 138, "", "page_up", null, 65536, new Font(FontFamily.GenericSansSerif, 12.5f, FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] { bmpPfo, bmpPfo }),
            new ClassKey(				    700,		138,  100, 137, "", "page_down", null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// No key lies in x 0 to 250. "btWaldort" passes 520 and starts with the same preset label
        /// as the "btWaldort" key in stiergebnis_keys. On the bottom row, "btVorbel" is 150 wide,
        /// so the 100-wide trash key begins at 250 + 150 = 400. The numeric pad follows at x 500.
        /// </summary>
        private static ClassKey[] stivorbel_keys = {
            new ClassKey(				    250,		0, 250, 69, "Waldort:\nkein Waldort", "btWaldort", null, 520, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					250, 	    69, 250, 69, "Waldorteingabe", "btWo",null,4),
			new ClassKey(					250, 		138, 250, 69, "Auswahl Lose", "btLose",null,4),
			new ClassKey(					250, 	    207, 150, 68, "Vorbelegung\nEinzel", "btVorbel",null,4),
			new ClassKey(				    400,		207, 100, 68, "", "btLoeschen", null,65537, new Bitmap[] {bmpMuell, bmpMuell}),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Shared by the four keyb_stich_ha keypads, which differ only in their target field.
        /// </summary>
        public static ClassKey[] stich_ha_keys = {
			new ClassKey(					0,			0, 800, 54, "Holzarten", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 117, 56,  0,8),
			new ClassKey(					117,		54,  117, 56, 1,8),
			new ClassKey(					234,		54,  117, 56, 2,8),
			new ClassKey(					351,		54,  117, 56, 3,8),
			new ClassKey(					468,		54,  116, 56, 4,8),
			new ClassKey(					584,		54,  116, 56, 5,8),
			new ClassKey(					0,			110,  117, 55, 6,8),
			new ClassKey(					117,		110,  117, 55, 7,8),
			new ClassKey(					234,		110,  117, 55, 8,8),
			new ClassKey(					351,		110,  117, 55, 9,8),
			new ClassKey(					468,		110,  116, 55, 10,8),
			new ClassKey(					584,		110,  116, 55, 11,8),
			new ClassKey(					0,			165,  117, 55, 12,8),
			new ClassKey(					117,		165,  117, 55, 13,8),
			new ClassKey(					234,		165,  117, 55, 14,8),
			new ClassKey(					351,		165,  117, 55, 15,8),
			new ClassKey(					468,		165,  116, 55, 16,8),
			new ClassKey(					584,		165,  116, 55, 17,8),
			new ClassKey(					0,			220,  117, 55, 18,8),
			new ClassKey(					117,		220,  117, 55, 19,8),
			new ClassKey(					234,		220,  117, 55, 20,8),
			new ClassKey(					351,		220,  117, 55, 21,8),
			new ClassKey(					468,		220,  116, 55, 22,8),
			new ClassKey(					584,		220,  116, 55, 23,8),
			new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// All three keys carry the name "tbSorte" and differ only in their text.
        /// </summary>
        public static ClassKey[] stich_so_keys = {
			new ClassKey(					0,			0, 800, 54, "Holzsorten", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 267, 221, "IL", "tbSorte",null,8),
			new ClassKey(					267,		54,  267, 221, "", "tbSorte",null,8),
			new ClassKey(					534,		54,  266, 221, "", "tbSorte",null,8)
		};
        /// <summary>
        /// Entry for entry the same as vs_keys, but a separate array, so keyb_stich_vs can be
        /// changed without touching keyb_vs, although both use the same texts and target.
        /// </summary>
        public static ClassKey[] stich_vs_keys = {
			new ClassKey(					0,			0, 800, 54, "Verwendungssorte", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 700, 56,  0,8),
			new ClassKey(					0,			110,  700, 55, 1,8),
			new ClassKey(					0,			165,  700, 55, 2,8),
			new ClassKey(					0,			220,  700, 55, 3,8),
            new ClassKey(					700, 		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(					700, 		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold), Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// Three indexed keys side by side, 267, 267 and 266 wide (800 in total), each 221 high so
        /// they fill 54 to 275. There are no paging keys. keyb_stich_abstand passes 3.
        /// </summary>
        public static ClassKey[] stich_abstand_keys = {
			new ClassKey(					0,			0, 800, 54, "Abstand Markierungsstriche", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 267, 221,  0,8),
			new ClassKey(					267,		54,  267, 221, 1,8),
			new ClassKey(					534,		54,  266, 221, 2,8)
		};
        /// <summary>
        /// Two full-width indexed rows of 111 and 110 px (54 to 165 to 275), with no paging keys.
        /// keyb_stich_va passes 2.
        /// </summary>
        public static ClassKey[] stich_va_keys = {
			new ClassKey(					0,			0, 800, 54, "Vermessungsart", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 800, 111,  0,8),
			new ClassKey(					0,			165,  800, 110, 1,8)
		};
        /// <summary>
        /// Same rectangles as stich_va_keys, with a different title. keyb_stich_lo passes 2.
        /// </summary>
        public static ClassKey[] stich_lo_keys = {
			new ClassKey(					0,			0, 800, 54, "Entlohnungsart", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					0,			54, 800, 111,  0,8),
			new ClassKey(					0,			165,  800, 110, 1,8)
		};
        /// <summary>
        /// 262176 = 262144 + 32.
        /// </summary>
        public static ClassKey[] stieingabe_keys = {
			new ClassKey(					80,			0, 220, 55, "", "btSti1", null,262176, null),
			new ClassKey(					80,			55, 220, 55, "", "btSti2", null,262176, null),
			new ClassKey(					80, 		110, 220, 55, "", "btSti3", null,262176, null),
			new ClassKey(					80, 		165, 220, 55, "", "btSti4", null,262176, null),
			new ClassKey(					80, 		220, 220, 55, "", "btSti5",null,262176, null),
			new ClassKey(					300, 		0, 200, 45, "erfaßt:","", null, 2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White, Color.Black, Color.Black, new Bitmap[2]),
			new ClassKey(				    300,		45, 200, 78, "Datensatz löschen", "btLoeschen", null, 2,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.Black,Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(					300, 	    123, 200, 78, "Einzelstamm-\nerfassung", "btEinzel",null,2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black,Color.White, Color.DodgerBlue, new Bitmap[2]),
			new ClassKey(				    300,		201, 200, 74, "Stichprobe abschließen", "btAbschliessen",null,2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.Black, new Bitmap[2]),
            new ClassKey(				    0,			 0, 80, 138, "", "btPage_up", null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(				    0,			138,80, 137, "", "btPage_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu}),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// Six unnamed 250 x 69 cells fill x 0 to 500 down to y 207. Below them, five 100-wide keys
        /// named "btSti1" to "btSti5" reuse the names of the stieingabe_keys rows. The right part
        /// holds "btWaldort" (300 wide) over two 150-wide columns. "Bem." is the only key here that
        /// passes null as its name and a string, "tbBemerkung_holz", as the next argument.
        /// </summary>
        private static ClassKey[] stiergebnis_keys = {
			new ClassKey(				    0,			0, 250, 69, "", "", null,8),
			new ClassKey(				    250,		0, 250, 69, "", "", null,8),
			new ClassKey(					0,			69, 250, 69, "", "", null,8),
			new ClassKey(					250,		69, 250, 69, "", "", null,8),
			new ClassKey(				    0,			138, 250, 69, "", "", null,8),
			new ClassKey(				    250,		138, 250, 69, "", "", null,8),
			new ClassKey(					0,			207, 100, 68, "", "btSti1",null,8),
			new ClassKey(					100,		207, 100, 68, "", "btSti2",null,8),
			new ClassKey(					200,		207, 100, 68, "", "btSti3",null,8),
			new ClassKey(					300,		207, 100, 68, "", "btSti4",null,8),
			new ClassKey(					400,		207, 100, 68, "", "btSti5",null,8),
            new ClassKey(				    500,		0, 300, 69, "Waldort:\nkein Waldort", "btWaldort", null, 520, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				    500,		69, 150, 69, "", "", null,8),
			new ClassKey(				    500,		138, 150, 69, "Bem.", null, "tbBemerkung_holz",8),
			new ClassKey(				    500,		207, 150, 68, "", "", null,8),
            new ClassKey(				    650,	    69, 150, 69, "", "", null,8),
			new ClassKey(				    650,		138, 150, 69, "", "", null,8),
			new ClassKey(				    650,		207, 150, 68, "", "", null,65536, new Bitmap[2])
		};
        /// <summary>
        /// An 800 x 80 header, then four 325 x 102 buttons in two columns: x 50 to 375 and x 425 to
        /// 750, leaving 50 px at each edge and between the columns. The rows are at y 150 and 300.
        /// "btAbbruch" spans 50 to 750 at y 450 and ends at 531. The trailing comma after the last
        /// key is allowed in a C# array initialiser.
        /// </summary>
        private static ClassKey[] vorschau_keys = {
			new ClassKey(					0,			0, 800, 80,"Auswertung - Einstellung", "",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					50,			150, 325, 102, "HAB\nAnsicht", "btAusdruck",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					50,			300, 325, 102, "HAB\nAusdrucken", "btRtf",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					425,		150, 325, 102, "Vorschau\nHAB allgemein", "btAllgemein",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					425,		300, 325, 102, "Vorschau\nHAB selektiert", "btSelektiert",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					50,			450, 700, 81, "Abbruch", "btAbbruch",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
		};
        /// <summary>
        /// 196744 = 131072 + 65536 + 8.
        /// </summary>
        private static ClassKey[] ausdruck_keys = {
			new ClassKey(					0,			0, 800, 80,"HAB Ausdruck", "",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					50,			99, 325, 150, "Titelblatt", "btTitel",null,196744, new Bitmap[] {bmpMark}),
			new ClassKey(					425,		99, 325, 150, "Losliste\nNummernteil", "btNummernteil",null,196744, new Bitmap[] {bmpMark}),
			new ClassKey(					50,			270, 325, 150, "Losliste\nZusammenstellung", "btZusammen",null,196744, new Bitmap[] {bmpMark}),
			new ClassKey(					425,		270, 325, 150, "Stichprobe", "btStichprobe",null,196744, new Bitmap[] {bmpMark}),
			new ClassKey(					50,			450, 325, 81, "Abbruch", "btAbbruch",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					425,		450, 325, 81, "Starten", "btAusdruckStarten",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
		};
        /// <summary>
        /// Only the lower part of the screen has keys. "btLoeschen" spans x 20 to 780 at y 348 and
        /// passes 131080. "btAbbruch" (20 to 390) and "btStarten" (410 to 780) sit at y 450 with a
        /// 20 px gap between them, and both end at 531.
        /// </summary>
        private static ClassKey[] selekt_keys = {
			new ClassKey(					20,			348, 760, 84,"Alle Auswahlkriterien löschen", "btLoeschen",null,131080),
			new ClassKey(				    20,		    450, 370, 81, "Abbruch", "btAbbruch",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White, Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					410,	    450, 370, 81, "Starten", "btStarten",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White, Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
		};
        /// <summary>
        /// The same six slots as selfile_keys, with the same names and bitmaps, except the second
        /// slot, which holds "btKarte" with Resources.Karte in place of "btModell".
        /// </summary>
        private static ClassKey[] selpolter_keys = {
			new ClassKey( 					30, 430, 100, 120, "\n\n\n\n\nNeu", "btNeu",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.New, Resources.New}),
			new ClassKey( 				   160, 430, 100, 120, "\n\n\n\n\nKarte", "btKarte",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Karte, Resources.Karte}),
			new ClassKey( 					290, 430, 100, 120, "\n\n\n\n\nFallprüfung", "btFallpruefung",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Fallpr, Resources.Fallpr}),
			new ClassKey(					420, 430, 100, 120, "\n\n\n\n\nDÜ markieren", "btDueMark",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Mark_transfer, Resources.Mark_transfer}),
			new ClassKey(					550, 430, 100, 120, "\n\n\n\n\nHABs senden", "btSend",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Upload, Resources.Upload}),
			new ClassKey(					680, 430, 100, 120, "\n\n\n\n\nLöschen", "btLoeschen",null,65536, new Font(FontFamily.GenericSansSerif,12,FontStyle.Bold) ,Color.Black, BraroNixAppClass.colorBackground, BraroNixAppClass.colorBackground, new Bitmap[] {Resources.Muell, Resources.Muell})
		};
        /// <summary>
        /// Two 390 x 81 keys at y 450: x 5 to 395 and 405 to 795. Their names are "btNeu" and
        /// "btLoeschen", the same names two icons in selpolter_keys carry, while their labels are
        /// set here and differ from those icons.
        /// </summary>
        private static ClassKey[] selfilepolter_keys = {
			new ClassKey(					5, 450, 390, 81, "HAB-Übernahme", "btNeu",null,131080),
            new ClassKey(					405, 450, 390, 81, "manuelle Erfassung", "btLoeschen",null,131080),
		};
        /// <summary>
        /// Header plus two 550 x 120 bars at y 141 and 291, the same heights as the two large bars
        /// in main_keys but 70 px wider on each side.
        /// </summary>
        private static ClassKey[] seldsgpolter_keys = {
			new ClassKey(					0, 0, 800, 70, "", "", null, 8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(					125,		141, 550, 120, "Kopfdaten", "btKopfdaten",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
			new ClassKey(					125,		291, 550, 120, "Polterdaten", "btPolterdaten",null,131072, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.White,Color.DimGray, Color.DimGray, new Bitmap[2]),
		};
        /// <summary>
        /// The three choice keys all carry the name "tbEinheit" and differ only in their text,
        /// "fm", "rm" or "smR". Their heights are 74, 73 and 74, as in rk_keys. keyb_einheit uses
        /// the short constructor, so these texts are not drawn from a Globals array.
        /// </summary>
        public static ClassKey[] einheit_keys = {
			new ClassKey(					0,			0, 800, 54, "Einheit", "btTitle",null,520,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				    0,			54, 700, 74, "fm", "tbEinheit",null,8),
			new ClassKey(					0,			128, 700, 73, "rm", "tbEinheit",null,8),
			new ClassKey(			   		0,			201, 700, 74, "smR", "tbEinheit",null,8),
            new ClassKey(				    700,		54, 100, 111, "", "page_up",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White,Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfo,bmpPfo}),
			new ClassKey(				    700,		165, 100, 110, "", "page_down",null,65536, new Font(FontFamily.GenericSansSerif,12.5f,FontStyle.Bold) ,Color.White, Color.White, Color.DodgerBlue, new Bitmap[] {bmpPfu,bmpPfu})
		};
        /// <summary>
        /// "btLose" is listed first but sits in the middle column, between "btEnde" and
        /// "btLoeschen", so key order in the array does not follow screen order. The left column is
        /// 300 wide, with rows of 91, 92 and 92 (275). The middle column spans 300 to 500. The
        /// numeric pad follows at x 500.
        /// </summary>
        private static ClassKey[] polter_keys = {
			new ClassKey(				    300, 		138, 200, 69, "Auswahl Lose", "btLose",null,8),
			new ClassKey(				    0,		    0,  300, 91, "Koordinaten löschen", "btGpsLoeschen",null,8),
			new ClassKey(				    0, 		    91, 300, 92, "GPS-Koordinaten\nübernehmen", "btGPS",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				    0, 		    183, 300, 92, "Karte anzeigen", "btKarte",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
			new ClassKey(				    300,		0, 200, 69, "", "btAnfang", null,65536, new Bitmap[] {bmpFirstDs, bmpFirstDs}),
			new ClassKey(					300,		69, 200, 69, "", "btEnde", null,65536, new Bitmap[] {bmpLastDs, bmpLastDs}),
			new ClassKey(					300, 		207, 200, 68, "", "btLoeschen", null,65536, new Bitmap[] {bmpMuell, bmpMuell}),
			new ClassKey(					500,		0,  100, 69, "7", "7",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600,		0,  100, 69, "8", "8",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700,		0,  100, 69, "9", "9",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		69, 100, 69, "4", "4",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600,		69, 100, 69, "5", "5",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    700,		69, 100, 69, "6", "6",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					500,		138, 100, 69, "1", "1",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    600, 		138,  100, 69, "2", "2",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					700, 		138,  100, 69, "3", "3",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(				    500, 		207,  100, 68, ".", ".",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2]),
			new ClassKey(					600, 		207,  200, 68, "0", "0",2, new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold) ,Color.Black, Color.White, Color.Orange, new Bitmap[2])
		};
        /// <summary>
        /// A single 800 x 52 title key with value 8 and no name. keyb_nhholz places it at y 30 and
        /// passes keyb_ziffern, not keyb_empty, as its last argument.
        /// </summary>
        public static ClassKey[] nhholz_keys = {
			new ClassKey(					0,			0, 800, 52, "NH-Holz-Aufteilung", "",null,8,new Font(FontFamily.GenericSansSerif,20,FontStyle.Bold),Color.White,Color.FromArgb(0,80,130),Color.FromArgb(0,80,130),new Bitmap[2]),
		};
        /// <summary>
        /// Two 175 x 54 keys at x 20 and 220, so they end at 395 and stay left of x 500, where
        /// keyb_ziffern begins. keyb_suche places them at y 480.
        /// </summary>
        private static ClassKey[] suche_keys = {
			new ClassKey(				    20,		    0, 175, 54, "Starten", "btStarten",null,8),
			new ClassKey(				    220, 		0, 175, 54, "Abbruch", "btAbbruch",null,8)
		};
        /// <summary>
        /// Bottom bar at y 550..600. The 800 x 600 screens further down overlap it.
        /// </summary>
        public static ClassKeyboard keyb_empty = new ClassKeyboard(Globals.theApp, 0, 550, 800, 50, empty_keys);
        /// <summary>
        /// 290 + 260 = 550, so the letter keypad ends exactly where the bottom bar starts.
        /// </summary>
        public static ClassKeyboard keyb_alpha = new ClassKeyboard(Globals.theApp, 0, 290, 800, 260, alpha_keys, keyb_empty);
        /// <summary>
        /// Placed in the right-hand 300 px, at 500..800 and 275..550. keyb_nhholz and keyb_suche
        /// pass it in place of keyb_empty, so it must be declared before them.
        /// </summary>
        public static ClassKeyboard keyb_ziffern = new ClassKeyboard(Globals.theApp, 500, 275, 300, 275, ziffern_keys, keyb_empty);
        /// <summary>
        /// 0,0,800,550 covers everything above the bottom bar. This is why main_keys can put its
        /// icons at y 430 with height 120 and end exactly at 550.
        /// </summary>
        public static ClassKeyboard keyb_main = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, main_keys, keyb_empty);
        /// <summary>
        /// Uses the short constructor form with no text arrays or target name. Its five keys carry
        /// their own labels.
        /// </summary>
        public static ClassKeyboard keyb_einstellungen = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, einstellungen_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The two bars of system_keys use only y 120 to 390 of it.
        /// </summary>
        public static ClassKeyboard keyb_system = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, system_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The four bars of backup_keys end at 530.
        /// </summary>
        public static ClassKeyboard keyb_backup = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, backup_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. Only the icon row at y 430 to 550 has keys, so
        /// everything above it is free of keys.
        /// </summary>
        public static ClassKeyboard keyb_selfile = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selfile_keys, keyb_empty);
        /// <summary>
        /// Same area and icon row as keyb_selfile, with the map icon in the second slot.
        /// </summary>
        public static ClassKeyboard keyb_selpolter = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selpolter_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. Its two keys use only y 450 to 531.
        /// </summary>
        public static ClassKeyboard keyb_selfilepolter = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selfilepolter_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar, with a header and two bars from seldsgpolter_keys.
        /// </summary>
        public static ClassKeyboard keyb_seldsgpolter = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, seldsgpolter_keys, keyb_empty);
        /// <summary>
        /// Half-height keypads use y 275 with height 275, ending at 550 above the bottom bar.
        /// </summary>
        public static ClassKeyboard keyb_polter = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, polter_keys, keyb_empty);
        /// <summary>
        /// Lower half, 275 to 550. It uses the short constructor even though einheit_keys has
        /// paging keys, so no Globals text array or count is passed here.
        /// </summary>
        public static ClassKeyboard keyb_einheit = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, einheit_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The header and bars of seldsg_keys end at 540.
        /// </summary>
        public static ClassKeyboard keyb_seldsg = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, seldsg_keys, keyb_empty);
        /// <summary>
        /// Same area as keyb_seldsg, with seldsgnh_keys, which has one wide tile instead of four.
        /// </summary>
        public static ClassKeyboard keyb_seldsgnh = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, seldsgnh_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The five bars end at 525.
        /// </summary>
        public static ClassKeyboard keyb_selvordef = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selvordef_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The four bars end at 483.
        /// </summary>
        public static ClassKeyboard keyb_selverfahren = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selverfahren_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar. The two left tiles and four right bars all end at 483.
        /// </summary>
        public static ClassKeyboard keyb_selallverfahren = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selallverfahren_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar, with a single icon key at 30,430.
        /// </summary>
        public static ClassKeyboard keyb_sellos = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, sellos_keys, keyb_empty);
        /// <summary>
        /// Full area above the bottom bar, with two icon keys at x 30 and 290.
        /// </summary>
        public static ClassKeyboard keyb_selwaldort = new ClassKeyboard(Globals.theApp, 0, 0, 800, 550, selwaldort_keys, keyb_empty);
        /// <summary>
        /// 270 + 280 = 550. The extra 5 px over the usual 275 holds the 35 px "btModus" row at y
        /// 240.
        /// </summary>
        public static ClassKeyboard keyb_setha = new ClassKeyboard(Globals.theApp, 0, 270, 800, 280, setha_keys, Globals.text_holzart, Globals.text_holzart, "tbHolzart", 8, 6, keyb_empty);
        /// <summary>
        /// Passes the arrays Globals.text_habart and Globals.long_habart refer to at
        /// initialisation. Target "tbHABArt", count 4, which equals the indexed keys 0 to 3 of
        /// habart_keys, and 1.
        /// </summary>
        public static ClassKeyboard keyb_habart = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, habart_keys, Globals.text_habart, Globals.long_habart, "tbHABArt", 4, 1, keyb_empty);
        /// <summary>
        /// Count 2, which equals the two indexed keys of aufnahmeart_keys. The keys end at 201
        /// within the 275 px keypad.
        /// </summary>
        public static ClassKeyboard keyb_aufnahmeart = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, aufnahmeart_keys, Globals.text_aufnahmeart, Globals.long_aufnahmeart, "tbAufnahmeart", 2, 1, keyb_empty);
        /// <summary>
        /// 240 + 310 = 550, which fits the six 45/53 px rows of einschlagsursache_keys.
        /// </summary>
        public static ClassKeyboard keyb_einschlagsursache = new ClassKeyboard(Globals.theApp, 0, 240, 800, 310, einschlagsursache_keys, keyb_empty);
        /// <summary>
        /// Short form: waldort_keys carries its own labels and a numeric pad, so no text arrays or
        /// counts are passed.
        /// </summary>
        public static ClassKeyboard keyb_waldort = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, waldort_keys, keyb_empty);
        /// <summary>
        /// The same rectangle as keyb_alpha, 0,290,800,260. The keys of alphalos_keys end at y 259,
        /// so the last pixel row above the bottom bar holds no key.
        /// </summary>
        public static ClassKeyboard keyb_alphalos = new ClassKeyboard(Globals.theApp, 0, 290, 800, 260, alphalos_keys, keyb_empty);
        /// <summary>
        /// Count 3 equals the three indexed keys. Those keys start at y 69, so the first 69 px of
        /// this keypad (screen y 275 to 344) hold no key.
        /// </summary>
        public static ClassKeyboard keyb_produktionsmass = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, produktionsmass_keys, Globals.text_produktionsmass, Globals.long_produktionsmass, "tbProduktionsmaß", 3, 1, keyb_empty);
        /// <summary>
        /// Uses the same keys and texts as keyb_produktionsmass and differs only in its target
        /// field.
        /// </summary>
        public static ClassKeyboard keyb_verkaufsmass = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, produktionsmass_keys, Globals.text_produktionsmass, Globals.long_produktionsmass, "tbVerkaufsmaß", 3, 1, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed keys 0 to 3 of ermittlungsart_keys. The second count is 3.
        /// The target field is "tbErmittlungsart_PM".
        /// </summary>
        public static ClassKeyboard keyb_ermittlungsart_pm = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, ermittlungsart_keys, Globals.text_ermittlungsart, Globals.long_ermittlungsart, "tbErmittlungsart_PM", 4, 3, keyb_empty);
        /// <summary>
        /// Same keys, texts and counts as keyb_ermittlungsart_pm, with target
        /// "tbErmittlungsart_VM".
        /// </summary>
        public static ClassKeyboard keyb_ermittlungsart_vm = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, ermittlungsart_keys, Globals.text_ermittlungsart, Globals.long_ermittlungsart, "tbErmittlungsart_VM", 4, 3, keyb_empty);
        /// <summary>
        /// Uses schaden_keys, whose layout matches ermittlungsart_keys, with Globals.text_schaden
        /// and Globals.long_schaden, target "tbLos_Holzschaden", and counts 4 and 4.
        /// </summary>
        public static ClassKeyboard keyb_schaden = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, schaden_keys, Globals.text_schaden, Globals.long_schaden, "tbLos_Holzschaden", 4, 4, keyb_empty);
        /// <summary>
        /// Short form: vorbel_keys carries its own labels and numeric pad.
        /// </summary>
        public static ClassKeyboard keyb_vorbel = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, vorbel_keys, keyb_empty);
        /// <summary>
        /// Starts at y 270 with height 280 (270 + 280 = 550), while vorbeletc_keys only reaches
        /// 275, so the bottom 5 px of this keypad hold no key.
        /// </summary>
        public static ClassKeyboard keyb_vorbeletc = new ClassKeyboard(Globals.theApp, 0, 270, 800, 280, vorbeletc_keys, keyb_empty);
        /// <summary>
        /// Short form with the same rectangle as keyb_vorbel.
        /// </summary>
        public static ClassKeyboard keyb_brennvorbel = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, brennvorbel_keys, keyb_empty);
        /// <summary>
        /// A 52 px strip at y 30 to 82. Unlike most keypads, it passes keyb_ziffern last, which
        /// therefore has to be declared above this line.
        /// </summary>
        public static ClassKeyboard keyb_nhholz = new ClassKeyboard(Globals.theApp, 0, 30, 800, 52, nhholz_keys, keyb_ziffern);
        /// <summary>
        /// Same text arrays, target "tbVorbel" and counts 4 and 1 as keyb_holz. The four indexed
        /// keys of brennholz_keys match the count of 4.
        /// </summary>
        public static ClassKeyboard keyb_brennholz = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, brennholz_keys, Globals.text_vorbel, Globals.long_vorbel, "tbVorbel", 4, 1, keyb_empty);
        /// <summary>
        /// Same texts, target and counts as keyb_ermittlungsart_pm, but with the titled amass_keys
        /// layout instead of ermittlungsart_keys.
        /// </summary>
        public static ClassKeyboard keyb_amass = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, amass_keys, Globals.text_ermittlungsart, Globals.long_ermittlungsart, "tbErmittlungsart_PM", 4, 3, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed keys 0 to 3 in holz_keys at x 80 to 345. Target "tbVorbel".
        /// </summary>
        public static ClassKeyboard keyb_holz = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holz_keys, Globals.text_vorbel, Globals.long_vorbel, "tbVorbel", 4, 1, keyb_empty);
        /// <summary>
        /// Short form: holzetc_keys has no indexed keys.
        /// </summary>
        public static ClassKeyboard keyb_holzetc = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holzetc_keys, keyb_empty);
        /// <summary>
        /// Passes Globals.text_holzart_keyb for both text arrays and count 24, which equals indexes
        /// 0 to 23 of holzart_keys. The second count is 2. This is the same array setha_keys reads
        /// for its sixteen fixed labels.
        /// </summary>
        public static ClassKeyboard keyb_holzart = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holzart_keys, Globals.text_holzart_keyb, Globals.text_holzart_keyb, "tbHolzart", 24, 2, keyb_empty);
        /// <summary>
        /// Uses guete_keys with Globals.text_sorte for both text arrays and count 9. The title text
        /// stored in the shared array is "Qualitätsklassen" for keyb_sorte, keyb_guete and
        /// keyb_farbe alike.
        /// </summary>
        public static ClassKeyboard keyb_sorte = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, guete_keys, Globals.text_sorte, Globals.text_sorte, "tbSorte", 9, 1, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed keys of vs_keys. The second count is 5. keyb_stich_vs passes
        /// the same arguments with its own copy of the keys.
        /// </summary>
        public static ClassKeyboard keyb_vs = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, vs_keys, Globals.text_vs_keyb, Globals.long_vs_keyb, "tbVerwendungssorte", 4, 5, keyb_empty);
        /// <summary>
        /// Shares holzart_keys with keyb_holzart, so its title key text in that array is also
        /// "Holzarten". It uses Globals.text_stkl_keyb for both arrays, and counts 24 and 1.
        /// </summary>
        public static ClassKeyboard keyb_stkl = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holzart_keys, Globals.text_stkl_keyb, Globals.text_stkl_keyb, "tbStaerkeklasse", 24, 1, keyb_empty);
        /// <summary>
        /// Uses guete_keys with Globals.text_guete_keyb for both text arrays, count 9, and 1.
        /// </summary>
        public static ClassKeyboard keyb_guete = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, guete_keys, Globals.text_guete_keyb, Globals.text_guete_keyb, "tbGuete", 9, 1, keyb_empty);
        /// <summary>
        /// Uses guete_keys with separate short and long arrays, Globals.text_farbe and
        /// Globals.long_farbe, count 9, and 1.
        /// </summary>
        public static ClassKeyboard keyb_farbe = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, guete_keys, Globals.text_farbe, Globals.long_farbe, "tbFarbe", 9, 1, keyb_empty);
        /// <summary>
        /// Uses holzschaden_keys with target "tbHolzschaden_Code1" and counts 4 and 4.
        /// </summary>
        public static ClassKeyboard keyb_holzschaden1 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holzschaden_keys, Globals.text_holzschaden, Globals.long_holzschaden, "tbHolzschaden_Code1", 4, 4, keyb_empty);
        /// <summary>
        /// Same keys, texts and counts as keyb_holzschaden1, with target "tbHolzschaden_Code2".
        /// </summary>
        public static ClassKeyboard keyb_holzschaden2 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, holzschaden_keys, Globals.text_holzschaden, Globals.long_holzschaden, "tbHolzschaden_Code2", 4, 4, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed rows of bhd_keys. Target "tbBHD_Gruppe".
        /// </summary>
        public static ClassKeyboard keyb_bhd = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, bhd_keys, Globals.text_bhd, Globals.long_bhd, "tbBHD_Gruppe", 4, 1, keyb_empty);
        /// <summary>
        /// Count 2 equals the two indexed rows of bef_keys. Target "tbMBT_Befahrbarkeit".
        /// </summary>
        public static ClassKeyboard keyb_bef = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, bef_keys, Globals.text_bef, Globals.long_bef, "tbMBT_Befahrbarkeit", 2, 1, keyb_empty);
        /// <summary>
        /// Count 50 equals the 10 x 5 grid of lah_l_keys. Here the short array is
        /// Globals.lah_l_text and the long one is Globals.lah_l.
        /// </summary>
        public static ClassKeyboard keyb_lah_l = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, lah_l_keys, Globals.lah_l_text, Globals.lah_l, "tbLaengenaushaltung", 50, 1, keyb_empty);
        /// <summary>
        /// Same target "tbLaengenaushaltung" as keyb_lah_l, but four list rows with Globals.text_la
        /// and Globals.long_la.
        /// </summary>
        public static ClassKeyboard keyb_lah_il = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, lah_il_keys, Globals.text_la, Globals.long_la, "tbLaengenaushaltung", 4, 1, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed rows of wer_keys. Target "tbWer".
        /// </summary>
        public static ClassKeyboard keyb_wer = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, wer_keys, Globals.text_wer, Globals.long_wer, "tbWer", 4, 1, keyb_empty);
        /// <summary>
        /// Count 4 equals the indexed rows of wie_keys. Target "tbWie".
        /// </summary>
        public static ClassKeyboard keyb_wie = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, wie_keys, Globals.text_wie, Globals.long_wie, "tbWie", 4, 1, keyb_empty);
        /// <summary>
        /// Count 3 equals the three indexed rows of rk_keys. Target "tbRindenkennzeichen".
        /// </summary>
        public static ClassKeyboard keyb_rk = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, rk_keys, Globals.text_rk, Globals.long_rk, "tbRindenkennzeichen", 3, 1, keyb_empty);
        /// <summary>
        /// Short form: stich_keys carries its own labels and numeric pad.
        /// </summary>
        public static ClassKeyboard keyb_stich = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_keys, keyb_empty);
        /// <summary>
        /// Same texts, target "tbVorbel" and counts as keyb_holz. The four indexed keys of
        /// stich2_keys match the count of 4.
        /// </summary>
        public static ClassKeyboard keyb_stich2 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich2_keys, Globals.text_vorbel, Globals.long_vorbel, "tbVorbel", 4, 1, keyb_empty);
        /// <summary>
        /// Short form: stivorbel_keys carries its own labels and numeric pad.
        /// </summary>
        public static ClassKeyboard keyb_stivorbel = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stivorbel_keys, keyb_empty);
        /// <summary>
        /// Same target "tbHolzart", texts and counts as keyb_holzart, but with the separate
        /// stich_ha_keys array, so the two keypads can be changed independently.
        /// </summary>
        public static ClassKeyboard keyb_stich_ha = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_ha_keys, Globals.text_holzart_keyb, Globals.text_holzart_keyb, "tbHolzart", 24, 2, keyb_empty);
        /// <summary>
        /// Target "tbHolzart1".
        /// </summary>
        public static ClassKeyboard keyb_stich_ha1 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_ha_keys, Globals.text_holzart_keyb, Globals.text_holzart_keyb, "tbHolzart1", 24, 2, keyb_empty);
        /// <summary>
        /// Target "tbHolzart2".
        /// </summary>
        public static ClassKeyboard keyb_stich_ha2 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_ha_keys, Globals.text_holzart_keyb, Globals.text_holzart_keyb, "tbHolzart2", 24, 2, keyb_empty);
        /// <summary>
        /// Target "tbHolzart3".
        /// </summary>
        public static ClassKeyboard keyb_stich_ha3 = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_ha_keys, Globals.text_holzart_keyb, Globals.text_holzart_keyb, "tbHolzart3", 24, 2, keyb_empty);

        /// <summary>
        /// Short form: the three sort keys in stich_so_keys share the name "tbSorte" and are told
        /// apart only by their own text.
        /// </summary>
        public static ClassKeyboard keyb_stich_so = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_so_keys, keyb_empty);
        /// <summary>
        /// Count 3 equals the three indexed columns of stich_abstand_keys. Target "tbAbstand".
        /// </summary>
        public static ClassKeyboard keyb_stich_abstand = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_abstand_keys, Globals.text_abstand, Globals.long_abstand, "tbAbstand", 3, 1, keyb_empty);
        /// <summary>
        /// Same text arrays, target "tbVerwendungssorte" and counts 4 and 5 as keyb_vs, with
        /// stich_vs_keys instead of vs_keys.
        /// </summary>
        public static ClassKeyboard keyb_stich_vs = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_vs_keys, Globals.text_vs_keyb, Globals.long_vs_keyb, "tbVerwendungssorte", 4, 5, keyb_empty);
        /// <summary>
        /// Count 2 equals the two indexed rows of stich_va_keys. Target "tbVermessungsart".
        /// </summary>
        public static ClassKeyboard keyb_stich_va = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_va_keys, Globals.text_va, Globals.long_va, "tbVermessungsart", 2, 1, keyb_empty);
        /// <summary>
        /// Count 2 equals the two indexed rows of stich_lo_keys. Target "tbEntlohnungsart".
        /// </summary>
        public static ClassKeyboard keyb_stich_lo = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stich_lo_keys, Globals.text_lo, Globals.long_lo, "tbEntlohnungsart", 2, 1, keyb_empty);
        /// <summary>
        /// Short form: the five "btSti" rows of stieingabe_keys pass 262176 and no bitmap.
        /// </summary>
        public static ClassKeyboard keyb_stieingabe = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stieingabe_keys, keyb_empty);
        /// <summary>
        /// Short form: stiergebnis_keys is mostly unnamed cells with empty text.
        /// </summary>
        public static ClassKeyboard keyb_stiergebnis = new ClassKeyboard(Globals.theApp, 0, 275, 800, 275, stiergebnis_keys, keyb_empty);
        /// <summary>
        /// Full 800 x 600 screens that also cover the bottom bar's area.
        /// </summary>
        public static ClassKeyboard keyb_vorschau = new ClassKeyboard(Globals.theApp, 0, 0, 800, 600, vorschau_keys, keyb_empty);
        /// <summary>
        /// Full 800 x 600. The six keys of ausdruck_keys end at 531.
        /// </summary>
        public static ClassKeyboard keyb_ausdruck = new ClassKeyboard(Globals.theApp, 0, 0, 800, 600, ausdruck_keys, keyb_empty);
        /// <summary>
        /// Full 800 x 600, though selekt_keys places keys only from y 348 down to 531.
        /// </summary>
        public static ClassKeyboard keyb_selekt = new ClassKeyboard(Globals.theApp, 0, 0, 800, 600, selekt_keys, keyb_empty);
        /// <summary>
        /// A 55 px strip at y 480 to 535, which falls inside the 275 to 550 band of keyb_ziffern.
        /// It passes keyb_ziffern last, and its keys end at x 395, left of the numeric pad's x 500.
        /// </summary>
        public static ClassKeyboard keyb_suche = new ClassKeyboard(Globals.theApp, 0, 480, 800, 55, suche_keys, keyb_ziffern);
    }

}
