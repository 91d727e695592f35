/*
 * Builds a window around a circular gantry dial: the tube, panel and beam markers share one marker
 * set, while a stage marker, a text label and a ring are added separately. Angle changes from the
 * dial and key presses on the form both lead to UpdateTitle. UpdateTitle shows the tube set's
 * angle and whether the beam marker is visible. The constructor must create tubeMs and xrayMarker
 * before its final UpdateTitle call, because that method reads both.
 */
using System.Windows.Forms;
using System.Drawing;
using EVMELIO;

namespace GantryControl {
  public class MainForm : Form {
    CircleControl cc;
    CircleControl.MarkerSet tubeMs;
    CircleControl.Marker tubeMarker, panelMarker, xrayMarker;
    CircleControl.MarkerSet stageMs;
    CircleControl.Marker stageMarker;

    public MainForm() {
      ClientSize = new System.Drawing.Size(200, 200);
      MaximizeBox = MinimizeBox = false;
      // With KeyPreview on, the form gets key presses before the focused dial does, so OnKeyPress
      // runs even while the dial has focus.
      KeyPreview = true;
      this.KeyPress += new KeyPressEventHandler(OnKeyPress);
      cc = new CircleControl();
      cc.Dock = DockStyle.Fill;
      cc.Location = new System.Drawing.Point(0, 0);
      cc.Size = new System.Drawing.Size(200, 200);
      cc.Smoothing = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      cc.TabIndex = 0;
      cc.BackColor = System.Drawing.Color.LightYellow;
      cc.FixedBackground = true;
      cc.MajorTickColor = System.Drawing.Color.Gray;
      cc.MajorTicks = 12;
      cc.MajorTickSize = 0.2f;
      cc.MajorTickStart = 0.35f;
      cc.MajorTickThickness = 0.5f;
      cc.MinorTicksPerMajorTick = 0;
      cc.AngleWraps = false;
      cc.AngleMax = 460;
      cc.AngleMin = -100;

      // The marker, text and ring collections are emptied first, so only the items added below are
      // present.
      cc.MarkerSets.Clear();
      cc.TextItems.Clear();
      cc.Rings.Clear();

      #region TubeMarker
      // This variable (a) is the path for the tube housing.
      PointF[] a = new PointF[] {
        new PointF (0.65f, 0.025f),
        new PointF (0.7f, 0.025f),
        new PointF (0.75f, 0.05f),
        new PointF (0.8f, 0.05f),
        new PointF (0.8f, 0.125f),
        new PointF (0.825f, 0.15f),
        new PointF (0.875f, 0.15f),
        new PointF (0.9f, 0.125f),

        // Now we mirror the top part of the tube about the x-axis.
        new PointF (0.9f, -0.125f),
        new PointF (0.875f, -0.15f),
        new PointF (0.825f, -0.15f),
        new PointF (0.8f, -0.125f),
        new PointF (0.8f, -0.05f),
        new PointF (0.75f, -0.05f),
        new PointF (0.7f, -0.025f),
        new PointF (0.65f, -0.025f)
      };
      // Only the tube marker is given MouseButtons.Left; the panel, beam and stage markers all get
      // MouseButtons.None.
      tubeMarker = new CircleControl.Marker(
        CircleControl.MakeArgb(0.8f, Color.Crimson), Color.Black, 2, a, 0, 
        MouseButtons.Left);
      #endregion
      #region PanelMarker
      // Path b spans y from -0.425 to 0.425, a little wider than the ±0.4 far end of beam path c.
      PointF[] b = new PointF[] {
        new PointF (0.8f, 0.4f),
        new PointF (0.825f, 0.425f),
        new PointF (0.85f, 0.425f),
        new PointF (0.85f, -0.425f),
        new PointF (0.825f, -0.425f),
        new PointF (0.8f, -0.4f)
      };
      panelMarker = new CircleControl.Marker(
        CircleControl.MakeArgb(0.8f, Color.Sienna), Color.Black, 1.5f, b, 180.0f,
        MouseButtons.None);
      #endregion
      #region xRayMarker
      // This is an example of a polygon that uses a gradient fill.  The 
      // gradient starts at the x-ray tube (at 0.65, 0.00) with a strong red.
      // The gradient goes to pale red at the endpoint (-0.8, 0.0).
      PointF[] c = new PointF[] {
        new PointF (0.65f, 0.025f),
        new PointF (-0.8f, 0.4f),
        new PointF (-0.8f, -0.4f),
        new PointF (0.65f, -0.025f)
      };
      Color colorStart = CircleControl.MakeArgb(0.8f, Color.Red);
      Color colorEnd = CircleControl.MakeArgb(0.3f, Color.Red);
      xrayMarker = new CircleControl.Marker (new PointF(0.65f, 0.0f), new PointF(-0.8f, 0.0f),
        colorStart, colorEnd, Color.Black, 0, c, 0, MouseButtons.None,
        false);
      #endregion
      // The tube, panel and beam are placed in one set, and UpdateTitle reads that set's Angle as
      // the gantry angle.
      tubeMs = new CircleControl.MarkerSet(90);
      tubeMs.Add(tubeMarker);
      tubeMs.Add(panelMarker);
      tubeMs.Add(xrayMarker);
      cc.MarkerSets.Add(tubeMs);

      #region StageMarker
      // Like the tube path, path d is symmetric about the x-axis, running from x 0.075 to 0.15 and
      // y ±0.2.
      PointF[] d = new PointF[] {
        new PointF (0.075f, 0.2f),
        new PointF (0.1f, 0.2f),
        new PointF (0.1f, 0.1f),
        new PointF (0.15f, 0.05f),
        new PointF (0.15f, -0.05f),
        new PointF (0.1f, -0.1f),
        new PointF (0.1f, -0.2f),
        new PointF (0.075f, -0.2f)
      };
      stageMarker = new CircleControl.Marker(
        System.Drawing.Drawing2D.HatchStyle.SmallGrid, Color.Green, 
        Color.LightBlue, Color.DarkGreen, 1.0f,
        d, 0, MouseButtons.None, true);

      stageMs = new CircleControl.MarkerSet (-90);
      stageMs.Add (stageMarker);
      stageMs.IncludeInFixedBackground = true;
      cc.MarkerSets.Add (stageMs);

      cc.TextItems.Add (new Font ("Arial", 12), Color.Green,
        0.125f, "Stage", 0.225f, -90);
      #endregion
      cc.Rings.Add (0.98f, Color.Lavender, Color.Indigo, 2);
      // The handler is attached only after every marker set exists, so its UpdateTitle call cannot
      // meet a null tubeMs.
      cc.AngleChanged += new CircleControl.AngleChangedHandler(OnAngleChange);

      this.Controls.Add(cc);
      // This call sets the first title; without it the title stays empty until the first key press
      // or angle change.
      UpdateTitle();
    }

    void OnKeyPress(object sender, KeyPressEventArgs e) {
      // Whenever a key is pressed in the form, toggle the visibility of the x-ray beam.
      xrayMarker.Visible = !xrayMarker.Visible;
      UpdateTitle();
      // Marking the key as handled stops the dial from also processing it.
      e.Handled = true;
    }

    void OnAngleChange (object sender, CircleControl.AngleChangedArgs e) {
      UpdateTitle ();
    }

    void UpdateTitle() {
      // F1 keeps one decimal, so an angle of 12.34 with the beam shown gives "Angle 12.3 - x-ray
      // is ON".
      Text = string.Format ("Angle {0:F1} - x-ray is {1}", tubeMs.Angle, xrayMarker.Visible ? "ON" : "OFF");
    }
  }
}
