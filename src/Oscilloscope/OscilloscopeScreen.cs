/*
 * Plots each channel's samples on a WinForms oscilloscope screen, drawn from the right edge
 * leftward over a grid of 50-pixel divisions whose value and time per division come from YScale
 * and TimeScale. Property setters, resizing and mouse handlers update shared layout state
 * (zeroPosition, dataSpacing, screenScrollValue and the cursor offsets), refresh the readout box
 * through SetCursorContext and call Invalidate; Draw then renders everything from that state.
 * While Stop is true the user can drag to scroll back through history, click near a trace to read
 * one sample, and save or open records as .osc binary or .txt tables, or save the view as an
 * image. Channel data is guarded by the collection's SyncRoot and then each channel's SyncRoot,
 * always taken in that order in the shown code. Display strings are static, are replaced by
 * LanguageChanged, and supply the localized names the property grid sees through
 * ICustomTypeDescriptor.
 */
namespace Oscilloscope
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using EUClass;
	using EUControl;
	using SDAControl;

	public partial class OscilloscopeScreen : ContainerControl, SDAInterface.ILanguage, ICustomTypeDescriptor
	{
		#region Field
		#region Const
		/// <summary>
		/// Pixels per major grid division; every value-to-pixel conversion in this class uses the
		/// literal 50, which must stay equal to this constant.
		/// </summary>
		private const int GridSpacing = 50;
		/// <summary>
		/// Pixel step of the short tick marks drawn along the bottom edge and along the scale
		/// column.
		/// </summary>
		private const int SmallGridSpacing = 10;
		private const int SmallGridLineLength = 5;
		private const int RoundRadius = 8;
		#endregion

		/// <summary>
		/// Hand cursor shown while the screen is dragged; it is loaded once from resources by the
		/// static constructor and shared by all instances.
		/// </summary>
		public static Cursor CursorMoveHand;
		#region Static
		/// <summary>
		/// Default display strings, static and therefore shared by every screen; LanguageChanged
		/// overwrites all of them at once, with an empty string for any key the language file
		/// lacks.
		/// </summary>
		public static string strBorderStyle = "邊框樣式";
		public static string strBorderStyleDescription = "設定邊框3D樣式。";
		public static string strScreenStyle = "畫面屬性";
		public static string strScreenStyleDescription = "設定畫面屬性。";
		public static string strSampling = "取樣時間";
		public static string strZeroOffset = "原點偏移量";
		public static string strZeroOffsetDescription = "設定原點偏移量(正值往上移動，負值往下移動)。";
		public static string strYScale = "Y軸刻度";
		public static string strYScaleDescription = "設定Y軸每格所代表的數值。";
		public static string strTimeScale = "時間刻度";
		public static string strTimeScaleDescription = "設定X軸每格所代表的時間長度(單位為ms)。";
		public static string strShowCursor = "游標";
		public static string strShowCursorDescription = "是否要顯示游標？";
		public static string strCursorMode = "游標類型";
		public static string strCursorModeDescription = "選擇游標類型。";
		public static string strCursorLink = "游標連結";
		public static string strCursorLinkDescription = "設定游標是否連結，若選擇連結，當移動a游標，b游標也會跟著移動。";
		public static string strDay = "天";
		public static string strHour = "時";
		public static string strMinutes = "分";
		public static string strSec = "秒";
		public static string strMessageTitle = "示波器";
		public static string strSaveFailedForExtensionError = "儲存失敗!因為所輸入的副檔名無效!";
		public static string strSaveFinished = "儲存完成!";
		public static string strQuestionBeforeOpen = "讀取檔案之前會先清除畫面，確定要讀取檔案嗎？";
		public static string strOpenFinished = "讀取完成!";
		public static string strOpenFailedForSamplingError = "讀取失敗!因為無法得到取樣時間或是取樣時間小於或等於0或是設定過大。";
		public static string strOpenFailedForRecordLengthError = "讀取失敗!因為無法得到紀錄長度或是紀錄長度小於或等於0或是設定過大。";
		public static string strOpenFailedForChannelCountError = "讀取失敗!因為無法得到通道數或是通道數小於或等於0或是設定過大。";
		public static string strOpenFailedForChannelDescriptionError = "讀取失敗!因為正確得到所有通道的說明。";
		public static string strOpenFailedForDataError = "讀取失敗!因為檔案資料內容有錯誤。";
		public static string strRecordLength = "紀錄長度";
		public static string strChannelNumber = "通道數";
		#endregion
		/// <summary>
		/// Selects whether the a/b cursors are horizontal lines that read values or vertical lines
		/// that read times.
		/// </summary>
		public enum CursorType
		{
			Horizontal = 0,
			Vertical = 1
		}
		/// <summary>
		/// Signature used by RequireInvalidate to re-enter itself on the form's UI thread.
		/// </summary>
		private delegate void InvokeCall(params object[] args);

		/// <summary>
		/// Pixel position of the marker drawn when a click picks a sample; only read while bShowXY
		/// is true.
		/// </summary>
		private double x;
		private double y;
		/// <summary>
		/// Pixels between neighbouring samples, 50 * sampling / timeScale; with sampling 100 ms and
		/// timeScale 500 ms per division it is 50*100/500 = 10 px.
		/// </summary>
		private double dataSpacing;
		/// <summary>
		/// Client-area row of the value 0, recomputed by CalculateYSacleProperty whenever the
		/// height, YScale or ZeroOffset changes; it may lie above or below the visible area.
		/// </summary>
		private int zeroPosition;
		/// <summary>
		/// Child control that shows the readout text; it must exist before any property setter or
		/// OnResize runs, since they test its Visible flag.
		/// </summary>
		private ChartCursor chartCursor;

		/// <summary>
		/// Set by a click that picks a sample and cleared after every paint, so the marker survives
		/// only until the next repaint.
		/// </summary>
		private bool bShowXY = false;

		/// <summary>
		/// Lock held only while SetCursorContext computes vertical-cursor times.
		/// </summary>
		private object syncRoot = new object();

		#region User Settable

		private Border3DStyle border3DStyle = Border3DStyle.Sunken;

		private OscilloscopeScreenStyle screenStyle = new OscilloscopeScreenStyle();

		private ChannelCollection channelCollection = new ChannelCollection();

		// Record with sampling time
		private int sampling = 100;
		#endregion

		#region Internal Control Values
		// Drawing layout
		private int scrollOffset = 0;
		/// <summary>
		/// Value placed at mid-height, in data units; positive values move the zero line up.
		/// </summary>
		private double zeroOffset = 0;
		private double yScale = 10;
		/// <summary>
		/// Milliseconds per horizontal grid division.
		/// </summary>
		private int timeScale = 500;

		//Control values
		private bool bStop = true;

		//Screen scroll value
		private int screenScrollValue = 0;

		//State
		private bool bScreenScrolling = false;
		private Point ptMouse = Point.Empty;


		//Cursor
		private bool bShowCursor = false;
		/// <summary>
		/// Horizontal-cursor offsets are subtracted from the base row, so a positive value moves
		/// the line up from its home at one quarter (a) or three quarters (b) of the height.
		/// </summary>
		private int aCursorOffset_H = 0;
		private int bCursorOffset_H = 0;
		private int aCursorOffset_V = 0; //+look right, -look left
		private int bCursorOffset_V = 0; //+look right, -look left
		private CursorType cursorType = CursorType.Horizontal;
		private bool bCursorLink = false;
		private bool bCursorMoving_a = false; //if true,cursor a is moving
		private bool bCursorMoving_b = false; //if true,cursor b is moving

		/// <summary>
		/// Remembered between dialogs: the last saved name without extension, the last directories,
		/// and the 1-based filter indexes.
		/// </summary>
		private string saveFileName = "";
		private string saveDirectory = "";
		private int saveTypeIndex = 1;
		private string openDirectory = "";
		private int openTypeIndex = 1;

		/// <summary>
		/// True only while a file is being loaded by Open.
		/// </summary>
		private bool open = false;
		#endregion
		#endregion

		#region Property
		public event PropertyChangedEventHandler PropertyChanged;

		[Category("Appearance")]
		[DefaultValue(typeof(Border3DStyle), "Sunken")]
		public Border3DStyle BorderStyle
		{
			get
			{
				return border3DStyle;
			}
			set
			{
				// Redraws only on a real change.
				if(border3DStyle != value)
				{
					border3DStyle = value;
					this.Invalidate();
				}
			}
		}
		[Category("Appearance")]
		public OscilloscopeScreenStyle ScreenStyle
		{
			get
			{
				return screenStyle;
			}
		}

		[Category("Layout")]
		[Browsable(false)]
		public ChannelCollection ChannelCollection
		{
			get
			{
				return channelCollection;
			}
		}

		/// <summary>
		/// Changing the offset moves zeroPosition, so value readouts of horizontal cursors must be
		/// recomputed; time readouts do not depend on it.
		/// </summary>
		[Category("Design")]
		[DefaultValue(typeof(double), "0")]
		public double ZeroOffset
		{
			get
			{
				return zeroOffset;
			}
			set
			{
				if(zeroOffset != value)
				{
					zeroOffset = value;

					this.CalculateYSacleProperty();

					if(chartCursor.Visible && cursorType == CursorType.Horizontal)
					{
						this.SetCursorContext();
					}

					this.Invalidate();
					this.OnPropertyChanged("ZeroOffset");
				}
			}
		}

		[Category("Design")]
		[DefaultValue(typeof(double), "10")]
		public double YScale
		{
			get
			{
				return yScale;
			}
			set
			{
				// Zero would divide every value-to-pixel conversion by zero, so it is rejected; a
				// negative value is stored as its absolute value.
				if(value == 0) throw(new ApplicationException(strYScale + "不可等於0!"));
				if(value < 0) value *= -1;
				if(yScale != value)
				{
					yScale = value;

					this.CalculateYSacleProperty();

					if(chartCursor.Visible && cursorType == CursorType.Horizontal)
					{
						this.SetCursorContext();
					}

					this.Invalidate();
					this.OnPropertyChanged("YScale");
				}
			}
		}

		[Category("Design")]
		[DefaultValue(typeof(int), "500")]
		public int TimeScale
		{
			get
			{
				return timeScale;
			}
			set
			{
				if(value == 0) throw(new ApplicationException(strTimeScale + "不可等於0!"));
				if(value < 0) value *= -1;
				if(timeScale != value)
				{
					timeScale = value;

					// Recomputed here because the pixel distance between samples depends on the
					// time per division.
					this.dataSpacing = (double)(50 * sampling) / (double)timeScale;

					if(chartCursor.Visible && cursorType == CursorType.Vertical)
					{
						this.SetCursorContext();
					}

					this.Invalidate();
					this.OnPropertyChanged("TimeScale");
				}
			}
		}

		[Browsable(false)]
		public int Sampling
		{
			get
			{
				return sampling;
			}
			set
			{
				// Unlike YScale and TimeScale, a negative sampling time is rejected instead of
				// being made positive.
				if(value <= 0) throw(new ApplicationException("Sampling不可小於或等於0!"));
				if(sampling != value)
				{
					this.sampling = value;

					this.dataSpacing = (double)(50 * sampling) / (double)timeScale;

					if(chartCursor.Visible && cursorType == CursorType.Vertical)
					{
						this.SetCursorContext();
					}

					this.Invalidate();
					this.OnPropertyChanged("Sampling");
				}
			}
		}

		[Browsable(false)]
		public bool Stop
		{
			get
			{
				return bStop;
			}
			set
			{
				// Starting or stopping always returns the view to scroll position 0 and ends a
				// drag in progress; the cursor times shift only in vertical mode.
				if(bStop != value)
				{
					bStop = value;
					bScreenScrolling = false;
					if(screenScrollValue != 0)
					{
						screenScrollValue = 0;
						if(chartCursor.Visible && cursorType == CursorType.Vertical)
						{
							this.SetCursorContext();
						}
					}
					//------------------------------------------
					lock(channelCollection.SyncRoot)
					{
						foreach(Channel channel in channelCollection)
						{
							lock(channel.SyncRoot)
							{
								// While running, channels accept new samples but refuse clearing;
								// while stopped the reverse holds, which is what ClearScreen and
								// Open rely on.
								channel.CanAddData = !bStop;
								channel.CanClearData = bStop;
							}
						}
					}
				}
			}
		}
		[Category("Behavior")]
		[DefaultValue(typeof(bool), "false")]
		public bool ShowCursor
		{
			get
			{
				return bShowCursor;
			}
			set
			{
				if(bShowCursor != value)
				{
					bShowCursor = value;

					// The readout box is placed at the top-right with a 4 px margin, clamped to x
					// = 0 when the control is narrower than the box.
					chartCursor.Visible = bShowCursor;

					if(bShowCursor)
					{
						this.SetCursorContext();
						int x = this.ClientSize.Width - 4 - chartCursor.Width;
						if(x < 0) x = 0;
						chartCursor.Location = new Point(x, 4);
					}
					this.Invalidate();
					this.OnPropertyChanged("ShowCursor");
				}
			}
		}

		[Category("Behavior")]
		[DefaultValue(typeof(CursorType), "Horizontal")]
		public CursorType CursorMode
		{
			get
			{
				return cursorType;
			}
			set
			{
				if(cursorType != value)
				{
					cursorType = value;

					if(bShowCursor)
					{
						this.SetCursorContext();
					}
					this.Invalidate();
					this.OnPropertyChanged("CursorMode");
				}
			}
		}
		[Category("Behavior")]
		[DefaultValue(typeof(bool), "false")]
		public bool CursorLink
		{
			get
			{
				return bCursorLink;
			}
			set
			{
				// Only recorded here; MoveCursor_a reads it on the next move.
				if(bCursorLink != value)
				{
					bCursorLink = value;

					this.OnPropertyChanged("CursorLink");
				}
			}
		}

		[Browsable(false)]
		public bool HasData
		{
			get
			{
				// True when any channel holds at least one sample.
				return this.CalculateLongestSeriesLength() != 0;
			}
		}

		public override Font Font
		{
			set
			{
				if(!base.Font.Equals(value))
				{
					base.Font = value;
					this.Invalidate();
				}
			}
			get
			{
				return base.Font;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Builds the shared hand cursor from the byte array stored under the resource name
		/// "H_MOVE".
		/// </summary>
		static OscilloscopeScreen()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OscilloscopeScreen));

			MemoryStream ms = null;
			ms = new MemoryStream((byte[])resources.GetObject("H_MOVE"));
			CursorMoveHand = new Cursor(ms);
			ms.Close();
			ms.Dispose();
		}
		/// <summary>
		/// Double buffering and ResizeRedraw make each resize repaint the whole screen without
		/// flicker.
		/// </summary>
		public OscilloscopeScreen()
		{
			this.DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			this.Font = SystemInformation.MenuFont;

			this.Paint += new PaintEventHandler(this.OscilloscopeScreen_Paint);
			this.MouseDown += new MouseEventHandler(OscilloscopeScreen_MouseDown);
			this.MouseMove += new MouseEventHandler(OscilloscopeScreen_MouseMove);
			this.MouseCaptureChanged += new EventHandler(OscilloscopeScreen_MouseCaptureChanged);

			screenStyle.PropertyChanged += new PropertyChangedEventHandler(this.screenStyle_PropertyChanged);
			channelCollection.ListModified += new EventHandler<ListWithEvents<Channel>.ListModifiedEventArgs>(this.channelCollection_ListModified);
			// dataSpacing must be valid before the first paint; the cursor box is created before
			// OnResize because OnResize reads chartCursor.Visible.
			this.dataSpacing = (double)(50 * sampling) / (double)timeScale;
			this.chartCursor = new ChartCursor();
			chartCursor.MinWidth = 100;
			chartCursor.Visible = false;
			this.Controls.Add(chartCursor);
			this.OnResize(EventArgs.Empty);
		}
		#endregion
		#region Override
		/// <summary>
		/// Recomputes the zero row and re-clamps both cursor pairs to the new size, then refreshes
		/// the readout if it is shown.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			Form form = this.FindForm();
			if(form != null)
			{
				// While the form, or a maximized child of a minimized MDI parent, is minimized,
				// nothing is recomputed, so cursor offsets are not clamped against the size the
				// control has in that state.
				if(form.WindowState == FormWindowState.Minimized) return;
				if(form.MdiParent != null)
				{
					if(form.MdiParent.WindowState == FormWindowState.Minimized && form.WindowState == FormWindowState.Maximized)
						return;
				}
			}
			this.CalculateYSacleProperty();
			this.ReCalculateCursorOffset_Horizontal();
			this.ReCalculateCursorOffset_Vertical();

			if(chartCursor.Visible == true)
			{
				this.SetCursorContext();
			}
		}
		/// <summary>
		/// Base disposal runs first; then, for an explicit dispose, every channel in the collection
		/// is disposed under the collection lock.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if(disposing == true)
			{
				//dispose managed resource
				lock(channelCollection.SyncRoot)
				{
					foreach(Channel channel in channelCollection)
					{
						channel.Dispose();
					}
				}
			}
		}
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Raised by each setter only after its new value is stored and the layout recomputed.
			if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region Event
		/// <summary>
		/// Marker drawing is one-shot: the flag is cleared right after this paint.
		/// </summary>
		private void OscilloscopeScreen_Paint(object sender, PaintEventArgs e)
		{
			Graphics grfx = e.Graphics;
			this.Draw(grfx);
			bShowXY = false;
		}
		/// <summary>
		/// Paints, in order, the background gradient, grid, Y labels, zero line, each channel's
		/// trace with average and peak labels, the cursors, the pick marker and the border; later
		/// layers cover earlier ones. Save reuses it to render into a bitmap.
		/// </summary>
		private void Draw(Graphics grfx)
		{
			if(screenStyle.AntiAliasing == true) grfx.SmoothingMode = SmoothingMode.AntiAlias;

			//Draw ScreenColor
			using(Brush brush = new LinearGradientBrush(this.ClientRectangle, screenStyle.BackgroundColorTop, screenStyle.BackgroundColorBottom, LinearGradientMode.Vertical))
			{
				grfx.FillRectangle(brush, this.ClientRectangle);
			}

			//Draw VerticalGridLines
			if(screenStyle.IsDrawVerticalGridLines == true)
			{
				using(Pen gridPen = screenStyle.VerticalGridLinePenProperty.GetPen())
				{
					// Vertical lines start at the right edge shifted left by scrollOffset and step
					// left until they would enter the scale column of width ScaleSpacing.
					int x = this.ClientSize.Width - this.scrollOffset;
					while(x >= this.screenStyle.ScaleSpacing)
					{
						grfx.DrawLine(gridPen, x, 0, x, this.Height);
						x -= OscilloscopeScreen.GridSpacing;
					}

					//Draw Small Grid Lines
					int smallStart = this.ClientSize.Height - SmallGridLineLength; 
					int smallEnd = this.ClientSize.Height - 1;
					x = this.ClientSize.Width - this.scrollOffset;
					while(x >= this.screenStyle.ScaleSpacing)
					{
						grfx.DrawLine(gridPen, x, smallStart, x, smallEnd);
						x -= OscilloscopeScreen.SmallGridSpacing;
					}
				}
			}

			//Calculate valueCount for scaling
			double valueCount = 0;
			int zeroPositionValueCountLine = zeroPosition;
			if(zeroPositionValueCountLine < 0) //負偏移量
			{
				int diffIndex = (int)Math.Ceiling((double)(-zeroPositionValueCountLine) / OscilloscopeScreen.GridSpacing);
				zeroPositionValueCountLine += (diffIndex * OscilloscopeScreen.GridSpacing);
				valueCount = (-diffIndex) * yScale;
			}
			else if(zeroPositionValueCountLine >= this.ClientSize.Height) //正偏移量
			{
				// Zero row below the view: with height 400 and zeroPosition 460, diffIndex =
				// ceil(61/50) = 2, the line moves to 360 and its label is 2 * yScale.
				int diffIndex = (int)Math.Ceiling(((double)zeroPositionValueCountLine - this.ClientSize.Height + 1) / OscilloscopeScreen.GridSpacing);
				zeroPositionValueCountLine -= (diffIndex * OscilloscopeScreen.GridSpacing);
				valueCount = (diffIndex) * yScale;
			}
			
			//Draw Horizontal GridLines
			if(screenStyle.IsDrawHorizontalGridLines == true)
			{
				using(Pen gridPen = screenStyle.HorizontalGridLinePenProperty.GetPen())
				{
					//Draw above Y Value 0
					int y = zeroPositionValueCountLine;
					while(y >= 0)
					{
						grfx.DrawLine(gridPen, screenStyle.ScaleSpacing, y, this.Width, y);
						y -= OscilloscopeScreen.GridSpacing;
					}
					//Draw Small Grid Lines
					y = zeroPositionValueCountLine;
					while(y >= 0)
					{
						grfx.DrawLine(gridPen, screenStyle.ScaleSpacing, y, screenStyle.ScaleSpacing + OscilloscopeScreen.SmallGridLineLength, y);
						y -= OscilloscopeScreen.SmallGridSpacing;
					}

					//Draw below Y Value 0
					y = zeroPositionValueCountLine;
					while(y < this.ClientSize.Height)
					{
						grfx.DrawLine(gridPen, screenStyle.ScaleSpacing, y, this.Width, y);
						y += OscilloscopeScreen.GridSpacing;
					}
					//Draw Small Grid Lines
					y = zeroPositionValueCountLine;
					while(y < this.ClientSize.Height)
					{
						grfx.DrawLine(gridPen, screenStyle.ScaleSpacing, y, screenStyle.ScaleSpacing + OscilloscopeScreen.SmallGridLineLength, y);
						y += OscilloscopeScreen.SmallGridSpacing;
					}
				}
			}

			//Write Y Value
			if(screenStyle.IsShowYScale == true)
			{
				using(Brush brush = new SolidBrush(screenStyle.YScaleColor))
				{
					//Write Y Value(above origin)
					int y = zeroPositionValueCountLine;
					double valueCountT = valueCount;
					while(y >= 0)
					{
						string valueString = valueCountT.ToString();
						SizeF size = grfx.MeasureString(valueString, this.Font);
						// A label is right-aligned against the plot when it fits in the scale
						// column; wider labels start at x = 2.
						grfx.DrawString(valueString, this.Font, brush, size.Width < screenStyle.ScaleSpacing ? screenStyle.ScaleSpacing - size.Width : 2F , y - size.Height / 2);
						y -= OscilloscopeScreen.GridSpacing;
						valueCountT += yScale;
					}

					//Write Y Value(below origin)
					y = zeroPositionValueCountLine + OscilloscopeScreen.GridSpacing;
					valueCountT = valueCount - yScale;
					while(y < this.ClientSize.Height)
					{
						string valueString = valueCountT.ToString();
						SizeF size = grfx.MeasureString(valueString, this.Font);
						grfx.DrawString(valueString, this.Font, brush, size.Width < screenStyle.ScaleSpacing ? screenStyle.ScaleSpacing - size.Width : 2F, y - size.Height / 2);
						y += OscilloscopeScreen.GridSpacing;
						valueCountT -= yScale;
					}
				}
			}
			//Draw IsDrawZeroLine
			if(screenStyle.IsDrawZeroLine == true)
			{
				// The transform puts the zero row at y = 0 for the line and its "0" label, and is
				// undone straight after.
				grfx.TranslateTransform(0, zeroPosition);
				using(Pen zeroLinePen = screenStyle.ZeroLinePenProperty.GetPen())
				{
					grfx.DrawLine(zeroLinePen, this.screenStyle.ScaleSpacing, 0, this.Width, 0);
				}
				using(Brush brush = new SolidBrush(screenStyle.ZeroLinePenProperty.PenColor))
				{
					SizeF size = grfx.MeasureString("0", this.Font);
					grfx.DrawString("0", this.Font, brush, size.Width < screenStyle.ScaleSpacing ? screenStyle.ScaleSpacing - size.Width : 2F, -size.Height / 2);
				}
				grfx.TranslateTransform(0, -zeroPosition);
			}

			//Draw Channel
			lock(channelCollection.SyncRoot)
			{
				// Taking the collection lock for the whole channel pass keeps the channel list
				// unchanged while it is drawn.
				int longestSeriesLength = this.CalculateLongestSeriesLength();

				//Draw SeriesLines
				if(longestSeriesLength != 0)
				{
					if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
					{
						double seriesSpacing = dataSpacing;
						// Points that fit across the plot, plus one so the trace reaches the left
						// edge. Example: width 600, ScaleSpacing 50, spacing 10 gives 550/10 = 55,
						// plus 1 = 56, capped by the longest series.
						int numberOfDataVisible = Math.Min((int)((this.ClientSize.Width - screenStyle.ScaleSpacing) / seriesSpacing), longestSeriesLength) + 1;
						for(int i = 0; i < channelCollection.Count; i++)
						{
							Channel channel = channelCollection[i];
							lock(channel.SyncRoot)
							{
								if(channel.RealCount > 0)
								{
									if(channel.SeriesStyle.IsDrawAverageLine == true)
									{
										// A value maps to zeroPosition - value * 50 / yScale; with
										// zeroPosition 200, yScale 10 and average 4 the line sits
										// at row 180.
										int yOnScreen = (int)System.Math.Round(zeroPosition - ((channel.AverageValue * 50) / yScale));
										grfx.TranslateTransform(0, yOnScreen);
										using(Pen linePen = channel.SeriesStyle.AverageLinePenProperty.GetPen())
										{
											grfx.DrawLine(linePen, screenStyle.ScaleSpacing, 0, this.ClientSize.Width - 1, 0);
										}
										if(channel.SeriesStyle.IsDrawAverageValue == true)
										{
											using(Brush brush = new SolidBrush(channel.SeriesStyle.AverageLinePenProperty.PenColor))
											{
												// The average is printed just above its line, with
												// the channel's own number of decimal digits.
												grfx.DrawString(channel.AverageValue.ToString("N" + channel.AverageNumberDecimalDigits.ToString()), this.Font, brush, screenStyle.ScaleSpacing, -Font.GetHeight() - 2);
											}
										}
										grfx.TranslateTransform(0, -yOnScreen);
									}
									using(Pen linePen = channel.SeriesStyle.SeriesLinePenProperty.GetPen())
									{
										// Index 0 is drawn at the right edge and higher indexes
										// step left by seriesSpacing; the first segment starts
										// just past the right edge at the zero row.
										Point from = new Point((int)(this.Width + seriesSpacing), 0);
										int NumberOfDataPass = Math.Min(numberOfDataVisible, channel.Count);
										GraphicsState gstate = grfx.Save();
										grfx.TranslateTransform(0, zeroPosition);
										float offsetExpandRate = 1F;
										// offsetHeight ends as the pixel height of the largest
										// magnitude in the channel. Above 2^30 the points are
										// multiplied by a rate below 1 so they stay inside int
										// range, and the Y scale transform of 1/rate puts them
										// back at their true rows.
										double offsetHeight = Math.Abs(channel.MaximumValue);
										if(Math.Abs(channel.MinimumValue) > offsetHeight)
										{
											offsetHeight = Math.Abs(channel.MinimumValue);
										}
										offsetHeight = Math.Round(0 - (offsetHeight * 50) / yScale);
										offsetHeight *= -1;
										if(offsetHeight > 1073741824)
										{
											offsetExpandRate = (float)(1000000000 / offsetHeight);
										}
										grfx.ScaleTransform(1, 1 / offsetExpandRate);
										for(int j = 0;j < NumberOfDataPass;j++)
										{
											Point to = new Point((int)Math.Round(this.ClientSize.Width-1-j * seriesSpacing),(int)Math.Round(0-offsetExpandRate*channel[j] * 50 / yScale));
											grfx.DrawLine(linePen, from, to);
											from = to;
										}
										grfx.Restore(gstate);
									}
									if(channel.SeriesStyle.IsShowPeakValue == true)
									{
										using (Brush brush = new SolidBrush(channel.SeriesStyle.SeriesLinePenProperty.PenColor))
										{
											// Peak and valley labels are held at least half a font
											// height inside the top and bottom, then the valley
											// label is pushed one font height below the peak so
											// the two never overlap.
											int peakY = (int)Math.Round(zeroPosition - (channel.MaximumValue * 50 / yScale));
											int valleyY = (int)Math.Round(zeroPosition - (channel.MinimumValue * 50 / yScale));
											if (peakY - (Font.Height/2) < 0)
											{
												peakY = Font.Height/2;
											}
											else if (peakY + (Font.Height/2) >= ClientSize.Height)
											{
												peakY = ClientSize.Height - Font.Height/2;
											}

											if (valleyY - (Font.Height/2) < 0)
											{
												valleyY = Font.Height/2;
											}
											else if (valleyY + (Font.Height/2) >= ClientSize.Height)
											{
												valleyY = ClientSize.Height - Font.Height/2;
											}

											if (valleyY - peakY < Font.Height)
											{
												valleyY = peakY + Font.Height;
											}

											grfx.DrawString(channel.MaximumValue.ToString("N" + channel.PeakNumberDecimalDigits.ToString()), this.Font, brush, screenStyle.ScaleSpacing + 5, peakY - Font.Height/2);
											grfx.DrawString(channel.MinimumValue.ToString("N" + channel.PeakNumberDecimalDigits.ToString()), this.Font, brush, screenStyle.ScaleSpacing + 5, valleyY - Font.Height/2);
										}
									}
								}
							}
						}
					}
				}
			}

			//Draw ChartCursor
			if(bShowCursor)
			{
				// Cursor lines sit at a quarter and three quarters of the height (horizontal mode)
				// or of the plot width right of the scale column (vertical mode), moved by their
				// offsets; the lettered discs are placed on the inner side of each line.
				using(Font font = new Font("Arial", 10F, FontStyle.Bold))
				{
					using(Brush brush = new SolidBrush(Color.FromArgb(255, 128, 0)))
					{
						using(StringFormat strformat = new StringFormat())
						{
							using(Pen pen = new Pen(Color.Yellow,3F))
							{
								strformat.LineAlignment = StringAlignment.Center;
								strformat.Alignment = StringAlignment.Center;
								if(cursorType == CursorType.Horizontal)
								{
									if(this.Height>0)
									{
										Rectangle rt;
										int offset = this.ClientSize.Height / 4;
										int yCoordinate = offset - aCursorOffset_H;
										rt = new Rectangle(screenStyle.ScaleSpacing + 5, yCoordinate + 3 , 14, 14);
										grfx.DrawLine(pen, screenStyle.ScaleSpacing, yCoordinate, this.ClientSize.Width - 1, yCoordinate);
										grfx.FillEllipse(brush, rt);
										grfx.DrawString("a", font, Brushes.Black, rt, strformat);
										offset = (this.ClientSize.Height * 3) / 4;
										yCoordinate = offset - bCursorOffset_H;
										rt.Y = yCoordinate - 2 - rt.Height;
										grfx.DrawLine(pen, screenStyle.ScaleSpacing, yCoordinate, this.ClientSize.Width - 1, yCoordinate);
										grfx.FillEllipse(brush, rt);
										grfx.DrawString("b", font, Brushes.Black, rt, strformat);
									}
								}
								else
								{
									if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
									{
										Rectangle rt;
										int offset = screenStyle.ScaleSpacing + (this.ClientSize.Width - screenStyle.ScaleSpacing) / 4;
										int xCoordinate = offset + aCursorOffset_V;
										rt = new Rectangle(xCoordinate + 3, 2, 14, 14);
										grfx.DrawLine(pen, xCoordinate, 0, xCoordinate, this.ClientSize.Height - 1);
										grfx.FillEllipse(brush, rt);
										grfx.DrawString("a", font, Brushes.Black, rt, strformat);
										offset = screenStyle.ScaleSpacing + ((this.ClientSize.Width - screenStyle.ScaleSpacing) * 3) / 4;
										xCoordinate = offset + bCursorOffset_V ;
										rt.X = xCoordinate - 2 - rt.Width;
										grfx.DrawLine(pen, xCoordinate, 0, xCoordinate, this.ClientSize.Height - 1);
										grfx.FillEllipse(brush, rt);
										grfx.DrawString("b", font, Brushes.Black, rt, strformat);
									}
								}
							}
						}
					}
				}
			}

			//Draw XY
			if(bShowXY)
			{
				// The pick marker is drawn only in horizontal cursor mode, centred on the pixel
				// stored by the click handler.
				using(Font font = new Font("Arial", 10F, FontStyle.Bold))
				{
					using(Brush brush = new SolidBrush(Color.FromArgb(255, 128, 0)))
					{
						using(StringFormat strformat = new StringFormat())
						{
							using(Pen pen = new Pen(Color.Red,7F))
							{
								strformat.LineAlignment = StringAlignment.Center;
								strformat.Alignment = StringAlignment.Center;
								if(cursorType == CursorType.Horizontal)
								{
									if(this.Height>0)
									{
										Rectangle rt;
										int offset = this.ClientSize.Height / 4;
										int yCoordinate = offset - aCursorOffset_H;
										rt = new Rectangle((int)x - 4 , (int)y - 4 , 8, 8);

										grfx.DrawRectangle(pen, rt);
										grfx.DrawString("X", font, Brushes.Black, rt, strformat);
									}
								}
							}
						}
					}
				}
			}

			//Draw Border3DStyle
			ControlPaint.DrawBorder3D(grfx, 0, 0, this.Width, this.Height, border3DStyle);
		}

		/// <summary>
		/// Losing mouse capture ends any drag, whether of the screen or of a cursor.
		/// </summary>
		private void OscilloscopeScreen_MouseCaptureChanged(object sender, EventArgs e)
		{
			this.bScreenScrolling = false;
			this.bCursorMoving_a = false;
			this.bCursorMoving_b = false;
		}
		private void OscilloscopeScreen_MouseMove(object sender, MouseEventArgs e)
		{
			if(this.bScreenScrolling)
			{
				Cursor.Current = OscilloscopeScreen.CursorMoveHand;

				// One sample of scroll per 3 px of drag; ptMouse moves only when at least one
				// sample was scrolled, so slow drags still accumulate. Dragging right gives a
				// positive delta and shows older samples.
				int deltaX = (e.X - ptMouse.X) / 3;
				if(deltaX == 0) return; //Does not move cursor at all.

				ptMouse = e.Location;

				ScrollScreen(deltaX);
			}
			else if(bCursorMoving_a)
			{
				if(cursorType == CursorType.Horizontal)
				{
					Cursor.Current = Cursors.HSplit;
					// Moving up gives a positive distance, which raises the horizontal line
					// because its offset is subtracted from its row.
					MoveCursor_a(ptMouse.Y - e.Y);
				}
				else
				{
					Cursor.Current = Cursors.VSplit;
					MoveCursor_a(e.X - ptMouse.X);
				}
				ptMouse = e.Location;
			}
			else if(bCursorMoving_b)
			{
				if(this.cursorType == CursorType.Horizontal)
				{
					Cursor.Current = Cursors.HSplit;
					MoveCursor_b(ptMouse.Y - e.Y);
				}
				else
				{
					Cursor.Current = Cursors.VSplit;
					MoveCursor_b(e.X - ptMouse.X);
				}
				ptMouse = e.Location;
			}
			else
			{
				// With no drag in progress, hovering over a cursor line only changes the mouse
				// pointer shape.
				bool bCursor_a;
				if(HitTestOnCursor(e.Location, out bCursor_a))
				{
					if(cursorType == CursorType.Horizontal)
					{
						Cursor.Current = Cursors.HSplit;
					}
					else
					{
						Cursor.Current = Cursors.VSplit;
					}
				}
			}
		}

		private void OscilloscopeScreen_MouseDown(object sender, MouseEventArgs e)
		{
			// A press first tries to grab a cursor line; only when none is hit, the screen is
			// stopped and the left button is used does it start a scroll drag and try to pick a
			// sample.
			this.Focus();

			bool bCursor_a;
			if(HitTestOnCursor(e.Location, out bCursor_a)) // 滑鼠按在游標上
			{
				if(cursorType == CursorType.Horizontal)
				{
					Cursor.Current = Cursors.HSplit;
				}
				else
				{
					Cursor.Current = Cursors.VSplit;
				}

				if(bCursor_a)
				{
					this.bCursorMoving_a = true;
				}
				else
				{
					this.bCursorMoving_b = true;
				}
				ptMouse = e.Location;
			}
			else
			{
				if(!this.Stop) return;
				if(e.Button == MouseButtons.Left)
				{
					this.ptMouse = e.Location;
					this.bScreenScrolling = true;
					Cursor.Current = OscilloscopeScreen.CursorMoveHand;
					//--------------------------------------------------
					int Dot = this.CalculateLongestSeriesLength();
					double TotalTime = (Dot-1) * this.Sampling;
					
					double value = (zeroPosition - e.Y) * yScale / 50;
					double time = (this.Width - 1 - e.X) * (double)this.TimeScale / 50;

					Console.Write(time.ToString()+"\n");
					time += screenScrollValue * sampling;
					Console.Write(time.ToString()+"+"+screenScrollValue.ToString()+"\n");
					time = Math.Round(time);
					// time becomes elapsed time from the first sample; Dots is then the sample
					// count from the right edge of the view. With 51 samples at 100 ms (TotalTime
					// 5000) and no scroll, the 1000 ms click gives time 4000 and Dots 10.
					time = TotalTime - time;

					double Dots = (TotalTime - time) / (double)Sampling;
					Dots -= this.screenScrollValue;

					string strTime = FormatTime(time);

					// Channels 0 and 1 are indexed directly, so a collection of fewer than two picks
					// nothing.
					if( this.ChannelCollection.Count < 2 || (this.ChannelCollection[0].Count == 0) && (this.ChannelCollection[1].Count == 0) )
					{
						return;
					}
					double valueY1 = 0;
					double valueSelectY1 = double.PositiveInfinity;

					double valueY2 = 0;
					double valueSelectY2 = double.PositiveInfinity;

					
					// The scroll amount is added back when indexing buffer; an index outside it
					// throws, is swallowed, and leaves valueSelectY1 at +infinity so channel 0
					// cannot be chosen.
					if(Dots <=  this.ChannelCollection[0].Count )
					{
						try
						{
							valueY1 = this.ChannelCollection[0].buffer[ (int)Math.Round(Dots + this.screenScrollValue) ];
							// The sample's own screen row: (value - sample) * 50 / yScale + e.Y
							// simplifies to zeroPosition - sample * 50 / yScale.
							valueSelectY1 = (value - valueY1) * 50 / yScale + e.Y ;
							Console.Write(valueY1.ToString()+","+valueSelectY1.ToString()+"\n");
							Console.Write("--------------------------------\n");
						}
						catch{}
					}

					// Time and marker column are snapped to the rounded sample; in the example,
					// newTime 1000 gives the readout FormatTime(4000) and marker x = 599 - 100 =
					// 499.
					double newTime = (int)Math.Round(Dots) * Sampling;
					strTime = FormatTime(TotalTime - newTime - this.screenScrollValue*Sampling);
					double valueSelectX = ( this.Width - 1 - newTime *50 /this.TimeScale ) ;
					

					if(Dots > this.ChannelCollection[1].Count )
					{
						
					}
					else
					{
						try
						{
							valueY2 = this.ChannelCollection[1].buffer[(int)Math.Round(Dots + this.screenScrollValue)];
							valueSelectY2 = (value - valueY2) * 50 / yScale + e.Y;
						}
						catch{}
					}


					// The nearer of the two channels wins if its sample lies within 10 px of the
					// click row; equal distances, or both farther than 10 px, fall to the last
					// branch.
					if(Math.Abs(valueSelectY1 - e.Y) < Math.Abs(valueSelectY2 - e.Y) && Math.Abs(valueSelectY1 - e.Y) < 10)
					{
						chartCursor.Visible = true;
						chartCursor.SetContext(valueY1.ToString("N4"), strTime, "" );
						this.bShowXY = true;
						x = valueSelectX;
						y = valueSelectY1;
					}
					else if(Math.Abs(valueSelectY2 - e.Y) < Math.Abs(valueSelectY1 - e.Y) && Math.Abs(valueSelectY2 - e.Y)< 10)
					{
						chartCursor.Visible = true;
						chartCursor.SetContext(valueY2.ToString("N4"), strTime, "" );
						this.bShowXY = true;
						x = valueSelectX;
						y = valueSelectY2;
					}
					else
					{
						// With the cursors shown, the box goes back to their readout.
						chartCursor.Visible = bShowCursor;
						if(bShowCursor) this.SetCursorContext();
						this.bShowXY = false;
					}
					//--------------------------------------------------
					this.Invalidate();
				}
			}
		}
		#endregion

		#region Method
		/// <summary>
		/// Shows the largest non-zero unit and all smaller ones, seconds with milliseconds as a
		/// fraction. Example: 3723500 ms is 1 hour, 2 minutes and 3.5 seconds.
		/// </summary>
		public static string FormatTime(double time)
		{
			TimeSpan timeSpan = TimeSpan.FromMilliseconds(time);
			if(timeSpan.Days != 0)
			{
				return string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", timeSpan.Days.ToString(), strDay, timeSpan.Hours.ToString(), strHour, timeSpan.Minutes.ToString(), strMinutes, timeSpan.Seconds + timeSpan.Milliseconds / 1000.0, strSec);
			}
			else if(timeSpan.Hours != 0)
			{
				return string.Format("{0} {1} {2} {3} {4} {5}", timeSpan.Hours.ToString(), strHour, timeSpan.Minutes.ToString(), strMinutes, timeSpan.Seconds + timeSpan.Milliseconds / 1000.0, strSec);
			}
			else if(timeSpan.Minutes != 0)
			{
				return string.Format("{0} {1} {2} {3}", timeSpan.Minutes.ToString(), strMinutes, timeSpan.Seconds + timeSpan.Milliseconds / 1000.0, strSec);
			}
			else
			{
				return string.Format("{0} {1}", timeSpan.Seconds + timeSpan.Milliseconds / 1000.0, strSec);
			}
		}

		#region private method
		/// <summary>
		/// Does nothing while running. Each channel is emptied and its Shift undone through
		/// ScrollTimeBar, so the view returns to scroll position 0.
		/// </summary>
		public void ClearScreen()
		{
			if(this.bStop == true)
			{
				lock(channelCollection.SyncRoot)
				{
					foreach(Channel channel in channelCollection)
					{
						channel.Clear();
						channel.ScrollTimeBar(-channel.Shift);
					}
				}
				this.screenScrollValue = 0;
				this.bScreenScrolling = false;

				if(this.chartCursor.Visible && cursorType == CursorType.Vertical)
				{
					this.chartCursor.SetContext("--", "--", "");
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// The new position is clamped to 0 through the longest series length, and delta is
		/// recomputed so channels shift only by the clamped amount. Example: at 95 with 100
		/// samples, a request of +10 becomes 100 and each channel scrolls by 5.
		/// </summary>
		public void ScrollScreen(int delta)
		{
			if(delta == 0) return;

			int scrollValue = this.screenScrollValue + delta;
			lock(channelCollection.SyncRoot)
			{
				int longestSeriesLength = this.CalculateLongestSeriesLength();
				if (longestSeriesLength == 0) return;

				if(scrollValue < 0) scrollValue = 0;
				else if(scrollValue > longestSeriesLength) scrollValue = longestSeriesLength;

				delta = scrollValue - this.screenScrollValue;
				if (delta == 0) return;

				foreach(Channel channel in channelCollection)
				{
					channel.ScrollTimeBar(delta);
				}
			}
			
			this.screenScrollValue = scrollValue;

			if(this.chartCursor.Visible && cursorType == CursorType.Vertical)
			{
				this.SetCursorContext();
			}

			this.Invalidate();
		}

		/// <summary>
		/// With CursorLink set, b moves by the same distance. After clamping to the plot, the
		/// readout and repaint happen only if either offset changed, so a move pinned at an edge
		/// costs nothing.
		/// </summary>
		public void MoveCursor_a(int moveDistance)
		{
			if(moveDistance == 0) return;

			int oldOffsetA, oldOffsetB;
			if(this.cursorType == CursorType.Horizontal)
			{
				if(this.Height>0)
				{
					oldOffsetA = aCursorOffset_H;
					oldOffsetB = bCursorOffset_H;

					this.aCursorOffset_H += moveDistance;

					if(this.bCursorLink)
					{
						this.bCursorOffset_H += moveDistance;
					}
					this.ReCalculateCursorOffset_Horizontal();

					if(oldOffsetA != aCursorOffset_H || oldOffsetB != bCursorOffset_H)
					{
						this.SetCursorContext();
						this.Invalidate();
					}
				}
			}
			else
			{
				if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
				{
					oldOffsetA = aCursorOffset_V;
					oldOffsetB = bCursorOffset_V;

					this.aCursorOffset_V += moveDistance;
					if(bCursorLink)
					{
						this.bCursorOffset_V += moveDistance;
					}
					this.ReCalculateCursorOffset_Vertical();

					if(oldOffsetA != aCursorOffset_V || oldOffsetB != bCursorOffset_V)
					{
						this.SetCursorContext();
						this.Invalidate();
					}
				}
			}
		}
		/// <summary>
		/// Moves b alone, whatever CursorLink says; the link only makes a drag of a move b.
		/// </summary>
		public void MoveCursor_b(int moveDistance)
		{
			if(moveDistance == 0) return;

			int oldOffsetB;
			if(this.cursorType == CursorType.Horizontal)
			{
				if(this.Height>0)
				{
					oldOffsetB = this.bCursorOffset_H;
					this.bCursorOffset_H += moveDistance;
					this.ReCalculateCursorOffset_Horizontal();
					if(oldOffsetB != bCursorOffset_H)
					{
						this.SetCursorContext();
						this.Invalidate();
					}
				}
			}
			else
			{
				if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
				{
					oldOffsetB = this.bCursorOffset_V;
					this.bCursorOffset_V += moveDistance;
					this.ReCalculateCursorOffset_Vertical();
					if(oldOffsetB != bCursorOffset_V)
					{
						this.SetCursorContext();
						this.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Time span of the longest series in ms; 51 samples at 100 ms give 50 * 100 = 5000, and no
		/// data gives 0.
		/// </summary>
		public double GetTotalTime()
		{
			int length = CalculateLongestSeriesLength();
			if(length == 0) return 0;
			return (length - 1) * (double)sampling;
		}

		/// <summary>
		/// Works only while stopped. The typed extension, not the filter, chooses the format; the
		/// extension is checked against .osc only when filter 1 is selected, and any extension
		/// outside the five handled writes nothing and shows no message.
		/// </summary>
		public void Save()
		{
			if(this.bStop == false) return;
			//------------------------------------------------
			using(SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				if(this.saveFileName == "")
					saveFileDialog.FileName = "Record";
				else
					saveFileDialog.FileName = this.saveFileName;
				saveFileDialog.AddExtension = true;
				saveFileDialog.RestoreDirectory = true;
				saveFileDialog.Filter = "Oscilloscope File (*.osc)|*.osc|Text File (*.txt)|*.txt|Image File (*.bmp)|*.bmp|Image File (*.jpg)|*.jpg|Image File (*.png)|*.png";

				if(this.saveDirectory != "" && Directory.Exists(this.saveDirectory) == true)
				{
					saveFileDialog.InitialDirectory = this.saveDirectory;
				}

				saveFileDialog.FilterIndex = this.saveTypeIndex;
				if(saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string extension = Path.GetExtension(saveFileDialog.FileName);
					extension = extension.ToLower();
					if(saveFileDialog.FilterIndex == 1)
					{
						if(extension != ".osc")
						{
							MessageBox.Show(this, strSaveFailedForExtensionError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}

					this.saveDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
					this.saveTypeIndex = saveFileDialog.FilterIndex;

					bool bSuccessed = false;
					switch(extension)
					{
						case ".osc":
							lock(channelCollection.SyncRoot)
							{
								FileStream fs = null;
								BinaryWriter binaryWriter = null;
								try
								{
									fs = new FileStream(saveFileDialog.FileName, FileMode.Create);
									binaryWriter = new BinaryWriter(fs);

									// .osc layout: Int32 sampling, Int32 channel count, then per
									// channel a length-prefixed description, an Int32 sample count
									// and the channel's own data; Open reads the data back as
									// Double values.
									binaryWriter.Write(sampling);
									binaryWriter.Write(channelCollection.Count);
									foreach(Channel channel in channelCollection)
									{
										lock(channel.SyncRoot)
										{
											binaryWriter.Write(channel.Description);
											binaryWriter.Write(channel.RealCount);
											channel.Save(binaryWriter);
										}
									}
									bSuccessed = true;
								}
								catch(Exception except)
								{
									MessageBox.Show(this, except.Message, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								finally
								{
									if(binaryWriter != null)
									{
										binaryWriter.Close();
									}
									if(fs != null)
									{
										fs.Close();
										fs.Dispose();
									}
								}
							}
							break;
						case ".txt":
							lock(channelCollection.SyncRoot)
							{
								FileStream fs = null;
								StreamWriter streamWriter = null;
								try
								{
									fs = new FileStream(saveFileDialog.FileName, FileMode.Create);
									streamWriter = new StreamWriter(fs);
									foreach(Channel channel in channelCollection)
									{
										// Channels are blocked from clearing while rows are
										// written; the finally block sets CanClearData back to
										// true for every channel.
										channel.CanClearData = false;
									}
									streamWriter.WriteLine(strSampling + ": " + sampling.ToString() + " ms");
									//------------------
									int longestRecordCount = this.CalculateLongestSeriesLength();
									streamWriter.WriteLine(strRecordLength + ": " + longestRecordCount.ToString());
									// Only channels holding data are counted and numbered CH1, CH2
									// and so on, so numbers follow that order and skip empty
									// channels.
									int channelCount = 0;
									foreach(Channel channel in channelCollection)
									{
										if(channel.RealCount > 0)
										{
											channelCount++;
										}
									}
									streamWriter.WriteLine(strChannelNumber + ": " + channelCount.ToString());
									//--------------------
									channelCount = 0;
									foreach(Channel channel in channelCollection)
									{
										if(channel.RealCount > 0)
										{
											channelCount++;
											streamWriter.WriteLine("CH" + channelCount.ToString() + ": " + channel.Description);
										}
									}
									streamWriter.WriteLine("");
									// --------------------
									if(channelCount > 0)
									{
										// Header and data rows use 30-character padded fields;
										// each row has channelCount + 1 comma-separated fields,
										// the last without a trailing comma, which is the field
										// count Open requires.
										streamWriter.Write("Time,".PadRight(30));
										for(int i = 1; i < channelCount; i++)
										{
											streamWriter.Write(("CH" + i.ToString() + ",").PadRight(30));
										}
										streamWriter.Write(("CH" + channelCount.ToString()).PadRight(30));
									}
									//-------------
									int newLineChannelCount = 0;
									for(int i = 0; i < longestRecordCount; i++)
									{
										streamWriter.WriteLine("");
										//--------------
										streamWriter.Write(((i*sampling).ToString() + ",").PadRight(30));
										//--------------
										newLineChannelCount = 0;
										foreach(Channel channel in channelCollection)
										{
											if(channel.RealCount > 0)
											{
												newLineChannelCount++;
												
												if(newLineChannelCount < channelCount)
												{
													channel.Save(streamWriter, i, 30, true);
												}
												else
												{
													channel.Save(streamWriter, i, 30, false);
												}
											}
										}
									}
									bSuccessed = true;
								}
								catch(Exception except)
								{
									MessageBox.Show(this, except.Message, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								finally
								{
									foreach(Channel channel in channelCollection)
									{
										channel.CanClearData = true;
									}
									if(streamWriter != null)
									{
										streamWriter.Close();
										streamWriter.Dispose();
									}
									if(fs != null)
									{
										fs.Close();
										fs.Dispose();
									}
								}
							}
							break;
						case ".bmp":
						case ".jpg":
						case ".png":
							// The image is the control rendered through Draw at its full size,
							// border included.
							using(Bitmap bitmap = new Bitmap(this.Width, this.Height))
							{
								using(Graphics graphics = Graphics.FromImage(bitmap))
								{
									this.Draw(graphics);


									try
									{
										switch(extension)
										{
											case ".bmp":
												bitmap.Save(saveFileDialog.FileName, ImageFormat.Bmp);
												break;
											case ".jpg":
												bitmap.Save(saveFileDialog.FileName, ImageFormat.Jpeg);
												break;
											case ".png":
												bitmap.Save(saveFileDialog.FileName, ImageFormat.Png);
												break;
										}
										bSuccessed = true;
									}
									catch(Exception except)
									{
										MessageBox.Show(this, except.Message, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									}
								}
							}
							break;
					}

					if(bSuccessed == true)
					{
						// Remembered without extension so the next dialog proposes the same name.
						this.saveFileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
						MessageBox.Show(this, strSaveFinished, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		/// <summary>
		/// Works only while stopped and, when data is present, only after the user confirms. Both
		/// formats fill at most as many channels as the collection holds; on any failure sampling
		/// is restored and channels are emptied.
		/// </summary>
		public void Open()
		{
			if(this.bStop == false) return;
			//------------------------------------------------
			if(this.HasData == true)
			{
				if(MessageBox.Show(this, strQuestionBeforeOpen, strMessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					return;
				}
			}
			//------------------------------------------------
			using(OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "Oscilloscope File (*.osc)|*.osc|Text File (*.txt)|*.txt";
				openFileDialog.RestoreDirectory = true;
				if(this.openDirectory != "" && Directory.Exists(this.openDirectory) == true)
				{
					openFileDialog.InitialDirectory = this.openDirectory;
				}
				openFileDialog.FilterIndex = this.openTypeIndex;
				if(openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The screen is cleared only once a file is chosen.
					this.ClearScreen();
					//------------------
					this.openDirectory = Path.GetDirectoryName(openFileDialog.FileName);
					this.openTypeIndex = openFileDialog.FilterIndex;
					//------------------
					string extension = Path.GetExtension(openFileDialog.FileName);
					extension = extension.ToLower();
					bool bSuccessed = false;

					switch(extension)
					{
						case ".osc":
							lock(channelCollection.SyncRoot)
							{
								FileStream fs = null;
								BinaryReader binaryReader = null;
								// The file's sampling is written straight to the field, bypassing
								// the Sampling checks; the backup restores it if reading throws.
								int backupSampling = sampling;
								try
								{
									this.open = true;
									fs = new FileStream(openFileDialog.FileName, FileMode.Open);
									binaryReader = new BinaryReader(fs);

									int currentSampling = binaryReader.ReadInt32();
									this.sampling = currentSampling;

									int fileChannelNumber = binaryReader.ReadInt32();
									
									// File channels beyond the collection's size are never read,
									// so their data stays unread at the end of the stream.
									int restoreChannelNumber = fileChannelNumber;
									if(restoreChannelNumber > channelCollection.Count)
									{
										restoreChannelNumber = channelCollection.Count;
									}
									//---------------------
									//---------------------
									Channel channel;
									int dataCount;
									string[] channelDescription = new string[restoreChannelNumber];
									
									
									for(int i = 0;i < restoreChannelNumber;i++)
									{
										channel = channelCollection[i];
										lock(channel.SyncRoot)
										{
											channelDescription[i] = binaryReader.ReadString();
											dataCount = binaryReader.ReadInt32();

											// Channel.Open is held true while samples are appended
											// and cleared once the channel is filled.
											channel.Open = true;
											while(dataCount > 0)
											{
												channel.AddValue(binaryReader.ReadDouble(), true);
												dataCount--;
											}
											channel.Open = false;
										}
									}
									//---------------------
									for(int i = 0;i < restoreChannelNumber;i++)
									{
										channelCollection[i].Description = channelDescription[i];
									}
									//---------------------
									if(currentSampling != backupSampling)
									{
										this.dataSpacing = (double)(50 * sampling) / (double)timeScale;
										OnPropertyChanged("Sampling");
									}
									//---------------------
									bSuccessed = true;
								}
								catch(Exception except)
								{
									this.sampling = backupSampling;
									foreach(Channel channel in channelCollection)
									{
										channel.Open = false;
										channel.Clear();
									}
									MessageBox.Show(this, except.Message, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								finally
								{
									if(binaryReader != null)
									{
										binaryReader.Close();
									}
									if(fs != null)
									{
										fs.Close();
										fs.Dispose();
									}
									this.open = false;

									int dataWidth = CalculateLongestSeriesLength();
									if(dataWidth <= 1)
									{
										this.scrollOffset = 0;
									}
									else
									{
										// Aligns the vertical grid with the loaded data; 51
										// samples at 10 px give round(510) % 50 = 10 px.
										scrollOffset = (int)Math.Round(dataWidth * dataSpacing) % GridSpacing;
									}
									if(chartCursor.Visible && cursorType == CursorType.Vertical)
									{
										this.SetCursorContext();
									}
									this.Invalidate();
								}
							}
							break;
						case ".txt":
							lock(channelCollection.SyncRoot)
							{
								FileStream fs = null;
								StreamReader streamReader = null;
								int backupSampling = sampling;
								try
								{
									this.open = true;
									fs = new FileStream(openFileDialog.FileName, FileMode.Open);
									streamReader = new StreamReader(fs);
									string tempString;
									int index, end, sampleTime, recordLength, channelNumber;
									#region get SamplingRate
									bool bError = false;
									while(true)
									{
										tempString = streamReader.ReadLine();
										if(tempString == null) bError = true;
										else if(tempString != "")
										{
											//尋找':'索引
											index = tempString.IndexOf(':');
											if(index == -1) bError = true;
											else
											{
												// The sampling time is the text between the first
												// ':' and the following "ms"; blank lines are
												// skipped and end of file is an error.
												end = tempString.IndexOf("ms", index);
												if(end == -1) bError = true;
												else
												{
													tempString = tempString.Substring(index + 1, end - (index + 1));
													if(int.TryParse(tempString, out sampleTime) == true)
													{
														break; // found, break while
													}
													bError = true;
												}
											}
										}
										if(bError == true)
										{
											MessageBox.Show(this, strOpenFailedForSamplingError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
											return;
										}
									}
									if(sampleTime <= 0)
									{
										MessageBox.Show(this, strOpenFailedForSamplingError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
										return;
									}
									#endregion
									#region get RecordLength
									bError = false;
									while(true)
									{
										tempString = streamReader.ReadLine();
										if(tempString == null) bError = true;
										else if(tempString != "")
										{
											//尋找':'索引
											index = tempString.IndexOf(':');
											// Record length and channel count are the integers
											// after the first ':'; a line ending in ':' is an
											// error.
											if(index == -1 || index + 1 == tempString.Length) bError = true;
											else
											{
												tempString = tempString.Substring(index + 1);
												if(int.TryParse(tempString, out recordLength) == true)
												{
													break; //found, break while
												}
												bError = true;
											}
										}
										if(bError == true)
										{
											MessageBox.Show(this, strOpenFailedForRecordLengthError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
											return;
										}
									}
									if(recordLength <= 0)
									{
										MessageBox.Show(this, strOpenFailedForRecordLengthError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
										return;
									}
									#endregion
									#region get ChannelNumber
									bError = false;
									while(true)
									{
										tempString = streamReader.ReadLine();
										if(tempString == null) bError = true;
										else if(tempString != "")
										{
											//尋找':'索引
											index = tempString.IndexOf(':');
											if(index == -1 || index + 1 == tempString.Length) bError = true;
											else
											{
												tempString = tempString.Substring(index + 1);
												if(int.TryParse(tempString, out channelNumber) == true)
												{
													break; //found, break while
												}
												bError = true;
											}
										}
										if(bError == true)
										{
											MessageBox.Show(this, strOpenFailedForChannelCountError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
											return;
										}
									}
									if(channelNumber <= 0)
									{
										MessageBox.Show(this, strOpenFailedForChannelCountError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
										return;
									}
									#endregion
									int restoreChannelNumber = channelNumber;
									if(restoreChannelNumber > channelCollection.Count)
									{
										restoreChannelNumber = channelCollection.Count;
									}
									#region Get ChannelDescription
									string[] findChannelDescription = new string[restoreChannelNumber];
									bError = false;
									// All channelNumber description lines are checked, each of
									// which must start with CH followed by its 1-based number, but
									// only the first restoreChannelNumber descriptions are kept.
									for(int i = 0;i < channelNumber;i++)
									{
										while(true)
										{
											tempString = streamReader.ReadLine();
											if(tempString == null) bError = true;
											else if((tempString = tempString.Trim()) != "")
											{
												//尋找(channelCounter+1)索引
												index = tempString.IndexOf("CH" + (i + 1).ToString());
												if(index != 0 || index + 1 == tempString.Length) bError = true;
												else
												{
													//尋找':'索引
													index = tempString.IndexOf(':');
													if(index == -1) bError = true;
													else
													{
														if(i < restoreChannelNumber)
														{
															if(index + 1 == tempString.Length) //沒有說明文字的情況
															{
																findChannelDescription[i] = "";
															}
															else
															{
																tempString = tempString.Substring(index + 1);
																tempString = tempString.Trim();
																findChannelDescription[i] = tempString;
															}
														}
														break; //found, break while
													}
												}
											}
											if(bError == true)
											{
												MessageBox.Show(this, strOpenFailedForChannelDescriptionError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
												return;
											}
										}
									}
									#endregion
									//---------------------
									//---------------------
									//---------------------
									#region prepare
									for(int i = 0;i < restoreChannelNumber;i++)
									{
										channelCollection[i].Open = true;
									}
									//---------------------
									this.sampling = sampleTime;
									//---------------------
									int loc_DataCount = 0;
									bool bGetSamplingTime = false;
									// A data row needs exactly one time field plus one field per
									// file channel, even for channels that are not restored.
									int requireSplit = channelNumber + 1;
									bool[] bChannelNoValue = new bool[restoreChannelNumber];
									for(int i = 0;i < bChannelNoValue.Length;i++)
									{
										bChannelNoValue[i] = false;
									}
									#endregion
									while((tempString = streamReader.ReadLine()) != null)
									{
										if(loc_DataCount >= recordLength) break;
										tempString = tempString.Trim();
										// Before the first valid row, mismatching lines such as
										// the column header are skipped; once data has started,
										// the first mismatch ends reading.
										string[] getString = tempString.Split(new string[]{","}, StringSplitOptions.None);
										if(getString.Length != requireSplit)
										{
											if(bGetSamplingTime == true) break;
											continue;
										}
										else if(int.TryParse(getString[0], out index) == true)
										{
											// The time field must equal the row index times
											// sampleTime; with 100 ms the third row must read 200,
											// or reading stops.
											if(index == (loc_DataCount * sampleTime))
											{
												bGetSamplingTime = true;
												for(int i = 1;i <= restoreChannelNumber;i++)
												{
													// An empty field adds no value for that channel at
													// this row.
													if(getString[i] == "")
													{
														bChannelNoValue[i - 1] = true;
														continue;
													}
													double valueDouble;
													// Read with '.' as the decimal point, as Save writes it.
													if(double.TryParse(getString[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out valueDouble) == true)
													{
														channelCollection[i - 1].AddValue(valueDouble, true);
													}
													else
													{
														bGetSamplingTime = false;
														break;
													}
												}
												if(bGetSamplingTime == true)
												{
													loc_DataCount++;
												}
												else
												{
													break; //error, break while
												}
											}
											else
											{
												break; //error, break while
											}
										}
										else
										{
											if(bGetSamplingTime == true) break;
											continue;
										}
									}
									// Success requires exactly recordLength rows; fewer rows
									// restore the old sampling and empty the restored channels.
									if(loc_DataCount == recordLength)
									{
										#region read and check success
										for(int i = 0;i < restoreChannelNumber;i++)
										{
											channelCollection[i].Open = false;
											channelCollection[i].Description = findChannelDescription[i];
										}
										//---------------------
										if(sampleTime != backupSampling)
										{
											// sampling was already set to sampleTime, so only
											// dataSpacing and the change notice remain.
											this.dataSpacing = (double)(50 * sampleTime) / (double)timeScale;
											OnPropertyChanged("Sampling");
										}
										//----------------------
										bSuccessed = true;
										#endregion
									}
									else
									{
										#region read failed,restore old value
										sampling = backupSampling;
										for(int i = 0;i < restoreChannelNumber;i++)
										{
											channelCollection[i].Open = false;
											channelCollection[i].Clear();
										}
										MessageBox.Show(this, strOpenFailedForDataError, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
										#endregion
									}
								}
								catch(Exception except)
								{
									sampling = backupSampling;
									foreach(Channel channel in channelCollection)
									{
										channel.Open = false;
										channel.Clear();
									}
									MessageBox.Show(this, except.Message, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								finally
								{
									if(streamReader != null)
									{
										streamReader.Close();
										streamReader.Dispose();
									}
									if(fs != null)
									{
										fs.Close();
										fs.Dispose();
									}
									this.open = false;
									
									int dataWidth = CalculateLongestSeriesLength();
									if(dataWidth <= 1)
									{
										this.scrollOffset = 0;
									}
									else
									{
										scrollOffset = (int)Math.Round(dataWidth * dataSpacing) % GridSpacing;
									}
									if(chartCursor.Visible && cursorType == CursorType.Vertical)
									{
										this.SetCursorContext();
									}
									this.Invalidate();
								}
							}
							break;
					}
					if(bSuccessed == true)
					{
						if(chartCursor.Visible && cursorType == CursorType.Vertical)
						{
							this.SetCursorContext();
						}
						MessageBox.Show(this, strOpenFinished, strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}

		#endregion
		#endregion
		#region Privat Method
		/// <summary>
		/// Largest RealCount of any channel, 0 with no channels; re-entering the collection lock
		/// from callers that hold it is allowed, since a thread may re-take a lock it owns.
		/// </summary>
		private int CalculateLongestSeriesLength()
		{
			int longestSeriesLength = 0;
			lock(channelCollection.SyncRoot)
			{
				foreach(Channel channel in channelCollection)
				{
					if(longestSeriesLength < channel.RealCount)
					{
						longestSeriesLength = channel.RealCount;
					}
				}
			}
			return longestSeriesLength;
		}
		private void CalculateYSacleProperty()
		{
			// Example: height 400, yScale 10, zeroOffset 20 gives 200 - (int)(5 * 20) = 100, so
			// the zero row is 100 px from the top.
			this.zeroPosition = (this.ClientSize.Height / 2) - (int)((50.0 / yScale) * zeroOffset);
		}
		/// <summary>
		/// Keeps both vertical cursors between the scale column and the last pixel column by
		/// rewriting their offsets. Example: width 500, ScaleSpacing 50 gives a home of 162; an
		/// offset of -200 would reach -38, so it is set to 50 - 162 = -112.
		/// </summary>
		private void ReCalculateCursorOffset_Vertical()
		{
			if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
			{
				int offset = screenStyle.ScaleSpacing + (this.ClientSize.Width - screenStyle.ScaleSpacing) / 4;
				int yCoordinate = offset + aCursorOffset_V;
				if(yCoordinate < screenStyle.ScaleSpacing)
				{
					aCursorOffset_V = screenStyle.ScaleSpacing - offset;
				}
				else if(yCoordinate >= this.ClientSize.Width)
				{
					aCursorOffset_V = (this.ClientSize.Width - 1) - offset;
				}
				offset = screenStyle.ScaleSpacing + ((this.ClientSize.Width - screenStyle.ScaleSpacing) * 3) / 4;
				yCoordinate = offset + bCursorOffset_V;
				if(yCoordinate < screenStyle.ScaleSpacing)
				{
					bCursorOffset_V = screenStyle.ScaleSpacing - offset;
				}
				else if(yCoordinate >= this.ClientSize.Width)
				{
					bCursorOffset_V = (this.ClientSize.Width - 1) - offset;
				}
			}
		}
		/// <summary>
		/// Keeps both horizontal cursors between row 0 and the last row; an offset equal to the
		/// home row puts the line at the very top.
		/// </summary>
		private void ReCalculateCursorOffset_Horizontal()
		{
			if(this.Height > 0)
			{
				int offset = this.ClientSize.Height / 4;
				int yCoordinate = offset - aCursorOffset_H;
				if(yCoordinate < 0)
				{
					aCursorOffset_H = offset;
				}
				else if(yCoordinate >= this.ClientSize.Height)
				{
					aCursorOffset_H = offset - (this.ClientSize.Height - 1);
				}
				offset = (this.ClientSize.Height * 3) / 4;
				yCoordinate = offset - bCursorOffset_H ;
				if(yCoordinate < 0)
				{
					bCursorOffset_H = offset;
				}
				else if(yCoordinate >= this.ClientSize.Height)
				{
					bCursorOffset_H = offset - (this.ClientSize.Height - 1);
				}
			}
		}

		/// <summary>
		/// Fills the readout box: in horizontal mode the values of a and b and their absolute
		/// difference; in vertical mode the elapsed times at a and b and their difference, using
		/// the same time arithmetic as the click handler.
		/// </summary>
		private void SetCursorContext()
		{
			if(cursorType == CursorType.Horizontal)
			{
				if(this.Height>0)
				{
					int offset = this.ClientSize.Height / 4;
					int yCoordinate = offset - aCursorOffset_H;
					// Example: height 400, zeroPosition 200, yScale 10 and no offsets put a at row
					// 100 and b at row 300, giving 20, -20 and a difference of 40.
					double value_a = (zeroPosition - yCoordinate) * yScale / 50;

					offset = (this.ClientSize.Height * 3) / 4;
					yCoordinate = offset - bCursorOffset_H;
					double value_b = (zeroPosition - yCoordinate) * yScale / 50;

					chartCursor.SetContext(value_a.ToString("N4"), value_b.ToString("N4"), Math.Abs(value_a-value_b).ToString("N4"));
				}
				else
				{
					chartCursor.SetContext("--", "--", "");
				}
			}
			else
			{
				lock(syncRoot)
				{
					if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
					{
						int longestSeriesLength = this.CalculateLongestSeriesLength();
						if(longestSeriesLength == 0)
						{
							chartCursor.SetContext("--", "--", "");
						}
						else
						{
							double totalTime = (longestSeriesLength-1) * sampling;

							//time_a
							int offset = screenStyle.ScaleSpacing + (this.ClientSize.Width - screenStyle.ScaleSpacing) / 4;
							int xCoordinate = offset + aCursorOffset_V;
							double time_a = (double)(this.Width - 1 - xCoordinate ) * TimeScale / 50;
							time_a += screenScrollValue * sampling;
							time_a =  Math.Round(time_a);
							string strTime_a;
							// A cursor beyond the start of the longest record shows "--", and the
							// difference is left blank unless both times are inside the record.
							if(time_a <= totalTime)
							{
								time_a = totalTime - time_a;
								strTime_a = FormatTime(time_a);
							}
							else
							{
								strTime_a = "--";
							}
							//time_b
							offset = screenStyle.ScaleSpacing + ((this.ClientSize.Width - screenStyle.ScaleSpacing) * 3) / 4;
							xCoordinate = offset + bCursorOffset_V;
							double time_b = (double)(this.Width - 1 - xCoordinate) * TimeScale / 50;
							time_b += screenScrollValue * sampling;
							time_b = Math.Round(time_b);
							string strTime_b;
							if(time_b <= totalTime)
							{
								time_b = totalTime - time_b;
								strTime_b = FormatTime(time_b);
							}
							else
							{
								strTime_b = "--";
							}

							string strDelta;
							if(time_a <= totalTime && time_b <= totalTime)
							{
								strDelta = FormatTime(Math.Abs(time_a-time_b));
							}
							else
							{
								strDelta = "";
							}
							chartCursor.SetContext(strTime_a, strTime_b, strDelta);
						}
					}
					else
					{
						chartCursor.SetContext("--", "--", "");
					}
				}
			}
		}

		/// <summary>
		/// When called off the UI thread, re-invokes itself through the owning form; with no form
		/// found, nothing is invalidated.
		/// </summary>
		private void RequireInvalidate(params object[] args)
		{
			if(base.InvokeRequired == true)
			{
				Form form = this.FindForm();
				if(form != null)
				{
					form.Invoke(new InvokeCall(this.RequireInvalidate), args);
				}
			}
			else
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// A hit is within 1 px of a cursor line; a is tested first, so when the lines overlap a is
		/// reported. Always false while cursors are hidden.
		/// </summary>
		private bool HitTestOnCursor(Point ptTest, out bool bCursor_a)
		{
			bCursor_a = true;
			if(this.bShowCursor)
			{
				if(cursorType == CursorType.Horizontal)
				{
					if(this.Height>0)
					{
						int offset = this.ClientSize.Height / 4;
						int yCoordinate = offset - aCursorOffset_H;
						if(Math.Abs(ptTest.Y - yCoordinate) <= 1)
						{
							return true;
						}
						offset = (this.ClientSize.Height * 3) / 4;
						yCoordinate = offset - bCursorOffset_H;
						if(Math.Abs(ptTest.Y - yCoordinate) <= 1)
						{
							bCursor_a = false;
							return true;
						}
					}
				}
				else
				{
					if(this.ClientSize.Width - screenStyle.ScaleSpacing > 0)
					{
						int offset = screenStyle.ScaleSpacing + (this.ClientSize.Width - screenStyle.ScaleSpacing) / 4;
						int xCoordinate = offset + aCursorOffset_V;
						if(Math.Abs(ptTest.X - xCoordinate) <= 1)
						{
							return true;
						}
						offset = screenStyle.ScaleSpacing + ((this.ClientSize.Width - screenStyle.ScaleSpacing) * 3) / 4;
						xCoordinate = offset + bCursorOffset_V;
						if(Math.Abs(ptTest.X - xCoordinate) <= 1)
						{
							bCursor_a = false;
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region Channel Events And ScreenStyle Events
		private void screenStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// ScaleSpacing changes the plot width that the vertical cursors are measured against,
			// so they are re-clamped and their times refreshed.
			if(e.PropertyName == "ScaleSpacing")
			{
				this.ReCalculateCursorOffset_Vertical();
				if(chartCursor.Visible && cursorType == CursorType.Vertical)
				{
					this.SetCursorContext();
				}
			}
			this.Invalidate();
			// Style changes are forwarded with a "ScreenStyle." prefix on the property name.
			OnPropertyChanged("ScreenStyle." + e.PropertyName);
		}
		#endregion

		#region ICustomTypeDescriptor
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// Exposes only the eight listed properties, each with the current localized name and
		/// description; every other property is left out. The parameterless overload returns all
		/// properties unchanged.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<CustomPropertyDescriptor> list = new List<CustomPropertyDescriptor>();

			PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(this, attributes, true);

			IEnumerator propertyDescriptorCollectionEnumerator = propertyDescriptorCollection.GetEnumerator();

			while(propertyDescriptorCollectionEnumerator.MoveNext())
			{
				CustomPropertyDescriptor descriptor;
				PropertyDescriptor propertyDescriptor = propertyDescriptorCollectionEnumerator.Current as PropertyDescriptor;

				switch(propertyDescriptor.Name)
				{
					case "BorderStyle":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strBorderStyle);
						descriptor.SetDescription(strBorderStyleDescription);
						list.Add(descriptor);
						break;
					case "ScreenStyle":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strScreenStyle);
						descriptor.SetDescription(strScreenStyleDescription);
						list.Add(descriptor);
						break;
					case "ZeroOffset":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strZeroOffset);
						descriptor.SetDescription(strZeroOffsetDescription);
						list.Add(descriptor);
						break;
					case "YScale":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strYScale);
						descriptor.SetDescription(strYScaleDescription);
						list.Add(descriptor);
						break;
					case "TimeScale":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strTimeScale);
						descriptor.SetDescription(strTimeScaleDescription);
						list.Add(descriptor);
						break;
					case "ShowCursor":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strShowCursor);
						descriptor.SetDescription(strShowCursorDescription);
						list.Add(descriptor);
						break;
					case "CursorMode":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strCursorMode);
						descriptor.SetDescription(strCursorModeDescription);
						list.Add(descriptor);
						break;
					case "CursorLink":
						descriptor = new CustomPropertyDescriptor(propertyDescriptor);
						descriptor.SetDisplayName(strCursorLink);
						descriptor.SetDescription(strCursorLinkDescription);
						list.Add(descriptor);
						break;
				}
			}

			PropertyDescriptor[] pdArray = list.ToArray();
			return new PropertyDescriptorCollection(pdArray);
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return TypeDescriptor.GetProperties(this, true);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Oscilloscope
			// 
			this.Name = "OscilloscopeScreen";
			this.ResumeLayout(false);
		}
		#endregion

		#region ILanguage
		/// <summary>
		/// Reads each display string from the given section of an INI-style file into a
		/// 256-character buffer, so longer values are cut. The cursor readout is refreshed so
		/// FormatTime's unit names update, then channels and the screen style reload their own
		/// strings.
		/// </summary>
		public void LanguageChanged(string filePath, string applicationName)
		{
			StringBuilder stringBuilder = new StringBuilder(256);

			Language.GetPrivateProfileString(applicationName, "strBorderStyle", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strBorderStyle= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strBorderStyleDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strBorderStyleDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strScreenStyle", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strScreenStyle= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strScreenStyleDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strScreenStyleDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strSampling", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strSampling = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strZeroOffset", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strZeroOffset= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strZeroOffsetDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strZeroOffsetDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strYScale", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strYScale= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strYScaleDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strYScaleDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strTimeScale", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strTimeScale= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strTimeScaleDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strTimeScaleDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strShowCursor", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strShowCursor= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strShowCursorDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strShowCursorDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strCursorMode", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strCursorMode= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strCursorModeDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strCursorModeDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strCursorLink", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strCursorLink= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strCursorLinkDescription", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strCursorLinkDescription= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strDay", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strDay= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strHour", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strHour= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strMinutes", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strMinutes= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strSec", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strSec= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strMessageTitle", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strMessageTitle = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strSaveFailedForExtensionError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strSaveFailedForExtensionError = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strSaveFinished", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strSaveFinished= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strQuestionBeforeOpen", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strQuestionBeforeOpen= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFinished", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFinished= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFailedForSamplingError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFailedForSamplingError= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFailedForRecordLengthError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFailedForRecordLengthError= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFailedForChannelCountError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFailedForChannelCountError= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFailedForChannelDescriptionError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFailedForChannelDescriptionError= stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strOpenFailedForDataError", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strOpenFailedForDataError = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strRecordLength", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strRecordLength = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			Language.GetPrivateProfileString(applicationName, "strChannelNumber", "",  stringBuilder, stringBuilder.Capacity, filePath);
			strChannelNumber = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);

			SetCursorContext();
			
			Channel.LanguageChangedForChannel(filePath, applicationName);
			screenStyle.LanguageChanged(filePath, applicationName);
		}
		#endregion
	}
}
