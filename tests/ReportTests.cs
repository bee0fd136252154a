/*
 * Drives Page3 through PecherzykDataModule and checks the report text. The tests copy form values
 * into records with GetData and write them back with SetData, and they keep embryo entries apart
 * through ChildSelector. They also check that table choices stored with saveCheckPaneltoDB carry
 * over to new records. Report output is compared word for word, so a change to its wording breaks
 * these tests.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Ciaza.Ciaza10;
using Lormebex.Printing;
using Xunit;
using static Lormebex.Ciaza.Ciaza10.PecherzykDataModule;
using static Lormebex.Ciaza.Ciaza10.ZarodekDataModule;

public class ReportTests {
    /// <summary>
    /// Report text joins numbers to units with a non-breaking space, so expected strings add units
    /// through these constants.
    /// </summary>
    const string MM = "\u00A0mm", TYG = "\u00A0tyg.";
    /// <summary>
    /// With a null page the record is only initialized and left unbound to any form.
    /// </summary>
    static PecherzykDataModule NewRecord(Page3 page) {
        PecherzykDataModule m = new PecherzykDataModule();
        m.Initialize();
        if (page != null) m.SetData(page);
        return m;
    }
    /// <summary>
    /// Finds a control by its Tag id; First throws when none matches, which fails the test.
    /// </summary>
    static RadioButton Radio(Control group, int id) {
        return group.Controls.OfType<RadioButton>().First(r => (int)r.Tag == id);
    }
    static CheckBox Box(Panel panel, int bit) {
        return panel.Controls.OfType<CheckBox>().First(b => (int)b.Tag == bit);
    }
    /// <summary>
    /// Index 0 is the entry count spinner and index 1 the shown entry spinner, in the order
    /// ChildSelector adds them.
    /// </summary>
    static NumericUpDown Selector(Page3 page, int i) {
        return page.ZarodekSelector.Controls.OfType<NumericUpDown>().ElementAt(i);
    }
    static string Report(AbstractDataModule m) {
        using (Bitmap b = new Bitmap(800, 1100)) {
            return m.FillRender(new Render(Graphics.FromImage(b), new Rectangle(50, 50, 700, 1000))).ToString();
        }
    }

    [Fact]
    public void NewRecordShowsDefaultsAndStoredTableChoices() {
        // Stored choices are read by the new record: 1 checks only the GS box with bit 0, and 2
        // checks only the Hadlock CRL box with bit 1.
        FunHelp.saveCheckPaneltoDB("S10_gs", 1);
        FunHelp.saveCheckPaneltoDB("S10_crl", 2);
        Page3 page = new Page3();
        NewRecord(page);
        Assert.True(Radio(page.PolozenieGroup, 1).Checked && Radio(page.Zarodek, 1).Checked && Radio(page.Zarodek.ASPGroup, 1).Checked);
        Assert.Equal("0", page.SrednicaPecherzyka.Text);
        Assert.True(Box(page.GSPanel, 0).Checked && Box(page.Zarodek.CRLPanel, 1).Checked);
        Assert.False(Box(page.Zarodek.CRLPanel, 0).Checked);
    }

    [Fact]
    public void SacFindingsComeBackThroughGetAndSetData() {
        Page3 page = new Page3();
        PecherzykDataModule m = NewRecord(page);
        Radio(page.KsztaltGroup, 2).Checked = true;
        page.KomentarzKsztalt.Text = "owalny";
        // Typed with a decimal comma, it is stored as 12.5 and shown as "12.5" after SetData.
        page.SrednicaPecherzyka.Text = "12,5";
        m.GetData(page);
        Assert.Equal(new object[] { 2, 12.5 }, new[] { m[KSZTALT_KEY], m[BPD_KEY] });
        Page3 again = new Page3();
        m.SetData(again);
        Assert.True(Radio(again.KsztaltGroup, 2).Checked);
        Assert.Equal("owalny 12.5", again.KomentarzKsztalt.Text + " " + again.SrednicaPecherzyka.Text);
    }

    [Fact]
    public void TwoEmbryosKeepTheirOwnValues() {
        Page3 page = new Page3();
        PecherzykDataModule m = NewRecord(page);
        // Count 2 first. Switching to entry 2 saves CRL 10 into entry 1, and switching back saves
        // 12 into entry 2.
        Selector(page, 0).Value = 2;
        Selector(page, 1).Value = 1;
        page.Zarodek.CRL.Text = "10";
        Selector(page, 1).Value = 2;
        page.Zarodek.CRL.Text = "12";
        Selector(page, 1).Value = 1;
        m.GetData(page);
        string report = Report(m);
        // With two entries each embryo is numbered, and with one the heading is just "Zarodek:".
        Assert.Contains("Zarodek 1.Echo zarodka: CRL = 10" + MM, report);
        Assert.Contains("Zarodek 2.Echo zarodka: CRL = 12" + MM, report);
        Selector(page, 1).Value = 2;
        // Entry 2 is shown when the count drops to 1, so it is not saved back and entry 1 with CRL
        // 10 remains.
        Selector(page, 0).Value = 1;
        m.GetData(page);
        Assert.Contains("\nZarodek: Echo zarodka: CRL = 10" + MM, Report(m));
    }

    [Fact]
    public void TableChoiceCarriesOverToTheNextRecord() {
        FunHelp.saveCheckPaneltoDB("S10_gs", 1);
        // Both CRL boxes checked are stored as bits 0|1 = 3, and the cleared GS box as 0.
        FunHelp.saveCheckPaneltoDB("S10_crl", 0);
        Page3 page = new Page3();
        PecherzykDataModule m = NewRecord(page);
        Box(page.GSPanel, 0).Checked = false;
        Box(page.Zarodek.CRLPanel, 0).Checked = Box(page.Zarodek.CRLPanel, 1).Checked = true;
        m.GetData(page);
        PecherzykDataModule next = NewRecord(null);
        Assert.Equal(0, next[GA_GS_CHECK]);
        Assert.Equal(3, next.GetDataList(ZARODKI_KEY)[1][GA_CRL_CHECK]);
    }

    [Fact]
    public void ReportOfASacSeenInTheUterus() {
        PecherzykDataModule m = NewRecord(null);
        m[POLOZENIE_KOMENTARZ_KEY] = "W dnie";
        // Mean sac diameter 20 mm gives 7.1 weeks by the MSD+30 table, as GestationalAgeTables
        // checks.
        m[BPD_KEY] = 20.0;
        m[GA_GS_CHECK] = 1;
        m[ZARYS_OBECNY_KEY] = true;
        m[ZARYS_KEY] = 2;
        m[ZARYS_KOMENTARZ_KEY] = "nierówny";
        m[KOMENTARZ_KEY] = "Kontrola";
        m.GetDataList(ZARODKI_KEY)[1][CRL_KEY] = 2;
        Assert.Equal("Pęcherzyk ciążowy: widoczny w jamie macicy. W dnie\nKształt pęcherzyka: prawidłowy\nPołożenie prawidłowe.\n"
            + "Wiek ciążowy na podstawie średnicy pęcherzyka (20" + MM + "): 7.1" + TYG + " (MSD+30)\n"
            + "Zarys ściany pęcherzyka: nieprawidłowy: nierówny\nZarodek: brak echa zarodka.\nKontrola\n", Report(m));
    }

    [Fact]
    public void ReportOfTheEmbryo() {
        ZarodekDataModule z = new ZarodekDataModule();
        z.Initialize();
        z[CRL_WARTOSC_KEY] = 10.0;
        // Value 3 selects both tables, listed Hadlock first, then Robinson.
        z[GA_CRL_CHECK] = 3;
        z[ASP_WARTOSC_KEY] = 150;
        z[BADANIE2_CHECK] = true;
        z[BADANIE2_TERMIN] = "2027-07-01";
        z[SREDNICA_KEY] = 4.0;
        Assert.Equal("Echo zarodka: CRL = 10" + MM + ", 7.1" + TYG + " (Hadlock), 7.0" + TYG + " (Robinson), Akcja serca (ASP): obecna - 150 u/min.\n"
            + "Statystyczny termin porodu wg CRL: 2027-07-01\nPęcherzyk żółtkowy obecny, średnica: 4" + MM + " .\n\n", Report(z));
    }

    [Fact]
    public void GestationalAgeTables() {
        // Each row joins the table name, decimal weeks, days and weeks+days with semicolons: 50
        // days is 7+1.
        Assert.Equal("MSD+30;7.1;50;7+1", FunHelp.ObliczGS_NEW2014(20)[0]);
        Assert.Equal(new object[] { "Robinson;9.1;63;9+0", "Hadlock;9.2;64;9+1" }, FunHelp.ObliczCRL_NEW2014(25).ToArray());
    }

    [Fact]
    public void EctopicSuspicionAndSacNotSeen() {
        PecherzykDataModule m = NewRecord(null);
        m[POLOZENIE2_KEY] = 2;
        Assert.Contains("\nPodejrzenie o ciąże pozamaciczną.\n", Report(m));
        // The afekt diameter is appended to the suspicion line in mm.
        m[POLOZENIE2_AFEKT_KEY] = "15";
        Assert.Contains("\nPodejrzenie o ciąże pozamaciczną, średnica afektu: 15 mm.\n", Report(m));
        // A sac not seen shortens the report to that line and the comment.
        m[POLOZENIE_KEY] = 2;
        m[KOMENTARZ_KEY] = "Kontrola";
        Assert.Equal("Pęcherzyk ciążowy: niewidoczny w jamie macicy\nKontrola\n", Report(m));
    }

    [Fact]
    public void EmptyFieldsAreLeftOutOfTheReport() {
        Page3 page = new Page3();
        PecherzykDataModule m = NewRecord(page);
        // Empty fields drop the age line and the heart rate value, and clearing both CRL boxes
        // drops the table ages.
        page.SrednicaPecherzyka.Text = page.Zarodek.ASP.Text = "";
        Box(page.Zarodek.CRLPanel, 0).Checked = Box(page.Zarodek.CRLPanel, 1).Checked = false;
        m.GetData(page);
        Assert.Equal("Pęcherzyk ciążowy: widoczny w jamie macicy\nKształt pęcherzyka: prawidłowy\nPołożenie prawidłowe.\n\n"
            + "Zarodek: Echo zarodka: CRL = 0" + MM + ", Akcja serca (ASP): obecna.Pęcherzyk żółtkowy obecny.\n\n", Report(m));
    }
}
