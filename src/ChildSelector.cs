/*
 * Keeps a DataList of numbered entries in step with one shared child control. The first spinner
 * sets how many entries exist and the second picks which entry the control shows. Before a new
 * entry is loaded, the control's values are saved into the entry shown before it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Lormebex {
    /// <summary>
    /// Picks the number of child entries (embryos) and the one that the child control shows.
    /// </summary>
    public class ChildSelector : UserControl {
        private Label label1;
        private NumericUpDown Liczba;
        private Label label2;
        private NumericUpDown Numer;
        private DataList list;
        private Control child;
        /// <summary>
        /// Number of the entry whose values the child control holds now; it lags Numer.Value until
        /// the change handler runs.
        /// </summary>
        private int shown = 1;
        public ChildSelector() {
            InitializeComponent();
        }
        public int Count {
            get { return (int)this.Liczba.Value; }
        }
        public int Shown {
            get { return (int)this.Numer.Value; }
        }
        // Shows the list's count and its entry 1 in the child control.
        public void Bind(DataList list, Control child) {
            // Cleared first because the value changes below fire both handlers, which then return
            // early instead of resizing or reading an unbound list.
            this.list = null;
            this.child = child;
            this.Liczba.Value = list.Count;
            this.Numer.Maximum = list.Count;
            this.Numer.Value = 1;
            this.list = list;
            shown = 1;
            list[1].SetData(child);
        }
        private void Liczba_ValueChanged(object sender, EventArgs e) {
            if (list == null) return;
            list.Resize(Count);
            // Lowering the maximum below the shown number moves to the last entry.
            this.Numer.Maximum = Count;
        }
        private void Numer_ValueChanged(object sender, EventArgs e) {
            if (list == null) return;
            // Skipped when that entry was removed: with entry 3 shown and the count lowered to 2,
            // Resize drops it and the clamp lands here with shown 3 > 2, so only entry 2 is
            // loaded.
            if (shown <= list.Count) list[shown].GetData(child);
            shown = Shown;
            list[shown].SetData(child);
        }
        private void InitializeComponent() {
            this.label1 = new Label();
            this.Liczba = new NumericUpDown();
            this.label2 = new Label();
            this.Numer = new NumericUpDown();
            this.SuspendLayout();
            this.label1.Location = new Point(3, 5);
            this.label1.Size = new Size(100, 16);
            this.label1.Text = "Liczba zarodków";
            this.Liczba.Location = new Point(105, 3);
            this.Liczba.Size = new Size(45, 20);
            this.Liczba.Minimum = 1;
            this.Liczba.ValueChanged += new EventHandler(this.Liczba_ValueChanged);
            this.label2.Location = new Point(170, 5);
            this.label2.Size = new Size(70, 16);
            this.label2.Text = "Zarodek nr";
            this.Numer.Location = new Point(245, 3);
            this.Numer.Size = new Size(45, 20);
            this.Numer.Minimum = 1;
            this.Numer.Maximum = 1;
            this.Numer.ValueChanged += new EventHandler(this.Numer_ValueChanged);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Liczba);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Numer);
            this.Name = "ChildSelector";
            this.Size = new Size(380, 26);
            this.ResumeLayout(false);
        }
    }
}
