// Stand-in for GMap.NET (not served here): a plain map control with no map tiles.
// It keeps overlays, markers, routes, position and zoom, paints a blank background and
// draws markers (coloured dots) and routes (lines) in Web-Mercator pixel space around
// Position at the current Zoom. Mouse wheel zooms, the drag button pans, clicking a
// marker raises OnMarkerClick and moving off a marker raises OnMarkerLeave.
// Only the types and members this project uses are provided.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;

namespace GMap.NET
{
    /// <summary>A geographic point in degrees.</summary>
    public struct PointLatLng
    {
        private double lat;
        private double lng;

        public PointLatLng(double lat, double lng)
        {
            this.lat = lat;
            this.lng = lng;
        }

        public double Lat { get { return lat; } set { lat = value; } }
        public double Lng { get { return lng; } set { lng = value; } }

        public override string ToString()
        {
            return "{Lat=" + lat.ToString(System.Globalization.CultureInfo.InvariantCulture)
                 + ", Lng=" + lng.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
        }
    }

    /// <summary>How the mouse wheel zooms.</summary>
    public enum MouseWheelZoomType
    {
        /// <summary>The point under the mouse becomes the new centre, then zoom.</summary>
        MousePositionAndCenter,
        /// <summary>Zoom about the current centre.</summary>
        ViewCenter
    }

    public delegate void MapZoomChanged();
}

namespace GMap.NET.MapProviders
{
    /// <summary>Base of the tile providers. No tiles are fetched here; the provider only names the map.</summary>
    public abstract class GMapProvider
    {
        private readonly string name;

        protected GMapProvider(string name)
        {
            this.name = name;
        }

        internal string Name { get { return name; } }

        public override string ToString()
        {
            return name;
        }
    }

    public static class GMapProviders
    {
        public static readonly OpenStreetMapProvider OpenStreetMap = OpenStreetMapProvider.Instance;
    }

