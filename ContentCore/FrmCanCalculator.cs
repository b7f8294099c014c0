/*
 * A modal dialog that searches every BS1, BS2 and BRP combination for one that yields the typed
 * rate exactly. The Calculate button and OK both run Compute, and OK closes the dialog only when
 * every needed rate is found. The result is published by replacing the static canBaud, which
 * callers read after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;

namespace ContentCore
{
    /// <summary>
    /// CAN bit-timing calculator: finds BS1, BS2, BRP and SJW for a wanted rate by the formula the
    /// panels use to show one, kbps = 60000 / ((BS1 + 2 + BS2 + 1) * (BRP + 1)). On OK the values
    /// stay in canBaud (…Z arbitration phase, …D data phase).
    /// </summary>
    public class FrmCanCalculator : Form
    {
        /// <summary>
        /// Replaced by a new object on each successful Compute; after a non-FD compute the …D
        /// fields stay null.
        /// </summary>
        public static CanBaud canBaud = new CanBaud();

        private readonly ISimpleLogger logger;
        private readonly bool isCanFd;
        private readonly TextBox txtRate = new TextBox { Location = new Point(150, 15), Width = 100, Text = "500" };
        private readonly TextBox txtDataRate = new TextBox { Location = new Point(150, 45), Width = 100, Text = "2000" };
        private readonly Label lblResult = new Label { Location = new Point(15, 110), Size = new Size(340, 60) };
        /// <summary>
        /// Each holds {BS1, BS2, BRP, SJW} from Calculate, or null when no setting fits.
        /// </summary>
        private int[] arbitration;
        private int[] data;

        public FrmCanCalculator(bool isCanFd, ISimpleLogger logger)
        {
            this.isCanFd = isCanFd;
            this.logger = logger;
            Text = "波特率计算器";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(370, 220);
            Button btnCalc = new Button { Text = "计算", Location = new Point(270, 14) };
            Button btnOk = new Button { Text = "确定", Location = new Point(190, 180) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(275, 180), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "仲裁段波特率(kbps)", Location = new Point(15, 18), AutoSize = true }, txtRate, btnCalc, lblResult, btnOk, btnCancel });
            // The data-phase rate is only shown, and only read by Compute, for CAN FD.
            if (isCanFd)
                Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "数据段波特率(kbps)", Location = new Point(15, 48), AutoSize = true }, txtDataRate });
            btnCalc.Click += (s, e) => Compute();
            // Compute runs again on OK, so a rate edited after the last Calculate click is still
            // what gets stored.
            btnOk.Click += (s, e) =>
            {
                if (Compute())
                    DialogResult = DialogResult.OK;
            };
            CancelButton = btnCancel;
        }

        /// <summary>
        /// BS1 (0–63), BS2 (0–7), BRP (0–255) and SJW giving exactly kbps, with the sample point
        /// (BS1 + 2) / (BS1 + BS2 + 3) nearest 80 %; null when no setting gives that rate.
        /// </summary>
        public static int[] Calculate(int kbps)
        {
            int[] best = null;
            double bestError = double.MaxValue;
            // BRP is the outer loop and only a strictly smaller error replaces best, so on a tie
            // the lowest BRP, then the lowest BS2, wins. Example for 500: 60000 / 500 = 120 time
            // quanta. BRP 1 gives 60 quanta, and its best is BS1 50, BS2 7 (52/60, error 0.067).
            // BRP 2 gives 40 quanta with BS1 30, BS2 7, sample point 32/40 = 0.8 exactly, so the
            // result is {30, 7, 2, 3}.
            for (int brp = 0; brp <= 255; brp++)
                for (int bs2 = 0; bs2 <= 7; bs2++)
                    for (int bs1 = 0; bs1 <= 63; bs1++)
                    {
                        // The remainder test keeps integer division from accepting a near miss
                        // such as 60000 / 119 = 504. A kbps of zero or below can never match, so
                        // Calculate returns null for it.
                        if (60000 % ((bs1 + bs2 + 3) * (brp + 1)) != 0 || 60000 / ((bs1 + bs2 + 3) * (brp + 1)) != kbps)
                            continue;
                        double error = Math.Abs((bs1 + 2.0) / (bs1 + bs2 + 3) - 0.8);
                        if (error < bestError)
                        {
                            bestError = error;
                            // SJW is BS2 capped at 3.
                            best = new[] { bs1, bs2, brp, Math.Min(bs2, 3) };
                        }
                    }
            return best;
        }

        private bool Compute()
        {
            int rate, dataRate = 0;
            // Text that is not an integer gives null, the same as a rate with no exact setting.
            arbitration = int.TryParse(txtRate.Text, out rate) ? Calculate(rate) : null;
            data = !isCanFd ? null : int.TryParse(txtDataRate.Text, out dataRate) ? Calculate(dataRate) : null;
            if (arbitration == null || (isCanFd && data == null))
            {
                lblResult.Text = "";
                // The warning names the arbitration text when both fail.
                logger.Trace("无法得到该波特率: " + (arbitration == null ? txtRate.Text : txtDataRate.Text), TraceType.Warn);
                return false;
            }
            canBaud = new CanBaud
            {
                BS1Z = arbitration[0].ToString(), BS2Z = arbitration[1].ToString(), BRPZ = arbitration[2].ToString(), SJWZ = arbitration[3].ToString()
            };
            lblResult.Text = string.Format("仲裁段: BS1={0} BS2={1} BRP={2} SJW={3}", arbitration[0], arbitration[1], arbitration[2], arbitration[3]);
            if (isCanFd)
            {
                canBaud.BS1D = data[0].ToString();
                canBaud.BS2D = data[1].ToString();
                canBaud.BRPD = data[2].ToString();
                canBaud.SJWD = data[3].ToString();
                lblResult.Text += string.Format("\n数据段: BS1={0} BS2={1} BRP={2} SJW={3}", data[0], data[1], data[2], data[3]);
            }
            return true;
        }
    }
}
