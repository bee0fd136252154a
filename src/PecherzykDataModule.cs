/*
 * Keeps one gestational-sac record as named values in the keyed store inherited from
 * AbstractDataModule. Initialize fills in defaults, GetData copies values from a Page3 form into
 * the store, SetData writes them back into that form, and FillRender turns them into report text.
 * The check-panel mask is also kept through FunHelp under the same setting name: GetData saves it
 * and Initialize reloads it. Embryo records live in a child DataList of ZarodekDataModule;
 * GetChildData, SetChildData and each child's own FillRender handle them. GetData and SetData do
 * nothing for controls other than Page3.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Printing;


namespace Lormebex.Ciaza.Ciaza10 {
    public class PecherzykDataModule : AbstractDataModule {
        /// <summary>
        /// Each constant names one slot in the keyed store, so Initialize, GetData, SetData and
        /// FillRender must use the same constant for the same value.
        /// </summary>
        public static readonly string POLOZENIE_KEY = "pol";
        public static readonly string POLOZENIE_KOMENTARZ_KEY = "pol_kom";
        public static readonly string KSZTALT_KEY = "kszt";
        public static readonly string KSZTALT_KOMENTARZ_KEY = "kszt_kom";
        public static readonly string BPD_KEY = "bpd";
        /// <summary>
        /// Holds a bit mask of checked panel items; in FillRender, bit i selects entry i of the
        /// range list computed from the sac diameter.
        /// </summary>
        public static String GA_GS_CHECK = "gags_c";
        public static readonly string ZARYS_KEY = "zarys";
        public static readonly string ZARYS_KOMENTARZ_KEY = "zarys_kom";
        public static readonly string KOMENTARZ_KEY = "koment";
        public static readonly string ZARODKI_KEY = "Zarodek10:zarodki";
        public static readonly string ZARYS_OBECNY_KEY = "zarys_ob";
        public static readonly string POLOZENIE2_KEY = "polo2";
        public static readonly string POLOZENIE2_KOMENTARZ_KEY = "polo_kom2";
        public static readonly string POLOZENIE2_AFEKT_KEY = "pol_afekt2";
        public static readonly string GS1_KEY = "gs_1";
        public static readonly string GS2_KEY = "gs_2";
        public static readonly string GS3_KEY = "gs_3";
        public PecherzykDataModule() {
            this.name = "Pecherzyk10";
        }
        public override void Initialize() {
            base.Initialize();
            // The mask starts from the value that GetData last saved under this setting name, not
            // from a fixed default.
            this[GA_GS_CHECK] = Printing.FunHelp.loadCheckPaneltoDB("S10_gs");
            this[POLOZENIE_KEY] = 1;
            this[POLOZENIE_KOMENTARZ_KEY] = "";
            this[KSZTALT_KEY] = 1;
            this[KSZTALT_KOMENTARZ_KEY] = "";
            this[BPD_KEY] = 0.0;
            this[ZARYS_KEY] = 1;
            this[ZARYS_KOMENTARZ_KEY] = "";
            this[KOMENTARZ_KEY] = "";
            // Child list of embryo modules, with this module passed as its owner.
            this[ZARODKI_KEY] = new DataList(typeof(ZarodekDataModule), 1, this);
            this[ZARYS_OBECNY_KEY] = false;
            this[GS1_KEY] = 0.0;
            this[GS2_KEY] = 0.0;
            this[GS3_KEY] = 0.0;
            this[POLOZENIE2_KEY] = 1;
            this[POLOZENIE2_KOMENTARZ_KEY] = "";
            this[POLOZENIE2_AFEKT_KEY] = "";
        }
        public override void GetData(Control control) {
            // Any other control type is ignored and the stored values stay as they are.
            if (control is Page3) {
                Page3 p = (Page3)control;
                this[POLOZENIE_KEY] = GetRadioData(p.PolozenieGroup);
                this[POLOZENIE_KOMENTARZ_KEY] = p.KomentarzPolozenie.Text;
                this[KSZTALT_KEY] = GetRadioData(p.KsztaltGroup);
                this[KSZTALT_KOMENTARZ_KEY] = p.KomentarzKsztalt.Text;
                this[BPD_KEY] = p.SrednicaPecherzyka.DoubleValue;
                this[GA_GS_CHECK] = GetCheckBoxPanelData(p.GSPanel);
                // The mask is saved on every read from the form, so the next Initialize starts
                // from this selection.
                Printing.FunHelp.saveCheckPaneltoDB("S10_gs", GetInt(GA_GS_CHECK));//Save panel check data to DB
                this[ZARYS_KEY] = GetRadioData(p.ZarysGroup);
                this[ZARYS_KOMENTARZ_KEY] = p.NieprawidlowyZarys.Text;
                this[KOMENTARZ_KEY] = p.Komentarz.Text;
                // Embryo data is handed to the child list together with the form's embryo editor
                // and its selector.
                GetChildData(ZARODKI_KEY, p.Zarodek, p.ZarodekSelector);
                this[ZARYS_OBECNY_KEY] = p.ZarysCheckBox.Checked;
                this[POLOZENIE2_KEY] = GetRadioData(p.polozenieGroup2);
                this[POLOZENIE2_KOMENTARZ_KEY] = p.komPolozenie2.Text;
                this[POLOZENIE2_AFEKT_KEY] = p.SrednicaAfektu.Text;
                this[GS1_KEY] = p.GS_1.DoubleValue;
                this[GS2_KEY] = p.GS_2.DoubleValue;
                this[GS3_KEY] = p.GS_3.DoubleValue;
            }
        }
        public override void SetData(Control control) {
            if (control is Page3) {
                Page3 p = (Page3)control;
                SetRadioData(POLOZENIE_KEY, p.PolozenieGroup);
                p.KomentarzPolozenie.Text = GetString(POLOZENIE_KOMENTARZ_KEY);
                SetRadioData(KSZTALT_KEY, p.KsztaltGroup);
                p.KomentarzKsztalt.Text = GetString(KSZTALT_KOMENTARZ_KEY);
                // InvariantCulture always writes a dot as the decimal separator, so 12.5 shows as
                // "12.5" in every locale.
                p.SrednicaPecherzyka.Text = GetDouble(BPD_KEY).ToString(System.Globalization.CultureInfo.InvariantCulture);
                SetCheckBoxDataPanel(GA_GS_CHECK, p.GSPanel);
                SetRadioData(ZARYS_KEY, p.ZarysGroup);
                p.NieprawidlowyZarys.Text = GetString(ZARYS_KOMENTARZ_KEY);
                p.Komentarz.Text = GetString(KOMENTARZ_KEY);
                SetChildData(ZARODKI_KEY, p.Zarodek, p.ZarodekSelector);
                p.ZarysCheckBox.Checked = GetBool(ZARYS_OBECNY_KEY);
                SetRadioData(POLOZENIE2_KEY, p.polozenieGroup2);
                p.komPolozenie2.Text = GetString(POLOZENIE2_KOMENTARZ_KEY);
                p.SrednicaAfektu.Text = GetString(POLOZENIE2_AFEKT_KEY);
                p.GS_1.Text = GetDouble(GS1_KEY).ToString(System.Globalization.CultureInfo.InvariantCulture);
                p.GS_2.Text = GetDouble(GS2_KEY).ToString(System.Globalization.CultureInfo.InvariantCulture);
                p.GS_3.Text = GetDouble(GS3_KEY).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Writes the report in order; if the first location value is not 1, only the location line
        /// and the general comment are written.
        /// </summary>
        public override Render FillRender(Render render) {
            render.Write("Pęcherzyk ciążowy: ");
            int pol = GetInt(POLOZENIE_KEY);
            bool polozenie = pol == 1;
            render.Write(Strings.GetString(pol, Strings.Ciaza10.POLOZENIE));
            String polKom = GetString(POLOZENIE_KOMENTARZ_KEY);
            if (!Empty(polKom)) render.Write(". " + polKom);
            render.NewLine();
            if (polozenie) {
                render.Write("Kształt pęcherzyka: ");
                int ksztalt = GetInt(KSZTALT_KEY);
                render.Write(Strings.GetString(ksztalt, Strings.Ciaza10.KSZTALT));
                String kom = GetString(KSZTALT_KOMENTARZ_KEY);
                if (!Empty(kom)) render.Write(". " + kom);
                render.NewLine();

                int pol2 = GetInt(POLOZENIE2_KEY);
                // Values other than 1 and 2 write no location sentence, but the comment below is
                // still written.
                switch (pol2) {
                    case 1: render.Write("Położenie prawidłowe."); break;
                    case 2:
                        // Underlines the suspicion sentence; the font is set back to the default
                        // after the switch, so the text that follows is not underlined.
                        render.Font(Render.DefaultUnderlineFont);
                        render.Write("Podejrzenie o ciąże pozamaciczną");
                        string AfektSrednica = GetString(POLOZENIE2_AFEKT_KEY);
                        if (!Empty(AfektSrednica))
                            render.Write(", średnica afektu: " + AfektSrednica + " mm.");
                        else
                            render.Write(".");
                        break;
                }
                render.Font(Render.DefaultFont);
                String kom2 = GetString(POLOZENIE2_KOMENTARZ_KEY);
                if (!Empty(kom2)) render.Write(kom2);
                render.NewLine();

                // The non-breaking space keeps the number and "mm" on one line.
                string bpdStr = GetDouble(BPD_KEY).ToString(System.Globalization.CultureInfo.InvariantCulture) + "\u00A0mm";

                // Collects range entries for the table; the table is written even when the
                // diameter is 0, and then it is empty.
                Hashtable zakresTab = new Hashtable();

                // srednica pecherzyka i wiek ciazowy
                if (GetDouble(BPD_KEY) > 0) {
                    int check = GetInt(GA_GS_CHECK);
                    // tylko dla badan srednica pecherzyka
                    string srednicaStr = "Średnica pęcherzyka: " + bpdStr;
                    // When any bit is set, the diameter header is replaced by a gestational-age
                    // header.
                    if (check != 0) {
                        srednicaStr = "Wiek ciążowy na podstawie średnicy pęcherzyka (" + bpdStr + "): ";
                    }
                    render.Write(srednicaStr);

                    string appendS = "";

                    if (check != 0) {
                        ArrayList zakresy = FunHelp.ObliczGS_NEW2014(GetDouble(BPD_KEY));
                        // Walks the list from the highest index down with bit = 2^i. For example,
                        // check = 6 (binary 110) selects entries 2 and then 1, and skips entry 0.
                        // Bits at or above zakresy.Count are never tested.
                        for (int i = zakresy.Count - 1; i >= 0; i--) {
                            int bit = Convert.ToInt32(System.Math.Pow(2d, i));
                            if ((check & bit) == bit) {
                                string[] tableRes = FunHelp.splitBiometry(zakresy[i].ToString());
                                appendS += FunHelp.appendWeeks(tableRes[3]) + ", ";
                                // Hashtable.Add throws ArgumentException if two selected entries
                                // split to the same first field.
                                zakresTab.Add(tableRes[0], FunHelp.appendWeeks(tableRes[1]));
                            }
                        }
                    }
                }
                /// wlasciwe zakresy dla pecherzyka
                render.Write(FunHelp.zakresTabelBio2String(zakresTab));

                render.NewLine();

                // The wall section appears only when its checkbox was ticked; the comment is added
                // only for an abnormal wall.
                if (GetBool(ZARYS_OBECNY_KEY)) {
                    render.Write("Zarys ściany pęcherzyka: ");
                    if (GetInt(ZARYS_KEY) == 1) render.Write("prawidłowy");
                    else {
                        render.Write("nieprawidłowy");
                        if (!EmptyVal(ZARYS_KOMENTARZ_KEY)) render.Write(": " + GetString(ZARYS_KOMENTARZ_KEY));
                    }
                    render.NewLine();
                }

                DataList zarodki = GetDataList(ZARODKI_KEY);
                // The list is read at indexes 1 through Count; the embryos are numbered only when
                // there is more than one.
                for (int i = 1; i <= zarodki.Count; i++) {
                    render.Write("Zarodek");
                    if (zarodki.Count > 1)
                        render.Write(" " + i.ToString() + ".");
                    else
                        render.Write(": ");
                    // Indents the child's output, and the margin is reset after each embryo.
                    render.SetMargin();
                    // The child returns the render to keep using, so it is assigned back here.
                    render = zarodki[i].FillRender(render);
                    render.ResetMargin();
                }
            }
            // The general comment is written whatever the location value is.
            String komentarz = GetString(KOMENTARZ_KEY);
            if (!Empty(komentarz)) {
                render.Write(komentarz);
                render.NewLine();
            }
            return render;
        }
    }
}
