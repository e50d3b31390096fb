/*
 * Adds the oscilloscope's tool buttons: importing a captured waveform from an Excel workbook and
 * redrawing it, exporting the current samples to a workbook, loading a second workbook as a
 * comparison overlay, switching between the FFT and time views, and toggling the coordinate
 * readout and the A/B cursors. Import, export and compare share one sheet layout. Row 0 holds the
 * trigger type and channel mode, row 1 the four channel numbers, row 2 the sample multiplier and
 * microseconds per unit, row 3 the point counts, and rows from 4 onward one sample per row in
 * columns 1 to 4. Every value is stored as text and parsed back with Convert, so any change to the
 * layout must be made in all three handlers. The handlers work through shared form state:
 * dataQueue1 to dataQueue4, dataCompareQueue1 to dataCompareQueue4, CHMODE, typeRecvData, uH3211,
 * dUsH3209, and the cursor position and flag fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using Common;
using DataChart;
using System.Numerics;
using ServoDrive;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using CCWin.SkinControl;

namespace ServoDrive
{
    public partial class frmOscilloscope : Form
    {

        /// <summary>
        /// 导入数据文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // A single file is picked, starting in the scope data folder, and the filter offers
            // only .xlsx and .xls.
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "请选择要导入的波形数据Excel文件";
            openFile.Multiselect = false;
            openFile.InitialDirectory = strScopeDataPath;
            openFile.Filter = "Excel|*.xlsx;*.xls";

            if (openFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                using (System.IO.FileStream fs = File.OpenRead(openFile.FileName))
                {
                    IWorkbook wk = null;
                    // The reader is chosen by the last character of the file name, so "a.xlsx" is
                    // opened with XSSFWorkbook and "a.xls" with HSSFWorkbook.
                    if (openFile.FileName.EndsWith("x"))
                    {
                        //2007版本
                        wk = new XSSFWorkbook(fs);
                    }
                    else
                    {
                        //2003版本
                        wk = new HSSFWorkbook(fs);
                    }

                    // Only the first sheet is read, and its first four rows must hold the header
                    // in the layout that btnSaveFile_Click writes.
                    ISheet sheet = wk.GetSheetAt(0);
                    IRow curRow = null;

                    // Row 0: cell 1 goes straight into typeRecvData and cell 2 is the channel
                    // mode. A missing cell or non-numeric text throws and ends in the catch below,
                    // which can leave typeRecvData already changed.
                    curRow = sheet.GetRow(0);
                    //触发方式
                    typeRecvData = Convert.ToInt32(curRow.GetCell(1).ToString());
                    //数据采集类型
                    int iTempCHMODE = Convert.ToInt32(curRow.GetCell(2).ToString());
                    // The combo is set only for modes 0 to 2, so any other value leaves its
                    // selection as it was. The raw value is still passed to ShowDataScopeview
                    // below.
                    if (iTempCHMODE >= 0 && iTempCHMODE <= 2)
                    {
                        cmbCHMODE.SelectedIndex = iTempCHMODE;
                    }

                    // Row 1: the four channel numbers are assigned as int values to the view
                    // combos' SelectedValue, in column order 1 to 4.
                    curRow = sheet.GetRow(1);
                    //通道编号
                    cmbViewCh1.SelectedValue = Convert.ToInt32(curRow.GetCell(1).ToString());
                    cmbViewCh2.SelectedValue = Convert.ToInt32(curRow.GetCell(2).ToString());
                    cmbViewCh3.SelectedValue = Convert.ToInt32(curRow.GetCell(3).ToString());
                    cmbViewCh4.SelectedValue = Convert.ToInt32(curRow.GetCell(4).ToString());

                    // Row 2: the multiplier and the microseconds per unit are stored back into the
                    // form fields and shown in their controls.
                    curRow = sheet.GetRow(2);
                    //采样周期
                    uH3211 = Convert.ToUInt16(curRow.GetCell(1).ToString());
                    txtH32_11.Text = uH3211.ToString();
                    dUsH3209 = Convert.ToDouble(curRow.GetCell(2).ToString());
                    lblH32_09.Text = string.Format("×{0}us", dUsH3209);
                    // The sample period in milliseconds is multiplier times microseconds divided
                    // by 1000. For example, 10 × 62.5 us = 625 us, which gives xCogTime = 0.625.
                    xCogTime = uH3211 * dUsH3209 * 0.001;

                    // Row 3: cell 1 is the number of sample rows to read below, and cell 2 is
                    // stored into countContData as a long.
                    curRow = sheet.GetRow(3);
                    //数据点数
                    int countRecvData = Convert.ToInt32(curRow.GetCell(1).ToString());
                    countContData = Convert.ToInt64(curRow.GetCell(2).ToString());

                    // Runs only after the mode and channel combos have been set from the file.
                    GetChannelInfo();

                    // Zoom selections go to index 6 and both Y ranges to 0 to 10 before drawing,
                    // so the imported trace is not shown with the old scaling.
                    cmbZoomY1.SelectedIndex = 6;
                    cmbZoomY2.SelectedIndex = 6;
                    MinimumY1 = 0;
                    MaximumY1 = 10;
                    MinimumY2 = 0;
                    MaximumY2 = 10;

                    // The lists are emptied so that the import replaces the current capture
                    // instead of appending to it. If the file then fails partway, the lists stay
                    // partly filled.
                    dataQueue1.Clear();
                    dataQueue2.Clear();
                    dataQueue3.Clear();
                    dataQueue4.Clear();

                    // Sample i is read from sheet row 4 + i. If the file has fewer rows than the
                    // count in row 3, GetRow returns null and the loop throws into the catch.
                    for (int i = 0; i < countRecvData; i++)
                    {
                        curRow = sheet.GetRow(4 + i);
                        // An empty cell is stored as 0, so all four lists keep the same length.
                        // Non-empty text must parse as 0 to 65535; a negative value or anything
                        // above 65535 throws.
                        if (curRow.GetCell(1).ToString().Length > 0)
                        {
                            dataQueue1.Add(Convert.ToUInt16(curRow.GetCell(1).ToString()));
                        }
                        else
                        {
                            dataQueue1.Add(0);
                        }
                        if (curRow.GetCell(2).ToString().Length > 0)
                        {
                            dataQueue2.Add(Convert.ToUInt16(curRow.GetCell(2).ToString()));
                        }
                        else
                        {
                            dataQueue2.Add(0);
                        }
                        if (curRow.GetCell(3).ToString().Length > 0)
                        {
                            dataQueue3.Add(Convert.ToUInt16(curRow.GetCell(3).ToString()));
                        }
                        else
                        {
                            dataQueue3.Add(0);
                        }
                        if (curRow.GetCell(4).ToString().Length > 0)
                        {
                            dataQueue4.Add(Convert.ToUInt16(curRow.GetCell(4).ToString()));
                        }
                        else
                        {
                            dataQueue4.Add(0);
                        }
                    }

                    // The mode read from the file is passed even when it was outside 0 to 2 and
                    // the combo was left unchanged.
                    ShowDataScopeview(iTempCHMODE, dataQueue1.ToArray(), dataQueue2.ToArray(), dataQueue3.ToArray(), dataQueue4.ToArray());

                }

            }
            catch (Exception ex)
            {
                // A bad file, missing row or unparsable value shows one generic error, and the
                // exception text goes to the log.
                MessageBoxHelper.ShowTopMost("导入波形数据Excel文件失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.MyLog.WriteToLogList("波形数据导入Excel文件异常:" + ex.ToString());
            }

        }
        /// <summary>
        /// 导出波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is configured with the same folder and filter as the import dialog.
                SaveFileDialog saveFile = new SaveFileDialog
                {
                    InitialDirectory = strScopeDataPath,
                    Title = "保存波形数据文件",
                    Filter = "Excel|*.xlsx;*.xls"
                };

                // The default name is the device name plus a timestamp. The time part uses
                // underscores instead of colons because colons are not allowed in file names, for
                // example "_ScopeData_2000-01-01 12_30_05".
                saveFile.FileName = Common.GlobalVar.DeviceName + "_ScopeData_" + DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss");

                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string path = saveFile.FileName;
                        IWorkbook wk = null;
                        FileStream fs = null;
                        IRow curRow = null;
                        ISheet sheet = null ;
                        // As on import, a name ending in "x" produces an XSSF workbook and any
                        // other name an HSSF workbook.
                        if (path.EndsWith("x"))
                        {
                            //2007版本
                            wk = new XSSFWorkbook();
                        }
                        else
                        {
                            //2003版本
                            wk = new HSSFWorkbook();
                        }
                        // 创建一个居中格式
                        ICellStyle cs = wk.CreateCellStyle();
                        cs.Alignment = HorizontalAlignment.Center;

                        sheet = wk.CreateSheet("ScopeData");

                        // Row 0 stores typeRecvData and CHMODE as text. The compare handler checks
                        // both values against the live capture before accepting a file.
                        curRow = sheet.CreateRow(0);
                        curRow.CreateCell(0).SetCellValue("采集类型");
                        curRow.CreateCell(1).SetCellValue(typeRecvData.ToString());
                        curRow.CreateCell(2).SetCellValue(CHMODE.ToString());

                        curRow = sheet.CreateRow(1);
                        curRow.CreateCell(0).SetCellValue("通道编号");
                        // SelectedValue is converted with ToString, so an empty combo selection
                        // throws here and is caught below.
                        curRow.CreateCell(1).SetCellValue(cmbViewCh1.SelectedValue.ToString());
                        curRow.CreateCell(2).SetCellValue(cmbViewCh2.SelectedValue.ToString());
                        curRow.CreateCell(3).SetCellValue(cmbViewCh3.SelectedValue.ToString());
                        curRow.CreateCell(4).SetCellValue(cmbViewCh4.SelectedValue.ToString());

                        curRow = sheet.CreateRow(2);
                        curRow.CreateCell(0).SetCellValue("采集周期");
                        // Row 2 stores the raw multiplier and unit, not the product, and import
                        // recomputes xCogTime from them.
                        curRow.CreateCell(1).SetCellValue(uH3211.ToString());
                        curRow.CreateCell(2).SetCellValue(dUsH3209.ToString());

                        curRow = sheet.CreateRow(3);
                        curRow.CreateCell(0).SetCellValue("采集点数");
                        // The sample count is taken from dataQueue1 alone. Longer lists are cut to
                        // this length, and shorter ones are padded with "0" in the loop.
                        int countRecvData = dataQueue1.Count;
                        curRow.CreateCell(1).SetCellValue(countRecvData.ToString());
                        curRow.CreateCell(2).SetCellValue(countContData.ToString());

                        for (int i = 0; i < countRecvData; i++)
                        {
                            curRow = sheet.CreateRow( 4 + i);
                            // Column 0 holds a one-based index for readers of the sheet. Import
                            // and compare never read it.
                            curRow.CreateCell(0).SetCellValue((i + 1).ToString());
                            // This check always passes, because i is bounded by dataQueue1.Count,
                            // so column 1 is always written.
                            if (dataQueue1.Count > i)
                            {
                                curRow.CreateCell(1).SetCellValue(dataQueue1[i].ToString());
                            }

                            if (dataQueue2.Count > i)
                            {
                                curRow.CreateCell(2).SetCellValue(dataQueue2[i].ToString());
                            }
                            else
                            {
                                curRow.CreateCell(2).SetCellValue("0");
                            }

                            if (dataQueue3.Count > i)
                            {
                                curRow.CreateCell(3).SetCellValue(dataQueue3[i].ToString());
                            }
                            else
                            {
                                curRow.CreateCell(3).SetCellValue("0");
                            }

                            if (dataQueue4.Count > i)
                            {
                                curRow.CreateCell(4).SetCellValue(dataQueue4[i].ToString());
                            }
                            else
                            {
                                curRow.CreateCell(4).SetCellValue("0");
                            }
                        }

                        // The whole workbook is built in memory first and written only here.
                        // File.Create overwrites an existing file with the same name.
                        using (fs = File.Create(path))
                        {
                            wk.Write(fs);//向打开的这个xls文件中写入并保存。
                        }
                        //记录日志
                        Common.MyLog.WriteToLogList("波形数据导出Excel文件成功！");
                        MessageBoxHelper.ShowTopMost("波形采集数据已成功导出Excel文件，详细文件路径为：" + path, "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception exp)
                    {
                        // Errors while building or writing the file are reported and logged, and
                        // no success message is shown.
                        MessageBoxHelper.ShowTopMost("波形数据导出Excel文件失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Common.MyLog.WriteToLogList("伺波形数据导出Excel文件异常:" + exp.ToString());
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 对比波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScopeCompareOn_Click(object sender, EventArgs e)
        {
            // A comparison needs a current capture to overlay, and an empty dataQueue1 is taken to
            // mean there is none.
            if ( dataQueue1.Count == 0 )
            {
                MessageBoxHelper.ShowTopMost("未有数据波形可进行对比！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "请选择要导入对比的波形数据Excel文件";
            openFile.Multiselect = false;
            openFile.InitialDirectory = strScopeDataPath;
            openFile.Filter = "Excel|*.xlsx;*.xls";

            if (openFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                using (System.IO.FileStream fs = File.OpenRead(openFile.FileName))
                {
                    IWorkbook wk = null;
                    if (openFile.FileName.EndsWith("x"))
                    {
                        //2007版本
                        wk = new XSSFWorkbook(fs);
                    }
                    else
                    {
                        //2003版本
                        wk = new HSSFWorkbook(fs);
                    }

                    ISheet sheet = wk.GetSheetAt(0);
                    IRow curRow = null;

                    // The header is read into temporaries, so a rejected file changes no form
                    // state and leaves any existing overlay in place.
                    curRow = sheet.GetRow(0);

                    //触发方式
                    int typeRecvDataTemp = Convert.ToInt32(curRow.GetCell(1).ToString());
                    //数据采集类型
                    int CHMODETemp = Convert.ToInt32(curRow.GetCell(2).ToString());
                    // The file must match the live channel mode and trigger type, or the
                    // comparison stops with an error before the compare lists are touched.
                    if (CHMODETemp != CHMODE)
                    {
                        MessageBoxHelper.ShowTopMost("导入波形数据与波形采集模式不一致！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (typeRecvData != typeRecvDataTemp)
                    {
                        MessageBoxHelper.ShowTopMost("导入波形数据与波形触发采集方式不一致！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    curRow = sheet.GetRow(1);
                    //通道编号
                    int cmbViewCh1Temp = Convert.ToInt32(curRow.GetCell(1).ToString());
                    int cmbViewCh2Temp = Convert.ToInt32(curRow.GetCell(2).ToString());
                    int cmbViewCh3Temp = Convert.ToInt32(curRow.GetCell(3).ToString());
                    int cmbViewCh4Temp = Convert.ToInt32(curRow.GetCell(4).ToString());
                    // Channels are checked against channelInfo1 to channelInfo4 instead of the
                    // combos, and all four must match in order.
                    if ((cmbViewCh1Temp != channelInfo1.iNo) || (cmbViewCh2Temp != channelInfo2.iNo) || (cmbViewCh3Temp != channelInfo3.iNo) || (cmbViewCh4Temp != channelInfo4.iNo))
                    {
                        MessageBoxHelper.ShowTopMost("导入波形数据与波形采集通道信息不一致！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    curRow = sheet.GetRow(2);
                    //采样周期
                    UInt16 uH3211Temp = Convert.ToUInt16(curRow.GetCell(1).ToString());
                    double dUsH3209Temp = Convert.ToDouble(curRow.GetCell(2).ToString());
                    // The file's own period is kept apart from xCogTime and handed to the overlay
                    // drawing. This lets a capture taken at another sample rate be scaled on its
                    // own X values.
                    double xCogTimeTemp = uH3211Temp * dUsH3209Temp * 0.001;

                    curRow = sheet.GetRow(3);
                    //数据点数
                    int countRecvData = Convert.ToInt32(curRow.GetCell(1).ToString());
                    long countContDataTemp = Convert.ToInt64(curRow.GetCell(2).ToString());

                    // The compare lists are emptied only after every header check has passed.
                    dataCompareQueue1.Clear();
                    dataCompareQueue2.Clear();
                    dataCompareQueue3.Clear();
                    dataCompareQueue4.Clear();

                    // Unlike import, an empty cell is not replaced by 0. Empty or missing cells
                    // throw and end in the catch, leaving the compare lists partly filled.
                    for (int i = 0; i < countRecvData; i++)
                    {
                        curRow = sheet.GetRow(4 + i);
                        dataCompareQueue1.Add(Convert.ToUInt16(curRow.GetCell(1).ToString()));
                        dataCompareQueue2.Add(Convert.ToUInt16(curRow.GetCell(2).ToString()));
                        dataCompareQueue3.Add(Convert.ToUInt16(curRow.GetCell(3).ToString()));
                        dataCompareQueue4.Add(Convert.ToUInt16(curRow.GetCell(4).ToString()));
                    }

                    // The live CHMODE is passed here, which equals the file's mode because of the
                    // earlier check.
                    ShowCompareDataScopeview(CHMODE, xCogTimeTemp, countContDataTemp);
                }

            }
            catch (Exception ex)
            {
                MessageBoxHelper.ShowTopMost("导入波形数据Excel文件失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.MyLog.WriteToLogList("波形数据导入Excel文件异常:" + ex.ToString());
            }

        }

        /// <summary>
        /// 关闭对比波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScopeCompareOff_Click(object sender, EventArgs e)
        {
            // Series 4 to 7 hold the comparison traces, while series 0 to 3 hold the live
            // waveform. Clearing both the points and the lists removes the overlay fully, so
            // another comparison starts from empty lists.
            MyChart.Series[4].Points.Clear();
            MyChart.Series[5].Points.Clear();
            MyChart.Series[6].Points.Clear();
            MyChart.Series[7].Points.Clear();

            dataCompareQueue1.Clear();
            dataCompareQueue2.Clear();
            dataCompareQueue3.Clear();
            dataCompareQueue4.Clear();
        }

        /// <summary>
        /// 波形FFT处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScopeFFT_Click(object sender, EventArgs e)
        {
            // FFT needs captured samples, and dataQueue1 being empty is treated as "no data".
            if ( dataQueue1.Count == 0 )
            {
                MessageBoxHelper.ShowTopMost("未有数据波形可进行FFT处理！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ShowFFTScopeview( CHMODE );
        }

        /// <summary>
        /// 关闭FFT波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseFFT_Click(object sender, EventArgs e)
        {
            // Returning to the time view redraws the stored lists with the same Y reset used after
            // import. With no samples nothing is redrawn.
            if ( dataQueue1.Count > 0 )
            {
                MinimumY1 = 0.0;
                MaximumY1 = 10;
                MinimumY2 = 0.0;
                MaximumY2 = 10;

                ShowDataScopeview(CHMODE, dataQueue1.ToArray(), dataQueue2.ToArray(), dataQueue3.ToArray(), dataQueue4.ToArray());
            }
        }

        /// <summary>
        /// 显示或者隐藏X轴坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisCoordinate_Click(object sender, EventArgs e)
        {
            // Turning the readout off hides the label and removes the X strip line if one exists.
            // Turning it on only sets the flag and the highlight colour; no line is drawn here.
            if (bDisCoordinate)
            {
                bDisCoordinate = false;
                btnDisCoordinate.BaseColor = Color.FromArgb(224, 224, 224);
                lblDisXY.Visible = false;
                if ( sCoordinateLineX != null )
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

        /// <summary>
        /// 显示或者隐藏游标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisDisCursor_Click(object sender, EventArgs e)
        {
            // The flag alternates, so each click either tears down or builds the cursor display.
            if (bDisCursor)
            {
                bDisCursor = false;
                // When zoomed, all cursor positions are reset to 0. Because 0/0 marks "not yet
                // placed", the next show recomputes default positions for the current view.
                // Unzoomed positions are kept.
                if (bZoomFlag)
                {
                    dCursorValueX_A = 0.0;
                    dCursorValueX_B = 0.0;
                    dCursorValueY1_A = 0.0;
                    dCursorValueY1_B = 0.0;
                    dCursorValueY2_A = 0.0;
                    dCursorValueY2_B = 0.0;
                }
                btnDisDisCursor.BaseColor = Color.FromArgb(224, 224, 224);
                // The cursor window is only hidden here. Showing the cursors again closes it and
                // creates a new one.
                if (frm_cursor != null)
                {
                    frm_cursor.Hide();
                }

                //垂直游标
                DrawCursorStripLine(3, true, 0.0);
                DrawCursorStripLine(3, false, 0.0);

            }
            else
            {
                // Any open frmCursor is closed before a new one is created, so only one cursor
                // window exists at a time.
                if (Application.OpenForms["frmCursor"] != null)
                {
                    Application.OpenForms["frmCursor"].Close();
                }
                frm_cursor = new frmCursor();
                frm_cursor.Show();

                bDisCursor = true;
                btnDisDisCursor.BaseColor = Color.Goldenrod;
                // Drag state for both cursors is cleared, so a drag left over from before does not
                // move the new lines.
                bMouseDroppingA = false;
                bMouseDroppingB = false;

                double dCursorTempA = 0.0;
                double dCursorTempB = 0.0;
                // bFlag decides whether lines are drawn at the end. It is cleared when series 0 to
                // 3 have no points, or when a Y2 cursor is asked for in a mode without Y2.
                bool bFlag = true;

                if (MyChart.Series[0].Points.Count > 0 || MyChart.Series[1].Points.Count > 0 ||
                    MyChart.Series[2].Points.Count > 0 || MyChart.Series[3].Points.Count > 0)
                {
                    //有波形数据
                    if (bZoomFlag)
                    {
                        //放大时
                        if (typeCursor == 0)
                        {

                            //X方向上的垂直游标
                            if (dCursorValueX_A == 0 && dCursorValueX_B == 0)
                            {
                                //首次显示时，默认显示在中间位置
                                double viewMinimum1 = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                                double viewMaximum1 = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                                dCursorValueX_A = viewMinimum1 + (viewMaximum1 - viewMinimum1) * 0.25;
                                dCursorValueX_B = viewMinimum1 + (viewMaximum1 - viewMinimum1) * 0.75;
                            }

                            // Existing X cursors are recentred when A is at or left of the view
                            // minimum, or B is right of the view maximum. A exactly at the minimum
                            // counts as outside.
                            if ( (dCursorValueX_A <= MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum) || (dCursorValueX_B > MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum) )
                            {
                                //超出时，显示在中间位置
                                double viewMinimum1 = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                                double viewMaximum1 = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                                dCursorValueX_A = viewMinimum1 + (viewMaximum1 - viewMinimum1) * 0.25;
                                dCursorValueX_B = viewMinimum1 + (viewMaximum1 - viewMinimum1) * 0.75;
                            }

                            dCursorTempA = dCursorValueX_A;
                            dCursorTempB = dCursorValueX_B;

                            // The A to B spacing is kept, 100 in the example above.
                            dFixDisBAX = dCursorTempB - dCursorTempA;
                        }
                        else if (typeCursor == 1)
                        {
                            //Y1方向上的水平游标
                            if (dCursorValueY1_A == 0 && dCursorValueY1_B == 0)
                            {
                                //首次显示时，默认显示在中间位置
                                double viewMinimum2 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                                double viewMaximum2 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                                dCursorValueY1_A = viewMinimum2 + (viewMaximum2 - viewMinimum2) * 0.25;
                                dCursorValueY1_B = viewMinimum2 + (viewMaximum2 - viewMinimum2) * 0.65;
                            }
                            dCursorTempA = dCursorValueY1_A;
                            dCursorTempB = dCursorValueY1_B;

                            dFixDisBAY1 = dCursorTempB - dCursorTempA;
                        }
                        else if (typeCursor == 2)
                        {
                            // The Y2 cursor is only available when CHMODE is below 3. Otherwise
                            // bFlag is cleared and nothing is drawn.
                            if (CHMODE < 3)
                            {
                                //Y2方向上的水平游标
                                if (dCursorValueY2_A == 0 && dCursorValueY2_B == 0)
                                {
                                    //首次显示时，默认显示在中间位置
                                    double viewMinimum3 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                                    double viewMaximum3 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;
                                    dCursorValueY2_A = viewMinimum3 + (viewMaximum3 - viewMinimum3) * 0.35;
                                    dCursorValueY2_B = viewMinimum3 + (viewMaximum3 - viewMinimum3) * 0.75;
                                }

                                dCursorTempA = dCursorValueY2_A;
                                dCursorTempB = dCursorValueY2_B;

                                dFixDisBAY2 = dCursorTempB - dCursorTempA;
                            }
                            else
                            {
                                bFlag = false;
                            }
                        }
                    }
                    else
                    {
                        //缩小时，显示游标
                        if (typeCursor == 0)
                        {

                            //X方向上的垂直游标
                            if (dCursorValueX_A == 0 && dCursorValueX_B == 0)
                            {
                                // For an X axis of 0 to 2000, A = 500 and B = 1500.
                                dCursorValueX_A = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.25;
                                dCursorValueX_B = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.75;
                            }

                            if ((dCursorValueX_A <= MyChart.ChartAreas[0].AxisX.Minimum) || (dCursorValueX_B > MyChart.ChartAreas[0].AxisX.Maximum) )
                            {
                                dCursorValueX_A = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.25;
                                dCursorValueX_B = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.75;
                            }

                            dCursorTempA = dCursorValueX_A;
                            dCursorTempB = dCursorValueX_B;

                            dFixDisBAX = dCursorTempB - dCursorTempA;
                        }
                        else if (typeCursor == 1)
                        {
                            //Y1方向上的水平游标
                            if (dCursorValueY1_A == 0 && dCursorValueY1_B == 0)
                            {
                                // For a Y axis of 0 to 10, A = 2.5 and B = 6.5.
                                dCursorValueY1_A = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.25;
                                dCursorValueY1_B = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.65;
                            }
                            dCursorTempA = dCursorValueY1_A;
                            dCursorTempB = dCursorValueY1_B;

                            dFixDisBAY1 = dCursorTempB - dCursorTempA;
                        }
                        else if (typeCursor == 2)
                        {
                            if( CHMODE < 3 )
                            { 
                                if (dCursorValueY2_A == 0 && dCursorValueY2_B == 0)
                                {
                                    // Y2 follows the same rule on AxisY2, with no range check for
                                    // cursors already placed.
                                    dCursorValueY2_A = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.35;
                                    dCursorValueY2_B = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.75;
                                }

                                dCursorTempA = dCursorValueY2_A;
                                dCursorTempB = dCursorValueY2_B;

                                dFixDisBAY2 = dCursorTempB - dCursorTempA;
                            }
                            else
                            {
                                bFlag = false;
                            }
                        }
                    }

                }
                else
                {
                    bFlag = false;
                }

                // Both lines are drawn at their positions, and the pair is passed to
                // SetCursorValueEventHandler along with the cursor type.
                if (bFlag )
                {
                    DrawCursorStripLine( typeCursor , true, dCursorTempA);
                    DrawCursorStripLine( typeCursor, false, dCursorTempB);

                    //更新游标值
                    ModbusCom.EventsFuns.SetCursorValueEventHandler(typeCursor, dCursorTempA, dCursorTempB);
                }

            }
        }

    }
}
