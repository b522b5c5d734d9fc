/*
 * Builds a small fixed-size About dialog entirely in code. The constructor reads the product name
 * and version from the running assembly, shows them in one label and in the window title, and adds
 * an OK button whose click closes the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace dmx_test1 {
    /// <summary>
    /// Help > About: the product name and version of this assembly, and an OK button that closes
    /// the box.
    /// </summary>
    public class AboutBox1 : Form {
        public AboutBox1() {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The cast result is dereferenced directly, so the assembly must carry an
            // AssemblyProductAttribute. The same name is reused for the title below.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;

            Label labelProductName = new Label();
            labelProductName.Name = "labelProductName";
            labelProductName.AutoSize = true;
            labelProductName.Location = new Point(12, 15);
            labelProductName.Text = String.Format("{0}  Version {1}", product, assembly.GetName().Version);

            Button okButton = new Button();
            okButton.Name = "okButton";
            okButton.Location = new Point(197, 50);
            okButton.Text = "OK";
            okButton.Click += new EventHandler(this.okButton_Click);

            this.Text = "About " + product;
            this.ClientSize = new Size(284, 85);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // AcceptButton lets Enter press OK, which runs okButton_Click and closes the box.
            this.AcceptButton = okButton;
            this.Controls.Add(labelProductName);
            this.Controls.Add(okButton);
        }

        private void okButton_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
