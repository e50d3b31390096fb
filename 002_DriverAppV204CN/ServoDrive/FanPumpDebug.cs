/*
 * Runs a fan and pump debugging window that has a column of navigation buttons on the left and one
 * function page at a time on the right. Each button handler recolours the buttons so that only the
 * chosen one is highlighted. It creates that button's page the first time it is needed, hides
 * every other page and shows the chosen one. Three pages (main, sleep and multi-pump) have
 * monitoring that is started and stopped by these handlers. Each switch starts monitoring for the
 * page being shown, if it has any, and stops it on the other two. Load shrinks button fonts on
 * high-DPI screens and then opens the main page. Closing stops all three monitors and clears a
 * global debug-monitor flag.
 */
using System;
using System.Windows.Forms;
using ServoDriveEN;

namespace ServoDrive
{
    /// <summary>
    /// Keeps no separate "current page" field: the active page is whichever Panel2 child is
    /// visible, and the active button is the one with a Cyan border and DarkOliveGreen base.
    /// </summary>
    public class FanPumpDebug : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Panel1 holds the eleven navigation buttons laid out by the designer, and Panel2 is
        /// filled at run time with the function pages, so every page lookup below searches
        /// Panel2.Controls.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Navigation buttons are skinned buttons whose BorderColor and BaseColor are rewritten on
        /// every click to mark the selected page; the designer gives all of them the unselected
        /// Gray/DarkSlateGray pair.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnPidSetting;
        private CCWin.SkinControl.SkinButton btnFun8_SpecialProtection;
        private CCWin.SkinControl.SkinButton btnFun6_FireCrossing;
        private CCWin.SkinControl.SkinButton btnFun5_ClogClearance;
        private CCWin.SkinControl.SkinButton btnFun4_WaterPipeFiller;
        private CCWin.SkinControl.SkinButton btnFun3_MultiPump;
        private CCWin.SkinControl.SkinButton btnFun2_Sleep;
        private CCWin.SkinControl.SkinButton btnFun1_Timer;
        private CCWin.SkinControl.SkinButton btnFun9_EnergySaving;
        private CCWin.SkinControl.SkinButton btnFun7_CondensationProtection;
        private CCWin.SkinControl.SkinButton btnFun0Main;



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container created at the top of InitializeComponent; it is
            // disposed only on the explicit Dispose path, and the base call then tears down the
            // child controls, including any pages added to Panel2.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Page instances stay null until their button is first clicked, so every StopMonitor call
        /// elsewhere is guarded by a null check. Once created, a page is kept, only hidden and
        /// shown, so its state lasts across switches until the form is disposed.
        /// </summary>
        private UC_Fan0_MainDebug ucFun0Main;
        private UC_Fun1_Timer ucFun1Timer;
        private UC_Fun2_Sleep ucFun2Sleep;
        private UC_Fun3_MultiPump ucFun3MultiPump;
        private UC_Fun4_WaterPipeFiller ucFun4WaterPipe;
        private UC_Fun5_ClogClearance ucFun5ClogClear;
        private UC_Fun6_FireCrossing ucFun6FireCrossing;
        private UC_Fun7_CondensationProtection ucFun7Condensation;
        private UC_Fun8_SpecialProtection ucFun8SpecialProtection;
        private UC_Fun9_EnergySaving ucFun9EnergySave;
        private UC_PIDSetting ucPidSet;

