using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;


namespace Lormebex.Printing {
    /// <summary>
    /// Gestational-age tables and the stored check-box choices of their panels.
    /// </summary>
    public static class FunHelp {
        private static readonly CultureInfo INV = CultureInfo.InvariantCulture;
        private static string PanelsFile {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lormebex", "panele.txt"); }
        }
        private static Dictionary<string, string> LoadPanels() {
            if (!File.Exists(PanelsFile)) return new Dictionary<string, string>();
            return File.ReadAllLines(PanelsFile).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]);
        }
        // The last mask saved under name; 0 for an unknown name.
        public static int loadCheckPaneltoDB(string name) {
            string mask;
            return LoadPanels().TryGetValue(name, out mask) ? int.Parse(mask, INV) : 0;
        }
        public static void saveCheckPaneltoDB(string name, int mask) {
            Dictionary<string, string> panels = LoadPanels();
            panels[name] = mask.ToString(INV);
            Directory.CreateDirectory(Path.GetDirectoryName(PanelsFile));
            File.WriteAllLines(PanelsFile, panels.Select(p => p.Key + "=" + p.Value));
        }
        // One row "name;weeks;days;W+D" of a table, from the age in days (whole days completed).
        private static string Row(string table, double days) {
            int d = (int)days;
            return table + ";" + (days / 7).ToString("0.0", INV) + ";" + d + ";" + (d / 7) + "+" + (d % 7);
        }
        // Gestational age from the mean sac diameter: MSD (mm) + 30 days.
        public static ArrayList ObliczGS_NEW2014(double msdMm) {
            return new ArrayList { Row("MSD+30", msdMm + 30) };
        }
        // Gestational age from the crown-rump length: Robinson and Fleming 1975 (days =
        // 8.052 * sqrt(CRL mm) + 23.73) and Hadlock 1992 (weeks = exp of a polynomial of CRL cm).
        public static ArrayList ObliczCRL_NEW2014(double crlMm) {
            double c = crlMm / 10;
            return new ArrayList {
                Row("Robinson", 8.052 * Math.Sqrt(crlMm) + 23.73),
                Row("Hadlock", 7 * Math.Exp(1.684969 + 0.315646 * c - 0.049306 * c * c + 0.004057 * c * c * c - 0.000120456 * c * c * c * c))
            };
        }
        public static string[] splitBiometry(string row) {
            return row.Split(';');
        }
        public static string appendWeeks(string s) {
            return s + "\u00A0tyg.";
        }
        // "value (name)" for each entry, ordered by name, joined with ", ".
        public static string zakresTabelBio2String(Hashtable table) {
            IEnumerable<string> names = table.Keys.Cast<string>().OrderBy(n => n, StringComparer.Ordinal);
            return string.Join(", ", names.Select(n => table[n] + " (" + n + ")"));
        }
    }
}
