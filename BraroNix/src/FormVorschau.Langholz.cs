/*
 * Builds a preview of long-wood rows of the current file in listBox2 as a control-break report.
 * The click handler can narrow the query with filters from the combo boxes, reads the rows sorted
 * by wood type, debarking state, assortment, grade and strength class, and walks them once with
 * the dsHolz cursor. Counters and volume sums for several nested group levels are printed and
 * reset whenever a sort key changes, and the groups still open after the loop are flushed together
 * with a grand total. Finally the Langholz button is highlighted and only listBox2 is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace BraroNix
{
	public partial class FormVorschau : Sense.FormKeyb
	{
		#region Langholz

		private void btLangholz_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			listBox2.Items.Clear();
			// The header's column positions line up with the fixed widths used in the
			// String.Format calls below.
			listBox2.Items.Add("*Stück  HA So Qu  Stkl      Menge      MZ    %");

			string sWhere = "";
			
			// Filters apply only when bAllgemein is false, and a combo box is skipped while it
			// shows its dash placeholder. Text values are quoted with single quotes doubled. Lot
			// and Rotte numbers are added only when they parse as integers, so non-numeric text
			// drops that filter.
			if ( !bAllgemein )
			{
				long lLos;
				long lRo;
				if (this.cbHA.Text != "---") sWhere += " AND Holzart = '" + cbHA.Text.ToString().Replace("'", "''") + "'";
				if (this.cbSo.Text != "--" ) sWhere += " AND Sorte = '" + cbSo.Text.ToString().Replace("'", "''") + "'";
				if (this.cbGu.Text != "---") sWhere += " AND Guete = '" + cbGu.Text.ToString().Replace("'", "''") + "'";
				if (this.cbStkl.Text != "----" ) sWhere += " AND Staerkeklasse = '" + cbStkl.Text.ToString().Replace("'", "''") + "'";
				if (this.cbLos.Text != "---" && long.TryParse(cbLos.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lLos)) sWhere += " AND Losnummer_Holz = " + lLos.ToString(CultureInfo.InvariantCulture);
				if (this.cbRo.Text != "---" && long.TryParse(cbRo.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lRo)) sWhere += " AND Rottennummer = " + lRo.ToString(CultureInfo.InvariantCulture);
			}

			// The ORDER BY must match the break checks below: Holzart outermost, then
			// Entrindungszustand, Sorte, Guete and Staerkeklasse. With any other order, equal keys
			// would not be adjacent and groups would split. sWhere already starts with " AND", so
			// it is appended as is.
			Globals.theApp.dsHolz.ExecSql("SELECT * FROM " + Globals.theApp.dsHolz.TableName
			+ " WHERE ID_FILE = " + Globals.ID_File.ToString ()
			+ " AND (Sorte = 'L ' OR Sorte = 'H ' OR Sorte = 'IL' OR Sorte = 'SW') " + sWhere + " ORDER BY Holzart, Entrindungszustand, Sorte, Guete, Staerkeklasse");
			
			// The n_ values are row counts. The mf_ values are volumes in hundredths of fm, shown
			// divided by 100. The mmz_ values are sums of volume times Messzahl, used for weighted
			// means. Suffixes mark the level: GO finest group, GU grade, SP assortment, HO wood
			// type, ST grand total.
			long? n_HA = 0;
			long? n_GO = 0;
			long? n_HO = 0;
			long? n_GU = 0;
			long? n_ST = 0;
			long? n_SP = 0;
			long? mf_HA = 0;
			long? mf_GO = 0;
			long? mf_HO = 0;
			long? mf_GU = 0;
			long? mf_ST = 0;
			long? mf_SP = 0;
			long? mmz_HA = 0;
			long? mmz_SP = 0;
			long? mmz_HO = 0;
			long? mmz_GU = 0;
			long? mmz_ST = 0;
			long? mM = 0;

			// These hold the previous row's keys. They stay null if no row was read.
			string sEinr1 = null;
			string sStkl1 = null;
			string sGu1 = null;
			string sSo1 = null;
			string sHA1 = null;
			
			// The first row seeds every level with count 1 and its volume, whatever its
			// Klammer_Kategorie.
			if (!Globals.theApp.dsHolz.Eof)
			{
				n_HA = 1; n_GO = 1; n_HO = 1; n_GU = 1; n_ST = 1; n_SP = 1;
				mf_HA = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; 
				mf_GO = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; 
				mf_HO = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_GU = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; 
				mf_ST = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; 
				mf_SP = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; 
				sEinr1 = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
				sStkl1 = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();
				sGu1 = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue();
				sSo1 = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
				sHA1 = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
				mM = Messzahl(); 
			}
			Globals.theApp.dsHolz.MoveNext();
			while (!Globals.theApp.dsHolz.Eof)
			{
				// A change in any of the five keys closes the finest group. Its volume times its
				// Messzahl is folded into the weighted sums of every coarser level. This check
				// must run before the coarser ones, because they print from those sums. Example:
				// finest groups of 200 at Messzahl 10 and 300 at 20 give 8000 / 500 = 16.00 on the
				// enclosing line.
				if (  sEinr1 != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() ||
					  sStkl1 != Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue() ||
					  sGu1 != Globals.theApp.dsHolz.Load("Guete").GetFormatedValue() ||
					  sSo1 != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() ||
					  sHA1 != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() )
				{ 
					// For example, mf_GO 1234 prints "  12.34fm". The last column is the group
					// volume as a percentage of m_lLangFm.
					listBox2.Items.Add("." + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_GO)) + " " + sHA1 + " " + 
						sSo1  + " "  + sGu1 + " " + sStkl1 + " " + sEinr1 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_GO / 100)
								+ "fm " + String.Format (CultureInfo.InvariantCulture, "{0,6:0}", mM ) + " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_GO / m_lLangFm * 100));
					mmz_HA  += mf_GO * mM;
					mmz_HO += mf_GO * mM;
					mmz_GU  +=  mf_GO * mM;
					mmz_SP += mf_GO * mM;
					mmz_ST += mf_GO * mM;
					
					n_GO = 0; mf_GO = 0; mM = 0; // Vorstellung, dass die mit dem nächsten SET wieder 
				}											// etwas rein kommt, macht erst Sinn!!!
				
				// Each check ORs its own key with all coarser keys. A change of Holzart therefore
				// closes every inner group too, and the lines come out from fine to coarse.
				if (  sEinr1 != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() ||
					  sGu1 != Globals.theApp.dsHolz.Load("Guete").GetFormatedValue() ||
					  sSo1 != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() ||
					  sHA1 != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() )
				{ 
					// Grade subtotals are printed only for assortments L and IL, but the grade
					// counters are reset for every assortment.
					if ( sSo1 == "L " || sSo1== "IL" ) 
					{	
						// The mean column is a float division, so a group whose total volume is
						// zero prints NaN or infinity instead of throwing.
						listBox2.Items.Add( "▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_GU)) + 
							" " + sHA1 + " " + sSo1  + " "  + sGu1 + "      " + sEinr1 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_GU / 100)
						+ "fm " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_GU / mf_GU)
						+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_GU / m_lLangFm * 100)); 
					}
					n_GU = 0; mf_GU = 0; mmz_GU = 0;
				}
				
				if (  sEinr1 != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() ||
					  sSo1 != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() ||
					  sHA1 != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() )
				{ 

					listBox2.Items.Add("▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_SP)) + " " + sHA1 + 
						" " + sSo1  + "          " + sEinr1 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_SP / 100) + "fm "
						+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_SP / mf_SP)
						+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_SP / m_lLangFm * 100) ) ; 
				
					n_SP = 0; mf_SP = 0; mmz_SP = 0;
				}

				if (  sEinr1 != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() ||
					  sHA1 != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() )
				{ 
					n_HA  = 0; 
					mf_HA = 0; 
					mmz_HA = 0;
				}
			
				// The wood-type line leaves out assortment and grade and pads with spaces so the
				// numeric columns stay aligned.
				if (  sHA1 != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() ) 
				{ 
					listBox2.Items.Add("▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_HO)) + " " + sHA1 + 
									"               " + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_HO / 100) + "fm "
								+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_HO / mf_HO)
								+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_HO / m_lLangFm * 100) ); 
					
					n_HO = 0; mf_HO = 0; mmz_HO = 0;
				}
				
				// Rows whose Klammer_Kategorie is "f" do not add to the counts, but their volume
				// is still added below.
				if ( Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() != "f" )
				{ 
					n_HA ++; 
					n_GO ++; 
					n_HO ++; 
					n_GU ++;
					n_SP ++;
					n_ST ++;
				}

				mf_HA = mf_HA + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_GO = mf_GO + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_HO = mf_HO + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_GU = mf_GU + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_SP = mf_SP + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
				mf_ST = mf_ST + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;

				// The current keys are stored for the next row's comparison. Messzahl() is called
				// while the cursor still stands on this row.
				sEinr1 = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
				sStkl1 = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();
				sGu1 = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue();
				sSo1 = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
				sHA1 = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
				mM = Messzahl();

				Globals.theApp.dsHolz.MoveNext();
			}
			
			// n_ST is never reset and only becomes positive once a first row was read. An empty
			// result therefore leaves just the header line.
			if ( n_ST > 0)
			{
				listBox2.Items.Add ("." + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_GO)) + " " + sHA1 + " " + 
					sSo1  + " "  + sGu1 + " " + sStkl1 + " " + sEinr1 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_GO / 100)
					 + "fm " + String.Format (CultureInfo.InvariantCulture, "{0,6:0}", mM ) + " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_GO / m_lLangFm * 100));

				// As in the loop, the last finest group is folded into the coarser weighted sums
				// before their totals are printed.
				mmz_HA  += mf_GO * mM;
				mmz_HO += mf_GO * mM;
				mmz_GU  +=  mf_GO * mM;
				mmz_SP += mf_GO * mM;
				mmz_ST += mf_GO * mM;

				// The final grade line follows the same L/IL rule as inside the loop.
				if ( sSo1 == "L " || sSo1== "IL" ) 
				{	
					listBox2.Items.Add( "▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_GU ) ) + " " + sHA1 + " " + sSo1  + " "  + sGu1 + "      " + sEinr1 
						+ String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_GU / 100) + "fm " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mmz_GU / mf_GU)
						+ " "+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_GU / m_lLangFm * 100));
				} 

				listBox2.Items.Add("▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_SP)) + " " + sHA1 + " " + sSo1  + 
					"          " + sEinr1 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_SP / 100) + "fm " 
					+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_SP / mf_SP)
					+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)  mf_SP / m_lLangFm * 100) );

				listBox2.Items.Add("▒" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_HO)) + " " + sHA1 + "               " 
					 + String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_HO / 100) + "fm "
					+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_HO / mf_HO)
					+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_HO / m_lLangFm * 100));
									
				// This grand total covers every row read. Its mean is weighted by volume across
				// all groups.
				listBox2.Items.Add("░" + (String.Format(CultureInfo.InvariantCulture, "{0,5:0}",n_ST)) + "                   " +
					String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (float) mf_ST / 100) + "fm " 
					+ String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}",  (float) mmz_ST / mf_ST)
					+ " " + String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float) mf_ST / m_lLangFm * 100) ); 
			}

			Cursor.Current = Cursors.Default;

			// The Langholz button turns white and the others grey, and only listBox2 stays visible
			// and takes focus.
			btGesamt.BackColor = Color.LightGray;
			btLangholz.BackColor = Color.White;
			btSchichtholz.BackColor = Color.LightGray;
			btStangen.BackColor = Color.LightGray;
			btSonstige.BackColor = Color.LightGray;
			listBox1.Visible = false; 
			listBox2.Visible = true; 
			listBox3.Visible = false; 
			listBox4.Visible = false; 
			listBox5.Visible = false; 
			listBox2.Focus();
		}
		#endregion
	}
}
