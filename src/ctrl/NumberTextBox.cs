/*
 * A TextBox for whole numbers that swallows key presses other than digits and control characters,
 * and on validation rewrites its text as an integer clamped to MinValue through MaxValue. Text set
 * in code never passes the key filter, so it is only corrected on validation.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ResizeImg.ctrl
{
    /// <summary>
    /// 数値のみ入力できるテキストボックス
    /// </summary>
    public class NumberTextBox : TextBox
    {
        /// <summary>
        /// 最小値
        /// </summary>
        public int MinValue { get; set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public int MaxValue { get; set; }

        #region OnKeyPress

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 数字と制御キー（Backspace など）以外は入力させない
            if ((e.KeyChar < '0' || e.KeyChar > '9') && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        #endregion

        #region OnValidating

        protected override void OnValidating(CancelEventArgs e)
        {
            // 範囲外の値は範囲内に戻す（空や数値でなければ最小値）
            int val;
            // Digits too long for int fail TryParse and fall to MinValue, not MaxValue. With a
            // range of 10 to 10000, "" gives "10" and "20000" gives "10000".
            if (!int.TryParse(Text, out val) || val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;
            Text = val.ToString();
            base.OnValidating(e);
        }

        #endregion
    }
}
