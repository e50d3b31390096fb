using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
#if VIRTUAL_OSCILLOSCOPE // the separate "virtual oscilloscope": its types exist nowhere and nothing calls it
using ServoDriveEN.OscilloscopeClassFile;
using DataGridViewTest;
using ServoDriveEN.StructClassFile;
#endif
using System.Windows.Forms.DataVisualization.Charting;
#if VIRTUAL_OSCILLOSCOPE
using ServoDriveEN.Core.Command;
#endif

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
#if VIRTUAL_OSCILLOSCOPE // the separate "virtual oscilloscope": its types exist nowhere and nothing calls it
        #region Variable Definition

        //Virtual Oscilloscope Related Variable Definitions
        ScopeParameter MyOscilloscopeData;
        SaveRecord MyOscilloscopeDataRecord;
        internal uScopeInterface frmUartOperate = new uScopeInterface();

        private int MyDataPointCounts = 0;          //The length of the sequence recorded by the current oscilloscope view
        private int MyScopeWaitingSampleCounts = 0;          //The number of sequences that must be recorded when waiting for the oscilloscope to be triggered

        private int mync1lastval = 0;
        private int mync2lastval = 0;
        private int mync3lastval = 0;
        private int mync4lastval = 0;

        private int nLeftOrRight = 0;
        private bool bCursorMoveFlag = false;
        private int pX = 0;

        private Point ptLeftDown;
        private Rectangle rectTrackerY;

        private Point XYshow;                                //Used to store coordinates
        private bool flagy = false;                             //Mark true represents a storage sequence, False represents a dynamic sequence
        private ArrayList XYarrayList = new ArrayList();    //Used to store coordinates

        private int ScopePictureXstart;                     //Area picture X starting coordinates

        private double dis1 = 0;
        private double pulse_len = 0, dirspeed = 0, lnspeed = 0; 

        #endregion

        #region Virtual Oscilloscope---Initial Data

        private void InitScopeParameter()
        {
            //Initialization Control Parameters
            InitScopeCtlPar();

            //Initialization drawing parameters
            InitScopeGraphPar(MyOscilloscopeData.MyScopeGraphPar);

            //Initialize parameters related to data sequences and trigger parameters
            InitScopeSeries();

            //Initialization History Save Service-related parameters
            InitScopeSaveHistoryPar();
        }


        /// <summary>
        /// Initialization  Oscilloscope Control parameters
        /// </summary>
        private void InitScopeCtlPar()
        {
            int i;
            for (i = 1; i < 5; i++ )
            {
                if (i != 4)
                    MyOscilloscopeData.MyScopeCtlPar.ScopeView[i] = false;
                else
                    MyOscilloscopeData.MyScopeCtlPar.ScopeView[i] = true;
            }
            MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode = 2;
            MyOscilloscopeData.MyScopeCtlPar.DataCHmode = 0; //CH1:16 CH2:16 CH3:16 CH4:16
            MyOscilloscopeData.MyScopeCtlPar.Channel[0] = 2;      //R
            MyOscilloscopeData.MyScopeCtlPar.Channel[1] = 1;      //Y
            MyOscilloscopeData.MyScopeCtlPar.Channel[2] = 9;      //None
            MyOscilloscopeData.MyScopeCtlPar.Channel[3] = 9;      //None
            MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod = 5;
            MyOscilloscopeData.MyScopeCtlPar.CursorPosCount = 1;
            MyOscilloscopeData.MyScopeCtlPar.ScopeTriggerMode = 0;//Continuous

            MyOscilloscopeData.MyScopeCtlPar.booTriggerWaiting = false;
            MyOscilloscopeData.MyScopeCtlPar.TriggerForce = 2;    //None
            MyOscilloscopeData.MyScopeCtlPar.TriggerData = 0;
            MyOscilloscopeDataRecord.ScopeFileName = uDataConvert.CurTime0();
            MyOscilloscopeData.MyScopeCtlPar.booScopeViewPause = false;
        }


        /// <summary>
        /// Initialization oscilloscope graph view parameters
        /// </summary>
        /// <param name="ScopeGraphPar"></param>
        private void InitScopeGraphPar(ScopeGraphInform ScopeGraphPar)
        {
            int i;
            ScopeGraphPar.MyChart = MyChart;
            ScopeGraphPar.DotSizeMinimum = 0;
            ScopeGraphPar.DotSizeMaximum = 100;
            ScopeGraphPar.DotMargin = 0; 
            ScopeGraphPar.ChartTitle = "Virtual Oscilloscope";

            ScopeGraphPar.ChartY1Name = "Channel 1 Para";
            ScopeGraphPar.ChartY1Unit = "";
            ScopeGraphPar.ChartY2Name = "Channel 2 Para";
            ScopeGraphPar.ChartY2Unit = "";

            ScopeGraphPar.ChartXaxis = "Time/s";                    //The name of the X axis
            ScopeGraphPar.ChartYaxis = "Parameter size";        //Y axis name
            ScopeGraphPar.SetVisbleY1dd = 0;          //The default value of Y1 to Q10
            ScopeGraphPar.SetVisbleY2dd = 0;          //The default value of Y2 is Q10
            ScopeGraphPar.SetSampleRate = 1;      //Default Sampling Rate

            //Initialize Y1 and Y2 scrolling axis graphics
            ScopeGraphPar.DisplayY1ToPos = 0;    //Displays the lower limit of ordinate Y1
            ScopeGraphPar.DisplayY2ToPos = 0;    //Displays the lower limit of ordinate Y2
            ScopeGraphPar.DisplayY1Interval = 10; //The default display range for 1group data
            ScopeGraphPar.DisplayY2Interval = 10; //The default display range for 2group data
            ScopeGraphPar.AutoAdjustPicParFormula();//Automatically tune the size of the list of graph parameters based on the above parameters
            
            //Automatically adjust Y axis coordinates based on drawing parameters before display
            ScopeGraphPar.AutoAdjustPicZoomIn(ScopeGraphPar);           

            for (i = 0; i < 512; i++)
            {
                ScopeGraphPar.PicPar.DisY1Data[i] = (short)ScopeGraphPar.PicPar.PicPositionMinY1;
                ScopeGraphPar.PicPar.DisY2Data[i] = (short)ScopeGraphPar.PicPar.PicPositionMinY2;
            }

            ScopeGraphPar.Vib = new double[2048];                                   //Save spectrum maximum array
            ScopeGraphPar.bInverse = false;                                  //Vibration suppression result false
            ScopeGraphPar.BandwidthInverse = 0;

            ScopeGraphPar.FrequencyDomainY1.Visible = SeriesChartType.None;
            ScopeGraphPar.FrequencyDomainY2.Visible = SeriesChartType.None;
            ScopeGraphPar.bScopeFFTView = false;

            //Loads the relevant part of the Uart send interface
            frmUartOperate.TopLevel = false;
            frmUartOperate.Parent = this.mainPanel;
            frmUartOperate.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Initialize trigger parameters
        /// </summary>
        private void InitScopeSeries()
        {
            int i;
            //Initialization
            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data = new SByte[1024];
            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data = new SByte[1024];
            MyOscilloscopeData.MyScopeSeriesPar.SubCH3data = new SByte[1024];
            MyOscilloscopeData.MyScopeSeriesPar.SubCH4data = new SByte[1024];

            //Reset the data display area
            for (i = 0; i < 512; i++)
            {
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY2Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY2;
            }

            //Display on X-axis display area
            MyOscilloscopeData.MyScopeGraphPar.PicPar.ForDraw(MyOscilloscopeData.MyScopeGraphPar.BandwidthInverse, (int)MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);            
        }


        /// <summary>
        /// Initialize oscilloscope history save parameters
        /// </summary>
        private void InitScopeSaveHistoryPar()
        {
            cmbViewCh1.SelectedIndex = MyOscilloscopeData.MyScopeCtlPar.Channel[0];
            cmbViewCh2.SelectedIndex = MyOscilloscopeData.MyScopeCtlPar.Channel[1];
            cmbViewCh3.SelectedIndex = MyOscilloscopeData.MyScopeCtlPar.Channel[2];
            cmbViewCh4.SelectedIndex = MyOscilloscopeData.MyScopeCtlPar.Channel[3];
        }



        #endregion

        #region Virtual Oscilloscope---Initial Data

        /// <summary>
        /// Display the channel name
        /// </summary>
        public void ScopeChAxisShow()
        {
            int iselect; 
            string strch;
            //The Y1 axis is shown
            iselect = MyOscilloscopeData.MyScopeCtlPar.Channel[0];
            if (iselect == 9)
                strch = "";
            else
            {
                int idex = uDataAbout.ScopeDataSelectConvert(false, iselect);
                switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
                {
                    case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                        if (idex == 32)
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[44].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[idex].NameStr;
                        break;
                    case 1:     // CH1:32 ------  CH3:16  CH4:16
                        if ((idex == 32) && (iselect == 15))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[45].NameStr; 
                        else if((idex == 32) && (iselect == 25))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[44].NameStr; 
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[iselect].NameStr; 
                        break;
                    case 2:     // CH1:32 ------  CH3:32 ------
                        if(idex == 32)
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[idex+6].NameStr; 
                        else if(iselect != 17)
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[idex].NameStr; 
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[12].NameStr; 
                        break;
                    default:
                        strch = "";
                        break;
                }

            }
            MyChart.Series[0].BorderWidth = 2;
            MyChart.ChartAreas[0].AxisY.IsLabelAutoFit = false;
            MyChart.ChartAreas[0].AxisY.LabelAutoFitMinFontSize = 6;
            MyChart.ChartAreas[0].AxisY.LabelStyle.Format = "###,###,###,###.##";
            MyChart.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial Narrow", 9, FontStyle.Bold);
            MyChart.Series[0].LegendText = strch;

            //The Y2 axis is shown
            iselect = MyOscilloscopeData.MyScopeCtlPar.Channel[1];
            if (iselect == 9)
                strch = "";
            else
            {
                int idex = uDataAbout.ScopeDataSelectConvert(false, iselect);
                switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
                {
                    case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                        if (idex == 32) 
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[45].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[idex].NameStr;
                        break;
                    case 1:     // CH1:32 ------  CH3:16  CH4:16
                        if ((idex == 32) && (iselect == 15))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[45].NameStr; 
                        else if ((idex == 32) && (iselect == 25))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[44].NameStr; 
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[iselect].NameStr; 
                        break;
                    case 2:     // CH1:32 ------  CH3:32 ------
                        if (idex == 32)
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[idex+6].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[iselect].NameStr; 
                        break;
                    default:
                        strch = "";
                        break;
                }
            }
            MyChart.Series[1].BorderWidth = 2;
            MyChart.Series[1].Color = Color.LimeGreen;
            MyChart.ChartAreas[1].AxisY.IsLabelAutoFit = false;
            MyChart.ChartAreas[1].AxisY.LabelAutoFitMinFontSize = 6;
            MyChart.ChartAreas[1].AxisY.LabelStyle.Format = "###,###,###,###.##";
            MyChart.ChartAreas[1].AxisY.LabelStyle.Font = new Font("Arial Narrow", 9, FontStyle.Bold);
            MyChart.Series[1].LegendText = strch;

            //The Y3 axis is shown
            iselect = MyOscilloscopeData.MyScopeCtlPar.Channel[2];
            if (iselect == 9)
                strch = "";
            else
            {
                int idex = uDataAbout.ScopeDataSelectConvert(false, iselect);
                switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
                {
                    case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                        if (idex == 32) 
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[46].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[idex].NameStr;
                        break;
                    case 1:     // CH1:32 ------  CH3:16  CH4:16
                        if ((idex == 32) && (iselect == 15))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[45].NameStr;
                        else if ((idex == 32) && (iselect == 25))
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[44].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[iselect].NameStr;
                        break;
                    case 2:     // CH1:32 ------  CH3:32 ------
                        if (idex == 32)
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[idex+12].NameStr;
                        else
                            strch = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[iselect].NameStr;
                        break;
                    default:
                        strch = "";
                        break;
                }
            }
            MyChart.Series[2].BorderWidth = 2;
            MyChart.Series[2].Color = Color.Gold;
            MyChart.ChartAreas[2].AxisY.IsLabelAutoFit = false;
            MyChart.ChartAreas[2].AxisY.LabelAutoFitMinFontSize = 6;
            MyChart.ChartAreas[2].AxisY.LabelStyle.Format = "###,###,###,###.##";
            MyChart.ChartAreas[2].AxisY.LabelStyle.Font = new Font("Arial Narrow", 9, FontStyle.Bold);
            MyChart.Series[2].LegendText = strch;

            //The X axis shows
            string limea = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[22].NameUnit;
            if (limea.Length > 1)
                MyChart.ChartAreas[0].AxisX.Title = "Time(" + limea + ")";
            else
                MyChart.ChartAreas[0].AxisX.Title = "Time(s)";
        }


        /// <summary>
        /// Channel color change
        /// </summary>
        /// <param name="i">Ch1..Ch4</param>
        /// <param name="iNumber">I Color Option</param>
        public void ScopeColorChange(int i, int iNumber)
        {
            switch (i)
            {
                case 1:
                    switch (iNumber)
                    {
                        case 0:
                            MyChart.Series[0].Color = Color.Yellow;
                            break;
                        case 1:
                            MyChart.Series[0].Color = Color.YellowGreen;
                            break;
                        case 2:
                            MyChart.Series[0].Color = Color.Blue;
                            break;
                        case 3:
                            MyChart.Series[0].Color = Color.Red;
                            break;
                        case 4:
                            MyChart.Series[0].Color = Color.Purple;
                            break;
                        case 5:
                            MyChart.Series[0].Color = Color.Orange;
                            break;
                        case 6:
                            MyChart.Series[0].Color = Color.DarkBlue;
                            break;
                        case 7:
                            MyChart.Series[0].Color = Color.Pink;
                            break;
                        case 8:
                            MyChart.Series[0].Color = Color.YellowGreen;
                            break;
                        case 9:
                            MyChart.Series[0].Color = Color.Gainsboro;
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode == 0)
                        MyChart.Series[0].Enabled = true;
                    else
                        MyChart.Series[0].Enabled = false; 
                    break;
                case 2:
                    switch (iNumber)
                    {
                        case 0:
                            MyChart.Series[1].Color = Color.Yellow;
                            break;
                        case 1:
                            MyChart.Series[1].Color = Color.YellowGreen;
                            break;
                        case 2:
                            MyChart.Series[1].Color = Color.Blue;
                            break;
                        case 3:
                            MyChart.Series[1].Color = Color.Red;
                            break;
                        case 4:
                            MyChart.Series[1].Color = Color.Purple;
                            break;
                        case 5:
                            MyChart.Series[1].Color = Color.Orange;
                            break;
                        case 6:
                            MyChart.Series[1].Color = Color.DarkBlue;
                            break;
                        case 7:
                            MyChart.Series[1].Color = Color.Pink;
                            break;
                        case 8:
                            MyChart.Series[1].Color = Color.YellowGreen;
                            break;
                        case 9:
                            MyChart.Series[1].Color = Color.Gainsboro;
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode == 0)
                        MyChart.Series[1].Enabled = true;
                    else
                        MyChart.Series[1].Enabled = false; 
                    break;
                case 3:
                    switch (iNumber)
                    {
                        case 0:
                            MyChart.Series[2].Color = Color.Yellow;
                            break;
                        case 1:
                            MyChart.Series[2].Color = Color.YellowGreen;
                            break;
                        case 2:
                            MyChart.Series[2].Color = Color.Blue;
                            break;
                        case 3:
                            MyChart.Series[2].Color = Color.Red;
                            break;
                        case 4:
                            MyChart.Series[2].Color = Color.Purple;
                            break;
                        case 5:
                            MyChart.Series[2].Color = Color.Orange;
                            break;
                        case 6:
                            MyChart.Series[2].Color = Color.DarkBlue;
                            break;
                        case 7:
                            MyChart.Series[2].Color = Color.Pink;
                            break;
                        case 8:
                            MyChart.Series[2].Color = Color.YellowGreen;
                            break;
                        case 9:
                            MyChart.Series[2].Color = Color.Gainsboro;
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode == 0)
                        MyChart.Series[2].Enabled = true;
                    else
                        MyChart.Series[2].Enabled = false; 
                    break;
                case 4:
                    switch (iNumber)
                    {
                        case 1:
                            MyChart.Series[3].Color = Color.Gold;
                            break;
                        case 2:
                            MyChart.Series[3].Color = Color.Yellow;
                            break;
                        case 3:
                            MyChart.Series[3].Color = Color.YellowGreen;
                            break;
                        case 4:
                            MyChart.Series[3].Color = Color.Blue;
                            break;
                        case 5:
                            MyChart.Series[3].Color = Color.Red;
                            break;
                        case 6:
                            MyChart.Series[3].Color = Color.OrangeRed;
                            break;
                        case 7:
                            MyChart.Series[3].Color = Color.Purple;
                            break;
                        case 8:
                            MyChart.Series[3].Color = Color.DarkOrange;
                            break;
                        case 9:
                            MyChart.Series[3].Color = Color.DarkBlue;
                            break;
                        case 10:
                            MyChart.Series[3].Color = Color.Pink;
                            break;
                        case 11:
                            MyChart.Series[3].Color = Color.YellowGreen;
                            break;
                        case 12:
                            MyChart.Series[3].Color = Color.Gainsboro;
                            break;
                        default:
                            break;
                    }
                    MyChart.Series[3].Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Select channel source (CH1, CH2, CH3, CH4)
        /// </summary>
        /// <param name="scopeIndex">channel</param>
        /// <param name="index">Channel Index</param>
        public void GetSelecteSerieScopeId(ScopeCtlPar ScopeCtlPar, int scopeIndex, int index)
        {
            ScopeCtlPar.Channel[scopeIndex - 1] = index;

            switch (scopeIndex)
            {
                case 1:
                    cmbViewCh1.SelectedIndex = index;
                    break;
                case 2:
                    cmbViewCh2.SelectedIndex = index;
                    break;
                case 3:
                    cmbViewCh3.SelectedIndex = index;
                    break;
                case 4:
                    cmbViewCh4.SelectedIndex = index;
                    break;
            }
        }

        /// <summary>
        /// Update the Oscilloscope information refresh rate prompt bar
        /// </summary>
        /// <param name="averageRefreshFequency"></param>
        /// <param name="targetRefreshFequency"></param>
        public void UpdateScopeRefreshInfo(double averageRefreshFequency, int targetRefreshFequency)
        {
            if (btnStartContinuity != null)
                btnStartContinuity.Invoke(new Action(() => this.btnStartContinuity.Text = "Stop\n" + averageRefreshFequency.ToString("F1") + "Hz"));
            if (ifForcedRefreshAccomplished != null)
            {
                if (averageRefreshFequency <= ((double)targetRefreshFequency + 0.5))
                    ifForcedRefreshAccomplished.Invoke(new Action(() => this.ifForcedRefreshAccomplished.ForeColor = Color.White));
                else
                    ifForcedRefreshAccomplished.Invoke(new Action(()=> this.ifForcedRefreshAccomplished.ForeColor = Color.Red));
            }
                
        }

        public void Ymax(short Y, U32 Y1)
        {
            if (Y == 9)
            {
                txtH32_11.Text = (Y1.word & ~0x8000).ToString();
                if (MyChart.ChartAreas[0].AxisY.Maximum < (Y1.word & ~0x8000))
                {
                    double y1max = MyChart.ChartAreas[0].AxisY.Maximum * 1.2;
                    MyChart.ChartAreas[0].AxisY.Maximum = y1max;
                }

                if ((mync1lastval >= (Y1.word - 1000)) || (mync1lastval <= (Y1.word + 1000)))
                {
                    dis1 += 0.002 * mync1lastval;
                    lbl_mileage.Text = String.Format("{0:N2}", dis1) + " m";
                    if (true)
                    {
                        if (MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode != 2 &&
                            ((mync1lastval > 32767 && Y1.word <= 32767) ||
                            (mync1lastval < 32768 && Y1.word >= 32768)))
                        {
                            pulse_len += dirspeed * 0.01f;//1s / 100ms = 100, where 10ms is the query interval
                            lnspeed = pulse_len / 1700.0f;
                            lbLongPosition.Text = string.Format("{0:N3} m", lnspeed);
                        }
                    }
                }

                if (mync1lastval > 32767 && Y1.word <= 32767)
                    dirspeed = 0.002 * (50 * 65535 / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                else if (mync1lastval < 32768 && Y1.word >= 32768)
                    dirspeed = -0.002 * (50 * 65535 / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                mync1lastval = (Y1.word & ~0x8000);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);

                byte ModeSet;
                if (Y1.word.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000));

                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR,  MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH1data);

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[1] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y1.word & ~0x8000) - 32768);
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                    }
                }

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[2] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY2.Visible == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY2Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY2;
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[i] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY2Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                        if (Y1.word.HasBit(15))
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        else
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000));
                    }
                }
            }

            else if (Y == 10)
            {
                if (MyChart.ChartAreas[2].AxisY.Maximum < (Y1.word & ~0x8000))
                {
                    double y1max = MyChart.ChartAreas[2].AxisY.Maximum * 1.2;
                    MyChart.ChartAreas[2].AxisY.Maximum = y1max;
                }
                mync3lastval = (Y1.word & ~0x8000);
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                if (Y1.word.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000));

                byte ModeSet;
                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR, MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH3data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH3data);
                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[3] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[i] = (sbyte)((Y1.word & ~0x8000) - 32768);
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                    }
                }
            }

            else if (Y == 11)
            {
                lbErrorInfo.Text = ((ushort)(Y1.word & ~0x8000)).ToString("X8");                
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);

                if (Y1.word.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000));

                byte ModeSet;
                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR, MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH1data);

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[1] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y1.word & ~0x8000) - 32768);
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                    }
                }
            }

            else if (Y == 12)
            {
                lbCollisionEnergy.Text = ((ushort)(Y1.word & ~0x8000)).ToString();
                mync3lastval = (Y1.word & ~0x8000);
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                if (Y1.word.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000));

                byte ModeSet;
                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR, MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH3data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH3data);
                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[3] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[i] = (sbyte)((Y1.word & ~0x8000) - 32768);
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH3data[MyDataPointCounts] = (sbyte)((Y1.word & ~0x8000) - 32768);
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY4Data[MyDataPointCounts] = (short)(Y1.word & ~0x8000);
                    }
                }
            }
        }

        public void Ymax(short Y, byte Type, UInt16 Y11, UInt16 Y12)
        {
            if (Y == 13)
            {
                lblQuietError_9_hex.Text = ((ushort)(Y11 & ~0x8000)).ToString("X8");
                txtH32_11.Text = ((ushort)(Y11 & ~0x8000)).ToString();
                if (MyChart.ChartAreas[0].AxisY.Maximum < (Y11 & ~0x8000))
                {
                    double y1max = MyChart.ChartAreas[0].AxisY.Maximum * 1.2;
                    MyChart.ChartAreas[0].AxisY.Maximum = y1max;
                }

                if ((mync1lastval >= (Y11 - 1000)) || (mync1lastval <= (Y11 + 1000)))
                {
                    dis1 += 0.002 * mync1lastval;
                    lbl_mileage.Text = String.Format("{0:N2}", dis1) + " m";
                    if (true)
                    {
                        if (MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode != 2 &&
                            ((mync1lastval > 32767 && Y11 <= 32767) ||
                            (mync1lastval < 32768 && Y11 >= 32768)))
                        {
                            pulse_len += dirspeed * 0.01f;//1s / 100ms = 100, where 10ms is the query interval
                            lnspeed = pulse_len / 1700.0f;
                            lbLongPosition.Text = string.Format("{0:N3} m", lnspeed);
                        }
                    }
                }

                if (mync1lastval > 32767 && Y11 <= 32767)
                    dirspeed = 0.002 * (50 * 65535 / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                else if (mync1lastval < 32768 && Y11 >= 32768)
                    dirspeed = -0.002 * (50 * 65535 / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                mync1lastval = (Y11 & ~0x8000);

                
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y11 & ~0x8000);

                byte ModeSet;
                if (Y11.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y11 & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y11 & ~0x8000));

                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR, MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH1data);

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[1] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            if (Y11.HasBit(15))
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y11 & ~0x8000) - 32768);
                            else
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y11 & ~0x8000));
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        if (Y11.HasBit(15))
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y11 & ~0x8000) - 32768);
                        else
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y11 & ~0x8000));
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y11 & ~0x8000);
                    }
                }

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[2] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY2.Visible == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY2Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY2;
                            if (Y12.HasBit(15))
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[i] = (sbyte)((Y12 & ~0x8000) - 32768);
                            else
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[i] = (sbyte)((Y12 & ~0x8000));
                        }
                    }
                    else
                    {
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY2Data[MyDataPointCounts] = (short)(Y12 & ~0x8000);
                        if (Y12.HasBit(15))
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000) - 32768);
                        else
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH2data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000));
                    }
                }
            }
        }


        public void ErrorInfo(UInt16 Y11, UInt16 Y12, bool Y13, bool Y14)
        {
            lbErrorInfo.Text = ((ushort)(Y11)).ToString("X8");
            lbCollisionEnergy.Text = ((ushort)(Y12)).ToString("D8");
            if (Y13)
            {
                MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y12);

                if (Y12.HasBit(15))
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000) - 32768);
                else
                    MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000));

                byte ModeSet;
                ModeSet = (byte)uDataAbout.SampleRateSelect(MyOscilloscopeData.MyScopeGraphPar.OriginalSR, MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);

                MyOscilloscopeData.MyScopeGraphPar.PicPar.CalculateListData(
                        MyOscilloscopeData.MyScopeSeriesPar.SubCH1data,
                        ModeSet,
                        ref MyOscilloscopeData.MyScopeSeriesPar.DownCH1data);

                if (MyOscilloscopeData.MyScopeCtlPar.ScopeView[1] == true)
                {
                    if (MyOscilloscopeData.MyScopeGraphPar.FrequencyDomainY1.Visible == SeriesChartType.Line)
                    {
                        for (int i = 0; i < 1024; i++)
                        {
                            if (Y12.HasBit(15))
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y12 & ~0x8000) - 32768);
                            else
                                MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[i] = (sbyte)((Y12 & ~0x8000));
                            MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[i] = (short)MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1;
                        }
                    }
                    else
                    {
                        if (Y12.HasBit(15))
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000) - 32768);
                        else
                            MyOscilloscopeData.MyScopeSeriesPar.SubCH1data[MyDataPointCounts] = (sbyte)((Y12 & ~0x8000));
                        MyOscilloscopeData.MyScopeGraphPar.PicPar.DisY1Data[MyDataPointCounts] = (short)(Y12 & ~0x8000);
                    }
                }
            }
            
            if (Y14)
            {
                Static.maxOverheatTimes = (Byte)(Y12 & 0x00FF);
                Static.seamlessIGBTTemperature = (Byte)((Y12 & 0xFF00) >> 8);
            }
        }
        #endregion

        #region Virtual Oscilloscope---Draw grid
        /// <summary>
        /// Display selected channel parameters and perform visibility settings
        /// </summary>
        private void DisplayFftChart(ScopeGraphInform ScopeGraphPar, ScopeCtlPar ScopeCtlPar, ScopeSeriesInform ScopeSeriesPar)
        {
            if (ScopeCtlPar.ScopeView[1])
            {
                ScopeGraphPar.FrequencyDomainY1.Points.Clear();
                for (int currentIndex = 0; currentIndex < 1024; currentIndex++)
                {
                    int intData = ScopeSeriesPar.SubCH1data[currentIndex];
                    ScopeGraphPar.FrequencyDomainY1.Points.AddXY(currentIndex * ScopeGraphPar.PeakEnvelopeFreqNormalize, intData);
                }
            }
            else
            {
                ScopeGraphPar.FrequencyDomainY1.Visible = SeriesChartType.None;
            }

            if (ScopeCtlPar.ScopeView[2])
            {
                ScopeGraphPar.FrequencyDomainY2.Points.Clear();
                for (int currentIndex = 0; currentIndex < 1024; currentIndex++)
                {
                    int intData = ScopeSeriesPar.SubCH2data[currentIndex];
                    ScopeGraphPar.FrequencyDomainY2.Points.AddXY(currentIndex * ScopeGraphPar.PeakEnvelopeFreqNormalize, intData);
                }
            }
            else
            {
                ScopeGraphPar.FrequencyDomainY2.Visible = SeriesChartType.None;
            }
        }

        /// <summary>
        /// Toggle the run state of the virtual oscilloscope's device read and write threads
        /// </summary>
        /// <param name="isOpened">Whether the virtual oscilloscope read/write is enabled</param>
        /// <param name="isThreadRunning">Determines whether the virtual oscilloscope device reads and writes a thread Enabled</param>
        private void SetRunStatus(bool isOpened, bool isThreadRunning)
        {
            if (isOpened)
            {
                btnScopeCompareOn.Enabled = false;
                btnScopeCompareOn.Visible = false;
                btnScopeCompareOff.Enabled = true;
                btnScopeCompareOff.Visible = true;
                btnOpenFile.Enabled = false;
                btnSaveFile.Enabled = false;
                //Enable stop update button
                btnStartContinuity.Enabled = true;
                //Disable Start Single Triggered Collection button
                btnStartTrigger.Enabled = false;
                //Disable set Trigger condition button
                btnTriggerCondSet.Enabled = false; 
                //Disable the Virtual Oscilloscope set to enabled button
                btnDisplaySeries1.Enabled = false;
                btnDisplaySeries2.Enabled = false;
                btnDisplaySeries3.Enabled = false;
                btnDisplaySeries4.Enabled = false;
                //Virtual oscilloscope 16 or 32 bits mutually exclusive settings disabled
                btnLocation.Enabled = false;
                btnTorque.Enabled = false;
                btnSpeed.Enabled = false;
                //Banning the virtual oscilloscope sampling period setting button
                txtH32_11.Enabled = false;
                //Forbidden Virtual Oscilloscope Channel Mode Settings Options
                cmbCHMODE.Enabled = false;
                //Forbidden Virtual Oscilloscope Channel Settings Options
                cmbViewCh1.Enabled = false;
                cmbViewCh2.Enabled = false;
                cmbViewCh3.Enabled = false;                
                cmbViewCh4.Enabled = false;
                //Forbidden open the frmFFT window
                btnScopeFFT.Enabled = false; 
                //Disabling and Stopping History
                MyOscilloscopeDataRecord.booScopeRecording = false;

                btnCloseHelpWindow.Enabled = true;
                btnModeChange.Enabled = true;
                cmbBrightness.Enabled = true;
                btnLocationStart.Enabled = true;

                //Reset the counting starting point again
                MyOscilloscopeData.MyScopeCtlPar.TriggerForce = 2;      //None
                MyOscilloscopeData.MyScopeCtlPar.TriggerData = 0;
                MyOscilloscopeData.MyScopeCtlPar.booTriggerWaiting = false;
                MyDataPointCounts = 0;

                mync1lastval = 0;
                mync2lastval = 0;

                if(isThreadRunning)
                {
                    if (ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag == false)
                    {
                        uScopeInterface.CloseDebugDelegate abDeled = ABThreadhStatus.OscilloscopeABThreadhAsync;
                        ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag = true;
                        IAsyncResult result = abDeled.BeginInvoke(null, null);
                    }
                    if (BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag == false)
                    {
                        uScopeInterface.ContinuousSampleADelegate bbDeled = BBThreadhStatus.OscilloscopeBBThreadhAsync;
                        BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag = true;
                        IAsyncResult result = bbDeled.BeginInvoke(null, null);
                    }
                }                
            }
            else
            {
                btnScopeCompareOn.Enabled = true;
                btnScopeCompareOn.Visible = true;
                btnScopeCompareOff.Enabled = false;
                btnScopeCompareOff.Visible = false;
                //Disable stop update button
                btnStartContinuity.Enabled = false;

                //Enable Start Single Triggered Collection button
                btnStartTrigger.Enabled = true;

                //Enable set Trigger condition button
                btnTriggerCondSet.Enabled = true;

                //Enable the Virtual Oscilloscope set to enabled button
                btnDisplaySeries1.Enabled = true;
                btnDisplaySeries2.Enabled = true;
                btnDisplaySeries3.Enabled = true;
                btnDisplaySeries4.Enabled = true;

                //Virtual oscilloscope 16 or 32 mutually exclusive setting enabled
                btnLocation.Enabled = true;
                btnTorque.Enabled = true;
                btnSpeed.Enabled = true;

                //Enable the virtual oscilloscope sampling period setting button
                txtH32_11.Enabled = true;

                //Allow Virtual Oscilloscope Channel Mode Settings Options
                cmbCHMODE.Enabled = true;

                //Allow Virtual Oscilloscope Channel Setup Options
                cmbViewCh1.Enabled = true;
                cmbViewCh2.Enabled = true;
                cmbViewCh3.Enabled = true;
                cmbViewCh4.Enabled = true;

                //Allow open frmFFT window
                btnScopeFFT.Enabled = true; 

                //Removal of the old history file if the History recording exists
                if (MyOscilloscopeDataRecord.booScopeRecording)
                {
                    if (MyOscilloscopeDataRecord.HistoryFilePath.Exists)
                    {
                        MyOscilloscopeDataRecord.HistoryFilePath.Delete();
                    }
                }
                
                //Disable and stop history recording
                MyOscilloscopeDataRecord.booScopeRecording = false;
                btnOpenFile.Enabled = true;
                btnSaveFile.Enabled = true;

                btnCloseHelpWindow.Enabled = false;
                btnModeChange.Enabled = false;
                cmbBrightness.Enabled = false;
                btnLocationStart.Enabled = false;

                MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod = Convert.ToUInt16(txtH32_11.Text);

                if (isThreadRunning)
                {
                    if (ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag == true)
                        ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag = false;
                    if (BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag == true)
                        BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag = false;
                }
            }

            if(isOpened)
                return;

            MyDataPointCounts = 0;
            if (btnStartContinuity != null)
            {
                if (MyScopeWaitingSampleCounts == 0)
                    btnStartContinuity.Invoke(new Action(() => this.btnStartContinuity.Text = "Update"));
                else
                    btnStartContinuity.Invoke(new Action(() => this.btnStartContinuity.Text = "Stop"));
            }
               
            if (MyScopeWaitingSampleCounts == 0)
            {
                if(btnStartTrigger != null)
                    btnStartTrigger.Invoke(new Action(()=> this.btnStartTrigger.Text = "Trigger"));
                if (panel_TriggerWaiting != null)
                    panel_TriggerWaiting.Invoke(new Action(()=> this.panel_TriggerWaiting.Visible = false));
            }
            else
            {
                if (btnStartTrigger != null)
                    btnStartTrigger.Invoke(new Action(() => this.btnStartTrigger.Text = "Waiting"));
                if (panel_TriggerWaiting != null)
                    panel_TriggerWaiting.Invoke(new Action(() => this.panel_TriggerWaiting.Visible = true));
            }
        }


        /// <summary>
        /// Virtual oscilloscope Channel source sets virtual Y-coordinate Max and Min
        /// </summary>
        /// <param name="ScopeCtlPar">Control Parameters</param>
        /// <param name="ScopeGraphPar">Graph Parameters</param>
        private void ScopeYIntervalSet(ScopeCtlPar ScopeCtlPar, ScopeGraphInform ScopeGraphPar)
        {
            int i = 0;
            int index = 0;

            i = ScopeCtlPar.Channel[0];            
            index = uDataAbout.ScopeDataSelectConvert( false, i);
            switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
            {
                case 0:  // CH1:16  CH2:16  CH3:16  CH4:16                  
                    switch (i)
                    {
                        case 0:
                            lblH32_00.Text = "0";
                            break;
                        case 1:
                            lblH32_02.Text = "0";
                            break;
                        case 2:
                            lblH32_04.Text = "0";
                            break;
                        case 3:
                            lblH32_06.Text = "0";
                            break;
                        case 4:
                            lblH32_08.Text = "0";
                            break;
                        default:
                            break;
                    }
                    switch(ScopeCtlPar.ScopeViewMode)
                    {
                        case 0: // Waveform Data Viewing Mode
                            cmbZoomY1.Enabled = true;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            if (MyOscilloscopeData.MyScopeDataSelect.scopesorce16[index].NameUnit == "")
                                ScopeGraphPar.DisplayY1Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[index].DataMax;
                            else
                                ScopeGraphPar.DisplayY1Interval = Convert.ToInt32(cmbZoomY1.Text);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);                            
                            break;
                        case 1: // FFT mode
                            MyOscilloscopeData.MyScopeGraphPar.FFT_SampleRate = (MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1 * 1000000.0f) / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod;
                            cmbZoomY1.Enabled = false;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1);
                            ScopeGraphPar.DisplayY1Interval = 6000;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            YmaxFFT((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                        case 2: // Location observation mode
                            cmbZoomY1.Enabled = false;
                            ScopeGraphPar.DisplayY1Interval = 65535;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                    }
                    break;
                case 1:     // CH1:32 ------  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            lblH32_00.Text = "0";
                            break;
                        case 1:
                            lblH32_02.Text = "0";
                            break;
                        case 2:
                            lblH32_04.Text = "0";
                            break;
                        case 3:
                            lblH32_06.Text = "0";
                            break;
                        case 4:
                            lblH32_08.Text = "0";
                            break;
                        default:
                            break;
                    }
                    switch (ScopeCtlPar.ScopeViewMode)
                    {
                        case 0: // Waveform Data Viewing Mode
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            cmbZoomY1.Enabled = true;
                            if (i == 15)
                                ScopeGraphPar.DisplayY1Interval = 65535;
                            else if (i == 25)
                                ScopeGraphPar.DisplayY1Interval = 4095;
                            else if (MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].NameUnit == "")
                                ScopeGraphPar.DisplayY1Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMax;
                            else
                                ScopeGraphPar.DisplayY1Interval = Convert.ToInt32(cmbZoomY1.Text);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                        case 1: // FFT mode
                            MyOscilloscopeData.MyScopeGraphPar.FFT_SampleRate = (MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1 * 1000000.0f) / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod;
                            cmbZoomY1.Enabled = false;
                            ScopeGraphPar.DisplayY1Interval = 6000;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1);
                            YmaxFFT((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                        case 2: // Location observation mode
                            cmbZoomY1.Enabled = false;
                            ScopeGraphPar.DisplayY1Interval = 65535;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                    }
                    break;
                case 2:     // CH1:32 ------  CH3:32 ------
                    switch (i)
                    {
                        case 0:
                            lblH32_00.Text = "0";
                            break;
                        case 1:
                            lblH32_02.Text = "0";
                            break;
                        default:
                            break;
                    }
                    switch (ScopeCtlPar.ScopeViewMode)
                    {
                        case 0: // Waveform Data Viewing Mode
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            cmbZoomY1.Enabled = true;
                            if(i == 17)
                                ScopeGraphPar.DisplayY1Interval = 65535;
                            else if (MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].NameUnit == "")
                                ScopeGraphPar.DisplayY1Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMax;
                            else
                                ScopeGraphPar.DisplayY1Interval = Convert.ToInt32(cmbZoomY1.Text);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                        case 1: // FFT mode
                            MyOscilloscopeData.MyScopeGraphPar.FFT_SampleRate = (MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1 * 1000000.0f) / MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod;
                            cmbZoomY1.Enabled = false;
                            ScopeGraphPar.DisplayY1Interval = 6000;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeSeriesPar.SubscriberTimerousCH1);
                            YmaxFFT((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                        case 2:
                            cmbZoomY1.Enabled = false;
                            ScopeGraphPar.DisplayY1Interval = 65535;
                            ScopeGraphPar.DisplayY1ToPos = 0;
                            txtH32_11.Text = Convert.ToString(MyOscilloscopeData.MyScopeCtlPar.SamplingPeriod);
                            Ymax((int)ScopeGraphPar.DisplayY1Interval);
                            break;
                    }
                    break;
                default:
                    break;
            }

            i = ScopeCtlPar.Channel[1];
            index = uDataAbout.ScopeDataSelectConvert(false, i);
            switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
            {
                case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            lblH32_01.Text = "0";
                            break;
                        case 1:
                            lblH32_03.Text = "0";
                            break;
                        case 2:
                            lblH32_05.Text = "0";
                            break;
                        case 3:
                            lblH32_07.Text = "0";
                            break;
                        case 4:
                            lblH32_08.Text = "0";
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeDataSelect.scopesorce16[index].NameUnit == "")
                        ScopeGraphPar.DisplayY2Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[index].DataMax;
                    else
                        ScopeGraphPar.DisplayY2Interval = Convert.ToInt32(cmbZoomY2.Text);
                    Ymax((int)ScopeGraphPar.DisplayY2Interval);
                    break;
                case 1:     // CH1:32 ------  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            lblH32_01.Text = "0";
                            break;
                        case 1:
                            lblH32_03.Text = "0";
                            break;
                        case 2:
                            lblH32_05.Text = "0";
                            break;
                        case 3:
                            lblH32_07.Text = "0";
                            break;
                        case 4:
                            lblH32_09.Text = "0";
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].NameUnit == "")
                        ScopeGraphPar.DisplayY2Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMax;
                    else
                        ScopeGraphPar.DisplayY2Interval = Convert.ToInt32(cmbZoomY2.Text);
                    Ymax((int)ScopeGraphPar.DisplayY2Interval);
                    break;
                case 2:     // CH1:32 ------  CH3:32 ------
                    switch (i)
                    {
                        case 0:
                            lblH32_01.Text = "0";
                            break;
                        case 1:
                            lblH32_03.Text = "0";
                            break;
                        default:
                            break;
                    }
                    if (MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].NameUnit == "")
                        ScopeGraphPar.DisplayY2Interval = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMax;
                    else
                        ScopeGraphPar.DisplayY2Interval = Convert.ToInt32(cmbZoomY2.Text);
                    Ymax((int)ScopeGraphPar.DisplayY2Interval);
                    break;
                default:
                    break;
            }

            i = ScopeCtlPar.Channel[2];
            index = uDataAbout.ScopeDataSelectConvert(false, i);
            switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
            {
                case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            lblH32_06.Text = "0";
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:     // CH1:32 ------  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            lblH32_06.Text = "0";
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:     // CH1:32 ------  CH3:32 ------
                    switch (i)
                    {
                        case 0:
                            lblH32_06.Text = "0";
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            i = ScopeCtlPar.Channel[3];
            index = uDataAbout.ScopeDataSelectConvert(false, i);
            switch (MyOscilloscopeData.MyScopeCtlPar.DataCHmode)
            {
                case 0:  // CH1:16  CH2:16  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        default:
                            break;
                    }
                    ScopeGraphPar.DisplayY4ToPos = MyOscilloscopeData.MyScopeDataSelect.scopesorce16[index].DataMin;
                    break;
                case 1:     // CH1:32 ------  CH3:16  CH4:16
                    switch (i)
                    {
                        case 0:
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        default:
                            break;
                    }
                    ScopeGraphPar.DisplayY4ToPos = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMin;
                    break;
                case 2:     // CH1:32 ------  CH3:32 ------
                    switch (i)
                    {
                        case 0:
                            break;
                        case 1:
                            lblH32_08.Text = "0";
                            break;
                        default:
                            break;
                    }
                    ScopeGraphPar.DisplayY4ToPos = MyOscilloscopeData.MyScopeDataSelect.scopesorce32[index].DataMin;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Virtual Oscilloscope Display Compare data (Trigger cursor/less compare group per drawing)
        /// Needs to show compare only if you are in update mode and click trigger function, otherwise you don't need to show compare
        /// </summary>
        private void ScopeDotPlugIn_Compare(ScopeGraphInform ScopeGraphPar)
        {
            int lastIndex = ScopeGraphPar.PicPar.BufAryLen - 1;
            if (MyOscilloscopeData.MyScopeCtlPar.booScopeViewPause == false)
            {
                if (ScopeGraphPar.MyChart.Series[4].Points.Count == 4 || ScopeGraphPar.bScopeCompareView == false)
                {
                    ScopeGraphPar.MyChart.Series[4].Points.Clear();
                    ScopeGraphPar.booDataCompare_1.Visible = SeriesChartType.None;
                    ScopeGraphPar.booDataCompare_2.Visible = SeriesChartType.None;
                    ScopeGraphPar.MyChart.Series[5].Points.Clear();
                    ScopeGraphPar.booDataCompare_2.Visible = SeriesChartType.None;
                    ScopeGraphPar.booDataCompare_1.Visible = SeriesChartType.None;
                }

                if(!ScopeGraphPar.bScopeCompareView)
                {
                    if (ScopeGraphPar.bScopeCompareOn == true && ScopeGraphPar.bScopeCompareOnDrawn == false)
                    {
                        ScopeGraphPar.bScopeCompareOnDrawn = true;
                        ScopeGraphPar.booDataCompare_1.Visible = SeriesChartType.Point;
                        ScopeGraphPar.booDataCompare_2.Visible = SeriesChartType.Point;
                        ScopeGraphPar.booDataCompare_1.Points.Clear();
                        ScopeGraphPar.booDataCompare_2.Points.Clear();
                        ScopeGraphPar.booDataCompare_1.Color = Color.YellowGreen;
                        ScopeGraphPar.booDataCompare_2.Color = Color.YellowGreen;
                        ScopeGraphPar.booDataCompare_1.MarkerSize = ScopeGraphPar.DotSize;
                        ScopeGraphPar.booDataCompare_2.MarkerSize = ScopeGraphPar.DotSize;
                        Int32 XMovingAverage_1 = 0;
                        Int32 XMovingAverage_2 = 0;
                        for (int i = 0; i < ScopeGraphPar.PicPar.BufAryLen; i++)
                        {
                            XMovingAverage_1 += ScopeGraphPar.PicPar.DisY1Data[i];
                            XMovingAverage_2 += ScopeGraphPar.PicPar.DisY2Data[i];
                        }
                        XMovingAverage_1 /= (Int32)(ScopeGraphPar.PicPar.BufAryLen);
                        XMovingAverage_2 /= (Int32)(ScopeGraphPar.PicPar.BufAryLen);

                        Int32 YMovingAverage = (Int32)(ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum + ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum) / 2;
                        ScopeGraphPar.PicPar.DisY1Data[lastIndex - 1] = (short)(YMovingAverage + (ScopeGraphPar.PicPar.DisY1Data[lastIndex - 1] - XMovingAverage_1));
                        ScopeGraphPar.PicPar.DisY2Data[lastIndex - 1] = (short)(YMovingAverage + (ScopeGraphPar.PicPar.DisY2Data[lastIndex - 1] - XMovingAverage_2));
                        ScopeGraphPar.PicPar.DisY1Data[lastIndex] = (short)(YMovingAverage + (ScopeGraphPar.PicPar.DisY1Data[lastIndex] - XMovingAverage_1));
                        ScopeGraphPar.PicPar.DisY2Data[lastIndex] = (short)(YMovingAverage + (ScopeGraphPar.PicPar.DisY2Data[lastIndex] - XMovingAverage_2));
                        for (int i = 1; i <= 4; i++)
                        {
                            Double ScopeY1ShowData = 0;
                            Double ScopeY2ShowData = 0;
                            ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[lastIndex + 1 - 5 + i];
                            ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[lastIndex + 1 - 5 + i];
                            ScopeGraphPar.booDataCompare_1.Points.AddXY(ScopeY1ShowData, i);
                            ScopeGraphPar.booDataCompare_2.Points.AddXY(ScopeY2ShowData, i);
                        }

                    }
                    else if (ScopeGraphPar.booDataCompare_1.Points.Count != 0 && ScopeGraphPar.bScopeCompareOn == false)
                    {
                        ScopeGraphPar.bScopeCompareOnDrawn = false;
                        ScopeGraphPar.booDataCompare_1.Points.Clear();
                        ScopeGraphPar.booDataCompare_1.Visible = SeriesChartType.None;
                        ScopeGraphPar.booDataCompare_2.Points.Clear();
                        ScopeGraphPar.booDataCompare_2.Visible = SeriesChartType.None;
                    }
                    if (ScopeGraphPar.bScopeCompareRun == true && ScopeGraphPar.bScopeCompareRunDrawn == false && ScopeGraphPar.booDataCompare_1.Points.Count != 0)
                    {
                        ScopeGraphPar.bScopeCompareRunDrawn = true;
                        ScopeGraphPar.booDataCompare_1.Color = Color.Red;
                        ScopeGraphPar.booDataCompare_2.Color = Color.Red;
                        ScopeGraphPar.booDataCompare_1.MarkerSize = ScopeGraphPar.booDataCompare_1.MarkerSize + 5;
                        ScopeGraphPar.booDataCompare_2.MarkerSize = ScopeGraphPar.booDataCompare_2.MarkerSize + 5;
                        ScopeGraphPar.booDataCurrent_1.Visible = SeriesChartType.Point;
                        ScopeGraphPar.booDataCurrent_2.Visible = SeriesChartType.Point;
                        ScopeGraphPar.booDataCurrent_1.Points.Clear();
                        ScopeGraphPar.booDataCurrent_2.Points.Clear();
                        ScopeGraphPar.booDataCurrent_1.Color = Color.Red;
                        ScopeGraphPar.booDataCurrent_2.Color = Color.Red;
                        ScopeGraphPar.booDataCurrent_1.MarkerSize = ScopeGraphPar.DotSize;
                        ScopeGraphPar.booDataCurrent_2.MarkerSize = ScopeGraphPar.DotSize;
                    }
                    if (ScopeGraphPar.bScopeCompareRunDrawn == true)
                    {
                        Double ScopeY1ShowData = 0;
                        Double ScopeY2ShowData = 0;
                        ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[lastIndex - 3];
                        ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[lastIndex - 3];
                        ScopeGraphPar.booDataCurrent_1.Points.AddXY(ScopeY1ShowData, 1);
                        ScopeGraphPar.booDataCurrent_2.Points.AddXY(ScopeY2ShowData, 1);
                        ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[lastIndex - 2];
                        ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[lastIndex - 2];
                        ScopeGraphPar.booDataCurrent_1.Points.AddXY(ScopeY1ShowData, 2);
                        ScopeGraphPar.booDataCurrent_2.Points.AddXY(ScopeY2ShowData, 2);
                        ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[lastIndex - 1];
                        ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[lastIndex - 1];
                        ScopeGraphPar.booDataCurrent_1.Points.AddXY(ScopeY1ShowData, 3);
                        ScopeGraphPar.booDataCurrent_2.Points.AddXY(ScopeY2ShowData, 3);
                        ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[lastIndex];
                        ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[lastIndex];
                        ScopeGraphPar.booDataCurrent_1.Points.AddXY(ScopeY1ShowData, 4);
                        ScopeGraphPar.booDataCurrent_2.Points.AddXY(ScopeY2ShowData, 4);
                    }
                }
                ScopeGraphPar.xNowData = (double)(ScopeGraphPar.PicPar.PicPositionMinX);
                if (ScopeGraphPar.bScopeCompareRun == false && ScopeGraphPar.bScopeCompareRunDrawn == true)
                {
                    ScopeGraphPar.DisplayY1ToPos = (ScopeGraphPar.DisplayY1ToPos >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum >= 500) ? (ScopeGraphPar.DisplayY1ToPos + ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum) / 2 : ScopeGraphPar.DisplayY1ToPos;
                    ScopeGraphPar.DisplayY2ToPos = (ScopeGraphPar.DisplayY2ToPos >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Maximum >= 500) ? (ScopeGraphPar.DisplayY2ToPos + ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Minimum) / 2 : ScopeGraphPar.DisplayY2ToPos;
                    ScopeGraphPar.DisplayY1Interval = (ScopeGraphPar.DisplayY1Interval >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum >= 500) ? (int)ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum - (int)ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum : (int)ScopeGraphPar.DisplayY1Interval;
                    ScopeGraphPar.DisplayY2Interval = (ScopeGraphPar.DisplayY2Interval >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Maximum >= 500 && ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Minimum >= 500) ? (int)ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Maximum - (int)ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Minimum : (int)ScopeGraphPar.DisplayY2Interval;
                    ScopeGraphPar.booMyScopeDrawPreparedEventFlag = true;
                    ScopeGraphPar.booMyScopeDrawReadyEventFlag = false;
                    MyOscilloscopeData.MyScopeCtlPar.booScopeViewPause = true;
                }
            }
        }

        /// <summary>
        /// Virtual Oscilloscope draws MyScopeGraphPar data on the drawing interface of MyChart control based on the information provided by MyScopeGraphPar
        /// </summary>
        /// <param name="ScopeGraphPar">Graph Parameters</param>
        /// <param name="ScopeSeriesPar">Series Parameters</param>
        private void ScopeEventYdata(ScopeGraphInform ScopeGraphPar, ScopeSeriesInform ScopeSeriesPar)
        {
            double ScopeY1ShowData = 0;
            double ScopeY2ShowData = 0;
            double ScopeY3ShowData = 0;

            bool bDrawSitun;
            switch (ScopeGraphPar.bScopeDrawDataViewState)
            {
                case 0://DataView Mode
                    bDrawSitun = true;
                    break;
                case 1://FFT Mode
                    bDrawSitun = false;
                    break;
                default:
                    bDrawSitun = true;
                    break;
            }

            ScopeGraphPar.CalculationParFlag = false;
            lock (ScopeGraphPar.Locker)
            {
                for (int i = MyDataPointCounts * ScopeGraphPar.PicPar.GroupLen + ScopeGraphPar.PicPar.Start_interval; i <
                    (MyDataPointCounts + 1) * ScopeGraphPar.PicPar.GroupLen + ScopeGraphPar.PicPar.Start_interval; i++)
                {
                    //Then: Shown in area calculation
                    ScopeY1ShowData = ScopeGraphPar.PicPar.DisY1Data[i];
                    ScopeY2ShowData = ScopeGraphPar.PicPar.DisY2Data[i];
                    ScopeY3ShowData = ScopeGraphPar.PicPar.DisY4Data[i];
                    if (ScopeGraphPar.StepX == 0)
                        ScopeGraphPar.xNowData = (i) * ScopeGraphPar.DotMargin;
                    else
                        ScopeGraphPar.xNowData = ScopeGraphPar.PicPar.PicPositionMinX + (i) * ScopeGraphPar.StepX;

                    if (bDrawSitun)
                    {
                        //Displays valid data over YMin&YMax
                        if (ScopeY1ShowData > ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum )
                            ScopeY1ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum;

                        if (ScopeY1ShowData < ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum )
                            ScopeY1ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum;

                        if (ScopeY2ShowData > ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Maximum)
                            ScopeY2ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Maximum;

                        if (ScopeY2ShowData < ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Minimum )
                            ScopeY2ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[2].Minimum;

                        if (ScopeY3ShowData > ScopeGraphPar.MyChart.ChartAreas[0].Axes[3].Maximum)
                            ScopeY3ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[3].Maximum;

                        if (ScopeY3ShowData < ScopeGraphPar.MyChart.ChartAreas[0].Axes[3].Minimum)
                            ScopeY3ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[3].Minimum;

                        if (ScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Maximum>500)
                        {
                            if (i % 32 == 0)
                                ScopeGraphPar.MyChart.Series[0].Points.AddXY(ScopeGraphPar.xNowData, ScopeY1ShowData);
                            if(ScopeGraphPar.SetVisbleY2Count == 4 )
                                ScopeGraphPar.MyChart.Series[1].Points.AddXY(ScopeGraphPar.xNowData, ScopeY2ShowData);
                            if (ScopeGraphPar.SetVisbleY3Count == 4)
                                ScopeGraphPar.MyChart.Series[2].Points.AddXY(ScopeGraphPar.xNowData, ScopeY3ShowData);
                        }
                        else
                        {
                            ScopeGraphPar.MyChart.Series[0].Points.AddXY(ScopeGraphPar.xNowData, ScopeY1ShowData);
                            ScopeGraphPar.MyChart.Series[1].Points.AddXY(ScopeGraphPar.xNowData, ScopeY2ShowData);
                            ScopeGraphPar.MyChart.Series[2].Points.AddXY(ScopeGraphPar.xNowData, ScopeY3ShowData);
                        }
                    }
                    else
                    {
                        //Displays valid data over YMin&YMax
                        if (ScopeY2ShowData > ScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Maximum )
                            ScopeY2ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Maximum;

                        if (ScopeY1ShowData < ScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Minimum )
                            ScopeY1ShowData = ScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Minimum;
                    }
                }
            }
        }


        /// <summary>
        /// Sets the maximum of the channel 1 Y axis
        /// </summary>
        /// <param name="Y1">Maximum of the Y axis</param>
        private void Ymax(int Y1)
        {
            ScopeGraphInform ScopeGraphPar = MyOscilloscopeData.MyScopeGraphPar;
            
            MyChart.ChartAreas[0].AxisY.Maximum = Y1;
            
            ScopeGraphPar.DisplayY1Interval = Y1;            
        }

        private void Ymax(int Y1, int Y2)
        {
            ScopeGraphInform ScopeGraphPar = MyOscilloscopeData.MyScopeGraphPar;
            
            MyChart.ChartAreas[0].AxisY.Maximum = Y1;
            MyChart.ChartAreas[1].AxisY.Maximum = Y2;
            
            ScopeGraphPar.DisplayY1Interval = Y1;
            ScopeGraphPar.DisplayY2Interval = Y2;
        }

        private void Ymax(int Y1, int Y2, int Y3)
        {
            ScopeGraphInform ScopeGraphPar = MyOscilloscopeData.MyScopeGraphPar;

            MyChart.ChartAreas[0].AxisY.Maximum = Y1;
            MyChart.ChartAreas[1].AxisY.Maximum = Y2;
            MyChart.ChartAreas[2].AxisY.Maximum = Y3;
            
            ScopeGraphPar.DisplayY1Interval = Y1;
            ScopeGraphPar.DisplayY2Interval = Y2;
        }

        private void YmaxFFT(int Y1)
        {
            MyChart.ChartAreas[0].AxisY.Maximum = 1500;

            Series series = MyChart.Series[0];

            data.datay1 valad_y1 = Core.Command.Command_3C10.calcpeakpara(series);
            progressBar1.Value = (int)Math.Min(MyChart.ChartAreas[0].AxisY.Maximum, valad_y1.valad);
        }

        #endregion

        #region Virtual Oscilloscope---File and Save related operations

        /// <summary>
        /// Save the current view file as an image
        /// </summary>
        private void RecordSaveFileOfPicture(ScopeSaveRecord ScopeSaveRecordPar)
        {
            if (Directory.Exists(LocalFileDir + "Visual_Analog_Display_Picture") == false)
            {
                Directory.CreateDirectory(LocalFileDir + "Visual_Analog_Display_Picture");
            }

            //Draw the bitmap directly as an image and output it as a file .pic
            MyOscilloscopeData.ScopeSaveRecordPar.PicName = LocalFileDir + "Visual_Analog_Display_Picture\\" + @uDataConvert.CurTime1() + ".pic";
            MyChart.SaveImage(MyOscilloscopeData.ScopeSaveRecordPar.PicName, ChartImageFormat.Bmp);
            UiOperate.DisplayOperate(DisplayOperateType.disableAfterItemEnd, MessageRAWData.Picture_saved, null);            
        }

        public void RecordSaveFile(ScopeGraphInform ScopeGraphPar, ScopeCtlPar ScopeCtlPar, ScopeSaveRecord ScopeSaveRecordPar)
        {
            if (Directory.Exists(LocalFileDir + "History_Array_Data") == false)
            {
                Directory.CreateDirectory(LocalFileDir + "History_Array_Data");
            }
            if (File.Exists(ScopeSaveRecordPar.HistoryFilePath.ToString()))
            {
                ScopeSaveRecordPar.HistoryFilePath.Delete();
            }

            ScopeSaveRecordPar.HistoryFilePath = new FileInfo(LocalFileDir + "History_Array_Data\\" + ScopeSaveRecordPar.ScopeFileName + ".his");
            FileStream HistoryFile = ScopeSaveRecordPar.HistoryFilePath.Create();
            BinaryWriter HistoryWriter = new BinaryWriter(HistoryFile);

            int i;
            for (i = 0; i < 4; i++)
            {
                HistoryWriter.Write(ScopeCtlPar.ScopeView[i]);
            }
            HistoryWriter.Write(ScopeCtlPar.ScopeViewMode);
            HistoryWriter.Write(ScopeCtlPar.DataCHmode);
            HistoryWriter.Write(ScopeCtlPar.Channel[0]);
            HistoryWriter.Write(ScopeCtlPar.Channel[1]);
            HistoryWriter.Write(ScopeCtlPar.Channel[2]);
            HistoryWriter.Write(ScopeCtlPar.Channel[3]);
            HistoryWriter.Write(ScopeCtlPar.SamplingPeriod);
            for (int j = 0; j < 512; j++)
            {
                HistoryWriter.Write(ScopeGraphPar.PicPar.DisY1Data[j]);
                HistoryWriter.Write(ScopeGraphPar.PicPar.DisY2Data[j]);
                HistoryWriter.Write(ScopeGraphPar.PicPar.DisY4Data[j]);
            }

            HistoryWriter.Close();
            HistoryFile.Close();
            HistoryFile.Dispose();
            UiOperate.DisplayOperate(DisplayOperateType.disableAfterItemEnd, MessageRAWData.Record_saved, null);            
        }

        #endregion

        #region Dragging events
        private void frmOscilloscope_Load(object sender, EventArgs e)
        {
            InitScopeParameter();
            //Set the default startup state selection
            for(int i=1;i<5;i++)
            {
                GetSelecteSerieScopeId(MyOscilloscopeData.MyScopeCtlPar, i, 9);
            }

            //First, preset the value of X, followed by the chat click on the point of the mouse to mark cursor
            MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMaxX = 512;
            MyOscilloscopeData.MyScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Maximum = 512;
            MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinY1 = 0;
            MyOscilloscopeData.MyScopeGraphPar.MyChart.ChartAreas[0].Axes[1].Minimum = 0;
            MyOscilloscopeData.MyScopeGraphPar.PicPar.PicPositionMinX = 0;
            MyOscilloscopeData.MyScopeGraphPar.MyChart.ChartAreas[0].Axes[0].Minimum = 0;

            btnScopeFFT.Visible = false;
            btnCloseFFT.Visible = false;
            panel_TriggerWaiting.Visible = false;
            progressBar1.Visible = false;

            if (OSCILLOSCOPE_ALIVE_CHANGED != null)
            {
                OSCILLOSCOPE_ALIVE_CHANGED(this, MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode, false, 0);
            } 
        }

        //Stop reading thread first
        private void frmOscilloscope_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.TopMost = false;

            if (ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag == true)
                ABThreadhStatus.OscilloscopeABThreadhAsyncWhileFlag = false;
            if (BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag == true)
                BBThreadhStatus.OscilloscopeBBThreadhAsyncWhileFlag = false;

            if (OSCILLOSCOPE_ALIVE_CHANGED != null)
            {
                OSCILLOSCOPE_ALIVE_CHANGED(this, MyOscilloscopeData.MyScopeCtlPar.ScopeViewMode, false, 0);
            }
        }
        #endregion 
#endif

        #region Windows Form Designer generated code

#if REPEATED_FIELDS // declared in the other pieces of frmOscilloscope
        private System.ComponentModel.IContainer components = null;
#endif

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOscilloscope));
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnDisDisCursor = new CCWin.SkinControl.SkinButton();
            this.btnZoomOut = new CCWin.SkinControl.SkinButton();
            this.btnZoomIn = new CCWin.SkinControl.SkinButton();
            this.btnDisCoordinate = new CCWin.SkinControl.SkinButton();
            this.btnScopeFFT = new CCWin.SkinControl.SkinButton();
            this.btnScopeCompareOff = new CCWin.SkinControl.SkinButton();
            this.btnSaveFile = new CCWin.SkinControl.SkinButton();
            this.btnScopeCompareOn = new CCWin.SkinControl.SkinButton();
            this.btnOpenFile = new CCWin.SkinControl.SkinButton();
            this.btnCloseFFT = new CCWin.SkinControl.SkinButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnTriggerCondSet = new CCWin.SkinControl.SkinButton();
            this.btnStartTrigger = new CCWin.SkinControl.SkinButton();
            this.btnStartContinuity = new CCWin.SkinControl.SkinButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblH32_09 = new System.Windows.Forms.Label();
            this.txtH32_11 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnRecoverY2 = new CCWin.SkinControl.SkinButton();
            this.cmbViewCh3 = new System.Windows.Forms.ComboBox();
            this.cmbZoomY2 = new System.Windows.Forms.ComboBox();
            this.btnDisplaySeries4 = new CCWin.SkinControl.SkinButton();
            this.btnUpY2 = new CCWin.SkinControl.SkinButton();
            this.btnDisplaySeries3 = new CCWin.SkinControl.SkinButton();
            this.btnDownY2 = new CCWin.SkinControl.SkinButton();
            this.cmbViewCh4 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRecoverY1 = new CCWin.SkinControl.SkinButton();
            this.cmbZoomY1 = new System.Windows.Forms.ComboBox();
            this.btnUpY = new CCWin.SkinControl.SkinButton();
            this.btnDownY = new CCWin.SkinControl.SkinButton();
            this.btnDisplaySeries2 = new CCWin.SkinControl.SkinButton();
            this.btnDisplaySeries1 = new CCWin.SkinControl.SkinButton();
            this.cmbViewCh1 = new System.Windows.Forms.ComboBox();
            this.cmbViewCh2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbCHMODE = new System.Windows.Forms.ComboBox();
            this.btnTorque = new CCWin.SkinControl.SkinButton();
            this.btnLocation = new CCWin.SkinControl.SkinButton();
            this.btnSpeed = new CCWin.SkinControl.SkinButton();
            this.lblModeInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDisXY = new System.Windows.Forms.Label();
            this.panel_TriggerWaiting = new System.Windows.Forms.Panel();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.lblScopeViewStatus = new System.Windows.Forms.Label();
            this.MyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_TriggerWaiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.groupBox10);
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox9);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 730);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1594, 115);
            this.panel2.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.Transparent;
            this.groupBox10.Controls.Add(this.btnDisDisCursor);
            this.groupBox10.Controls.Add(this.btnZoomOut);
            this.groupBox10.Controls.Add(this.btnZoomIn);
            this.groupBox10.Controls.Add(this.btnDisCoordinate);
            this.groupBox10.Controls.Add(this.btnScopeFFT);
            this.groupBox10.Controls.Add(this.btnScopeCompareOff);
            this.groupBox10.Controls.Add(this.btnSaveFile);
            this.groupBox10.Controls.Add(this.btnScopeCompareOn);
            this.groupBox10.Controls.Add(this.btnOpenFile);
            this.groupBox10.Controls.Add(this.btnCloseFFT);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(1302, 0);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Size = new System.Drawing.Size(292, 115);
            this.groupBox10.TabIndex = 48;
            this.groupBox10.TabStop = false;
            // 
            // btnDisDisCursor
            // 
            this.btnDisDisCursor.BackColor = System.Drawing.Color.Transparent;
            this.btnDisDisCursor.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisDisCursor.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisDisCursor.BorderColor = System.Drawing.Color.Gray;
            this.btnDisDisCursor.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisDisCursor.DownBack = null;
            this.btnDisDisCursor.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisDisCursor.ForeColor = System.Drawing.Color.White;
            this.btnDisDisCursor.Image = global::ServoDriveEN.Properties.Resources._602;
            this.btnDisDisCursor.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisDisCursor.Location = new System.Drawing.Point(145, 64);
            this.btnDisDisCursor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisDisCursor.MouseBack = null;
            this.btnDisDisCursor.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisDisCursor.Name = "btnDisDisCursor";
            this.btnDisDisCursor.NormlBack = null;
            this.btnDisDisCursor.Radius = 15;
            this.btnDisDisCursor.Size = new System.Drawing.Size(72, 43);
            this.btnDisDisCursor.TabIndex = 43;
            this.btnDisDisCursor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisDisCursor.UseVisualStyleBackColor = false;
            this.btnDisDisCursor.Click += new System.EventHandler(this.btnDisDisCursor_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomOut.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnZoomOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZoomOut.BorderColor = System.Drawing.Color.Gray;
            this.btnZoomOut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnZoomOut.DownBack = null;
            this.btnZoomOut.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomOut.ForeColor = System.Drawing.Color.White;
            this.btnZoomOut.Image = global::ServoDriveEN.Properties.Resources.zoomout;
            this.btnZoomOut.ImageSize = new System.Drawing.Size(32, 32);
            this.btnZoomOut.Location = new System.Drawing.Point(216, 64);
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnZoomOut.MouseBack = null;
            this.btnZoomOut.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.NormlBack = null;
            this.btnZoomOut.Radius = 15;
            this.btnZoomOut.RoundStyle = CCWin.SkinClass.RoundStyle.BottomRight;
            this.btnZoomOut.Size = new System.Drawing.Size(72, 43);
            this.btnZoomOut.TabIndex = 43;
            this.btnZoomOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomIn.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnZoomIn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZoomIn.BorderColor = System.Drawing.Color.Gray;
            this.btnZoomIn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnZoomIn.DownBack = null;
            this.btnZoomIn.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomIn.ForeColor = System.Drawing.Color.White;
            this.btnZoomIn.Image = global::ServoDriveEN.Properties.Resources.zoomin;
            this.btnZoomIn.ImageSize = new System.Drawing.Size(32, 32);
            this.btnZoomIn.Location = new System.Drawing.Point(216, 21);
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnZoomIn.MouseBack = null;
            this.btnZoomIn.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.NormlBack = null;
            this.btnZoomIn.Radius = 15;
            this.btnZoomIn.RoundStyle = CCWin.SkinClass.RoundStyle.TopRight;
            this.btnZoomIn.Size = new System.Drawing.Size(72, 43);
            this.btnZoomIn.TabIndex = 43;
            this.btnZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnDisCoordinate
            // 
            this.btnDisCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.btnDisCoordinate.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisCoordinate.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisCoordinate.BorderColor = System.Drawing.Color.Gray;
            this.btnDisCoordinate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisCoordinate.DownBack = null;
            this.btnDisCoordinate.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisCoordinate.ForeColor = System.Drawing.Color.White;
            this.btnDisCoordinate.Image = global::ServoDriveEN.Properties.Resources._618;
            this.btnDisCoordinate.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisCoordinate.Location = new System.Drawing.Point(145, 21);
            this.btnDisCoordinate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisCoordinate.MouseBack = null;
            this.btnDisCoordinate.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisCoordinate.Name = "btnDisCoordinate";
            this.btnDisCoordinate.NormlBack = null;
            this.btnDisCoordinate.Radius = 15;
            this.btnDisCoordinate.Size = new System.Drawing.Size(72, 43);
            this.btnDisCoordinate.TabIndex = 43;
            this.btnDisCoordinate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisCoordinate.UseVisualStyleBackColor = false;
            this.btnDisCoordinate.Click += new System.EventHandler(this.btnDisCoordinate_Click);
            // 
            // btnScopeFFT
            // 
            this.btnScopeFFT.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeFFT.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeFFT.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnScopeFFT.BorderColor = System.Drawing.Color.Black;
            this.btnScopeFFT.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeFFT.DownBack = null;
            this.btnScopeFFT.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScopeFFT.ForeColor = System.Drawing.Color.White;
            this.btnScopeFFT.Image = global::ServoDriveEN.Properties.Resources._3;
            this.btnScopeFFT.ImageSize = new System.Drawing.Size(32, 32);
            this.btnScopeFFT.Location = new System.Drawing.Point(145, 16);
            this.btnScopeFFT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScopeFFT.MouseBack = null;
            this.btnScopeFFT.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeFFT.Name = "btnScopeFFT";
            this.btnScopeFFT.NormlBack = null;
            this.btnScopeFFT.Radius = 15;
            this.btnScopeFFT.Size = new System.Drawing.Size(72, 56);
            this.btnScopeFFT.TabIndex = 43;
            this.btnScopeFFT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeFFT.UseVisualStyleBackColor = false;
            this.btnScopeFFT.Visible = false;
            this.btnScopeFFT.Click += new System.EventHandler(this.btnScopeFFT_Click);
            // 
            // btnScopeCompareOff
            // 
            this.btnScopeCompareOff.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeCompareOff.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeCompareOff.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnScopeCompareOff.BorderColor = System.Drawing.Color.Gray;
            this.btnScopeCompareOff.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeCompareOff.DownBack = null;
            this.btnScopeCompareOff.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScopeCompareOff.ForeColor = System.Drawing.Color.White;
            this.btnScopeCompareOff.Image = global::ServoDriveEN.Properties.Resources.CompareNoNew;
            this.btnScopeCompareOff.ImageSize = new System.Drawing.Size(24, 24);
            this.btnScopeCompareOff.Location = new System.Drawing.Point(74, 64);
            this.btnScopeCompareOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScopeCompareOff.MouseBack = null;
            this.btnScopeCompareOff.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeCompareOff.Name = "btnScopeCompareOff";
            this.btnScopeCompareOff.NormlBack = null;
            this.btnScopeCompareOff.Radius = 15;
            this.btnScopeCompareOff.Size = new System.Drawing.Size(72, 43);
            this.btnScopeCompareOff.TabIndex = 43;
            this.btnScopeCompareOff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeCompareOff.UseVisualStyleBackColor = false;
            this.btnScopeCompareOff.Click += new System.EventHandler(this.btnScopeCompareOff_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveFile.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSaveFile.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSaveFile.BorderColor = System.Drawing.Color.Gray;
            this.btnSaveFile.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSaveFile.DownBack = null;
            this.btnSaveFile.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFile.ForeColor = System.Drawing.Color.White;
            this.btnSaveFile.Image = global::ServoDriveEN.Properties.Resources.SaveFile;
            this.btnSaveFile.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSaveFile.Location = new System.Drawing.Point(3, 64);
            this.btnSaveFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveFile.MouseBack = null;
            this.btnSaveFile.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.NormlBack = null;
            this.btnSaveFile.Radius = 15;
            this.btnSaveFile.RoundStyle = CCWin.SkinClass.RoundStyle.BottomLeft;
            this.btnSaveFile.Size = new System.Drawing.Size(72, 43);
            this.btnSaveFile.TabIndex = 43;
            this.btnSaveFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveFile.UseVisualStyleBackColor = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnScopeCompareOn
            // 
            this.btnScopeCompareOn.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeCompareOn.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeCompareOn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnScopeCompareOn.BorderColor = System.Drawing.Color.Gray;
            this.btnScopeCompareOn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeCompareOn.DownBack = null;
            this.btnScopeCompareOn.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScopeCompareOn.ForeColor = System.Drawing.Color.White;
            this.btnScopeCompareOn.Image = global::ServoDriveEN.Properties.Resources.CompareNew;
            this.btnScopeCompareOn.ImageSize = new System.Drawing.Size(24, 24);
            this.btnScopeCompareOn.Location = new System.Drawing.Point(74, 21);
            this.btnScopeCompareOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScopeCompareOn.MouseBack = null;
            this.btnScopeCompareOn.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeCompareOn.Name = "btnScopeCompareOn";
            this.btnScopeCompareOn.NormlBack = null;
            this.btnScopeCompareOn.Radius = 15;
            this.btnScopeCompareOn.Size = new System.Drawing.Size(72, 43);
            this.btnScopeCompareOn.TabIndex = 42;
            this.btnScopeCompareOn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeCompareOn.UseVisualStyleBackColor = false;
            this.btnScopeCompareOn.Click += new System.EventHandler(this.btnScopeCompareOn_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFile.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOpenFile.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOpenFile.BorderColor = System.Drawing.Color.Gray;
            this.btnOpenFile.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOpenFile.DownBack = null;
            this.btnOpenFile.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenFile.Image = global::ServoDriveEN.Properties.Resources.openTxt;
            this.btnOpenFile.ImageSize = new System.Drawing.Size(32, 32);
            this.btnOpenFile.Location = new System.Drawing.Point(3, 21);
            this.btnOpenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenFile.MouseBack = null;
            this.btnOpenFile.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.NormlBack = null;
            this.btnOpenFile.Radius = 15;
            this.btnOpenFile.RoundStyle = CCWin.SkinClass.RoundStyle.TopLeft;
            this.btnOpenFile.Size = new System.Drawing.Size(72, 43);
            this.btnOpenFile.TabIndex = 43;
            this.btnOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnCloseFFT
            // 
            this.btnCloseFFT.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseFFT.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCloseFFT.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnCloseFFT.BorderColor = System.Drawing.Color.Black;
            this.btnCloseFFT.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCloseFFT.DownBack = null;
            this.btnCloseFFT.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseFFT.ForeColor = System.Drawing.Color.White;
            this.btnCloseFFT.Image = global::ServoDriveEN.Properties.Resources._5;
            this.btnCloseFFT.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCloseFFT.Location = new System.Drawing.Point(145, 59);
            this.btnCloseFFT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCloseFFT.MouseBack = null;
            this.btnCloseFFT.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnCloseFFT.Name = "btnCloseFFT";
            this.btnCloseFFT.NormlBack = null;
            this.btnCloseFFT.Radius = 15;
            this.btnCloseFFT.Size = new System.Drawing.Size(72, 45);
            this.btnCloseFFT.TabIndex = 43;
            this.btnCloseFFT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseFFT.UseVisualStyleBackColor = false;
            this.btnCloseFFT.Visible = false;
            this.btnCloseFFT.Click += new System.EventHandler(this.btnCloseFFT_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnTriggerCondSet);
            this.groupBox6.Controls.Add(this.btnStartTrigger);
            this.groupBox6.Controls.Add(this.btnStartContinuity);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.ForeColor = System.Drawing.Color.Gray;
            this.groupBox6.Location = new System.Drawing.Point(1065, 0);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(237, 115);
            this.groupBox6.TabIndex = 47;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Collection Set";
            // 
            // btnTriggerCondSet
            // 
            this.btnTriggerCondSet.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerCondSet.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTriggerCondSet.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTriggerCondSet.BorderColor = System.Drawing.Color.Gray;
            this.btnTriggerCondSet.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTriggerCondSet.DownBack = null;
            this.btnTriggerCondSet.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTriggerCondSet.ForeColor = System.Drawing.Color.Black;
            this.btnTriggerCondSet.ImageSize = new System.Drawing.Size(32, 32);
            this.btnTriggerCondSet.Location = new System.Drawing.Point(5, 21);
            this.btnTriggerCondSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTriggerCondSet.MouseBack = null;
            this.btnTriggerCondSet.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTriggerCondSet.Name = "btnTriggerCondSet";
            this.btnTriggerCondSet.NormlBack = null;
            this.btnTriggerCondSet.Radius = 15;
            this.btnTriggerCondSet.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTriggerCondSet.Size = new System.Drawing.Size(129, 40);
            this.btnTriggerCondSet.TabIndex = 41;
            this.btnTriggerCondSet.Text = "Trigger Condition";
            this.btnTriggerCondSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTriggerCondSet.UseVisualStyleBackColor = false;
            this.btnTriggerCondSet.Click += new System.EventHandler(this.btnTriggerCondSet_Click);
            // 
            // btnStartTrigger
            // 
            this.btnStartTrigger.BackColor = System.Drawing.Color.Transparent;
            this.btnStartTrigger.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartTrigger.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartTrigger.BorderColor = System.Drawing.Color.Gray;
            this.btnStartTrigger.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartTrigger.DownBack = null;
            this.btnStartTrigger.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartTrigger.ForeColor = System.Drawing.Color.Black;
            this.btnStartTrigger.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStartTrigger.Location = new System.Drawing.Point(5, 67);
            this.btnStartTrigger.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStartTrigger.MouseBack = null;
            this.btnStartTrigger.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartTrigger.Name = "btnStartTrigger";
            this.btnStartTrigger.NormlBack = null;
            this.btnStartTrigger.Radius = 15;
            this.btnStartTrigger.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartTrigger.Size = new System.Drawing.Size(129, 40);
            this.btnStartTrigger.TabIndex = 41;
            this.btnStartTrigger.Text = "Single Trigger";
            this.btnStartTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartTrigger.UseVisualStyleBackColor = false;
            this.btnStartTrigger.Click += new System.EventHandler(this.btnStartTrigger_Click);
            // 
            // btnStartContinuity
            // 
            this.btnStartContinuity.BackColor = System.Drawing.Color.Transparent;
            this.btnStartContinuity.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartContinuity.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartContinuity.BorderColor = System.Drawing.Color.Gray;
            this.btnStartContinuity.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartContinuity.DownBack = null;
            this.btnStartContinuity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartContinuity.ForeColor = System.Drawing.Color.Black;
            this.btnStartContinuity.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStartContinuity.Location = new System.Drawing.Point(138, 21);
            this.btnStartContinuity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStartContinuity.MouseBack = null;
            this.btnStartContinuity.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartContinuity.Name = "btnStartContinuity";
            this.btnStartContinuity.NormlBack = null;
            this.btnStartContinuity.Radius = 15;
            this.btnStartContinuity.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartContinuity.Size = new System.Drawing.Size(94, 86);
            this.btnStartContinuity.TabIndex = 41;
            this.btnStartContinuity.Text = "Continuous Collecting";
            this.btnStartContinuity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartContinuity.UseVisualStyleBackColor = false;
            this.btnStartContinuity.Click += new System.EventHandler(this.btnStartContinuity_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblH32_09);
            this.groupBox5.Controls.Add(this.txtH32_11);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.Gray;
            this.groupBox5.Location = new System.Drawing.Point(924, 0);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(141, 115);
            this.groupBox5.TabIndex = 46;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "sampling period";
            // 
            // lblH32_09
            // 
            this.lblH32_09.AutoSize = true;
            this.lblH32_09.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblH32_09.ForeColor = System.Drawing.Color.Black;
            this.lblH32_09.Location = new System.Drawing.Point(67, 55);
            this.lblH32_09.Name = "lblH32_09";
            this.lblH32_09.Size = new System.Drawing.Size(60, 18);
            this.lblH32_09.TabIndex = 1;
            this.lblH32_09.Text = "×125us";
            // 
            // txtH32_11
            // 
            this.txtH32_11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtH32_11.Location = new System.Drawing.Point(6, 51);
            this.txtH32_11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtH32_11.Name = "txtH32_11";
            this.txtH32_11.Size = new System.Drawing.Size(56, 26);
            this.txtH32_11.TabIndex = 0;
            this.txtH32_11.Text = "5";
            this.txtH32_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtH32_11_KeyPress);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnRecoverY2);
            this.groupBox9.Controls.Add(this.cmbViewCh3);
            this.groupBox9.Controls.Add(this.cmbZoomY2);
            this.groupBox9.Controls.Add(this.btnDisplaySeries4);
            this.groupBox9.Controls.Add(this.btnUpY2);
            this.groupBox9.Controls.Add(this.btnDisplaySeries3);
            this.groupBox9.Controls.Add(this.btnDownY2);
            this.groupBox9.Controls.Add(this.cmbViewCh4);
            this.groupBox9.Controls.Add(this.label3);
            this.groupBox9.Controls.Add(this.label4);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = System.Drawing.Color.White;
            this.groupBox9.Location = new System.Drawing.Point(581, 0);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Size = new System.Drawing.Size(343, 115);
            this.groupBox9.TabIndex = 44;
            this.groupBox9.TabStop = false;
            // 
            // btnRecoverY2
            // 
            this.btnRecoverY2.BackColor = System.Drawing.Color.Transparent;
            this.btnRecoverY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecoverY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRecoverY2.BorderColor = System.Drawing.Color.Gray;
            this.btnRecoverY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRecoverY2.DownBack = null;
            this.btnRecoverY2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecoverY2.ForeColor = System.Drawing.Color.White;
            this.btnRecoverY2.Image = ((System.Drawing.Image)(resources.GetObject("btnRecoverY2.Image")));
            this.btnRecoverY2.Location = new System.Drawing.Point(315, 60);
            this.btnRecoverY2.MouseBack = null;
            this.btnRecoverY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRecoverY2.Name = "btnRecoverY2";
            this.btnRecoverY2.NormlBack = null;
            this.btnRecoverY2.Radius = 10;
            this.btnRecoverY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRecoverY2.Size = new System.Drawing.Size(27, 30);
            this.btnRecoverY2.TabIndex = 48;
            this.btnRecoverY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecoverY2.UseVisualStyleBackColor = false;
            this.btnRecoverY2.Click += new System.EventHandler(this.btnRecoverY2_Click);
            // 
            // cmbViewCh3
            // 
            this.cmbViewCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbViewCh3.FormattingEnabled = true;
            this.cmbViewCh3.Items.AddRange(new object[] {
            "None"});
            this.cmbViewCh3.Location = new System.Drawing.Point(74, 21);
            this.cmbViewCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbViewCh3.Name = "cmbViewCh3";
            this.cmbViewCh3.Size = new System.Drawing.Size(139, 24);
            this.cmbViewCh3.TabIndex = 6;
            this.cmbViewCh3.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh3_SelectedIndexChanged);
            // 
            // cmbZoomY2
            // 
            this.cmbZoomY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomY2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbZoomY2.FormattingEnabled = true;
            this.cmbZoomY2.Items.AddRange(new object[] {
            "0.01",
            "0.02",
            "0.05",
            "0.1",
            "0.2",
            "0.5",
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cmbZoomY2.Location = new System.Drawing.Point(263, 21);
            this.cmbZoomY2.Name = "cmbZoomY2";
            this.cmbZoomY2.Size = new System.Drawing.Size(75, 24);
            this.cmbZoomY2.TabIndex = 47;
            this.cmbZoomY2.SelectedIndexChanged += new System.EventHandler(this.cmbZoomY2_SelectedIndexChanged);
            // 
            // btnDisplaySeries4
            // 
            this.btnDisplaySeries4.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries4.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries4.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries4.DownBack = null;
            this.btnDisplaySeries4.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplaySeries4.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries4.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries4.Location = new System.Drawing.Point(213, 61);
            this.btnDisplaySeries4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisplaySeries4.MouseBack = null;
            this.btnDisplaySeries4.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries4.Name = "btnDisplaySeries4";
            this.btnDisplaySeries4.NormlBack = null;
            this.btnDisplaySeries4.Radius = 10;
            this.btnDisplaySeries4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries4.Size = new System.Drawing.Size(48, 28);
            this.btnDisplaySeries4.TabIndex = 42;
            this.btnDisplaySeries4.Text = "Hide";
            this.btnDisplaySeries4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries4.UseVisualStyleBackColor = false;
            this.btnDisplaySeries4.Click += new System.EventHandler(this.btnDisplaySeries4_Click);
            // 
            // btnUpY2
            // 
            this.btnUpY2.BackColor = System.Drawing.Color.Transparent;
            this.btnUpY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpY2.BorderColor = System.Drawing.Color.Gray;
            this.btnUpY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpY2.DownBack = null;
            this.btnUpY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpY2.ForeColor = System.Drawing.Color.White;
            this.btnUpY2.Image = ((System.Drawing.Image)(resources.GetObject("btnUpY2.Image")));
            this.btnUpY2.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUpY2.Location = new System.Drawing.Point(261, 60);
            this.btnUpY2.MouseBack = null;
            this.btnUpY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnUpY2.Name = "btnUpY2";
            this.btnUpY2.NormlBack = null;
            this.btnUpY2.Radius = 10;
            this.btnUpY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnUpY2.Size = new System.Drawing.Size(27, 30);
            this.btnUpY2.TabIndex = 45;
            this.btnUpY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpY2.UseVisualStyleBackColor = false;
            this.btnUpY2.Click += new System.EventHandler(this.btnUpY2_Click);
            // 
            // btnDisplaySeries3
            // 
            this.btnDisplaySeries3.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries3.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries3.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries3.DownBack = null;
            this.btnDisplaySeries3.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplaySeries3.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries3.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries3.Location = new System.Drawing.Point(213, 19);
            this.btnDisplaySeries3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisplaySeries3.MouseBack = null;
            this.btnDisplaySeries3.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries3.Name = "btnDisplaySeries3";
            this.btnDisplaySeries3.NormlBack = null;
            this.btnDisplaySeries3.Radius = 10;
            this.btnDisplaySeries3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries3.Size = new System.Drawing.Size(48, 28);
            this.btnDisplaySeries3.TabIndex = 42;
            this.btnDisplaySeries3.Text = "Hide";
            this.btnDisplaySeries3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries3.UseVisualStyleBackColor = false;
            this.btnDisplaySeries3.Click += new System.EventHandler(this.btnDisplaySeries3_Click);
            // 
            // btnDownY2
            // 
            this.btnDownY2.BackColor = System.Drawing.Color.Transparent;
            this.btnDownY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDownY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDownY2.BorderColor = System.Drawing.Color.Gray;
            this.btnDownY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDownY2.DownBack = null;
            this.btnDownY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownY2.ForeColor = System.Drawing.Color.White;
            this.btnDownY2.Image = ((System.Drawing.Image)(resources.GetObject("btnDownY2.Image")));
            this.btnDownY2.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDownY2.Location = new System.Drawing.Point(288, 60);
            this.btnDownY2.MouseBack = null;
            this.btnDownY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDownY2.Name = "btnDownY2";
            this.btnDownY2.NormlBack = null;
            this.btnDownY2.Radius = 10;
            this.btnDownY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDownY2.Size = new System.Drawing.Size(27, 30);
            this.btnDownY2.TabIndex = 46;
            this.btnDownY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownY2.UseVisualStyleBackColor = false;
            this.btnDownY2.Click += new System.EventHandler(this.btnDownY2_Click);
            // 
            // cmbViewCh4
            // 
            this.cmbViewCh4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh4.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbViewCh4.FormattingEnabled = true;
            this.cmbViewCh4.Items.AddRange(new object[] {
            "None"});
            this.cmbViewCh4.Location = new System.Drawing.Point(74, 63);
            this.cmbViewCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbViewCh4.Name = "cmbViewCh4";
            this.cmbViewCh4.Size = new System.Drawing.Size(139, 24);
            this.cmbViewCh4.TabIndex = 5;
            this.cmbViewCh4.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh4_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gold;
            this.label3.Location = new System.Drawing.Point(2, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Channel 3:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(2, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "Channel 4:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnRecoverY1);
            this.groupBox4.Controls.Add(this.cmbZoomY1);
            this.groupBox4.Controls.Add(this.btnUpY);
            this.groupBox4.Controls.Add(this.btnDownY);
            this.groupBox4.Controls.Add(this.btnDisplaySeries2);
            this.groupBox4.Controls.Add(this.btnDisplaySeries1);
            this.groupBox4.Controls.Add(this.cmbViewCh1);
            this.groupBox4.Controls.Add(this.cmbViewCh2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(238, 0);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(343, 115);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            // 
            // btnRecoverY1
            // 
            this.btnRecoverY1.BackColor = System.Drawing.Color.Transparent;
            this.btnRecoverY1.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecoverY1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRecoverY1.BorderColor = System.Drawing.Color.Gray;
            this.btnRecoverY1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRecoverY1.DownBack = null;
            this.btnRecoverY1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecoverY1.ForeColor = System.Drawing.Color.White;
            this.btnRecoverY1.Image = ((System.Drawing.Image)(resources.GetObject("btnRecoverY1.Image")));
            this.btnRecoverY1.Location = new System.Drawing.Point(315, 60);
            this.btnRecoverY1.MouseBack = null;
            this.btnRecoverY1.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRecoverY1.Name = "btnRecoverY1";
            this.btnRecoverY1.NormlBack = null;
            this.btnRecoverY1.Radius = 10;
            this.btnRecoverY1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRecoverY1.Size = new System.Drawing.Size(27, 30);
            this.btnRecoverY1.TabIndex = 48;
            this.btnRecoverY1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecoverY1.UseVisualStyleBackColor = false;
            this.btnRecoverY1.Click += new System.EventHandler(this.btnRecoverY1_Click);
            // 
            // cmbZoomY1
            // 
            this.cmbZoomY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomY1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbZoomY1.FormattingEnabled = true;
            this.cmbZoomY1.Items.AddRange(new object[] {
            "0.01",
            "0.02",
            "0.05",
            "0.1",
            "0.2",
            "0.5",
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cmbZoomY1.Location = new System.Drawing.Point(263, 21);
            this.cmbZoomY1.Name = "cmbZoomY1";
            this.cmbZoomY1.Size = new System.Drawing.Size(75, 24);
            this.cmbZoomY1.TabIndex = 47;
            this.cmbZoomY1.SelectedIndexChanged += new System.EventHandler(this.cmbZoomY1_SelectedIndexChanged);
            // 
            // btnUpY
            // 
            this.btnUpY.BackColor = System.Drawing.Color.Transparent;
            this.btnUpY.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpY.BorderColor = System.Drawing.Color.Gray;
            this.btnUpY.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpY.DownBack = null;
            this.btnUpY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpY.ForeColor = System.Drawing.Color.White;
            this.btnUpY.Image = ((System.Drawing.Image)(resources.GetObject("btnUpY.Image")));
            this.btnUpY.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUpY.Location = new System.Drawing.Point(261, 60);
            this.btnUpY.MouseBack = null;
            this.btnUpY.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnUpY.Name = "btnUpY";
            this.btnUpY.NormlBack = null;
            this.btnUpY.Radius = 10;
            this.btnUpY.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnUpY.Size = new System.Drawing.Size(27, 30);
            this.btnUpY.TabIndex = 45;
            this.btnUpY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpY.UseVisualStyleBackColor = false;
            this.btnUpY.Click += new System.EventHandler(this.btnUpY_Click);
            // 
            // btnDownY
            // 
            this.btnDownY.BackColor = System.Drawing.Color.Transparent;
            this.btnDownY.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDownY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDownY.BorderColor = System.Drawing.Color.Gray;
            this.btnDownY.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDownY.DownBack = null;
            this.btnDownY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownY.ForeColor = System.Drawing.Color.White;
            this.btnDownY.Image = ((System.Drawing.Image)(resources.GetObject("btnDownY.Image")));
            this.btnDownY.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDownY.Location = new System.Drawing.Point(288, 60);
            this.btnDownY.MouseBack = null;
            this.btnDownY.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDownY.Name = "btnDownY";
            this.btnDownY.NormlBack = null;
            this.btnDownY.Radius = 10;
            this.btnDownY.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDownY.Size = new System.Drawing.Size(27, 30);
            this.btnDownY.TabIndex = 46;
            this.btnDownY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownY.UseVisualStyleBackColor = false;
            this.btnDownY.Click += new System.EventHandler(this.btnDownY_Click);
            // 
            // btnDisplaySeries2
            // 
            this.btnDisplaySeries2.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries2.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries2.DownBack = null;
            this.btnDisplaySeries2.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplaySeries2.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries2.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries2.Location = new System.Drawing.Point(213, 61);
            this.btnDisplaySeries2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisplaySeries2.MouseBack = null;
            this.btnDisplaySeries2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries2.Name = "btnDisplaySeries2";
            this.btnDisplaySeries2.NormlBack = null;
            this.btnDisplaySeries2.Radius = 10;
            this.btnDisplaySeries2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries2.Size = new System.Drawing.Size(48, 28);
            this.btnDisplaySeries2.TabIndex = 42;
            this.btnDisplaySeries2.Text = "Hide";
            this.btnDisplaySeries2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries2.UseVisualStyleBackColor = false;
            this.btnDisplaySeries2.Click += new System.EventHandler(this.btnDisplaySeries2_Click);
            // 
            // btnDisplaySeries1
            // 
            this.btnDisplaySeries1.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries1.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries1.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries1.DownBack = null;
            this.btnDisplaySeries1.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplaySeries1.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries1.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries1.Location = new System.Drawing.Point(213, 19);
            this.btnDisplaySeries1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisplaySeries1.MouseBack = null;
            this.btnDisplaySeries1.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries1.Name = "btnDisplaySeries1";
            this.btnDisplaySeries1.NormlBack = null;
            this.btnDisplaySeries1.Radius = 10;
            this.btnDisplaySeries1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries1.Size = new System.Drawing.Size(48, 28);
            this.btnDisplaySeries1.TabIndex = 42;
            this.btnDisplaySeries1.Text = "Hide";
            this.btnDisplaySeries1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries1.UseVisualStyleBackColor = false;
            this.btnDisplaySeries1.Click += new System.EventHandler(this.btnDisplaySeries1_Click);
            // 
            // cmbViewCh1
            // 
            this.cmbViewCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbViewCh1.FormattingEnabled = true;
            this.cmbViewCh1.Items.AddRange(new object[] {
            "None"});
            this.cmbViewCh1.Location = new System.Drawing.Point(74, 21);
            this.cmbViewCh1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbViewCh1.Name = "cmbViewCh1";
            this.cmbViewCh1.Size = new System.Drawing.Size(139, 24);
            this.cmbViewCh1.TabIndex = 8;
            this.cmbViewCh1.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh1_SelectedIndexChanged);
            // 
            // cmbViewCh2
            // 
            this.cmbViewCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbViewCh2.FormattingEnabled = true;
            this.cmbViewCh2.Items.AddRange(new object[] {
            "None"});
            this.cmbViewCh2.Location = new System.Drawing.Point(74, 63);
            this.cmbViewCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbViewCh2.Name = "cmbViewCh2";
            this.cmbViewCh2.Size = new System.Drawing.Size(139, 24);
            this.cmbViewCh2.TabIndex = 7;
            this.cmbViewCh2.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh2_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(1, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "Channel 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LimeGreen;
            this.label2.Location = new System.Drawing.Point(2, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "Channel 2:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbCHMODE);
            this.groupBox3.Controls.Add(this.btnTorque);
            this.groupBox3.Controls.Add(this.btnLocation);
            this.groupBox3.Controls.Add(this.btnSpeed);
            this.groupBox3.Controls.Add(this.lblModeInfo);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(238, 115);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            // 
            // cmbCHMODE
            // 
            this.cmbCHMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCHMODE.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCHMODE.FormattingEnabled = true;
            this.cmbCHMODE.Items.AddRange(new object[] {
            "CH1:16 CH2:16 CH3:16 CH4:16",
            "CH1:32 ------ CH3:16 CH4:16",
            "CH1:32 ------ CH3:32 ------"});
            this.cmbCHMODE.Location = new System.Drawing.Point(8, 21);
            this.cmbCHMODE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbCHMODE.Name = "cmbCHMODE";
            this.cmbCHMODE.Size = new System.Drawing.Size(223, 24);
            this.cmbCHMODE.TabIndex = 8;
            this.cmbCHMODE.SelectedIndexChanged += new System.EventHandler(this.cmbCHMODE_SelectedIndexChanged);
            // 
            // btnTorque
            // 
            this.btnTorque.BackColor = System.Drawing.Color.Transparent;
            this.btnTorque.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTorque.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTorque.BorderColor = System.Drawing.Color.Gray;
            this.btnTorque.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTorque.DownBack = null;
            this.btnTorque.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTorque.ForeColor = System.Drawing.Color.Black;
            this.btnTorque.ImageSize = new System.Drawing.Size(32, 32);
            this.btnTorque.Location = new System.Drawing.Point(156, 55);
            this.btnTorque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTorque.MouseBack = null;
            this.btnTorque.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTorque.Name = "btnTorque";
            this.btnTorque.NormlBack = null;
            this.btnTorque.Radius = 15;
            this.btnTorque.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTorque.Size = new System.Drawing.Size(74, 40);
            this.btnTorque.TabIndex = 41;
            this.btnTorque.Text = "Torque";
            this.btnTorque.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTorque.UseVisualStyleBackColor = false;
            this.btnTorque.Click += new System.EventHandler(this.btnTorque_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.BackColor = System.Drawing.Color.Transparent;
            this.btnLocation.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLocation.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLocation.BorderColor = System.Drawing.Color.Gray;
            this.btnLocation.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocation.DownBack = null;
            this.btnLocation.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocation.ForeColor = System.Drawing.Color.Black;
            this.btnLocation.ImageSize = new System.Drawing.Size(32, 32);
            this.btnLocation.Location = new System.Drawing.Point(8, 55);
            this.btnLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLocation.MouseBack = null;
            this.btnLocation.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.NormlBack = null;
            this.btnLocation.Radius = 10;
            this.btnLocation.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnLocation.Size = new System.Drawing.Size(74, 40);
            this.btnLocation.TabIndex = 41;
            this.btnLocation.Text = "Position";
            this.btnLocation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLocation.UseVisualStyleBackColor = false;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // btnSpeed
            // 
            this.btnSpeed.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeed.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSpeed.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSpeed.BorderColor = System.Drawing.Color.Gray;
            this.btnSpeed.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSpeed.DownBack = null;
            this.btnSpeed.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeed.ForeColor = System.Drawing.Color.Black;
            this.btnSpeed.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSpeed.Location = new System.Drawing.Point(82, 55);
            this.btnSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSpeed.MouseBack = null;
            this.btnSpeed.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.NormlBack = null;
            this.btnSpeed.Radius = 15;
            this.btnSpeed.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSpeed.Size = new System.Drawing.Size(74, 40);
            this.btnSpeed.TabIndex = 41;
            this.btnSpeed.Text = "Speed";
            this.btnSpeed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSpeed.UseVisualStyleBackColor = false;
            this.btnSpeed.Click += new System.EventHandler(this.btnSpeed_Click);
            // 
            // lblModeInfo
            // 
            this.lblModeInfo.AutoSize = true;
            this.lblModeInfo.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblModeInfo.Location = new System.Drawing.Point(17, 66);
            this.lblModeInfo.Name = "lblModeInfo";
            this.lblModeInfo.Size = new System.Drawing.Size(194, 17);
            this.lblModeInfo.TabIndex = 1;
            this.lblModeInfo.Text = "[Please select the channel data mode]";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDisXY);
            this.panel1.Controls.Add(this.panel_TriggerWaiting);
            this.panel1.Controls.Add(this.MyChart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1594, 730);
            this.panel1.TabIndex = 4;
            // 
            // lblDisXY
            // 
            this.lblDisXY.AutoSize = true;
            this.lblDisXY.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisXY.Location = new System.Drawing.Point(235, 696);
            this.lblDisXY.Name = "lblDisXY";
            this.lblDisXY.Size = new System.Drawing.Size(44, 16);
            this.lblDisXY.TabIndex = 14;
            this.lblDisXY.Text = "lblDisXY";
            // 
            // panel_TriggerWaiting
            // 
            this.panel_TriggerWaiting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(60)))), ((int)(((byte)(107)))));
            this.panel_TriggerWaiting.Controls.Add(this.skinProgress);
            this.panel_TriggerWaiting.Controls.Add(this.lblScopeViewStatus);
            this.panel_TriggerWaiting.Location = new System.Drawing.Point(548, 485);
            this.panel_TriggerWaiting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TriggerWaiting.Name = "panel_TriggerWaiting";
            this.panel_TriggerWaiting.Size = new System.Drawing.Size(326, 92);
            this.panel_TriggerWaiting.TabIndex = 13;
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.skinProgress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinProgress.ForeColor = System.Drawing.Color.White;
            this.skinProgress.Location = new System.Drawing.Point(229, 0);
            this.skinProgress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 100F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size(97, 97);
            this.skinProgress.TabIndex = 29;
            this.skinProgress.Text = "skinProgressIndicator1";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // lblScopeViewStatus
            // 
            this.lblScopeViewStatus.AutoSize = true;
            this.lblScopeViewStatus.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScopeViewStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblScopeViewStatus.Location = new System.Drawing.Point(13, 39);
            this.lblScopeViewStatus.Name = "lblScopeViewStatus";
            this.lblScopeViewStatus.Size = new System.Drawing.Size(218, 20);
            this.lblScopeViewStatus.TabIndex = 0;
            this.lblScopeViewStatus.Text = "Waiting for triggering collection...";
            // 
            // MyChart
            // 
            this.MyChart.BackColor = System.Drawing.Color.Black;
            this.MyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyChart.Location = new System.Drawing.Point(0, 0);
            this.MyChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MyChart.Name = "MyChart";
            series1.Name = "Series1";
            this.MyChart.Series.Add(series1);
            this.MyChart.Size = new System.Drawing.Size(1594, 730);
            this.MyChart.TabIndex = 12;
            this.MyChart.Text = "chart1";
            this.MyChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseClick);
            this.MyChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseDown);
            this.MyChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseMove);
            this.MyChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseUp);
            // 
            // frmOscilloscope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1594, 845);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmOscilloscope";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Virtual Oscilloscope";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOscilloscope_FormClosing);
            this.Load += new System.EventHandler(this.frmOscilloscope_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_TriggerWaiting.ResumeLayout(false);
            this.panel_TriggerWaiting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).EndInit();
            this.ResumeLayout(false);

        }
