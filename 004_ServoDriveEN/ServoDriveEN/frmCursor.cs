using System;
using System.Windows.Forms;
using ModbusCom;

namespace ServoDriveEN
{
    /// <summary>
    /// The cursor readout of the oscilloscope: picks the axis the cursors measure (0 X, 1 Y1, 2 Y2), fixes or
    /// frees their distance (3, 4) and reports its closing (5) through FrmCursorChangeEvent; shows the
    /// cursors' values that the scope sends through SetCursorValueEvent.
    /// </summary>
    public partial class frmCursor : Form
    {
        public frmCursor()
        {
            InitializeComponent();
            EventsFuns.SetCursorValueEvent += OnSetCursorValue;
        }

        private void OnSetCursorValue(int typeCursor, double valueA, double valueB)
        {
            if (IsDisposed) return;
            Action show = () =>
            {
                RadioButton rb = typeCursor == 0 ? rbX : typeCursor == 1 ? rbY1 : rbY2;
                rb.Checked = true;
                lblA.Text = valueA.ToString("f3");
                lblB.Text = valueB.ToString("f3");
                lblBA.Text = (valueB - valueA).ToString("f3");
                lblFreq.Text = typeCursor == 0 && valueB != valueA ? (1000.0 / Math.Abs(valueB - valueA)).ToString("f3") + " Hz" : "--";
            };
            if (InvokeRequired) BeginInvoke(show); else show();
        }

        private void rbAxis_Click(object sender, EventArgs e)
        {
            EventsFuns.FrmCursorChangeEventHandler(sender == rbX ? 0 : sender == rbY1 ? 1 : 2);
        }

        private void cbFixDistance_CheckedChanged(object sender, EventArgs e)
        {
            EventsFuns.FrmCursorChangeEventHandler(cbFixDistance.Checked ? 3 : 4);
        }

        private void frmCursor_FormClosed(object sender, FormClosedEventArgs e)
        {
            EventsFuns.SetCursorValueEvent -= OnSetCursorValue;
            EventsFuns.FrmCursorChangeEventHandler(5);
        }
    }
}
