/*
 * Handles keyboard input for the numeric text boxes of a PID setting control, and releases the
 * control's components when it is disposed. Each KeyPress handler does two jobs. Enter moves to
 * the next box in a fixed chain and selects that box's text, and any other key is filtered. The
 * chain runs txtPressMultiS12 to S15, then txtDataPA05, 06, 07, 15, 16, 17, 19 to 22, 04, 08 to
 * 13, 23, and ends at txtDataPA24, whose handler only filters. A rejected key is cancelled by
 * overwriting e.KeyChar with character 0 so the box inserts nothing.
 */
using System;

namespace ServoDriveEN
{
    public partial class UC_PIDSetting : System.Windows.Forms.UserControl
    {

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, when disposing is true,
            // and only if the container exists. A null components field is skipped without error.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, including when disposing is false, so the base UserControl
            // always frees its own resources after the components.
            base.Dispose(disposing);
        }
        /// <summary>
        /// First box in the Enter chain and one of four boxes that also accept a minus sign. Enter
        /// (code 13) is checked first, so it never reaches the character filter below.
        /// </summary>
        private void txtPressMultiS12_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                // SelectAll runs before Focus, so the next box arrives with its current value
                // highlighted and the first digit typed there replaces it.
                this.txtPressMultiS13.SelectAll();
                this.txtPressMultiS13.Focus();
            }
            else
            {
                // Because && binds tighter than ||, this reads: (c < '0' and c is not '-' or '.')
                // or c > '9'. For example, '-' (45) is below '0' (48) but excluded, so it passes.
                // A space (32) is cancelled, and 'a' (97) is above '9' (57) and cancelled.
                // Backspace (8) skips the test, so deletion still works.
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    // Character 0 replaces the typed key, which cancels it.
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }
        /// <summary>
        /// Same Enter and filter logic as txtPressMultiS12, one step further along the chain. Minus
        /// is still accepted.
        /// </summary>
        private void txtPressMultiS13_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtPressMultiS14.SelectAll();
                this.txtPressMultiS14.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Third signed box; Enter moves on to txtPressMultiS15.
        /// </summary>
        private void txtPressMultiS14_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtPressMultiS15.SelectAll();
                this.txtPressMultiS15.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Last of the signed boxes. Enter leaves the txtPressMultiS group and jumps to
        /// txtDataPA05, the first unsigned box.
        /// </summary>
        private void txtPressMultiS15_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA05.SelectAll();
                this.txtDataPA05.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// From here on, the filter drops the '-' exception, so every txtDataPA box accepts only
        /// digits, '.', and backspace.
        /// </summary>
        private void txtDataPA05_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA06.SelectAll();
                this.txtDataPA06.Focus();
            }
            else
            {
                // Reads (c < '0' and c is not '.') or c > '9'. For example, '.' (46) passes, while
                // '-' (45) and ',' (44) are below '0' with no exception and get cancelled.
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA06_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA07.SelectAll();
                this.txtDataPA07.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Enter jumps from PA07 to PA15. The chain follows the order written in these handlers,
        /// not the numbering in the control names.
        /// </summary>
        private void txtDataPA07_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA15.SelectAll();
                this.txtDataPA15.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Continues the chain from PA15 to PA16 with the same unsigned filter.
        /// </summary>
        private void txtDataPA15_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA16.SelectAll();
                this.txtDataPA16.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA16_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA17.SelectAll();
                this.txtDataPA17.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Enter skips from PA17 to PA19. No handler in this chain targets a PA18 box.
        /// </summary>
        private void txtDataPA17_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA19.SelectAll();
                this.txtDataPA19.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Continues the chain from PA19 to PA20 with the unsigned filter.
        /// </summary>
        private void txtDataPA19_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA20.SelectAll();
                this.txtDataPA20.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA20_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA21.SelectAll();
                this.txtDataPA21.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA21_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA22.SelectAll();
                this.txtDataPA22.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Enter wraps back from PA22 to PA04, so PA04 sits between PA22 and PA08 in the keyboard
        /// order.
        /// </summary>
        private void txtDataPA22_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA04.SelectAll();
                this.txtDataPA04.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Enter moves from PA04 to PA08, skipping PA05 to PA07, which were already visited earlier
        /// in the chain.
        /// </summary>
        private void txtDataPA04_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA08.SelectAll();
                this.txtDataPA08.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA08_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA09.SelectAll();
                this.txtDataPA09.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// One step in the PA08 to PA13 run, which moves through consecutive numbers.
        /// </summary>
        private void txtDataPA09_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA10.SelectAll();
                this.txtDataPA10.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA10_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA11.SelectAll();
                this.txtDataPA11.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA11_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA12.SelectAll();
                this.txtDataPA12.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        private void txtDataPA12_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA13.SelectAll();
                this.txtDataPA13.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Enter leaves the PA08 to PA13 run and jumps to PA23.
        /// </summary>
        private void txtDataPA13_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA23.SelectAll();
                this.txtDataPA23.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// Second-to-last link. Enter moves to txtDataPA24, where the chain stops.
        /// </summary>
        private void txtDataPA23_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //回车将光标移向下一个文本框，并将文本选中
            if (e.KeyChar == 13)
            {
                this.txtDataPA24.SelectAll();
                this.txtDataPA24.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }

            }
        }

        /// <summary>
        /// End of the chain. Enter does not move focus anywhere; it is simply let through
        /// unfiltered. The filter is written as a single guard excluding Enter and backspace, but
        /// it accepts the same characters as the other txtDataPA boxes.
        /// </summary>
        private void txtDataPA24_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //添加事件处理程序来阻止非数字字符的输入
            if (e.KeyChar != 13 && e.KeyChar != 8)
            {//当输入的不是回车键和退格键时
                // Same precedence as the other handlers: (c < '0' and c is not '.') or c > '9'.
                // For example, '7' (55) passes, while '-' (45) and 'e' (101) are cancelled.
                if (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9')
                {//只允许输入数字和小数点
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtPressMultiS12_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
