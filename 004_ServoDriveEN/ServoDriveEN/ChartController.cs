/*
 * Adds an extra Y axis for one series to a Windows Forms chart. It stacks a transparent chart area
 * over the drawing area and redraws the series there, rescaled. The constructor records the first
 * area's position. AddYAxis then stores the target area and creates the axis area, shifting every
 * other area right by the offset. Finally it copies the points, scaled by the ratio of the two
 * axes' maxima, and labels them with their unscaled values. The original series stays in the new
 * area, transparent and hidden from the legend, so its range still sets the new axis scale.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace ServoDriveEN
{
    class ChartController
    {
        private Chart chart;
        private ChartArea drawArea;
        private ChartArea newYAxisArea;
        private float positionX = 3;
        private float positionY = 3;

        Color seriesColor = Color.Red;//series颜色

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="chart"></param>
        public ChartController(Chart chart)
        {
            this.chart = chart;
            // Every new axis area starts at the first area's position as it was here, before any
            // later shift moves that area.
            positionX = chart.ChartAreas[0].Position.X;
            positionY = chart.ChartAreas[0].Position.Y;
        }

        /// <summary>
        /// 添加Y轴
        /// </summary>
        /// <param name="area">折线图绘图区域的名称</param>
        /// <param name="series">添加至折线图绘图的序列</param> 
        /// <param name="axisOffset">Y坐标轴之间的比例</param>  
        public void AddYAxis(ChartArea area, Series series, float axisOffset)
        {
            this.drawArea = area;
            createYAxis(series, axisOffset);
            // The chart is updated before drawGraph reads the Maximum of both Y axes.
            chart.Update();
            drawGraph(series);
        }

        /// <summary>
        /// 创建Y 轴
        /// </summary>
        /// <param name="series">添加至折线图绘图的序列</param>   
        ///<param name="axisOffset">Y坐标轴之间的比例</param> 
        private void createYAxis(Series series, float axisOffset)
        {
            newYAxisArea = chart.ChartAreas.Add("AxisY_" + series.Name);//新创建的Y轴名称
            newYAxisArea.Position.Auto = false;//是否由程序控制
            newYAxisArea.Position.Y = positionY;//起始位置
            newYAxisArea.Position.X = positionX;
            newYAxisArea.Position.Height = drawArea.Position.Height;//绘图区域大小              
            newYAxisArea.Position.Width = drawArea.Position.Width;


            // Offsets are in chart-area percent. For example, an offset of 5 moves the drawing
            // area from X 3 to 8 while the new axis area stays at 3, so its Y axis shows to the
            // left.
            moveArea(chart.ChartAreas, newYAxisArea, axisOffset);//调用方法--移动坐标区域

            ///设置坐标轴样式
            newYAxisArea.AxisX.MajorGrid.Enabled = false;//取消X轴
            newYAxisArea.AxisX.MajorTickMark.Enabled = false;//移除坐标轴上的刻度

            newYAxisArea.AxisY.MajorGrid.Enabled = false;//取消Y轴
            newYAxisArea.AxisY.LineColor = series.Color;//设置新增坐标轴颜色

            newYAxisArea.AxisX.LabelStyle.ForeColor = Color.Transparent;//X轴标签字体颜色为 透明
            newYAxisArea.AxisX.LineColor = Color.Transparent;//X轴线的颜色 为 透明

            newYAxisArea.BackColor = Color.Transparent;//绘图背景颜色


            ///保存信息  --- 为了最后能重新把现有序列（series）添加至第一个Y轴 ，此时，已经删除这个序列
            seriesColor = series.Color;//保存序列颜色
            series.IsVisibleInLegend = false;//取消序列在图例中显示
            series.Color = Color.Transparent;//序列颜色设置为透明
            // The series stays bound to the new area so its values decide that axis's range even
            // though it is invisible.
            series.ChartArea = newYAxisArea.Name;//将来能重现加入的序列 位置
        }

        /// <summary>
        /// 移动坐标绘图区域
        /// </summary>
        /// <param name="areas"></param>
        /// <param name="unMovedArea"></param>
        /// <param name="axisOffset"></param>       
        private void moveArea(ChartAreaCollection areas, ChartArea unMovedArea, float axisOffset)
        {
            foreach (ChartArea area in areas)
            {
                //排除当前area
                if (area != unMovedArea)
                {
                    area.Position.X += axisOffset;//Y 轴位置轴偏移量=当前轴 + 偏移量
                }
            }
        }

        /// <summary>
        /// 绘制折线图
        /// </summary>
        /// <param name="series"></param>
        private void drawGraph(Series series)
        {
            // For example, a drawing-area maximum of 100 and a new-axis maximum of 10 give a
            // factor of 10, so a value of 4 is plotted at 40.
            double axisYFactor = drawArea.AxisY.Maximum / newYAxisArea.AxisY.Maximum;//获取两条轴Y轴的比值

            // The trailing space keeps the name distinct from the original series, which is still
            // in the collection.
            Series NewSeries = chart.Series.Add(series.Name + " ");
            NewSeries.Color = seriesColor;//序列颜色

            int count = series.Points.Count;//序列数据项数

            //重现添加序列点

            DataPoint dataPoint;
            for (int i = 0; i < count; i++)
            {
                dataPoint = series.Points[i];
                NewSeries.Points.AddXY(dataPoint.XValue, dataPoint.YValues[0] * axisYFactor); //序列Y值 = 直接YVAlue * 变换比(绘图Y轴的最大值和现有Y轴最大值的 比值)
            }

            for (int i = 0; i < count; i++)
            {
                // Dividing back restores the original value for the label: 40 / 10 shows 4.
                NewSeries.Points[i].Label = (NewSeries.Points[i].YValues[0] / axisYFactor).ToString();//添加数据项
            }

            NewSeries.ChartType = series.ChartType;
            NewSeries.IsValueShownAsLabel = true;//显示数据点数值
            // The copy is plotted in the drawing area so it is measured against that area's Y
            // axis.
            NewSeries.ChartArea = drawArea.Name;

        }
    }
}
