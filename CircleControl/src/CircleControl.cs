using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EVMELIO {
    /// <summary>
    /// A dial: rings, ticks and text about the centre, with marker sets that turn about it when
    /// code sets their angle or the mouse drags them.
    /// R is half the smaller client side; a point (x, y) lies x·R right of the centre and y·R above
    /// it. Angles are degrees, 0 at 3 o'clock, growing counter-clockwise. Pen widths are pixels.
    /// </summary>
    public class CircleControl : Control {
        public enum SnapMode { None, SnapOnMouseUp, SnapAlways }
        public enum MouseState { None, Drag, Up }

        public class AngleChangedArgs : EventArgs {
            public AngleChangedArgs(float angle, float angleChange, MouseState mouse) {
                Angle = angle;
                AngleChange = angleChange;
                Mouse = mouse;
            }
            public float Angle { get; private set; }
            /// <summary>The new angle less the old one.</summary>
            public float AngleChange { get; private set; }
            /// <summary>None when code set the angle.</summary>
            public MouseState Mouse { get; private set; }
        }
        public delegate void AngleChangedHandler(object sender, AngleChangedArgs e);
        public event AngleChangedHandler AngleChanged;

        /// <summary>
        /// A polygon in dial units, turned by its own angle plus its set's, filled solid, with a
        /// linear gradient or with a hatch. A border size of 0 draws no border.
        /// </summary>
        public class Marker {
            internal MarkerSet markerSet;
            internal readonly float angle;
            internal readonly bool gradient, hatched;
            internal readonly PointF gradientStart, gradientEnd;
            internal readonly Color startColor, endColor, foreColor, backColor;
            internal readonly HatchStyle hatchStyle;
            Color solidColor, borderColor;
            float borderSize;
            PointF[] points;
            bool visible;

            Marker(Color border, float borderSize, PointF[] points, float angle,
                    MouseButtons dragButtons, bool visible) {
                borderColor = border;
                this.borderSize = borderSize;
                this.points = points;
                this.angle = angle;
                DragButtons = dragButtons;
                this.visible = visible;
            }
            public Marker(Color solid, Color border, float borderSize, PointF[] points, float angle,
                    MouseButtons dragButtons)
                : this(border, borderSize, points, angle, dragButtons, true) {
                solidColor = solid;
            }
            /// <summary>
            /// The gradient runs from gradientStart to gradientEnd, both in the marker's own
            /// units, so it turns with the marker.
            /// </summary>
            public Marker(PointF gradientStart, PointF gradientEnd, Color startColor, Color endColor,
                    Color border, float borderSize, PointF[] points, float angle,
                    MouseButtons dragButtons, bool visible)
                : this(border, borderSize, points, angle, dragButtons, visible) {
                gradient = true;
                this.gradientStart = gradientStart;
                this.gradientEnd = gradientEnd;
                this.startColor = startColor;
                this.endColor = endColor;
            }
            public Marker(HatchStyle hatchStyle, Color foreColor, Color backColor, Color border,
                    float borderSize, PointF[] points, float angle, MouseButtons dragButtons,
                    bool visible)
                : this(border, borderSize, points, angle, dragButtons, visible) {
                hatched = true;
                this.hatchStyle = hatchStyle;
                this.foreColor = foreColor;
                this.backColor = backColor;
            }

            public MouseButtons DragButtons { get; set; }
            public Color SolidColor { get { return solidColor; } set { solidColor = value; Changed(); } }
            public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed(); } }
            public float BorderSize { get { return borderSize; } set { borderSize = value; Changed(); } }
            public PointF[] Points { get { return points; } set { points = value; Changed(); } }
            /// <summary>Redraws the dial that holds it.</summary>
            public bool Visible { get { return visible; } set { visible = value; Changed(); } }

            void Changed() {
                if(markerSet != null) { markerSet.Changed(); }
            }
        }

        /// <summary>Markers turned together by the set's angle.</summary>
        public class MarkerSet : Collection<Marker> {
            internal CircleControl control;
            bool includeInFixedBackground;

            public MarkerSet(float angle) { Angle = angle; }

            /// <summary>Changed by the control, through its angle rule.</summary>
            public float Angle { get; internal set; }
            public float[] SnapAngles { get; set; }
            public SnapMode SnapMode { get; set; }
            /// <summary>Drawn into the cached background when FixedBackground is on.</summary>
            public bool IncludeInFixedBackground {
                get { return includeInFixedBackground; }
                set { includeInFixedBackground = value; Changed(); }
            }

            protected override void InsertItem(int index, Marker item) {
                item.markerSet = this;
                base.InsertItem(index, item);
                Changed();
            }

            /// <summary>Redraws the dial that holds the set, if any.</summary>
            internal void Changed() {
                if(control != null) { control.Changed(); }
            }
        }

        public class Ring {
            internal float radius, borderWidth;
            internal Color fill, border;
        }

        public class TextItem {
            internal Font font;
            internal Color color;
            internal float height, radius, angle;
            internal string text;
        }

        /// <summary>A list whose every change redraws its control.</summary>
        public class ItemList<T> : Collection<T> {
            internal readonly CircleControl control;
            internal ItemList(CircleControl control) { this.control = control; }
            protected override void InsertItem(int index, T item) { base.InsertItem(index, item); control.Changed(); }
            protected override void SetItem(int index, T item) { base.SetItem(index, item); control.Changed(); }
            protected override void RemoveItem(int index) { base.RemoveItem(index); control.Changed(); }
            protected override void ClearItems() { base.ClearItems(); control.Changed(); }
        }

        public class MarkerSetList : ItemList<MarkerSet> {
            internal MarkerSetList(CircleControl control) : base(control) { }
            protected override void InsertItem(int index, MarkerSet item) {
                item.control = control;
                base.InsertItem(index, item);
            }
        }

        public class RingList : ItemList<Ring> {
            internal RingList(CircleControl control) : base(control) { }
            /// <summary>A filled circle of radius·R with a border borderWidth pixels wide.</summary>
            public void Add(float radius, Color fill, Color border, float borderWidth) {
                Add(new Ring { radius = radius, fill = fill, border = border, borderWidth = borderWidth });
            }
        }

        public class TextItemList : ItemList<TextItem> {
            internal TextItemList(CircleControl control) : base(control) { }
            /// <summary>
            /// Upright text centred on the polar point (radius, angle), in the font's family and
            /// style at height·R pixels.
            /// </summary>
            public void Add(Font font, Color color, float height, string text, float radius, float angle) {
                Add(new TextItem { font = font, color = color, height = height, text = text, radius = radius, angle = angle });
            }
        }

        float angleMin = 0, angleMax = 360;
        bool angleWraps = true;
        int majorTicks = 10, minorTicksPerMajorTick = 4;
        float majorTickStart = 0.4f, majorTickSize = 0.45f, majorTickThickness = 0.45f;
        float minorTickStart = 0.5f, minorTickSize = 0.25f, minorTickThickness = 0.45f;
        Color majorTickColor = Color.Black, minorTickColor = Color.Black;
        bool fixedBackground;
        SmoothingMode smoothing = SmoothingMode.AntiAlias;
        Bitmap background;
        MarkerSet dragSet;
        MouseButtons dragButton;
        float dragAngle, mouseAngle;

        public CircleControl() {
            DoubleBuffered = true;
            MarkerSets = new MarkerSetList(this);
            TextItems = new TextItemList(this);
            Rings = new RingList(this);
            var markerSet = new MarkerSet(0);
            markerSet.Add(new Marker(MakeArgb(0.7f, Color.DarkGray), Color.Black, 2, new PointF[] {
                new PointF(0.9f, 0), new PointF(0, 0.1f), new PointF(-0.2f, 0), new PointF(0, -0.1f)
            }, 0, MouseButtons.Left));
            MarkerSets.Add(markerSet);
            Rings.Add(0.98f, Color.White, Color.Black, 1);
            CursorCanDrag = Cursors.Hand;
            CursorCannotDrag = Cursors.Default;
        }

        /// <summary>The colour c with alpha·255 as its alpha.</summary>
        public static Color MakeArgb(float alpha, Color c) {
            return Color.FromArgb((int)(alpha * 255), c);
        }

        public MarkerSetList MarkerSets { get; private set; }
        public TextItemList TextItems { get; private set; }
        public RingList Rings { get; private set; }

        public float AngleMin { get { return angleMin; } set { SetAngleMinMax(value, angleMax); } }
        public float AngleMax { get { return angleMax; } set { SetAngleMinMax(angleMin, value); } }
        /// <summary>True: angles wrap into [AngleMin, AngleMax); false: they are clamped to it.</summary>
        public bool AngleWraps { get { return angleWraps; } set { Set(ref angleWraps, value); } }
        public int MajorTicks { get { return majorTicks; } set { Set(ref majorTicks, value); } }
        public float MajorTickStart { get { return majorTickStart; } set { Set(ref majorTickStart, value); } }
        public float MajorTickSize { get { return majorTickSize; } set { Set(ref majorTickSize, value); } }
        public float MajorTickThickness { get { return majorTickThickness; } set { Set(ref majorTickThickness, value); } }
        public Color MajorTickColor { get { return majorTickColor; } set { Set(ref majorTickColor, value); } }
        public int MinorTicksPerMajorTick { get { return minorTicksPerMajorTick; } set { Set(ref minorTicksPerMajorTick, value); } }
        public float MinorTickStart { get { return minorTickStart; } set { Set(ref minorTickStart, value); } }
        public float MinorTickSize { get { return minorTickSize; } set { Set(ref minorTickSize, value); } }
        public float MinorTickThickness { get { return minorTickThickness; } set { Set(ref minorTickThickness, value); } }
        public Color MinorTickColor { get { return minorTickColor; } set { Set(ref minorTickColor, value); } }
        /// <summary>
        /// Draws rings, ticks, text and the sets with IncludeInFixedBackground once into a cached
        /// bitmap, rebuilt after a resize or a change to them.
        /// </summary>
        public bool FixedBackground { get { return fixedBackground; } set { Set(ref fixedBackground, value); } }
        public SmoothingMode Smoothing { get { return smoothing; } set { Set(ref smoothing, value); } }
        public Cursor CursorCanDrag { get; set; }
        public Cursor CursorCannotDrag { get; set; }
        /// <summary>While dragging; CursorCanDrag is used when it is null.</summary>
        public Cursor CursorDragging { get; set; }

        public MarkerSet PrimaryMarkerSet { get { return MarkerSets[0]; } }
        public Marker PrimaryMarker { get { return PrimaryMarkerSet[0]; } }
        public float PrimaryMarkerAngle {
            get { return PrimaryMarkerSet.Angle; }
            set { SetAngle(PrimaryMarkerSet, value, MouseState.None); }
        }
        public Color PrimaryMarkerSolidColor { get { return PrimaryMarker.SolidColor; } set { PrimaryMarker.SolidColor = value; } }
        public Color PrimaryMarkerBorderColor { get { return PrimaryMarker.BorderColor; } set { PrimaryMarker.BorderColor = value; } }
        public float PrimaryMarkerBorderSize { get { return PrimaryMarker.BorderSize; } set { PrimaryMarker.BorderSize = value; } }
        public PointF[] PrimaryMarkerPoints { get { return PrimaryMarker.Points; } set { PrimaryMarker.Points = value; } }

        /// <summary>Ticks cover one full turn whatever the angle range.</summary>
        public float GetMajorTickAngle(int i) {
            return i * 360f / majorTicks;
        }

        /// <summary>Sets both limits and brings every set's angle into the new range.</summary>
        public void SetAngleMinMax(float min, float max) {
            angleMin = min;
            angleMax = max;
            foreach(var markerSet in MarkerSets) { SetAngle(markerSet, markerSet.Angle, MouseState.None); }
            Changed();
        }

        /// <summary>
        /// With AngleWraps the angle wraps into [AngleMin, AngleMax), else it is clamped to
        /// [AngleMin, AngleMax].
        /// </summary>
        float Constrain(float angle) {
            float span = angleMax - angleMin;
            if(angleWraps && span > 0) {
                angle = (angle - angleMin) % span;
                if(angle < 0) { angle += span; }
                return angle + angleMin;
            }
            return Math.Max(angleMin, Math.Min(angleMax, angle));
        }

        /// <summary>
        /// The one place a set's angle changes, through Constrain. AngleChanged fires when the
        /// kept value differs from the old one.
        /// </summary>
        void SetAngle(MarkerSet markerSet, float angle, MouseState mouse) {
            angle = Constrain(angle);
            float old = markerSet.Angle;
            markerSet.Angle = angle;
            if(markerSet.IncludeInFixedBackground) { Changed(); } else { Invalidate(); }
            if(angle != old && AngleChanged != null) {
                AngleChanged(this, new AngleChangedArgs(angle, angle - old, mouse));
            }
        }

        void Set<T>(ref T field, T value) {
            field = value;
            Changed();
        }

        /// <summary>Drops the cached background and redraws.</summary>
        internal void Changed() {
            if(background != null) {
                background.Dispose();
                background = null;
            }
            Invalidate();
        }

        float Radius { get { return Math.Min(ClientSize.Width, ClientSize.Height) / 2f; } }

        /// <summary>The screen position of dial point p turned by angle about the centre.</summary>
        PointF ToScreen(PointF p, float angle) {
            double a = angle * Math.PI / 180, r = Radius;
            double x = p.X * Math.Cos(a) - p.Y * Math.Sin(a), y = p.X * Math.Sin(a) + p.Y * Math.Cos(a);
            return new PointF((float)(ClientSize.Width / 2.0 + x * r), (float)(ClientSize.Height / 2.0 - y * r));
        }

        GraphicsPath MarkerPath(Marker marker, MarkerSet markerSet) {
            var path = new GraphicsPath();
            path.AddPolygon(Array.ConvertAll(marker.Points, p => ToScreen(p, markerSet.Angle + marker.angle)));
            return path;
        }

        /// <summary>The topmost set with a visible marker under p that one of buttons drags.</summary>
        MarkerSet MarkerSetAt(Point p, MouseButtons buttons) {
            for(int i = MarkerSets.Count - 1; i >= 0; i--) {
                for(int j = MarkerSets[i].Count - 1; j >= 0; j--) {
                    var marker = MarkerSets[i][j];
                    if(!marker.Visible || (marker.DragButtons & buttons) == MouseButtons.None) { continue; }
                    using(var path = MarkerPath(marker, MarkerSets[i])) {
                        if(path.IsVisible(p)) { return MarkerSets[i]; }
                    }
                }
            }
            return null;
        }

        /// <summary>The mouse's angle about the centre.</summary>
        float MouseAngle(Point p) {
            return (float)(Math.Atan2(ClientSize.Height / 2.0 - p.Y, p.X - ClientSize.Width / 2.0) * 180 / Math.PI);
        }

        /// <summary>The snap angle nearest to angle; angle itself when the set has none.</summary>
        static float Snap(MarkerSet markerSet, float angle) {
            if(markerSet.SnapAngles == null || markerSet.SnapAngles.Length == 0) { return angle; }
            return markerSet.SnapAngles.OrderBy(snapAngle => Math.Abs(snapAngle - angle)).First();
        }

        void UpdateCursor(Point p) {
            const MouseButtons anyButton = MouseButtons.Left | MouseButtons.Middle | MouseButtons.Right
                | MouseButtons.XButton1 | MouseButtons.XButton2;
            if(dragSet != null) {
                Cursor = CursorDragging ?? CursorCanDrag;
            } else {
                Cursor = MarkerSetAt(p, anyButton) != null ? CursorCanDrag : CursorCannotDrag;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if(dragSet == null) {
                dragSet = MarkerSetAt(e.Location, e.Button);
                if(dragSet != null) {
                    dragButton = e.Button;
                    dragAngle = dragSet.Angle;
                    mouseAngle = MouseAngle(e.Location);
                }
            }
            UpdateCursor(e.Location);
        }

        /// <summary>
        /// Turns the dragged set by the change of the mouse's angle, the shorter way round. The
        /// unsnapped drag angle is kept apart, so SnapAlways can show the snap angle nearest to it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if(dragSet != null) {
                float newMouseAngle = MouseAngle(e.Location);
                float change = newMouseAngle - mouseAngle;
                if(change > 180) { change -= 360; } else if(change < -180) { change += 360; }
                mouseAngle = newMouseAngle;
                dragAngle = Constrain(dragAngle + change);
                SetAngle(dragSet, dragSet.SnapMode == SnapMode.SnapAlways ? Snap(dragSet, dragAngle) : dragAngle, MouseState.Drag);
            }
            UpdateCursor(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if(dragSet != null && e.Button == dragButton) {
                if(dragSet.SnapMode != SnapMode.None) { SetAngle(dragSet, Snap(dragSet, dragAngle), MouseState.Up); }
                dragSet = null;
            }
            UpdateCursor(e.Location);
        }

        protected override void OnResize(EventArgs e) {
            Changed();
            base.OnResize(e);
        }

        protected override void OnBackColorChanged(EventArgs e) {
            Changed();
            base.OnBackColorChanged(e);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && background != null) { background.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Back to front: BackColor, rings, minor ticks, major ticks, text, then the marker sets in
        /// order.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if(Radius <= 0) { return; }
            if(fixedBackground) {
                if(background == null) {
                    background = new Bitmap(ClientSize.Width, ClientSize.Height);
                    using(var g = Graphics.FromImage(background)) {
                        PaintFace(g);
                        PaintSets(g, markerSet => markerSet.IncludeInFixedBackground);
                    }
                }
                e.Graphics.DrawImageUnscaled(background, 0, 0);
                PaintSets(e.Graphics, markerSet => !markerSet.IncludeInFixedBackground);
            } else {
                PaintFace(e.Graphics);
                PaintSets(e.Graphics, markerSet => true);
            }
        }

        void PaintFace(Graphics g) {
            g.SmoothingMode = smoothing;
            g.Clear(BackColor);
            float r = Radius;
            var centre = ToScreen(PointF.Empty, 0);
            foreach(var ring in Rings) {
                using(var path = new GraphicsPath())
                using(var brush = new SolidBrush(ring.fill)) {
                    path.AddEllipse(centre.X - ring.radius * r, centre.Y - ring.radius * r, 2 * ring.radius * r, 2 * ring.radius * r);
                    FillPath(g, path, brush, ring.border, ring.borderWidth);
                }
            }
            PaintTicks(g, majorTicks * (minorTicksPerMajorTick + 1), minorTicksPerMajorTick + 1,
                minorTickStart, minorTickSize, minorTickThickness, minorTickColor);
            PaintTicks(g, majorTicks, 0, majorTickStart, majorTickSize, majorTickThickness, majorTickColor);
            using(var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) {
                foreach(var item in TextItems) {
                    using(var font = new Font(item.font.FontFamily, item.height * r, item.font.Style, GraphicsUnit.Pixel))
                    using(var brush = new SolidBrush(item.color)) {
                        g.DrawString(item.text, font, brush, ToScreen(new PointF(item.radius, 0), item.angle), centred);
                    }
                }
            }
        }

        /// <summary>
        /// Radial lines at count even steps round a full turn, leaving out every skipEvery-th
        /// step (where the major ticks stand) when skipEvery is above 0.
        /// </summary>
        void PaintTicks(Graphics g, int count, int skipEvery, float start, float size, float thickness, Color color) {
            using(var pen = new Pen(color, thickness)) {
                for(int i = 0; i < count; i++) {
                    if(skipEvery > 0 && i % skipEvery == 0) { continue; }
                    float angle = i * 360f / count;
                    g.DrawLine(pen, ToScreen(new PointF(start, 0), angle), ToScreen(new PointF(start + size, 0), angle));
                }
            }
        }

        void PaintSets(Graphics g, Predicate<MarkerSet> which) {
            g.SmoothingMode = smoothing;
            foreach(var markerSet in MarkerSets) {
                if(!which(markerSet)) { continue; }
                foreach(var marker in markerSet) {
                    if(!marker.Visible) { continue; }
                    float angle = markerSet.Angle + marker.angle;
                    using(var path = MarkerPath(marker, markerSet))
                    using(Brush brush = marker.gradient
                            ? new LinearGradientBrush(ToScreen(marker.gradientStart, angle), ToScreen(marker.gradientEnd, angle), marker.startColor, marker.endColor)
                            : marker.hatched
                            ? new HatchBrush(marker.hatchStyle, marker.foreColor, marker.backColor)
                            : (Brush)new SolidBrush(marker.SolidColor)) {
                        FillPath(g, path, brush, marker.BorderColor, marker.BorderSize);
                    }
                }
            }
        }

        static void FillPath(Graphics g, GraphicsPath path, Brush brush, Color border, float borderSize) {
            g.FillPath(brush, path);
            if(borderSize > 0) {
                using(var pen = new Pen(border, borderSize)) { g.DrawPath(pen, path); }
            }
        }
    }
}
