/*
 * Drives the EditDefaults form end to end with xUnit. Each test builds and shows a fresh MainForm
 * and looks up its CircleControl and editors by name. It then types values, ticks boxes, picks
 * colours or moves the mouse. Finally it checks the dial's properties, the form's labels and text
 * boxes, and colours sampled at points on the dial. Each test starts from the form's defaults
 * because xUnit makes a new instance of the class for every test and disposes it afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVMELIO;
using Xunit;
using static Tests.Ui;

namespace Tests {
    public class EditDefaultsTests : IDisposable {
        readonly Form form = new EditDefaults.MainForm();
        readonly CircleControl cc;

        public EditDefaultsTests() {
            Show(form);
            cc = Find<CircleControl>(form, "cc");
        }

        /// <summary>
        /// xUnit calls this after every test, so no form outlives its test.
        /// </summary>
        public void Dispose() { form.Dispose(); }

        string TextOf(string name) { return Find<Control>(form, name).Text; }

        [Fact]
        public void StartShowsExplanationEditorsAndDial() {
            Assert.Equal("CircleControl Example", form.Text);
            Assert.False(string.IsNullOrWhiteSpace(TextOf("textBox1")));
            Assert.True(Find<CheckBox>(form, "angleWrapCheckBox").Checked);
            // Angles show two decimals, the border size one, and tick start and size three. The
            // figures match the dial's defaults: a range of 0 to 360, 10 major ticks starting at
            // 0.4 and 0.45 long, and a marker border of 2.
            Assert.Equal(new[] { "0.00", "360.00", "0.00", "2.0", "10", "0.400", "0.450" },
                new[] { "angleMinTextBox", "angleMaxTextBox", "markerAngleTextBox", "markerBorderSizeTextBox",
                    "ticksTextBox", "tickStartTextBox", "tickSizeTextBox" }.Select(TextOf));
            Assert.True(Find<CheckBox>(form, "leftCheckBox").Checked);
            Assert.False(Find<CheckBox>(form, "rightCheckBox").Checked);
            Assert.Equal("None", Find<ComboBox>(form, "snapModeComboBox").Text);
            // Alpha 178 is (int)(0.7 × 255) from MakeArgb, and 169 is each channel of DarkGray,
            // the control's default marker fill.
            Assert.Equal(Color.FromArgb(178, 169, 169, 169), Find<Label>(form, "markerSolidColorLabel").BackColor);
            Assert.False(Find<Button>(form, "angleButton").Enabled);
            // The resources hold the control's own default marker.
            Assert.Equal(new CircleControl().PrimaryMarkerPoints, cc.PrimaryMarkerPoints);
            Assert.Same(Find<SplitContainer>(form, "lowerSplit").Panel2, cc.Parent);
            // (0.2, 0) lies inside the default diamond, which runs from x = -0.2 to its tip at
            // 0.9, so the sample is the translucent fill over the white ring.
            Near(Over(cc.PrimaryMarkerSolidColor, Color.White), ColourAt(cc, 0.2f, 0));
            // (-0.5, 0.02) lies beyond the marker's back point at -0.2. It sits between the
            // 180-degree major tick and the minor ticks at 172.8 and 187.2 degrees, so only the
            // white ring shows.
            Near(Color.White, ColourAt(cc, -0.5f, 0.02f));
        }

        [Fact]
        public void AngleRangeAppliesBothAndRebuildsSnapAngles() {
            Find<CheckBox>(form, "angleWrapCheckBox").Checked = false;
            Assert.False(cc.AngleWraps);
            Find<TextBox>(form, "angleMinTextBox").Text = "-100";
            // Min is typed without pressing its button, so this one press of angleButton must
            // apply both boxes, as the matching AngleMin and AngleMax show.
            Enter(form, "angleMaxTextBox", "450", "angleButton");
            Assert.Equal(-100, cc.AngleMin);
            Assert.Equal(450, cc.AngleMax);
            Assert.Equal("-100.00", TextOf("angleMinTextBox"));
            Assert.False(Find<Button>(form, "angleButton").Enabled);
            // The expected list starts with the ten major tick angles, 0 to 324. It goes on with
            // the steps of 36 below 0 down to -72 (the next, -108, is under -100), then 360, 396
            // and 432 up to 450.
            Assert.Equal(new float[] { 0, 36, 72, 108, 144, 180, 216, 252, 288, 324, -36, -72, 360, 396, 432 },
                cc.PrimaryMarkerSet.SnapAngles);
        }

        [Theory]
        [InlineData("angleMinTextBox", "angleButton", "Invalid AngleMin value")]
        [InlineData("angleMaxTextBox", "angleButton", "Invalid AngleMax value")]
        [InlineData("markerAngleTextBox", "markerAngleButton", "Invalid MarkerAngle value")]
        [InlineData("markerBorderSizeTextBox", "markerBorderSizeButton", "Invalid MarkerBorderSize")]
        [InlineData("ticksTextBox", "ticksButton", "Invalid Ticks")]
        [InlineData("tickStartTextBox", "tickStartButton", "Invalid TickStart")]
        [InlineData("tickSizeTextBox", "tickSizeButton", "Invalid TickSize")]
        public void BadEntryShowsItsMessageAndChangesNothing(string textBox, string button, string message) {
            Func<string> values = () => string.Join(" ", cc.AngleMin, cc.AngleMax, cc.PrimaryMarkerAngle,
                cc.PrimaryMarkerBorderSize, cc.MajorTicks, cc.MajorTickStart, cc.MajorTickSize,
                string.Join(",", cc.PrimaryMarkerSet.SnapAngles));
            var before = values();
            // A malformed entry and an empty one must give the same message. The snapshot taken
            // before shows that nothing moved, snap angles included.
            Assert.Equal(message, Message(() => Enter(form, textBox, "1x", button)));
            Assert.Equal(message, Message(() => Enter(form, textBox, "", button)));
            Assert.Equal(before, values());
        }

        [Fact]
        public void MarkerAngleSetShowsTheValueTheControlKept() {
            // 400 wraps in [0, 360) to 40. The text box is rewritten from the kept value, and the
            // change label reads 40 because the old angle was 0.
            Enter(form, "markerAngleTextBox", "400", "markerAngleButton");
            Assert.Equal(40, cc.PrimaryMarkerAngle);
            Assert.Equal("40.00", TextOf("markerAngleTextBox"));
            Assert.Equal(new[] { "40.00", "40.00", "None" }, new[] { "angleLabel", "angleChangeLabel", "mouseModeLabel" }.Select(TextOf));
            // The marker's tip now points at 40 degrees.
            Near(Over(cc.PrimaryMarkerSolidColor, Color.White), ColourAt(cc, 0.2f * (float)Math.Cos(0.698), 0.2f * (float)Math.Sin(0.698)));
        }

        [Fact]
        public void MarkerColoursFollowTheDialogAndCancelChangesNothing() {
            PickColour(form, "markerSolidColorButton", Color.Blue);
            PickColour(form, "markerBorderColorButton", Color.Red);
            Assert.Equal(Color.Blue, cc.PrimaryMarkerSolidColor);
            Assert.Equal(Color.Blue, Find<Label>(form, "markerSolidColorLabel").BackColor);
            Assert.Equal(Color.Red, cc.PrimaryMarkerBorderColor);
            Assert.Equal(Color.Red, Find<Label>(form, "markerBorderColorLabel").BackColor);
            Near(Color.Blue, ColourAt(cc, 0.2f, 0));
            // The cancelled pick, as the test's name has it, must leave the fill blue.
            PickColour(form, "markerSolidColorButton", null);
            Assert.Equal(Color.Blue, cc.PrimaryMarkerSolidColor);
        }

        [Fact]
        public void MarkerBorderSizeSet() {
            Enter(form, "markerBorderSizeTextBox", "0", "markerBorderSizeButton");
            Assert.Equal(0, cc.PrimaryMarkerBorderSize);
            // With size 0 FillPath draws no outline. The sample just inside the tip at (0.9, 0) is
            // therefore the grey fill rather than a black border, and its red channel clears 100.
            Assert.Equal("0.0", TextOf("markerBorderSizeTextBox"));
            // The tip at (0.9, 0) now has no black border round it.
            Assert.True(ColourAt(cc, 0.88f, 0).R > 100);
        }

        [Fact]
        public void MajorTicksCountStartSizeAndColour() {
            Enter(form, "ticksTextBox", "4", "ticksButton");
            Enter(form, "tickStartTextBox", "0.1", "tickStartButton");
            Enter(form, "tickSizeTextBox", "0.2", "tickSizeButton");
            PickColour(form, "tickColorButton", Color.Red);
            Assert.Equal(4, cc.MajorTicks);
            // Four ticks give snap angles 90 apart, from 0 up to the range end at 360.
            Assert.Equal(new float[] { 0, 90, 180, 270, 360 }, cc.PrimaryMarkerSet.SnapAngles);
            Assert.Equal(0.1f, cc.MajorTickStart);
            Assert.Equal("0.200", TextOf("tickSizeTextBox"));
            Assert.Equal(Color.Red, cc.MajorTickColor);
            Assert.Equal(Color.Red, Find<Label>(form, "tickColorLabel").BackColor);
        }

        [Fact]
        public void AngleWrapsIntoRangeOrIsClamped() {
            Enter(form, "markerAngleTextBox", "-30", "markerAngleButton");
            // Wrapping: (-30 - 0) % 360 is -30, which is below 0, so 360 is added to give 330.
            Assert.Equal(330, cc.PrimaryMarkerAngle);
            Find<CheckBox>(form, "angleWrapCheckBox").Checked = false;
            Enter(form, "markerAngleTextBox", "400", "markerAngleButton");
            // Clamped: 400 goes to AngleMax 360, and below, -30 goes to AngleMin 0.
            Assert.Equal(360, cc.PrimaryMarkerAngle);
            Enter(form, "markerAngleTextBox", "-30", "markerAngleButton");
            Assert.Equal(0, cc.PrimaryMarkerAngle);
        }

        [Fact]
        public void NewRangeBringsTheMarkerIntoIt() {
            Enter(form, "markerAngleTextBox", "300", "markerAngleButton");
            Find<TextBox>(form, "angleMinTextBox").Text = "0";
            Enter(form, "angleMaxTextBox", "180", "angleButton");
            // 300 wraps into [0, 180) as 300 % 180 = 120, and AngleChange is 120 - 300 = -180.
            Assert.Equal(120, cc.PrimaryMarkerAngle);
            Assert.Equal(new[] { "120.00", "120.00", "-180.00" }, new[] { "markerAngleTextBox", "angleLabel", "angleChangeLabel" }.Select(TextOf));
            Find<CheckBox>(form, "angleWrapCheckBox").Checked = false;
            Enter(form, "angleMaxTextBox", "90", "angleButton");
            // Without wrapping, 120 is clamped to the new maximum of 90.
            Assert.Equal(90, cc.PrimaryMarkerAngle);
        }

        [Fact]
        public void AngleChangedFiresOnlyOnARealChange() {
            int events = 0;
            cc.AngleChanged += (s, e) => events++;
            Enter(form, "markerAngleTextBox", "50", "markerAngleButton");
            Enter(form, "markerAngleTextBox", "50", "markerAngleButton");
            Enter(form, "markerAngleTextBox", "410", "markerAngleButton");
            // 0 to 50 fires once. Entering 50 again keeps the same value, and 410 wraps to 50,
            // equal to the old angle, so neither of them fires.
            Assert.Equal(1, events);
        }

        [Fact]
        public void DraggingTheMarkerTurnsItAndShowsTheEvent() {
            // Radius 0.3 at 0 degrees lies on the marker, and Hand is the control's default
            // CursorCanDrag.
            Press(cc, MouseButtons.Left, 0.3f, 0);
            Assert.Equal(Cursors.Hand, cc.Cursor);
            Move(cc, MouseButtons.Left, 0.3f, 30, 60);
            Release(cc, MouseButtons.Left, 0.3f, 60);
            Assert.InRange(cc.PrimaryMarkerAngle, 59, 61);
            Assert.Equal(cc.PrimaryMarkerAngle.ToString("F2"), TextOf("markerAngleTextBox"));
            Assert.Equal(TextOf("markerAngleTextBox"), TextOf("angleLabel"));
            // With no snap mode, the release sets no angle, so the last event shown is the drag's.
            Assert.Equal("Drag", TextOf("mouseModeLabel"));
        }

        [Fact]
        public void DragButtonsChooseWhichButtonDrags() {
            Find<CheckBox>(form, "leftCheckBox").Checked = false;
            Find<CheckBox>(form, "rightCheckBox").Checked = true;
            // Left no longer matches the marker's DragButtons, so nothing is picked up.
            Drag(cc, MouseButtons.Left, 0.3f, 0, 60);
            Assert.Equal(0, cc.PrimaryMarkerAngle);
            Drag(cc, MouseButtons.Right, 0.3f, 0, 60);
            Assert.InRange(cc.PrimaryMarkerAngle, 59, 61);
        }

        [Fact]
        public void SnapModesLandTheMarkerOnAMajorTick() {
            Find<ComboBox>(form, "snapModeComboBox").SelectedIndex = 1;
            Press(cc, MouseButtons.Left, 0.3f, 0);
            Move(cc, MouseButtons.Left, 0.3f, 50);
            Assert.InRange(cc.PrimaryMarkerAngle, 49, 51);
            Release(cc, MouseButtons.Left, 0.3f, 50);
            // On release, the nearest snap angle to 50 is 36, which is 14 away against 22 to 72.
            Assert.Equal(36, cc.PrimaryMarkerAngle);
            Assert.Equal("Up", TextOf("mouseModeLabel"));

            Find<ComboBox>(form, "snapModeComboBox").SelectedIndex = 2;
            Press(cc, MouseButtons.Left, 0.3f, 36);
            Move(cc, MouseButtons.Left, 0.3f, 76);
            // SnapAlways snaps during the move: 76 is 4 away from 72.
            Assert.Equal(72, cc.PrimaryMarkerAngle);
            Release(cc, MouseButtons.Left, 0.3f, 76);
            Assert.Equal(72, cc.PrimaryMarkerAngle);

            // Past 360: the form adds snap angles up to AngleMax.
            Find<CheckBox>(form, "angleWrapCheckBox").Checked = false;
            Enter(form, "angleMaxTextBox", "450", "angleButton");
            // Each step is taken the shorter way round: 72, then +88, +90 and +90. Then 340 to 35
            // is -305, taken as +55, so the drag angle reaches 395, inside the unwrapped range up
            // to 450, and snaps to 396.
            Drag(cc, MouseButtons.Left, 0.3f, 72, 160, 250, 340, 35);
            Assert.Equal(396, cc.PrimaryMarkerAngle);
        }

        [Fact]
        public void PressOutsideTheMarkerDragsNothing() {
            // At 90 degrees, radius 0.3 is outside the diamond, which reaches only 0.1 either side
            // of its axis.
            Move(cc, MouseButtons.None, 0.3f, 90);
            Assert.Equal(Cursors.Default, cc.Cursor);
            Move(cc, MouseButtons.None, 0.3f, 0);
            Assert.Equal(Cursors.Hand, cc.Cursor);
            int events = 0;
            cc.AngleChanged += (s, e) => events++;
            // The press misses every marker, so no set is dragged and no AngleChanged fires.
            Drag(cc, MouseButtons.Left, 0.3f, 90, 150);
            Assert.Equal(0, events);
            Assert.Equal(Cursors.Default, cc.Cursor);
        }
    }
}