    public sealed class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
        private OpenStreetMapProvider() : base("OpenStreetMap") { }
    }

    public sealed class GoogleMapProvider : GMapProvider
    {
        public static readonly GoogleMapProvider Instance = new GoogleMapProvider();
        private GoogleMapProvider() : base("Google Map") { }
    }

    public sealed class GoogleTerrainMapProvider : GMapProvider
    {
        public static readonly GoogleTerrainMapProvider Instance = new GoogleTerrainMapProvider();
        private GoogleTerrainMapProvider() : base("Google Terrain Map") { }
    }

    public sealed class GoogleSatelliteMapProvider : GMapProvider
    {
        public static readonly GoogleSatelliteMapProvider Instance = new GoogleSatelliteMapProvider();
        private GoogleSatelliteMapProvider() : base("Google Satellite Map") { }
    }

    public sealed class GoogleHybridMapProvider : GMapProvider
    {
        public static readonly GoogleHybridMapProvider Instance = new GoogleHybridMapProvider();
        private GoogleHybridMapProvider() : base("Google Hybrid Map") { }
    }

    public sealed class GoogleChinaMapProvider : GMapProvider
    {
        public static readonly GoogleChinaMapProvider Instance = new GoogleChinaMapProvider();
        private GoogleChinaMapProvider() : base("Google China Map") { }
    }

    public sealed class GoogleChinaSatelliteMapProvider : GMapProvider
    {
        public static readonly GoogleChinaSatelliteMapProvider Instance = new GoogleChinaSatelliteMapProvider();
        private GoogleChinaSatelliteMapProvider() : base("Google China Satellite Map") { }
    }

    public sealed class GoogleChinaHybridMapProvider : GMapProvider
    {
        public static readonly GoogleChinaHybridMapProvider Instance = new GoogleChinaHybridMapProvider();
        private GoogleChinaHybridMapProvider() : base("Google China Hybrid Map") { }
    }

    /// <summary>The provider with no tiles: the map is painted with EmptyTileColor.</summary>
    public sealed class EmptyProvider : GMapProvider
    {
        public static readonly EmptyProvider Instance = new EmptyProvider();
        private EmptyProvider() : base("Empty Map") { }
    }
}

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void MarkerLeave(GMapMarker item);

    public enum MarkerTooltipMode
    {
        /// <summary>Tooltip shown while the mouse is over the marker.</summary>
        OnMouseOver,
        Never,
        Always
    }

    public enum HelperLineOptions
    {
        DontShow,
        ShowAlways,
        ShowOnModifierKey
    }

    public enum ScaleModes
    {
        /// <summary>Zoom is rounded to whole levels.</summary>
        Integer,
        /// <summary>Fractional zoom levels are kept.</summary>
        Fractional
    }

    /// <summary>A point drawn on the map.</summary>
    public abstract class GMapMarker
    {
        private PointLatLng position;
        private string toolTipText;
        private MarkerTooltipMode toolTipMode = MarkerTooltipMode.OnMouseOver;

        protected GMapMarker(PointLatLng pos)
        {
            position = pos;
        }

        internal GMapOverlay Overlay { get; set; }

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; Redraw(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; Redraw(); }
        }

        public MarkerTooltipMode ToolTipMode
        {
            get { return toolTipMode; }
            set
            {
                if (toolTipMode == value) return;
                toolTipMode = value;
                Redraw();
            }
        }

        /// <summary>Radius in pixels used for hit testing.</summary>
        internal abstract float HitRadius { get; }

        /// <summary>Draws the marker centred on the given screen point.</summary>
        internal abstract void Render(Graphics g, PointF center);

        private void Redraw()
        {
            GMapOverlay overlay = Overlay;
            if (overlay != null && overlay.Control != null) overlay.Control.RequestRedraw();
        }
    }

    /// <summary>A polyline drawn on the map.</summary>
    public class GMapRoute
    {
        private readonly List<PointLatLng> points;
        private readonly string name;
        private Pen stroke = new Pen(Color.FromArgb(144, Color.MidnightBlue), 5);

        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            this.points = points == null ? new List<PointLatLng>() : new List<PointLatLng>(points);
            this.name = name;
        }

        internal GMapOverlay Overlay { get; set; }
        internal List<PointLatLng> Points { get { return points; } }
        internal string Name { get { return name; } }

        public Pen Stroke
        {
            get { return stroke; }
            set
            {
                stroke = value;
                GMapOverlay overlay = Overlay;
                if (overlay != null && overlay.Control != null) overlay.Control.RequestRedraw();
            }
        }
    }

    /// <summary>A layer of markers and routes.</summary>
    public class GMapOverlay
    {
        private readonly string id;
        private readonly ObservableCollection<GMapMarker> markers = new ObservableCollection<GMapMarker>();
        private readonly ObservableCollection<GMapRoute> routes = new ObservableCollection<GMapRoute>();

        public GMapOverlay() : this(string.Empty) { }

        public GMapOverlay(string id)
        {
            this.id = id;
            markers.CollectionChanged += Markers_CollectionChanged;
            routes.CollectionChanged += Routes_CollectionChanged;
        }

        internal string Id { get { return id; } }
        internal GMapControl Control { get; set; }

        public ObservableCollection<GMapMarker> Markers { get { return markers; } }
        public ObservableCollection<GMapRoute> Routes { get { return routes; } }

        private void Markers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (GMapMarker m in e.OldItems) if (m.Overlay == this) m.Overlay = null;
            if (e.NewItems != null)
                foreach (GMapMarker m in e.NewItems) m.Overlay = this;
            if (Control != null)
            {
                if (e.Action == NotifyCollectionChangedAction.Reset || e.OldItems != null) Control.ForgetHoveredMarker();
                Control.RequestRedraw();
            }
        }

        private void Routes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (GMapRoute r in e.OldItems) if (r.Overlay == this) r.Overlay = null;
            if (e.NewItems != null)
                foreach (GMapRoute r in e.NewItems) r.Overlay = this;
            if (Control != null) Control.RequestRedraw();
        }
    }

    /// <summary>The map control. No tiles are loaded; the background is blank.</summary>
    public class GMapControl : UserControl
    {
        private const double TileSize = 256.0;
        private const double MaxLatitude = 85.05112878;

        private GMapProvider mapProvider = EmptyProvider.Instance;
        private PointLatLng position;
        private double zoom;
        private int minZoom = 2;
        private int maxZoom = 17;
        private bool markersEnabled = true;
        private bool routesEnabled = true;
        private bool showCenter = true;
        private bool showTileGridLines;
        private Color emptyTileColor = Color.Navy;
        private readonly ObservableCollection<GMapOverlay> overlays = new ObservableCollection<GMapOverlay>();

        private GMapMarker hoveredMarker;
        private bool dragging;
        private bool dragMoved;
        private Point dragOrigin;
        private Point lastMouse;

        public GMapControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            CanDragMap = true;
            DragButton = MouseButtons.Right;
            MouseWheelZoomEnabled = true;
            MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
            ScaleMode = ScaleModes.Integer;
            HelperLineOption = HelperLineOptions.DontShow;
            PolygonsEnabled = true;
            LevelsKeepInMemmory = 5;
            SelectedAreaFillColor = Color.FromArgb(33, 65, 105, 225);
            zoom = minZoom;
            overlays.CollectionChanged += Overlays_CollectionChanged;
        }

        public event MarkerClick OnMarkerClick;
        public event MarkerLeave OnMarkerLeave;
        public event MapZoomChanged OnMapZoomChanged;

        // ---- settings that are stored (the designer sets them) ----
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public MouseButtons DragButton { get; set; }
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }

        public Color EmptyTileColor
        {
            get { return emptyTileColor; }
            set { emptyTileColor = value; Invalidate(); }
        }

        public bool MarkersEnabled
        {
            get { return markersEnabled; }
            set { markersEnabled = value; Invalidate(); }
        }

        public bool RoutesEnabled
        {
            get { return routesEnabled; }
            set { routesEnabled = value; Invalidate(); }
        }

        public bool ShowCenter
        {
            get { return showCenter; }
            set { showCenter = value; Invalidate(); }
        }

        public bool ShowTileGridLines
        {
            get { return showTileGridLines; }
            set { showTileGridLines = value; Invalidate(); }
        }

        public GMapProvider MapProvider
        {
            get { return mapProvider; }
            set
            {
                mapProvider = value ?? EmptyProvider.Instance;
                Invalidate();
            }
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, value.Lat));
                double lng = value.Lng;
                if (lng < -180 || lng > 180) lng = ((lng + 180) % 360 + 360) % 360 - 180;
                position = new PointLatLng(lat, lng);
                Invalidate();
            }
        }

        public int MinZoom
        {
            get { return minZoom; }
            set { minZoom = value; }
        }

        public int MaxZoom
        {
            get { return maxZoom; }
            set { maxZoom = value; }
        }

        /// <summary>Zoom level, kept within MinZoom..MaxZoom. A change raises OnMapZoomChanged.</summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                double z = value;
                if (double.IsNaN(z)) return;
                if (ScaleMode == ScaleModes.Integer) z = Math.Round(z);
                if (minZoom <= maxZoom) z = Math.Max(minZoom, Math.Min(maxZoom, z));
                if (z == zoom) return;
                zoom = z;
                Invalidate();
                MapZoomChanged handler = OnMapZoomChanged;
                if (handler != null) handler();
            }
        }

        public ObservableCollection<GMapOverlay> Overlays { get { return overlays; } }

        // ---- plumbing used by overlays and markers ----

        internal void RequestRedraw()
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(Invalidate));
                return;
            }
            Invalidate();
        }

        internal void ForgetHoveredMarker()
        {
            hoveredMarker = null;
        }

        private void Overlays_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (GMapOverlay o in e.OldItems) if (o.Control == this) o.Control = null;
            if (e.NewItems != null)
                foreach (GMapOverlay o in e.NewItems) o.Control = this;
            if (e.Action == NotifyCollectionChangedAction.Reset || e.OldItems != null) hoveredMarker = null;
            RequestRedraw();
        }

        // ---- Web-Mercator pixel math ----

        private double WorldSize()
        {
            return TileSize * Math.Pow(2.0, zoom);
        }

        private static void Project(PointLatLng p, double worldSize, out double x, out double y)
        {
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, p.Lat));
            double sinLat = Math.Sin(lat * Math.PI / 180.0);
            x = (p.Lng + 180.0) / 360.0 * worldSize;
            y = (0.5 - Math.Log((1.0 + sinLat) / (1.0 - sinLat)) / (4.0 * Math.PI)) * worldSize;
        }

        private static PointLatLng Unproject(double x, double y, double worldSize)
        {
            double lng = x / worldSize * 360.0 - 180.0;
            double n = Math.PI - 2.0 * Math.PI * y / worldSize;
            double lat = Math.Atan(Math.Sinh(n)) * 180.0 / Math.PI;
            return new PointLatLng(lat, lng);
        }

        /// <summary>Top-left corner of the view in world pixels.</summary>
        private void ViewOrigin(double worldSize, out double ox, out double oy)
        {
            double cx, cy;
            Project(position, worldSize, out cx, out cy);
            ox = cx - ClientSize.Width / 2.0;
            oy = cy - ClientSize.Height / 2.0;
        }

        private PointLatLng FromScreen(Point pt)
        {
            double size = WorldSize();
            double ox, oy;
            ViewOrigin(size, out ox, out oy);
            return Unproject(ox + pt.X, oy + pt.Y, size);
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int w = ClientSize.Width, h = ClientSize.Height;
            bool empty = mapProvider is EmptyProvider;
            g.Clear(empty ? emptyTileColor : Color.FromArgb(242, 239, 233));
            g.SmoothingMode = SmoothingMode.AntiAlias;

            double size = WorldSize();
            double ox, oy;
            ViewOrigin(size, out ox, out oy);

            if (showTileGridLines) DrawTileGrid(g, ox, oy, w, h, empty);

            if (routesEnabled)
            {
                foreach (GMapOverlay overlay in overlays)
                {
                    foreach (GMapRoute route in overlay.Routes)
                        DrawRoute(g, route, size, ox, oy, w, h);
                }
            }

            if (markersEnabled)
            {
                foreach (GMapOverlay overlay in overlays)
                {
                    foreach (GMapMarker marker in overlay.Markers)
                    {
                        PointF pt;
                        if (MarkerOnScreen(marker, size, ox, oy, w, h, out pt)) marker.Render(g, pt);
                    }
                }
                // Tooltips on top of all markers.
                foreach (GMapOverlay overlay in overlays)
                {
                    foreach (GMapMarker marker in overlay.Markers)
                    {
                        bool show = marker.ToolTipMode == MarkerTooltipMode.Always ||
                                    (marker.ToolTipMode == MarkerTooltipMode.OnMouseOver && marker == hoveredMarker);
                        if (!show || string.IsNullOrEmpty(marker.ToolTipText)) continue;
                        PointF pt;
                        if (MarkerOnScreen(marker, size, ox, oy, w, h, out pt))
                            MarkerToolTipPainter.Draw(g, Font, marker.ToolTipText, pt, marker.HitRadius, ClientRectangle);
                    }
                }
            }

            if (showCenter)
            {
                using (Pen pen = new Pen(Color.Red, 1))
                {
                    g.DrawLine(pen, w / 2 - 5, h / 2, w / 2 + 5, h / 2);
                    g.DrawLine(pen, w / 2, h / 2 - 5, w / 2, h / 2 + 5);
                }
            }

            string label = mapProvider.Name + " (no tiles) - zoom " + zoom.ToString("0.##");
            using (Brush b = new SolidBrush(empty ? Color.Silver : Color.DimGray))
                g.DrawString(label, Font, b, 4, h - Font.Height - 4);

            base.OnPaint(e);
        }

        private void DrawTileGrid(Graphics g, double ox, double oy, int w, int h, bool empty)
        {
            using (Pen pen = new Pen(empty ? Color.FromArgb(60, Color.White) : Color.FromArgb(60, Color.Gray), 1))
            {
                double startX = Math.Floor(ox / TileSize) * TileSize - ox;
                for (double x = startX; x < w; x += TileSize) g.DrawLine(pen, (float)x, 0, (float)x, h);
                double startY = Math.Floor(oy / TileSize) * TileSize - oy;
                for (double y = startY; y < h; y += TileSize) g.DrawLine(pen, 0, (float)y, w, (float)y);
            }
        }

        private static bool MarkerOnScreen(GMapMarker marker, double size, double ox, double oy, int w, int h, out PointF pt)
        {
            double x, y;
            Project(marker.Position, size, out x, out y);
            x -= ox;
            y -= oy;
            pt = new PointF((float)x, (float)y);
            double m = marker.HitRadius + 2;
            return x >= -m && y >= -m && x <= w + m && y <= h + m;
        }

        private static void DrawRoute(Graphics g, GMapRoute route, double size, double ox, double oy, int w, int h)
        {
            List<PointLatLng> pts = route.Points;
            if (pts.Count < 2) return;
            Pen pen = route.Stroke;
            bool ownPen = pen == null;
            if (ownPen) pen = new Pen(Color.MidnightBlue, 1);
            try
            {
                double margin = pen.Width + 2;
                double px, py;
                Project(pts[0], size, out px, out py);
                px -= ox; py -= oy;
                for (int i = 1; i < pts.Count; i++)
                {
                    double qx, qy;
                    Project(pts[i], size, out qx, out qy);
                    qx -= ox; qy -= oy;
                    double ax = px, ay = py, bx = qx, by = qy;
                    // Clip in double precision first: at high zoom far points are far outside GDI+ range.
                    if (ClipSegment(ref ax, ref ay, ref bx, ref by, -margin, -margin, w + margin, h + margin))
                        g.DrawLine(pen, (float)ax, (float)ay, (float)bx, (float)by);
                    px = qx; py = qy;
                }
            }
            finally
            {
                if (ownPen) pen.Dispose();
            }
        }

        /// <summary>Liang-Barsky line clipping; false when the segment lies outside the box.</summary>
        private static bool ClipSegment(ref double x0, ref double y0, ref double x1, ref double y1,
                                        double xmin, double ymin, double xmax, double ymax)
        {
            double dx = x1 - x0, dy = y1 - y0;
            double t0 = 0.0, t1 = 1.0;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { x0 - xmin, xmax - x0, y0 - ymin, ymax - y0 };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0) return false;
                    continue;
                }
                double t = q[i] / p[i];
                if (p[i] < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
                else { if (t < t0) return false; if (t < t1) t1 = t; }
            }
            double nx0 = x0 + t0 * dx, ny0 = y0 + t0 * dy;
            double nx1 = x0 + t1 * dx, ny1 = y0 + t1 * dy;
            x0 = nx0; y0 = ny0; x1 = nx1; y1 = ny1;
            return true;
        }

        // ---- mouse ----

        private GMapMarker HitTest(Point pt)
        {
            if (!markersEnabled) return null;
            double size = WorldSize();
            double ox, oy;
            ViewOrigin(size, out ox, out oy);
            int w = ClientSize.Width, h = ClientSize.Height;
            // Last drawn is on top, so search backwards.
            for (int i = overlays.Count - 1; i >= 0; i--)
            {
                ObservableCollection<GMapMarker> markers = overlays[i].Markers;
                for (int j = markers.Count - 1; j >= 0; j--)
                {
                    GMapMarker m = markers[j];
                    PointF sp;
                    if (!MarkerOnScreen(m, size, ox, oy, w, h, out sp)) continue;
                    float dx = sp.X - pt.X, dy = sp.Y - pt.Y;
                    float r = m.HitRadius + 2;
                    if (dx * dx + dy * dy <= r * r) return m;
                }
            }
            return null;
        }

        private void SetHovered(GMapMarker marker)
        {
            if (marker == hoveredMarker) return;
            GMapMarker old = hoveredMarker;
            hoveredMarker = marker;
            Cursor = marker != null ? Cursors.Hand : Cursors.Default;
            Invalidate();
            if (old != null)
            {
                MarkerLeave handler = OnMarkerLeave;
                if (handler != null) handler(old);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The wheel goes to the focused control.
            if (!Focused && CanFocus) Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && CanFocus) Focus();
            dragMoved = false;
            if (CanDragMap && e.Button == DragButton)
            {
                dragging = true;
                dragOrigin = e.Location;
                lastMouse = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                if (!dragMoved && (Math.Abs(e.X - dragOrigin.X) > 3 || Math.Abs(e.Y - dragOrigin.Y) > 3))
                    dragMoved = true;
                if (dragMoved)
                {
                    double size = WorldSize();
                    double cx, cy;
                    Project(position, size, out cx, out cy);
                    cx -= e.X - lastMouse.X;
                    cy -= e.Y - lastMouse.Y;
                    cy = Math.Max(0, Math.Min(size, cy));
                    Position = Unproject(cx, cy, size);
                    lastMouse = e.Location;
                }
                return;
            }
            SetHovered(HitTest(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (dragMoved) return;
            GMapMarker hit = HitTest(e.Location);
            if (hit != null)
            {
                MarkerClick handler = OnMarkerClick;
                if (handler != null) handler(hit, e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!dragging) SetHovered(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MouseWheelZoomEnabled || e.Delta == 0) return;
            int steps = e.Delta / 120;
            if (steps == 0) steps = Math.Sign(e.Delta);
            double target = zoom + steps;
            if (minZoom <= maxZoom) target = Math.Max(minZoom, Math.Min(maxZoom, target));
            if (target == zoom) return;
            if (MouseWheelZoomType == MouseWheelZoomType.MousePositionAndCenter)
                Position = FromScreen(e.Location);
            Zoom = target;
            // The marker under the mouse may have changed.
            SetHovered(HitTest(PointToClient(Cursor.Position)));
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        gray_small,
        red_big_stop,
        blue_small,
        green_small,
        yellow_small
    }

    /// <summary>A marker drawn as a coloured dot; "big" types are larger, "stop" has a white core.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        private readonly GMarkerGoogleType type;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            this.type = type;
        }

        internal GMarkerGoogleType Type { get { return type; } }

        private bool IsBig { get { return type.ToString().Contains("big"); } }

        internal override float HitRadius { get { return IsBig ? 7f : 4f; } }

        private Color FillColor
        {
            get
            {
                string name = type.ToString();
                if (name.StartsWith("red")) return Color.Red;
                if (name.StartsWith("blue")) return Color.DodgerBlue;
                if (name.StartsWith("green")) return Color.LimeGreen;
                if (name.StartsWith("yellow")) return Color.Gold;
                return Color.Gray;
            }
        }

        internal override void Render(Graphics g, PointF c)
        {
            float r = HitRadius;
            using (Brush b = new SolidBrush(FillColor))
                g.FillEllipse(b, c.X - r, c.Y - r, 2 * r, 2 * r);
            using (Pen p = new Pen(Color.FromArgb(160, Color.Black), 1))
                g.DrawEllipse(p, c.X - r, c.Y - r, 2 * r, 2 * r);
            if (type.ToString().EndsWith("stop"))
            {
                float ri = r / 2.5f;
                g.FillEllipse(Brushes.White, c.X - ri, c.Y - ri, 2 * ri, 2 * ri);
            }
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>Paints a marker's tooltip as a box beside the marker.</summary>
    internal static class MarkerToolTipPainter
    {
        internal static void Draw(Graphics g, Font font, string text, PointF anchor, float markerRadius, Rectangle bounds)
        {
            SizeF ts = g.MeasureString(text, font);
            const float pad = 4f;
            float bw = ts.Width + 2 * pad, bh = ts.Height + 2 * pad;
            float x = anchor.X + markerRadius + 6;
            float y = anchor.Y - markerRadius - 6 - bh;
            // Keep the box inside the control where possible.
            if (x + bw > bounds.Right) x = anchor.X - markerRadius - 6 - bw;
            if (x < bounds.Left) x = Math.Max(bounds.Left, Math.Min(anchor.X + markerRadius + 6, bounds.Right - bw - 1));
            if (y < bounds.Top) y = anchor.Y + markerRadius + 6;
            RectangleF box = new RectangleF(x, y, bw, bh);
            using (Brush back = new SolidBrush(Color.FromArgb(235, 255, 255, 225)))
                g.FillRectangle(back, box);
            using (Pen border = new Pen(Color.DimGray, 1))
            {
                g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);
                // Leader from the marker to the nearest point of the box.
                float lx = Math.Max(box.Left, Math.Min(anchor.X, box.Right));
                float ly = Math.Max(box.Top, Math.Min(anchor.Y, box.Bottom));
                g.DrawLine(border, anchor.X, anchor.Y, lx, ly);
            }
            g.DrawString(text, font, Brushes.Black, x + pad, y + pad);
        }
    }
}
