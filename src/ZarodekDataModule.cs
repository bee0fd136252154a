/*
 * Holds the embryo section's values in the base module's keyed store, copies them between that
 * store and a Zarodek control, and turns them into report text. Initialize sets defaults and
 * restores the CRL checkbox-panel flags saved under "S10_crl". GetData reads the control and saves
 * those flags back. SetData pushes the stored values into the control. FillRender writes the text
 * block, using the flags to choose which FunHelp CRL results are shown.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Printing;

namespace Lormebex.Ciaza.Ciaza10
{
	public class ZarodekDataModule : AbstractDataModule
	{
		//crl
		public static readonly string CRL_KEY = "crl";
		public static readonly string CRL_WARTOSC_KEY = "crl_wart";
		public static string GA_CRL_CHECK = "gacrl_c";

		//statystyczny termin porodu
		public static readonly string BADANIE2_TERMIN = "bad2_termin";
		public static readonly string BADANIE2_CHECK = "bad2_c";

		//ASP
		public static readonly string ASP_KEY = "asp";
		public static readonly string ASP_WARTOSC_KEY = "asp_war";

		//srednica PZ
		public static readonly string SREDNICA_KEY = "sred";
		public static readonly string YS_OBECNY_RADIO = "ysoc";
		
		public ZarodekDataModule()
		{
			name = "Zarodek10";
		}

		
		public override void Initialize()
		{
			base.Initialize();
			this[BADANIE2_CHECK] = false;
			this[BADANIE2_TERMIN] = "";
			this[ASP_KEY] = 1;
			this[ASP_WARTOSC_KEY] = 0;
			this[SREDNICA_KEY] = 0.0;
			this[CRL_KEY] = 1;
			this[CRL_WARTOSC_KEY] = 0.0;
			this[YS_OBECNY_RADIO] = 1;
			// This loads from the same key that GetData saves to, so a new module starts with the
			// last saved CRL panel selection.
			this[GA_CRL_CHECK] = FunHelp.loadCheckPaneltoDB("S10_crl");
		}
		
		
		public override void GetData(Control control)
		{
			// Any other control type is ignored, which leaves the stored values unchanged.
			if(!(control is Zarodek))
				return;

			Zarodek Zarodek = control as Zarodek;

			this[CRL_KEY] = GetRadioData(Zarodek);
			this[CRL_WARTOSC_KEY] = Zarodek.CRL.DoubleValue;
			this[GA_CRL_CHECK] = GetCheckBoxPanelData(Zarodek.CRLPanel);
			FunHelp.saveCheckPaneltoDB("S10_crl", GetInt(GA_CRL_CHECK));
			
			this[BADANIE2_CHECK] = Zarodek.checkBoxCRL.Checked;
			this[BADANIE2_TERMIN] = Zarodek.TerminCRL.Text;
			
			this[ASP_KEY] = GetRadioData(Zarodek.ASPGroup);
			this[ASP_WARTOSC_KEY] = Zarodek.ASP.IntValue;

			this[SREDNICA_KEY] = Zarodek.SrednicaZoltkowego.DoubleValue;
			this[YS_OBECNY_RADIO] = GetRadioData(Zarodek.groupBoxYSObecny);
		}

		public override void SetData(Control control)
		{
			if(!(control is Zarodek))
				return;
			
			Zarodek Zarodek = control as Zarodek;

			SetRadioData(CRL_KEY, Zarodek);
			Zarodek.CRL.Text = GetDouble(CRL_WARTOSC_KEY).ToString(CultureInfo.InvariantCulture);
			SetCheckBoxDataPanel(GA_CRL_CHECK, Zarodek.CRLPanel);
			Zarodek.checkBoxCRL.Checked = GetBool(BADANIE2_CHECK);
			Zarodek.TerminCRL.Text = GetString(BADANIE2_TERMIN);

			SetRadioData(ASP_KEY, Zarodek.ASPGroup);
			Zarodek.ASP.Text = GetInt(ASP_WARTOSC_KEY).ToString();

			Zarodek.SrednicaZoltkowego.Text = GetDouble(SREDNICA_KEY).ToString(INV);
			SetRadioData(YS_OBECNY_RADIO, Zarodek.groupBoxYSObecny);
		}
		
		
		public override Render FillRender(Render render)
		{
			// A radio value of 1 means an embryo echo is present; any other value reduces the
			// whole section to one short sentence.
			if(GetInt(CRL_KEY) == 1)
			{
				render.Write("Echo zarodka: ");
				render.Write("CRL = ");
				render.Write( GetDouble(CRL_WARTOSC_KEY).ToString(CultureInfo.InvariantCulture) +"\u00A0mm");
				
				string processed_ga_crl = "";
				int crl_flags = GetInt(GA_CRL_CHECK);
				Hashtable input_arguments_bio = new Hashtable();
				// Zero flags skip the computation, so the table argument stays empty.
				if(crl_flags != 0)
				{
					render.Write(", ");
					ArrayList wyniki = FunHelp.ObliczCRL_NEW2014(GetDouble(CRL_WARTOSC_KEY));
					// Each result index i maps to bit i of the flags, and the loop walks from the
					// last result down; for example, flags 5 (binary 101) with three results
					// selects index 2, then index 0.
					for(int i=wyniki.Count-1; i >= 0 ; i--)
					{
						if((crl_flags | Convert.ToInt32(Math.Pow(2,i))) == crl_flags) //if flag is on
						{
							string[] splitted = FunHelp.splitBiometry(wyniki[i].ToString());
							processed_ga_crl += FunHelp.appendWeeks(splitted[3])+", ";
							// Hashtable.Add throws if two selected results split to the same first
							// field.
							input_arguments_bio.Add(splitted[0], FunHelp.appendWeeks(splitted[1]));
						}
					}
					if(!processed_ga_crl.Equals(""))
						processed_ga_crl.Substring(0,processed_ga_crl.Length-2);
				}

				render.Write(FunHelp.zakresTabelBio2String(input_arguments_bio));

				render.Write(", Akcja serca (ASP): ");
				int id = GetInt(ASP_KEY);
				if(id == 1)
				{
					render.Write("obecna");
				}
				else
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("nieobecna");
					render.Font(Render.DefaultFont);
				}
				// The heart rate is printed only when the action is marked present and a value is
				// stored.
				if(id == 1 && !EmptyVal(ASP_WARTOSC_KEY))
					render.Write(" - "+GetInt(ASP_WARTOSC_KEY)+" u/min");
				render.Write(".");
				
				// The due-date line needs both the checkbox to be checked and a non-empty stored
				// date.
				if(GetBool(BADANIE2_CHECK) && !EmptyVal(BADANIE2_TERMIN))
				{
					render.NewLine();
					render.Write("Statystyczny termin porodu wg CRL: " + GetString(BADANIE2_TERMIN));
					render.NewLine();
				}
					
				
				// The absent branch writes no line break of its own; the final NewLine ends the
				// section in both cases.
				if(GetInt(YS_OBECNY_RADIO) == 1)
                {
					render.Write("Pęcherzyk żółtkowy obecny");
					if(!EmptyVal(SREDNICA_KEY))
					{
						render.Write(", średnica: ");
						render.Write(GetDouble(SREDNICA_KEY).ToString(INV)+"\u00A0mm ");
					}
					render.Write(".");
					render.NewLine();
				}
                else
                    render.Write("Pęcherzyk żółtkowy nieobecny.");
			}
			else
			{
				render.Write("brak echa zarodka.");
			}

			render.NewLine();
			return render;
		}
		
	}
}
