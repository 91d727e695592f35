/*
 * Provides a settings panel that shows the properties of a CircleControl in text boxes, check
 * boxes, color swatches and a combo box, and writes edits back to it. Typing in a text box enables
 * its Set button. Clicking Set parses the text, assigns the value to cc, then calls the matching
 * Update method, which reads the value back from cc and disables the button again. The constructor
 * runs every Update method after InitializeComponent, so the widgets start out showing the values
 * the designer set. The cc AngleChanged event feeds the marker angle box and the last-event
 * labels, and the snap angles are rebuilt whenever this form changes the tick count or the angle
 * range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVMELIO;
using static EVMELIO.CircleControl;

namespace EditDefaults {
    public class MainForm : Form {
        /// <summary>
        /// Set only while ShowMouseButtons writes the check boxes. Each Checked assignment raises
        /// mouseButtons_Changed, and without this guard the first box written would push a partial
        /// mask back to the marker, dropping bits from boxes not yet updated.
        /// </summary>
        private bool showingMouseButtons;

        private System.ComponentModel.IContainer components;

        private SplitContainer lowerSplit;
        private Label label1;
        private CheckBox angleWrapCheckBox;
        private CircleControl cc;
        private TextBox angleMaxTextBox;
        private Label label2;
        private TextBox angleMinTextBox;
        private Button angleButton;
        private Button markerAngleButton;
        private TextBox markerAngleTextBox;
        private Label label3;
        private Label markerSolidColorLabel;
        private Button markerSolidColorButton;
        private Label label7;
        private Button markerBorderSizeButton;
        private TextBox markerBorderSizeTextBox;
        private Label label5;
        private Label markerBorderColorLabel;
        private Button markerBorderColorButton;
        private Label label4;
        private CheckBox leftCheckBox;
        private Button tickStartButton;
        private TextBox tickStartTextBox;
        private Label label9;
        private Button ticksButton;
        private TextBox ticksTextBox;
        private Label label8;
        private Label tickColorLabel;
        private Button tickColorButton;
        private Label label11;
        private Button tickSizeButton;
        private TextBox tickSizeTextBox;
        private Label label6;
        private SplitContainer mainSplit;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private CheckBox rightCheckBox;
        private CheckBox middleCheckBox;
        private Label label12;
        private ComboBox snapModeComboBox;
        private Label label10;
        private Label mouseModeLabel;
        private Label label13;
        private GroupBox changeGroupBox;
        private Label angleChangeLabel;
        private Label label16;
        private Label angleLabel;
        private Label label14;

        /// <summary>
        /// InitializeComponent must run first because it creates cc and every widget. Each Update
        /// call then copies a cc value into its widget.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            UpdateAngleRange();
            ShowMouseButtons();
            UpdateMarkerAngle();
            markerSolidColorLabel.BackColor = cc.PrimaryMarkerSolidColor;
            UpdateMarkerBorderSize();
            markerBorderColorLabel.BackColor = cc.PrimaryMarkerBorderColor;
            UpdateTicksAndSnapAngles();
            UpdateTickStart();
            UpdateTickSize();
            tickColorLabel.BackColor = cc.MajorTickColor;
            UpdateSnapMode();
        }

        /// <summary>
        /// Texts are written before the button is disabled, because writing them raises
        /// TextChanged, which enables angleButton. The values are read back from cc, so the boxes
        /// show what SetAngleMinMax actually stored rather than what was typed.
        /// </summary>
        private void UpdateAngleRange() {
            angleWrapCheckBox.Checked = cc.AngleWraps;
            angleMinTextBox.Text = cc.AngleMin.ToString("F2");
            angleMaxTextBox.Text = cc.AngleMax.ToString("F2");
            angleButton.Enabled = false;
        }
        private void UpdateMarkerAngle() {
            markerAngleTextBox.Text = cc.PrimaryMarkerAngle.ToString("F2");
            markerAngleButton.Enabled = false;
        }
        private void UpdateMarkerBorderSize() {
            markerBorderSizeTextBox.Text = cc.PrimaryMarkerBorderSize.ToString("F1");
            markerBorderSizeButton.Enabled = false;
        }
        /// <summary>
        /// Writing ticksTextBox re-enables ticksButton through TextChanged, so the button is
        /// disabled after that write.
        /// </summary>
        private void UpdateTicksAndSnapAngles() {
            ticksTextBox.Text = cc.MajorTicks.ToString();
            ticksButton.Enabled = false;
            var snapAngles = new List<float>();
            // One snap angle per major tick, taken from the control so they track MajorTicks.
            for(int i = 0; i < cc.MajorTicks; i++) { snapAngles.Add(cc.GetMajorTickAngle(i)); }
            // The spacing is the gap between the first two tick angles, so at least two ticks are
            // needed. For example, ticks at 0 and 36 give a span of 36.
            if(cc.MajorTicks > 1) {
                var span = Math.Abs(cc.GetMajorTickAngle(1) - cc.GetMajorTickAngle(0));
                // Adds negative multiples of the span down to AngleMin. With span 36 and AngleMin
                // -100 this adds -36 and -72. With AngleMin 0 it adds nothing.
                for(float f = -span; f >= cc.AngleMin; f -= span) { snapAngles.Add(f); }
                // Extends snap points from 360 upward to AngleMax. Example: spacing 36 and
                // AngleMax 450 add 360, 396 and 432.
                for(float f = 360; f <= cc.AngleMax; f += span) { snapAngles.Add(f); }
            }
            // A new array replaces the previous snap angles each time.
            cc.PrimaryMarkerSet.SnapAngles = snapAngles.ToArray();
        }
        private void UpdateTickStart() {
            tickStartTextBox.Text = cc.MajorTickStart.ToString("F3");
            tickStartButton.Enabled = false;
        }
        private void UpdateTickSize() {
            tickSizeTextBox.Text = cc.MajorTickSize.ToString("F3");
            tickSizeButton.Enabled = false;
        }
        /// <summary>
        /// The indexes follow the combo box item order: None, SnapOnMouseUp, SnapAlways. Any mode
        /// other than the first two maps to index 2.
        /// </summary>
        private void UpdateSnapMode() {
            if(cc.PrimaryMarkerSet.SnapMode == SnapMode.None) {
                snapModeComboBox.SelectedIndex = 0;
            } else if(cc.PrimaryMarkerSet.SnapMode == SnapMode.SnapOnMouseUp) {
                snapModeComboBox.SelectedIndex = 1;
            } else {
                snapModeComboBox.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Writing the marker angle text raises TextChanged, which would enable the Set button. It
        /// is disabled again so that a drag on the control does not leave an edit pending.
        /// </summary>
        private void cc_AngleChanged(object sender, AngleChangedArgs e) {
            markerAngleTextBox.Text = e.Angle.ToString("F2");
            markerAngleButton.Enabled = false;
            angleLabel.Text = e.Angle.ToString("F2");
            angleChangeLabel.Text = e.AngleChange.ToString("F2");
            mouseModeLabel.Text = e.Mouse.ToString();
        }
        /// <summary>
        /// Applies immediately, with no Set button.
        /// </summary>
        private void angleWrapCheckBox_CheckedChanged(object sender, EventArgs e) {
            cc.AngleWraps = angleWrapCheckBox.Checked;
        }
        /// <summary>
        /// Enabling the button marks an unapplied edit. The Update methods clear it.
        /// </summary>
        private void angleMinTextBox_TextChanged(object sender, EventArgs e) {
            angleButton.Enabled = true;
        }
        private void angleMaxTextBox_TextChanged(object sender, EventArgs e) {
            angleButton.Enabled = true;
        }
        /// <summary>
        /// Both bounds are parsed before either is applied. If one fails, a message is shown, cc is
        /// unchanged and the button stays enabled. Convert.ToSingle uses the current culture.
        /// </summary>
        private void angleButton_Click(object sender, EventArgs e) {
            float min;
            try {
                min = Convert.ToSingle(angleMinTextBox.Text);
            } catch {
                MessageBox.Show("Invalid AngleMin value");
                return;
            }
            float max;
            try {
                max = Convert.ToSingle(angleMaxTextBox.Text);
            } catch {
                MessageBox.Show("Invalid AngleMax value");
                return;
            }
            cc.SetAngleMinMax(min, max);
            UpdateAngleRange();
            // The snap angles depend on AngleMin and AngleMax as well as on the tick angles, so
            // they are rebuilt after the range changes.
            UpdateTicksAndSnapAngles();
        }
        /// <summary>
        /// DragButtons is a flags mask, and each check box reflects one bit of it.
        /// </summary>
        private void ShowMouseButtons() {
            showingMouseButtons = true;
            var buttons = cc.PrimaryMarker.DragButtons;
            leftCheckBox.Checked = (buttons & MouseButtons.Left) == MouseButtons.Left;
            middleCheckBox.Checked = (buttons & MouseButtons.Middle) == MouseButtons.Middle;
            rightCheckBox.Checked = (buttons & MouseButtons.Right) == MouseButtons.Right;
            showingMouseButtons = false;
        }
        /// <summary>
        /// Rebuilds the whole mask from all three boxes. For example, Left and Right checked gives
        /// Left|Right, and no box checked gives None.
        /// </summary>
        private void mouseButtons_Changed(object sender, EventArgs e) {
            if(!showingMouseButtons) {
                var buttons = MouseButtons.None;
                if(leftCheckBox.Checked) { buttons |= MouseButtons.Left; }
                if(middleCheckBox.Checked) { buttons |= MouseButtons.Middle; }
                if(rightCheckBox.Checked) { buttons |= MouseButtons.Right; }
                cc.PrimaryMarker.DragButtons = buttons;
            }
        }

        private void markerAngleTextBox_TextChanged(object sender, EventArgs e) {
            markerAngleButton.Enabled = true;
        }
        /// <summary>
        /// A parse failure or an exception from the setter shows a message and leaves the typed
        /// text and the enabled button as they were. On success the box is refilled from cc in F2
        /// format, so typing 12.5 shows 12.50.
        /// </summary>
        private void markerAngleButton_Click(object sender, EventArgs e) {
            try {
                cc.PrimaryMarkerAngle = Convert.ToSingle(markerAngleTextBox.Text);
                UpdateMarkerAngle();
            } catch {
                MessageBox.Show("Invalid MarkerAngle value");
            }
        }
        /// <summary>
        /// Cancelling the dialog leaves the color unchanged. On OK the swatch is refilled from cc
        /// after assignment.
        /// </summary>
        private void markerSolidColorButton_Click(object sender, EventArgs e) {
            var dlg = new ColorDialog();
            dlg.Color = cc.PrimaryMarkerSolidColor;
            if(dlg.ShowDialog() == DialogResult.OK) {
                cc.PrimaryMarkerSolidColor = dlg.Color;
                markerSolidColorLabel.BackColor = cc.PrimaryMarkerSolidColor;
            }
        }
        private void markerBorderSizeTextBox_TextChanged(object sender, EventArgs e) {
            markerBorderSizeButton.Enabled = true;
        }
        /// <summary>
        /// Follows the same pattern as markerAngleButton_Click, shown back with one decimal, so 2
        /// shows as 2.0.
        /// </summary>
        private void markerBorderSizeButton_Click(object sender, EventArgs e) {
            try {
                cc.PrimaryMarkerBorderSize = Convert.ToSingle(markerBorderSizeTextBox.Text);
                UpdateMarkerBorderSize();
            } catch {
                MessageBox.Show("Invalid MarkerBorderSize");
            }
        }
        private void markerBorderColorButton_Click(object sender, EventArgs e) {
            var dlg = new ColorDialog();
            dlg.Color = cc.PrimaryMarkerBorderColor;
            if(dlg.ShowDialog() == DialogResult.OK) {
                cc.PrimaryMarkerBorderColor = dlg.Color;
                markerBorderColorLabel.BackColor = cc.PrimaryMarkerBorderColor;
            }
        }

        private void ticksTextBox_TextChanged(object sender, EventArgs e) {
            ticksButton.Enabled = true;
        }
        /// <summary>
        /// Convert.ToInt32 rejects text such as 10.5. The snap angles are rebuilt because they come
        /// from the tick angles.
        /// </summary>
        private void ticksButton_Click(object sender, EventArgs e) {
            try {
                cc.MajorTicks = Convert.ToInt32(ticksTextBox.Text);
                UpdateTicksAndSnapAngles();
            } catch {
                MessageBox.Show("Invalid Ticks");
            }
        }
        private void tickStartTextBox_TextChanged(object sender, EventArgs e) {
            tickStartButton.Enabled = true;
        }
        /// <summary>
        /// Shown back with three decimals, so 0.4 shows as 0.400.
        /// </summary>
        private void tickStartButton_Click(object sender, EventArgs e) {
            try {
                cc.MajorTickStart = Convert.ToSingle(tickStartTextBox.Text);
                UpdateTickStart();
            } catch {
                MessageBox.Show("Invalid TickStart");
            }
        }
        private void tickSizeTextBox_TextChanged(object sender, EventArgs e) {
            tickSizeButton.Enabled = true;
        }
        /// <summary>
        /// Follows the same parse, assign and refresh pattern as tickStartButton_Click.
        /// </summary>
        private void tickSizeButton_Click(object sender, EventArgs e) {
            try {
                cc.MajorTickSize = Convert.ToSingle(tickSizeTextBox.Text);
                UpdateTickSize();
            } catch {
                MessageBox.Show("Invalid TickSize");
            }
        }
        private void tickColorButton_Click(object sender, EventArgs e) {
            var dlg = new ColorDialog();
            dlg.Color = cc.MajorTickColor;
            if(dlg.ShowDialog() == DialogResult.OK) {
                cc.MajorTickColor = dlg.Color;
                tickColorLabel.BackColor = cc.MajorTickColor;
            }
        }
        /// <summary>
        /// This is the inverse of UpdateSnapMode. Any index other than 0 or 1, including -1,
        /// selects SnapAlways.
        /// </summary>
        private void snapModeComboBox_SelectedValueChanged(object sender, EventArgs e) {
            if(snapModeComboBox.SelectedIndex == 0) {
                cc.PrimaryMarkerSet.SnapMode = SnapMode.None;
            } else if(snapModeComboBox.SelectedIndex == 1) {
                cc.PrimaryMarkerSet.SnapMode = SnapMode.SnapOnMouseUp;
            } else {
                cc.PrimaryMarkerSet.SnapMode = SnapMode.SnapAlways;
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler used above. The cc values set here, such as
        /// AngleMin 0, AngleMax 360, AngleWraps true and 10 major ticks, are the starting values
        /// that the constructor copies into the widgets. The marker polygon points and the help
        /// text are loaded from the form resources.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lowerSplit = new System.Windows.Forms.SplitContainer();
            this.mouseModeLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.snapModeComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rightCheckBox = new System.Windows.Forms.CheckBox();
            this.middleCheckBox = new System.Windows.Forms.CheckBox();
            this.leftCheckBox = new System.Windows.Forms.CheckBox();
            this.tickColorLabel = new System.Windows.Forms.Label();
            this.tickColorButton = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tickSizeButton = new System.Windows.Forms.Button();
            this.tickSizeTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tickStartButton = new System.Windows.Forms.Button();
            this.tickStartTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ticksButton = new System.Windows.Forms.Button();
            this.ticksTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.markerSolidColorLabel = new System.Windows.Forms.Label();
            this.markerSolidColorButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.markerBorderSizeButton = new System.Windows.Forms.Button();
            this.markerBorderSizeTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.markerBorderColorLabel = new System.Windows.Forms.Label();
            this.markerBorderColorButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.angleButton = new System.Windows.Forms.Button();
            this.markerAngleButton = new System.Windows.Forms.Button();
            this.markerAngleTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.angleMaxTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.angleMinTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.angleWrapCheckBox = new System.Windows.Forms.CheckBox();
            this.cc = new EVMELIO.CircleControl();
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.changeGroupBox = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.angleLabel = new System.Windows.Forms.Label();
            this.angleChangeLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lowerSplit.Panel1.SuspendLayout();
            this.lowerSplit.Panel2.SuspendLayout();
            this.lowerSplit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.changeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lowerSplit
            // 
            this.lowerSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowerSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.lowerSplit.IsSplitterFixed = true;
            this.lowerSplit.Location = new System.Drawing.Point(0, 0);
            this.lowerSplit.Name = "lowerSplit";
            // 
            // lowerSplit.Panel1
            // 
            this.lowerSplit.Panel1.Controls.Add(this.changeGroupBox);
            this.lowerSplit.Panel1.Controls.Add(this.label12);
            this.lowerSplit.Panel1.Controls.Add(this.snapModeComboBox);
            this.lowerSplit.Panel1.Controls.Add(this.label10);
            this.lowerSplit.Panel1.Controls.Add(this.groupBox1);
            this.lowerSplit.Panel1.Controls.Add(this.tickColorLabel);
            this.lowerSplit.Panel1.Controls.Add(this.tickColorButton);
            this.lowerSplit.Panel1.Controls.Add(this.label11);
            this.lowerSplit.Panel1.Controls.Add(this.tickSizeButton);
            this.lowerSplit.Panel1.Controls.Add(this.tickSizeTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label6);
            this.lowerSplit.Panel1.Controls.Add(this.tickStartButton);
            this.lowerSplit.Panel1.Controls.Add(this.tickStartTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label9);
            this.lowerSplit.Panel1.Controls.Add(this.ticksButton);
            this.lowerSplit.Panel1.Controls.Add(this.ticksTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label8);
            this.lowerSplit.Panel1.Controls.Add(this.markerSolidColorLabel);
            this.lowerSplit.Panel1.Controls.Add(this.markerSolidColorButton);
            this.lowerSplit.Panel1.Controls.Add(this.label7);
            this.lowerSplit.Panel1.Controls.Add(this.markerBorderSizeButton);
            this.lowerSplit.Panel1.Controls.Add(this.markerBorderSizeTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label5);
            this.lowerSplit.Panel1.Controls.Add(this.markerBorderColorLabel);
            this.lowerSplit.Panel1.Controls.Add(this.markerBorderColorButton);
            this.lowerSplit.Panel1.Controls.Add(this.label4);
            this.lowerSplit.Panel1.Controls.Add(this.angleButton);
            this.lowerSplit.Panel1.Controls.Add(this.markerAngleButton);
            this.lowerSplit.Panel1.Controls.Add(this.markerAngleTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label3);
            this.lowerSplit.Panel1.Controls.Add(this.angleMaxTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label2);
            this.lowerSplit.Panel1.Controls.Add(this.angleMinTextBox);
            this.lowerSplit.Panel1.Controls.Add(this.label1);
            this.lowerSplit.Panel1.Controls.Add(this.angleWrapCheckBox);
            // 
            // lowerSplit.Panel2
            // 
            this.lowerSplit.Panel2.Controls.Add(this.cc);
            this.lowerSplit.Size = new System.Drawing.Size(754, 505);
            this.lowerSplit.SplitterDistance = 249;
            this.lowerSplit.TabIndex = 0;
            // 
            // mouseModeLabel
            // 
            this.mouseModeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mouseModeLabel.Location = new System.Drawing.Point(112, 72);
            this.mouseModeLabel.Name = "mouseModeLabel";
            this.mouseModeLabel.Size = new System.Drawing.Size(56, 20);
            this.mouseModeLabel.TabIndex = 11;
            this.mouseModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 20);
            this.label13.TabIndex = 10;
            this.label13.Text = "MouseState:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 360);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(232, 20);
            this.label12.TabIndex = 35;
            this.label12.Text = "(MajorTicks are used as snap angles)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // snapModeComboBox
            // 
            this.snapModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.snapModeComboBox.FormattingEnabled = true;
            this.snapModeComboBox.Items.AddRange(new object[] {
            "None",
            "SnapOnMouseUp",
            "SnapAlways"});
            this.snapModeComboBox.Location = new System.Drawing.Point(120, 336);
            this.snapModeComboBox.Name = "snapModeComboBox";
            this.snapModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.snapModeComboBox.TabIndex = 34;
            this.snapModeComboBox.SelectedValueChanged += new System.EventHandler(this.snapModeComboBox_SelectedValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 336);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 20);
            this.label10.TabIndex = 33;
            this.label10.Text = "SnapMode:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rightCheckBox);
            this.groupBox1.Controls.Add(this.middleCheckBox);
            this.groupBox1.Controls.Add(this.leftCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(8, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 48);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Drag Buttons ";
            // 
            // rightCheckBox
            // 
            this.rightCheckBox.Location = new System.Drawing.Point(160, 16);
            this.rightCheckBox.Name = "rightCheckBox";
            this.rightCheckBox.Size = new System.Drawing.Size(64, 24);
            this.rightCheckBox.TabIndex = 2;
            this.rightCheckBox.Text = "&Right";
            this.rightCheckBox.UseVisualStyleBackColor = true;
            this.rightCheckBox.CheckedChanged += new System.EventHandler(this.mouseButtons_Changed);
            // 
            // middleCheckBox
            // 
            this.middleCheckBox.Location = new System.Drawing.Point(88, 16);
            this.middleCheckBox.Name = "middleCheckBox";
            this.middleCheckBox.Size = new System.Drawing.Size(64, 24);
            this.middleCheckBox.TabIndex = 1;
            this.middleCheckBox.Text = "&Middle";
            this.middleCheckBox.UseVisualStyleBackColor = true;
            this.middleCheckBox.CheckedChanged += new System.EventHandler(this.mouseButtons_Changed);
            // 
            // leftCheckBox
            // 
            this.leftCheckBox.Location = new System.Drawing.Point(16, 16);
            this.leftCheckBox.Name = "leftCheckBox";
            this.leftCheckBox.Size = new System.Drawing.Size(64, 24);
            this.leftCheckBox.TabIndex = 0;
            this.leftCheckBox.Text = "&Left";
            this.leftCheckBox.UseVisualStyleBackColor = true;
            this.leftCheckBox.CheckedChanged += new System.EventHandler(this.mouseButtons_Changed);
            // 
            // tickColorLabel
            // 
            this.tickColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tickColorLabel.Location = new System.Drawing.Point(120, 312);
            this.tickColorLabel.Name = "tickColorLabel";
            this.tickColorLabel.Size = new System.Drawing.Size(56, 20);
            this.tickColorLabel.TabIndex = 31;
            // 
            // tickColorButton
            // 
            this.tickColorButton.Location = new System.Drawing.Point(184, 312);
            this.tickColorButton.Name = "tickColorButton";
            this.tickColorButton.Size = new System.Drawing.Size(56, 22);
            this.tickColorButton.TabIndex = 32;
            this.tickColorButton.Text = "Select";
            this.tickColorButton.UseVisualStyleBackColor = true;
            this.tickColorButton.Click += new System.EventHandler(this.tickColorButton_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 312);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 20);
            this.label11.TabIndex = 30;
            this.label11.Text = "MajorTickColor:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tickSizeButton
            // 
            this.tickSizeButton.Location = new System.Drawing.Point(184, 288);
            this.tickSizeButton.Name = "tickSizeButton";
            this.tickSizeButton.Size = new System.Drawing.Size(56, 22);
            this.tickSizeButton.TabIndex = 29;
            this.tickSizeButton.Text = "Set";
            this.tickSizeButton.UseVisualStyleBackColor = true;
            this.tickSizeButton.Click += new System.EventHandler(this.tickSizeButton_Click);
            // 
            // tickSizeTextBox
            // 
            this.tickSizeTextBox.Location = new System.Drawing.Point(120, 288);
            this.tickSizeTextBox.Name = "tickSizeTextBox";
            this.tickSizeTextBox.Size = new System.Drawing.Size(56, 20);
            this.tickSizeTextBox.TabIndex = 28;
            this.tickSizeTextBox.TextChanged += new System.EventHandler(this.tickSizeTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 288);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 20);
            this.label6.TabIndex = 27;
            this.label6.Text = "MajorTickSize:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tickStartButton
            // 
            this.tickStartButton.Location = new System.Drawing.Point(184, 264);
            this.tickStartButton.Name = "tickStartButton";
            this.tickStartButton.Size = new System.Drawing.Size(56, 22);
            this.tickStartButton.TabIndex = 26;
            this.tickStartButton.Text = "Set";
            this.tickStartButton.UseVisualStyleBackColor = true;
            this.tickStartButton.Click += new System.EventHandler(this.tickStartButton_Click);
            // 
            // tickStartTextBox
            // 
            this.tickStartTextBox.Location = new System.Drawing.Point(120, 264);
            this.tickStartTextBox.Name = "tickStartTextBox";
            this.tickStartTextBox.Size = new System.Drawing.Size(56, 20);
            this.tickStartTextBox.TabIndex = 25;
            this.tickStartTextBox.TextChanged += new System.EventHandler(this.tickStartTextBox_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 264);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 20);
            this.label9.TabIndex = 24;
            this.label9.Text = "MajorTickStart:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ticksButton
            // 
            this.ticksButton.Location = new System.Drawing.Point(184, 240);
            this.ticksButton.Name = "ticksButton";
            this.ticksButton.Size = new System.Drawing.Size(56, 22);
            this.ticksButton.TabIndex = 23;
            this.ticksButton.Text = "Set";
            this.ticksButton.UseVisualStyleBackColor = true;
            this.ticksButton.Click += new System.EventHandler(this.ticksButton_Click);
            // 
            // ticksTextBox
            // 
            this.ticksTextBox.Location = new System.Drawing.Point(120, 240);
            this.ticksTextBox.Name = "ticksTextBox";
            this.ticksTextBox.Size = new System.Drawing.Size(56, 20);
            this.ticksTextBox.TabIndex = 22;
            this.ticksTextBox.TextChanged += new System.EventHandler(this.ticksTextBox_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 20);
            this.label8.TabIndex = 21;
            this.label8.Text = "MajorTicks:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // markerSolidColorLabel
            // 
            this.markerSolidColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.markerSolidColorLabel.Location = new System.Drawing.Point(120, 168);
            this.markerSolidColorLabel.Name = "markerSolidColorLabel";
            this.markerSolidColorLabel.Size = new System.Drawing.Size(56, 20);
            this.markerSolidColorLabel.TabIndex = 13;
            // 
            // markerSolidColorButton
            // 
            this.markerSolidColorButton.Location = new System.Drawing.Point(184, 168);
            this.markerSolidColorButton.Name = "markerSolidColorButton";
            this.markerSolidColorButton.Size = new System.Drawing.Size(56, 22);
            this.markerSolidColorButton.TabIndex = 14;
            this.markerSolidColorButton.Text = "Select";
            this.markerSolidColorButton.UseVisualStyleBackColor = true;
            this.markerSolidColorButton.Click += new System.EventHandler(this.markerSolidColorButton_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "MarkerSolidColor:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // markerBorderSizeButton
            // 
            this.markerBorderSizeButton.Location = new System.Drawing.Point(184, 192);
            this.markerBorderSizeButton.Name = "markerBorderSizeButton";
            this.markerBorderSizeButton.Size = new System.Drawing.Size(56, 22);
            this.markerBorderSizeButton.TabIndex = 17;
            this.markerBorderSizeButton.Text = "Set";
            this.markerBorderSizeButton.UseVisualStyleBackColor = true;
            this.markerBorderSizeButton.Click += new System.EventHandler(this.markerBorderSizeButton_Click);
            // 
            // markerBorderSizeTextBox
            // 
            this.markerBorderSizeTextBox.Location = new System.Drawing.Point(120, 192);
            this.markerBorderSizeTextBox.Name = "markerBorderSizeTextBox";
            this.markerBorderSizeTextBox.Size = new System.Drawing.Size(56, 20);
            this.markerBorderSizeTextBox.TabIndex = 16;
            this.markerBorderSizeTextBox.TextChanged += new System.EventHandler(this.markerBorderSizeTextBox_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 20);
            this.label5.TabIndex = 15;
            this.label5.Text = "MarkerBorderSize:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // markerBorderColorLabel
            // 
            this.markerBorderColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.markerBorderColorLabel.Location = new System.Drawing.Point(120, 216);
            this.markerBorderColorLabel.Name = "markerBorderColorLabel";
            this.markerBorderColorLabel.Size = new System.Drawing.Size(56, 20);
            this.markerBorderColorLabel.TabIndex = 19;
            // 
            // markerBorderColorButton
            // 
            this.markerBorderColorButton.Location = new System.Drawing.Point(184, 216);
            this.markerBorderColorButton.Name = "markerBorderColorButton";
            this.markerBorderColorButton.Size = new System.Drawing.Size(56, 22);
            this.markerBorderColorButton.TabIndex = 20;
            this.markerBorderColorButton.Text = "Select";
            this.markerBorderColorButton.UseVisualStyleBackColor = true;
            this.markerBorderColorButton.Click += new System.EventHandler(this.markerBorderColorButton_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "MarkerBorderColor:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // angleButton
            // 
            this.angleButton.Location = new System.Drawing.Point(184, 40);
            this.angleButton.Name = "angleButton";
            this.angleButton.Size = new System.Drawing.Size(56, 32);
            this.angleButton.TabIndex = 5;
            this.angleButton.Text = "Set";
            this.angleButton.UseVisualStyleBackColor = true;
            this.angleButton.Click += new System.EventHandler(this.angleButton_Click);
            // 
            // markerAngleButton
            // 
            this.markerAngleButton.Location = new System.Drawing.Point(184, 144);
            this.markerAngleButton.Name = "markerAngleButton";
            this.markerAngleButton.Size = new System.Drawing.Size(56, 22);
            this.markerAngleButton.TabIndex = 9;
            this.markerAngleButton.Text = "Set";
            this.markerAngleButton.UseVisualStyleBackColor = true;
            this.markerAngleButton.Click += new System.EventHandler(this.markerAngleButton_Click);
            // 
            // markerAngleTextBox
            // 
            this.markerAngleTextBox.Location = new System.Drawing.Point(120, 144);
            this.markerAngleTextBox.Name = "markerAngleTextBox";
            this.markerAngleTextBox.Size = new System.Drawing.Size(56, 20);
            this.markerAngleTextBox.TabIndex = 8;
            this.markerAngleTextBox.TextChanged += new System.EventHandler(this.markerAngleTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Mar&kerAngle:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // angleMaxTextBox
            // 
            this.angleMaxTextBox.Location = new System.Drawing.Point(120, 56);
            this.angleMaxTextBox.Name = "angleMaxTextBox";
            this.angleMaxTextBox.Size = new System.Drawing.Size(56, 20);
            this.angleMaxTextBox.TabIndex = 4;
            this.angleMaxTextBox.TextChanged += new System.EventHandler(this.angleMaxTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "AngleMa&x:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // angleMinTextBox
            // 
            this.angleMinTextBox.Location = new System.Drawing.Point(120, 32);
            this.angleMinTextBox.Name = "angleMinTextBox";
            this.angleMinTextBox.Size = new System.Drawing.Size(56, 20);
            this.angleMinTextBox.TabIndex = 2;
            this.angleMinTextBox.TextChanged += new System.EventHandler(this.angleMinTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "AngleMi&n:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // angleWrapCheckBox
            // 
            this.angleWrapCheckBox.Location = new System.Drawing.Point(120, 8);
            this.angleWrapCheckBox.Name = "angleWrapCheckBox";
            this.angleWrapCheckBox.Size = new System.Drawing.Size(104, 24);
            this.angleWrapCheckBox.TabIndex = 0;
            this.angleWrapCheckBox.Text = "Angle&Wrap";
            this.angleWrapCheckBox.UseVisualStyleBackColor = true;
            this.angleWrapCheckBox.CheckedChanged += new System.EventHandler(this.angleWrapCheckBox_CheckedChanged);
            // 
            // cc
            // 
            this.cc.AngleMax = 360F;
            this.cc.AngleMin = 0F;
            this.cc.AngleWraps = true;
            this.cc.Cursor = System.Windows.Forms.Cursors.Default;
            this.cc.CursorCanDrag = System.Windows.Forms.Cursors.Hand;
            this.cc.CursorCannotDrag = System.Windows.Forms.Cursors.Default;
            this.cc.CursorDragging = null;
            this.cc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cc.FixedBackground = false;
            this.cc.Location = new System.Drawing.Point(0, 0);
            this.cc.MajorTickColor = System.Drawing.Color.Black;
            this.cc.MajorTicks = 10;
            this.cc.MajorTickSize = 0.45F;
            this.cc.MajorTickStart = 0.4F;
            this.cc.MajorTickThickness = 0.45F;
            this.cc.MinorTickColor = System.Drawing.Color.Black;
            this.cc.MinorTickSize = 0.25F;
            this.cc.MinorTickStart = 0.5F;
            this.cc.MinorTickThickness = 0.45F;
            this.cc.Name = "cc";
            this.cc.PrimaryMarkerAngle = 0F;
            this.cc.PrimaryMarkerBorderColor = System.Drawing.Color.Black;
            this.cc.PrimaryMarkerBorderSize = 2F;
            this.cc.PrimaryMarkerPoints = new System.Drawing.PointF[] {
        ((System.Drawing.PointF)(resources.GetObject("cc.PrimaryMarkerPoints"))),
        ((System.Drawing.PointF)(resources.GetObject("cc.PrimaryMarkerPoints1"))),
        ((System.Drawing.PointF)(resources.GetObject("cc.PrimaryMarkerPoints2"))),
        ((System.Drawing.PointF)(resources.GetObject("cc.PrimaryMarkerPoints3")))};
            this.cc.PrimaryMarkerSolidColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.cc.Size = new System.Drawing.Size(501, 505);
            this.cc.Smoothing = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.cc.TabIndex = 0;
            this.cc.AngleChanged += new EVMELIO.CircleControl.AngleChangedHandler(this.cc_AngleChanged);
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplit.IsSplitterFixed = true;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = "mainSplit";
            this.mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.textBox1);
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.lowerSplit);
            this.mainSplit.Size = new System.Drawing.Size(754, 562);
            this.mainSplit.SplitterDistance = 53;
            this.mainSplit.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(754, 53);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // changeGroupBox
            // 
            this.changeGroupBox.Controls.Add(this.angleChangeLabel);
            this.changeGroupBox.Controls.Add(this.label16);
            this.changeGroupBox.Controls.Add(this.angleLabel);
            this.changeGroupBox.Controls.Add(this.mouseModeLabel);
            this.changeGroupBox.Controls.Add(this.label13);
            this.changeGroupBox.Controls.Add(this.label14);
            this.changeGroupBox.Location = new System.Drawing.Point(8, 392);
            this.changeGroupBox.Name = "changeGroupBox";
            this.changeGroupBox.Size = new System.Drawing.Size(232, 104);
            this.changeGroupBox.TabIndex = 36;
            this.changeGroupBox.TabStop = false;
            this.changeGroupBox.Text = " Last AngleChanged Event ";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 20);
            this.label14.TabIndex = 9;
            this.label14.Text = "Angle:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // angleLabel
            // 
            this.angleLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.angleLabel.Location = new System.Drawing.Point(112, 24);
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(56, 20);
            this.angleLabel.TabIndex = 12;
            this.angleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // angleChangeLabel
            // 
            this.angleChangeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.angleChangeLabel.Location = new System.Drawing.Point(112, 48);
            this.angleChangeLabel.Name = "angleChangeLabel";
            this.angleChangeLabel.Size = new System.Drawing.Size(56, 20);
            this.angleChangeLabel.TabIndex = 14;
            this.angleChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 20);
            this.label16.TabIndex = 13;
            this.label16.Text = "AngleChange:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 562);
            this.Controls.Add(this.mainSplit);
            this.MinimumSize = new System.Drawing.Size(250, 416);
            this.Name = "MainForm";
            this.Text = "CircleControl Example";
            this.lowerSplit.Panel1.ResumeLayout(false);
            this.lowerSplit.Panel1.PerformLayout();
            this.lowerSplit.Panel2.ResumeLayout(false);
            this.lowerSplit.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel1.PerformLayout();
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.changeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
