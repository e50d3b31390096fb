// Stand-in for the UserControls library, which can't be had here: each control derives from the nearest
// WinForms control, keeps the properties the program sets, and draws plainly (the meter its dial and value,
// the LED clock its time, the water-mark text box its hint while empty).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UserControls
{
    public enum MeterTextLocation { None, Top, Bottom }

    /// <summary>A text box that shows a hint (the water mark) while it is empty.</summary>
    public class WaterTextBox : TextBox
    {
        private readonly Label hint = new Label { Dock = DockStyle.Fill, ForeColor = Color.DarkGray, BackColor = Color.Transparent };

        public WaterTextBox()
        {
            hint.Click += (s, e) => Focus();
            Controls.Add(hint);
        }

        public Font WaterFont { get { return hint.Font; } set { hint.Font = value; } }
        public string WaterText { get { return hint.Text; } set { hint.Text = value; ShowHint(); } }

        private void ShowHint()
        {
            hint.Visible = TextLength == 0 && !Focused && !string.IsNullOrEmpty(hint.Text);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ShowHint(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ShowHint(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); ShowHint(); }
    }

    /// <summary>A panel filled with a vertical gradient between two colours, with a border.</summary>
    public class SLPanel : Panel
    {
        public Color BaseColor1 { get; set; } = Color.White;
        public Color BaseColor2 { get; set; } = Color.Gainsboro;
        public Color BorderColor { get; set; } = Color.Gray;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BaseColor1, BaseColor2, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    /// <summary>A clock that shows its value as HH:mm:ss.</summary>
    public class UCLEDTime : Control
    {
        private DateTime value = DateTime.Now;

        public UCLEDTime() { DoubleBuffered = true; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public int LineWidth { get; set; } = 2;

        public DateTime Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(FontFamily.GenericMonospace, Math.Max(6, Height / 2f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(e.Graphics, value.ToString("HH:mm:ss"), font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>A dial: an arc of MeterDegrees split into SplitCount scale steps, a pointer at Value, the text and value.</summary>
    public class UCMeter : Control
    {
        private decimal value, minValue, maxValue = 100;

        public UCMeter() { DoubleBuffered = true; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public Color BoundaryLineColor { get; set; } = Color.Teal;
        public Color ExternalRoundColor { get; set; } = Color.Teal;
        public Color InsideRoundColor { get; set; } = Color.Lime;
        public Color PointerColor { get; set; } = Color.Red;
        public Color ScaleColor { get; set; } = Color.Gold;
        public Color ScaleValueColor { get; set; } = Color.Purple;
        public Color TextColor { get; set; } = Color.SlateGray;
        public string FixedText { get; set; } = "";
        public int MeterDegrees { get; set; } = 210;
        public int SplitCount { get; set; } = 10;
        public Font TextFont { get; set; } = SystemFonts.DefaultFont;
        public MeterTextLocation TextLocation { get; set; }

        public decimal Value { get { return value; } set { this.value = value; Invalidate(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Min(Width, Height * 2) - 20;
            if (d <= 0) return;
            Rectangle dial = new Rectangle((Width - d) / 2, 10, d, d);
            PointF centre = new PointF(dial.X + d / 2f, dial.Y + d / 2f);
            float start = 90 + (360 - MeterDegrees) / 2f;
            using (Pen outer = new Pen(ExternalRoundColor, 3))
            using (Pen inner = new Pen(InsideRoundColor, 2))
            using (Pen scale = new Pen(ScaleColor, 2))
            using (Brush scaleText = new SolidBrush(ScaleValueColor))
            {
                g.DrawArc(outer, dial, start, MeterDegrees);
                Rectangle r = Rectangle.Inflate(dial, -d / 8, -d / 8);
                g.DrawArc(inner, r, start, MeterDegrees);
                int steps = Math.Max(1, SplitCount);
                for (int i = 0; i <= steps; i++)
                {
                    double a = (start + MeterDegrees * i / (double)steps) * Math.PI / 180;
                    PointF p1 = Around(centre, d / 2f, a), p2 = Around(centre, d / 2f - 8, a), pt = Around(centre, d / 2f - 22, a);
                    g.DrawLine(scale, p1, p2);
                    string s = (minValue + (maxValue - minValue) * i / steps).ToString("0.##");
                    SizeF size = g.MeasureString(s, Font);
                    g.DrawString(s, Font, scaleText, pt.X - size.Width / 2, pt.Y - size.Height / 2);
                }
            }
            decimal span = maxValue - minValue;
            double share = span == 0 ? 0 : (double)((Math.Min(maxValue, Math.Max(minValue, value)) - minValue) / span);
            using (Pen pointer = new Pen(PointerColor, 3))
            {
                g.DrawLine(pointer, centre, Around(centre, d / 2f - 30, (start + MeterDegrees * share) * Math.PI / 180));
            }
            string text = FixedText + " " + value.ToString("0.##");
            SizeF ts = g.MeasureString(text, TextFont);
            float y = TextLocation == MeterTextLocation.Top ? centre.Y - d / 4f : centre.Y + d / 8f;
            using (Brush brush = new SolidBrush(TextColor))
            {
                g.DrawString(text, TextFont, brush, centre.X - ts.Width / 2, y);
            }
        }

        private static PointF Around(PointF c, float radius, double angle)
        {
            return new PointF(c.X + radius * (float)Math.Cos(angle), c.Y + radius * (float)Math.Sin(angle));
        }
    }
}
