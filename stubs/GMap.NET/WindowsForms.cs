// Stand-in for GMap.NET WindowsForms (not served): the marker and tooltip bases the map helper
// classes derive from. There is no map control here; whoever shows the markers sets their
// LocalPosition (the pixel where the marker image starts, i.e. the anchor plus Offset).
using System.Drawing;

namespace GMap.NET.WindowsForms
{
    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }

        public Point LocalPosition { get; set; }

        public Point Offset { get; set; }

        public Size Size { get; set; }

        public Rectangle LocalArea
        {
            get { return new Rectangle(LocalPosition, Size); }
        }

        // The anchor pixel of the marker, where its tooltip points.
        public Point ToolTipPosition
        {
            get { return new Point(LocalPosition.X - Offset.X, LocalPosition.Y - Offset.Y); }
        }

        public GMapToolTip ToolTip { get; set; }

        public string ToolTipText { get; set; }

        public virtual void OnRender(Graphics g)
        {
        }
    }

    public class GMapToolTip
    {
        public static readonly StringFormat DefaultFormat = new StringFormat();

        public GMapToolTip(GMapMarker marker)
        {
            Marker = marker;
            Font = SystemFonts.DefaultFont;
            Fill = SystemBrushes.Info;
            Stroke = SystemPens.WindowText;
            Foreground = SystemBrushes.InfoText;
            Format = DefaultFormat;
        }

        public GMapMarker Marker { get; private set; }

        public Point Offset { get; set; }

        public Font Font { get; set; }

        public Brush Fill { get; set; }

        public Pen Stroke { get; set; }

        public Brush Foreground { get; set; }

        public StringFormat Format { get; set; }

        public Size TextPadding { get; set; }

        // Draws the text in a framed box at the marker's anchor moved by Offset.
        public virtual void OnRender(Graphics g)
        {
            Size text = g.MeasureString(Marker.ToolTipText, Font).ToSize();
            Rectangle box = new Rectangle(Marker.ToolTipPosition, text + TextPadding);
            box.Offset(Offset);
            g.FillRectangle(Fill, box);
            g.DrawRectangle(Stroke, box);
            g.DrawString(Marker.ToolTipText, Font, Foreground, box, Format);
        }
    }
}
