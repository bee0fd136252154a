using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Lormebex.Printing;


namespace Lormebex.Ciaza.Ciaza10 {
    /// <summary>
    /// Start: the examination window with Page3 and Page4 on two tabs and the report's print preview.
    /// </summary>
    public static class Program {
        [STAThread]
        public static void Main() {
            Page3 page3 = new Page3();
            Page4 page4 = new Page4();
            PecherzykDataModule pecherzyk = new PecherzykDataModule();
            pecherzyk.Initialize();
            pecherzyk.SetData(page3);
            TabPage tab3 = new TabPage("Pęcherzyk i zarodek");
            tab3.Controls.Add(page3);
            TabPage tab4 = new TabPage("Jajniki, UKM, komentarz");
            tab4.Controls.Add(page4);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.TabPages.Add(tab3);
            tabs.TabPages.Add(tab4);
            PrintDocument document = new PrintDocument();
            document.PrintPage += delegate(object sender, PrintPageEventArgs e) {
                // Mono's printer graphics draws text in points rather than hundredths of an inch.
                if (Type.GetType("Mono.Runtime") != null && !document.PrintController.IsPreview) e.Graphics.ScaleTransform(0.72f, 0.72f);
                pecherzyk.FillRender(new Render(e.Graphics, e.MarginBounds));
            };
            Form form = new Form();
            Button podglad = new Button();
            podglad.Text = "Podgląd wydruku";
            podglad.Dock = DockStyle.Bottom;
            podglad.Click += delegate(object sender, EventArgs e) {
                pecherzyk.GetData(page3);
                PrintPreviewDialog preview = new PrintPreviewDialog();
                preview.Document = document;
                // Mono's preview leaves its print button empty and the document on its preview
                // controller: print here, to the printer.
                foreach (ToolBar bar in preview.Controls.OfType<ToolBar>()) {
                    bar.ButtonClick += delegate(object s, ToolBarButtonClickEventArgs b) {
                        if (b.Button != bar.Buttons[0]) return;
                        document.PrintController = new StandardPrintController();
                        document.Print();
                    };
                }
                preview.ShowDialog(form);
            };
            form.Text = "Badanie USG - wczesna ciąża";
            form.ClientSize = new Size(790, 512);
            form.Controls.Add(tabs);
            form.Controls.Add(podglad);
            Application.Run(form);
        }
    }
}