        /// <summary>
        /// Only builds the designer layout; no page exists yet, and the first page is created later
        /// by the Load handler through LoadMainUI.
        /// </summary>
        public FanPumpDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown: it adjusts button fonts for the screen scale and
        /// then opens the main page, so its monitoring starts as soon as the window appears.
        /// </summary>
        private void FanPumpDebug_Load(object sender, EventArgs e)
        {
            // Scale bands: above 1 and below 1.7 the buttons get 8 pt, 1.7 or more gives 7 pt, and
            // 1 or less keeps the designer's 10.5 pt. For example 1.25 or 1.5 gives 8 pt and 1.75
            // gives 7 pt, while exactly 1.0 leaves the fonts unchanged. Each new Font keeps the
            // old family name and style, so only the size changes.
            if (Common.GlobalVar.DPI > 1f && Common.GlobalVar.DPI < 1.7)
            {
                // The smaller size keeps the button captions inside the fixed 119 by 52 button
                // area when the screen is scaled up.
                btnFun0Main.Font = new System.Drawing.Font(this.btnFun0Main.Font.Name, 8f, this.btnFun0Main.Font.Style);
                btnFun1_Timer.Font = new System.Drawing.Font(this.btnFun1_Timer.Font.Name, 8f, this.btnFun1_Timer.Font.Style);
                btnFun2_Sleep.Font = new System.Drawing.Font(this.btnFun2_Sleep.Font.Name, 8f, this.btnFun2_Sleep.Font.Style);
                btnFun3_MultiPump.Font = new System.Drawing.Font(this.btnFun3_MultiPump.Font.Name, 8f, this.btnFun3_MultiPump.Font.Style);
                btnFun4_WaterPipeFiller.Font = new System.Drawing.Font(this.btnFun4_WaterPipeFiller.Font.Name, 8f, this.btnFun4_WaterPipeFiller.Font.Style);
                btnFun5_ClogClearance.Font = new System.Drawing.Font(this.btnFun5_ClogClearance.Font.Name, 8f, this.btnFun5_ClogClearance.Font.Style);
                btnFun6_FireCrossing.Font = new System.Drawing.Font(this.btnFun6_FireCrossing.Font.Name, 8f, this.btnFun6_FireCrossing.Font.Style);
                btnFun7_CondensationProtection.Font = new System.Drawing.Font(this.btnFun7_CondensationProtection.Font.Name, 8f, this.btnFun7_CondensationProtection.Font.Style);
                btnFun8_SpecialProtection.Font = new System.Drawing.Font(this.btnFun8_SpecialProtection.Font.Name, 8f, this.btnFun8_SpecialProtection.Font.Style);
                btnFun9_EnergySaving.Font = new System.Drawing.Font(this.btnFun9_EnergySaving.Font.Name, 8f, this.btnFun9_EnergySaving.Font.Style);
                btnPidSetting.Font = new System.Drawing.Font(this.btnPidSetting.Font.Name, 8f, this.btnPidSetting.Font.Style);
            }
            else if (Common.GlobalVar.DPI >= 1.7)
            {
                // The same eleven buttons are resized in the same way, one step smaller than in
                // the band above.
                btnFun0Main.Font = new System.Drawing.Font(this.btnFun0Main.Font.Name, 7f, this.btnFun0Main.Font.Style);
                btnFun1_Timer.Font = new System.Drawing.Font(this.btnFun1_Timer.Font.Name, 7f, this.btnFun1_Timer.Font.Style);
                btnFun2_Sleep.Font = new System.Drawing.Font(this.btnFun2_Sleep.Font.Name, 7f, this.btnFun2_Sleep.Font.Style);
                btnFun3_MultiPump.Font = new System.Drawing.Font(this.btnFun3_MultiPump.Font.Name, 7f, this.btnFun3_MultiPump.Font.Style);
                btnFun4_WaterPipeFiller.Font = new System.Drawing.Font(this.btnFun4_WaterPipeFiller.Font.Name, 7f, this.btnFun4_WaterPipeFiller.Font.Style);
                btnFun5_ClogClearance.Font = new System.Drawing.Font(this.btnFun5_ClogClearance.Font.Name, 7f, this.btnFun5_ClogClearance.Font.Style);
                btnFun6_FireCrossing.Font = new System.Drawing.Font(this.btnFun6_FireCrossing.Font.Name, 7f, this.btnFun6_FireCrossing.Font.Style);
                btnFun7_CondensationProtection.Font = new System.Drawing.Font(this.btnFun7_CondensationProtection.Font.Name, 7f, this.btnFun7_CondensationProtection.Font.Style);
                btnFun8_SpecialProtection.Font = new System.Drawing.Font(this.btnFun8_SpecialProtection.Font.Name, 7f, this.btnFun8_SpecialProtection.Font.Style);
                btnFun9_EnergySaving.Font = new System.Drawing.Font(this.btnFun9_EnergySaving.Font.Name, 7f, this.btnFun9_EnergySaving.Font.Style);
                btnPidSetting.Font = new System.Drawing.Font(this.btnPidSetting.Font.Name, 7f, this.btnPidSetting.Font.Style);
            }
            // Called after the font pass so that the main page is created with the form already
            // sized and styled.
            LoadMainUI();
        }
        /// <summary>
        /// Shows the main debug page, and is used both at load and by the main button. It
        /// highlights the main button, creates the page if Panel2 has no child of that name, and
        /// starts its monitor. It then hides every other page and stops the sleep and multi-pump
        /// monitors. Unlike the other handlers, it starts its own monitor before hiding and
        /// stopping the others.
        /// </summary>
        private void LoadMainUI()
        {
            // Cyan border and DarkOliveGreen base mark the selected button; every other handler
            // uses the same pair for its own button.
            this.btnFun0Main.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkOliveGreen;

            // All remaining buttons return to the designer's default Gray/DarkSlateGray, so only
            // one button ever looks selected after any handler runs.
            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // Controls[string] matches a child's Name and returns null when none matches, so a
            // page is created only on the first visit. This check and the Show call below both
            // depend on the page carrying exactly this Name.
            if (splitContainer1.Panel2.Controls["UC_Fan0_MainDebug"] == null)
            {
                ucFun0Main = new UC_Fan0_MainDebug();
                // Dock Fill makes the page take the whole right panel and resize with the form.
                ucFun0Main.Dock = DockStyle.Fill;
                ucFun0Main.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun0Main);
            }
            // Runs on every visit, not just the first, because leaving this page through any other
            // button calls StopMonitor on it.
            ucFun0Main.StartMonitor();
            // Hides rather than removes the other pages, so each one keeps its controls and values
            // for the next time it is shown.
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fan0_MainDebug")
                {
                    U.Hide();
                }
            }
            // Shows the main page after the loop has hidden everything else; if no child had this
            // name, the indexer would return null here.
            this.splitContainer1.Panel2.Controls["UC_Fan0_MainDebug"].Show();

            // The sleep and multi-pump pages are the only other pages with monitoring. Both are
            // stopped so that nothing keeps monitoring in the background while the main page is in
            // front.
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Reuses LoadMainUI, so clicking the main button does exactly what form load does after
        /// the font step.
        /// </summary>
        private void btnFun0Main_Click(object sender, EventArgs e)
        {
            LoadMainUI();
        }

        /// <summary>
        /// Opens the timer page; this page has no monitoring, so the handler only stops the three
        /// monitored pages.
        /// </summary>
        private void btnFun1_Timer_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // Created lazily like every page and kept in ucFun1Timer, which no other code in this
            // form reads.
            if (splitContainer1.Panel2.Controls["UC_Fun1_Timer"] == null)
            {
                ucFun1Timer = new UC_Fun1_Timer();
                ucFun1Timer.Dock = DockStyle.Fill;
                ucFun1Timer.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun1Timer);
            }
            // The same hide-all-but-one pass used by every handler; the page name string must
            // match the one in the lookup above and in Show below.
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun1_Timer")
                {
                    U.Hide();
                }
            }
            // The page is shown before the monitors are stopped, which is the order used by every
            // handler except LoadMainUI.
            this.splitContainer1.Panel2.Controls["UC_Fun1_Timer"].Show();

            // Each of the three guards skips a page that has never been opened, since its field is
            // still null.
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the sleep page, which is one of the three monitored pages: it stops the main and
        /// multi-pump monitors and starts its own.
        /// </summary>
        private void btnFun2_Sleep_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // On the first visit this branch fills ucFun2Sleep, so the StartMonitor guard further
            // down always finds it set when this page is shown.
            if (splitContainer1.Panel2.Controls["UC_Fun2_Sleep"] == null)
            {
                ucFun2Sleep = new UC_Fun2_Sleep();
                ucFun2Sleep.Dock = DockStyle.Fill;
                ucFun2Sleep.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun2Sleep);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun2_Sleep")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun2_Sleep"].Show();

            // Stops the main monitor first, so switching from main to sleep never leaves both
            // running after this handler returns.
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            // Starts the sleep page's monitor each time the page is shown, matching the
            // StopMonitor calls in every other handler and in FormClosing.
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StartMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the multi-pump page, the third monitored page. Its handler mirrors the sleep
        /// handler, with the roles of sleep and multi-pump swapped.
        /// </summary>
        private void btnFun3_MultiPump_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // The page is created once and reused afterwards, so its monitor is started and
            // stopped many times over the life of the form.
            if (splitContainer1.Panel2.Controls["UC_Fun3_MultiPump"] == null)
            {
                ucFun3MultiPump = new UC_Fun3_MultiPump();
                ucFun3MultiPump.Dock = DockStyle.Fill;
                ucFun3MultiPump.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun3MultiPump);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun3_MultiPump")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun3_MultiPump"].Show();

            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            // Sleep monitoring is stopped before multi-pump monitoring starts, so at most one of
            // the two runs at the end of this handler.
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            // The null guard cannot fail after the creation branch above has run, but it keeps
            // this block the same shape as the other handlers.
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StartMonitor();
            }
        }

        /// <summary>
        /// Opens the water-pipe fill page. Like timer, clog, fire, condensation, special
        /// protection, energy saving and PID, this page has no monitoring, so the handler only
        /// stops the three monitored pages.
        /// </summary>
        private void btnFun4_WaterPipeFiller_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // The page object is stored in ucFun4WaterPipe only for ownership; visibility is
            // managed purely through Panel2's children.
            if (splitContainer1.Panel2.Controls["UC_Fun4_WaterPipeFiller"] == null)
            {
                ucFun4WaterPipe = new UC_Fun4_WaterPipeFiller();
                ucFun4WaterPipe.Dock = DockStyle.Fill;
                ucFun4WaterPipe.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun4WaterPipe);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun4_WaterPipeFiller")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun4_WaterPipeFiller"].Show();
            // Leaving a monitored page for this one must stop its monitor here, because nothing
            // else stops it while the form stays open.
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the clog clearance page, using the same highlight, create-once, hide-others and
        /// stop-monitors pattern as the water-pipe handler.
        /// </summary>
        private void btnFun5_ClogClearance_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // A new page is added only if no Panel2 child is already named for it, so repeated
            // clicks never stack duplicate pages.
            if (splitContainer1.Panel2.Controls["UC_Fun5_ClogClearance"] == null)
            {
                ucFun5ClogClear = new UC_Fun5_ClogClearance();
                ucFun5ClogClear.Dock = DockStyle.Fill;
                ucFun5ClogClear.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun5ClogClear);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun5_ClogClearance")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun5_ClogClearance"].Show();
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the fire crossing page. It has no monitor of its own, so all three monitored pages
        /// are stopped.
        /// </summary>
        private void btnFun6_FireCrossing_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // Page creation sets Dock, then Parent, and then also adds the page to
            // Panel2.Controls; later lookups rely only on its Name.
            if (splitContainer1.Panel2.Controls["UC_Fun6_FireCrossing"] == null)
            {
                ucFun6FireCrossing = new UC_Fun6_FireCrossing();
                ucFun6FireCrossing.Dock = DockStyle.Fill;
                ucFun6FireCrossing.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun6FireCrossing);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun6_FireCrossing")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun6_FireCrossing"].Show();
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the condensation protection page, following the same sequence as the other pages
        /// that have no monitoring.
        /// </summary>
        private void btnFun7_CondensationProtection_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // Name lookup and Show use the same string; renaming the page type without updating
            // all three strings would break this switch.
            if (splitContainer1.Panel2.Controls["UC_Fun7_CondensationProtection"] == null)
            {
                ucFun7Condensation = new UC_Fun7_CondensationProtection();
                ucFun7Condensation.Dock = DockStyle.Fill;
                ucFun7Condensation.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun7Condensation);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun7_CondensationProtection")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun7_CondensationProtection"].Show();
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the special protection page. The button caption in the designer starts with a
        /// space, which has no effect on the lookups here.
        /// </summary>
        private void btnFun8_SpecialProtection_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // First-visit creation, after which the hide loop and Show both find this page by its
            // Name.
            if (splitContainer1.Panel2.Controls["UC_Fun8_SpecialProtection"] == null)
            {
                ucFun8SpecialProtection = new UC_Fun8_SpecialProtection();
                ucFun8SpecialProtection.Dock = DockStyle.Fill;
                ucFun8SpecialProtection.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun8SpecialProtection);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun8_SpecialProtection")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun8_SpecialProtection"].Show();
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the energy saving page; the button is laid out at y 495, just above the PID
        /// button.
        /// </summary>
        private void btnFun9_EnergySaving_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Cyan;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkOliveGreen;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;

            // The energy saving page is created only once, and later clicks just show it again
            // with whatever values it had.
            if (splitContainer1.Panel2.Controls["UC_Fun9_EnergySaving"] == null)
            {
                ucFun9EnergySave = new UC_Fun9_EnergySaving();
                ucFun9EnergySave.Dock = DockStyle.Fill;
                ucFun9EnergySave.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucFun9EnergySave);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_Fun9_EnergySaving")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_Fun9_EnergySaving"].Show();
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Opens the PID setting page. This is the eleventh button, the one at the bottom of the
        /// column, and its page has no monitoring.
        /// </summary>
        private void btnPidSetting_Click(object sender, EventArgs e)
        {
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;

            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Cyan;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkOliveGreen;

            // The lookup key "UC_PIDSetting" is the same string used by the hide loop and the Show
            // call below.
            if (splitContainer1.Panel2.Controls["UC_PIDSetting"] == null)
            {
                ucPidSet = new UC_PIDSetting();
                ucPidSet.Dock = DockStyle.Fill;
                ucPidSet.Parent = this.splitContainer1.Panel2;
                this.splitContainer1.Panel2.Controls.Add(ucPidSet);
            }
            foreach (Control U in this.splitContainer1.Panel2.Controls)
            {
                if (U.Name != "UC_PIDSetting")
                {
                    U.Hide();
                }
            }
            this.splitContainer1.Panel2.Controls["UC_PIDSetting"].Show();

            // As in every non-monitored handler, all three monitors are stopped whatever page was
            // shown before, even if only one was running.
            if (ucFun0Main != null)
            {
                ucFun0Main.StopMonitor();
            }
            if (ucFun2Sleep != null)
            {
                ucFun2Sleep.StopMonitor();
            }
            if (ucFun3MultiPump != null)
            {
                ucFun3MultiPump.StopMonitor();
            }
        }

        /// <summary>
        /// Stops every monitor that was ever created and clears the global flag, so nothing keeps
        /// monitoring after this window closes.
        /// </summary>
        private void FanPumpDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception is swallowed so that a failing StopMonitor never blocks closing; if
            // one throws, the remaining stops and the flag reset are skipped.
            try
            {
                if (ucFun0Main != null)
                {
                    ucFun0Main.StopMonitor();
                }
                if (ucFun2Sleep != null)
                {
                    ucFun2Sleep.StopMonitor();
                }
                if (ucFun3MultiPump != null)
                {
                    ucFun3MultiPump.StopMonitor();
                }

                // Cleared only after all three monitors have been stopped; this form never sets
                // the flag to true.
                Common.GlobalVar.bDebugMonitor = false;
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Builds the fixed layout. The split container fills the 1184 by 729 client area, and the
        /// left panel is 133 px wide. Buttons are 119 by 52, at x 12, starting at y 9 and stepping
        /// 54 px (9, 63, 117 and so on down to 549). Each button is wired to its click handler. The
        /// form's Load and FormClosing events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FanPumpDebug));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnFun9_EnergySaving = new CCWin.SkinControl.SkinButton();
            this.btnPidSetting = new CCWin.SkinControl.SkinButton();
            this.btnFun7_CondensationProtection = new CCWin.SkinControl.SkinButton();
            this.btnFun8_SpecialProtection = new CCWin.SkinControl.SkinButton();
            this.btnFun6_FireCrossing = new CCWin.SkinControl.SkinButton();
            this.btnFun5_ClogClearance = new CCWin.SkinControl.SkinButton();
            this.btnFun4_WaterPipeFiller = new CCWin.SkinControl.SkinButton();
            this.btnFun3_MultiPump = new CCWin.SkinControl.SkinButton();
            this.btnFun2_Sleep = new CCWin.SkinControl.SkinButton();
            this.btnFun0Main = new CCWin.SkinControl.SkinButton();
            this.btnFun1_Timer = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Panel1.Controls.Add(this.btnFun9_EnergySaving);
            this.splitContainer1.Panel1.Controls.Add(this.btnPidSetting);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun7_CondensationProtection);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun8_SpecialProtection);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun6_FireCrossing);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun5_ClogClearance);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun4_WaterPipeFiller);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun3_MultiPump);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun2_Sleep);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun0Main);
            this.splitContainer1.Panel1.Controls.Add(this.btnFun1_Timer);
            this.splitContainer1.Size = new System.Drawing.Size(1184, 729);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnFun9_EnergySaving
            // 
            this.btnFun9_EnergySaving.BackColor = System.Drawing.Color.Transparent;
            this.btnFun9_EnergySaving.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun9_EnergySaving.BorderColor = System.Drawing.Color.Gray;
            this.btnFun9_EnergySaving.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun9_EnergySaving.DownBack = null;
            this.btnFun9_EnergySaving.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun9_EnergySaving.ForeColor = System.Drawing.Color.White;
            this.btnFun9_EnergySaving.Image = ((System.Drawing.Image)(resources.GetObject("btnFun9_EnergySaving.Image")));
            this.btnFun9_EnergySaving.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun9_EnergySaving.Location = new System.Drawing.Point(12, 495);
            this.btnFun9_EnergySaving.MouseBack = null;
            this.btnFun9_EnergySaving.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun9_EnergySaving.Name = "btnFun9_EnergySaving";
            this.btnFun9_EnergySaving.NormlBack = null;
            this.btnFun9_EnergySaving.Radius = 20;
            this.btnFun9_EnergySaving.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun9_EnergySaving.Size = new System.Drawing.Size(119, 52);
            this.btnFun9_EnergySaving.TabIndex = 68;
            this.btnFun9_EnergySaving.Text = "节能运行";
            this.btnFun9_EnergySaving.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun9_EnergySaving.UseVisualStyleBackColor = false;
            this.btnFun9_EnergySaving.Click += new System.EventHandler(this.btnFun9_EnergySaving_Click);
            // 
            // btnPidSetting
            // 
            this.btnPidSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnPidSetting.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnPidSetting.BorderColor = System.Drawing.Color.Gray;
            this.btnPidSetting.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPidSetting.DownBack = null;
            this.btnPidSetting.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPidSetting.ForeColor = System.Drawing.Color.White;
            this.btnPidSetting.Image = global::ServoDrive.Properties.Resources.settings;
            this.btnPidSetting.ImageSize = new System.Drawing.Size(24, 24);
            this.btnPidSetting.Location = new System.Drawing.Point(12, 549);
            this.btnPidSetting.MouseBack = null;
            this.btnPidSetting.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnPidSetting.Name = "btnPidSetting";
            this.btnPidSetting.NormlBack = null;
            this.btnPidSetting.Radius = 20;
            this.btnPidSetting.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnPidSetting.Size = new System.Drawing.Size(119, 52);
            this.btnPidSetting.TabIndex = 68;
            this.btnPidSetting.Text = "PID功能设定";
            this.btnPidSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPidSetting.UseVisualStyleBackColor = false;
            this.btnPidSetting.Click += new System.EventHandler(this.btnPidSetting_Click);
            // 
            // btnFun7_CondensationProtection
            // 
            this.btnFun7_CondensationProtection.BackColor = System.Drawing.Color.Transparent;
            this.btnFun7_CondensationProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun7_CondensationProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun7_CondensationProtection.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun7_CondensationProtection.DownBack = null;
            this.btnFun7_CondensationProtection.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun7_CondensationProtection.ForeColor = System.Drawing.Color.White;
            this.btnFun7_CondensationProtection.Image = ((System.Drawing.Image)(resources.GetObject("btnFun7_CondensationProtection.Image")));
            this.btnFun7_CondensationProtection.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun7_CondensationProtection.Location = new System.Drawing.Point(12, 387);
            this.btnFun7_CondensationProtection.MouseBack = null;
            this.btnFun7_CondensationProtection.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun7_CondensationProtection.Name = "btnFun7_CondensationProtection";
            this.btnFun7_CondensationProtection.NormlBack = null;
            this.btnFun7_CondensationProtection.Radius = 20;
            this.btnFun7_CondensationProtection.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun7_CondensationProtection.Size = new System.Drawing.Size(119, 52);
            this.btnFun7_CondensationProtection.TabIndex = 68;
            this.btnFun7_CondensationProtection.Text = "冷凝保护功能";
            this.btnFun7_CondensationProtection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun7_CondensationProtection.UseVisualStyleBackColor = false;
            this.btnFun7_CondensationProtection.Click += new System.EventHandler(this.btnFun7_CondensationProtection_Click);
            // 
            // btnFun8_SpecialProtection
            // 
            this.btnFun8_SpecialProtection.BackColor = System.Drawing.Color.Transparent;
            this.btnFun8_SpecialProtection.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun8_SpecialProtection.BorderColor = System.Drawing.Color.Gray;
            this.btnFun8_SpecialProtection.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun8_SpecialProtection.DownBack = null;
            this.btnFun8_SpecialProtection.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun8_SpecialProtection.ForeColor = System.Drawing.Color.White;
            this.btnFun8_SpecialProtection.Image = ((System.Drawing.Image)(resources.GetObject("btnFun8_SpecialProtection.Image")));
            this.btnFun8_SpecialProtection.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun8_SpecialProtection.Location = new System.Drawing.Point(12, 441);
            this.btnFun8_SpecialProtection.MouseBack = null;
            this.btnFun8_SpecialProtection.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun8_SpecialProtection.Name = "btnFun8_SpecialProtection";
            this.btnFun8_SpecialProtection.NormlBack = null;
            this.btnFun8_SpecialProtection.Radius = 20;
            this.btnFun8_SpecialProtection.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun8_SpecialProtection.Size = new System.Drawing.Size(119, 52);
            this.btnFun8_SpecialProtection.TabIndex = 68;
            this.btnFun8_SpecialProtection.Text = " 专用保护功能";
            this.btnFun8_SpecialProtection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun8_SpecialProtection.UseVisualStyleBackColor = false;
            this.btnFun8_SpecialProtection.Click += new System.EventHandler(this.btnFun8_SpecialProtection_Click);
            // 
            // btnFun6_FireCrossing
            // 
            this.btnFun6_FireCrossing.BackColor = System.Drawing.Color.Transparent;
            this.btnFun6_FireCrossing.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun6_FireCrossing.BorderColor = System.Drawing.Color.Gray;
            this.btnFun6_FireCrossing.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun6_FireCrossing.DownBack = null;
            this.btnFun6_FireCrossing.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun6_FireCrossing.ForeColor = System.Drawing.Color.White;
            this.btnFun6_FireCrossing.Image = ((System.Drawing.Image)(resources.GetObject("btnFun6_FireCrossing.Image")));
            this.btnFun6_FireCrossing.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun6_FireCrossing.Location = new System.Drawing.Point(12, 333);
            this.btnFun6_FireCrossing.MouseBack = null;
            this.btnFun6_FireCrossing.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun6_FireCrossing.Name = "btnFun6_FireCrossing";
            this.btnFun6_FireCrossing.NormlBack = null;
            this.btnFun6_FireCrossing.Radius = 20;
            this.btnFun6_FireCrossing.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun6_FireCrossing.Size = new System.Drawing.Size(119, 52);
            this.btnFun6_FireCrossing.TabIndex = 68;
            this.btnFun6_FireCrossing.Text = "火灾穿越功能";
            this.btnFun6_FireCrossing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun6_FireCrossing.UseVisualStyleBackColor = false;
            this.btnFun6_FireCrossing.Click += new System.EventHandler(this.btnFun6_FireCrossing_Click);
            // 
            // btnFun5_ClogClearance
            // 
            this.btnFun5_ClogClearance.BackColor = System.Drawing.Color.Transparent;
            this.btnFun5_ClogClearance.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun5_ClogClearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFun5_ClogClearance.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun5_ClogClearance.DownBack = null;
            this.btnFun5_ClogClearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun5_ClogClearance.ForeColor = System.Drawing.Color.White;
            this.btnFun5_ClogClearance.Image = ((System.Drawing.Image)(resources.GetObject("btnFun5_ClogClearance.Image")));
            this.btnFun5_ClogClearance.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun5_ClogClearance.Location = new System.Drawing.Point(12, 279);
            this.btnFun5_ClogClearance.MouseBack = null;
            this.btnFun5_ClogClearance.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun5_ClogClearance.Name = "btnFun5_ClogClearance";
            this.btnFun5_ClogClearance.NormlBack = null;
            this.btnFun5_ClogClearance.Radius = 20;
            this.btnFun5_ClogClearance.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun5_ClogClearance.Size = new System.Drawing.Size(119, 52);
            this.btnFun5_ClogClearance.TabIndex = 68;
            this.btnFun5_ClogClearance.Text = "清堵功能";
            this.btnFun5_ClogClearance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun5_ClogClearance.UseVisualStyleBackColor = false;
            this.btnFun5_ClogClearance.Click += new System.EventHandler(this.btnFun5_ClogClearance_Click);
            // 
            // btnFun4_WaterPipeFiller
            // 
            this.btnFun4_WaterPipeFiller.BackColor = System.Drawing.Color.Transparent;
            this.btnFun4_WaterPipeFiller.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun4_WaterPipeFiller.BorderColor = System.Drawing.Color.Gray;
            this.btnFun4_WaterPipeFiller.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun4_WaterPipeFiller.DownBack = null;
            this.btnFun4_WaterPipeFiller.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun4_WaterPipeFiller.ForeColor = System.Drawing.Color.White;
            this.btnFun4_WaterPipeFiller.Image = ((System.Drawing.Image)(resources.GetObject("btnFun4_WaterPipeFiller.Image")));
            this.btnFun4_WaterPipeFiller.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun4_WaterPipeFiller.Location = new System.Drawing.Point(12, 225);
            this.btnFun4_WaterPipeFiller.MouseBack = null;
            this.btnFun4_WaterPipeFiller.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun4_WaterPipeFiller.Name = "btnFun4_WaterPipeFiller";
            this.btnFun4_WaterPipeFiller.NormlBack = null;
            this.btnFun4_WaterPipeFiller.Radius = 20;
            this.btnFun4_WaterPipeFiller.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun4_WaterPipeFiller.Size = new System.Drawing.Size(119, 52);
            this.btnFun4_WaterPipeFiller.TabIndex = 68;
            this.btnFun4_WaterPipeFiller.Text = "水管软填充功能";
            this.btnFun4_WaterPipeFiller.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun4_WaterPipeFiller.UseVisualStyleBackColor = false;
            this.btnFun4_WaterPipeFiller.Click += new System.EventHandler(this.btnFun4_WaterPipeFiller_Click);
            // 
            // btnFun3_MultiPump
            // 
            this.btnFun3_MultiPump.BackColor = System.Drawing.Color.Transparent;
            this.btnFun3_MultiPump.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun3_MultiPump.BorderColor = System.Drawing.Color.Gray;
            this.btnFun3_MultiPump.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun3_MultiPump.DownBack = null;
            this.btnFun3_MultiPump.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun3_MultiPump.ForeColor = System.Drawing.Color.White;
            this.btnFun3_MultiPump.Image = ((System.Drawing.Image)(resources.GetObject("btnFun3_MultiPump.Image")));
            this.btnFun3_MultiPump.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun3_MultiPump.Location = new System.Drawing.Point(12, 171);
            this.btnFun3_MultiPump.MouseBack = null;
            this.btnFun3_MultiPump.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun3_MultiPump.Name = "btnFun3_MultiPump";
            this.btnFun3_MultiPump.NormlBack = null;
            this.btnFun3_MultiPump.Radius = 20;
            this.btnFun3_MultiPump.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun3_MultiPump.Size = new System.Drawing.Size(119, 52);
            this.btnFun3_MultiPump.TabIndex = 68;
            this.btnFun3_MultiPump.Text = "多泵控制功能";
            this.btnFun3_MultiPump.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun3_MultiPump.UseVisualStyleBackColor = false;
            this.btnFun3_MultiPump.Click += new System.EventHandler(this.btnFun3_MultiPump_Click);
            // 
            // btnFun2_Sleep
            // 
            this.btnFun2_Sleep.BackColor = System.Drawing.Color.Transparent;
            this.btnFun2_Sleep.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun2_Sleep.BorderColor = System.Drawing.Color.Gray;
            this.btnFun2_Sleep.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun2_Sleep.DownBack = null;
            this.btnFun2_Sleep.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun2_Sleep.ForeColor = System.Drawing.Color.White;
            this.btnFun2_Sleep.Image = ((System.Drawing.Image)(resources.GetObject("btnFun2_Sleep.Image")));
            this.btnFun2_Sleep.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun2_Sleep.Location = new System.Drawing.Point(12, 117);
            this.btnFun2_Sleep.MouseBack = null;
            this.btnFun2_Sleep.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun2_Sleep.Name = "btnFun2_Sleep";
            this.btnFun2_Sleep.NormlBack = null;
            this.btnFun2_Sleep.Radius = 20;
            this.btnFun2_Sleep.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun2_Sleep.Size = new System.Drawing.Size(119, 52);
            this.btnFun2_Sleep.TabIndex = 68;
            this.btnFun2_Sleep.Text = "自动休眠功能";
            this.btnFun2_Sleep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun2_Sleep.UseVisualStyleBackColor = false;
            this.btnFun2_Sleep.Click += new System.EventHandler(this.btnFun2_Sleep_Click);
            // 
            // btnFun0Main
            // 
            this.btnFun0Main.BackColor = System.Drawing.Color.Transparent;
            this.btnFun0Main.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun0Main.BorderColor = System.Drawing.Color.Gray;
            this.btnFun0Main.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun0Main.DownBack = null;
            this.btnFun0Main.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun0Main.ForeColor = System.Drawing.Color.White;
            this.btnFun0Main.Image = global::ServoDrive.Properties.Resources.n1;
            this.btnFun0Main.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun0Main.Location = new System.Drawing.Point(12, 9);
            this.btnFun0Main.MouseBack = null;
            this.btnFun0Main.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun0Main.Name = "btnFun0Main";
            this.btnFun0Main.NormlBack = null;
            this.btnFun0Main.Radius = 20;
            this.btnFun0Main.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun0Main.Size = new System.Drawing.Size(119, 52);
            this.btnFun0Main.TabIndex = 68;
            this.btnFun0Main.Text = "调试主界面";
            this.btnFun0Main.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun0Main.UseVisualStyleBackColor = false;
            this.btnFun0Main.Click += new System.EventHandler(this.btnFun0Main_Click);
            // 
            // btnFun1_Timer
            // 
            this.btnFun1_Timer.BackColor = System.Drawing.Color.Transparent;
            this.btnFun1_Timer.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnFun1_Timer.BorderColor = System.Drawing.Color.Gray;
            this.btnFun1_Timer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFun1_Timer.DownBack = null;
            this.btnFun1_Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFun1_Timer.ForeColor = System.Drawing.Color.White;
            this.btnFun1_Timer.Image = global::ServoDrive.Properties.Resources.database_4;
            this.btnFun1_Timer.ImageSize = new System.Drawing.Size(24, 24);
            this.btnFun1_Timer.Location = new System.Drawing.Point(12, 63);
            this.btnFun1_Timer.MouseBack = null;
            this.btnFun1_Timer.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFun1_Timer.Name = "btnFun1_Timer";
            this.btnFun1_Timer.NormlBack = null;
            this.btnFun1_Timer.Radius = 20;
            this.btnFun1_Timer.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFun1_Timer.Size = new System.Drawing.Size(119, 52);
            this.btnFun1_Timer.TabIndex = 68;
            this.btnFun1_Timer.Text = "定时功能";
            this.btnFun1_Timer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFun1_Timer.UseVisualStyleBackColor = false;
            this.btnFun1_Timer.Click += new System.EventHandler(this.btnFun1_Timer_Click);
            // 
            // FanPumpDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 729);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FanPumpDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "风机水泵功能调试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FanPumpDebug_FormClosing);
            this.Load += new System.EventHandler(this.FanPumpDebug_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
