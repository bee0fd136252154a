/*
 * Lays out the embryo findings form: echo choice, CRL with its table check boxes, due date, heart
 * action and yolk sac. Paired radio buttons carry Tag ids 1 and 2. The CRL check boxes carry bit
 * numbers 0 and 1, which the tests use to find them.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Lormebex.Ciaza.Ciaza10 {
    /// <summary>
    /// Embryo findings of Page3; read and filled by ZarodekDataModule.
    /// </summary>
    public class Zarodek : UserControl {
        private RadioButton radioEcho;
        private RadioButton radioBrakEcha;
        private Label label1;
        public NumericTextBox CRL;
        /// <summary>
        /// Public so the table check boxes can be found by Tag from outside the control.
        /// </summary>
        public Panel CRLPanel;
        private CheckBox checkBoxRobinson;
        private CheckBox checkBoxHadlock;
        public CheckBox checkBoxCRL;
        public TextBox TerminCRL;
        public GroupBox ASPGroup;
        private RadioButton radioAspObecna;
        private RadioButton radioAspNieobecna;
        public NumericTextBox ASP;
        private Label label2;
        public GroupBox groupBoxYSObecny;
        private RadioButton radioYSObecny;
        private RadioButton radioYSNieobecny;
        private Label label3;
        public NumericTextBox SrednicaZoltkowego;
        public Zarodek() {
            InitializeComponent();
        }
        private void InitializeComponent() {
            this.radioEcho = new RadioButton();
            this.radioBrakEcha = new RadioButton();
            this.label1 = new Label();
            this.CRL = new NumericTextBox();
            this.CRLPanel = new Panel();
            this.checkBoxRobinson = new CheckBox();
            this.checkBoxHadlock = new CheckBox();
            this.checkBoxCRL = new CheckBox();
            this.TerminCRL = new TextBox();
            this.ASPGroup = new GroupBox();
            this.radioAspObecna = new RadioButton();
            this.radioAspNieobecna = new RadioButton();
            this.ASP = new NumericTextBox();
            this.label2 = new Label();
            this.groupBoxYSObecny = new GroupBox();
            this.radioYSObecny = new RadioButton();
            this.radioYSNieobecny = new RadioButton();
            this.label3 = new Label();
            this.SrednicaZoltkowego = new NumericTextBox();
            this.SuspendLayout();
            this.radioEcho.AutoSize = true;
            this.radioEcho.Location = new Point(3, 3);
            this.radioEcho.Tag = 1;
            this.radioEcho.Text = "Echo zarodka";
            this.radioBrakEcha.AutoSize = true;
            this.radioBrakEcha.Location = new Point(150, 3);
            this.radioBrakEcha.Tag = 2;
            this.radioBrakEcha.Text = "Brak echa zarodka";
            this.label1.Location = new Point(3, 33);
            this.label1.Size = new Size(60, 16);
            this.label1.Text = "CRL (mm)";
            this.CRL.Location = new Point(65, 30);
            this.CRL.Size = new Size(60, 20);
            this.checkBoxRobinson.AutoSize = true;
            this.checkBoxRobinson.Location = new Point(0, 2);
            this.checkBoxRobinson.Tag = 0;
            this.checkBoxRobinson.Text = "Robinson";
            this.checkBoxHadlock.AutoSize = true;
            this.checkBoxHadlock.Location = new Point(100, 2);
            this.checkBoxHadlock.Tag = 1;
            this.checkBoxHadlock.Text = "Hadlock";
            this.CRLPanel.Controls.Add(this.checkBoxRobinson);
            this.CRLPanel.Controls.Add(this.checkBoxHadlock);
            this.CRLPanel.Location = new Point(140, 28);
            this.CRLPanel.Size = new Size(230, 24);
            this.checkBoxCRL.AutoSize = true;
            this.checkBoxCRL.Location = new Point(3, 60);
            this.checkBoxCRL.Text = "Statystyczny termin porodu wg CRL";
            this.TerminCRL.Location = new Point(240, 58);
            this.TerminCRL.Size = new Size(130, 20);
            this.radioAspObecna.AutoSize = true;
            this.radioAspObecna.Location = new Point(8, 18);
            this.radioAspObecna.Tag = 1;
            this.radioAspObecna.Text = "obecna";
            this.radioAspNieobecna.AutoSize = true;
            this.radioAspNieobecna.Location = new Point(110, 18);
            this.radioAspNieobecna.Tag = 2;
            this.radioAspNieobecna.Text = "nieobecna";
            this.ASP.Location = new Point(220, 16);
            this.ASP.Size = new Size(50, 20);
            this.label2.Location = new Point(275, 19);
            this.label2.Size = new Size(40, 16);
            this.label2.Text = "u/min";
            this.ASPGroup.Controls.Add(this.radioAspObecna);
            this.ASPGroup.Controls.Add(this.radioAspNieobecna);
            this.ASPGroup.Controls.Add(this.ASP);
            this.ASPGroup.Controls.Add(this.label2);
            this.ASPGroup.Location = new Point(3, 88);
            this.ASPGroup.Size = new Size(370, 45);
            this.ASPGroup.Text = "Akcja serca (ASP)";
            this.radioYSObecny.AutoSize = true;
            this.radioYSObecny.Location = new Point(8, 18);
            this.radioYSObecny.Tag = 1;
            this.radioYSObecny.Text = "obecny";
            this.radioYSNieobecny.AutoSize = true;
            this.radioYSNieobecny.Location = new Point(110, 18);
            this.radioYSNieobecny.Tag = 2;
            this.radioYSNieobecny.Text = "nieobecny";
            this.label3.Location = new Point(230, 19);
            this.label3.Size = new Size(80, 16);
            this.label3.Text = "średnica (mm)";
            this.SrednicaZoltkowego.Location = new Point(312, 16);
            this.SrednicaZoltkowego.Size = new Size(50, 20);
            this.groupBoxYSObecny.Controls.Add(this.radioYSObecny);
            this.groupBoxYSObecny.Controls.Add(this.radioYSNieobecny);
            this.groupBoxYSObecny.Controls.Add(this.label3);
            this.groupBoxYSObecny.Controls.Add(this.SrednicaZoltkowego);
            this.groupBoxYSObecny.Location = new Point(3, 138);
            this.groupBoxYSObecny.Size = new Size(370, 45);
            this.groupBoxYSObecny.Text = "Pęcherzyk żółtkowy";
            this.Controls.Add(this.radioEcho);
            this.Controls.Add(this.radioBrakEcha);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CRL);
            this.Controls.Add(this.CRLPanel);
            this.Controls.Add(this.checkBoxCRL);
            this.Controls.Add(this.TerminCRL);
            this.Controls.Add(this.ASPGroup);
            this.Controls.Add(this.groupBoxYSObecny);
            this.Name = "Zarodek";
            this.Size = new Size(380, 190);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
