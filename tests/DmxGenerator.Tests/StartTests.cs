/*
 * Checks form1 right after a start with no remembered show or port, and the About box from the
 * Help menu. Each test closes the form in finally.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DmxGenerator.Tests {
    public class StartTests {
        [Fact]
        public void J1_starts_untitled_in_record_mode_with_512_slots_and_slots_1_to_12() {
            var form = Ui.Start();
            try {
                Assert.Equal("DMX Generator - [untitled]", form.Text);
                Assert.True(Ui.Item(form, "Mode", "Record").Checked);
                Assert.False(Ui.Item(form, "Mode", "Playback").Checked);
                Assert.True(Ui.Item(form, "Setup", "Set slot quantity", "512").Checked);
                // The 12 slot boxes show the starting window 1..12, one per fader.
                for (int n = 1; n <= 12; n++) Assert.Equal(n.ToString(), Ui.Get<TextBox>(form, "textbox_dmx" + n).Text);
            }
            finally { Ui.Close(form); }
            // Ui.Close answers the form's own exit dialog, so the form must be disposed after
            // finally.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void J21_help_about_opens_the_about_box_with_the_product_name() {
            var form = Ui.Start();
            try {
                Ui.Menu(form, "Help", "About");
                // Single also requires exactly one About box to be open.
                Form about = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "AboutBox1");
                Assert.Equal("About DMX Generator", about.Text);
                Assert.Contains(about.Controls.OfType<Label>(), l => l.Text.StartsWith("DMX Generator  Version "));
                about.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                // Messages are processed before IsDisposed is checked.
                Ui.Pump(50);
                Assert.True(about.IsDisposed);
            }
            finally { Ui.Close(form); }
        }
    }
}
