// Stand-in for DevExpress appearance settings (DevExpress.Utils): colours, font, gradient and text
// alignment that a control or cell paints with. Controls listen to Changed and repaint.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
        public bool HighPriority { get; set; }

        public void Assign(AppearanceOptions source)
        {
            UseBackColor = source.UseBackColor;
            UseForeColor = source.UseForeColor;
            UseBorderColor = source.UseBorderColor;
            UseFont = source.UseFont;
            UseImage = source.UseImage;
            UseTextOptions = source.UseTextOptions;
            HighPriority = source.HighPriority;
        }
    }

    public class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>The alignment as a WinForms text alignment, Near when not set.</summary>
        internal System.Windows.Forms.HorizontalAlignment ToHorizontalAlignment()
        {
            return hAlignment == HorzAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                : hAlignment == HorzAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }
    }

    public class AppearanceObject
    {
        /// <summary>Font given to every control whose appearance sets none.</summary>
        public static Font DefaultFont { get; set; }

        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font;
        LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        /// <summary>Raised when a colour, font or alignment changes, so owners repaint.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
        public Font Font { get { return font ?? DefaultFont ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }

        /// <summary>True when a font was set on this object itself.</summary>
        internal bool HasFont { get { return font != null; } }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor;
            backColor2 = source.backColor2;
            foreColor = source.foreColor;
            borderColor = source.borderColor;
            gradientMode = source.gradientMode;
            font = source.font;
            Options.Assign(source.Options);
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            TextOptions.VAlignment = source.TextOptions.VAlignment;
            OnChanged();
        }

        /// <summary>Fills the rectangle with BackColor, blended into BackColor2 when that is set.</summary>
        public void FillBackground(Graphics g, Rectangle r)
        {
            if (backColor.IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            if (backColor2.IsEmpty)
                using (var b = new SolidBrush(backColor)) g.FillRectangle(b, r);
            else
                using (var b = new LinearGradientBrush(r, backColor, backColor2, gradientMode)) g.FillRectangle(b, r);
        }

        protected virtual void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceObjectEx : AppearanceObject
    {
    }
}
