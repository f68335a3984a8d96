/*
 * Holds one parameter's address, scale, range and current value, rounding the scale to four
 * decimals when it is set through Scale.
 */
using System;
using System.Windows.Forms;

namespace UARTControlPanel
{
	public class Parameter
	{
        public byte Addr;
        private float selfScale;
        public float Scale
        {
            get { return selfScale; }
            set
            {
                //四舍五入保留4位小数，即精度为0.0001
                selfScale = (float)Math.Round(value, 4);
            }
        }

		/// <summary>
		/// 最小值
		/// </summary>
        public float MinValue = 0;
		/// <summary>
		/// 最大值
		/// </summary>
        public float MaxValue = 0;
		/// <summary>
        /// 当前值
        /// </summary>
        public float Value = 0;

        /// <summary>
        /// 数据完整性判断， 不使用默认值
        /// </summary>
        public bool DataIntact = false;

        public Parameter(float scale, byte addr)
        {
            // Writes the field directly, skipping Scale's rounding: 0.123456 stays as given here,
            // while assigning it through Scale stores 0.1235.
            selfScale = scale;
            Addr = addr;
        }

	}
}