#if REPEATED_FIELDS // declared in the other pieces of frmOscilloscope

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox10;
        private CCWin.SkinControl.SkinButton btnDisDisCursor;
        private CCWin.SkinControl.SkinButton btnZoomOut;
        private CCWin.SkinControl.SkinButton btnZoomIn;
        private CCWin.SkinControl.SkinButton btnDisCoordinate;
        private CCWin.SkinControl.SkinButton btnScopeFFT;
        private CCWin.SkinControl.SkinButton btnScopeCompareOff;
        private CCWin.SkinControl.SkinButton btnSaveFile;
        private CCWin.SkinControl.SkinButton btnScopeCompareOn;
        private CCWin.SkinControl.SkinButton btnOpenFile;
        private CCWin.SkinControl.SkinButton btnCloseFFT;
        private System.Windows.Forms.GroupBox groupBox6;
        private CCWin.SkinControl.SkinButton btnTriggerCondSet;
        private CCWin.SkinControl.SkinButton btnStartTrigger;
        private CCWin.SkinControl.SkinButton btnStartContinuity;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblH32_09;
        private System.Windows.Forms.TextBox txtH32_11;
        private System.Windows.Forms.GroupBox groupBox9;
        private CCWin.SkinControl.SkinButton btnRecoverY2;
        private System.Windows.Forms.ComboBox cmbViewCh3;
        private System.Windows.Forms.ComboBox cmbZoomY2;
        private CCWin.SkinControl.SkinButton btnDisplaySeries4;
        private CCWin.SkinControl.SkinButton btnUpY2;
        private CCWin.SkinControl.SkinButton btnDisplaySeries3;
        private CCWin.SkinControl.SkinButton btnDownY2;
        private System.Windows.Forms.ComboBox cmbViewCh4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton btnRecoverY1;
        private System.Windows.Forms.ComboBox cmbZoomY1;
        private CCWin.SkinControl.SkinButton btnUpY;
        private CCWin.SkinControl.SkinButton btnDownY;
        private CCWin.SkinControl.SkinButton btnDisplaySeries2;
        private CCWin.SkinControl.SkinButton btnDisplaySeries1;
        private System.Windows.Forms.ComboBox cmbViewCh1;
        private System.Windows.Forms.ComboBox cmbViewCh2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbCHMODE;
        private CCWin.SkinControl.SkinButton btnTorque;
        private CCWin.SkinControl.SkinButton btnLocation;
        private CCWin.SkinControl.SkinButton btnSpeed;
        private System.Windows.Forms.Label lblModeInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDisXY;
        private System.Windows.Forms.Panel panel_TriggerWaiting;
        private CCWin.SkinControl.SkinProgressIndicator skinProgress;
        private System.Windows.Forms.Label lblScopeViewStatus;
        private System.Windows.Forms.DataVisualization.Charting.Chart MyChart;
        private System.Windows.Forms.ToolTip toolTip1;

#endif
        #endregion
    }
}
