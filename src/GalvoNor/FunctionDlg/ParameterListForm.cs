/*
 * Declares the controls and state fields of a parameter list dialog that derives from FunctionForm
 * and implements IParameterSet. The controls include a toolbar, status labels, a group combo box,
 * an ExcelTable grid, buttons, message tabs, print and preview dialogs and a timer. The state
 * includes per-group parameter arrays, text strings, file and print bookkeeping, and the delegate
 * and IAsyncResult for parameter communication. Dispose releases the component container, then the
 * two print dialogs, then defers to the base form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using CustomPopManager;
using SDAControl;
using GalvoNor;
using GalvoNor.Properties;

namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is non-null
        /// and disposal is explicit.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbOpenParameterFile;
        private System.Windows.Forms.ToolStripButton tbSaveParameterFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbReadAllParameter;
        private System.Windows.Forms.ToolStripButton tbWriteParameters;
        private System.Windows.Forms.ToolStripButton tbCompareParameter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbPrintAllParameter;
        private System.Windows.Forms.ToolStripButton tbPreviewPrintAllParameter;
        private System.Windows.Forms.ToolStripButton tbPrintDifferentParameter;
        private System.Windows.Forms.ToolStripButton tbPreviewPrintDifferentParameter;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.CheckBox ckSmallHelper;
        private ExcelTable excelTable1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReadAllParameter;
        private System.Windows.Forms.Button btnWriteSingleParameter;
        private System.Windows.Forms.Button btnWriteParameters;
        private System.Windows.Forms.Button btnRefreshInitialValue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox tbOpenFileMessage;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox tbCompareMessage;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton tbNewParameterFile;

        /// <summary>
        /// Releases the component container first, then the print and preview dialogs, and always
        /// ends with base.Dispose. When disposing is false (the finalizer path), neither managed
        /// step runs and only the base call executes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // 释放打印对象
            if (disposing)
            {
                this.printDialog1.Dispose();
                this.printPreviewDialog1.Dispose();
            }
            base.Dispose(disposing);
        }

        const int PARAM_INDEX_VELOCITY = 4; //参数表格中的速度环位置
        const int HideParameterGroupNumber_1 = 1;
        const int HideParameterGroupNumber_2 = 3;
       
        
        /// <summary>
        /// Starts as an empty dictionary, unlike oldpars and newpars below, which have no
        /// initializer and stay null until assigned, so reading those two first throws
        /// NullReferenceException.
        /// </summary>
        Dictionary<string, string> oldcfgs = new Dictionary<string, string>();
        Dictionary<string, string> oldpars;
        Dictionary<string, string> newpars;
        PublicMethod publicMethod = new PublicMethod();
        FunctionForm.ServoSeriesChangedEventHandler servoSeriesChangedHandler;
        /// <summary>
        /// Static, so one counter is shared by every instance of this form for the life of the
        /// process rather than being reset per dialog.
        /// </summary>
        static long timesCount;
        /// <summary>
        /// Static, so a single PrintDocument reference is shared by all instances of the form; the
        /// field's name is the same as its type's name.
        /// </summary>
        private static PrintDocument PrintDocument;

        /// <summary>
        /// The outer array gets one slot per ServoTypes enum value, counted at field
        /// initialization; each inner array is null until assigned.
        /// </summary>
        private string[][] item = new string[Enum.GetValues(typeof(ServoTypes)).Length][];
        private string _pa43;
        private static int NormalParameterGroupNumber = 22;
        /// <summary>
        /// Length is NormalParameterGroupNumber + 1, which is 23 with the current value; the
        /// elements start at zero.
        /// </summary>
        private static int[] NormalParaGroNum_m = new int[NormalParameterGroupNumber + 1];
        /// <summary>
        /// Six group numbers, 1 through 6, held in a static array shared by all instances.
        /// </summary>
        private static int[] OtherRelatedParaGroNum = { 1, 2, 3, 4, 5, 6 };
        //隐藏的参数组
        private static int[] HideParaGroNum1_Matrix = { 7, 8 };    //隐藏参数组编号1
        private static int[] HideParaGroNum2_Matrix = { 11, 13, 16, 18 };    //隐藏参数组编号2
        /// <summary>
        /// Static and not const, so it can be reassigned at runtime, unlike the const values near
        /// the top of the class.
        /// </summary>
        private static int TotalParameterGroupNumber = 24;
        private string[] ParameterGroupSymbols;
        private int[] ParameterNumbers;
        //隐藏参数的名称
        private readonly string[] HideParameterGroupNames = { "Notch",  "Velocity P", "Velocity I", "Current SAD Filter", "Current Q Limit PI ", "Velocity Control Parameters", "Gain Control Parameters (G redefined)", "Disable Unwanted Errors or Warnings" };
        /// <summary>
        /// Readonly with no initializer, so it can only be given a value inside a constructor of
        /// this class; until then it is null.
        /// </summary>
        private readonly string[,] HideParaGroNames_Matrix;
        private string strParameter;
        private string strSymbol;
        private string strDescription;
        private string strSetValue;
        private string strInitialValue;
        private string strUnit;
        private string strRange;

        /// <summary>
        /// Set explicitly to null, which is also the default for the other message strings below
        /// that have no initializer.
        /// </summary>
        private string strNotCyvalorFile = null;
        private string strReadEnd;
        private string strReadFailed;
        private string strFilePath;
        private string strStartRead;
        private string strException;
        private string strHeadetInfoNotMatch;

        private string strParameterRepeat;
        private string strHexFormatFalse;
        private string strDecFormatFalse;
        private string strParameterOverRange;
        private string strParameterLack;
        private string strExcelNotExe;
        private string strBuildExcelSheetFailed;
        private string strCellBlankSpace;
        private string strWordNotExe;
        private string strNotSDEpar_0;
        private string strNotSDEpar_1;
        private string strNotSDEpar_2;
        private string strServoType;  //当前打开的驱动器型号与模板的型号不匹配的错误信息     

        /// <summary>
        /// These parallel jagged arrays and the BitArray array are declared without initializers,
        /// so all of them are null until assigned.
        /// </summary>
        private string[][] Symbols;
        private string[][] Address;
        private string[][] Descriptions;
        private string[][] InitialValues;
        private string[][] Units;
        private string[][] Ranges;
        private string[][] Word;
        private BitArray[] Attributes;


        //define parameters
        private Parameter[] CommunicationParameters;
        /// <summary>
        /// Some groups are single Parameter arrays and others are jagged arrays of arrays; none is
        /// initialized here.
        /// </summary>
        private Parameter[][] IOPinParameters;
        private Parameter[] VelocityParameters;
        private Parameter[][] TorqueParameters;
        private Parameter[][] PositionParameters;
        private Parameter[][] SuppressParameters;
        private Parameter[][] GainParameters;
        private Parameter[] MonitorParameters;
        private Parameter[][] OtherParameters;
        private Parameter[] AutoNotchParameters;
        private Parameter[] CloseLoopParameters;
        private Parameter[] GantryParameters;

        /// <summary>
        /// Both flag arrays start explicitly as null, the same default the other BitArray[] fields
        /// get implicitly.
        /// </summary>
        private BitArray[] parameterAttributeFlags = null;
        private BitArray[] parameterAttributeFlags2 = null;
        /// <summary>
        /// Defaults to 0 because it has no initializer, so the first group index is selected until
        /// it is changed.
        /// </summary>
        private int curParGroupIndex;

        #region 所有参数全局变量

        /// <summary>
        /// A jagged array with no initializer; the temporary copy declared below is likewise null
        /// until assigned.
        /// </summary>
        private string[][] settingValues;

        /// <summary>
        /// 暂存打开文件，界面设置值
        /// </summary>
        private string[][] tempSettingValues;
        #endregion 所有参数全局变量



        /// <summary>
        /// 当前打开的参数文件路径
        /// </summary>
        private string parameterFileName = "";
        
        /// <summary>
        /// Null by default, unlike parameterFileName above, which starts as an empty string.
        /// </summary>
        private string titleName;

        private bool hasParameterFile = false;  // 读取参数动作可否记录标志
        /// <summary>
        /// An int with no initializer, so it starts at 0; _pa43 above is a string and starts null.
        /// </summary>
        private int pa42;
        /// <summary>
        /// An array of BitArray with no initializer; each element must be created before any bit is
        /// set.
        /// </summary>
        private BitArray[] parameterChangedFlags;
        #region 修改参数界面变量

        /// <summary>
        /// The panel and text box are declared here without initializers, so both are null until
        /// created.
        /// </summary>
        private System.Windows.Forms.Panel settingValuePanel;
        private SetValueTextBox settingValueTextBox;

        /// <summary>
        /// 故障及帮助消息提示框
        /// </summary>
        private MessagePanel smallHelper;
        /// <summary>
        /// 自定义测试窗口对象
        /// </summary>
        private CustomPopManager.PopManager popManager;
        #endregion 修改参数界面变量

        /// <summary>
        /// Initialized to an empty list, so codes can be added without a null check;
        /// listCompareMsgCode below is initialized the same way.
        /// </summary>
        private List<int> listOpenMsgCode = new List<int>();

        /// <summary>
        /// 存放配对情况
        /// </summary>
        private List<int> listCompareMsgCode = new List<int>();

        /// <summary>
        /// 参数excel头文件信息，记录用户ID, 机种，日期信息
        /// </summary>
        private string[][] infoHeader = new string[2][] { new string[] { "Company Name:", "Servo Tool Version:", "Model Name:" }
                                                        , new string[] {"User ID:", "Drive Model:" , "Date/Time:"} };
        /// <summary>
        /// 全界面参数总个数
        /// </summary>
        private int normalParameterSum;

        /// <summary>
        /// 基本界面中参数组的数量
        /// </summary>
        private int basicParameterGroupNumber;
        /// <summary>
        /// 基本界面中第一个隐藏参数组是否添加
        /// </summary>
        private bool bShowHideParameter1 = false;

        /// <summary>
        /// 基本界面中第二个隐藏参数组是否添加
        /// </summary>
        private bool bShowHideParameter2 = false;
        /// <summary>
        /// 用来列出参数打印或者预览的参数
        /// </summary>
        private List<Parameter> printParameters = new List<Parameter>();
        /// <summary>
        /// 预览或者打印参数，打印类型(全部参数&上次打印的参数)
        /// </summary>
        private bool bPreviewPrint; //如果是预览参数，那么为真
        private int currentPrintPageNumber; //当前预览页数
        private int currentPrintParameterIndex; //当前打印参数在导出列表中的索引


        /// <summary>
        /// 参数的读写类型
        /// </summary>
        private CommunicationType communicationType;
        /// <summary>
        /// 当前处理委托
        /// </summary>
        private ParameterCommunicationDelegate parameterCommunicationDelegate;
        /// <summary>
        /// 当前异步对象
        /// </summary>
        private IAsyncResult asyncResult;

        /// <summary>
        /// 读写参数失败原因
        /// </summary>
        private string errMsg;

        /// <summary>
        /// Three EventHandler fields with no initializer; each is null until assigned, and invoking
        /// one while it is null throws.
        /// </summary>
        private EventHandler eventHandler1;
        private EventHandler eventHandler2;
        private EventHandler eventHandler3;
    }
}
