/*
 * Returns the tool's texts by number in the language an instance was made with; all instances
 * share one static table, and an instance keeps only the column to read.
 */
using System.Collections.Generic;

namespace BELRIVIO
{
    /// <summary>
    /// The tool's texts by number in one language: 0 en-US, 1 zh-CN, 2 zh-TW (the order of
    /// E_Cam_Integration.SetlanguageCode).
    /// </summary>
    public class LanguageCode
    {
        /// <summary>
        /// Each number maps to three strings in language order; a new text needs all three, since
        /// getLangData indexes the array by language.
        /// </summary>
        static readonly Dictionary<int, string[]> texts = new Dictionary<int, string[]>
        {
            { 320, new[] { "Start", "开始", "開始" } },
            { 389, new[] { "Table 000-099", "表格 000-099", "表格 000-099" } },
            { 390, new[] { "Table 100-199", "表格 100-199", "表格 100-199" } },
            { 391, new[] { "Table 200-299", "表格 200-299", "表格 200-299" } },
            { 392, new[] { "Table 300-399", "表格 300-399", "表格 300-399" } },
            { 393, new[] { "Table 400-499", "表格 400-499", "表格 400-499" } },
            { 394, new[] { "Table 500-599", "表格 500-599", "表格 500-599" } },
            { 395, new[] { "Table 600-699", "表格 600-699", "表格 600-699" } },
            { 396, new[] { "Table 700-799", "表格 700-799", "表格 700-799" } },
            { 400, new[] { "Change point mode (PC66) is off. Write the capture parameters?", "变化点模式 (PC66) 未启用。要写入捕获参数吗？", "變化點模式 (PC66) 未啟用。要寫入擷取參數嗎？" } },
            { 410, new[] { "Stop", "停止", "停止" } },
            { 411, new[] { "Table read from the servo.", "已从伺服读取表格。", "已從伺服讀取表格。" } },
            { 412, new[] { "Table written to the servo.", "已将表格写入伺服。", "已將表格寫入伺服。" } },
            { 415, new[] { "All data read from the servo.", "已从伺服读取全部数据。", "已從伺服讀取全部資料。" } },
            { 416, new[] { "Parameters read from the servo.", "已从伺服读取参数。", "已從伺服讀取參數。" } },
            { 417, new[] { "Parameters written to the servo.", "已将参数写入伺服。", "已將參數寫入伺服。" } },
            { 419, new[] { "Offline: the servo is not connected.", "离线：未连接伺服。", "離線：未連接伺服。" } },
        };

        /// <summary>
        /// Fixed for the instance; Form1 makes a new instance to change language.
        /// </summary>
        readonly int language;

        public LanguageCode(int language)
        {
            this.language = language;
        }

        public string getLangData(int number)
        {
            // With language 0, getLangData(419) returns "Offline: the servo is not connected."; a
            // number not in the table throws KeyNotFoundException and a language outside 0 to 2
            // throws IndexOutOfRangeException.
            return texts[number][language];
        }
    }
}
