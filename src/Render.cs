using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;


namespace Lormebex.Printing {
    /// <summary>
    /// Lays the report out on a Graphics, wrapping words at the right edge; keeps the plain text.
    /// </summary>
    public class Render {
        public static readonly Font DefaultFont = new Font("Arial", 10f);
        public static readonly Font DefaultUnderlineFont = new Font(DefaultFont, FontStyle.Underline);
        private static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic) {
            FormatFlags = StringFormatFlags.MeasureTrailingSpaces
        };
        private readonly Graphics g;
        private readonly Rectangle bounds;
        private readonly StringBuilder text = new StringBuilder();
        private Font font = DefaultFont;
        private float x;
        private float y;
        private float margin;
        public Render(Graphics g, Rectangle bounds) {
            this.g = g;
            this.bounds = bounds;
            x = margin = bounds.Left;
            y = bounds.Top;
        }
        public void Font(Font font) {
            this.font = font;
        }
        public void Write(string s) {
            text.Append(s);
            // Each piece is a word with the spaces after it.
            foreach (string word in Regex.Split(s, "(?<= )(?=[^ ])")) {
                float width = g.MeasureString(word, font, PointF.Empty, format).Width;
                if (x + width > bounds.Right && x > margin) {
                    x = margin;
                    y += font.GetHeight(g);
                }
                g.DrawString(word, font, Brushes.Black, x, y, format);
                x += width;
            }
        }
        public void NewLine() {
            text.AppendLine();
            x = margin;
            y += font.GetHeight(g);
        }
        // Puts the left margin at the cursor, so wrapped lines hang under what was written before.
        public void SetMargin() {
            margin = x;
        }
        public void ResetMargin() {
            if (x == margin) x = bounds.Left;
            margin = bounds.Left;
        }
        public override string ToString() {
            return text.ToString();
        }
    }
}
