/*
 * Runs a Windows Forms window that connects to a Wiimote through WiimoteLib and to an NXT brick
 * through MindSqualls. Start first searches for controllers, then creates, subscribes and connects
 * a Wiimote. Its change events arrive off the UI thread and are queued onto it with BeginInvoke,
 * where buttons, raw accelerations, tilt text, LEDs and battery are shown. A form timer flips a
 * shared flag on each tick, and the report handler passes reports on only while the flag is set,
 * so the slider sets how long each show and skip phase lasts. The NXT group connects a brick on
 * the chosen port, and closing the form disconnects whichever devices were created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WiimoteLib;
using System.IO;
using NKH.MindSqualls;


namespace WiimoteNXT
{
    public class FormBorrowedCode : Form
    {
        /// <summary>
        /// A fresh collection is built by each search in WiimoteFindMe and is used nowhere else.
        /// The controller that is actually connected is the separate object Start creates.
        /// </summary>
        WiimoteLib.WiimoteCollection mWC;
        /// <summary>
        /// This is the controller the LED and rumble handlers talk to. Start points it at the same
        /// object as wm, and the Wiimote property can replace it.
        /// </summary>
        private WiimoteLib.Wiimote mWiimote;
        /// <summary>
        /// This is the controller Start creates and connects. Start, the extension handler and form
        /// closing all use it.
        /// </summary>
        Wiimote wm;
        private Dictionary<Guid, FormBorrowedCode> mWiimoteMap = new Dictionary<Guid, FormBorrowedCode>();
        Bitmap b = new Bitmap(200, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        Graphics g;
        /// <summary>
        /// It stays null until the first Connect to NXT, and each later Connect replaces it.
        /// </summary>
        NxtBrick brick;
        NxtMotor nxtmotor = new NxtMotor();
        /// <summary>
        /// The port number is read from numericUpDown_Port when Connect is clicked and then passed
        /// to the NxtBrick constructor.
        /// </summary>
        private byte thePortOut;
        /// <summary>
        /// The timer tick and the report handler share this gate, and it starts out false.
        /// </summary>
        bool isTick = false;
        public System.Windows.Forms.GroupBox groupBox_WiiMote;
        public System.Windows.Forms.CheckedListBox clbButtons;
        public System.Windows.Forms.GroupBox groupBox_Accel;
        public System.Windows.Forms.GroupBox groupBox_Battery;
        public System.Windows.Forms.ProgressBar pbBattery;
        public System.Windows.Forms.Label lblBattery;
        public System.Windows.Forms.GroupBox groupBox_Outputs;
        public System.Windows.Forms.CheckBox chkLED2;
        public System.Windows.Forms.CheckBox chkLED4;
        public System.Windows.Forms.CheckBox chkLED3;
        public System.Windows.Forms.CheckBox chkLED1;
        public System.Windows.Forms.CheckBox chkRumble;
        public System.Windows.Forms.Label lblAccel_Z;
        public System.Windows.Forms.Label lblAccel_Y;
        public System.Windows.Forms.Label lblAccel_X;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Label label_Message;
        public System.Windows.Forms.Label label_Y;
        public System.Windows.Forms.Label label_X;
        public System.Windows.Forms.Label label_Z;
        private System.Windows.Forms.Timer timer_Update;
        private System.Windows.Forms.TrackBar trackBar_Tick;
        private System.Windows.Forms.Label label_UpdateText;
        private System.Windows.Forms.Label label_UpdateTimerValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_Power;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Degrees;
        private System.Windows.Forms.Button button_DisconnectNXT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Button button_ConnectNXT;
        private System.Windows.Forms.GroupBox groupBox_NXT;
        private System.Windows.Forms.Label label_ZInfo;
        private System.Windows.Forms.Label label_YInfo;
        private System.Windows.Forms.Label label_XInfo;
        private System.Windows.Forms.PictureBox pictureBox_WiiMove;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor builds the controls first, because the lines after it read the slider's
        /// designer value of 15 and need the timer to exist.
        /// </summary>
        public FormBorrowedCode()
        {
            this.InitializeComponent();
            // g draws into the 200×200, 24-bit bitmap b.
            g = Graphics.FromImage(b);
            label_UpdateTimerValue.Text = "Milliseconds:  "
              + (trackBar_Tick.Value * 10).ToString();
            // The interval in milliseconds is the slider value times 10. The slider's 1–100 range
            // gives 10 to 1000 ms.
            timer_Update.Interval = trackBar_Tick.Value * 10;
            button_DisconnectNXT.Enabled = false;
            // Connect is enabled by Start, and Disconnect by a successful Connect.
            button_ConnectNXT.Enabled = false;
        }

        /// <summary>
        /// The order matters: handlers are attached before Connect, and the report type and LEDs
        /// are sent only after Connect, when a controller link exists.
        /// </summary>
        private void button_Start_Click(object sender, System.EventArgs e)
        {
            bool b = WiimoteFindMe();
            // A failed search stops here, even when an earlier Start set wm. The local b hides the
            // bitmap field.
            if (!b)
            {
                label_Message.Text = "No Wiimote! Cannot continue.";
                label_Message.ForeColor = Color.Red;
                return;
            }
            // A second Start replaces the controller, so the earlier one is released first.
            if (wm != null) wm.Disconnect();
            // Each Start makes a new Wiimote object, and mWiimote is pointed at it so the LED and
            // rumble boxes drive that same controller.
            wm = new Wiimote();
            mWiimote = wm;
            wm.WiimoteChanged +=
                    new EventHandler<WiimoteChangedEventArgs>(wm_WiimoteChanged);
            wm.WiimoteExtensionChanged +=
                    new EventHandler<WiimoteExtensionChangedEventArgs>(wm_WiimoteExtensionChanged);
            wm.Connect();
            // Reports carry IR and accelerometer data. The true argument asks for continuous
            // reports.
            wm.SetReportType(InputReport.IRAccel, true);
            // All four LEDs start off, and the next report that is shown unchecks the LED boxes to
            // match.
            wm.SetLEDs(false, false, false, false);
            // The NXT connection is only offered once the controller is set up.
            button_ConnectNXT.Enabled = true;
        }

        /// <summary>
        /// WiimoteLib raises this for each input report off the UI thread, so it touches no
        /// controls and only forwards to UpdateState.
        /// </summary>
        void wm_WiimoteChanged(object sender, WiimoteChangedEventArgs args)
        {
            // isTick stays false until WiimoteFindMe starts the timer, so no report reaches the UI
            // before then.
            if (isTick)
            {
                this.UpdateState(args);
            }
        }

        /// <summary>
        /// Extension events are forwarded whether or not isTick is set.
        /// </summary>
        void wm_WiimoteExtensionChanged(object sender, WiimoteExtensionChangedEventArgs args)
        {
            this.UpdateExtension(args);
            // An inserted extension switches to a report type that includes extension data.
            // Removing it switches back to IR plus accelerometer.
            if (args.Inserted)
                wm.SetReportType(InputReport.IRAccelExtension, true);
            else wm.SetReportType(InputReport.IRAccel, true);
        }

        /// <summary>
        /// These delegate types have the same shapes as the two UI-thread update methods, so those
        /// methods can be handed to BeginInvoke.
        /// </summary>
        delegate void UpdateWiimoteStateDelegate(WiimoteChangedEventArgs args);
        delegate void UpdateExtensionChangedDelegate(WiimoteExtensionChangedEventArgs args);

        public void UpdateState(WiimoteChangedEventArgs args)
        {
            UpdateWiimoteStateDelegate d = new UpdateWiimoteStateDelegate(UpdateWiimoteChanged);
            // BeginInvoke queues the update onto the form's UI thread, because controls may only
            // be touched there. It does not wait for the update to finish.
            this.BeginInvoke(d, new object[] { args });
        }

        /// <summary>
        /// Extension events are queued the same way as in UpdateState.
        /// </summary>
        public void UpdateExtension(WiimoteExtensionChangedEventArgs args)
        {
            UpdateExtensionChangedDelegate d = new UpdateExtensionChangedDelegate(UpdateExtensionChanged);
            this.BeginInvoke(d, new object[] { args });
        }

        /// <summary>
        /// All four LED boxes share this handler, and each change sends the full set of four
        /// states, not only the box that changed.
        /// </summary>
        private void chkLED_CheckedChanged(object sender, System.EventArgs e)
        {
            // Before Start, mWiimote is null, so the checkboxes change only the form.
            if (mWiimote == null) return;
            mWiimote.SetLEDs(chkLED1.Checked, chkLED2.Checked, chkLED3.Checked, chkLED4.Checked);
        }

        /// <summary>
        /// Rumble follows only this checkbox, because nothing in the report path sets chkRumble.
        /// </summary>
        private void chkRumble_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mWiimote == null) return;
            mWiimote.SetRumble(chkRumble.Checked);
        }

        /// <summary>
        /// This runs on the UI thread through BeginInvoke and copies one report's state into the
        /// controls.
        /// </summary>
        private void UpdateWiimoteChanged(WiimoteChangedEventArgs args)
        {
            WiimoteState ws = args.WiimoteState;

            // These indexes must follow the item order in clbButtons: A, B, -, Home, +, 1, 2, Up,
            // Down, Left, Right.
            clbButtons.SetItemChecked(0, ws.ButtonState.A);
            clbButtons.SetItemChecked(1, ws.ButtonState.B);
            clbButtons.SetItemChecked(2, ws.ButtonState.Minus);
            clbButtons.SetItemChecked(3, ws.ButtonState.Home);
            clbButtons.SetItemChecked(4, ws.ButtonState.Plus);
            clbButtons.SetItemChecked(5, ws.ButtonState.One);
            clbButtons.SetItemChecked(6, ws.ButtonState.Two);
            clbButtons.SetItemChecked(7, ws.ButtonState.Up);
            clbButtons.SetItemChecked(8, ws.ButtonState.Down);
            clbButtons.SetItemChecked(9, ws.ButtonState.Left);
            clbButtons.SetItemChecked(10, ws.ButtonState.Right);
            lblAccel_X.Text = ws.AccelState.RawValues.X.ToString();
            lblAccel_Y.Text = ws.AccelState.RawValues.Y.ToString();
            lblAccel_Z.Text = ws.AccelState.RawValues.Z.ToString();
            // Each axis is read against the same band, strictly between 122 and 132, so 123 to 131
            // inclusive. For example, X = 125 gives LEVEL, 100 gives TIPPED LEFT and 140 gives
            // TIPPED RIGHT.
            Int32 k = ws.AccelState.RawValues.X;
            // A raw value of exactly 122 or 132 matches none of the three tests, so the label
            // keeps its previous text.
            if (k > 122 && k < 132) { label_XInfo.Text = "LEVEL"; }
            if (k < 122) { label_XInfo.Text = "TIPPED LEFT"; }
            if (k > 132) { label_XInfo.Text = "TIPPED RIGHT"; }

            k = ws.AccelState.RawValues.Y;
            if (k > 122 && k < 132) { label_YInfo.Text = "LEVEL"; }
            if (k < 122) { label_YInfo.Text = "BOTTOM DOWN"; }
            if (k > 132) { label_YInfo.Text = "TOP DOWN"; }

            // Z uses the same band but calls the middle ON EDGE, so 150 gives FACE UP and 110
            // gives BACK UP.
            k = ws.AccelState.RawValues.Z;
            if (k > 122 && k < 132) { label_ZInfo.Text = "ON EDGE"; }
            if (k < 122) { label_ZInfo.Text = "BACK UP"; }
            if (k > 132) { label_ZInfo.Text = "FACE UP"; }

            // Changing Checked here fires chkLED_CheckedChanged, which writes all four LEDs back
            // to the controller.
            chkLED1.Checked = ws.LEDState.LED1;
            chkLED2.Checked = ws.LEDState.LED2;
            chkLED3.Checked = ws.LEDState.LED3;
            chkLED4.Checked = ws.LEDState.LED4;
            // A Value above pbBattery.Maximum throws, so larger readings are capped.
            pbBattery.Value = (ws.Battery <= pbBattery.Maximum) ? ws.Battery : pbBattery.Maximum;
            // This works out to Battery * 100 / 192. For example, 192 gives 100.00 and 96 gives
            // 50.00.
            Single f = 4800 * (ws.Battery / 48f) / 192;
            // "F" prints two decimals, so a reading of 120 gives 62.50.
            lblBattery.Text = f.ToString("F");
        }

        /// <summary>
        /// This has no body, so extension events change nothing on the form. Switching the report
        /// type in wm_WiimoteExtensionChanged is their only effect.
        /// </summary>
        private void UpdateExtensionChanged(WiimoteExtensionChangedEventArgs args)
        {

        }

        /// <summary>
        /// This is write-only and sets only mWiimote, which the LED and rumble handlers use. It
        /// does not change wm, which Start, the event handlers and closing use.
        /// </summary>
        public Wiimote Wiimote
        {
            set { mWiimote = value; }
        }

        /// <summary>
        /// The brick is checked on its own, so it is disconnected even when Start was never
        /// pressed.
        /// </summary>
        private void FormBorrowedCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is only stopped and the controller disconnected when Start created a
            // controller.
            if (wm != null)
            {
                timer_Update.Stop();
                timer_Update.Dispose();
                wm.Disconnect();
            }
            if (brick != null) brick.Disconnect();
        }
        /// <summary>
        /// Every failure is shown in a message box and turned into false, so Start never sees an
        /// exception from the search. The catches run from most to least specific, and each has its
        /// own caption.
        /// </summary>
        private bool WiimoteFindMe()
        {
            mWC = new WiimoteCollection();
            try
            {
                mWC.FindAllWiimotes();
                // The timer is only started when the search succeeds, and the report gate depends
                // on it.
                timer_Update.Start();
                return true;
            }
            catch (WiimoteNotFoundException ex)
            {
                MessageBox.Show(ex.Message, "Wiimote not found error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (WiimoteException ex)
            {
                MessageBox.Show(ex.Message, "Wiimote error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unknown error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }



        private void timer_Update_Tick(object sender, EventArgs e)
        {
            // Flipping the flag on every tick lets controller reports through for one timer
            // interval and drops them for the next. At the default slider value of 15, that is 150
            // ms shown and 150 ms skipped.
            isTick = !isTick;
        }

        private void trackBar_Tick_Scroll(object sender, EventArgs e)
        {
            label_UpdateTimerValue.Text = "Milliseconds:  "
                + (trackBar_Tick.Value * 10).ToString();
            timer_Update.Interval = trackBar_Tick.Value * 10;
        }

        /// <summary>
        /// It reads the port, releases any earlier brick, then builds and connects a new one, and
        /// reports the outcome in label_Message.
        /// </summary>
        private void button_ConnectNXT_Click(object sender, EventArgs e)
        {
            // The last message is cleared so only this attempt's result shows.
            label_Message.Text = "";
            // The port box keeps the default 0–100 range, so the byte cast does not overflow.
            thePortOut = (byte)numericUpDown_Port.Value;
            // Connect stays enabled, so an earlier brick is released before it is replaced.
            if (brick != null) brick.Disconnect();
            brick = new NxtBrick(thePortOut);
            // A connect is only tried when the new brick reports that it is not connected.
            if (brick == null || !brick.IsConnected)
            {
                try
                {
                    // The Disconnect button is enabled only after Connect returns without
                    // throwing.
                    brick.Connect();
                    label_Message.Text = "Connected";
                    button_DisconnectNXT.Enabled = true;
                }
                catch (System.IO.IOException)
                {
                    label_Message.Text = "NXT Brick ON? Bluetooth ON? AND the Port Correct?";
                    // Disconnect is called after a failed connect, and Disconnect stays disabled.
                    brick.Disconnect();
                }
                catch (Exception ex)
                {
                    // Any failure other than an IO error shows a restart hint followed by the
                    // exception text.
                    String errorText = "Turn your brick OFF then ON and try again\n"
                        + "You must restart this program." + ex.Message;
                    label_Message.Text = errorText;
                    brick.Disconnect();
                }
            }
        }

        /// <summary>
        /// brick is not null here, because this button is only enabled after a successful Connect.
        /// </summary>
        private void button_DisconnectNXT_Click(object sender, EventArgs e)
        {
            brick.Disconnect();
            // Connect remains enabled, so the brick can be reconnected without restarting.
            button_DisconnectNXT.Enabled = false;
            label_Message.Text = "Disconnected";
        }

        /// <summary>
        /// The port value is read only when Connect is clicked, so changing the box has no effect
        /// until then.
        /// </summary>
        private void numericUpDown_Port_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDown_Degrees_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDown_Power_ValueChanged(object sender, EventArgs e)
        {

        }

        private void DoNothing()
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timer_Update, so disposing the form also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_WiiMote = new System.Windows.Forms.GroupBox();
            this.clbButtons = new System.Windows.Forms.CheckedListBox();
            this.groupBox_Accel = new System.Windows.Forms.GroupBox();
            this.label_ZInfo = new System.Windows.Forms.Label();
            this.label_YInfo = new System.Windows.Forms.Label();
            this.label_XInfo = new System.Windows.Forms.Label();
            this.label_Z = new System.Windows.Forms.Label();
            this.label_Y = new System.Windows.Forms.Label();
            this.label_X = new System.Windows.Forms.Label();
            this.lblAccel_Z = new System.Windows.Forms.Label();
            this.lblAccel_Y = new System.Windows.Forms.Label();
            this.lblAccel_X = new System.Windows.Forms.Label();
            this.groupBox_Battery = new System.Windows.Forms.GroupBox();
            this.pbBattery = new System.Windows.Forms.ProgressBar();
            this.lblBattery = new System.Windows.Forms.Label();
            this.groupBox_Outputs = new System.Windows.Forms.GroupBox();
            this.chkLED2 = new System.Windows.Forms.CheckBox();
            this.chkLED4 = new System.Windows.Forms.CheckBox();
            this.chkLED3 = new System.Windows.Forms.CheckBox();
            this.chkLED1 = new System.Windows.Forms.CheckBox();
            this.chkRumble = new System.Windows.Forms.CheckBox();
            this.button_Start = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.timer_Update = new System.Windows.Forms.Timer(this.components);
            this.trackBar_Tick = new System.Windows.Forms.TrackBar();
            this.label_UpdateText = new System.Windows.Forms.Label();
            this.label_UpdateTimerValue = new System.Windows.Forms.Label();
            this.numericUpDown_Power = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_Degrees = new System.Windows.Forms.NumericUpDown();
            this.button_DisconnectNXT = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.button_ConnectNXT = new System.Windows.Forms.Button();
            this.groupBox_NXT = new System.Windows.Forms.GroupBox();
            this.pictureBox_WiiMove = new System.Windows.Forms.PictureBox();
            this.groupBox_WiiMote.SuspendLayout();
            this.groupBox_Accel.SuspendLayout();
            this.groupBox_Battery.SuspendLayout();
            this.groupBox_Outputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Tick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Degrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.groupBox_NXT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WiiMove)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_WiiMote
            // 
            this.groupBox_WiiMote.Controls.Add(this.clbButtons);
            this.groupBox_WiiMote.Location = new System.Drawing.Point(19, 34);
            this.groupBox_WiiMote.Name = "groupBox_WiiMote";
            this.groupBox_WiiMote.Size = new System.Drawing.Size(86, 220);
            this.groupBox_WiiMote.TabIndex = 38;
            this.groupBox_WiiMote.TabStop = false;
            this.groupBox_WiiMote.Text = "Wiimote";
            // 
            // clbButtons
            // 
            this.clbButtons.FormattingEnabled = true;
            this.clbButtons.Items.AddRange(new object[] {
            "A",
            "B",
            "-",
            "Home",
            "+",
            "1",
            "2",
            "Up",
            "Down",
            "Left",
            "Right"});
            this.clbButtons.Location = new System.Drawing.Point(15, 18);
            this.clbButtons.Name = "clbButtons";
            this.clbButtons.Size = new System.Drawing.Size(56, 184);
            this.clbButtons.TabIndex = 1;
            // 
            // groupBox_Accel
            // 
            this.groupBox_Accel.Controls.Add(this.label_ZInfo);
            this.groupBox_Accel.Controls.Add(this.label_YInfo);
            this.groupBox_Accel.Controls.Add(this.label_XInfo);
            this.groupBox_Accel.Controls.Add(this.label_Z);
            this.groupBox_Accel.Controls.Add(this.label_Y);
            this.groupBox_Accel.Controls.Add(this.label_X);
            this.groupBox_Accel.Controls.Add(this.lblAccel_Z);
            this.groupBox_Accel.Controls.Add(this.lblAccel_Y);
            this.groupBox_Accel.Controls.Add(this.lblAccel_X);
            this.groupBox_Accel.Location = new System.Drawing.Point(203, 33);
            this.groupBox_Accel.Name = "groupBox_Accel";
            this.groupBox_Accel.Size = new System.Drawing.Size(155, 145);
            this.groupBox_Accel.TabIndex = 39;
            this.groupBox_Accel.TabStop = false;
            this.groupBox_Accel.Text = "Wiimote Accel";
            // 
            // label_ZInfo
            // 
            this.label_ZInfo.Location = new System.Drawing.Point(6, 118);
            this.label_ZInfo.Name = "label_ZInfo";
            this.label_ZInfo.Size = new System.Drawing.Size(100, 13);
            this.label_ZInfo.TabIndex = 59;
            this.label_ZInfo.Text = "Z Info";
            // 
            // label_YInfo
            // 
            this.label_YInfo.Location = new System.Drawing.Point(6, 78);
            this.label_YInfo.Name = "label_YInfo";
            this.label_YInfo.Size = new System.Drawing.Size(100, 13);
            this.label_YInfo.TabIndex = 48;
            this.label_YInfo.Text = "Y Info";
            // 
            // label_XInfo
            // 
            this.label_XInfo.Location = new System.Drawing.Point(6, 37);
            this.label_XInfo.Name = "label_XInfo";
            this.label_XInfo.Size = new System.Drawing.Size(100, 13);
            this.label_XInfo.TabIndex = 47;
            this.label_XInfo.Text = "X Info";
            // 
            // label_Z
            // 
            this.label_Z.AutoSize = true;
            this.label_Z.Location = new System.Drawing.Point(6, 101);
            this.label_Z.Name = "label_Z";
            this.label_Z.Size = new System.Drawing.Size(14, 13);
            this.label_Z.TabIndex = 46;
            this.label_Z.Text = "Z";
            // 
            // label_Y
            // 
            this.label_Y.AutoSize = true;
            this.label_Y.Location = new System.Drawing.Point(6, 62);
            this.label_Y.Name = "label_Y";
            this.label_Y.Size = new System.Drawing.Size(14, 13);
            this.label_Y.TabIndex = 45;
            this.label_Y.Text = "Y";
            // 
            // label_X
            // 
            this.label_X.AutoSize = true;
            this.label_X.Location = new System.Drawing.Point(6, 19);
            this.label_X.Name = "label_X";
            this.label_X.Size = new System.Drawing.Size(14, 13);
            this.label_X.TabIndex = 44;
            this.label_X.Text = "X";
            // 
            // lblAccel_Z
            // 
            this.lblAccel_Z.Location = new System.Drawing.Point(26, 101);
            this.lblAccel_Z.Name = "lblAccel_Z";
            this.lblAccel_Z.Size = new System.Drawing.Size(96, 13);
            this.lblAccel_Z.TabIndex = 5;
            this.lblAccel_Z.Text = "Accel Z";
            // 
            // lblAccel_Y
            // 
            this.lblAccel_Y.Location = new System.Drawing.Point(26, 61);
            this.lblAccel_Y.Name = "lblAccel_Y";
            this.lblAccel_Y.Size = new System.Drawing.Size(96, 13);
            this.lblAccel_Y.TabIndex = 4;
            this.lblAccel_Y.Text = "Accel Y";
            // 
            // lblAccel_X
            // 
            this.lblAccel_X.Location = new System.Drawing.Point(26, 19);
            this.lblAccel_X.Name = "lblAccel_X";
            this.lblAccel_X.Size = new System.Drawing.Size(96, 13);
            this.lblAccel_X.TabIndex = 3;
            this.lblAccel_X.Text = "Accel X";
            // 
            // groupBox_Battery
            // 
            this.groupBox_Battery.Controls.Add(this.pbBattery);
            this.groupBox_Battery.Controls.Add(this.lblBattery);
            this.groupBox_Battery.Location = new System.Drawing.Point(111, 184);
            this.groupBox_Battery.Name = "groupBox_Battery";
            this.groupBox_Battery.Size = new System.Drawing.Size(200, 52);
            this.groupBox_Battery.TabIndex = 40;
            this.groupBox_Battery.TabStop = false;
            this.groupBox_Battery.Text = "Battery";
            // 
            // pbBattery
            // 
            this.pbBattery.Location = new System.Drawing.Point(16, 19);
            this.pbBattery.Maximum = 200;
            this.pbBattery.Name = "pbBattery";
            this.pbBattery.Size = new System.Drawing.Size(128, 20);
            this.pbBattery.Step = 1;
            this.pbBattery.TabIndex = 6;
            // 
            // lblBattery
            // 
            this.lblBattery.AutoSize = true;
            this.lblBattery.Location = new System.Drawing.Point(149, 23);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(37, 13);
            this.lblBattery.TabIndex = 9;
            this.lblBattery.Text = "Power";
            // 
            // groupBox_Outputs
            // 
            this.groupBox_Outputs.Controls.Add(this.chkLED2);
            this.groupBox_Outputs.Controls.Add(this.chkLED4);
            this.groupBox_Outputs.Controls.Add(this.chkLED3);
            this.groupBox_Outputs.Controls.Add(this.chkLED1);
            this.groupBox_Outputs.Controls.Add(this.chkRumble);
            this.groupBox_Outputs.Location = new System.Drawing.Point(111, 34);
            this.groupBox_Outputs.Name = "groupBox_Outputs";
            this.groupBox_Outputs.Size = new System.Drawing.Size(86, 120);
            this.groupBox_Outputs.TabIndex = 41;
            this.groupBox_Outputs.TabStop = false;
            this.groupBox_Outputs.Text = "Outputs";
            // 
            // chkLED2
            // 
            this.chkLED2.AutoSize = true;
            this.chkLED2.Location = new System.Drawing.Point(8, 36);
            this.chkLED2.Name = "chkLED2";
            this.chkLED2.Size = new System.Drawing.Size(53, 17);
            this.chkLED2.TabIndex = 3;
            this.chkLED2.Text = "LED2";
            this.chkLED2.UseVisualStyleBackColor = true;
            this.chkLED2.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
            // 
            // chkLED4
            // 
            this.chkLED4.AutoSize = true;
            this.chkLED4.Location = new System.Drawing.Point(8, 76);
            this.chkLED4.Name = "chkLED4";
            this.chkLED4.Size = new System.Drawing.Size(53, 17);
            this.chkLED4.TabIndex = 3;
            this.chkLED4.Text = "LED4";
            this.chkLED4.UseVisualStyleBackColor = true;
            this.chkLED4.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
            // 
            // chkLED3
            // 
            this.chkLED3.AutoSize = true;
            this.chkLED3.Location = new System.Drawing.Point(8, 56);
            this.chkLED3.Name = "chkLED3";
            this.chkLED3.Size = new System.Drawing.Size(53, 17);
            this.chkLED3.TabIndex = 3;
            this.chkLED3.Text = "LED3";
            this.chkLED3.UseVisualStyleBackColor = true;
            this.chkLED3.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
            // 
            // chkLED1
            // 
            this.chkLED1.AutoSize = true;
            this.chkLED1.Location = new System.Drawing.Point(8, 16);
            this.chkLED1.Name = "chkLED1";
            this.chkLED1.Size = new System.Drawing.Size(53, 17);
            this.chkLED1.TabIndex = 3;
            this.chkLED1.Text = "LED1";
            this.chkLED1.UseVisualStyleBackColor = true;
            this.chkLED1.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
            // 
            // chkRumble
            // 
            this.chkRumble.AutoSize = true;
            this.chkRumble.Location = new System.Drawing.Point(8, 96);
            this.chkRumble.Name = "chkRumble";
            this.chkRumble.Size = new System.Drawing.Size(62, 17);
            this.chkRumble.TabIndex = 4;
            this.chkRumble.Text = "Rumble";
            this.chkRumble.UseVisualStyleBackColor = true;
            this.chkRumble.CheckedChanged += new System.EventHandler(this.chkRumble_CheckedChanged);
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(19, 316);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(86, 23);
            this.button_Start.TabIndex = 42;
            this.button_Start.Text = "Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // label_Message
            // 
            this.label_Message.Location = new System.Drawing.Point(23, 5);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(644, 20);
            this.label_Message.TabIndex = 43;
            this.label_Message.Text = "Messages Here";
            // 
            // timer_Update
            // 
            this.timer_Update.Tick += new System.EventHandler(this.timer_Update_Tick);
            // 
            // trackBar_Tick
            // 
            this.trackBar_Tick.AutoSize = false;
            this.trackBar_Tick.Location = new System.Drawing.Point(19, 282);
            this.trackBar_Tick.Maximum = 100;
            this.trackBar_Tick.Minimum = 1;
            this.trackBar_Tick.Name = "trackBar_Tick";
            this.trackBar_Tick.Size = new System.Drawing.Size(236, 22);
            this.trackBar_Tick.TabIndex = 44;
            this.trackBar_Tick.Value = 15;
            this.trackBar_Tick.Scroll += new System.EventHandler(this.trackBar_Tick_Scroll);
            // 
            // label_UpdateText
            // 
            this.label_UpdateText.AutoSize = true;
            this.label_UpdateText.Location = new System.Drawing.Point(16, 265);
            this.label_UpdateText.Name = "label_UpdateText";
            this.label_UpdateText.Size = new System.Drawing.Size(83, 13);
            this.label_UpdateText.TabIndex = 45;
            this.label_UpdateText.Text = "Update Wiimote";
            // 
            // label_UpdateTimerValue
            // 
            this.label_UpdateTimerValue.Location = new System.Drawing.Point(114, 265);
            this.label_UpdateTimerValue.Name = "label_UpdateTimerValue";
            this.label_UpdateTimerValue.Size = new System.Drawing.Size(155, 13);
            this.label_UpdateTimerValue.TabIndex = 46;
            this.label_UpdateTimerValue.Text = "Update Wiimote Scroll Value";
            // 
            // numericUpDown_Power
            // 
            this.numericUpDown_Power.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Power.Location = new System.Drawing.Point(214, 105);
            this.numericUpDown_Power.Name = "numericUpDown_Power";
            this.numericUpDown_Power.Size = new System.Drawing.Size(52, 20);
            this.numericUpDown_Power.TabIndex = 57;
            this.numericUpDown_Power.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_Power.ValueChanged += new System.EventHandler(this.numericUpDown_Power_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(161, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Power";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Degrees";
            // 
            // numericUpDown_Degrees
            // 
            this.numericUpDown_Degrees.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Degrees.Location = new System.Drawing.Point(214, 71);
            this.numericUpDown_Degrees.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_Degrees.Name = "numericUpDown_Degrees";
            this.numericUpDown_Degrees.Size = new System.Drawing.Size(52, 20);
            this.numericUpDown_Degrees.TabIndex = 53;
            this.numericUpDown_Degrees.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Degrees.ValueChanged += new System.EventHandler(this.numericUpDown_Degrees_ValueChanged);
            // 
            // button_DisconnectNXT
            // 
            this.button_DisconnectNXT.Location = new System.Drawing.Point(157, 19);
            this.button_DisconnectNXT.Name = "button_DisconnectNXT";
            this.button_DisconnectNXT.Size = new System.Drawing.Size(118, 23);
            this.button_DisconnectNXT.TabIndex = 51;
            this.button_DisconnectNXT.Text = "Disconnect from NXT";
            this.button_DisconnectNXT.UseVisualStyleBackColor = true;
            this.button_DisconnectNXT.Click += new System.EventHandler(this.button_DisconnectNXT_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Port";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(49, 67);
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_Port.TabIndex = 48;
            this.numericUpDown_Port.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_Port.ValueChanged += new System.EventHandler(this.numericUpDown_Port_ValueChanged);
            // 
            // button_ConnectNXT
            // 
            this.button_ConnectNXT.Location = new System.Drawing.Point(13, 19);
            this.button_ConnectNXT.Name = "button_ConnectNXT";
            this.button_ConnectNXT.Size = new System.Drawing.Size(101, 23);
            this.button_ConnectNXT.TabIndex = 47;
            this.button_ConnectNXT.Text = "Connect to NXT";
            this.button_ConnectNXT.UseVisualStyleBackColor = true;
            this.button_ConnectNXT.Click += new System.EventHandler(this.button_ConnectNXT_Click);
            // 
            // groupBox_NXT
            // 
            this.groupBox_NXT.Controls.Add(this.button_ConnectNXT);
            this.groupBox_NXT.Controls.Add(this.numericUpDown_Power);
            this.groupBox_NXT.Controls.Add(this.button_DisconnectNXT);
            this.groupBox_NXT.Controls.Add(this.label3);
            this.groupBox_NXT.Controls.Add(this.label2);
            this.groupBox_NXT.Controls.Add(this.label1);
            this.groupBox_NXT.Controls.Add(this.numericUpDown_Degrees);
            this.groupBox_NXT.Controls.Add(this.numericUpDown_Port);
            this.groupBox_NXT.Location = new System.Drawing.Point(374, 220);
            this.groupBox_NXT.Name = "groupBox_NXT";
            this.groupBox_NXT.Size = new System.Drawing.Size(288, 202);
            this.groupBox_NXT.TabIndex = 58;
            this.groupBox_NXT.TabStop = false;
            this.groupBox_NXT.Text = "NXT";
            // 
            // pictureBox_WiiMove
            // 
            this.pictureBox_WiiMove.Location = new System.Drawing.Point(374, 34);
            this.pictureBox_WiiMove.Name = "pictureBox_WiiMove";
            this.pictureBox_WiiMove.Size = new System.Drawing.Size(150, 150);
            this.pictureBox_WiiMove.TabIndex = 59;
            this.pictureBox_WiiMove.TabStop = false;
            // 
            // FormBorrowedCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 479);
            this.Controls.Add(this.pictureBox_WiiMove);
            this.Controls.Add(this.groupBox_NXT);
            this.Controls.Add(this.label_UpdateTimerValue);
            this.Controls.Add(this.label_UpdateText);
            this.Controls.Add(this.trackBar_Tick);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.groupBox_Outputs);
            this.Controls.Add(this.groupBox_Battery);
            this.Controls.Add(this.groupBox_Accel);
            this.Controls.Add(this.groupBox_WiiMote);
            this.Name = "FormBorrowedCode";
            this.Text = "Your Wiimote MUST be connected";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBorrowedCode_FormClosing);
            this.groupBox_WiiMote.ResumeLayout(false);
            this.groupBox_Accel.ResumeLayout(false);
            this.groupBox_Accel.PerformLayout();
            this.groupBox_Battery.ResumeLayout(false);
            this.groupBox_Battery.PerformLayout();
            this.groupBox_Outputs.ResumeLayout(false);
            this.groupBox_Outputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Tick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Degrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.groupBox_NXT.ResumeLayout(false);
            this.groupBox_NXT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WiiMove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
