/*
 * Checks DMX output through a serial port. Each test opens /dev/ttyUSB0, either from the Setup
 * menu or from the remembered last_comport value, then moves faders. It then looks for the frame
 * line a monitor writes to the log named by DMX_MONITOR_LOG. A mark taken just before each fader
 * move keeps lines from earlier frames from passing the check. The libc imports add and remove a
 * /dev entry whose target does not exist, giving a listed port that cannot be opened.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace DmxGenerator.Tests {
    /// <summary>DMX output through the USB-RS485 stand-in: run under stubs/usb-rs485/run.sh.</summary>
    public class SerialTests {
        const string Port = "/dev/ttyUSB0";

        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string link);

        [Fact]
        public void J4_set_comport_opens_the_port_and_the_monitor_shows_a_fader_level() {
            var form = Ui.Start();
            try {
                Ui.Menu(form, "Setup", "Set Comport", Port);
                Assert.True(Ui.Item(form, "Setup", "Set Comport", Port).Checked);
                Assert.Equal(Port, Ui.Registry("last_comport"));
                // Taking the mark right before the fader move means only frames sent after it
                // count.
                long mark = Ui.MonitorMark();
                Ui.Fader(form, 3, 77);
                Assert.True(Ui.MonitorSaw(mark, "512 slots: 3=77"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J4_a_port_that_will_not_open_is_reported_unticked_and_forgotten() {
            // The link exists before Start, so the port menu lists ttyUSB9, but opening it fails
            // because the target is missing.
            symlink("/dev/no-such-interface", "/dev/ttyUSB9");  // listed, but unplugged
            var form = Ui.Start(lastComport: Port);
            try {
                // The form starts on ttyUSB0, so the checks below also show the failed choice
                // dropping the port that was open before.
                var seen = Ui.Answer(() => Ui.Menu(form, "Setup", "Set Comport", "/dev/ttyUSB9"), "OK");
                Assert.Equal(new[] { "error opening comport" }, seen);
                Assert.DoesNotContain(Ui.Item(form, "Setup", "Set Comport").MenuItems.Cast<MenuItem>(), m => m.Checked);
                Assert.Equal("none", Ui.Registry("last_comport"));
            }
            finally { Ui.Close(form); unlink("/dev/ttyUSB9"); }
        }

        [Fact]
        public void J3_start_reopens_the_remembered_port_ticks_it_and_sends() {
            var form = Ui.Start(lastComport: Port);
            try {
                Assert.True(Ui.Item(form, "Setup", "Set Comport", Port).Checked);
                long mark = Ui.MonitorMark();
                Ui.Fader(form, 5, 42);
                Assert.True(Ui.MonitorSaw(mark, "512 slots: 5=42"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J6_J5_slot_quantity_12_sends_break_start_code_0_and_12_levels() {
            var form = Ui.Start(lastComport: Port);
            try {
                // The coarse step moves the window to 13..24, so the later change to 12 slots can
                // be seen resetting it to 1.
                Ui.Click(form, "buttonrightcoarse");
                Ui.Menu(form, "Setup", "Set slot quantity", "128");  // "Text: 128" also holds "Text: 12"
                Assert.True(Ui.Item(form, "Setup", "Set slot quantity", "128").Checked);
                Ui.Menu(form, "Setup", "Set slot quantity", "12");
                // Exactly one item may be ticked, which rules out a prefix match also ticking 128.
                var ticked = Ui.Item(form, "Setup", "Set slot quantity").MenuItems.Cast<MenuItem>().Where(m => m.Checked);
                Assert.Equal(new[] { "12" }, ticked.Select(m => m.Text));
                Assert.Equal("1", Ui.Get<TextBox>(form, "textbox_dmx1").Text);
                // With 12 slots the window is at both ends at once, so right steps leave fader 12
                // on slot 12.
                Ui.Click(form, "buttonrightfine");
                Ui.Click(form, "buttonrightcoarse");
                Assert.Equal("12", Ui.Get<TextBox>(form, "textbox_dmx12").Text);
                long mark = Ui.MonitorMark();
                Ui.Fader(form, 1, 10);
                Ui.Fader(form, 12, 255);
                Assert.True(Ui.MonitorSaw(mark, "12 slots: 1=10 12=255"));
            }
            finally { Ui.Close(form); }
        }
    }
}
