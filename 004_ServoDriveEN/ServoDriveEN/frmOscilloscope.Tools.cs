/*
 * Loads, saves and compares oscilloscope waveforms as Excel sheets, and toggles the FFT view, the
 * coordinate readout and the A/B cursors on the chart. Import, export and compare all use one
 * sheet layout. Row 0 holds the received-data type and the channel mode, row 1 the four channel
 * numbers, and row 2 the sampling cycle as a count and a microsecond unit. Row 3 holds the point
 * counts, and each row from 4 on holds one sample with channels in columns 1–4. The handlers share
 * the four dataQueue lists, the four dataCompareQueue lists, CHMODE, typeRecvData and the cursor
 * fields. Export and the two import paths must therefore stay in step column by column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using ModbusCom;
using Common;
using CCWin;
using CCWin.SkinClass;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        #region  Excel I/O 数据处理

        /// <summary>
        /// 导入波形数据excel文件
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            //选择文件夹
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Please select the excel file to import";
            fileDialog.Multiselect = false;  //选择多个文件
            // Import, export and compare all open in strScopeDataPath, so saved files are found
            // again by default.
            fileDialog.InitialDirectory = strScopeDataPath;
            fileDialog.Filter = "Excel|*.xlsx;*.xls";
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = System.IO.File.OpenRead(fileDialog.FileName))
                {
                    IWorkbook workbook = null;
                    // The reader is chosen by the last letter of the name: "wave.xlsx" ends in "x"
                    // and opens with XSSFWorkbook, while "wave.xls" falls to HSSFWorkbook.
                    if (fileDialog.FileName.EndsWith("x")) //2007版本
                        workbook = new XSSFWorkbook(fs);
                    else //2003版本
                        workbook = new HSSFWorkbook(fs);
                    //获取第一个Sheet
                    ISheet sheet = workbook.GetSheetAt(0);
                   //获取第一行   
                   IRow row1 = sheet.GetRow(0); //第一行  
                   // Column 0 of each header row is only the label written by export; values start
                   // at column 1. typeRecvData is overwritten straight from the file, so a later
                   // comparison is checked against this imported type.
                   typeRecvData = Convert.ToInt32(row1.GetCell(1).ToString());
                   int TempType = Convert.ToInt32(row1.GetCell(2).ToString());
                   // Only modes 0 to 2 are pushed into cmbCHMODE; any other value leaves the combo
                   // as it was, but TempType is still passed to ShowDataScopeview.
                   if (TempType >= 0 && TempType <= 2)
                   {
                       cmbCHMODE.SelectedIndex = TempType;
                   }

                   IRow row2 = sheet.GetRow(1); //第二行 
                   // The combos are selected by value, so the numbers in row 1 must match the
                   // value members the channel combos were bound with, or the selection does not
                   // change.
                   cmbViewCh1.SelectedValue = Convert.ToInt32(row2.GetCell(1).ToString());
                   cmbViewCh2.SelectedValue = Convert.ToInt32(row2.GetCell(2).ToString());
                   cmbViewCh3.SelectedValue = Convert.ToInt32(row2.GetCell(3).ToString());
                   cmbViewCh4.SelectedValue = Convert.ToInt32(row2.GetCell(4).ToString());
                   
                   IRow row3 = sheet.GetRow(2); //第三行 
                   // The sample period in milliseconds is count × microsecond unit × 0.001. For
                   // example, 10 × 62.5 us gives xCogTime = 0.625 ms.
                   uH3211 = Convert.ToUInt16(row3.GetCell(1).ToString());
                   txtH32_11.Text = uH3211.ToString();
                   dUsH3209 = Convert.ToDouble(row3.GetCell(2).ToString());
                   lblH32_09.Text = string.Format("×{0}us", dUsH3209);
                   xCogTime = uH3211 * dUsH3209 * 0.001;

                   IRow row4 = sheet.GetRow(3); //第四行
                   // count_point decides how many data rows are read, from row 4 to row 3 +
                   // count_point. countContData is only stored here and written back on export.
                   int count_point = Convert.ToInt32(row4.GetCell(1).ToString());//第一个值为采集的有效点数
                   countContData = Convert.ToInt64(row4.GetCell(2).ToString());//第二个值连续有效的点数   
                   // GetChannelInfo runs after the channel combos and cycle values have been
                   // loaded from the file and before any samples are read.
                   GetChannelInfo();
                   //重置 Y 轴刻度大小
                   cmbZoomY1.SelectedIndex = 6;
                   cmbZoomY2.SelectedIndex = 6; 
                   MinimumY1 = 0;
                   MaximumY1 = 10; 
                   MinimumY2 = 0;
                   MaximumY2 = 10;

                   // The queues are emptied first so the file replaces the current waveform
                   // instead of adding to it. If parsing fails partway, the queues keep only the
                   // rows read so far.
                   dataQueue1.Clear();
                   dataQueue2.Clear();
                   dataQueue3.Clear();
                   dataQueue4.Clear();
                   // Empty cell text becomes 0, so all four queues end with exactly count_point
                   // entries. Non-numeric text or a value outside 0..65535 makes Convert.ToUInt16
                   // throw, which ends the import in the catch below.
                   for (int i = 0; i < count_point; i++)
                   {
                       IRow row = sheet.GetRow(4 + i); 
                       //A通道数据参数
                       if (row.GetCell(1).ToString().Length > 0)
                       { 
                           dataQueue1.Add(Convert.ToUInt16(row.GetCell(1).ToString()));  
                       }
                       else
                       { 
                           dataQueue1.Add((ushort)0);
                       }
                       if (row.GetCell(2).ToString().Length > 0)
                       {  
                           dataQueue2.Add(Convert.ToUInt16(row.GetCell(2).ToString()));  
                       }
                       else
                       {  
                           dataQueue2.Add((ushort)0);
                       }
                       if (row.GetCell(3).ToString().Length > 0)
                       {  
                           dataQueue3.Add(Convert.ToUInt16(row.GetCell(3).ToString())); 
                       }
                       else
                       {  
                           dataQueue3.Add((ushort)0);
                       }
                       if (row.GetCell(4).ToString().Length > 0)
                       {  
                           dataQueue4.Add(Convert.ToUInt16(row.GetCell(4).ToString()));  
                       }
                       else
                       { 
                           dataQueue4.Add((ushort)0);
                       }
                   }
                   //绘制示波器窗口波形
                   ShowDataScopeview(TempType, dataQueue1.ToArray(), dataQueue2.ToArray(), dataQueue3.ToArray(), dataQueue4.ToArray());
                }
            }
            catch (Exception ex)
            {
                // A missing row or cell, a bad number or an unreadable file all end here. The user
                // gets a message and the full exception goes to the log.
                MessageBoxHelper.ShowTopMost("Importing waveform data excel file exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyLog.WriteToLogList("Importing waveform data excel file exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 导出波形数据excel文件
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            // The outer catch ignores errors from building or showing the dialog; errors while
            // writing are reported by the inner catch.
            try
            {
                SaveFileDialog saveModelDialog = new SaveFileDialog()
                {
                    InitialDirectory = strScopeDataPath, 
                    Title = "Save Excel File",
                    Filter = "Excel|*.xlsx;*.xls"
                };
                // The default name is the device name plus a timestamp, with underscores in the
                // time part, because a colon is not valid in a Windows file name.
                saveModelDialog.FileName = GlobalVar.DeviceName + "_ScopeData_" + System.DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss");
                if (saveModelDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string filePath = saveModelDialog.FileName;
                        IWorkbook workbook = null;
                        // The same last-letter rule as import decides between the .xlsx and .xls
                        // writers.
                        if (filePath.EndsWith("x")) //2007版本
                            workbook = new XSSFWorkbook();
                        else //2003版本
                            workbook = new HSSFWorkbook();
                        ICellStyle cstyle = workbook.CreateCellStyle();
                        cstyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;  //单元格居中（左右）
                        System.IO.FileStream testFile = null;
                        IRow row;
                        ISheet realdataTableSheet = workbook.CreateSheet("ScopeData");
                        //设置第一行：类型
                        row = realdataTableSheet.CreateRow(0);
                        row.CreateCell(0).SetCellValue("Type");
                        row.CreateCell(1).SetCellValue(typeRecvData.ToString());
                        // CHMODE goes to column 2 of row 0. Import puts it back into cmbCHMODE,
                        // and comparison requires it to equal the current CHMODE.
                        row.CreateCell(2).SetCellValue(CHMODE.ToString());
                        //设置第2行：通道
                        row = realdataTableSheet.CreateRow(1);
                        row.CreateCell(0).SetCellValue("Channel");
                        row.CreateCell(1).SetCellValue(cmbViewCh1.SelectedValue.ToString());
                        row.CreateCell(2).SetCellValue(cmbViewCh2.SelectedValue.ToString());
                        row.CreateCell(3).SetCellValue(cmbViewCh3.SelectedValue.ToString());
                        row.CreateCell(4).SetCellValue(cmbViewCh4.SelectedValue.ToString());

                        row = realdataTableSheet.CreateRow(2);
                        row.CreateCell(0).SetCellValue("Cycle");
                        row.CreateCell(1).SetCellValue(uH3211.ToString()); 
                        row.CreateCell(2).SetCellValue(dUsH3209.ToString()); 
                        //设置第4行：点数 

                        row = realdataTableSheet.CreateRow(3);
                        row.CreateCell(0).SetCellValue("Points");
                        // The row count comes from dataQueue1 alone. Shorter queues are padded
                        // with "0" and longer ones are cut off. For example, with 5 points in
                        // queue 1 and 3 in queue 2, rows 4–8 are written and column 2 reads "0" in
                        // the last two.
                        int count_point = dataQueue1.Count;
                        row.CreateCell(1).SetCellValue(count_point.ToString());  
                        row.CreateCell(2).SetCellValue(countContData.ToString());  
                        
                        for (int i = 0; i < count_point; i++)
                        {
                            row = realdataTableSheet.CreateRow(4 + i);
                            // Column 0 holds a 1-based sample number for the reader; neither
                            // import path reads it back.
                            row.CreateCell(0).SetCellValue((i+1).ToString());
                            // This test always passes, because the loop bound is dataQueue1.Count.
                            if (dataQueue1.Count > i)
                            {
                                row.CreateCell(1).SetCellValue(dataQueue1[i].ToString());
                            }
                            if (dataQueue2.Count > i)
                            {
                                row.CreateCell(2).SetCellValue(dataQueue2[i].ToString());
                            }
                            else
                            {
                                row.CreateCell(2).SetCellValue("0");
                            }
                            if (dataQueue3.Count > i)
                            {
                                row.CreateCell(3).SetCellValue(dataQueue3[i].ToString());
                            }
                            else
                            {
                                row.CreateCell(3).SetCellValue("0");
                            }
                            if (dataQueue4.Count > i)
                            {
                                row.CreateCell(4).SetCellValue(dataQueue4[i].ToString());
                            }
                            else
                            {
                                row.CreateCell(4).SetCellValue("0");
                            }
                        }

                        // File.Create replaces any existing file of that name, and the using block
                        // closes the stream once the workbook is written.
                        using (testFile = System.IO.File.Create(filePath))
                        {
                            workbook.Write(testFile);
                        }
                        MyLog.WriteToLogList("Successfully exported waveform data to excel file!");
                        MessageBoxHelper.ShowTopMost("Successfully exported waveform data to excel file! path:" + filePath, "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxHelper.ShowTopMost("Exporting waveform data to excel file failed!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MyLog.WriteToLogList("Exporting waveform data to excel file failed:" + ex.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导入对比波形数据excel文件
        /// </summary>
        private void btnScopeCompareOn_Click(object sender, EventArgs e)
        {
            // Comparison needs a waveform already on screen, so this is checked before any dialog
            // opens.
            if (dataQueue1.Count == 0)
            {
                MessageBoxHelper.ShowTopMost("No data waveform available for comparison!", "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //选择文件夹
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Please import the waveform data excel file";
            fileDialog.Multiselect = false;  //选择多个文件项。
            fileDialog.InitialDirectory = strScopeDataPath;
            fileDialog.Filter = "Excel|*.xlsx;*.xls";
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = System.IO.File.OpenRead(fileDialog.FileName))
                {
                    IWorkbook workbook = null;
                    if (fileDialog.FileName.EndsWith("x")) //2007版本
                        workbook = new XSSFWorkbook(fs);
                    else //2003版本
                        workbook = new HSSFWorkbook(fs);
                    //获取第一个Sheet
                    ISheet sheet = workbook.GetSheetAt(0);
                    //获取第一行   
                    IRow row1 = sheet.GetRow(0); //第一行　  
                    // The file's type goes into the local TypeRecvData and is compared with the
                    // field typeRecvData; the two names differ only in case.
                    int TypeRecvData = Convert.ToInt32(row1.GetCell(1).ToString());
                    int TempType = Convert.ToInt32(row1.GetCell(2).ToString());
                    // A mismatch in mode, type or any channel returns before the compare queues
                    // are touched, so the overlay already shown stays as it was.
                    if (TempType != CHMODE)
                    {
                        MessageBoxHelper.ShowTopMost("The imported waveform data 'mode' is different！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (typeRecvData != TypeRecvData)
                    {
                        MessageBoxHelper.ShowTopMost("The imported waveform data 'type' is different！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    IRow row2 = sheet.GetRow(1);
                    int viewCh1 = Convert.ToInt32(row2.GetCell(1).ToString());
                    int viewCh2 = Convert.ToInt32(row2.GetCell(2).ToString());
                    int viewCh3 = Convert.ToInt32(row2.GetCell(3).ToString());
                    int viewCh4 = Convert.ToInt32(row2.GetCell(4).ToString());
                    // The file's channel numbers are checked against channelInfo1–4.iNo, the
                    // values GetChannelInfo fills, not against the combo selections.
                    if (channelInfo1.iNo != viewCh1 || channelInfo2.iNo != viewCh2 || channelInfo3.iNo != viewCh3 || channelInfo4.iNo!= viewCh4)
                    {
                        MessageBoxHelper.ShowTopMost("The imported waveform data 'channel' is different！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    IRow row3 = sheet.GetRow(2);
                    ushort compare_uH3211 = Convert.ToUInt16(row3.GetCell(1).ToString());
                    double compare_dUsH3209 = Convert.ToDouble(row3.GetCell(2).ToString());
                    // The compared file's period is computed like xCogTime, but it stays local and
                    // is handed to ShowCompareDataScopeview, so the current waveform's xCogTime is
                    // not changed.
                    double xCogTimeCompare = compare_uH3211 * compare_dUsH3209 * 0.001;

                    IRow row4 = sheet.GetRow(3);
                    // The compared file's point count is not checked against the current
                    // waveform's length, so the two curves may have different lengths.
                    int count_point = Convert.ToInt32(row4.GetCell(1).ToString());
                    long count_ContData = Convert.ToInt64(row4.GetCell(2).ToString());
                     
                    dataCompareQueue1.Clear();
                    dataCompareQueue2.Clear();
                    dataCompareQueue3.Clear();
                    dataCompareQueue4.Clear();
                    // Unlike the main import, empty cells are not turned into 0 here. An empty or
                    // non-numeric cell throws a FormatException and the comparison is dropped
                    // through the catch.
                    for (int i = 0; i < count_point; i++)
                    {
                        IRow row = sheet.GetRow(4 + i);
                        dataCompareQueue1.Add(Convert.ToUInt16(row.GetCell(1).ToString()));
                        dataCompareQueue2.Add(Convert.ToUInt16(row.GetCell(2).ToString()));
                        dataCompareQueue3.Add(Convert.ToUInt16(row.GetCell(3).ToString()));
                        dataCompareQueue4.Add(Convert.ToUInt16(row.GetCell(4).ToString())); 
                    }
                    //绘制示波器窗口比较波形
                    ShowCompareDataScopeview(TempType, xCogTimeCompare, count_ContData);
                }
            }
            catch (Exception ex)
            {
                // Any parse or file error during comparison is reported and logged here. The
                // compare queues may then hold only part of the file.
                MessageBoxHelper.ShowTopMost("Importing waveform data Excel file failed!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyLog.WriteToLogList("Importing waveform data Excel file failed:" + ex.ToString());
            }
        }

        /// <summary>
        /// 关闭对比波形
        /// </summary>
        private void btnScopeCompareOff_Click(object sender, EventArgs e)
        {
            // Series 4–7 carry the comparison curves, and series 0–3 hold the main waveform
            // checked by the cursor code. Both the drawn points and the stored compare data are
            // cleared.
            MyChart.Series[4].Points.Clear();
            MyChart.Series[5].Points.Clear();
            MyChart.Series[6].Points.Clear();
            MyChart.Series[7].Points.Clear();
            dataCompareQueue1.Clear();
            dataCompareQueue2.Clear();
            dataCompareQueue3.Clear();
            dataCompareQueue4.Clear();
        }
        #endregion

        #region   其它波形功能
        /// <summary>
        /// FFT 处理
        /// </summary>
        private void btnScopeFFT_Click(object sender, EventArgs e)
        {
            // FFT is offered only when a waveform has been captured or imported.
            if (dataQueue1.Count == 0)
            {
                MessageBox.Show("No data waveform available for FFT processing!", "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return; 
            }  
            // The current CHMODE is passed through, so the FFT view is built for the mode that is
            // active now.
            ShowFFTScopeview(CHMODE);
        }

        /// <summary>
        /// FFT关闭处理
        /// </summary>
        private void btnCloseFFT_Click(object sender, EventArgs e)
        {
            // Closing FFT redraws the stored time-domain data with both Y ranges back to 0..10.
            // With no data it does nothing. The zoom combos are not reset here, unlike on import.
            if (dataQueue1.Count > 0)
            { 
                //重置 Y 轴刻度大小 
                MinimumY1 = 0;
                MaximumY1 = 10;
                MinimumY2 = 0;
                MaximumY2 = 10;
                //绘制示波器窗口波形
                ShowDataScopeview(CHMODE, dataQueue1.ToArray(), dataQueue2.ToArray(), dataQueue3.ToArray(), dataQueue4.ToArray());  
            }
        }
        #endregion

        #region    直角坐标处理

        /// <summary>
        /// 直角坐标按键
        /// </summary>
        private void btnDisCoordinate_Click(object sender, EventArgs e)
        {
            // The button works as a toggle with its colour showing the state: grey means off and
            // goldenrod means on. Turning on only sets the flag and colour. Turning off also hides
            // the XY label and removes the X strip line if one exists.
            if (bDisCoordinate)
            {
                bDisCoordinate = false;
                btnDisCoordinate.BaseColor = Color.FromArgb(224, 224, 224);
                lblDisXY.Visible = false;
                if (sCoordinateLineX != null)
                {
                    MyChart.ChartAreas[0].AxisX.StripLines.Remove(sCoordinateLineX);
                }
            }
            else
            {
                bDisCoordinate = true;
                btnDisCoordinate.BaseColor = Color.Goldenrod;
            }
        }
        #endregion

        #region   游标功能
        /// <summary>
        /// 游标按键
        /// </summary>
        private void btnDisDisCursor_Click(object sender, EventArgs e)
        {
            // On turn-off, the saved cursor positions are zeroed only when bZoomFlag is set;
            // otherwise they are kept and reused the next time cursors are shown.
            if (bDisCursor)
            {
                bDisCursor = false;
                if (bZoomFlag)
                {
                    dCursorValueX_A = 0;
                    dCursorValueX_B = 0;
                    dCursorValueY1_A = 0;
                    dCursorValueY1_B = 0;
                    dCursorValueY2_A = 0;
                    dCursorValueY2_B = 0;
                }
                btnDisDisCursor.BaseColor = Color.FromArgb(224, 224, 224);
                if (frm_cursor != null)
                {
                    frm_cursor.Hide();
                }
                // Type 3 removes the A line (true) and then the B line (false) without touching
                // axis values, as the existing note says.
                DrawCursorStripLine(3, true, 0);//typecursor为3，只关闭游标线，不重绘游标所在的坐标轴刻度值
                DrawCursorStripLine(3, false, 0);
            }
            else
            {
                // Any open frmCursor is closed before a new one is created, so only one cursor
                // window exists at a time.
                if (Application.OpenForms["frmCursor"] != null)//判断窗体是否已经打开
                {
                    Application.OpenForms["frmCursor"].Close();
                }
                frm_cursor = new frmCursor();
                frm_cursor.Show();
                bDisCursor = true;
                btnDisDisCursor.BaseColor = Color.Goldenrod;
                // Drag state is cleared so a new cursor session never starts in the middle of a
                // mouse drag.
                bMouseDroppingA = false;//是否鼠标操作游标
                bMouseDroppingB = false;//是否鼠标操作游标
                double dA = 0;
                double dB = 0;
                bool bHaveWave = true;//是否存在可用波形
                // Cursors are placed only when at least one of the main series 0–3 has points.
                if (MyChart.Series[0].Points.Count > 0 || MyChart.Series[1].Points.Count > 0
                    || MyChart.Series[2].Points.Count > 0 || MyChart.Series[3].Points.Count > 0)
                {
                    // When zoomed, positions are taken from ScaleView.ViewMinimum/ViewMaximum, the
                    // visible range; otherwise from the full axis Minimum/Maximum.
                    if (bZoomFlag)//有放大缩小操作
                    {
                        // typeCursor 0 puts the A/B pair on the X axis, 1 on the left Y axis and 2
                        // on the secondary Y axis.
                        if (typeCursor == 0)
                        {
                            // A pair with both values at 0 counts as unset and is placed at 25%
                            // and 75% of the view. For example, a view of 0..200 gives A = 50 and
                            // B = 150.
                            if (dCursorValueX_A == 0 && dCursorValueX_B == 0)
                            {
                                double dChartMinX = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                                double dChartMaxX = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                                dCursorValueX_A = dChartMinX + (dChartMaxX - dChartMinX) * 0.25;
                                dCursorValueX_B = dChartMinX + (dChartMaxX - dChartMinX) * 0.75;
                            }
                            // Saved X cursors are also re-placed if A is at or left of the view
                            // start or B is past its end. For example, zoomed to 300..400 with A =
                            // 50, the pair becomes 325 and 375.
                            if (dCursorValueX_A <= MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum
                                || dCursorValueX_B > MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                            {
                                double dChartMinX = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;//以零点算
                                double dChartMaxX = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                                dCursorValueX_A = dChartMinX + (dChartMaxX - dChartMinX) * 0.25;//计算初始游标点
                                dCursorValueX_B = dChartMinX + (dChartMaxX - dChartMinX) * 0.75;//计算初始游标点
                            }
                            dA = dCursorValueX_A;
                            dB = dCursorValueX_B;
                            // The A-to-B distance is stored in dFixDisBAX, dFixDisBAY1 or
                            // dFixDisBAY2 for the chosen axis, each time a pair is chosen.
                            dFixDisBAX = dB - dA;
                        }
                        else if (typeCursor == 1)
                        {
                            // Y1 defaults use 25% and 65% of the range, so a 0..10 range gives 2.5
                            // and 6.5. Unlike X, saved Y values are not checked against the
                            // current range.
                            if (dCursorValueY1_A == 0 && dCursorValueY1_B == 0)
                            {
                                double dChartMinY1 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                double dChartMaxY1 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                                dCursorValueY1_A = dChartMinY1 + (dChartMaxY1 - dChartMinY1) * 0.25;
                                dCursorValueY1_B = dChartMinY1 + (dChartMaxY1 - dChartMinY1) * 0.65;
                            }
                            dA = dCursorValueY1_A;
                            dB = dCursorValueY1_B;
                            dFixDisBAY1 = dB - dA; 
                        }
                        else if (typeCursor == 2)
                        {
                            // Only CHMODE values below 3 get a Y2 pair. For higher modes bHaveWave
                            // is cleared and no cursor lines are drawn.
                            if (CHMODE < 3)//fft模式时，无Y2游标刻度值，
                            {
                                if (dCursorValueY2_A == 0 && dCursorValueY2_B == 0)
                                {
                                    double dChartMinY2 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                                    double dChartMaxY2 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;
                                    // Y2 defaults use 35% and 75%, so a Y2 range of 0..100 gives A
                                    // = 35 and B = 75.
                                    dCursorValueY2_A = dChartMinY2 + (dChartMaxY2 - dChartMinY2) * 0.35;
                                    dCursorValueY2_B = dChartMinY2 + (dChartMaxY2 - dChartMinY2) * 0.75;
                                }
                                dA = dCursorValueY2_A;
                                dB = dCursorValueY2_B;
                                dFixDisBAY2 = dB - dA; 
                            }
                            else
                            {
                                bHaveWave = false;
                            }
                        }
                    }
                    else //无放大缩小操作
                    {
                        if (typeCursor == 0)
                        {
                            if (dCursorValueX_A == 0 && dCursorValueX_B == 0 )
                            {
                                // Without zoom the same 25%/75% rule uses the full axis limits. An
                                // axis of 0..1000 gives A = 250 and B = 750.
                                dCursorValueX_A = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.25;
                                dCursorValueX_B = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.75;
                            }
                            // As in the zoomed case, saved X cursors outside the axis limits are
                            // moved back to the default places.
                            if (dCursorValueX_A <= MyChart.ChartAreas[0].AxisX.Minimum
                                || dCursorValueX_B > MyChart.ChartAreas[0].AxisX.Maximum)
                            {
                                dCursorValueX_A = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.25;//计算初始游标点
                                dCursorValueX_B = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.75;//计算初始游标点 
                            }
                            dA = dCursorValueX_A;
                            dB = dCursorValueX_B;
                            dFixDisBAX = dB - dA;
                        }
                        else if (typeCursor == 1)
                        {
                            if (dCursorValueY1_A == 0 && dCursorValueY1_B == 0)
                            {   
                                // Without zoom, Y1 defaults use 25% and 65% of the full left-axis
                                // range, and saved non-zero values are reused as they are.
                                dCursorValueY1_A = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.25;
                                dCursorValueY1_B = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.65;
                            }
                            dA = dCursorValueY1_A;
                            dB = dCursorValueY1_B;
                            dFixDisBAY1 = dB - dA;
                        }
                        else if (typeCursor == 2)
                        {
                            if (CHMODE < 3)//fft模式时，无Y2游标刻度值，
                            {
                                if (dCursorValueY2_A == 0 && dCursorValueY2_B == 0)
                                {   
                                    // Without zoom, Y2 defaults use 35% and 75% of the full
                                    // secondary-axis range, and only when CHMODE is below 3.
                                    dCursorValueY2_A = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.35;
                                    dCursorValueY2_B = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.75;
                                }
                                dA = dCursorValueY2_A;
                                dB = dCursorValueY2_B;
                                dFixDisBAY2 = dB - dA; 
                            }
                            else
                            {
                                bHaveWave = false;
                            }
                        }
                    }
                }
                else
                {
                    // With no main waveform, the cursor window still opens and the button still
                    // turns goldenrod, but no lines are drawn.
                    bHaveWave = false;
                }
                // Line A is drawn first, then line B. The cursor type and both positions are then
                // sent through SetCursorValueEventHandler.
                if (bHaveWave)
                {
                    DrawCursorStripLine(typeCursor, true, dA);
                    DrawCursorStripLine(typeCursor, false, dB);
                    //修改游标窗口中对应的坐标轴数值
                    ModbusCom.EventsFuns.SetCursorValueEventHandler(typeCursor, dA, dB);
                }
            }
        }
        #endregion
    }
}
