/*
 * Supplies the data tables and start-up sequence for a servo parameter setup form. Most tables
 * come in three parallel text sets (traditional Chinese, simplified Chinese, English) that share
 * one index layout: sub-panel captions per control mode, and DI and DO function lists per mode.
 * Further tables hold the default list positions for twelve DI and six DO selectors, and paired
 * address/data strings. The constructor builds the designer controls, prepares the main panel and
 * selects the first control mode. It then runs the initial read and pulse-form setup, groups the
 * DI/DO controls into arrays, hides the tab headers, wires the parameter handler's events and
 * applies a non-default language.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;


namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// Summary description for Para_init.
    /// </summary>
    internal partial class Para_init : GalvoNor.FunctionDlg.FunctionForm
    {
        
        #region 變數定義
        // 宣告Servo參數讀寫物件
        ServoParameterHandler servoParameterHandler = new ServoParameterHandler();

        // 宣告marshal所需變數       
        StringBuilder sb = new StringBuilder(256);

        /// <summary>
        /// Starts as an empty string rather than null, so string members such as Length or
        /// comparisons can be used on it before anything assigns a name without raising a
        /// NullReferenceException; nothing in this part of the class assigns it.
        /// </summary>
        string parameterFileName = "";

        /// <summary>
        /// Subpanel Button Text arrays.
        /// <para>First dimension: 9 kinds of control modes</para>
        /// <para>Second dimension: number of buttons of each control mode (DI/DO setting is not included)</para> 
        /// <para>Second dimension should be the biggest one.</para>
        /// </summary>
        string[][] SubBtnText_T = new string[][] {
            
            new string[] {"DI / DO 設定", "一般參數設定", "位置模式設定"},                                                              // 0 => Position mode
            new string[] {"DI / DO 設定","一般參數設定", "位置模式設定", "PR模式設定"},                                                    // 1 => PR mode
            new string[] {"DI / DO 設定","一般參數設定", "速度模式設定","內部速度 / 扭矩"},                                                // 2 => Speed mode
            new string[] {"DI / DO 設定","一般參數設定", "扭矩模式設定","內部速度 / 扭矩"},                                                // 3 => Torque mode
            new string[] {"DI / DO 設定","一般參數設定", "位置模式設定","速度模式設定","內部速度 / 扭矩"},                                  // 4 => Position & Speed mode
            new string[] {"DI / DO 設定","一般參數設定", "位置模式設定","扭矩模式設定","內部速度 / 扭矩"},                                  // 5 => Position & Torque mode
            new string[] {"DI / DO 設定","一般參數設定", "位置模式設定","PR模式設定","速度模式設定","內部速度 / 扭矩"},                   // 6 => Position & PR & Speed mode
            new string[] {"DI / DO 設定","一般參數設定", "位置模式設定","PR模式設定","扭矩模式設定","內部速度 / 扭矩"},                   // 7 => Position & PR & Torque mode
            new string[] {"DI / DO 設定","一般參數設定", "速度模式設定","扭矩模式設定","內部速度 / 扭矩"}                                // 8 => Speed & Torque mode
        };
        /// <summary>
        /// Same nine-row layout as SubBtnText_T, written in simplified Chinese characters. Row i of
        /// every caption set has the same number of entries (3, 4, 4, 4, 5, 5, 6, 6, 5 for rows 0
        /// to 8), so a button count taken from one set can index any other set. If a caption is
        /// added to one set's row but not the others, indexing the shorter row with that count
        /// throws IndexOutOfRangeException.
        /// </summary>
        string[][] SubBtnText_C = new string[][] {

            new string[] {"DI / DO 设定", "一般参数设定", "位置模式设定"},                                                              // 0 => Position mode
            new string[] {"DI / DO 设定","一般参数设定", "位置模式设定", "PR模式设定"},                                                    // 1 => PR mode
            new string[] {"DI / DO 设定","一般参数设定", "速度模式设定","内部速度 / 扭矩"},                                                // 2 => Speed mode
            new string[] {"DI / DO 设定","一般参数设定", "扭矩模式设定","内部速度 / 扭矩"},                                                // 3 => Torque mode
            new string[] {"DI / DO 设定","一般参数设定", "位置模式设定","速度模式设定","内部速度 / 扭矩"},                                  // 4 => Position & Speed mode
            new string[] {"DI / DO 设定","一般参数设定", "位置模式设定","扭矩模式设定","内部速度 / 扭矩"},                                  // 5 => Position & Torque mode
            new string[] {"DI / DO 设定","一般参数设定", "位置模式设定","PR模式设定","速度模式设定","内部速度 / 扭矩"},                   // 6 => Position & PR & Speed mode
            new string[] {"DI / DO 设定","一般参数设定", "位置模式设定","PR模式设定","扭矩模式设定","内部速度 / 扭矩"},                   // 7 => Position & PR & Torque mode
            new string[] {"DI / DO 设定","一般参数设定", "速度模式设定","扭矩模式设定","内部速度 / 扭矩"}                                // 8 => Speed & Torque mode
        };
        /// <summary>
        /// English counterpart of the two Chinese caption sets, row for row. Each row begins with
        /// the DI/DO entry and the common-setup entry, followed by the mode-specific panels.
        /// Example: mode 4 gives five captions, "DI / DO Setup", "Common Setup", "Pt Mode Setup",
        /// "Speed Mode Setup" and "Internal S / T". Rows 6 and 7 are the longest at six captions,
        /// so any layout that must fit every mode has to allow six buttons.
        /// </summary>
        string[][] SubBtnText_U = new string[][] {

            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup"},                                                                                                // 0 => Position mode
            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup", "PR Mode Setup"},                                                                               // 1 => PR mode
            new string[] {"DI / DO Setup","Common Setup", "Speed Mode Setup","Internal S / T"},                                                   // 2 => Speed mode
            new string[] {"DI / DO Setup","Common Setup", "Torque Mode Setup","Internal S / T"},                                                // 3 => Torque mode
            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup","Speed Mode Setup","Internal S / T"},                                  // 4 => Position & Speed mode
            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup","Torque Mode Setup","Internal S / T"},                               // 5 => Position & Torque mode
            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup","PR Mode Setup","Speed Mode Setup","Internal S / T"},                   // 6 => Position & PR & Speed mode
            new string[] {"DI / DO Setup","Common Setup", "Pt Mode Setup","PR Mode Setup","Torque Mode Setup","Internal S / T"},                   // 7 => Position & PR & Torque mode
            new string[] {"DI / DO Setup","Common Setup", "Speed Mode Setup","Torque Mode Setup","Internal S / T"}                        // 8 => Speed & Torque mode
        };

        /// <summary>
        /// String of matrix combobox1 content.
        /// </summary>
        string[][] DI_Matrix_T = new string[][] {
  /* DI of Position mode                */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 復歸",           "[0x03]PC: 比例控制",			 "[0x04]TL: 轉矩限制選擇",    "[0x05]TL1: 內部轉矩限制選擇",                                      "[0x06]SP1: 速度選擇1",     "[0x07]SP2: 速度選擇2",     "[0x08]SP3: 速度選擇3",      "[0x09]ST1/RS2: 正轉啟動/逆轉選擇",         "[0x0A]ST2/RS1: 逆轉啟動/正轉選擇",     "[0x0B]ORGP: 復歸原點",     "[0x0C]SHOM: 回歸原點",      "[0x0D]CM1: 電子齒輪選擇1",              "[0x0E]CM2: 電子齒輪選擇2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切換信號",         "[0x11]LOP: 控制切換",            "[0x12]EMG: 外部緊急停止",       "[0x13]POS1: 位置命令選擇1",     "[0x14]POS2: 位置命令選擇2",     "[0x15]POS3: 位置命令選擇3",     "[0x16]CTRG: 位置命令觸發",            "[0x18]LSP: 正轉行程極限",    "[0x19]LSN: 逆轉行程極限",    "[0x1A]POS4: 位置命令選擇4",     "[0x1B]POS5: 位置命令選擇5",     "[0x1C]POS6: 位置命令選擇6",    "[0x1D]INHP: 脈波輸入禁止",        "[0x1E]EV1: 事件觸發Pr命令1",               "[0x1F]EV2: 事件觸發Pr命令2",           "[0x20]EV3: 事件觸發Pr命令3",            "[0x21]EV4: 事件觸發Pr命令4",                "[0x22]ABSE/ABSM: 台達/三菱絕對型系統致能",                      "[0x23]ABSC: 絕對型系統原點設定",                "[0x24]STOP: PR模式馬達停止運轉訊號"},
  /* DI of PR mode                      */ new string[]{"[0x00]不作用", "[0x01]SON: 伺服 ON", "[0x02]RES: 復歸", "[0x03]PC: 比例控制", "[0x04]TL: 轉矩限制選擇", "[0x05]TL1: 內部轉矩限制選擇", "[0x06]SP1: 速度選擇1", "[0x07]SP2: 速度選擇2", "[0x08]SP3: 速度選擇3", "[0x09]ST1/RS2: 正轉啟動/逆轉選擇", "[0x0A]ST2/RS1: 逆轉啟動/正轉選擇", "[0x0B]ORGP: 復歸原點", "[0x0C]SHOM: 回歸原點", "[0x0D]CM1: 電子齒輪選擇1", "[0x0E]CM2: 電子齒輪選擇2", "[0x0F]CR: 清除", "[0x10]CDP: 增益切換信號", "[0x11]LOP: 控制切換", "[0x12]EMG: 外部緊急停止", "[0x13]POS1: 位置命令選擇1", "[0x14]POS2: 位置命令選擇2", "[0x15]POS3: 位置命令選擇3", "[0x16]CTRG: 位置命令觸發", "[0x18]LSP: 正轉行程極限", "[0x19]LSN: 逆轉行程極限", "[0x1A]POS4: 位置命令選擇4", "[0x1B]POS5: 位置命令選擇5", "[0x1C]POS6: 位置命令選擇6", "[0x1D]INHP: 脈波輸入禁止", "[0x1E]EV1: 事件觸發Pr命令1", "[0x1F]EV2: 事件觸發Pr命令2", "[0x20]EV3: 事件觸發Pr命令3", "[0x21]EV4: 事件觸發Pr命令4", "[0x22]ABSE/ABSM: 台達/三菱絕對型系統致能", "[0x23]ABSC: 絕對型系統原點設定", "[0x24]STOP: PR模式馬達停止運轉訊號", "[0x28]MD1: 刀庫模式的模式切換輸入1", "[0x29]MD2: 刀庫模式的模式切換輸入2", "[0x2A]MPD1: 刀庫模式的手動連續運轉", "[0x2B]MPD2: 刀庫模式的手動單步運轉", "[0x2C]SPS: 刀庫模式的二段速度選擇"},
  /* DI of Speed mode                   */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 復歸",           "[0x03]PC: 比例控制",			 "[0x04]TL: 轉矩限制選擇",                                                      "[0x06]SP1: 速度選擇1",     "[0x07]SP2: 速度選擇2",     "[0x08]SP3: 速度選擇3",      "[0x09]ST1/RS2: 正轉啟動/逆轉選擇",         "[0x0A]ST2/RS1: 逆轉啟動/正轉選擇",     "[0x0B]ORGP: 復歸原點",     "[0x0C]SHOM: 回歸原點",      "[0x0D]CM1: 電子齒輪選擇1",              "[0x0E]CM2: 電子齒輪選擇2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切換信號",         "[0x11]LOP: 控制切換",            "[0x12]EMG: 外部緊急停止",       "[0x13]POS1: 位置命令選擇1",     "[0x14]POS2: 位置命令選擇2",     "[0x15]POS3: 位置命令選擇3",     "[0x16]CTRG: 位置命令觸發",            "[0x18]LSP: 正轉行程極限",    "[0x19]LSN: 逆轉行程極限",    "[0x1A]POS4: 位置命令選擇4",     "[0x1B]POS5: 位置命令選擇5",     "[0x1C]POS6: 位置命令選擇6",    "[0x1D]INHP: 脈波輸入禁止",        "[0x1E]EV1: 事件觸發Pr命令1",               "[0x1F]EV2: 事件觸發Pr命令2",           "[0x20]EV3: 事件觸發Pr命令3",            "[0x21]EV4: 事件觸發Pr命令4",                "[0x22]ABSE/ABSM: 台達/三菱絕對型系統致能",                      "[0x23]ABSC: 絕對型系統原點設定",                "[0x24]STOP: PR模式馬達停止運轉訊號"   ,    "[0x25]CAM: 電子凸輪嚙合控制"      },
  /* DI of Position & Speed mode        */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 復歸",           "[0x03]PC: 比例控制",			 "[0x04]TL: 轉矩限制選擇",    "[0x05]TL1: 內部轉矩限制選擇",                                      "[0x06]SP1: 速度選擇1",     "[0x07]SP2: 速度選擇2",     "[0x08]SP3: 速度選擇3",      "[0x09]ST1/RS2: 正轉啟動/逆轉選擇",         "[0x0A]ST2/RS1: 逆轉啟動/正轉選擇",     "[0x0B]ORGP: 復歸原點",     "[0x0C]SHOM: 回歸原點",      "[0x0D]CM1: 電子齒輪選擇1",              "[0x0E]CM2: 電子齒輪選擇2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切換信號",         "[0x11]LOP: 控制切換",            "[0x12]EMG: 外部緊急停止",       "[0x13]POS1: 位置命令選擇1",     "[0x14]POS2: 位置命令選擇2",     "[0x15]POS3: 位置命令選擇3",     "[0x16]CTRG: 位置命令觸發",            "[0x18]LSP: 正轉行程極限",    "[0x19]LSN: 逆轉行程極限",    "[0x1A]POS4: 位置命令選擇4",     "[0x1B]POS5: 位置命令選擇5",     "[0x1C]POS6: 位置命令選擇6",    "[0x1D]INHP: 脈波輸入禁止",        "[0x1E]EV1: 事件觸發Pr命令1",               "[0x1F]EV2: 事件觸發Pr命令2",           "[0x20]EV3: 事件觸發Pr命令3",            "[0x21]EV4: 事件觸發Pr命令4",                "[0x22]ABSE/ABSM: 台達/三菱絕對型系統致能",                      "[0x23]ABSC: 絕對型系統原點設定",                "[0x24]STOP: PR模式馬達停止運轉訊號",                                                    "[0x28]MD1: 刀庫模式的模式切換輸入1",            "[0x29]MD2: 刀庫模式的模式切換輸入2",            "[0x2A]MPD1: 刀庫模式的手動連續運轉",            "[0x2B]MPD2: 刀庫模式的手動單步運轉",                            "[0x2C]SPS: 刀庫模式的二段速度選擇"},
  /* DI of Position & Torque mode       */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 復歸",           "[0x03]PC: 比例控制",			 "[0x04]TL: 轉矩限制選擇",    "[0x05]TL1: 內部轉矩限制選擇",                                      "[0x06]SP1: 速度選擇1",     "[0x07]SP2: 速度選擇2",     "[0x08]SP3: 速度選擇3",      "[0x09]ST1/RS2: 正轉啟動/逆轉選擇",         "[0x0A]ST2/RS1: 逆轉啟動/正轉選擇",     "[0x0B]ORGP: 復歸原點",     "[0x0C]SHOM: 回歸原點",      "[0x0D]CM1: 電子齒輪選擇1",              "[0x0E]CM2: 電子齒輪選擇2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切換信號",         "[0x11]LOP: 控制切換",            "[0x12]EMG: 外部緊急停止",       "[0x13]POS1: 位置命令選擇1",     "[0x14]POS2: 位置命令選擇2",     "[0x15]POS3: 位置命令選擇3",     "[0x16]CTRG: 位置命令觸發",            "[0x18]LSP: 正轉行程極限",    "[0x19]LSN: 逆轉行程極限",    "[0x1A]POS4: 位置命令選擇4",     "[0x1B]POS5: 位置命令選擇5",     "[0x1C]POS6: 位置命令選擇6",    "[0x1D]INHP: 脈波輸入禁止",        "[0x1E]EV1: 事件觸發Pr命令1",               "[0x1F]EV2: 事件觸發Pr命令2",           "[0x20]EV3: 事件觸發Pr命令3",            "[0x21]EV4: 事件觸發Pr命令4",                "[0x22]ABSE/ABSM: 台達/三菱絕對型系統致能",                      "[0x23]ABSC: 絕對型系統原點設定",                "[0x24]STOP: PR模式馬達停止運轉訊號",                                                    "[0x28]MD1: 刀庫模式的模式切換輸入1",            "[0x29]MD2: 刀庫模式的模式切換輸入2",            "[0x2A]MPD1: 刀庫模式的手動連續運轉",            "[0x2B]MPD2: 刀庫模式的手動單步運轉",                            "[0x2C]SPS: 刀庫模式的二段速度選擇"}
        };

        /// <summary>
        /// Simplified Chinese copy of DI_Matrix_T with the same five rows in the same order. Each
        /// entry carries its function code in its "[0xNN]" prefix, and a list position differs from
        /// that code wherever codes are skipped. 0x17 is absent, so from position 23 onward the
        /// code runs one ahead: position 23 holds "[0x18]LSP". The Speed row also lacks 0x05, so
        /// from position 5 its entries sit one place earlier than in the Position row: its position
        /// 5 is "[0x06]SP1".
        /// </summary>
        string[][] DI_Matrix_C = new string[][] {
  /* DI of Position mode                */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 复归",           "[0x03]PC: 比例控制",			 "[0x04]TL: 转矩限制选择",    "[0x05]TL1: 内部转矩限制选择",                                      "[0x06]SP1: 速度选择1",     "[0x07]SP2: 速度选择2",     "[0x08]SP3: 速度选择3",      "[0x09]ST1/RS2: 正转启动/逆转选择",         "[0x0A]ST2/RS1: 逆转启动/正转选择",     "[0x0B]ORGP: 复归原点",     "[0x0C]SHOM: 回归原点",      "[0x0D]CM1: 电子齿轮选择1",              "[0x0E]CM2: 电子齿轮选择2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切换信号",         "[0x11]LOP: 控制切换",            "[0x12]EMG: 外部紧急停止",       "[0x13]POS1: 位置命令选择1",     "[0x14]POS2: 位置命令选择2",     "[0x15]POS3: 位置命令选择3",     "[0x16]CTRG: 位置命令触发",            "[0x18]LSP: 正转行程极限",    "[0x19]LSN: 逆转行程极限",    "[0x1A]POS4: 位置命令选择4",     "[0x1B]POS5: 位置命令选择5",     "[0x1C]POS6: 位置命令选择6",    "[0x1D]INHP: 脉波输入禁止",        "[0x1E]EV1: 事件触发Pr命令1",               "[0x1F]EV2: 事件触发Pr命令2",           "[0x20]EV3: 事件触发Pr命令3",            "[0x21]EV4: 事件触发Pr命令4",                "[0x22]ABSE/ABSM: 台达/三菱绝对型系统致能",                      "[0x23]ABSC: 绝对型系统原点设定",                "[0x24]STOP: PR模式马达停止运转讯号"},
  /* DI of PR mode                      */ new string[]{"[0x00]不作用", "[0x01]SON: 伺服 ON", "[0x02]RES: 复归", "[0x03]PC: 比例控制", "[0x04]TL: 转矩限制选择", "[0x05]TL1: 内部转矩限制选择", "[0x06]SP1: 速度选择1", "[0x07]SP2: 速度选择2", "[0x08]SP3: 速度选择3", "[0x09]ST1/RS2: 正转启动/逆转选择", "[0x0A]ST2/RS1: 逆转启动/正转选择", "[0x0B]ORGP: 复归原点", "[0x0C]SHOM: 回归原点", "[0x0D]CM1: 电子齿轮选择1", "[0x0E]CM2: 电子齿轮选择2", "[0x0F]CR: 清除", "[0x10]CDP: 增益切换信号", "[0x11]LOP: 控制切换", "[0x12]EMG: 外部紧急停止", "[0x13]POS1: 位置命令选择1", "[0x14]POS2: 位置命令选择2", "[0x15]POS3: 位置命令选择3", "[0x16]CTRG: 位置命令触发", "[0x18]LSP: 正转行程极限", "[0x19]LSN: 逆转行程极限", "[0x1A]POS4: 位置命令选择4", "[0x1B]POS5: 位置命令选择5", "[0x1C]POS6: 位置命令选择6", "[0x1D]INHP: 脉波输入禁止", "[0x1E]EV1: 事件触发Pr命令1", "[0x1F]EV2: 事件触发Pr命令2", "[0x20]EV3: 事件触发Pr命令3", "[0x21]EV4: 事件触发Pr命令4", "[0x22]ABSE/ABSM: 台达/三菱绝对型系统致能", "[0x23]ABSC: 绝对型系统原点设定", "[0x24]STOP: PR模式马达停止运转讯号", "[0x28]MD1: 刀库模式的模式切换输入1", "[0x29]MD2: 刀库模式的模式切换输入2", "[0x2A]MPD1: 刀库模式的手动连续运转", "[0x2B]MPD2: 刀库模式的手动单步运转", "[0x2C]SPS: 刀库模式的二段速度选择"},
  /* DI of Speed mode                   */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 复归",           "[0x03]PC: 比例控制",			 "[0x04]TL: 转矩限制选择",                                                      "[0x06]SP1: 速度选择1",     "[0x07]SP2: 速度选择2",     "[0x08]SP3: 速度选择3",      "[0x09]ST1/RS2: 正转启动/逆转选择",         "[0x0A]ST2/RS1: 逆转启动/正转选择",     "[0x0B]ORGP: 复归原点",     "[0x0C]SHOM: 回归原点",      "[0x0D]CM1: 电子齿轮选择1",              "[0x0E]CM2: 电子齿轮选择2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切换信号",         "[0x11]LOP: 控制切换",            "[0x12]EMG: 外部紧急停止",       "[0x13]POS1: 位置命令选择1",     "[0x14]POS2: 位置命令选择2",     "[0x15]POS3: 位置命令选择3",     "[0x16]CTRG: 位置命令触发",            "[0x18]LSP: 正转行程极限",    "[0x19]LSN: 逆转行程极限",    "[0x1A]POS4: 位置命令选择4",     "[0x1B]POS5: 位置命令选择5",     "[0x1C]POS6: 位置命令选择6",    "[0x1D]INHP: 脉波输入禁止",        "[0x1E]EV1: 事件触发Pr命令1",               "[0x1F]EV2: 事件触发Pr命令2",           "[0x20]EV3: 事件触发Pr命令3",            "[0x21]EV4: 事件触发Pr命令4",                "[0x22]ABSE/ABSM: 台达/三菱绝对型系统致能",                      "[0x23]ABSC: 绝对型系统原点设定",                "[0x24]STOP: PR模式马达停止运转讯号"   ,    "[0x25]CAM: 电子凸轮啮合控制"      },
  /* DI of Position & Speed mode        */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 复归",           "[0x03]PC: 比例控制",			 "[0x04]TL: 转矩限制选择",    "[0x05]TL1: 内部转矩限制选择",                                      "[0x06]SP1: 速度选择1",     "[0x07]SP2: 速度选择2",     "[0x08]SP3: 速度选择3",      "[0x09]ST1/RS2: 正转启动/逆转选择",         "[0x0A]ST2/RS1: 逆转启动/正转选择",     "[0x0B]ORGP: 复归原点",     "[0x0C]SHOM: 回归原点",      "[0x0D]CM1: 电子齿轮选择1",              "[0x0E]CM2: 电子齿轮选择2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切换信号",         "[0x11]LOP: 控制切换",            "[0x12]EMG: 外部紧急停止",       "[0x13]POS1: 位置命令选择1",     "[0x14]POS2: 位置命令选择2",     "[0x15]POS3: 位置命令选择3",     "[0x16]CTRG: 位置命令触发",            "[0x18]LSP: 正转行程极限",    "[0x19]LSN: 逆转行程极限",    "[0x1A]POS4: 位置命令选择4",     "[0x1B]POS5: 位置命令选择5",     "[0x1C]POS6: 位置命令选择6",    "[0x1D]INHP: 脉波输入禁止",        "[0x1E]EV1: 事件触发Pr命令1",               "[0x1F]EV2: 事件触发Pr命令2",           "[0x20]EV3: 事件触发Pr命令3",            "[0x21]EV4: 事件触发Pr命令4",                "[0x22]ABSE/ABSM: 台达/三菱绝对型系统致能",                      "[0x23]ABSC: 绝对型系统原点设定",                "[0x24]STOP: PR模式马达停止运转讯号"                                                  ,"[0x28]MD1: 刀库模式的模式切换输入1","[0x29]MD2: 刀库模式的模式切换输入2","[0x2A]MPD1: 刀库模式的手动连续运转","[0x2B]MPD2: 刀库模式的手动单步运转","[0x2C]SPS: 刀库模式的二段速度选择"},
  /* DI of Position & Torque mode       */ new string[]{"[0x00]不作用",  "[0x01]SON: 伺服 ON",          "[0x02]RES: 复归",           "[0x03]PC: 比例控制",			 "[0x04]TL: 转矩限制选择",    "[0x05]TL1: 内部转矩限制选择",                                      "[0x06]SP1: 速度选择1",     "[0x07]SP2: 速度选择2",     "[0x08]SP3: 速度选择3",      "[0x09]ST1/RS2: 正转启动/逆转选择",         "[0x0A]ST2/RS1: 逆转启动/正转选择",     "[0x0B]ORGP: 复归原点",     "[0x0C]SHOM: 回归原点",      "[0x0D]CM1: 电子齿轮选择1",              "[0x0E]CM2: 电子齿轮选择2",          "[0x0F]CR: 清除",            "[0x10]CDP: 增益切换信号",         "[0x11]LOP: 控制切换",            "[0x12]EMG: 外部紧急停止",       "[0x13]POS1: 位置命令选择1",     "[0x14]POS2: 位置命令选择2",     "[0x15]POS3: 位置命令选择3",     "[0x16]CTRG: 位置命令触发",            "[0x18]LSP: 正转行程极限",    "[0x19]LSN: 逆转行程极限",    "[0x1A]POS4: 位置命令选择4",     "[0x1B]POS5: 位置命令选择5",     "[0x1C]POS6: 位置命令选择6",    "[0x1D]INHP: 脉波输入禁止",        "[0x1E]EV1: 事件触发Pr命令1",               "[0x1F]EV2: 事件触发Pr命令2",           "[0x20]EV3: 事件触发Pr命令3",            "[0x21]EV4: 事件触发Pr命令4",                "[0x22]ABSE/ABSM: 台达/三菱绝对型系统致能",                      "[0x23]ABSC: 绝对型系统原点设定",                "[0x24]STOP: PR模式马达停止运转讯号"                                                  ,"[0x28]MD1: 刀库模式的模式切换输入1","[0x29]MD2: 刀库模式的模式切换输入2","[0x2A]MPD1: 刀库模式的手动连续运转","[0x2B]MPD2: 刀库模式的手动单步运转","[0x2C]SPS: 刀库模式的二段速度选择"}
      };

        /// <summary>
        /// English DI function lists, parallel entry for entry with the two Chinese sets, so a
        /// selected index names the same function whichever set is on display. Row lengths are 36,
        /// 41, 36, 41 and 41. The PR, Position &amp; Speed and Position &amp; Torque rows add 0x28
        /// to 0x2C at positions 36 to 40. The Speed row ends with 0x25 CAM at position 35, one past
        /// its STOP entry at 34.
        /// </summary>
        string[][] DI_Matrix_U = new string[][] {
            
  /* DI of Position mode                */ new string[]{"[0x00]Disabled",  "[0x01]SON: Servo ON",          "[0x02]RES: Reset",           "[0x03]PC: Proportion control",			 "[0x04]TL: Torque limit option",    "[0x05]TL1: Inner torque limit option",                                      "[0x06]SP1: Speed option 1",     "[0x07]SP2: Speed option 2",     "[0x08]SP3: Speed option 3",      "[0x09]ST1/RS2: Forward rotation/Reverse rotation option",         "[0x0A]ST2/RS1: Reverse rotation/Forward rotation option",     "[0x0B]ORGP: Origin positioned",     "[0x0C]SHOM: Start Home moving",      "[0x0D]CM1: Electronic gear option 1",              "[0x0E]CM2: Electronic gear option 2",          "[0x0F]CR: Clear",            "[0x10]CDP: Gain switch option",         "[0x11]LOP: Control mode switch",            "[0x12]EMG: External emergency stop",       "[0x13]POS1: Position command option 1",     "[0x14]POS2: Position command option 2",     "[0x15]POS3: Position command option 3",     "[0x16]CTRG: Position command trigger",            "[0x18]LSP: Forward inhibit limit",    "[0x19]LSN: Reverse inhibit limit",    "[0x1A]POS4: Position command option 4",     "[0x1B]POS5: Position command option 5",     "[0x1C]POS6: Position command option 6",    "[0x1D]INHP: Pulse inhibit input",        "[0x1E]EV1: Event trigger command 1",               "[0x1F]EV2: Event trigger command 2",           "[0x20]EV3: Event trigger command 3",            "[0x21]EV4: Event trigger command 4",                "[0x22]ABSE/ABSM: Delta/Mitsubishi Absolute System Enable",                      "[0x23]ABSC: Absolute system origin setting",                "[0x24]STOP: PR mode motor stop signal"},
  /* DI of PR mode                      */ new string[]{ "[0x00]Disabled", "[0x01]SON: Servo ON", "[0x02]RES: Reset", "[0x03]PC: Proportion control", "[0x04]TL: Torque limit option", "[0x05]TL1: Inner torque limit option", "[0x06]SP1: Speed option 1", "[0x07]SP2: Speed option 2", "[0x08]SP3: Speed option 3", "[0x09]ST1/RS2: Forward rotation/Reverse rotation option", "[0x0A]ST2/RS1: Reverse rotation/Forward rotation option", "[0x0B]ORGP: Origin positioned", "[0x0C]SHOM: Start Home moving", "[0x0D]CM1: Electronic gear option 1", "[0x0E]CM2: Electronic gear option 2", "[0x0F]CR: Clear", "[0x10]CDP: Gain switch option", "[0x11]LOP: Control mode switch", "[0x12]EMG: External emergency stop", "[0x13]POS1: Position command option 1", "[0x14]POS2: Position command option 2", "[0x15]POS3: Position command option 3", "[0x16]CTRG: Position command trigger", "[0x18]LSP: Forward inhibit limit", "[0x19]LSN: Reverse inhibit limit", "[0x1A]POS4: Position command option 4", "[0x1B]POS5: Position command option 5", "[0x1C]POS6: Position command option 6", "[0x1D]INHP: Pulse inhibit input", "[0x1E]EV1: Event trigger command 1", "[0x1F]EV2: Event trigger command 2", "[0x20]EV3: Event trigger command 3", "[0x21]EV4: Event trigger command 4", "[0x22]ABSE/ABSM: Delta/Mitsubishi Absolute System Enable", "[0x23]ABSC: Absolute system origin setting", "[0x24]STOP: PR mode motor stop signal", "[0x28]MD1: Tool magazine mode switching input 1", "[0x29]MD2: Tool magazine mode switching input 2", "[0x2A]MPD1: Manual continuous operation of the magazine mode", "[0x2B]MPD2: Manual single step operation in magazine mode", "[0x2C]SPS: Two-stage speed selection of magazine mode"},
  /* DI of Speed mode                   */ new string[]{"[0x00]Disabled",  "[0x01]SON: Servo ON",          "[0x02]RES: Reset",           "[0x03]PC: Proportion control",			 "[0x04]TL: Torque limit option",                                                      "[0x06]SP1: Speed option 1",     "[0x07]SP2: Speed option 2",     "[0x08]SP3: Speed option 3",      "[0x09]ST1/RS2: Forward rotation/Reverse rotation option",         "[0x0A]ST2/RS1: Reverse rotation/Forward rotation option",     "[0x0B]ORGP: Origin positioned",     "[0x0C]SHOM: Start Home moving",      "[0x0D]CM1: Electronic gear option 1",              "[0x0E]CM2: Electronic gear option 2",          "[0x0F]CR: Clear",            "[0x10]CDP: Gain switch option",         "[0x11]LOP: Control mode switch",            "[0x12]EMG: External emergency stop",       "[0x13]POS1: Position command option 1",     "[0x14]POS2: Position command option 2",     "[0x15]POS3: Position command option 3",     "[0x16]CTRG: Position command trigger",            "[0x18]LSP: Forward inhibit limit",    "[0x19]LSN: Reverse inhibit limit",    "[0x1A]POS4: Position command option 4",     "[0x1B]POS5: Position command option 5",     "[0x1C]POS6: Position command option 6",    "[0x1D]INHP: Pulse inhibit input",        "[0x1E]EV1: Event trigger command 1",               "[0x1F]EV2: Event trigger command 2",           "[0x20]EV3: Event trigger command 3",            "[0x21]EV4: Event trigger command 4",                "[0x22]ABSE/ABSM: Delta/Mitsubishi Absolute System Enable",                      "[0x23]ABSC: Absolute system origin setting",                "[0x24]STOP: PR mode motor stop signal"   ,    "[0x25]CAM: Electronic cam engaging control"      },
  /* DI of Position & Speed mode        */ new string[]{"[0x00]Disabled",  "[0x01]SON: Servo ON",          "[0x02]RES: Reset",           "[0x03]PC: Proportion control",			 "[0x04]TL: Torque limit option",    "[0x05]TL1: Inner torque limit option",                                      "[0x06]SP1: Speed option 1",     "[0x07]SP2: Speed option 2",     "[0x08]SP3: Speed option 3",      "[0x09]ST1/RS2: Forward rotation/Reverse rotation option",         "[0x0A]ST2/RS1: Reverse rotation/Forward rotation option",     "[0x0B]ORGP: Origin positioned",     "[0x0C]SHOM: Start Home moving",      "[0x0D]CM1: Electronic gear option 1",              "[0x0E]CM2: Electronic gear option 2",          "[0x0F]CR: Clear",            "[0x10]CDP: Gain switch option",         "[0x11]LOP: Control mode switch",            "[0x12]EMG: External emergency stop",       "[0x13]POS1: Position command option 1",     "[0x14]POS2: Position command option 2",     "[0x15]POS3: Position command option 3",     "[0x16]CTRG: Position command trigger",            "[0x18]LSP: Forward inhibit limit",    "[0x19]LSN: Reverse inhibit limit",    "[0x1A]POS4: Position command option 4",     "[0x1B]POS5: Position command option 5",     "[0x1C]POS6:  Position command option 6",    "[0x1D]INHP: Pulse inhibit input",        "[0x1E]EV1: Event trigger command 1",               "[0x1F]EV2: Event trigger command 2",           "[0x20]EV3: Event trigger command 3",            "[0x21]EV4: Event trigger command 4",                "[0x22]ABSE/ABSM: Delta/Mitsubishi Absolute System Enable",                      "[0x23]ABSC: Absolute system origin setting",                "[0x24]STOP: PR mode motor stop signal",                                                   "[0x28]MD1: Tool magazine mode switching input 1", "[0x29]MD2: Tool magazine mode switching input 2", "[0x2A]MPD1: Manual continuous operation of the magazine mode", "[0x2B]MPD2: Manual single step operation in magazine mode", "[0x2C]SPS: Two-stage speed selection of magazine mode"},
  /* DI of Position & Torque mode       */ new string[]{"[0x00]Disabled",  "[0x01]SON: Servo ON",          "[0x02]RES: Reset",           "[0x03]PC: Proportion control",			 "[0x04]TL: Torque limit option",    "[0x05]TL1: Inner torque limit option",                                      "[0x06]SP1: Speed option 1",     "[0x07]SP2: Speed option 2",     "[0x08]SP3: Speed option 3",      "[0x09]ST1/RS2: Forward rotation/Reverse rotation option",         "[0x0A]ST2/RS1: Reverse rotation/Forward rotation option",     "[0x0B]ORGP: Origin positioned",     "[0x0C]SHOM: Start Home moving",      "[0x0D]CM1: Electronic gear option 1",              "[0x0E]CM2: Electronic gear option 2",          "[0x0F]CR: Clear",            "[0x10]CDP: Gain switch option",         "[0x11]LOP: Control mode switch",            "[0x12]EMG: External emergency stop",       "[0x13]POS1: Position command option 1",     "[0x14]POS2: Position command option 2",     "[0x15]POS3: Position command option 3",     "[0x16]CTRG: Position command trigger",            "[0x18]LSP: Forward inhibit limit",    "[0x19]LSN: Reverse inhibit limit",    "[0x1A]POS4: Position command option 4",     "[0x1B]POS5: Position command option 5",     "[0x1C]POS6:  Position command option 6",    "[0x1D]INHP: Pulse inhibit input",        "[0x1E]EV1: Event trigger command 1",               "[0x1F]EV2: Event trigger command 2",           "[0x20]EV3: Event trigger command 3",            "[0x21]EV4: Event trigger command 4",                "[0x22]ABSE/ABSM: Delta/Mitsubishi Absolute System Enable",                      "[0x23]ABSC: Absolute system origin setting",                "[0x24]STOP: PR mode motor stop signal",                                                   "[0x28]MD1: Tool magazine mode switching input 1", "[0x29]MD2: Tool magazine mode switching input 2", "[0x2A]MPD1: Manual continuous operation of the magazine mode", "[0x2B]MPD2: Manual single step operation in magazine mode", "[0x2C]SPS: Two-stage speed selection of magazine mode"}
      };

        /// <summary>
        /// String of matrix combobox2 content.
        /// </summary>
        string[][] DO_Matrix_T = new string[][] {
  /* DO of Position mode                */ new string[]{"[0x00]不作用",  "[0x01]RD: 準備完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到達",                                "[0x04]HOME: 原點復歸",           "[0x05]TLC/VLC: 轉矩限制中/速度限制中",         "[0x06]MBR: 電磁煞車互鎖",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度檢出",            "[0x09]CMDOK: 內部位置命令完成輸出",          "[0x0A]OLW: 到達過負載準位",        "[0x0B]MC_OK: CMDOK與INP皆到達準位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 軟體正向極限到達輸出",               "[0x0E]SWNL: 軟體反向極限到達輸出",          "[0x0F]ABSW: 絕對型系統警告輸出(台達)",                  "[0x10]ABSV: 絕對型系統警告輸出(三菱)"},
  /* DO of PR mode                      */ new string[] {"[0x00]不作用", "[0x01]RD: 準備完了", "[0x02]ALM: 故障", "[0x03]INP/SA: 定位完了/速度到達", "[0x04]HOME: 原點復歸", "[0x05]TLC/VLC: 轉矩限制中/速度限制中", "[0x06]MBR: 電磁煞車互鎖", "[0x07]WNG: 警告", "[0x08]ZSP: 零速度檢出", "[0x09]CMDOK: 內部位置命令完成輸出", "[0x0A]OLW: 到達過負載準位", "[0x0B]MC_OK: CMDOK與INP皆到達準位", "[0x0C]OVF: 位置命令溢位", "[0x0D]SWPL: 軟體正向極限到達輸出", "[0x0E]SWNL: 軟體反向極限到達輸出", "[0x0F]ABSW: 絕對型系統警告輸出(台達)", "[0x10]ABSV: 絕對型系統警告輸出(三菱)", "[0x11]POS1: 刀庫模式的位置輸出點1", "[0x12]POS2: 刀庫模式的位置輸出點2", "[0x13]POS3: 刀庫模式的位置輸出點3", "[0x14]POS4: 刀庫模式的位置輸出點4", "[0x15]POS5: 刀庫模式的位置輸出點5", "[0x16]POS6: 刀庫模式的位置輸出點6" },
  /* DO of Speed mode                   */ new string[]{"[0x00]不作用",  "[0x01]RD: 準備完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到達",                                "[0x04]HOME: 原點復歸",           "[0x05]TLC/VLC: 轉矩限制中/速度限制中",         "[0x06]MBR: 電磁煞車互鎖",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度檢出",            "[0x09]CMDOK: 內部位置命令完成輸出",          "[0x0A]OLW: 到達過負載準位",        "[0x0B]MC_OK: CMDOK與INP皆到達準位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 軟體正向極限到達輸出",               "[0x0E]SWNL: 軟體反向極限到達輸出", "[0x11]CAP_OK: Capture完成輸出"       , "[0x12]CAM_AREA1: 電子凸輪指定區域輸出1"   ,    "[0x13]CAM_AREA2: 電子凸輪指定區域輸出2", "[0x20]S_DO0: 軟體數位輸出1", "[0x21]S_DO1: 軟體數位輸出2", "[0x22]S_DO2: 軟體數位輸出3", "[0x23]S_DO3: 軟體數位輸出4", "[0x24]S_DO4: 軟體數位輸出5", "[0x25]S_DO5: 軟體數位輸出6", "[0x26]S_DO6: 軟體數位輸出7", "[0x27]S_DO7: 軟體數位輸出8", "[0x28]S_DO8: 軟體數位輸出9", "[0x29]S_DO9: 軟體數位輸出10", "[0x2A]S_DOA: 軟體數位輸出11", "[0x2B]S_DOB: 軟體數位輸出12", "[0x2C]S_DOC: 軟體數位輸出13", "[0x2D]S_DOD: 軟體數位輸出14", "[0x2E]S_DOE: 軟體數位輸出15", "[0x2F]S_DOF: 軟體數位輸出16"},
  /* DO of Position & Speed mode        */ new string[]{"[0x00]不作用",  "[0x01]RD: 準備完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到達",                                "[0x04]HOME: 原點復歸",           "[0x05]TLC/VLC: 轉矩限制中/速度限制中",         "[0x06]MBR: 電磁煞車互鎖",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度檢出",            "[0x09]CMDOK: 內部位置命令完成輸出",          "[0x0A]OLW: 到達過負載準位",        "[0x0B]MC_OK: CMDOK與INP皆到達準位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 軟體正向極限到達輸出",               "[0x0E]SWNL: 軟體反向極限到達輸出" ,  "[0x0F]ABSW: 絕對型系統警告輸出(台達)",                  "[0x10]ABSV: 絕對型系統警告輸出(三菱)"  ,"[0x11]POS1: 刀庫模式的位置輸出點1","[0x12]POS2: 刀庫模式的位置輸出點2","[0x13]POS3: 刀庫模式的位置輸出點3","[0x14]POS4: 刀庫模式的位置輸出點4","[0x15]POS5: 刀庫模式的位置輸出點5","[0x16]POS6: 刀庫模式的位置輸出點6"},
  /* DO of Position & Torque mode       */ new string[]{"[0x00]不作用",  "[0x01]RD: 準備完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到達",                                "[0x04]HOME: 原點復歸",           "[0x05]TLC/VLC: 轉矩限制中/速度限制中",         "[0x06]MBR: 電磁煞車互鎖",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度檢出",            "[0x09]CMDOK: 內部位置命令完成輸出",          "[0x0A]OLW: 到達過負載準位",        "[0x0B]MC_OK: CMDOK與INP皆到達準位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 軟體正向極限到達輸出",               "[0x0E]SWNL: 軟體反向極限到達輸出" ,  "[0x0F]ABSW: 絕對型系統警告輸出(台達)",                  "[0x10]ABSV: 絕對型系統警告輸出(三菱)"  ,"[0x11]POS1: 刀庫模式的位置輸出點1","[0x12]POS2: 刀庫模式的位置輸出點2","[0x13]POS3: 刀庫模式的位置輸出點3","[0x14]POS4: 刀庫模式的位置輸出點4","[0x15]POS5: 刀庫模式的位置輸出點5","[0x16]POS6: 刀庫模式的位置輸出點6"}
        };
        /// <summary>
        /// Simplified Chinese copy of DO_Matrix_T, row for row. In the Position row the codes run
        /// 0x00 to 0x10 with no gaps, so each of its 17 positions equals its code. The PR and the
        /// two combined-mode rows add 0x11 to 0x16, giving 23 entries. The Speed row drops 0x0F and
        /// 0x10, so its position 15 holds 0x11, and it then adds 0x20 to 0x2F at positions 18 to
        /// 33, giving 34 entries.
        /// </summary>
        string[][] DO_Matrix_C = new string[][] {
  /* DO of Position mode                */ new string[]{"[0x00]不作用",  "[0x01]RD: 准备完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到达",                                "[0x04]HOME: 原点复归",           "[0x05]TLC/VLC: 转矩限制中/速度限制中",         "[0x06]MBR: 电磁煞车互锁",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度检出",            "[0x09]CMDOK: 内部位置命令完成输出",          "[0x0A]OLW: 到达过负载准位",        "[0x0B]MC_OK: CMDOK与INP皆到达准位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 软体正向极限到达输出",               "[0x0E]SWNL: 软体反向极限到达输出",          "[0x0F]ABSW: 绝对型系统警告输出(台达)",                  "[0x10]ABSV: 绝对型系统警告输出(三菱)"},
  /* DO of PR mode                      */ new string[] {"[0x00]不作用", "[0x01]RD: 准备完了", "[0x02]ALM: 故障", "[0x03]INP/SA: 定位完了/速度到达", "[0x04]HOME: 原点复归", "[0x05]TLC/VLC: 转矩限制中/速度限制中", "[0x06]MBR: 电磁煞车互锁", "[0x07]WNG: 警告", "[0x08]ZSP: 零速度检出", "[0x09]CMDOK: 内部位置命令完成输出", "[0x0A]OLW: 到达过负载准位", "[0x0B]MC_OK: CMDOK与INP皆到达准位", "[0x0C]OVF: 位置命令溢位", "[0x0D]SWPL: 软体正向极限到达输出", "[0x0E]SWNL: 软体反向极限到达输出", "[0x0F]ABSW: 绝对型系统警告输出(台达)", "[0x10]ABSV: 绝对型系统警告输出(三菱)", "[0x11]POS1: 刀库模式的位置输出点1", "[0x12]POS2: 刀库模式的位置输出点2", "[0x13]POS3: 刀库模式的位置输出点3", "[0x14]POS4: 刀库模式的位置输出点4", "[0x15]POS5: 刀库模式的位置输出点5", "[0x16]POS6: 刀库模式的位置输出点6" },
  /* DO of Speed mode                   */ new string[]{"[0x00]不作用",  "[0x01]RD: 准备完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到达",                                "[0x04]HOME: 原点复归",           "[0x05]TLC/VLC: 转矩限制中/速度限制中",         "[0x06]MBR: 电磁煞车互锁",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度检出",            "[0x09]CMDOK: 内部位置命令完成输出",          "[0x0A]OLW: 到达过负载准位",        "[0x0B]MC_OK: CMDOK与INP皆到达准位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 软体正向极限到达输出",               "[0x0E]SWNL: 软体反向极限到达输出", "[0x11]CAP_OK: Capture完成输出"       , "[0x12]CAM_AREA1: 电子凸轮指定区域输出1"   ,    "[0x13]CAM_AREA2: 电子凸轮指定区域输出2", "[0x20]S_DO0: 软体数位输出1", "[0x21]S_DO1: 软体数位输出2", "[0x22]S_DO2: 软体数位输出3", "[0x23]S_DO3: 软体数位输出4", "[0x24]S_DO4: 软体数位输出5", "[0x25]S_DO5: 软体数位输出6", "[0x26]S_DO6: 软体数位输出7", "[0x27]S_DO7: 软体数位输出8", "[0x28]S_DO8: 软体数位输出9", "[0x29]S_DO9: 软体数位输出10", "[0x2A]S_DOA: 软体数位输出11", "[0x2B]S_DOB: 软体数位输出12", "[0x2C]S_DOC: 软体数位输出13", "[0x2D]S_DOD: 软体数位输出14", "[0x2E]S_DOE: 软体数位输出15", "[0x2F]S_DOF: 软体数位输出16"},
  /* DO of Position & Speed mode        */ new string[]{"[0x00]不作用",  "[0x01]RD: 准备完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到达",                                "[0x04]HOME: 原点复归",           "[0x05]TLC/VLC: 转矩限制中/速度限制中",         "[0x06]MBR: 电磁煞车互锁",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度检出",            "[0x09]CMDOK: 内部位置命令完成输出",          "[0x0A]OLW: 到达过负载准位",        "[0x0B]MC_OK: CMDOK与INP皆到达准位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 软体正向极限到达输出",               "[0x0E]SWNL: 软体反向极限到达输出" , "[0x0F]ABSW: 绝对型系统警告输出(台达)",                  "[0x10]ABSV: 绝对型系统警告输出(三菱)"  ,"[0x11]POS1: 刀库模式的位置输出点1","[0x12]POS2: 刀库模式的位置输出点2","[0x13]POS3: 刀库模式的位置输出点3","[0x14]POS4: 刀库模式的位置输出点4","[0x15]POS5: 刀库模式的位置输出点5","[0x16]POS6: 刀库模式的位置输出点6"},
  /* DO of Position & Torque mode       */ new string[]{"[0x00]不作用",  "[0x01]RD: 准备完了",       "[0x02]ALM: 故障",         "[0x03]INP/SA: 定位完了/速度到达",                                "[0x04]HOME: 原点复归",           "[0x05]TLC/VLC: 转矩限制中/速度限制中",         "[0x06]MBR: 电磁煞车互锁",      "[0x07]WNG: 警告",        "[0x08]ZSP: 零速度检出",            "[0x09]CMDOK: 内部位置命令完成输出",          "[0x0A]OLW: 到达过负载准位",        "[0x0B]MC_OK: CMDOK与INP皆到达准位",           "[0x0C]OVF: 位置命令溢位",          "[0x0D]SWPL: 软体正向极限到达输出",               "[0x0E]SWNL: 软体反向极限到达输出" ,  "[0x0F]ABSW: 绝对型系统警告输出(台达)",                  "[0x10]ABSV: 绝对型系统警告输出(三菱)"  ,"[0x11]POS1: 刀库模式的位置输出点1","[0x12]POS2: 刀库模式的位置输出点2","[0x13]POS3: 刀库模式的位置输出点3","[0x14]POS4: 刀库模式的位置输出点4","[0x15]POS5: 刀库模式的位置输出点5","[0x16]POS6: 刀库模式的位置输出点6"}
        };
        /// <summary>
        /// English DO function lists, kept parallel with the Chinese sets. The same code can name a
        /// different function in different rows: 0x11 is CAP_OK in the Speed row but POS1 in the PR
        /// row. A code on its own therefore cannot be turned back into a label unless the row it
        /// belongs to is known.
        /// </summary>
        string[][] DO_Matrix_U = new string[][] {
  /* DO of Position mode                */ new string[]{"[0x00]Disabled",  "[0x01]RD: Ready",       "[0x02]ALM: Alarm",         "[0x03]INP/SA: In-position ready/Speed attained",                                "[0x04]HOME: Home return",           "[0x05]TLC/VLC: Torque limiting control/Speed limiting control",         "[0x06]MBR: Electromagnetic brake interlock",      "[0x07]WNG: Warning",        "[0x08]ZSP: Zero speed detection",            "[0x09]CMDOK: Inner position command output completed",          "[0x0A]OLW: Arrived at the load level",        "[0x0B]MC_OK: CMDOK and INP both reach the level",           "[0x0C]OVF: Position command overflow",          "[0x0D]SWPL: Software forward limit reaches output",               "[0x0E]SWNL: Software reverse limit arrival output",          "[0x0F]ABSW: Absolute system warning output (Delta)",                  "[0x10]ABSV: Absolute system warning output (Mitsubishi)"},
  /* DO of PR mode                      */ new string[] {"[0x00]Disabled", "[0x01]RD: Ready", "[0x02]ALM: Alarm", "[0x03]INP/SA: In-position ready/Speed attained", "[0x04]HOME: Home return", "[0x05]TLC/VLC: Torque limiting control/Speed limiting control", "[0x06]MBR: Electromagnetic brake interlock", "[0x07]WNG: Warning", "[0x08]ZSP: Zero speed detection", "[0x09]CMDOK: Inner position command output completed", "[0x0A]OLW: Arrived at the load level", "[0x0B]MC_OK: CMDOK and INP both reach the level", "[0x0C]OVF: Position command overflow", "[0x0D]SWPL: Software forward limit reaches output", "[0x0E]SWNL: Software reverse limit arrival output", "[0x0F]ABSW: Absolute system warning output (Delta)", "[0x10]ABSV: Absolute system warning output (Mitsubishi)", "[0x11]POS1: Position output point 1 of the magazine mode", "[0x12]POS2: Position output point 2 of the magazine mode", "[0x13]POS3: Position output point 3 of the magazine mode", "[0x14]POS4: Position output point 4 of the magazine mode", "[0x15]POS5: Position output point 5 of the magazine mode", "[0x16]POS6: Position output point 6 of the magazine mode" },
  /* DO of Speed mode                   */ new string[]{"[0x00]Disabled",  "[0x01]RD: Ready",       "[0x02]ALM: Alarm",         "[0x03]INP/SA: In-position ready/Speed attained",                                "[0x04]HOME: Home return",           "[0x05]TLC/VLC: Torque limiting control/Speed limiting control",         "[0x06]MBR: Electromagnetic brake interlock",      "[0x07]WNG: Warning",        "[0x08]ZSP: Zero speed detection",            "[0x09]CMDOK: Inner position command output completed",          "[0x0A]OLW: Arrived at the load level",        "[0x0B]MC_OK: CMDOK and INP both reach the level",           "[0x0C]OVF: Position command overflow",          "[0x0D]SWPL: Software forward limit reaches output",               "[0x0E]SWNL: Software reverse limit arrival output", "[0x11]CAP_OK: Capture completes output"       , "[0x12]CAM_AREA1: Electronic cam designated area output1"   ,    "[0x13]CAM_AREA2: Electronic cam designated area output2", "[0x20]S_DO0: Software digital output1", "[0x21]S_DO1: Software digital output2", "[0x22]S_DO2: Software digital output3", "[0x23]S_DO3: Software digital output4", "[0x24]S_DO4: Software digital output5", "[0x25]S_DO5: Software digital output6", "[0x26]S_DO6: Software digital output7", "[0x27]S_DO7: Software digital output8", "[0x28]S_DO8: Software digital output9", "[0x29]S_DO9: Software digital output10", "[0x2A]S_DOA: Software digital output11", "[0x2B]S_DOB: Software digital output12", "[0x2C]S_DOC: Software digital output13", "[0x2D]S_DOD: Software digital output14", "[0x2E]S_DOE: Software digital output15", "[0x2F]S_DOF: Software digital output16"},
  /* DO of Position & Speed mode        */ new string[]{"[0x00]Disabled",  "[0x01]RD: Ready",       "[0x02]ALM: Alarm",         "[0x03]INP/SA: In-position ready/Speed attained",                                "[0x04]HOME: Home return",           "[0x05]TLC/VLC: Torque limiting control/Speed limiting control",         "[0x06]MBR: Electromagnetic brake interlock",      "[0x07]WNG: Warning",        "[0x08]ZSP: Zero speed detection",            "[0x09]CMDOK: Inner position command output completed",          "[0x0A]OLW: Arrived at the load level",        "[0x0B]MC_OK: CMDOK and INP both reach the level",           "[0x0C]OVF: Position command overflow",          "[0x0D]SWPL: Software forward limit reaches output",               "[0x0E]SWNL: Software reverse limit arrival output" ,    "[0x0F]ABSW: Absolute system warning output (Delta)",                  "[0x10]ABSV: Absolute system warning output (Mitsubishi)"  ,"[0x11]POS1: Position output point 1 of the magazine mode","[0x12]POS2: Position output point 2 of the magazine mode","[0x13]POS3: Position output point 3 of the magazine mode","[0x14]POS4: Position output point 4 of the magazine mode","[0x15]POS5: Position output point 5 of the magazine mode","[0x16]POS6: Position output point 6 of the magazine mode"},
  /* DO of Position & Torque mode       */ new string[]{"[0x00]Disabled",  "[0x01]RD: Ready",       "[0x02]ALM: Alarm",         "[0x03]INP/SA: In-position ready/Speed attained",                                "[0x04]HOME: Home return",           "[0x05]TLC/VLC: Torque limiting control/Speed limiting control",         "[0x06]MBR: Electromagnetic brake interlock",      "[0x07]WNG: Warning",        "[0x08]ZSP: Zero speed detection",            "[0x09]CMDOK: Inner position command output completed",          "[0x0A]OLW: Arrived at the load level",        "[0x0B]MC_OK: CMDOK and INP both reach the level",           "[0x0C]OVF: Position command overflow",          "[0x0D]SWPL: Software forward limit reaches output",               "[0x0E]SWNL: Software reverse limit arrival output" ,          "[0x0F]ABSW: Absolute system warning output (Delta)",                  "[0x10]ABSV: Absolute system warning output (Mitsubishi)", "[0x11]POS1: Position output point 1 of the magazine mode","[0x12]POS2: Position output point 2 of the magazine mode","[0x13]POS3: Position output point 3 of the magazine mode","[0x14]POS4: Position output point 4 of the magazine mode","[0x15]POS5: Position output point 5 of the magazine mode","[0x16]POS6: Position output point 6 of the magazine mode"}
        };

        /// <summary>
        /// Default selections for the twelve DI selectors, given as positions within the matching
        /// DI_Matrix row rather than as function codes. Position row example: 1 gives "[0x01]SON",
        /// 13 gives "[0x0D]CM1", and 23 gives "[0x18]LSP", not 0x17. In the Speed row the shifted
        /// layout makes 10 land on "[0x0B]ORGP", 22 on "[0x18]LSP" and 17 on "[0x12]EMG", while
        /// each 0 selects the first entry in the list. Every value stays below its row's length;
        /// the largest is 24 against rows of at least 36.
        /// </summary>
        int[][] DI_SelectedIndex = new int[][] {
  /* DI of Position mode                */ new int[]{1, 13, 3, 4, 2, 15, 18, 17, 23, 24, 5, 16},
  /* DI of PR mode                      */ new int[]{1, 13, 3, 4, 2, 15, 18, 17, 23, 24, 5, 16},
  /* DI of Speed mode                   */ new int[]{0, 0, 0, 10, 22, 23, 17, 0, 0, 0, 0, 0},
  /* DI of Position & Speed mode        */ new int[]{1, 13, 3, 4, 2, 15, 18, 17, 23, 24, 5, 16},
  /* DI of Position & Torque mode       */ new int[]{1, 13, 3, 4, 2, 15, 18, 17, 23, 24, 5, 16}
        };
        /// <summary>
        /// Default positions for the six DO selectors, indexing the matching DO_Matrix row. In the
        /// Position row, 3, 8, 7, 5, 1 and 2 select INP/SA, ZSP, WNG, TLC/VLC, RD and ALM; because
        /// codes equal positions there, the codes are the same numbers. The Speed row picks ALM and
        /// RD for the third and fourth selectors and the first list entry for the rest. Each row
        /// has six values, one per DO radio-button pair.
        /// </summary>
        int[][] DO_SelectedIndex = new int[][] {
  /* DO of Position mode                */ new int[]{3, 8, 7, 5, 1, 2},
  /* DO of PR mode                      */ new int[]{3, 8, 7, 5, 1, 2},
  /* DO of Speed mode                   */ new int[]{0, 0, 2, 1, 0, 0},
  /* DO of Position & Speed mode        */ new int[]{3, 8, 7, 5, 1, 2},
  /* DO of Position & Torque mode       */ new int[]{3, 8, 7, 5, 1, 2}
        };

        /// <summary>
        /// Row 0 holds addresses and row 1 holds data, paired by column, so both rows must keep the
        /// same length and order. The two pairs here are identical to the first two pairs of
        /// WriteData1, with both data strings zero. Addresses are written as "0x" plus four hex
        /// digits, data as eight hex digits with no prefix, and new entries should keep that
        /// format.
        /// </summary>
        public string[][] Read_InitData = new string[][] {
        /* Address */ new string[] { "0x0344",             "0x034C" },
        /* Data */    new string[] { "00000000",             "00000000" },
      };
      /// <summary>
      /// Twenty address/data pairs. The first twelve data values equal the codes at the
      /// Position-row DI_SelectedIndex positions: position 13 is "[0x0D]CM1", matching "0000000D",
      /// and positions 23 and 24 are LSP and LSN, matching "00000018" and "00000019". The next six
      /// match the Position-row DO_SelectedIndex codes 3, 8, 7, 5, 1 and 2, and the last two are
      /// further pairs. The addresses are not in ascending order (0x0602 to 0x0610, then 0x0628 to
      /// 0x062E, then 0x0612 onward), so the column pairing matters more than the address order.
      /// </summary>
      public string[][] WriteData0 = new string[][] {
        /* Address */ new string[] { "0x0602",             "0x0604",             "0x0606",             "0x0608",             "0x060A",             "0x060C",             "0x060E",             "0x0610",             "0x0628",             "0x062A",             "0x062C",             "0x062E",             "0x0612",             "0x0614",             "0x0616",             "0x0618",             "0x061A",             "0x0632",             "0x0638",             "0x0634" },
        /* Data */    new string[] { "00000001",             "0000000D",             "00000003",             "00000004",             "00000002",             "0000000F",             "00000012",             "00000011",             "00000018",             "00000019",             "00000005",             "00000010",             "00000003",             "00000008",             "00000007",             "00000005",             "00000001",             "00000002",             "00000000",             "00000020" }
      };
      /// <summary>
      /// Nine address/data pairs that begin with the same two pairs as Read_InitData. Address
      /// 0x0308 also appears in WriteData2 with the same data string, so either table leaves that
      /// address holding the same value.
      /// </summary>
      public string[][] WriteData1 = new string[][] {
        /* Address */ new string[] { "0x0344",             "0x034C",             "0x0308",             "0x054E",             "0x051E",             "0x031A",             "0x0312",             "0x0314",             "0x0600" },
        /* Data */    new string[] { "00000000",             "00000000",             "00000064",             "00000000",             "00000064",             "00002710",             "00000064",             "00000014",             "00000000" }
      };
      /// <summary>
      /// Thirteen pairs. There are eight consecutive even addresses from 0x0508 to 0x0516, then
      /// 0x0590 to 0x0594, then 0x0308 and 0x0530. Some data strings here use lowercase hex digits
      /// ("000001f4") where other tables use uppercase ("0000000D"). Any code that compares these
      /// as text rather than as parsed numbers would treat those two spellings of one value as
      /// different.
      /// </summary>
      public string[][] WriteData2 = new string[][] {
        /* Address */ new string[] { "0x0508",             "0x050A",             "0x050C",             "0x050E",             "0x0510",             "0x0512",             "0x0514",             "0x0516",             "0x0590",             "0x0592",             "0x0594",             "0x0308",             "0x0530" },
        /* Data */    new string[] { "00000064",             "000001f4",             "000003e8",             "000000c8",             "0000012c",             "000001f4",             "00000320",             "00000bb8",             "00000064",             "00000064",             "00000064",             "00000064",             "00000064" }

      };


      /// <summary>
      /// Seven pairs. Every address that appears in more than one of these tables carries the same
      /// data string in each: 0x0344 with WriteData1, 0x0516 with WriteData2, and 0x0500 to 0x0504
      /// with WriteData5. The order in which the tables are applied therefore does not change those
      /// addresses' final data, but editing a shared address in one table without the others would
      /// break that agreement.
      /// </summary>
      public string[][] WriteData4 = new string[][] {
        /* Address */ new string[] { "0x0422",             "0x0516",             "0x0322",             "0x0344",             "0x0500",             "0x0502",             "0x0504" },
        /* Data */    new string[] { "00000000",             "00000bb8",             "0000189c",             "00000000",             "000000c8",             "000000c8",             "00000000" }
      };
      /// <summary>
      /// Five pairs. The last three repeat WriteData4's final three pairs exactly. The first two
      /// use the neighbouring addresses 0x0424 and 0x0518 instead of WriteData4's 0x0422 and
      /// 0x0516, each with different data.
      /// </summary>
      public string[][] WriteData5 = new string[][] {
        /* Address */ new string[] { "0x0424",             "0x0518",             "0x0500",             "0x0502",             "0x0504" },
        /* Data */    new string[] { "00000000",             "00000064",             "000000c8",             "000000c8",             "00000000" }
      };
      /// <summary>
      /// Nine pairs whose addresses appear in no other table here, so a change to this table
      /// affects only these addresses. Like the other tables, each address string needs a data
      /// string at the same column.
      /// </summary>
      public string[][] WriteData6 = new string[][] {
        /* Address */ new string[] { "0x0318",             "0x030A",             "0x030C",             "0x053E",             "0x0316",             "0x0324",             "0x0406",             "0x0356",             "0x0358" },
        /* Data */    new string[] { "00000000",             "00000001",             "00000001",             "00000001",             "0000a3d7",             "00c00000",             "00000003",             "00000000",             "00002710" }
      };
        #endregion

        /// <summary>
        /// Sets the form up in a fixed order. Designer controls come first, then panels and the
        /// default mode, the initial read and pulse form, then the arrays that group the DI/DO
        /// controls. Tab headers, handler events and language follow. Steps that touch a control
        /// must stay after InitializeComponent, and anything that indexes the control arrays must
        /// stay after they are built.
        /// </summary>
        public Para_init()
        {
            // Creates and lays out the designer controls; every control reference used below is
            // null until this call returns, so it must stay first.
            InitializeComponent();
            // 叫用叢集方法內容 : 初始化主頁按鈕陣列tabMainBtn、主頁面板陣列tabMainPanel、主頁圖示陣列tabMainPic、主頁文字陣列tabMainText
            tabMainPanelInitial();
            // In WinForms, assigning a SelectedIndex that differs from the current one raises
            // SelectedIndexChanged. Any handler wired to this combo box therefore runs here,
            // before the DI/DO arrays below exist. The list also needs at least one item, or the
            // assignment throws ArgumentOutOfRangeException.
            cb_ControlMode .SelectedIndex = 0;// 馬達控制模式的下拉式選單預設索引(Index)

            // Runs after a control mode has been selected and before the parameter handler's
            // events are subscribed.
            Read_initData();

            // Runs before the control arrays are built and before the event subscriptions, so
            // nothing it triggers can reach the handlers wired below.
            New_pulseCommandForm();
           
            // Groups all eighteen DI/DO combo boxes. Positions 0 to 11 are the DI selectors,
            // paired by index with rb_DI and rb_DIb and with the twelve entries of a
            // DI_SelectedIndex row. Positions 12 to 17 are the DO selectors, so DO selector i is
            // cb_DIDO[12 + i], alongside rb_DO[i].
            cb_DIDO = new ComboBox[]{cb0_0,cb0_1,cb0_2,cb0_3,cb0_4,cb0_5,cb0_6,cb0_7,cb0_8,cb0_9,cb0_10,cb0_11,cb0_12,cb0_13,cb0_14,cb0_15,cb0_16,cb0_17};
            // Twelve entries, one per DI combo box in cb_DIDO[0] to cb_DIDO[11]; adding a DI
            // selector means extending this array, rb_DIb, cb_DIDO and every DI_SelectedIndex row
            // together.
            rb_DI = new RadioButton[]{rb0_0a,rb0_1a,rb0_2a,rb0_3a,rb0_4a,rb0_5a,rb0_6a,rb0_7a,rb0_8a,rb0_9a,rb0_10a,rb0_11a};
            // Second radio button of each DI pair, at the same index as its partner in rb_DI; both
            // arrays must stay the same length and order.
            rb_DIb = new RadioButton[]{rb0_0b,rb0_1b,rb0_2b,rb0_3b,rb0_4b,rb0_5b,rb0_6b,rb0_7b,rb0_8b,rb0_9b,rb0_10b,rb0_11b};
            // Six entries for the DO selectors. rb_DO[0] is rb0_12a, which lines up with cb0_12 at
            // cb_DIDO[12], and so on up to rb0_17a with cb_DIDO[17].
            rb_DO = new RadioButton[]{rb0_12a,rb0_13a,rb0_14a,rb0_15a,rb0_16a,rb0_17a};
            // Second radio button of each DO pair, index-aligned with rb_DO and with the six
            // values in each DO_SelectedIndex row.
            rb_DOb = new RadioButton[]{rb0_12b,rb0_13b,rb0_14b,rb0_15b,rb0_16b,rb0_17b};
            

            // Together with the next three settings, this shrinks the tab strip so that no usable
            // tab headers remain.
            tabControl1.Appearance = TabAppearance.FlatButtons;
            // With fixed sizing, every tab header takes exactly the size given by ItemSize instead
            // of sizing itself to its text.
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // A zero width and one-pixel height leave the headers too small to see or click, so
            // tab pages can be changed only by setting the selection in code.
            tabControl1.ItemSize = new Size(0, 1);
            // Owner drawing makes the control raise DrawItem for each header instead of painting
            // the tab text itself, so nothing shows in the headers unless a handler draws it.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;


            // Each subscription is added once per form instance. The handlers are members of this
            // form, so the handler object holds a reference to the form for as long as the
            // subscriptions remain.
            servoParameterHandler.ParameterReadComplete += new EventHandler(servoParameterHandler_ParameterReadComplete);
            // Wired in the same place as the read-complete event so that reads and writes become
            // observable at the same point in construction.
            servoParameterHandler.ParameterWriteComplete += new EventHandler(servoParameterHandler_ParameterWriteComplete);
            // Subscribed after the earlier start-up calls, so any communication error raised
            // before this line reaches no handler here.
            servoParameterHandler.ParameterCommunicationError += new EventHandler(servoParameterHandler_ParameterCommunicationError);

            // Called once the control arrays and event subscriptions are in place, so it can rely
            // on both.
            ForSeriesDelete();

            // Read once here; a language change made after construction is not picked up by this
            // check.
            string strLan = GlobalVariable.CurrentLanguage;
            // C# string inequality is an ordinal, case-sensitive comparison, so "zh-tw" or a null
            // value both take this branch and call LanguageChanged, while exactly "zh-TW" keeps
            // the text set by InitializeComponent.
            if (strLan != "zh-TW")
                LanguageChanged(GlobalVariable.LanguageFilePath);

        }

    }
}
