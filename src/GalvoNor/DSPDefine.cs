using System.Linq;

namespace GalvoNor
{
    /// <summary>
    /// The drive's capture channels: the items a capture can record (item 0 is none; item k is
    /// column k - 1 of the tables), their fixed-point formats and their scales to user units
    /// (value = raw · 2^-Q · scale). The scale table has one row per drive series (the 1-based
    /// number the drive reports at 0x0251, Properties.Settings ServoSeries).
    /// </summary>
    public static class DSPDefine
    {
        private static readonly string[] Items =
        {
            "無", "位置命令 (pulse)", "回授位置 (pulse)", "位置誤差 (pulse)", "位置命令頻率 (kpps)", "速度命令 (rpm)",
            "速度限制 (rpm)", "速度誤差 (rpm)", "馬達速度 (rpm)", "平均速度 (rpm)", "轉矩命令 (%)", "轉矩限制 (%)",
            "電流命令 (%)", "馬達電流 (%)", "有效負載率 (%)", "峰值負載率 (%)", "母線電壓 (V)", "類比速度命令 (V)",
            "類比轉矩命令 (V)", "負載慣量比(0.1倍)", "編碼器單圈位置 (pulse)", "數位輸入狀態", "數位輸出狀態", "再生負載率 (%)",
            "溫度 (°C)", "電角度 (度)", "U相電流 (%)", "V相電流 (%)", "d軸電流 (%)", "q軸電流 (%)", "速度前饋 (rpm)",
            "轉矩前饋 (%)", "PR路徑編號", "PR位置命令 (pulse)", "原點偏移 (pulse)", "全閉環位置 (pulse)", "全閉環誤差 (pulse)",
            "龍門位置差 (pulse)", "振動頻率 (Hz)", "共振頻率 (Hz)"
        };

        /// <summary>
        /// Row 0: the items of the older drives (SDA, SDB); row 1: the 38 items of the others
        /// (the L type's two more, the last two, are no model's here).
        /// </summary>
        public static readonly string[][] ChannelRetrieveItems = { Items.Take(21).ToArray(), Items.Take(38).ToArray() };

        /// <summary>
        /// The SDE's 38 items: all but the electrical angle and the V-phase current.
        /// </summary>
        public static readonly string[] ChannelItems_SDE = Items.Where((item, i) => i != 25 && i != 27).ToArray();

        /// <summary>
        /// Fixed-point format of each item (column k - 1 for item k): speeds, torques, currents,
        /// loads and voltages are Q13, counts are whole numbers.
        /// </summary>
        public static readonly int[][] ChannelQFormats =
        {
            Formats(20),
            Formats(Items.Length - 1)
        };

        /// <summary>
        /// Scale of each item per drive series: 2^13 is 6000 rpm, 100 % or 10 V.
        /// </summary>
        public static readonly double[,] ChannelUserScales = Scales(56, Items.Length - 1);

        private static int[] Formats(int count)
        {
            return Enumerable.Range(1, count).Select(k => Scale(k) == 1 ? 0 : 13).ToArray();
        }

        private static double Scale(int item)
        {
            string unit = Items[item];
            return unit.Contains("(rpm)") ? 6000 : unit.Contains("(%)") ? 100 : unit.Contains("(V)") ? 10 : 1;
        }

        private static double[,] Scales(int series, int count)
        {
            double[,] scales = new double[series, count];
            for (int row = 0; row < series; row++)
            {
                for (int column = 0; column < count; column++)
                    scales[row, column] = Scale(column + 1);
            }
            return scales;
        }
    }
}
