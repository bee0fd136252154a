/*
 * Lays out an input page: a Jajniki control on top and, below it, two labeled multiline text boxes
 * limited to 1000 characters.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Printing;


namespace Lormebex.Ciaza.Ciaza10 {
    public class Page4 : UserControl {
        private Label label13;
        public TextBox Komentarz;
        public Jajniki Jajniki;
        private Label label2;
        public TextBox UKM;
        private Container components = null;
        public Page4() {
            InitializeComponent();
        }
        /// <summary>
        /// Releases the container only on explicit disposal, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.Komentarz = new TextBox();
            this.label13 = new Label();
            this.UKM = new TextBox();
            this.label2 = new Label();
            this.Jajniki = new Jajniki();
            this.SuspendLayout();
            this.Komentarz.Location = new Point(75, 399);
            this.Komentarz.MaxLength = 1000;
            this.Komentarz.Multiline = true;
            this.Komentarz.Name = "Komentarz";
            this.Komentarz.Size = new Size(574, 48);
            this.Komentarz.TabIndex = 4;
            this.label13.FlatStyle = FlatStyle.System;
            this.label13.Location = new Point(3, 391);
            this.label13.Name = "label13";
            this.label13.Size = new Size(64, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "Komentarz";
            this.Jajniki.Location = new Point(0, 0);
            this.Jajniki.Name = "Jajniki";
            this.Jajniki.Size = new Size(771, 358);
            this.Jajniki.TabIndex = 0;
            this.UKM.Location = new Point(179, 359);
            this.UKM.MaxLength = 1000;
            this.UKM.Multiline = true;
            this.UKM.Name = "UKM";
            this.UKM.Size = new Size(470, 32);
            this.UKM.TabIndex = 2;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.label2.ForeColor = Color.Green;
            this.label2.Location = new Point(3, 359);
            this.label2.Name = "label2";
            this.label2.Size = new Size(176, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Ocena UKM nerek ciężarnej";
            this.Controls.Add(this.UKM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Jajniki);
            this.Controls.Add(this.Komentarz);
            this.Controls.Add(this.label13);
            this.Name = "Page4";
            this.Size = new Size(780, 457);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
