/*
 * Drives a live form1 through the Ui helpers and reads its private fields and control texts. The
 * tests cover faders, the 12-slot window, flash, no-fade boxes, pages, storing and loading scenes,
 * and the playback mixer. Each test gets a fresh form from the field initializer, and Dispose
 * closes it through the form's own closing path. Levels are read straight from dmx_stream by slot
 * number. Mixer results are polled with Settle because another thread writes them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DmxGenerator.Tests {
    /// <summary>The console in record and playback mode: faders, navigation, flash, pages, scenes, mixer.</summary>
    public class ConsoleTests : IDisposable {
        readonly dmx_test1.form1 form = Ui.Start();

        public void Dispose() {
            Ui.Close(form);
        }

        byte Level(int slot) { return Ui.Field<byte[]>(form, "dmx_stream")[slot]; }
        /// <summary>
        /// Polls Level until it equals expected or about 3 s pass, then returns the last read, so
        /// the following Assert reports the actual level if the mixer never gets there.
        /// </summary>
        byte Mixed(int slot, byte expected) { return Ui.Settle(() => Level(slot), expected); }
        string Box(string name) { return Ui.Get<TextBox>(form, name).Text; }

        [Fact]
        public void J7_a_record_fader_sets_its_slot_and_readout() {
            // One right-fine step moves the window from slots 1..12 to 2..13, so fader 12 now
            // drives slot 13.
            Ui.Click(form, "buttonrightfine");
            Ui.Fader(form, 12, 99);
            Assert.Equal(99, Level(13));
            Assert.Equal("99", Box("textbox_position12"));
            Assert.Equal("13", Box("textbox_dmx12"));
        }

        [Fact]
        public void J8_navigation_moves_by_1_or_12_and_stops_at_both_ends() {
            // With 32 slots, a coarse step moves 12: 1 to 13. Further steps stop with the window
            // at 21..32, so a coarse step left then gives 21 - 12 = 9, and the next steps stop at
            // 1.
            Ui.Menu(form, "Setup", "Set slot quantity", "32");
            Ui.Click(form, "buttonrightcoarse");
            Assert.Equal("13", Box("textbox_dmx1"));
            Ui.Click(form, "buttonrightcoarse");
            Ui.Click(form, "buttonrightfine");
            Assert.Equal("32", Box("textbox_dmx12"));
            Ui.Click(form, "button_leftcoarse");
            Assert.Equal("9", Box("textbox_dmx1"));
            Ui.Click(form, "button_leftcoarse");
            Ui.Click(form, "button_leftfine");
            Assert.Equal("1", Box("textbox_dmx1"));
        }

        [Fact]
        public void J9_flash_gives_full_while_held_then_the_fader_level() {
            Ui.Fader(form, 4, 40);
            // Flash is driven through the MouseDown and MouseUp handlers, which a button cannot
            // raise by itself. At the starting window, fader 4 is slot 4.
            Ui.Flash(form, 4, true);
            Assert.Equal(255, Level(4));
            Ui.Flash(form, 4, false);
            Assert.Equal(40, Level(4));
        }

        [Fact]
        public void J10_a_no_fade_box_marks_its_slot_and_follows_the_window() {
            // checkBox2 belongs to fader 2, on slot 2. After one fine step the boxes show slots
            // 2..13, so checkBox1 now shows slot 2's flag, which stays set in nofade_channel.
            Ui.Get<CheckBox>(form, "checkBox2").Checked = true;
            Assert.Equal(1, Ui.Field<byte[]>(form, "nofade_channel")[2]);
            Ui.Click(form, "buttonrightfine");
            Assert.True(Ui.Get<CheckBox>(form, "checkBox1").Checked);
            Assert.False(Ui.Get<CheckBox>(form, "checkBox2").Checked);
            Assert.Equal(1, Ui.Field<byte[]>(form, "nofade_channel")[2]);
        }

        [Fact]
        public void J11_zero_faders_clears_the_levels() {
            Ui.Fader(form, 1, 10);
            Ui.Fader(form, 12, 250);
            Ui.Click(form, "button_zerofaders");
            // 513 zeros cover every element of dmx_stream, index 0 included.
            Assert.Equal(new byte[513], Ui.Field<byte[]>(form, "dmx_stream"));
            Assert.Equal("0", Box("textbox_position12"));
        }

        [Fact]
        public void J12_a_page_button_selects_and_highlights_its_page() {
            // Page buttons count from 1, while the page field counts from 0.
            Ui.Click(form, "buttonpage3");
            Assert.Equal(2, Ui.Field<byte>(form, "page"));
            Assert.Equal(Color.LightSkyBlue, Ui.Get<Button>(form, "buttonpage3").BackColor);
            Assert.Equal(Color.White, Ui.Get<Button>(form, "buttonpage1").BackColor);
        }

        [Fact]
        public void J13_J14_store_then_load_brings_a_scene_back() {
            Ui.Click(form, "buttonrightfine");
            // Record is a toggle: the first click relabels the flash buttons Store and the second
            // restores Flash. Neither click moves the window, which is then moved back to 1 so
            // fader numbers match slots.
            Ui.Click(form, "buttonrecord");
            Assert.Equal("Store", Ui.Get<Button>(form, "button_flash1").Text);
            Ui.Click(form, "buttonrecord");
            Assert.Equal("Flash", Ui.Get<Button>(form, "button_flash1").Text);
            Assert.Equal("2", Box("textbox_dmx1"));
            Ui.Click(form, "button_leftfine");

            Ui.Store(form, 2, 3, 0, 70);
            Assert.Equal(1, Ui.Field<byte>(form, "data_changed_flag"));
            Assert.Equal(Color.PaleGoldenrod, Ui.Get<TextBox>(form, "textbox_dmx3").BackColor);
            Assert.Equal(Color.White, Ui.Get<TextBox>(form, "textbox_dmx2").BackColor);
            Ui.Click(form, "button_zerofaders");
            // After zeroing, restore followed by flash button 3 brings back scene 3 of page 2:
            // slot 2 returns to 70 in both dmx_stream and the fader readout.
            Ui.Click(form, "button_restore");
            Ui.Flash(form, 3, true);
            Assert.Equal(70, Level(2));
            Assert.Equal("70", Box("textbox_position2"));
            Assert.Equal("Flash", Ui.Get<Button>(form, "button_flash3").Text);
        }

        [Fact]
        public void J15_playback_mixes_the_page_scenes_by_the_fader_percentages() {
            // Slot 3 is marked no-fade before anything is stored, so in playback it switches at
            // 50% instead of scaling.
            Ui.Get<CheckBox>(form, "checkBox3").Checked = true;
            // Page 1 gets scene 1 (slots 1..3 at 200, 100, 180) and scene 2 (slot 2 at 150). Page
            // 2 gets scene 1 with slot 1 at 30.
            Ui.Store(form, 1, 1, 200, 100, 180);
            Ui.Store(form, 1, 2, 0, 150);
            Ui.Store(form, 2, 1, 30);
            Ui.Click(form, "buttonpage1");
            Ui.Menu(form, "Mode", "Playback");
            int running = Ui.Running();
            Ui.Menu(form, "Mode", "Playback");
            Assert.Equal(running, Ui.Running());   // still one mixer thread
            Ui.Fader(form, 1, 49);
            // 200 * 49 / 100 = 98.
            Assert.Equal(98, Mixed(1, 98));     // 200 at 49 %
            Assert.Equal(0, Level(3));          // no-fade slot below 50 %
            Ui.Fader(form, 1, 50);
            Assert.Equal(180, Mixed(3, 180));   // no-fade slot at 50 %: the stored level
            // Slot 1 at 50% is 200 * 50 / 100 = 100.
            Assert.Equal(100, Level(1));
            Ui.Fader(form, 1, 100);
            Ui.Fader(form, 2, 100);
            Assert.Equal(150, Mixed(2, 150));
            Ui.Fader(form, 2, 50);
            // The 75 comes from scene 2 at 50%: 150 * 50 / 100. The 100 comes from scene 1's
            // stored 100 at full.
            Assert.Equal(100, Mixed(2, 100));   // the higher of 100 and 75
            Ui.Click(form, "buttonpage2");
            Assert.Equal(85, Ui.Settle(() => Ui.Field<byte[]>(form, "flash_button_flags")[0], 85));
            Assert.Equal(200, Level(1));        // fader 1 keeps page 1 while raised
            Ui.Fader(form, 1, 0);
            // Pulling fader 1 to 0 releases its hold on page 1, so raising it again mixes page 2
            // scene 1: 30 at 100%.
            Assert.Equal(0, Mixed(1, 0));
            Ui.Fader(form, 1, 100);
            Assert.Equal(30, Mixed(1, 30));     // back at 0, it follows page 2
            Ui.Menu(form, "Mode", "Record");
            // Waits for the mixer to clear slot 1 after leaving playback before the whole stream
            // is compared.
            Mixed(1, 0);
            Assert.Equal(new byte[513], Ui.Field<byte[]>(form, "dmx_stream"));
        }

        [Fact]
        public void J20_help_manual_hands_the_address_to_the_browser() {
            // A shell script set as BROWSER records its first argument in a file, so the address
            // that Help > Manual hands over can be read back.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dmx-browser-" + Guid.NewGuid())).FullName;
            string recorder = Path.Combine(folder, "browser"), seen = Path.Combine(folder, "seen");
            File.WriteAllText(recorder, "#!/bin/sh\necho \"$1\" > " + seen + "\n");
            Process.Start("chmod", "+x " + recorder).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", recorder);
            try {
                Ui.Menu(form, "Help", "Manual");
                Ui.Settle(() => File.Exists(seen), true);
                Assert.Equal("http://www.manual-host.example/htm/dmx_generator_manual.htm\n", File.ReadAllText(seen));
            }
            finally {
                // Cleanup runs even when the assertion fails, so later tests do not launch the
                // script.
                Environment.SetEnvironmentVariable("BROWSER", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
