/*
 * Drives DMX512 output through a serial port from a form with 12 faders. It has two modes. In
 * record mode (mode 2) each fader sets one slot of dmx_stream directly. In playback mode (mode 1)
 * a mixer thread combines 60 stored scene rows (5 pages of 12 faders) into dmx_stream, scaling
 * each row by its fader's percentage and keeping the highest value per slot. A separate sender
 * thread writes a break and then the frame to the port in a loop. dmx_stream, mode, program_run,
 * page and the fader copies are shared between the UI thread and both workers without locks, and
 * each worker loop checks its flags on every pass. Show files hold the slot count, the 60 scene
 * rows and the no-fade row; at start-up the form loads the file given at activation, or else the
 * last saved or opened show.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;

namespace dmx_test1 {
    public partial class form1 : Form {
        /// <summary>
        /// Written as the first Int32 of every saved show file and compared on every load. A file
        /// whose first four bytes read as a different Int32 is rejected as not a show file.
        /// </summary>
        int unique_show_save_id = 638124;
        /// <summary>
        /// Bytes in a show file: header and slot count, then 60 scene rows and the no-fade row of
        /// 513 bytes each (see saveit).
        /// </summary>
        const int show_file_length = 8 + 61 * 513;
        /// <summary>
        /// The port is opened by OpenCommPort and polled by send_dmx through IsOpen. Closing it
        /// ends the sender loop at its next check.
        /// </summary>
        static SerialPort USBRS485;
        /// <summary>
        /// Later code reaches menu items by position, not by name: [1][0] is the slot-count list,
        /// [1][1] the port list and [2] the Mode menu with Playback at 0 and Record at 1. Adding or
        /// reordering items in the constructor moves these positions.
        /// </summary>
        MainMenu MyMenu = new MainMenu();
        /// <summary>
        /// Set to 1 by every Store and cleared only by a completed save. While it is 1, New, Open
        /// and closing the form first offer to save.
        /// </summary>
        byte data_changed_flag = 0;
        /// <summary>
        /// Number of slots sent after the start code, and the upper bound for index. The menu sets
        /// 512, 256, 192, 128, 64, 32 or 12. A loaded file can set other values, which are capped
        /// at 512.
        /// </summary>
        int stream_length = 512;
        /// <summary>
        /// Cleared to 0 when the user confirms closing. Both the sender and the mixer loop test it,
        /// so both end on their next pass.
        /// </summary>
        byte program_run = 1;
        /// <summary>
        /// 1 = playback, 2 = record. It starts at 2 to match the Record tick that the constructor
        /// sets. The mixer thread runs only while this is 1.
        /// </summary>
        byte mode = 2;
        /// <summary>
        /// Raised by send_dmx for as long as its loop runs. MMCommClick waits for it to drop before
        /// it reconfigures the port.
        /// </summary>
        volatile byte dmx_being_sent = 0;
        /// <summary>
        /// Byte 0 is the DMX start code, which send_dmx sets to 0 before each frame. Bytes
        /// 1..stream_length are slots 1..stream_length. Record mode writes it from the UI thread,
        /// playback writes it from the mixer thread, and the sender reads it.
        /// </summary>
        byte[] dmx_stream = new byte[513];
        /// <summary>
        /// Scene store: row = page * 12 + fader number (0-based), so page 2 fader 4 is row 27. Each
        /// row is a full 513-byte copy of dmx_stream, start code included.
        /// </summary>
        byte[,] channel = new byte[60, 513];
        /// <summary>
        /// A 1 marks a slot that does not fade in playback. It takes the stored value once its
        /// fader reaches 50%, instead of being scaled.
        /// </summary>
        byte[] nofade_channel = new byte[513];
        /// <summary>
        /// Highest slot number in the 12-slot window. Fader 1 shows slot index-11 and fader 12
        /// shows slot index. For example, index 24 shows slots 13..24. The navigation buttons keep
        /// it within 12..stream_length.
        /// </summary>
        int index = 12;
        string comportname;
        string last_used_comport;
        /// <summary>
        /// Port names in the same order as the items under Setup &gt; Set Comport, so entry n
        /// matches menu item n. Entries past the ports found stay null.
        /// </summary>
        string[] comportnames = new string[100];
        /// <summary>
        /// The page each playback fader takes its scene row from. It only follows page while the
        /// fader sits at zero, so a raised fader keeps its scene when another page is selected.
        /// </summary>
        byte[] active_page_for_fader = new byte[12];
        /// <summary>
        /// Written by the mixer thread and read by timer1_Tick. 85 = fader latched to another page
        /// (blink), 255 = fader's row holds data (steady), 0 = empty (plain).
        /// </summary>
        byte[] flash_button_flags = new byte[12];
        /// <summary>
        /// send_dmx loops only while this is 1. MMCommClick sets it to 0 to stop the loop, and each
        /// new sender sets it back to 1.
        /// </summary>
        volatile byte dmx_out_enable = 1;
        /// <summary>
        /// Per scene row: 85 if any slot up to stream_length is non-zero, otherwise 0. Filled by
        /// check4datainchannels and read by Drawscreen.
        /// </summary>
        byte[] data_in_channel = new byte[60];
        /// <summary>
        /// Copies of the 12 fader positions made on the UI thread, so the mixer thread reads plain
        /// bytes instead of the controls. The range is 0..100 in playback and 0..255 in record.
        /// </summary>
        byte[] trackbar_values = new byte[12];
        /// <summary>
        /// page is the selected page, 0..4. background_onoff flips on every timer tick and gives
        /// the blink phase used for flag 85.
        /// </summary>
        byte page = 0, background_onoff = 0;
        /// <summary>
        /// Index saved when record or restore starts. It is put back when a Store/Load finishes or
        /// the mode is cancelled, or when the other mode replaces it.
        /// </summary>
        int stored_index;
        /// <summary>
        /// The playback mixer thread (evaluate_page).
        /// </summary>
        Thread mixer_thread;

    // menu 
        public form1() { 

            // drop menu
            System.Windows.Forms.MenuItem menuItem1 = new MenuItem("File");
            // The File items are added in the order New, Open, Save as, Exit. Only their Click
            // handlers depend on them; no code reaches them by position.
            System.Windows.Forms.MenuItem menuItem11 = new MenuItem("New");
            menuItem1.MenuItems.Add(menuItem11);
            System.Windows.Forms.MenuItem menuItem12 = new MenuItem("Open");
            menuItem1.MenuItems.Add(menuItem12);                   
            System.Windows.Forms.MenuItem menuItem13 = new MenuItem("Save as");
            menuItem1.MenuItems.Add(menuItem13);        
            System.Windows.Forms.MenuItem menuItem14 = new MenuItem("Exit");
            menuItem1.MenuItems.Add(menuItem14);

            System.Windows.Forms.MenuItem menuItem2 = new MenuItem("Setup");
            System.Windows.Forms.MenuItem menuItem21 = new MenuItem("Set slot quantity");
            menuItem2.MenuItems.Add(menuItem21);
            // The seven slot-count items are added in descending order, which makes 512 item 0 and
            // 12 item 6. set_channel_check ticks them by those positions.
            System.Windows.Forms.MenuItem menuItem211 = new MenuItem("512");
            menuItem21.MenuItems.Add(menuItem211);
            System.Windows.Forms.MenuItem menuItem212 = new MenuItem("256");
            menuItem21.MenuItems.Add(menuItem212);
            System.Windows.Forms.MenuItem menuItem213 = new MenuItem("192");
            menuItem21.MenuItems.Add(menuItem213);
            System.Windows.Forms.MenuItem menuItem214 = new MenuItem("128");
            menuItem21.MenuItems.Add(menuItem214);
            System.Windows.Forms.MenuItem menuItem215 = new MenuItem("64");
            menuItem21.MenuItems.Add(menuItem215);
            System.Windows.Forms.MenuItem menuItem216 = new MenuItem("32");
            menuItem21.MenuItems.Add(menuItem216);
            System.Windows.Forms.MenuItem menuItem217 = new MenuItem("12");
            menuItem21.MenuItems.Add(menuItem217);
            System.Windows.Forms.MenuItem menuItem22 = new MenuItem("Set Comport");
            menuItem2.MenuItems.Add(menuItem22);

            System.Windows.Forms.MenuItem menuItem4 = new MenuItem("Mode");
            System.Windows.Forms.MenuItem menu4item1 = new MenuItem("Playback");
            menuItem4.MenuItems.Add(menu4item1);
            System.Windows.Forms.MenuItem menu4item12 = new MenuItem("Record");
            menuItem4.MenuItems.Add(menu4item12);

            System.Windows.Forms.MenuItem menuItem5 = new MenuItem("Help");
            System.Windows.Forms.MenuItem menu5item1 = new MenuItem("Manual");
            menuItem5.MenuItems.Add(menu5item1);
            System.Windows.Forms.MenuItem menu5item2 = new MenuItem("About");
            menuItem5.MenuItems.Add(menu5item2);

            this.Menu = MyMenu;
            menuItem11.Click += new EventHandler(this.NewFile);
            menuItem12.Click += new EventHandler(this.OpenFile);
            menuItem13.Click += new EventHandler(this.SaveFile);
            menuItem14.Click += new EventHandler(this.MMExitClick);
            // All seven slot-count items share one handler, which tells them apart by the text in
            // the item's ToString result.
            menuItem211.Click += new EventHandler(this.MMChanClick);  // 512
            menuItem212.Click += new EventHandler(this.MMChanClick);  // 256
            menuItem213.Click += new EventHandler(this.MMChanClick);  // 192
            menuItem214.Click += new EventHandler(this.MMChanClick);  // 128          
            menuItem215.Click += new EventHandler(this.MMChanClick); // 64
            menuItem216.Click += new EventHandler(this.MMChanClick); // 32
            menuItem217.Click += new EventHandler(this.MMChanClick); // 12

            // Both mode items share MMModeClick, which picks Playback or Record from the item's
            // text.
            menu4item1.Click += new EventHandler(this.MMModeClick); // playback
            menu4item12.Click += new EventHandler(this.MMModeClick); // record

            menu5item1.Click += new EventHandler(this.manual_load);
            menu5item2.Click += new EventHandler(this.AboutBox);
            
            // The controls must exist before Drawscreen and the trackbar handling below touch
            // them.
            InitializeComponent();

            // Top-level order gives File = 0, Setup = 1, Mode = 2, Help = 3, matching the
            // positional lookups used throughout the form.
            MyMenu.MenuItems.Add(menuItem1);
            MyMenu.MenuItems.Add(menuItem2);
            MyMenu.MenuItems.Add(menuItem4);
            MyMenu.MenuItems.Add(menuItem5);

            // The initial ticks match the field defaults: stream_length 512 and mode 2 (record).
            MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = true; // check stream length
            MyMenu.MenuItems[2].MenuItems[1].Checked = true; // check mode of operation
       
            // Page 0 is selected at start, so only its button gets the highlight colour.
            buttonpage1.BackColor = Color.LightSkyBlue;  // set default page 1 colour

            // With index 12 and dmx_stream all zero, this shows slots 1..12 with every fader at 0.
            Drawscreen();  // start the ball rolling

            // open comport
            // initialise the com port
            USBRS485 = new System.IO.Ports.SerialPort();
            // If no port was ever saved, GetValue returns null and ToString throws. The catch then
            // stores "none", which matches no real port name.
            try {
                last_used_comport = Application.UserAppDataRegistry.GetValue("last_comport").ToString();
            }
            catch {
                last_used_comport = "none";
            }
            // comport is one-based, so 0 can mean that no present port matched the saved one.
            byte comport = 0, n;
            int m;
            n = 0;

            // Each port found gets a submenu item at position n, with its name stored at
            // comportnames[n], keeping the two aligned for MMCommClick.
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames()) {
                menuItem22.MenuItems.Add(s);
                menuItem22.MenuItems[n].Click += new EventHandler(this.MMCommClick);
                comportnames[n] = s;
                // Only the remembered port is opened. Port names are unique, so at most one sender
                // thread is started here.
                if (s == last_used_comport && last_used_comport != "none") {
                    comport = (byte)(n + 1);
                    comportname = s; OpenCommPort();       
                }
                n++;
            }

            // The tick is set only if the port really opened. On failure OpenCommPort has already
            // shown a message and cleared the ticks.
            if (comport != 0 && USBRS485.IsOpen) {
                MyMenu.MenuItems[1].MenuItems[1].MenuItems[comport - 1].Checked = true;
            }

            string file_name;

            // Any exception in this block, including missing activation data or a file that cannot
            // be opened, falls through to loading the last show.
            try {
                    // The first activation data entry is taken as the path of a show file.
                    file_name = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                    FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    // The title is set before validation. A file that fails the check below is
                    // renamed untitled, but this path does not fall back to the last show.
                    this.Text = "DMX Generator - " + file_name;
                    // open files
                    if (fileStream.Length >= show_file_length && binaryReader.ReadInt32() == unique_show_save_id) {  // if file is long enough and header matches
                        // Layout after the header: Int32 slot count, 60 rows of 513 bytes, then
                        // 513 no-fade bytes. That is 8 + 60 * 513 + 513 = 31301 bytes, which is
                        // show_file_length, so the length test guarantees every read below
                        // succeeds.
                        stream_length = binaryReader.ReadInt32();
                        // Capping at 512 keeps the sender's stream_length + 1 byte write inside
                        // dmx_stream's 513 bytes.
                        if (stream_length > 512) {
                            stream_length = 512;
                        }
                        // Rows are read in the same order saveit writes them, row 0 first, each
                        // with its start-code byte.
                        for (n = 0; n < 60; n++) {
                            for (m = 0; m < 513; m++) {
                                channel[n, m] = binaryReader.ReadByte();
                            }
                        }
                        // The no-fade row follows the 60 scene rows, matching saveit.
                        for (m = 0; m < 513; m++) {
                            nofade_channel[m] = binaryReader.ReadByte();
                        }
                        // Recorded so that a later start without an activation file reopens this
                        // show.
                        Application.UserAppDataRegistry.SetValue("last_show", file_name);
                        // Ticks the loaded slot count, resets index to 12 and redraws.
                        set_channel_check();
                        // A loaded show starts in playback: MMModeClick rescales the faders to
                        // 0..100, zeroes them and starts the mixer thread.
                        menu4item1.PerformClick();
                    }
                    else this.Text = "DMX Generator - [untitled]";
                    // BinaryReader.Close also closes the underlying FileStream.
                    binaryReader.Close();
            } catch { 
                // Fallback with the same checks, using the path saved under last_show by the last
                // save or open.
                try {
                        // If last_show was never stored, ToString on null throws, and the outer
                        // catch leaves the show untitled.
                        FileStream fileStream = new FileStream(Application.UserAppDataRegistry.GetValue("last_show").ToString(), FileMode.Open, FileAccess.Read);
                        BinaryReader binaryReader = new BinaryReader(fileStream);
                        this.Text = "DMX Generator - " + Application.UserAppDataRegistry.GetValue("last_show").ToString();
                        // open files
                        if (fileStream.Length >= show_file_length && binaryReader.ReadInt32() == unique_show_save_id) {  // if file is long enough and header matches
                            // Same layout and cap as the activation-file path above.
                            stream_length = binaryReader.ReadInt32();
                            if (stream_length > 512) {
                                stream_length = 512;
                            }
                            for (n = 0; n < 60; n++) {
                                for (m = 0; m < 513; m++) {
                                    channel[n, m] = binaryReader.ReadByte();
                                }
                            }
                            for (m = 0; m < 513; m++) {
                                nofade_channel[m] = binaryReader.ReadByte();
                            }

                            // The fallback path does not rewrite last_show, because the value it
                            // just used is already stored there.
                            set_channel_check();
                            menu4item1.PerformClick();
                        }
                        else this.Text = "DMX Generator - [untitled]";
                        binaryReader.Close();
                } catch {
                        // Reached when neither file could be read. The scene data stays as the
                        // field initialisers left it, all zero.
                        this.Text = "DMX Generator - [untitled]";
                }
            }    
        }


         /// <summary>
         /// Application.Exit raises FormClosing on the open form, so the save and confirm prompts
         /// in form1_FormClosing still run and can cancel the exit.
         /// </summary>
         protected void MMExitClick(object who, EventArgs e) {
             Application.Exit();
         }


        /// <summary>
        /// MenuItem.ToString ends with "Text: " and the item's text. The tests run from the longest
        /// values down, and each returns on a match. That order matters because "Text: 128" also
        /// contains "Text: 12": clicking 128 must match its own test before the final one is
        /// reached.
        /// </summary>
        protected void MMChanClick(object who, EventArgs e) {
            string tempstring;
            // who is the clicked MenuItem, because every slot-count item registers this handler.
            tempstring = who.ToString();
            
            if (tempstring.Contains("Text: 512")) {
                stream_length = 512;
                set_channel_check();
                return;
            }
            if (tempstring.Contains("Text: 256")) {
                stream_length = 256;
                set_channel_check();
                return;
            }
            if (tempstring.Contains("Text: 192")) {
                stream_length = 192;
                set_channel_check();
                return;
            }
            if (tempstring.Contains("Text: 128")) {
                stream_length = 128;
                set_channel_check();
                return;
            }
            if (tempstring.Contains("Text: 64")) {
                stream_length = 64;
                set_channel_check();
                return;
            }
            if (tempstring.Contains("Text: 32")) {
                stream_length = 32;
                set_channel_check();
                return;
            }
            // Last test, reached only when no longer value matched, so it selects the item whose
            // text is exactly 12.
            if (tempstring.Contains("Text: 12")) {
                stream_length = 12;
                set_channel_check();
            }
        }


        /// <summary>
        /// Ticks exactly the slot-count item that equals stream_length and unticks the other six.
        /// If stream_length is not one of the seven menu values, no block runs and the ticks stay
        /// as they were.
        /// </summary>
        public void set_channel_check() {
            // check the channel selection on the menu
                if (stream_length == 512) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;
                }
                if (stream_length == 256) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;

                }
                if (stream_length == 192) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;
                }
                if (stream_length == 128) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;

                }
                if (stream_length == 64) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;

                }
                if (stream_length == 32) { MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = true;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = false;

                }
                // 12 is the smallest choice, where the 12-slot window covers the whole stream and
                // the navigation buttons cannot move it.
                if (stream_length == 12) {
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[0].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[1].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[2].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[3].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[4].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[5].Checked = false;
                    MyMenu.MenuItems[1].MenuItems[0].MenuItems[6].Checked = true;
                }

            // Resetting index to 12 keeps the window valid after the slot count shrinks. For
            // example, index 500 with a new length of 64 would otherwise point past slot 64.
            index = 12;
            Drawscreen();   // start the ball rolling
        }


        /// <summary>
        /// Switches output to the clicked port: stop the sender, move the tick, remember the
        /// choice, reopen.
        /// </summary>
        protected void MMCommClick(object who, EventArgs e) {
            byte n;
            // The port name is the clicked item's own text.
            comportname = ((MenuItem)who).Text;
            // The sender leaves its loop at the next check of dmx_out_enable and then clears
            // dmx_being_sent. The spin that follows blocks the UI thread until the frame in
            // progress finishes, so the port is not closed under it. If no sender runs,
            // dmx_being_sent is already 0.
            dmx_out_enable = 0;
            while (dmx_being_sent == 1); // wait for thread to end
            // Goes through all 100 entries but only touches menu items whose entry is filled, so
            // no position past the real port list is reached.
            for (n = 0; n < comportnames.Length; n++) {
                if (comportnames[n] == comportname) {
                    MyMenu.MenuItems[1].MenuItems[1].MenuItems[n].Checked = true;
                }
                else if (comportnames[n] != null) MyMenu.MenuItems[1].MenuItems[1].MenuItems[n].Checked = false;
            }
            // Saved before opening. OpenCommPort replaces it with "none" if the open fails.
            Application.UserAppDataRegistry.SetValue("last_comport", comportname);
            // Reopens with the new name and, on success, starts a fresh sender thread.
            OpenCommPort();

        }


        /// <summary>
        /// Switches between playback (mode 1) and record (mode 2), showing or hiding the
        /// record-only controls and starting or ending the mixer thread.
        /// </summary>
        protected void MMModeClick(object who, EventArgs e) {
            byte n;
            string tempstring; 
            // ToString of the clicked MenuItem includes its text, which tells Playback apart from
            // Record.
            tempstring = who.ToString();
            // Playback branch. The faders become 0..100 percentage controls that scale stored
            // scenes.
            if (tempstring.Contains("Text: Playback")) {
                // The fader range and positions are reset only when coming from record; choosing
                // Playback again while in playback leaves the faders where they are.
                if (mode == 2) { // if changing from mode 2 to mode 1
                    foreach (Control c in this.Controls) {
                        if (c is TrackBar) {
                            (c as TrackBar).Maximum = 100;
                        }
                        if (c is TrackBar) {
                            (c as TrackBar).Value = 0;
                        }
                    }
                }
                // mode must be 1 before the mixer thread starts, because its loop runs only while
                // mode == 1.
                mode = 1;
                // The mixer reads these copies, not the controls, so zeroing them makes the mix
                // start from silence.
                for (n = 0; n < 12; n++) {   // to start all faders at zero
                    trackbar_values[n] = 0;
                }
                // In playback index only selects which slot numbers the boxes show; the mixer
                // ignores it.
                index = 12;
                Drawscreen();
                // Any armed Store state is dropped, because the flash buttons are hidden in
                // playback.
                clear_record();
                // The flash and record controls below act on dmx_stream directly, which the mixer
                // overwrites in playback, so they are hidden.
                button_flash1.Visible = button_flash2.Visible = button_flash3.Visible = button_flash4.Visible = button_flash5.Visible = button_flash6.Visible = false;
                button_flash7.Visible = button_flash8.Visible = button_flash9.Visible = button_flash10.Visible = button_flash11.Visible = button_flash12.Visible = false;
                MyMenu.MenuItems[2].MenuItems[0].Checked = true;  // set menu items
                MyMenu.MenuItems[2].MenuItems[1].Checked = false;
                checkBox1.Visible = checkBox2.Visible = checkBox3.Visible = checkBox4.Visible = checkBox5.Visible = checkBox6.Visible = false;
                checkBox7.Visible = checkBox8.Visible = checkBox9.Visible = checkBox10.Visible = checkBox11.Visible = checkBox12.Visible = false;
                label1.Visible = false;
                buttonrecord.Visible = button_restore.Visible = false;
                button_zerofaders.Visible = false;
                buttonrightcoarse.Visible = false;
                buttonrightfine.Visible = false;
                button_leftcoarse.Visible = false;
                button_leftfine.Visible = false;
                // One mixer thread runs while mode == 1: choosing playback while in playback keeps
                // it. It ends when mode leaves 1.
                if (mixer_thread == null || !mixer_thread.IsAlive) {
                    // evaluate_page runs until mode leaves 1 or program_run drops, then zeroes the
                    // output and ends.
                    mixer_thread = new Thread(evaluate_page); // define the worker thread
                    mixer_thread.Start(); // start mixer thread
                }
            } else { // if mode == record
                // Setting mode to 2 makes the mixer loop's condition fail at its next test.
                mode = 2;
                // The mixer thread zeroes the stream as it ends: wait for that before the faders
                // are drawn from it.
                if (mixer_thread != null) mixer_thread.Join();
                // Back to 0..255 so each fader maps one-to-one onto a slot value. Drawscreen below
                // sets every position from dmx_stream, which the ending mixer has zeroed.
                foreach (Control c in this.Controls) {
                    if (c is TrackBar) {
                        (c as TrackBar).Maximum = 255;
                    }
                }
                MyMenu.MenuItems[2].MenuItems[0].Checked = false;
                MyMenu.MenuItems[2].MenuItems[1].Checked = true;
                button_flash1.Visible = button_flash2.Visible = button_flash3.Visible = button_flash4.Visible = button_flash5.Visible = button_flash6.Visible = true;
                button_flash7.Visible = button_flash8.Visible = button_flash9.Visible = button_flash10.Visible = button_flash11.Visible = button_flash12.Visible = true;
                buttonrecord.Visible = button_restore.Visible = true;
                checkBox1.Visible = checkBox2.Visible = checkBox3.Visible = checkBox4.Visible = checkBox5.Visible = checkBox6.Visible = true;
                checkBox7.Visible = checkBox8.Visible = checkBox9.Visible = checkBox10.Visible = checkBox11.Visible = checkBox12.Visible = true;
                label1.Visible = true;
                button_zerofaders.Visible = true;
                buttonrightcoarse.Visible = true;
                buttonrightfine.Visible = true;
                button_leftcoarse.Visible = true;
                button_leftfine.Visible = true;
                // Refreshes the per-row data flags, which Drawscreen uses to highlight the
                // slot-number boxes.
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Configures and opens the port named in comportname, then starts a sender thread if the
        /// open succeeded. Callers stop any previous sender first: MMCommClick waits for it, and
        /// the constructor opens at most one port.
        /// </summary>
        private void OpenCommPort() {
                // set up comport
                USBRS485.Close();
                // Close, done just before this, lets a port that is already open be reconfigured;
                // the settings below only take full effect on Open.
                USBRS485.PortName = (comportname);
                USBRS485.Parity = Parity.None;
                // 250000 baud, 8 data bits, no parity and two stop bits is the DMX512 byte format:
                // 11 bit-times of 4 µs, or 44 µs per byte.
                USBRS485.BaudRate = 250000;
                // Two stop bits are part of the DMX512 byte format given above.
                USBRS485.StopBits = StopBits.Two;
                USBRS485.DataBits = 8;
                // Read and write operations give up after 50 ms instead of blocking indefinitely.
                USBRS485.ReadTimeout = 50;
                USBRS485.WriteTimeout = 50;
                USBRS485.Handshake = Handshake.None;

                // A missing or busy port makes Open throw. The catch reports it and leaves the
                // port closed, so no sender is started.
                try {
                    USBRS485.Open();
                }
                catch {
                    // Every port item is unticked, so the menu shows no active port.
                    MessageBox.Show("error opening comport");
                    for (byte n = 0; n < MyMenu.MenuItems[1].MenuItems[1].MenuItems.Count; n++) {
                        MyMenu.MenuItems[1].MenuItems[1].MenuItems[n].Checked = false;
                    }
                    // The failed port is forgotten, so the next start does not try it again.
                    Application.UserAppDataRegistry.SetValue("last_comport", "none");
                }
                // A new sender thread is started only on a successful open. It runs until the port
                // closes, output is disabled or the program ends.
                if (USBRS485.IsOpen) {
                    Thread send_thread = new Thread(send_dmx); // define the worker thread
                    send_thread.Start(); // start dmx thread

                }       
        }


        /// <summary>
        /// Refreshes the 12 fader columns from the current state. In record it shows dmx_stream
        /// values, no-fade ticks and data highlights; in playback it shows fader percentages. In
        /// both modes the top boxes show slot numbers index-11..index.
        /// </summary>
        private void Drawscreen() {
            // In record the faders mirror dmx_stream, so any change to the stream or to index is
            // shown by calling this method.
            if (mode == 2) {
                // Setting Value from code does not raise the Scroll event, so these lines do not
                // write back into dmx_stream.
                trackBar1.Value = dmx_stream[index - 11];
                trackBar2.Value = dmx_stream[index - 10];
                trackBar3.Value = dmx_stream[index - 9];
                trackBar4.Value = dmx_stream[index - 8];
                trackBar5.Value = dmx_stream[index - 7];
                trackBar6.Value = dmx_stream[index - 6];
                trackBar7.Value = dmx_stream[index - 5];
                trackBar8.Value = dmx_stream[index - 4];
                trackBar9.Value = dmx_stream[index - 3];
                trackBar10.Value = dmx_stream[index - 2];
                trackBar11.Value = dmx_stream[index - 1];
                trackBar12.Value = dmx_stream[index];
                // In record the lower boxes show raw 0..255 slot values.
                textbox_position1.Text = trackBar1.Value.ToString();
                textbox_position2.Text = trackBar2.Value.ToString();
                textbox_position3.Text = trackBar3.Value.ToString();
                textbox_position4.Text = trackBar4.Value.ToString();
                textbox_position5.Text = trackBar5.Value.ToString();
                textbox_position6.Text = trackBar6.Value.ToString();
                textbox_position7.Text = trackBar7.Value.ToString();
                textbox_position8.Text = trackBar8.Value.ToString();
                textbox_position9.Text = trackBar9.Value.ToString();
                textbox_position10.Text = trackBar10.Value.ToString();
                textbox_position11.Text = trackBar11.Value.ToString();
                textbox_position12.Text = trackBar12.Value.ToString();

                // Setting Checked raises CheckedChanged, which writes the same 0 or 1 back to the
                // same nofade_channel slot, so the stored flags do not change.
                if (nofade_channel[index - 11] == 1) checkBox1.Checked = true; else checkBox1.Checked = false;
                if (nofade_channel[index - 10] == 1) checkBox2.Checked = true; else checkBox2.Checked = false;
                if (nofade_channel[index - 9] == 1) checkBox3.Checked = true; else checkBox3.Checked = false;
                if (nofade_channel[index - 8] == 1) checkBox4.Checked = true; else checkBox4.Checked = false;
                if (nofade_channel[index - 7] == 1) checkBox5.Checked = true; else checkBox5.Checked = false;
                if (nofade_channel[index - 6] == 1) checkBox6.Checked = true; else checkBox6.Checked = false;
                if (nofade_channel[index - 5] == 1) checkBox7.Checked = true; else checkBox7.Checked = false;
                if (nofade_channel[index - 4] == 1) checkBox8.Checked = true; else checkBox8.Checked = false;
                if (nofade_channel[index - 3] == 1) checkBox9.Checked = true; else checkBox9.Checked = false;
                if (nofade_channel[index - 2] == 1) checkBox10.Checked = true; else checkBox10.Checked = false;
                if (nofade_channel[index - 1] == 1) checkBox11.Checked = true; else checkBox11.Checked = false;
                if (nofade_channel[index] == 1) checkBox12.Checked = true; else checkBox12.Checked = false;

                // With index = 12 + d, fader k (0-based) looks up row page * 12 + d + k. The guard
                // index < 24 - k keeps d + k below 12, so the lookup stays within the current
                // page's 12 rows. At index 12, which Record and Restore set, box k reflects row
                // page * 12 + k, the row that flash button k stores to or loads from. For example,
                // page 2, index 12, fader 4 gives row 27.
                if (index < 24) {  // trap errors
                    if (data_in_channel[page * 12 + index - 12] == 85) textbox_dmx1.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx1.BackColor = Color.White;
                }else textbox_dmx1.BackColor = Color.White;
                // Same rule for fader 2: offset index - 11 must stay below 12, so the test is
                // index < 23.
                if (index < 23) {  // trap errors
                    if (data_in_channel[page * 12 + index - 11] == 85) textbox_dmx2.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx2.BackColor = Color.White;
                }else textbox_dmx2.BackColor = Color.White;
                if (index < 22) {  // trap errors
                    if (data_in_channel[page * 12 + index - 10] == 85) textbox_dmx3.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx3.BackColor = Color.White;
                }else textbox_dmx3.BackColor = Color.White;
                if (index < 21) {  // trap errors
                    if (data_in_channel[page * 12 + index - 9] == 85) textbox_dmx4.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx4.BackColor = Color.White;
                }else textbox_dmx4.BackColor = Color.White;
                if (index < 20) {  // trap errors
                    if (data_in_channel[page * 12 + index - 8] == 85) textbox_dmx5.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx5.BackColor = Color.White;
                }else textbox_dmx5.BackColor = Color.White;
                if (index < 19) {  // trap errors
                    if (data_in_channel[page * 12 + index - 7] == 85) textbox_dmx6.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx6.BackColor = Color.White;
                }else textbox_dmx6.BackColor = Color.White;
                if (index < 18) {  // trap errors
                    if (data_in_channel[page * 12 + index - 6] == 85) textbox_dmx7.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx7.BackColor = Color.White;
                }else textbox_dmx7.BackColor = Color.White;
                if (index < 17) {  // trap errors
                    if (data_in_channel[page * 12 + index - 5] == 85) textbox_dmx8.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx8.BackColor = Color.White;
                }else textbox_dmx8.BackColor = Color.White;
                if (index < 16) {  // trap errors
                    if (data_in_channel[page * 12 + index - 4] == 85) textbox_dmx9.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx9.BackColor = Color.White;
                }else textbox_dmx9.BackColor = Color.White;
                if (index < 15) {  // trap errors
                    if (data_in_channel[page * 12 + index - 3] == 85) textbox_dmx10.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx10.BackColor = Color.White;
                }else textbox_dmx10.BackColor = Color.White;
                if (index < 14) {  // trap errors
                    if (data_in_channel[page * 12 + index - 2] == 85) textbox_dmx11.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx11.BackColor = Color.White;
                }else textbox_dmx11.BackColor = Color.White;
                // Fader 12 is highlighted only at index 12, where its row is page * 12 + 11.
                if (index < 13) {  // trap errors
                    if (data_in_channel[page * 12 + index - 1] == 85) textbox_dmx12.BackColor = Color.PaleGoldenrod; // highlight channels have data
                    else textbox_dmx12.BackColor = Color.White;
                }else textbox_dmx12.BackColor = Color.White;
            }
            else {
                // In playback the boxes show fader percentages. The mixer uses trackbar_values,
                // not this text.
                textbox_position1.Text = String.Format("{0}%", trackBar1.Value);
                textbox_position2.Text = String.Format("{0}%", trackBar2.Value);
                textbox_position3.Text = String.Format("{0}%", trackBar3.Value);
                textbox_position4.Text = String.Format("{0}%", trackBar4.Value);
                textbox_position5.Text = String.Format("{0}%", trackBar5.Value);
                textbox_position6.Text = String.Format("{0}%", trackBar6.Value);
                textbox_position7.Text = String.Format("{0}%", trackBar7.Value);
                textbox_position8.Text = String.Format("{0}%", trackBar8.Value);
                textbox_position9.Text = String.Format("{0}%", trackBar9.Value);
                textbox_position10.Text = String.Format("{0}%", trackBar10.Value);
                textbox_position11.Text = String.Format("{0}%", trackBar11.Value);
                textbox_position12.Text = String.Format("{0}%", trackBar12.Value);
            }
            // Slot numbers for the window: index 12 shows 1..12, and index 512 shows 501..512.
            textbox_dmx1.Text = String.Format("{0}", (index - 11));
            textbox_dmx2.Text = String.Format("{0}", (index - 10));
            textbox_dmx3.Text = String.Format("{0}", (index - 9));
            textbox_dmx4.Text = String.Format("{0}", (index - 8));
            textbox_dmx5.Text = String.Format("{0}", (index - 7));
            textbox_dmx6.Text = String.Format("{0}", (index - 6));
            textbox_dmx7.Text = String.Format("{0}", (index - 5));
            textbox_dmx8.Text = String.Format("{0}", (index - 4));
            textbox_dmx9.Text = String.Format("{0}", (index - 3));
            textbox_dmx10.Text = String.Format("{0}", (index - 2));
            textbox_dmx11.Text = String.Format("{0}", (index - 1));
            textbox_dmx12.Text = String.Format("{0}", (index));
        }


        /// <summary>
        /// Sender thread body. Each pass sends a break, then the start code and stream_length
        /// slots, then pauses briefly.
        /// </summary>
        private void send_dmx() { 
            // Sets its own enable so a restart after MMCommClick runs again.
            dmx_out_enable = 1;
            dmx_being_sent = 1;
            // Each pass re-checks all three conditions, so closing the port, disabling output or
            // ending the program stops the loop after the current frame.
            while (USBRS485.IsOpen && dmx_out_enable == 1 && program_run == 1) {
                // The start code must be 0 for dimmer data. It is also the single byte sent as the
                // break below, so it is set first.
                dmx_stream[0] = 0;
                // At this lower rate a zero byte (start bit plus 8 zero bits = 9 low bit-times)
                // holds the line low for 9 / 90000 = 100 µs, against 36 µs at 250000, above the
                // 88 µs a receiver needs to see a break. The longer low period is sent as the break.
                USBRS485.BaudRate = 90000;
                // One zero byte at 90000 baud, per the comment above.
                USBRS485.Write(dmx_stream, 0, 1);  //send break
                while (USBRS485.BytesToWrite != 0); // wait for break to be sent
                // The busy wait that follows only stops when the driver's output buffer is empty.
                // The 2 ms sleep gives the byte time to leave the line before the baud rate
                // changes.
                Thread.Sleep(2);
                // Back to the DMX rate for the start code and slots.
                USBRS485.BaudRate = 250000;
                // stream_length + 1 bytes: the start code at index 0, then slots 1..stream_length.
                // At 512 slots that is 513 × 44 µs ≈ 22.6 ms per frame.
                USBRS485.Write(dmx_stream, 0, stream_length + 1);  // send mark after break and dmx stream of length stream length
                while (USBRS485.BytesToWrite != 0); // wait for dmx to be sent
                // Short gap before the next break. The busy waits above already keep frames from
                // overlapping.
                Thread.Sleep(1);
            }
            // Lets MMCommClick's wait loop finish.
            dmx_being_sent = 0;
        }


        /// <summary>
        /// Moves the window one slot up, stopping at stream_length so fader 12 never passes the
        /// last slot sent.
        /// </summary>
        private void buttonrightfine_Click(object sender, EventArgs e) {
            // change to next channel
            if (index < (stream_length)) index++;
            Drawscreen();
        }

        /// <summary>
        /// Moves the window one slot down, stopping at 12 so fader 1 stays on slot 1.
        /// </summary>
        private void button_leftfine_Click(object sender, EventArgs e) {
            // change to next channel
            if (index > 12) index--;
            Drawscreen();
        }

        /// <summary>
        /// Steps back a full window of 12, clamped to 12. For example, index 30 becomes 18, and
        /// index 20 becomes 12.
        /// </summary>
        private void button_leftcoarse_Click(object sender, EventArgs e) {
            // change to next channel
            if (index > 24) 
                index -= 12;
            else
                index = 12;
            Drawscreen();
        }

        /// <summary>
        /// Steps forward a full window, clamped to stream_length. With stream_length 512, index 495
        /// becomes 507, and index 501 becomes 512, because 501 is not below 501.
        /// </summary>
        private void buttonrightcoarse_Click(object sender, EventArgs e) {
            // change to next channel
            if (index < (stream_length - 11)) 
                index += 12;
            else
                index = stream_length;
            Drawscreen();
        }

        /// <summary>
        /// Copies the position for the mixer. In record it also sets slot index-11 directly. The
        /// redraw updates the value or percent box.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e) {
            // The byte cast is exact: the range is 0..255 in record and 0..100 in playback.
            trackbar_values[0] = (byte) trackBar1.Value;
            // Only in record; in playback the mixer owns dmx_stream and would overwrite any direct
            // write on its next pass.
            if (mode == 2) dmx_stream[index - 11] = (byte)trackBar1.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 2 drives slot index-10 in record and scene row page * 12 + 1 in playback.
        /// </summary>
        private void trackBar2_Scroll(object sender, EventArgs e) {
            trackbar_values[1] = (byte)trackBar2.Value;
            if (mode == 2) dmx_stream[index - 10] = (byte)trackBar2.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 3 drives slot index-9 and scene row page * 12 + 2.
        /// </summary>
        private void trackBar3_Scroll(object sender, EventArgs e) {
            trackbar_values[2] = (byte)trackBar3.Value;
            if (mode == 2) dmx_stream[index - 9] = (byte)trackBar3.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 4 drives slot index-8 and scene row page * 12 + 3.
        /// </summary>
        private void trackBar4_Scroll(object sender, EventArgs e) {
            trackbar_values[3] = (byte)trackBar4.Value;
            if (mode == 2) dmx_stream[index - 8] = (byte)trackBar4.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 5 drives slot index-7 and scene row page * 12 + 4.
        /// </summary>
        private void trackBar5_Scroll(object sender, EventArgs e) {
            trackbar_values[4] = (byte)trackBar5.Value;
            if (mode == 2) dmx_stream[index - 7] = (byte)trackBar5.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 6 drives slot index-6 and scene row page * 12 + 5.
        /// </summary>
        private void trackBar6_Scroll(object sender, EventArgs e) {
            trackbar_values[5] = (byte)trackBar6.Value;
            if (mode == 2) dmx_stream[index - 6] = (byte)trackBar6.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 7 drives slot index-5 and scene row page * 12 + 6.
        /// </summary>
        private void trackBar7_Scroll(object sender, EventArgs e) {
            trackbar_values[6] = (byte)trackBar7.Value;
            if (mode == 2) dmx_stream[index - 5] = (byte)trackBar7.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 8 drives slot index-4 and scene row page * 12 + 7.
        /// </summary>
        private void trackBar8_Scroll(object sender, EventArgs e) {
            trackbar_values[7] = (byte)trackBar8.Value;
            if (mode == 2) dmx_stream[index - 4] = (byte)trackBar8.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 9 drives slot index-3 and scene row page * 12 + 8.
        /// </summary>
        private void trackBar9_Scroll(object sender, EventArgs e) {
            trackbar_values[8] = (byte)trackBar9.Value;
            if (mode == 2) dmx_stream[index - 3] = (byte)trackBar9.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 10 drives slot index-2 and scene row page * 12 + 9.
        /// </summary>
        private void trackBar10_Scroll(object sender, EventArgs e) {
            trackbar_values[9] = (byte)trackBar10.Value;
            if (mode == 2) dmx_stream[index - 2] = (byte)trackBar10.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 11 drives slot index-1 and scene row page * 12 + 10.
        /// </summary>
        private void trackBar11_Scroll(object sender, EventArgs e) {
            trackbar_values[10] = (byte)trackBar11.Value;
            if (mode == 2) dmx_stream[index - 1] = (byte)trackBar11.Value;
            Drawscreen();
        }

        /// <summary>
        /// Fader 12 drives slot index and scene row page * 12 + 11.
        /// </summary>
        private void trackBar12_Scroll(object sender, EventArgs e) {
            trackbar_values[11] = (byte)trackBar12.Value;
            if (mode == 2) dmx_stream[index] = (byte)trackBar12.Value;
            Drawscreen();
        }

        private void button_flash1_MouseUp(object sender, MouseEventArgs e) {
            trackbar_values[11] = (byte) trackBar12.Value;
            // Ends a flash by putting the slot back to its fader's value. After a Store or Load,
            // Drawscreen has already set the fader from dmx_stream, so this write leaves the slot
            // unchanged.
            dmx_stream[index - 11] = (byte)trackBar1.Value;
            button_flash1.BackColor = Color.White;
        }

        /// <summary>
        /// The button's text selects the action. "Flash" drives slot index-11 to full until
        /// MouseUp. "Store" copies the whole output frame into scene row page * 12. Anything else
        /// ("Load", set by Restore) copies that row back into the output.
        /// </summary>
        private void button_flash1_MouseDown(object sender, MouseEventArgs e) {
            int n;
            // The orange colour shows the press. Refresh paints it at once, because Store and Load
            // finish before the message loop would repaint.
            button_flash1.BackColor = Color.Orange;
            this.Refresh();
            // Flash buttons are visible only in record, so flashing writes dmx_stream while no
            // mixer thread runs.
            if (button_flash1.Text == "Flash")  // if in flash mode
                dmx_stream[index - 11] = 255; 
            else if (button_flash1.Text == "Store") {  // if in store mode
                // Marks the show as changed so New, Open and closing offer to save.
                data_changed_flag = 1;
                // Record moved index to 12 to show the page's rows; this puts back the window
                // saved when Record was pressed.
                index = stored_index;
                // All 513 bytes are copied, start code included, so the row is a complete frame
                // that Load can send back unchanged.
                for (n = 0; n < 513; n++)
                    channel[page * 12, n] = dmx_stream[n];
                // One Store ends record mode: every button goes back to "Flash" and the Record
                // button loses its colour.
                clear_record();
                // The stored row may now hold data, so the highlight flags are recomputed before
                // the redraw.
                check4datainchannels();
                Drawscreen();
            }else { // if in restore mode
                // Load restores the saved window before the redraw, so the faders show the loaded
                // values at the slots the user was viewing.
                index = stored_index;
                // The whole row replaces the output frame, and the sender transmits it on its next
                // pass.
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12, n];
                // One Load ends restore mode, the same way Store ends record mode.
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-2 flash by putting slot index-10 back to the fader value.
        /// </summary>
        private void button_flash2_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 10] = (byte)trackBar2.Value;
            button_flash2.BackColor = Color.White;
        }

        /// <summary>
        /// Same as fader 1, with slot index-10 for Flash and scene row page * 12 + 1 for Store and
        /// Load.
        /// </summary>
        private void button_flash2_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash2.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash2.Text == "Flash")  // if in flash mode
                dmx_stream[index - 10] = 255;
            else if (button_flash2.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 1, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 1, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-3 flash at slot index-9.
        /// </summary>
        private void button_flash3_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 9] = (byte)trackBar3.Value;
            button_flash3.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 3 uses slot index-9 and scene row page * 12 + 2.
        /// </summary>
        private void button_flash3_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash3.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash3.Text == "Flash")  // if in flash mode
                dmx_stream[index - 9] = 255;
            else if (button_flash3.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 2, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 2, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-4 flash at slot index-8.
        /// </summary>
        private void button_flash4_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 8] = (byte)trackBar4.Value;
            button_flash4.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 4 uses slot index-8 and scene row page * 12 + 3.
        /// </summary>
        private void button_flash4_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash4.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash4.Text == "Flash")  // if in flash mode
                dmx_stream[index - 8] = 255;
            else if (button_flash4.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 3, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 3, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-5 flash at slot index-7.
        /// </summary>
        private void button_flash5_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 7] = (byte)trackBar5.Value;
            button_flash5.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 5 uses slot index-7 and scene row page * 12 + 4.
        /// </summary>
        private void button_flash5_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash5.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash5.Text == "Flash")  // if in flash mode
                dmx_stream[index - 7] = 255;
            else if (button_flash5.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 4, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 4, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-6 flash at slot index-6.
        /// </summary>
        private void button_flash6_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 6] = (byte)trackBar6.Value;
            button_flash6.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 6 uses slot index-6 and scene row page * 12 + 5.
        /// </summary>
        private void button_flash6_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash6.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash6.Text == "Flash")  // if in flash mode
                dmx_stream[index - 6] = 255;
            else if (button_flash6.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 5, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 5, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-7 flash at slot index-5.
        /// </summary>
        private void button_flash7_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 5] = (byte)trackBar7.Value;
            button_flash7.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 7 uses slot index-5 and scene row page * 12 + 6.
        /// </summary>
        private void button_flash7_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash7.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash7.Text == "Flash")  // if in flash mode
                dmx_stream[index - 5] = 255;
            else if (button_flash7.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 6, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 6, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-8 flash at slot index-4.
        /// </summary>
        private void button_flash8_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 4] = (byte)trackBar8.Value;
            button_flash8.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 8 uses slot index-4 and scene row page * 12 + 7.
        /// </summary>
        private void button_flash8_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash8.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash8.Text == "Flash")  // if in flash mode
                dmx_stream[index - 4] = 255;
            else if (button_flash8.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 7, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 7, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-9 flash at slot index-3.
        /// </summary>
        private void button_flash9_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 3] = (byte)trackBar9.Value;
            button_flash9.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 9 uses slot index-3 and scene row page * 12 + 8.
        /// </summary>
        private void button_flash9_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash9.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash9.Text == "Flash")  // if in flash mode
                dmx_stream[index - 3] = 255;
            else if (button_flash9.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 8, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 8, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-10 flash at slot index-2.
        /// </summary>
        private void button_flash10_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 2] = (byte)trackBar10.Value;
            button_flash10.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 10 uses slot index-2 and scene row page * 12 + 9.
        /// </summary>
        private void button_flash10_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash10.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash10.Text == "Flash")  // if in flash mode
                dmx_stream[index - 2] = 255;
            else if (button_flash10.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 9, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 9, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-11 flash at slot index-1.
        /// </summary>
        private void button_flash11_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index - 1] = (byte)trackBar11.Value;
            button_flash11.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 11 uses slot index-1 and scene row page * 12 + 10.
        /// </summary>
        private void button_flash11_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash11.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash11.Text == "Flash")  // if in flash mode
                dmx_stream[index - 1] = 255;
            else if (button_flash11.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 10, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 10, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }

        /// <summary>
        /// Ends a fader-12 flash at slot index.
        /// </summary>
        private void button_flash12_MouseUp(object sender, MouseEventArgs e) {
            dmx_stream[index] = (byte)trackBar12.Value;
            button_flash12.BackColor = Color.White;
        }

        /// <summary>
        /// Fader 12 uses slot index and scene row page * 12 + 11, the last row of the page. On page
        /// 4 that is row 59, the last of the 60.
        /// </summary>
        private void button_flash12_MouseDown(object sender, MouseEventArgs e) {
            int n;
            button_flash12.BackColor = Color.Orange;
            this.Refresh();
            if (button_flash12.Text == "Flash")  // if in flash mode
                dmx_stream[index] = 255;
            else if (button_flash12.Text == "Store") {  // if in store mode
                data_changed_flag = 1;
                index = stored_index;
                for (n = 0; n < 513; n++)
                    channel[page * 12 + 11, n] = dmx_stream[n];
                clear_record();
                check4datainchannels();
                Drawscreen();
            } else { // if in restore mode
                index = stored_index;
                for (n = 0; n < 513; n++)
                    dmx_stream[n] = channel[page * 12 + 11, n];
                clear_restore();
                check4datainchannels();
                Drawscreen();
            }
        }
        

        /// <summary>
        /// Selects page 0, rows 0..11. Store and Load use these rows, and in playback a fader at
        /// zero picks up its row from the new page. Only the chosen button keeps the highlight
        /// colour.
        /// </summary>
        private void buttonpage1_Click(object sender, EventArgs e) {
            page = 0;  // change page
            buttonpage1.BackColor = Color.LightSkyBlue; // page 1 highlight colour
            buttonpage2.BackColor = buttonpage3.BackColor = buttonpage4.BackColor = buttonpage5.BackColor = Color.White;
            Drawscreen();
        }

        /// <summary>
        /// Page 1 covers rows 12..23.
        /// </summary>
        private void buttonpage2_Click(object sender, EventArgs e) {
            page = 1;  // change page
            buttonpage2.BackColor = Color.LightSkyBlue; // page 2 highlight colour
            buttonpage1.BackColor = buttonpage3.BackColor = buttonpage4.BackColor = buttonpage5.BackColor = Color.White;
            Drawscreen();
        }

        /// <summary>
        /// Page 2 covers rows 24..35.
        /// </summary>
        private void buttonpage3_Click(object sender, EventArgs e) {
            page = 2;  // change page
            buttonpage3.BackColor = Color.LightSkyBlue; // page 3 highlight colour
            buttonpage2.BackColor = buttonpage1.BackColor = buttonpage4.BackColor = buttonpage5.BackColor = Color.White;
            Drawscreen();
        }

        /// <summary>
        /// Page 3 covers rows 36..47.
        /// </summary>
        private void buttonpage4_Click(object sender, EventArgs e) {
            page = 3;  // change page
            buttonpage4.BackColor = Color.LightSkyBlue; // page 4 highlight colour
            buttonpage2.BackColor = buttonpage3.BackColor = buttonpage1.BackColor = buttonpage5.BackColor = Color.White;
            Drawscreen();
        }

        /// <summary>
        /// Page 4 covers rows 48..59.
        /// </summary>
        private void buttonpage5_Click(object sender, EventArgs e) {
            page = 4;  // change page
            buttonpage5.BackColor = Color.LightSkyBlue; // page 5 highlight colour
            buttonpage2.BackColor = buttonpage3.BackColor = buttonpage4.BackColor = buttonpage1.BackColor = Color.White;
            Drawscreen();
        }

        /// <summary>
        /// Toggles record mode. Record and restore state is kept in the button colours (LightSalmon
        /// for record, LightGreen for restore) and in the flash button texts, which the MouseDown
        /// handlers read.
        /// </summary>
        private void buttonrecord_Click(object sender, EventArgs e) {
            // An armed Restore is cancelled first, and index goes back so that the value saved
            // below is the window from before Restore.
            if (button_restore.BackColor == Color.LightGreen) {
                button_restore.BackColor = Color.White;
                index = stored_index;
            }    
            // A second press cancels recording: the window comes back and the buttons return to
            // "Flash".
            if (buttonrecord.BackColor == Color.LightSalmon) {  // if record is in play
                index = stored_index;
                clear_record();
                Drawscreen();
                return;
            } else {
                // The current window is saved so that Store or cancel can return to it.
                stored_index = index;
                // index 12 makes the data highlights in Drawscreen line up with the page's 12
                // rows.
                index = 12;
                Drawscreen();
                buttonrecord.BackColor = Color.LightSalmon;
                // Relabelling the buttons arms Store: their MouseDown handlers test for this text.
                button_flash1.Text = button_flash2.Text = button_flash3.Text = button_flash4.Text = button_flash5.Text = button_flash6.Text = "Store";
                button_flash7.Text = button_flash8.Text = button_flash9.Text = button_flash10.Text = button_flash11.Text = button_flash12.Text = "Store";
            }
        }

        /// <summary>
        /// Returns the flash buttons to their flash action and marks record as not armed. It does
        /// not touch index.
        /// </summary>
        private void clear_record() {
            button_flash1.Text = button_flash2.Text = button_flash3.Text = button_flash4.Text = button_flash5.Text = button_flash6.Text = "Flash";
            button_flash7.Text = button_flash8.Text = button_flash9.Text = button_flash10.Text = button_flash11.Text = button_flash12.Text = "Flash";
            buttonrecord.BackColor = Color.White;
        }

        /// <summary>
        /// Same as clear_record, for restore mode.
        /// </summary>
        private void clear_restore() {
            button_flash1.Text = button_flash2.Text = button_flash3.Text = button_flash4.Text = button_flash5.Text = button_flash6.Text = "Flash";
            button_flash7.Text = button_flash8.Text = button_flash9.Text = button_flash10.Text = button_flash11.Text = button_flash12.Text = "Flash";
            button_restore.BackColor = Color.White;
        }


         /// <summary>
         /// Runs on the UI thread every 500 ms. It turns the mixer's per-fader flags into box
         /// colours, which the worker thread cannot set itself.
         /// </summary>
         private void timer1_Tick(object sender, EventArgs e) {
             // Only playback sets these colours; in record Drawscreen sets them from
             // data_in_channel.
             if(mode == 1) { 
                // Other flag values leave the colour unchanged. The mixer writes only 0, 85 and
                // 255.
                switch (flash_button_flags[0]) {
                    // 85 follows background_onoff, so the box alternates every tick: on for 500
                    // ms, off for 500 ms.
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx1.BackColor = Color.LightSalmon;
                        else textbox_dmx1.BackColor = Color.White;
                        break;
                    // 255 is a steady highlight for a fader whose row on the current page holds
                    // data.
                    case 255: // flash channels with full data
                        textbox_dmx1.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx1.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[1]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx2.BackColor = Color.LightSalmon;
                        else textbox_dmx2.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx2.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx2.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[2]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx3.BackColor = Color.LightSalmon;
                        else textbox_dmx3.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx3.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx3.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[3]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx4.BackColor = Color.LightSalmon;
                        else textbox_dmx4.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx4.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx4.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[4]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx5.BackColor = Color.LightSalmon;
                        else textbox_dmx5.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx5.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx5.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[5]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx6.BackColor = Color.LightSalmon;
                        else textbox_dmx6.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx6.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx6.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[6]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx7.BackColor = Color.LightSalmon;
                        else textbox_dmx7.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx7.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx7.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[7]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx8.BackColor = Color.LightSalmon;
                        else textbox_dmx8.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx8.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx8.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[8]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx9.BackColor = Color.LightSalmon;
                        else textbox_dmx9.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx9.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx9.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[9]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx10.BackColor = Color.LightSalmon;
                        else textbox_dmx10.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx10.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx10.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[10]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx11.BackColor = Color.LightSalmon;
                        else textbox_dmx11.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx11.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx11.BackColor = Color.White;
                        break;
                }
                switch (flash_button_flags[11]) {
                    case 85: // highlight channels with non-defaul data
                        if (background_onoff == 1) textbox_dmx12.BackColor = Color.LightSalmon;
                        else textbox_dmx12.BackColor = Color.White;
                        break;
                    case 255: // flash channels with full data
                        textbox_dmx12.BackColor = Color.LightSalmon;
                        break;
                    case 0: // turn off flash in channels with no data
                        textbox_dmx12.BackColor = Color.White;
                        break;
                }
             }

             // The phase flips on every tick, including in record, so blinking continues smoothly
             // after a switch back to playback.
             if (background_onoff == 1) background_onoff = 0;
                else background_onoff = 1;
        }


         /// <summary>
         /// Mixer thread for playback. Each pass rebuilds a frame in temp from the 12 faders in
         /// order and then writes it to dmx_stream. Passes run back to back until mode leaves 1 or
         /// program_run drops.
         /// </summary>
         private void evaluate_page() {
            // k records, for the fader being processed, whether its scene row holds any non-zero
            // slot.
            int n, k = 0;
            // The frame is built here rather than in dmx_stream, so the sender never sees a
            // half-mixed frame.
            byte[] temp = new byte[513];
            // At start every fader follows the page shown.
            for (n = 0; n < 12; n++) active_page_for_fader[n] = page;
            // mode is set to 2 by MMModeClick and program_run is cleared on close; either ends the
            // loop.
            while (mode == 1 && program_run == 1) {
                // Cleared on each pass, so the result depends only on the current fader positions.
                for (n = 0; n < 513; n++) {
                    temp[n] = 0;
                }
                // Called before each fader, so a fader pulled to zero adopts the current page
                // within the same pass.
                check_trackbars_and_page();
                // Reset so each fader's flag reflects only its own row.
                k = 0;
                // Slots run from 1 to stream_length. temp[0], the start code, stays 0.
                for (n = 1; n <= stream_length; n++) {
                    // The data test counts any non-zero slot, even when the fader is at 0%.
                    if (channel[active_page_for_fader[0] * 12, n] > 0) k = 1;
                    // Fader 1 sets temp directly instead of taking a maximum, because temp is all
                    // zero at this point. A normal slot is scaled by the percentage and truncated:
                    // 200 at 75% gives 150, and 255 at 33% gives 84. A no-fade slot gets its
                    // stored value at 50% or more, and otherwise stays 0.
                    if (nofade_channel[n] == 0) temp[n] =  (byte) (channel[active_page_for_fader[0] * 12, n] * (trackbar_values[0] / 100.0)); // evaluate normal channel                    
                    else if (trackbar_values[0] >= 50) temp[n] = channel[active_page_for_fader[0] * 12, n];  // if a no fade channel
                }
                // A latched fader from another page blinks (85). Otherwise the box is steady (255)
                // if the row holds data, or plain (0) if it does not.
                if (active_page_for_fader[0] != page) flash_button_flags[0] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[0] = 255;
                else flash_button_flags[0] = 0;

                // Page check for fader 2, made just before its contribution.
                check_trackbars_and_page();
                k = 0;
                // From fader 2 on, each slot keeps the highest value offered so far, so the
                // brightest contribution wins. For example, fader 1 giving 150 and fader 2 giving
                // 90 leaves 150.
                for (n = 1; n <= stream_length; n++) {
                    // A no-fade slot replaces temp only when its fader is at 50% or more and its
                    // stored value is higher than temp.
                    if (nofade_channel[n] == 1) {
                        // Both comparisons in the condition test the same thing: the stored value
                        // is above temp.
                        if (trackbar_values[1] >= 50 && channel[active_page_for_fader[1] * 12 + 1, n] > temp[n] && temp[n] < channel[active_page_for_fader[1] * 12 + 1, n]) temp[n] = channel[active_page_for_fader[1] * 12 + 1, n];  // evaluate no fade channel
                    } else if(temp[n] < (byte) (channel[ active_page_for_fader[1] * 12 + 1, n] * (trackbar_values[1] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[1] * 12 + 1, n] * (trackbar_values[1] / 100.0)); // evaluate normal channel
                    // The data flag is set from the unscaled stored value, so a row with data
                    // shows as such even at 0%.
                    if (channel[active_page_for_fader[1] * 12 + 1, n] > 0) k = 1;
                }                    
                // Same flag rule as for fader 1.
                if (active_page_for_fader[1] != page) flash_button_flags[1] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[1] = 255;
                else flash_button_flags[1] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[2] >= 50 && channel[active_page_for_fader[2] * 12 + 2, n] > temp[n] && temp[n] < channel[active_page_for_fader[2] * 12 + 2, n]) temp[n] = channel[active_page_for_fader[2] * 12 + 2, n];  // evaluate no fade channel
                    } else if (temp[n] < (byte)(channel[active_page_for_fader[2] * 12 + 2, n] * (trackbar_values[2] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[2] * 12 + 2, n] * (trackbar_values[2] / 100.0));
                    if (channel[active_page_for_fader[2] * 12 + 2, n] > 0) k = 1;                    
                }
                if (active_page_for_fader[2] != page) flash_button_flags[2] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[2] = 255;
                else flash_button_flags[2] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[3] >= 50 && channel[active_page_for_fader[3] * 12 + 3, n] > temp[n] && temp[n] < channel[active_page_for_fader[3] * 12 + 3, n]) temp[n] = channel[active_page_for_fader[3] * 12 + 3, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[3] * 12 + 3, n] * (trackbar_values[3] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[3] * 12 + 3, n] * (trackbar_values[3] / 100.0));
                    if (channel[active_page_for_fader[3] * 12+3, n] > 0) k = 1;
                }
                if (active_page_for_fader[3] != page) flash_button_flags[3] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[3] = 255;
                else flash_button_flags[3] = 0;

                check_trackbars_and_page();
                k = 0;

                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[4] >= 50 && channel[active_page_for_fader[4] * 12 + 4, n] > temp[n] && temp[n] < channel[active_page_for_fader[4] * 12 + 4, n]) temp[n] = channel[active_page_for_fader[4] * 12 + 4, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[4] * 12 + 4, n] * (trackbar_values[4] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[4] * 12 + 4, n] * (trackbar_values[4] / 100.0));
                    if (channel[active_page_for_fader[4] * 12 + 4, n] > 0) k = 1;
                }
                if (active_page_for_fader[4] != page) flash_button_flags[4] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[4] = 255;
                else flash_button_flags[4] = 0;


                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[5] >= 50 && channel[active_page_for_fader[5] * 12 + 5, n] > temp[n] && temp[n] < channel[active_page_for_fader[5] * 12 + 5, n]) temp[n] = channel[active_page_for_fader[5] * 12 + 5, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[5] * 12 + 5, n] * (trackbar_values[5] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[5] * 12 + 5, n] * (trackbar_values[5] / 100.0));
                    if (channel[active_page_for_fader[5] * 12 + 5, n] > 0) k = 1;
                }
                if (active_page_for_fader[5] != page) flash_button_flags[5] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[5] = 255;
                else flash_button_flags[5] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[6] >= 50 && channel[active_page_for_fader[6] * 12 + 6, n] > temp[n] && temp[n] < channel[active_page_for_fader[6] * 12 + 6, n]) temp[n] = channel[active_page_for_fader[6] * 12 + 6, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[6] * 12 + 6, n] * (trackbar_values[6] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[6] * 12 + 6, n] * (trackbar_values[6] / 100.0));
                    if (channel[active_page_for_fader[6] * 12 + 6, n] > 0) k = 1;
                }
                if (active_page_for_fader[6] != page) flash_button_flags[6] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[6] = 255;
                else flash_button_flags[6] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[7] >= 50 && channel[active_page_for_fader[7] * 12 + 7, n] > temp[n] && temp[n] < channel[active_page_for_fader[7] * 12 + 7, n]) temp[n] = channel[active_page_for_fader[7] * 12 + 7, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[7] * 12 + 7, n] * (trackbar_values[7] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[7] * 12 + 7, n] * (trackbar_values[7] / 100.0));
                    if (channel[active_page_for_fader[7] * 12 + 7, n] > 0) k = 1;
                }
                if (active_page_for_fader[7] != page) flash_button_flags[7] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[7] = 255;
                else flash_button_flags[7] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[8] >= 50 && channel[active_page_for_fader[8] * 12 + 8, n] > temp[n] && temp[n] < channel[active_page_for_fader[8] * 12 + 8, n]) temp[n] = channel[active_page_for_fader[8] * 12+8, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[8] * 12 + 8, n] * (trackbar_values[8] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[8] * 12 + 8, n] * (trackbar_values[8] / 100.0));
                    if (channel[active_page_for_fader[8] * 12 + 8, n] > 0) k = 1;
                }
                if (active_page_for_fader[8] != page) flash_button_flags[8] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[8] = 255;
                else flash_button_flags[8] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[9] >= 50 && channel[active_page_for_fader[9] * 12 + 9, n] > temp[n] && temp[n] < channel[active_page_for_fader[9] * 12 + 9, n]) temp[n] = channel[active_page_for_fader[9] * 12 + 9, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[9] * 12 + 9, n] * (trackbar_values[9] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[9] * 12 + 9, n] * (trackbar_values[9] / 100.0));
                    if (channel[active_page_for_fader[9] * 12 + 9, n] > 0) k = 1;
                }
                if (active_page_for_fader[9] != page) flash_button_flags[9] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[9] = 255;
                else flash_button_flags[9] = 0;

                check_trackbars_and_page();
                k = 0;
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[10] >= 50 && channel[active_page_for_fader[10] * 12 + 10, n] > temp[n] && temp[n] < channel[active_page_for_fader[10] * 12 + 10, n]) temp[n] = channel[active_page_for_fader[10] * 12 + 10, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[10] * 12 + 10, n] * (trackbar_values[10] / 100.0))) temp[n] = (byte)(channel[active_page_for_fader[10] * 12 + 10, n] * (trackbar_values[10] / 100.0));
                    if (channel[active_page_for_fader[10] * 12 + 10, n] > 0) k = 1;
                }
                if (active_page_for_fader[10] != page) flash_button_flags[10] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[10] = 255;
                else flash_button_flags[10] = 0;

                // Fader 12 is last, so its loop also copies each finished slot to the output.
                check_trackbars_and_page();
                k = 0;
                // At this point temp already holds the highest contribution of faders 1..11 for
                // every slot.
                for (n = 1; n <= stream_length; n++) {
                    if (nofade_channel[n] == 1) {
                        if (trackbar_values[11] >= 50 && channel[active_page_for_fader[11] * 12 + 11, n] > temp[n] && temp[n] < channel[active_page_for_fader[11] * 12 + 11, n]) temp[n] = channel[active_page_for_fader[11] * 12 + 11, n];  // evaluate no fade channel
                    }
                    else if (temp[n] < (byte)(channel[active_page_for_fader[11] * 12 + 11, n] * (trackbar_values[11] / 100.0))) temp[n] = (byte) (channel[active_page_for_fader[11] * 12 + 11, n] * (trackbar_values[11]/100.0));
                    if (channel[active_page_for_fader[11] * 12 + 11, n] > 0) k = 1;
                    // Each slot reaches dmx_stream only after all 12 faders have contributed to
                    // it.
                    dmx_stream[n] = temp[n];  // assign highest channel values to the dmx stream
                }
                if (active_page_for_fader[11] != page) flash_button_flags[11] = 85;   // highlight channel if fader is from another page
                else if (k == 1) flash_button_flags[11] = 255;
                else flash_button_flags[11] = 0;
            }
            // On exit the output goes to all zeros and every flag clears. Record mode therefore
            // starts from a blank stream, and MMModeClick joins this thread so that it sees that
            // blank stream.
            for (n = 0; n < 513; n++) dmx_stream[n] = 0;
             flash_button_flags[0] = flash_button_flags[1] = flash_button_flags[2] = flash_button_flags[3] = flash_button_flags[4] = flash_button_flags[5] = 0;
             flash_button_flags[6] = flash_button_flags[7] = flash_button_flags[8] = flash_button_flags[9] = flash_button_flags[10] = flash_button_flags[11] = 0;

         }


         /// <summary>
         /// A fader at zero takes the page shown; a raised fader keeps the page it had. For
         /// example, fader 3 raised on page 0 keeps row 2 after switching to page 1, and its box
         /// blinks. Once pulled to 0 it moves to row 14.
         /// </summary>
         private void check_trackbars_and_page() {
             // Runs on the mixer thread and reads the trackbar_values copies, never the controls.
             if (trackbar_values[0] == 0) active_page_for_fader[0] = page;
             if (trackbar_values[1] == 0) active_page_for_fader[1] = page;
             if (trackbar_values[2] == 0) active_page_for_fader[2] = page;
             if (trackbar_values[3] == 0) active_page_for_fader[3] = page;
             if (trackbar_values[4] == 0) active_page_for_fader[4] = page;
             if (trackbar_values[5] == 0) active_page_for_fader[5] = page;
             if (trackbar_values[6] == 0) active_page_for_fader[6] = page;
             if (trackbar_values[7] == 0) active_page_for_fader[7] = page;
             if (trackbar_values[8] == 0) active_page_for_fader[8] = page;
             if (trackbar_values[9] == 0) active_page_for_fader[9] = page;
             if (trackbar_values[10] == 0) active_page_for_fader[10] = page;
             if (trackbar_values[11] == 0) active_page_for_fader[11] = page;
         }


         /// <summary>
         /// Toggles restore mode, mirroring buttonrecord_Click. The flash buttons become "Load",
         /// which copies a page row back into the output.
         /// </summary>
         private void button_restore_Click(object sender, EventArgs e) {
             // An armed Record is cancelled first, and index goes back so that the window saved
             // below is the original one.
             if (buttonrecord.BackColor == Color.LightSalmon) {  // if record is active
                 buttonrecord.BackColor = Color.White;
                 index = stored_index;
             }
             // A second press cancels restore: the window comes back and the buttons return to
             // "Flash".
             if (button_restore.BackColor == Color.LightGreen) {
                 index = stored_index;
                 clear_restore();
                 Drawscreen();
                 return;
             }else {
                 // The window is saved, then moved to 12 so the highlights match the page rows
                 // that Load reads.
                 stored_index = index;
                 index = 12;
                 Drawscreen();
                 button_restore.BackColor = Color.LightGreen;
                button_flash1.Text = button_flash2.Text = button_flash3.Text = button_flash4.Text = button_flash5.Text = button_flash6.Text = "Load";
                button_flash7.Text = button_flash8.Text = button_flash9.Text = button_flash10.Text = button_flash11.Text = button_flash12.Text = "Load";
             }
         }


         /// <summary>
         /// Marks each of the 60 scene rows with 85 if any slot within stream_length is non-zero,
         /// otherwise 0. Slot 0 is not checked.
         /// </summary>
         private void check4datainchannels() { 
            int n;
            byte checkflag;
            for(byte row = 0; row < 60; row++) {
                checkflag = 0;
                // Slots above stream_length are ignored, so after the count shrinks a row holding
                // data only beyond it counts as empty.
                for (n = 1; n <= stream_length; n++) {
                    if (channel[row, n] != 0) {
                        checkflag = 85;
                    }
                }
                // Drawscreen reads these flags to highlight, at index 12, the boxes whose Load row
                // has data.
                data_in_channel[row] = checkflag;
            }
        }


         // File IO //
         private void NewFile(object who, EventArgs e) {
             byte n;
             int m;
             // Unsaved changes are offered for saving before anything is cleared.
             if (data_changed_flag == 1) {
                 DialogResult result1 = MessageBox.Show("Save changes?", "Open file", MessageBoxButtons.YesNo);
                 if (result1 == DialogResult.Yes) saveit();
             }
             // Only a Yes clears the data. stream_length and the port are kept.
             if (MessageBox.Show("New Show setup", "Clear data?", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                 for (n = 0; n < 60; n++) {
                     for (m = 0; m < 513; m++) channel[n, m] = 0;
                 }
                 for (m = 0; m < 513; m++) dmx_stream[m] = 0;
                 this.Text = "DMX Generator - [untitled]";
                 for (m = 0; m < 513; m++) nofade_channel[m] = 0;
                 // Forces record mode. From playback this also joins the mixer thread, which
                 // zeroes the output before the redraw.
                 MyMenu.MenuItems[2].MenuItems[1].PerformClick(); // set in record mode
                 check4datainchannels(); 
                 Drawscreen();
             }
         }

         /// <summary>
         /// Menu entry for saving; it always asks for a destination file.
         /// </summary>
         private void SaveFile(object who, EventArgs e) {
             saveit();
         }

         /// <summary>
         /// Writes the show in the layout every loader expects: the Int32 id, the Int32
         /// stream_length, 60 rows of 513 bytes, then the 513 no-fade bytes. That is 31301 bytes,
         /// equal to show_file_length.
         /// </summary>
         private void saveit() {
             byte n;
             int m;
             // If the dialog is cancelled, nothing is written and data_changed_flag stays set.
             SaveFileDialog SFD1 = new SaveFileDialog();
             SFD1.Title = "Select destination directory for show file";
             SFD1.InitialDirectory = @"c:\";
             SFD1.Filter = "Show files (*.shw)|*.shw|All files (*.*)|*.*";
             SFD1.FilterIndex = 1;
             SFD1.RestoreDirectory = true;
             // Only an OK result writes the file and updates the title, last_show and the changed
             // flag.
             if (SFD1.ShowDialog() == DialogResult.OK) {
                 // File.Create replaces any existing file with the same name.
                 FileStream fileStream = File.Create(SFD1.FileName);
                 BinaryWriter fileWriter = new BinaryWriter(fileStream);
                 // create files
                 fileWriter.Write(unique_show_save_id); // write file header
                 // stream_length is written as a 4-byte Int32, matching ReadInt32 in the loaders.
                 fileWriter.Write(stream_length); // write file length
                 // Rows are written in order 0..59, each with all 513 bytes, start code included.
                 for (n = 0; n < 60; n++) {
                     for (m = 0; m < 513; m++) fileWriter.Write(channel[n, m]);
                 }
                 // The no-fade row is written last, matching the loaders.
                 for (m = 0; m < 513; m++) fileWriter.Write(nofade_channel[m]);
 
                 // Closing the writer flushes it and closes the file stream.
                 fileWriter.Close();
                 this.Text = "DMX Generator - " + SFD1.FileName;
                 // Recorded so the next start reopens this show.
                 Application.UserAppDataRegistry.SetValue("last_show", SFD1.FileName);
                 // Saved data now matches memory, so later exits and file actions skip the save
                 // prompt.
                 data_changed_flag = 0;
             }
         }

         /// <summary>
         /// Offers to save, asks for a show file, then loads it if its length and header pass the
         /// check. A valid file leaves the form in playback with every fader at zero.
         /// </summary>
         private void OpenFile(object who, EventArgs e) {
             DialogResult result1;
             // Unsaved changes are offered for saving before they are replaced.
             if (data_changed_flag == 1) {
                 result1 = MessageBox.Show("Save changes?", "Open file", MessageBoxButtons.YesNo);
                 if (result1 == DialogResult.Yes) saveit();
             }
             byte n;
             int m;
             OpenFileDialog initDialog = new OpenFileDialog();
             initDialog.Title = "Select show file to open";
             initDialog.InitialDirectory = @"c:\";
             initDialog.Filter = "Show files (*.shw)|*.shw|All files (*.*)|*.*";
             initDialog.FilterIndex = 1;
             initDialog.RestoreDirectory = true;
             // Cancelling the dialog leaves everything unchanged.
             if (initDialog.ShowDialog() == DialogResult.OK) {
                 // The file is opened read-only. No handler is set up here for a file that cannot
                 // be opened.
                 FileStream fileStream = new FileStream(initDialog.FileName, FileMode.Open, FileAccess.Read);
                 BinaryReader fileReader = new BinaryReader(fileStream);
                 // open files
                 if (fileStream.Length >= show_file_length && fileReader.ReadInt32() == unique_show_save_id) { // if file is long enough and header matches
                     // The same layout and 512 cap as the constructor's loaders.
                     stream_length = fileReader.ReadInt32();
                     // Capping at 512 keeps the sender's write within dmx_stream's 513 bytes.
                     if (stream_length > 512) {
                         stream_length = 512;
                     }
                     for (n = 0; n < 60; n++) {
                         for (m = 0; m < 513; m++) channel[n, m] = fileReader.ReadByte();
                     }
                     for (m = 0; m < 513; m++) nofade_channel[m] = fileReader.ReadByte();
                     fileReader.Close();
                     this.Text = "DMX Generator - " + initDialog.FileName;
                     Application.UserAppDataRegistry.SetValue("last_show", initDialog.FileName);

                     // Ticks the loaded slot count and resets index before the mode switch
                     // redraws.
                     set_channel_check();
                     // MMModeClick zeroes the faders only when coming from record. Zeroing them
                     // here also covers opening a file while already in playback.
                     trackBar1.Value = 0; trackBar2.Value = 0; trackBar3.Value = 0; trackBar4.Value = 0; trackBar5.Value = 0; trackBar6.Value = 0;
                     trackBar7.Value = 0; trackBar8.Value = 0; trackBar9.Value = 0; trackBar10.Value = 0; trackBar11.Value = 0; trackBar12.Value = 0;
                     // Switches to playback, starting the mixer thread if none is running, and
                     // zeroes trackbar_values.
                     MyMenu.MenuItems[2].MenuItems[0].PerformClick(); // set in playback mode
                     // Recomputes the data flags for the loaded rows.
                     check4datainchannels(); 
                     Drawscreen();
                 }
                 else { fileReader.Close(); MessageBox.Show("Error, not valid show file"); }
             }
         }



    //   help
         private void manual_load(object who, EventArgs e) {
             // The manual is opened through the system's default handler for web addresses.
             string manual = "http://www.manual-host.example/htm/dmx_generator_manual.htm";
             // Process.Start with an address uses the shell's registered handler. If that throws
             // Win32Exception, the catch below passes the address to xdg-open instead.
             try {
                 Process.Start(manual);
             }
             catch (System.ComponentModel.Win32Exception) {
                 // Mono's shell execute of an address fails on Linux before it tries xdg-open: hand
                 // the address to xdg-open directly.
                 Process.Start("xdg-open", manual);
             }
         }

         /// <summary>
         /// Shows AboutBox1 modeless, so the main form stays usable while it is open.
         /// </summary>
         private void AboutBox(object who, EventArgs e) {
             AboutBox1 aboutbox = new AboutBox1();
             aboutbox.Show();
         }

        /// <summary>
        /// Blackout for record mode: clears the whole output, start code included, and redraws the
        /// faders at zero. The button is visible only in record.
        /// </summary>
        private void button_zerofaders_Click(object sender, EventArgs e) {
            int n;
            // Only the live output is cleared; stored scene rows are untouched.
            for (n = 0; n < 513; n++)
                    dmx_stream[n] = 0;
                Drawscreen();
        }

        /// <summary>
        /// Runs on every close, including Exit through Application.Exit. It asks to save if there
        /// are changes, otherwise asks for confirmation, and clears program_run only when closing
        /// goes ahead.
        /// </summary>
        private void form1_FormClosing(object sender, FormClosingEventArgs e) {
            // With unsaved changes, a Yes/No/Cancel prompt replaces the plain confirmation; the
            // return below skips the confirmation.
            if (data_changed_flag == 1) {
                    // ask for save
                    DialogResult result1 = MessageBox.Show("Save changes?", "Exit Program", MessageBoxButtons.YesNoCancel);
                    // Yes saves first, then lets the close continue. program_run = 0 stops both
                    // worker loops.
                    if (result1 == DialogResult.Yes) { saveit(); program_run = 0; FormClosing -= new FormClosingEventHandler(this.MMExitClick);  }
                    if (result1 == DialogResult.No) { program_run = 0; FormClosing -= new FormClosingEventHandler(this.MMExitClick); }
                    // Cancel keeps the form open, and the workers keep running.
                    if (result1 == DialogResult.Cancel) e.Cancel = true;
                        return;
                    
                }
                // Without unsaved changes, the user still confirms the exit.
                DialogResult result2 = MessageBox.Show("confirm exit", "Exit Program", MessageBoxButtons.YesNo);
                // program_run = 0 stops the sender and mixer loops, so neither keeps running after
                // the form closes.
                if (result2 == DialogResult.Yes) { program_run = 0; FormClosing -= new FormClosingEventHandler(this.MMExitClick);  }
                if (result2 == DialogResult.No) e.Cancel = true;

}

        /// <summary>
        /// Sets or clears the no-fade flag for slot index-11. It also runs when Drawscreen sets
        /// Checked, which writes back the same value. The check boxes are visible only in record.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            if (checkBox1.Checked == true) nofade_channel[index -11] = 1;
            else nofade_channel[index -11] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-10.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2.Checked == true) nofade_channel[index -10] = 1;
            else nofade_channel[index -10] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-9.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e) {
            if (checkBox3.Checked == true) nofade_channel[index -9] = 1;
            else nofade_channel[index -9] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-8.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e) {
            if (checkBox4.Checked == true) nofade_channel[index -8] = 1;
            else nofade_channel[index -8] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-7.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e) {
            if (checkBox5.Checked == true) nofade_channel[index -7] = 1;
            else nofade_channel[index -7] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-6.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e) {
            if (checkBox6.Checked == true) nofade_channel[index -6] = 1;
            else nofade_channel[index -6] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-5.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e) {
            if (checkBox7.Checked == true) nofade_channel[index -5] = 1;
            else nofade_channel[index -5] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-4.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e) {
            if (checkBox8.Checked == true) nofade_channel[index -4] = 1;
            else nofade_channel[index -4] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-3.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e) {
            if (checkBox9.Checked == true) nofade_channel[index -3] = 1;
            else nofade_channel[index -3] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-2.
        /// </summary>
        private void checkBox10_CheckedChanged(object sender, EventArgs e) {
            if (checkBox10.Checked == true) nofade_channel[index -2] = 1;
            else nofade_channel[index -2] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index-1.
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e) {
            if (checkBox11.Checked == true) nofade_channel[index -1] = 1;
            else nofade_channel[index -1] = 0;
        }

        /// <summary>
        /// No-fade flag for slot index, the highest slot in the window.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e) {
            if (checkBox12.Checked == true) nofade_channel[index] = 1;
            else nofade_channel[index] = 0;
        }


    }
}
