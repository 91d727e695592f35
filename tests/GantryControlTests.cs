/*
 * Drives the gantry program's main form through the Ui helpers, then checks its title text and
 * sampled pixel colours. xUnit builds a fresh fixture for each test, which shows a new form and
 * takes its first child as the dial, so no state carries over between tests. Input arrives as key
 * presses or as mouse drags at polar points on the dial. Translucent parts are compared against
 * their 0.8-alpha colour laid over the lavender background.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EVMELIO;
using Xunit;
using static Tests.Ui;

namespace Tests {
    public class GantryControlTests : IDisposable {
        readonly Form form = new GantryControl.MainForm();
        readonly CircleControl cc;

        public GantryControlTests() {
            Show(form);
            // The cast assumes the dial is the form's first control; any other control there
            // throws InvalidCastException.
            cc = (CircleControl)form.Controls[0];
        }

        public void Dispose() { form.Dispose(); }

        void PressKey() {
            // OnKeyPress is protected on Control, so it is invoked by reflection on the form, not
            // on the dial.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new KeyPressEventArgs('x') });
        }

        [Fact]
        public void StartShowsTheGantry() {
            Assert.Equal("Angle 90.0 - x-ray is OFF", form.Text);
            Near(Color.LightYellow, ColourAt(cc, -0.99f, 0.99f));
            Near(Color.Lavender, ColourAt(cc, 0.6f, -0.6f));
            Near(Color.Lavender, ColourAt(cc, 0.1f, 0.1f));
            // Crimson at radius 0.85 is the tube at 90 degrees; sienna at 0.825 is the panel
            // opposite it, at 270.
            Near(Over(CircleControl.MakeArgb(0.8f, Color.Crimson), Color.Lavender), ColourAt(cc, 0, 0.85f));
            Near(Over(CircleControl.MakeArgb(0.8f, Color.Sienna), Color.Lavender), ColourAt(cc, 0, -0.825f));
        }

        [Fact]
        public void AnyKeyTogglesTheBeam() {
            int redraws = 0;
            cc.Invalidated += (s, e) => redraws++;
            PressKey();
            Assert.Equal("Angle 90.0 - x-ray is ON", form.Text);
            Assert.True(redraws > 0);
            var beam = ColourAt(cc, 0.1f, 0.1f);
            // Only a loose check is made: strong red and weak green.
            Assert.True(beam.R > 200 && beam.G < 150, "beam drawn: " + beam);
            PressKey();
            Assert.Equal("Angle 90.0 - x-ray is OFF", form.Text);
            Near(Color.Lavender, ColourAt(cc, 0.1f, 0.1f));
        }

        [Fact]
        public void ResizingRedrawsTheDialAtItsNewSize() {
            form.ClientSize = new Size(300, 300);
            // DoEvents lets layout and painting run before the size and pixels are read.
            Application.DoEvents();
            Assert.Equal(new Size(300, 300), cc.Size);
            Near(Color.Lavender, ColourAt(cc, 0.6f, -0.6f));
            Near(Over(CircleControl.MakeArgb(0.8f, Color.Crimson), Color.Lavender), ColourAt(cc, 0, 0.85f));
        }

        [Fact]
        public void DraggingTheTubeTurnsTheSetWithinItsLimits() {
            // The drag reaches 470, but the title shows 460, so the angle stops at a limit.
            Drag(cc, MouseButtons.Left, 0.85f, 90, 180, 270, 360, 450, 470);
            Assert.Equal("Angle 460.0 - x-ray is OFF", form.Text);
            // The panel turned with the tube, to 460 + 180 = 280 degrees.
            Near(Over(CircleControl.MakeArgb(0.8f, Color.Sienna), Color.Lavender),
                ColourAt(cc, 0.825f * (float)Math.Cos(280 * Math.PI / 180), 0.825f * (float)Math.Sin(280 * Math.PI / 180)));
            // The tube now sits at 460 - 360 = 100, so pressing at 100 grabs it; dragging down to
            // -470 stops at -100.
            Drag(cc, MouseButtons.Left, 0.85f, 100, 10, -80, -170, -260, -350, -440, -470);
            Assert.Equal("Angle -100.0 - x-ray is OFF", form.Text);
        }

        [Fact]
        public void DragTakesTheShorterWayRound() {
            Drag(cc, MouseButtons.Left, 0.85f, 90, 170, 190);
            // From 170 to 190 is a 20-degree step, so the marker ends near 190, not -170.
            Assert.InRange(cc.PrimaryMarkerAngle, 188, 192);
        }

        [Fact]
        public void PanelBeamAndStageStartNoDrag() {
            PressKey();
            // Drags on the panel (0.825), beam (0.3) and stage (0.1) radii must leave the angle
            // and the beam state unchanged.
            Drag(cc, MouseButtons.Left, 0.825f, 270, 300);
            Drag(cc, MouseButtons.Left, 0.3f, 90, 120);
            Drag(cc, MouseButtons.Left, 0.1f, -90, -60);
            Assert.Equal("Angle 90.0 - x-ray is ON", form.Text);
        }
    }
}
