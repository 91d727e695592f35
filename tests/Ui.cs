using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVMELIO;
using Xunit;

// The forms share one X display and message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>Drives the programs' forms as a user would, under Mono on Xvfb.</summary>
    static class Ui {
        public static T Find<T>(Form form, string name) where T : Control {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Show(Form form) {
            form.Show();
            Application.DoEvents();
        }

        /// <summary>Types text into a box and presses the button beside it.</summary>
        public static void Enter(Form form, string textBox, string text, string button) {
            Find<TextBox>(form, textBox).Text = text;
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>Runs action and lets answer close the first modal dialog it opens.</summary>
        public static void Answer(Action action, Action<Form> answer) {
            using(var timer = new Timer { Interval = 50 }) {
                timer.Tick += (s, e) => {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if(dialog != null) {
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>The text of the message box that action shows, or null when none shows.</summary>
        public static string Message(Action action) {
            string text = null;
            Answer(action, box => {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            return text;
        }

        /// <summary>Presses a "Select" button and picks colour in its colour dialog, or cancels when null.</summary>
        public static void PickColour(Form form, string button, Color? colour) {
            Answer(Find<Button>(form, button).PerformClick, dialog => {
                if(colour != null) {
                    var owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    ((ColorDialog)owner).Color = colour.Value;
                }
                dialog.Controls.OfType<Button>().Single(b => b.Text == (colour == null ? "Cancel" : "OK")).PerformClick();
            });
        }

        /// <summary>The pixel at dial point (x, y), in fractions of R.</summary>
        static Point Pixel(CircleControl cc, float x, float y) {
            float r = Math.Min(cc.ClientSize.Width, cc.ClientSize.Height) / 2f;
            return new Point((int)(cc.ClientSize.Width / 2f + x * r), (int)(cc.ClientSize.Height / 2f - y * r));
        }

        /// <summary>The colour the control draws at dial point (x, y).</summary>
        public static Color ColourAt(CircleControl cc, float x, float y) {
            using(var bitmap = new Bitmap(cc.Width, cc.Height)) {
                cc.DrawToBitmap(bitmap, new Rectangle(Point.Empty, cc.Size));
                var pixel = Pixel(cc, x, y);
                return bitmap.GetPixel(pixel.X, pixel.Y);
            }
        }

        /// <summary>Sends the control a mouse event at the polar point (radius, angle in degrees).</summary>
        static void Mouse(CircleControl cc, string handler, MouseButtons button, float radius, float angle) {
            var pixel = Pixel(cc, radius * (float)Math.Cos(angle * Math.PI / 180), radius * (float)Math.Sin(angle * Math.PI / 180));
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cc, new object[] { new MouseEventArgs(button, 1, pixel.X, pixel.Y, 0) });
        }

        public static void Press(CircleControl cc, MouseButtons button, float radius, float angle) {
            Mouse(cc, "OnMouseDown", button, radius, angle);
        }

        /// <summary>Moves through the angles in turn, each less than half a turn from the last.</summary>
        public static void Move(CircleControl cc, MouseButtons button, float radius, params float[] angles) {
            foreach(var angle in angles) { Mouse(cc, "OnMouseMove", button, radius, angle); }
        }

        public static void Release(CircleControl cc, MouseButtons button, float radius, float angle) {
            Mouse(cc, "OnMouseUp", button, radius, angle);
        }

        /// <summary>Presses at the first angle, moves through the rest and releases at the last.</summary>
        public static void Drag(CircleControl cc, MouseButtons button, float radius, params float[] angles) {
            Press(cc, button, radius, angles[0]);
            Move(cc, button, radius, angles);
            Release(cc, button, radius, angles[angles.Length - 1]);
        }

        public static void Near(Color expected, Color actual, int tolerance = 12) {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance, "expected about " + expected + ", got " + actual);
        }

        /// <summary>What a colour with alpha looks like over an opaque one.</summary>
        public static Color Over(Color top, Color below) {
            Func<int, int, int> mix = (t, b) => (t * top.A + b * (255 - top.A)) / 255;
            return Color.FromArgb(mix(top.R, below.R), mix(top.G, below.G), mix(top.B, below.B));
        }
    }
}
