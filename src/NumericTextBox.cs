using System.Globalization;
using System.Windows.Forms;


namespace Lormebex {
    /// <summary>
    /// Text box for a number; a comma is read as the decimal point, empty or other text reads 0.
    /// </summary>
    public class NumericTextBox : TextBox {
        public double DoubleValue {
            get {
                double value;
                return double.TryParse(this.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
            }
        }
        public int IntValue {
            get { return (int)DoubleValue; }
        }
    }
}
