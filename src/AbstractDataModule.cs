using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Lormebex.Printing;


namespace Lormebex {
    /// <summary>
    /// Base of the data modules: findings under string keys, copied to and from forms and reported.
    /// </summary>
    public abstract class AbstractDataModule {
        protected static readonly CultureInfo INV = CultureInfo.InvariantCulture;
        protected string name;
        private Hashtable data = new Hashtable();
        public object this[string key] {
            get { return data[key]; }
            set { data[key] = value; }
        }
        public virtual void Initialize() {
            data.Clear();
        }
        public abstract void GetData(Control control);
        public abstract void SetData(Control control);
        public abstract Render FillRender(Render render);
        public int GetInt(string key) {
            return Convert.ToInt32(this[key], INV);
        }
        public double GetDouble(string key) {
            return Convert.ToDouble(this[key], INV);
        }
        public bool GetBool(string key) {
            return Convert.ToBoolean(this[key], INV);
        }
        public string GetString(string key) {
            return Convert.ToString(this[key], INV);
        }
        public DataList GetDataList(string key) {
            return (DataList)this[key];
        }
        public static bool Empty(string s) {
            return s == null || s.Trim().Length == 0;
        }
        // True for a missing value, blank text or a number equal to 0.
        public bool EmptyVal(string key) {
            object value = this[key];
            if (value == null || value is string) return Empty((string)value);
            return Convert.ToDouble(value, INV) == 0;
        }
        private static int TagOf(Control control) {
            return Convert.ToInt32(control.Tag, INV);
        }
        // Id (in Tag) of the checked radio button among the direct children; 0 when none.
        protected int GetRadioData(Control control) {
            foreach (Control c in control.Controls) {
                if (c is RadioButton && ((RadioButton)c).Checked) return TagOf(c);
            }
            return 0;
        }
        protected void SetRadioData(string key, Control control) {
            int id = GetInt(key);
            foreach (Control c in control.Controls) {
                if (c is RadioButton) ((RadioButton)c).Checked = TagOf(c) == id;
            }
        }
        // Mask of the checked check boxes; each carries its bit index in Tag.
        protected int GetCheckBoxPanelData(Control panel) {
            int mask = 0;
            foreach (Control c in panel.Controls) {
                if (c is CheckBox && ((CheckBox)c).Checked) mask |= 1 << TagOf(c);
            }
            return mask;
        }
        protected void SetCheckBoxDataPanel(string key, Control panel) {
            int mask = GetInt(key);
            foreach (Control c in panel.Controls) {
                if (c is CheckBox) ((CheckBox)c).Checked = (mask & 1 << TagOf(c)) != 0;
            }
        }
        // Stores the entry that the child shows; the selector has sized the list to its count.
        protected void GetChildData(string key, Control child, ChildSelector selector) {
            GetDataList(key)[selector.Shown].GetData(child);
        }
        // Hands the list under key to the selector, which shows its count and entry 1.
        protected void SetChildData(string key, Control child, ChildSelector selector) {
            selector.Bind(GetDataList(key), child);
        }
    }
}
