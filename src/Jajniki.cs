using System.Windows.Forms;


namespace Lormebex {
    /// <summary>
    /// Ovary control placed on Page4; no code reads its members.
    /// </summary>
    public class Jajniki : UserControl {
    }
}
