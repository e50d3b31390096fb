// Stand-in for the CCWin (CSkin) skin library, which can't be had here: each control derives from the nearest
// WinForms control and keeps the skin properties the program sets; they draw as plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Hover, Pressed, Focused }

    public enum RoundStyle { None, All, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    public enum TextDisplayModes { None, Percentage, Text, Both }

    public class SkinButton : Button
    {
        private Color baseColor = SystemColors.Control;

        public Rectangle BackRectangle { get; set; }
        public Color BorderColor { get; set; }
        public Color MouseBaseColor { get; set; }
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Size ImageSize { get; set; }
        /// <summary>
        /// Radius and RoundStyle are only stored here and nothing reads them. Buttons set to Radius
        /// 10 with RoundStyle.All therefore keep square corners, unlike CCWin, which rounds them.
        /// </summary>
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }

        /// <summary>The button's colour: its background.</summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; BackColor = value; }
        }
    }

    public class SkinGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public Color RectBackColor { get; set; }
        public Color TitleBorderColor { get; set; }
        public Color TitleRectBackColor { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public RoundStyle TitleRoundStyle { get; set; }
    }

    public class SkinRadioButton : RadioButton
    {
        public Color BaseColor { get; set; }
        public ControlState ControlState { get; set; }
        public int DefaultRadioButtonWidth { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
    }

    /// <summary>A busy circle: turns while started, with the percentage in its middle.</summary>
    public class SkinProgressIndicator : Control
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private float percentage;
        private int angle;

        public SkinProgressIndicator()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        public Color CircleColor { get; set; } = Color.DodgerBlue;
        public bool ShowPercentage { get; set; }
        public TextDisplayModes TextDisplay { get; set; }

        public float Percentage
        {
            get { return percentage; }
            set { percentage = value; Invalidate(); }
        }

        public void Start() { timer.Start(); }
        public void Stop() { timer.Stop(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0) return;
            Rectangle r = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            using (Pen pen = new Pen(CircleColor, Math.Max(2, d / 10)))
            {
                e.Graphics.DrawArc(pen, r, angle, 270);
            }
            if (ShowPercentage || TextDisplay == TextDisplayModes.Percentage)
            {
                TextRenderer.DrawText(e.Graphics, (int)percentage + "%", Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
