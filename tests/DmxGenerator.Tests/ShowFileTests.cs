/*
 * Tests show files (.shw) and how form1 opens, saves, clears and closes them. Each test works in
 * its own temporary folder, which Dispose deletes. The file layout checked is a 32-bit header
 * value, a 32-bit slot quantity, 60 scenes of 513 bytes indexed by slot, and one 513-byte no-fade
 * table. Write builds such a file by hand with a chosen header and quantity. The tests then follow
 * the title bar, the last_show registry value, the mode and slot quantity menus, and the confirm
 * dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DmxGenerator.Tests {
    /// <summary>Show files (.shw), New, and closing with or without unsaved changes.</summary>
    public class ShowFileTests : IDisposable {
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dmx-shows-" + Guid.NewGuid())).FullName;

        public void Dispose() {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The first index of channel is the scene (0 is page 1 scene 1), the second the slot.
        /// </summary>
        static byte[,] Scenes(Form form) { return Ui.Field<byte[,]>(form, "channel"); }
        static byte[] NoFade(Form form) { return Ui.Field<byte[]>(form, "nofade_channel"); }

        /// <summary>Record mode: slot 3 at 200 and slot 4 marked no-fade, stored as scene 1 of page 1.</summary>
        static void StoreScene(Form form) {
            // Marking slot 4 before storing puts a set flag into the saved no-fade table. Store
            // then zeros the faders and puts 200 on fader 3.
            Ui.Get<CheckBox>(form, "checkBox4").Checked = true;
            Ui.Store(form, 1, 1, 0, 0, 200);
        }

        /// <summary>
        /// BinaryWriter writes both ints as 4 little-endian bytes, then 30780 scene bytes and 513
        /// no-fade bytes: 8 + 31293 bytes, the length J16 expects from Save as.
        /// </summary>
        static string Write(string path, int header, int slots) {
            using (BinaryWriter file = new BinaryWriter(File.Create(path))) {
                file.Write(header);
                file.Write(slots);
                byte[] data = new byte[60 * 513 + 513];
                // Scene k starts at (k - 1) * 513, so 2 * 513 + 7 is slot 7 of scene 3.
                data[2 * 513 + 7] = 90;         // page 1, scene 3, slot 7
                // The no-fade table follows the 60 scenes, at offset 60 * 513.
                data[60 * 513 + 7] = 1;         // slot 7 no-fade
                file.Write(data);
            }
            return path;
        }

        [Fact]
        public void J16_J17_save_as_then_open_brings_the_show_back() {
            string path = Path.Combine(folder, "club.shw");
            var form = Ui.Start();
            try {
                // 64 differs from the default 512, so Open can be seen restoring the saved
                // quantity.
                Ui.Menu(form, "Setup", "Set slot quantity", "64");
                StoreScene(form);
                // Answer types the path into the save dialog, and an empty result means no message
                // box appeared.
                Assert.Empty(Ui.Answer(() => Ui.Menu(form, "File", "Save as"), path));
                Assert.Equal("DMX Generator - " + path, form.Text);
                Assert.Equal(path, Ui.Registry("last_show"));
                byte[] saved = File.ReadAllBytes(path);
                Assert.Equal(8 + 60 * 513 + 513, saved.Length);
                // 638124 is the header the form writes and accepts. Write uses 123456 to make a
                // file it refuses.
                Assert.Equal(638124, BitConverter.ToInt32(saved, 0));
                Assert.Equal(64, BitConverter.ToInt32(saved, 4));
                // Offsets add the 8 header bytes: slot 3 of scene 1 is at 8 + 3, and slot 4's
                // no-fade flag at 8 + 60 * 513 + 4.
                Assert.Equal(200, saved[8 + 3]);
                Assert.Equal(1, saved[8 + 60 * 513 + 4]);

                // After New wipes the show, 512 slots and a removed last_show make sure that Open
                // itself restores the quantity and the registry value.
                Ui.Answer(() => Ui.Menu(form, "File", "New"), "Yes");
                Ui.Menu(form, "Setup", "Set slot quantity", "512");
                Ui.SetRegistry("last_show", null);
                Assert.Empty(Ui.Answer(() => Ui.Menu(form, "File", "Open"), path));
                Assert.Equal(200, Scenes(form)[0, 3]);
                Assert.Equal(1, NoFade(form)[4]);
                Assert.True(Ui.Item(form, "Setup", "Set slot quantity", "64").Checked);
                Assert.Equal("DMX Generator - " + path, form.Text);
                Assert.Equal(path, Ui.Registry("last_show"));
                // Opening switches to playback, and since nothing changed, closing asks only to
                // confirm exit.
                Assert.True(Ui.Item(form, "Mode", "Playback").Checked);
                Assert.Equal(new[] { "confirm exit" }, Ui.Answer(form.Close, "Yes"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J17_a_file_with_another_header_is_refused_and_changes_nothing() {
            string path = Write(Path.Combine(folder, "other.shw"), 123456, 32);
            var form = Ui.Start();
            try {
                Assert.Equal(new[] { "Error, not valid show file" }, Ui.Answer(() => Ui.Menu(form, "File", "Open"), path, "OK"));
                Assert.Equal("DMX Generator - [untitled]", form.Text);
                // A read file would put 90 here, so 0 shows the refused file left the scenes
                // alone.
                Assert.Equal(0, Scenes(form)[2, 7]);
                Assert.True(Ui.Item(form, "Setup", "Set slot quantity", "512").Checked);
                Assert.True(Ui.Item(form, "Mode", "Record").Checked);
                Assert.Null(Ui.Registry("last_show"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J18_new_offers_to_save_then_clears_scenes_levels_and_no_fade_flags() {
            var form = Ui.Start();
            try {
                StoreScene(form);
                Ui.Answer(() => Ui.Menu(form, "File", "Save as"), Path.Combine(folder, "old.shw"));
                // Storing after Save as marks the show changed again, so New asks Save changes?
                // (No) before New Show setup (Yes). Fader 5's readout then drops from 60 to 0.
                Ui.Store(form, 1, 2, 0, 0, 0, 0, 60);
                Assert.Equal(new[] { "Save changes?", "New Show setup" }, Ui.Answer(() => Ui.Menu(form, "File", "New"), "No", "Yes"));
                Assert.Equal("DMX Generator - [untitled]", form.Text);
                Assert.DoesNotContain(Scenes(form).Cast<byte>(), level => level != 0);
                Assert.DoesNotContain(Ui.Field<byte[]>(form, "dmx_stream"), level => level != 0);
                Assert.DoesNotContain(NoFade(form), flag => flag != 0);
                Assert.True(Ui.Item(form, "Mode", "Record").Checked);
                Assert.Equal("0", Ui.Get<TextBox>(form, "textbox_position5").Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J2_start_reopens_the_last_show_in_playback() {
            // With last_show set, Start loads this file without any dialog.
            string path = Write(Path.Combine(folder, "last.shw"), 638124, 32);
            var form = Ui.Start(lastShow: path);
            try {
                File.OpenWrite(path).Close();   // the show read at start is not held open, so it can be saved over
                Assert.Equal("DMX Generator - " + path, form.Text);
                Assert.Equal(90, Scenes(form)[2, 7]);
                Assert.Equal(1, NoFade(form)[7]);
                Assert.True(Ui.Item(form, "Setup", "Set slot quantity", "32").Checked);
                Assert.True(Ui.Item(form, "Mode", "Playback").Checked);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void J19_closing_asks_to_save_changes_or_to_confirm_and_stops_the_threads() {
            // A remembered port means sending runs from the start, so the end of the test can
            // watch it stop.
            var form = Ui.Start(lastComport: "/dev/ttyUSB0");
            StoreScene(form);
            // With unsaved changes, Cancel on Save changes? keeps the form open.
            Assert.Equal(new[] { "Save changes?" }, Ui.Answer(form.Close, "Cancel"));
            Assert.False(form.IsDisposed);
            Ui.Answer(() => Ui.Menu(form, "File", "Save as"), Path.Combine(folder, "exit.shw"));
            // Playback with fader 1 at 100 puts scene 1's 200 on slot 3, a level that must fall to
            // 0 after exit.
            Ui.Menu(form, "Mode", "Playback");
            Ui.Fader(form, 1, 100);
            Assert.Equal(200, Ui.Settle(() => Ui.Field<byte[]>(form, "dmx_stream")[3], 200));
            Assert.Equal(new[] { "confirm exit" }, Ui.Answer(form.Close, "No"));
            Assert.False(form.IsDisposed);
            Assert.Equal(new[] { "confirm exit" }, Ui.Answer(() => Ui.Menu(form, "File", "Exit"), "Yes"));
            Assert.True(form.IsDisposed);
            // The disposed form's fields stay readable, and Settle waits for the threads to clear
            // dmx_being_sent and slot 3.
            Assert.Equal(0, Ui.Settle(() => Ui.Field<byte>(form, "dmx_being_sent"), 0));
            Assert.Equal(0, Ui.Settle(() => Ui.Field<byte[]>(form, "dmx_stream")[3], 0));
        }
    }
}
