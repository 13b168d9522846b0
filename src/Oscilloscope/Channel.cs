/*
 * Keeps the sample history of one oscilloscope channel. Outside open mode, each new point goes to
 * the front of two newest-first lists: buffer holds the latest Capacity points and values holds
 * the window currently shown. Each point is also appended, oldest first, to a temporary file so
 * that points older than the lists can be read back later. Maximum, minimum and a running sum are
 * updated as points arrive and leave, and while Open is set points collect in a linked list that
 * is merged in when Open is cleared. ScrollTimeBar and CanAddData move the shown window away from
 * and back to the newest points, Save writes the history out, and a temp-file failure calls
 * Dispose, which falls back to buffer alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;

namespace Oscilloscope
{
    /// <summary>
    /// 代表一個頻道的資料
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Channel : EUClass.PropertyChangeTrackingObject, ICustomTypeDescriptor, IDisposable, SDAInterface.ILanguage
    {
        /// <summary>
        /// Display strings for the property grid and ToString. They are static, so
        /// LanguageChangedForChannel replaces them for every Channel at once.
        /// </summary>
        public static string strChannel = "通道";
        public static string strRealCount = "資料點數";
        public static string strMaximumValue = "資料最大值";
        public static string strMinimumValue = "資料最小值";
        public static string strAverageValue = "資料平均值";
        public static string strSeriesStyle = "屬性";
        public static string strSeriesStyleDescription = "設定通道屬性。";
        public static string strAverageNumberDecimalDigits = "平均值精確度";
        public static string strAverageNumberDecimalDigitsDescription = "設定要顯示平均值的多少小數位數。";
        public static string strPeakNumberDecimalDigits = "峰值精確度";
        public static string strPeakNumberDecimalDigitsDescription = "設定要顯示峰值的多少小數位數。";
        public static string strDescription = "說明";

        /// <summary>
        /// Upper bound on the points kept in buffer, in values and in the open-mode linked list;
        /// older points remain only in the temporary file.
        /// </summary>
        private const int Capacity = 10240;   //觀察值數
        /// <summary>
        /// Bytes per record in the temporary file. Each record is one double written by
        /// BinaryWriter, and this size turns a point index into a file offset.
        /// </summary>
        private readonly static int DoubleSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(double));

        /// <summary>
        /// 當值被加入時，會發生的事件
        /// </summary>
        public event EventHandler ValueAdded;
        /// <summary>
        /// 當值被新增或清除時，會發生的事件
        /// </summary>
        public event EventHandler ValueCleared;

        /// <summary>
        /// Guards the lists, the statistics and the shared file stream. It is exposed through
        /// SyncRoot, and ChannelCollection also locks it while subscribing to this channel's
        /// events.
        /// </summary>
        private object syncRoot = new object();
        #region Properties

        /// <summary>
        /// Its PropertyChanged is forwarded by seriesStyle_PropertyChanged, which the constructor
        /// subscribes.
        /// </summary>
        private SeriesStyle seriesStyle = new SeriesStyle();
        /// <summary>
        /// Points currently shown, newest first: index 0 is the point lying shift places back from
        /// the newest one received. ScrollTimeBar and CanAddData rebuild it from buffer and from
        /// the temporary file.
        /// </summary>
        private List<double> values = new List<double>(Capacity);
        /// <summary>
        /// maxValue and minValue hold the extremes, and maxValueCount and minValueCount count how
        /// many points equal them. Removing one copy of an extreme therefore needs no rescan unless
        /// it was the last copy, and a count of zero means no extreme is known yet.
        /// </summary>
        private double maxValue = 0;
        private double minValue = 0;
        private int maxValueCount = 0;
        private int minValueCount = 0;
        /// <summary>
        /// Running sum behind AverageValue. Points leaving the lists are subtracted from it, and
        /// Dispose recomputes it from buffer.
        /// </summary>
        private double valueSum = 0;
        /// <summary>
        /// Decimal places for displaying the average and the peaks. They are only stored here and
        /// reported through PropertyChanged.
        /// </summary>
        private uint aveNumberDecimalDigits = 2;
        private uint peakNumberDecimalDigits = 2;
        /// <summary>
        /// When canAddData is false, AddValue ignores points unless called with bOpen. When
        /// canClearData is false, Clear does nothing.
        /// </summary>
        private bool canAddData = true;
        private bool canClearData = true;

        /// <summary>
        /// 取得或設定 Channel 的說明
        /// </summary>
        public string Description
        {
            get { return description; }
            set
            {
                // Raises PropertyChanged only on a real change, so ChannelCollection reports a
                // modification only then.
                if (description != value)
                {
                    description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// 取得物件的同步處理根源
        /// </summary>
        [Browsable(false)]
        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        /// <summary>
        /// 取得存放於指定索引 ( 索引由零開始 ) 之資料值
        /// </summary>
        /// <param name="index">索引由零開始 ( 即第一個數值的索引為0 )</param>
        public double this[int index]
        {
            // Index 0 is the newest point of the shown window, not of the whole history.
            get { return this.values[index]; }
        }

        /// <summary>
        /// 取得存放於 values 緩衝區裏的資料值數
        /// </summary>
        [Browsable(false)]
        public int Count
        {
            // Counts the shown window only; RealCount gives the number of points received.
            get { return this.values.Count; }
        }

        /// <summary>
        /// 取得到目前為止所接收到的資料點數
        /// </summary>
        [Category("Behavior")]
        public int RealCount
        {
            // Number of points written to the temporary file, or buffer.Count when there is no
            // file. Clear resets it to 0, and reaching int.MaxValue rewrites the file down to
            // buffer.Count points.
            get { return this.totalDataNumber; }
        }

        /// <summary>
        /// 取得 values 緩衝區裏的資料最大值
        /// </summary>
        [Category("Behavior")]
        public double MaximumValue
        {
            // Extreme of the tracked points; it is 0 after Clear, or when a rescan finds values
            // empty.
            get { return this.maxValue; }
        }

        /// <summary>
        /// 取得 values 緩衝區裏的資料最小值
        /// </summary>
        [Category("Behavior")]
        public double MinimumValue
        {
            get { return this.minValue; }
        }

        /// <summary>
        /// 取得到目前為止的平均值
        /// </summary>
        [Category("Behavior")]
        public double AverageValue
        {
            get
            {
                lock (this.syncRoot)
                {
                    // With zero points this returns 0 instead of dividing by zero. The sum holds
                    // the newest Capacity points at most.
                    return this.totalDataNumber == 0 ?
                        0 : this.valueSum / Math.Min(this.totalDataNumber, Capacity);
                }
            }
        }

        /// <summary>
        /// 取得或設定本 Channel 的屬性
        /// </summary>
        [Category("Appearance")]
        public SeriesStyle SeriesStyle
        {
            // Getter only: the style object is created with the channel, and its changes reach
            // listeners through seriesStyle_PropertyChanged.
            get { return this.seriesStyle; }
        }

        /// <summary>
        /// 取得或設定本 Channel 的平均值精確度
        /// </summary>
        [Category("Design")]
        public uint AverageNumberDecimalDigits
        {
            get { return this.aveNumberDecimalDigits; }
            set
            {
                if (this.aveNumberDecimalDigits != value)
                {
                    this.aveNumberDecimalDigits = value;
                    this.OnPropertyChanged("AverageNumberDecimalDigits");
                }
            }
        }
        /// <summary>
        /// 取得或設定本 Channel 的峰值精確度
        /// </summary>
        [Category("Design")]
        public uint PeakNumberDecimalDigits
        {
            get { return this.peakNumberDecimalDigits; }
            set
            {
                if (this.peakNumberDecimalDigits != value)
                {
                    this.peakNumberDecimalDigits = value;
                    this.OnPropertyChanged("PeakNumberDecimalDigits");
                }
            }
        }

        /// <summary>
        /// 取得或設定是否可以將資料加入到Channel
        /// </summary>
        [Browsable(false)]
        public bool CanAddData
        {
            get { return this.canAddData; }
            // Turning adding back on returns the shown window to the newest points. It then moves
            // the file position to the end, because scrolling and saving move the stream that
            // appends also use.
            internal set
            {
                if (this.canAddData != value)
                {
                    this.canAddData = value;

                    // The flag is set first; the refill and the seek happen under the lock.
                    lock (this.syncRoot)
                    {
                        if (this.canAddData)
                        {
                            #region 更新滾軸
                            // A nonzero shift means values currently starts shift points back from
                            // the newest point in buffer.
                            if (shift != 0)
                            {
                                // The whole window lay past buffer, so values becomes a plain copy
                                // of buffer.
                                if (shift >= buffer.Count)
                                {
                                    this.values.Clear();
                                    for (int i = 0; i < buffer.Count; i++)
                                    {
                                        this.values.Add(buffer[i]);
                                    }
                                }
                                else
                                {
                                    // Otherwise values already holds buffer[shift] onward: keep at
                                    // most n = buffer.Count - shift of those points, then insert
                                    // buffer[shift - 1] down to buffer[0] in front. Example:
                                    // buffer of 100 and shift 10 give n = 90, so values is cut to
                                    // 90 and ten points are inserted, 100 in all.
                                    int n = buffer.Count - shift;
                                    if (values.Count > n)
                                    {
                                        values.RemoveRange(n, values.Count - n);
                                    }
                                    for (int i = shift - 1; i >= 0; i--)
                                    {
                                        values.Insert(0, buffer[i]);
                                    }
                                }
                                // The window is back at the newest point.
                                shift = 0;
                            }
                            #endregion
                            if (this.stream != null)
                            {
                                try
                                {
                                    // Appends in AddValue write at the current position of the
                                    // shared stream, so the position must be at the end after any
                                    // reads.
                                    stream.Seek(0, SeekOrigin.End);
                                }
                                catch
                                {
                                    // A failed seek drops the file; the channel then keeps working
                                    // from buffer alone.
                                    this.Dispose();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取得或設定是否可以清除資料到Channel
        /// </summary>
        [Browsable(false)]
        public bool CanClearData
        {
            get { return this.canClearData; }
            internal set
            {
                if (this.canClearData != value)
                {
                    // Only the flag changes; unlike CanAddData there is no window to restore.
                    lock (this.syncRoot)
                    {
                        this.canClearData = value;
                    }
                }
            }
        }

        private string tempFileName = "";
        /// <summary>
        /// One FileStream backs both binaryWriter and binaryReader, so every read moves the
        /// position that the next write uses.
        /// </summary>
        private FileStream stream = null;
        private BinaryWriter binaryWriter = null;
        private BinaryReader binaryReader = null;
        /// <summary>
        /// While the file exists, this is also its record count: record i from the start is point i
        /// in arrival order.
        /// </summary>
        private int totalDataNumber = 0;
        /// <summary>
        /// The latest Capacity points, newest first, kept whatever the scrolling. ScrollTimeBar
        /// copies from it before falling back to the file.
        /// </summary>
        public List<double> buffer = new List<double>(Capacity);
        /// <summary>
        /// Number of the newest points the shown window skips; 0 means values starts at the newest
        /// point.
        /// </summary>
        private int shift = 0;

        private string description = "";
        /// <summary>
        /// While open is true, new points go to extraBuffer, newest first, instead of to values and
        /// buffer.
        /// </summary>
        private bool open = false;
        private LinkedList<double> extraBuffer = null;

        /// <summary>
        /// 取得或設定通道的開啟狀態
        /// </summary>
        [Browsable(false)]
        internal bool Open
        {
            get { return this.open; }
            set
            {
                // Opening starts an empty holding list, and closing merges that list into values
                // and buffer.
                if (this.open != value)
                {
                    this.open = value;
                    if (this.open == true)
                    {
                        this.extraBuffer = new LinkedList<double>();
                    }
                    else
                    {
                        // On close, the held points go in front of the existing ones, oldest
                        // first, so that the newest is at index 0. Points past Capacity then
                        // leave from the oldest end, as in AddValue.
                        for (LinkedListNode<double> node = this.extraBuffer.Last; node != null; node = node.Previous)
                        {
                            this.values.Insert(0, node.Value);
                            this.buffer.Insert(0, node.Value);
                        }
                        this.extraBuffer = null;
                        // Trimming subtracts each dropped point from valueSum, then rescans both
                        // extremes over what remains. Example: 10000 points shown plus 500 held
                        // gives 10500, so the 260 oldest leave.
                        if (this.values.Count > Capacity)
                        {
                            for (int i = Capacity; i < this.values.Count; i++)
                            {
                                this.valueSum -= this.values[i];
                            }
                            this.values.RemoveRange(Capacity, this.values.Count - Capacity);
                            this.CalculateMaximumValue();
                            this.CalculateMinimumValue();
                        }
                        // buffer gets the same cap.
                        if (this.buffer.Count > Capacity)
                        {
                            this.buffer.RemoveRange(Capacity, this.buffer.Count - Capacity);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取得通道資料相差的點數
        /// </summary>
        [Browsable(false)]
        internal int Shift
        {
            // Distance, in points, between the newest point and the first entry of values.
            get { return this.shift; }
        }
        #endregion

        /// <summary>
        /// 初始化 Channel
        /// </summary>
        public Channel()
        {
            //屬性變動的通知處理
            this.seriesStyle.PropertyChanged += new PropertyChangedEventHandler(seriesStyle_PropertyChanged);
            // If the temporary file cannot be set up, the channel still works and keeps only the
            // in-memory lists.
            try
            {
                // GetTempFileName creates an empty file, FileMode.Create opens it truncated, and
                // the writer and the reader both wrap that one stream.
                string tempFileName = Path.GetTempFileName();
                this.stream = new FileStream(tempFileName, FileMode.Create);
                this.binaryWriter = new BinaryWriter(this.stream);
                this.binaryReader = new BinaryReader(this.stream);
                // Stored only after all three objects exist, so after a failure tempFileName stays
                // empty and Dispose deletes nothing.
                this.tempFileName = tempFileName;
            }
            catch
            {
                // Releases whatever was opened before the failure. All three are left null, so
                // later code takes its no-file paths.
                if (this.binaryReader != null)
                {
                    this.binaryReader.Close();
                    this.binaryReader = null;
                }
                if (this.binaryWriter != null)
                {
                    this.binaryWriter.Close();
                    this.binaryWriter = null;
                }
                if (this.stream != null)
                {
                    this.stream.Close();
                    this.stream.Dispose();
                    this.stream = null;
                }
            }
        }

        #region Methods
        /// <summary>
        /// 取得或設定接於 data queue 末端之項目
        /// </summary>
        /// <param name="value">接於 data queue 末端之項目</param>
        public void AddValue(double value)
        {
            // The public entry point honours CanAddData; internal callers can pass bOpen = true to
            // add while adding is switched off.
            this.AddValue(value, false);
        }
        /// <summary>
        /// 取得或設定接於 data queue 末端之項目
        /// </summary>
        /// <param name="value">接於 data queue 末端之項目</param>
        /// <param name="bOpen">是否要加入新增資料</param>
        internal void AddValue(double value, bool bOpen)
        {
            // Open mode takes precedence over both CanAddData and bOpen.
            if (this.open)
            {
                this.AddValueWithOpening(value);
            }
            else
            {
                lock (this.syncRoot)
                {
                    // Non-short-circuit OR of two bools, which gives the same result as ||.
                    if (this.canAddData | bOpen)
                    {
                        // At Capacity, the oldest point (the last index) leaves both lists before
                        // the new point goes in, so neither list grows past Capacity.
                        if (values.Count >= Capacity)
                        {
                            double removedValue = this.values[Capacity - 1];
                            this.values.RemoveAt(Capacity - 1);
                            this.buffer.RemoveAt(Capacity - 1);
                            this.valueSum -= removedValue;
                            //以下用來加速更新最大/最小值
                            if (this.maxValue == removedValue)
                            {
                                // Example: a maximum of 5 held by two points. Removing one copy
                                // drops the count to 1; removing the last copy rescans the
                                // remaining values.
                                if (this.maxValueCount == 1)
                                    this.CalculateMaximumValue();
                                else
                                    this.maxValueCount--;
                            }
                            if (this.minValue == removedValue)
                            {
                                if (this.minValueCount == 1)
                                    this.CalculateMinimumValue();
                                else
                                    this.minValueCount--;
                            }
                        }
                        // Index 0 is the newest point in both lists.
                        this.values.Insert(0, value);
                        this.buffer.Insert(0, value);
                        this.valueSum += value;
                        //以下用來加速更新最大/最小值
                        this.UpdateMaxMinValue(value);
                        #region 將資料儲存到暫存區
                        // Without a file, RealCount can only reach buffer.Count.
                        if (this.binaryWriter == null)
                        {
                            totalDataNumber = this.buffer.Count;
                        }
                        else
                        {
                            totalDataNumber++;
                            try
                            {
                                // Just before the count would overflow, the file is truncated and
                                // rewritten oldest first from values, and the count restarts at
                                // buffer.Count.
                                if (totalDataNumber == int.MaxValue)
                                {
                                    if (stream != null)
                                        stream.SetLength(0);
                                    for (int i = buffer.Count - 1; i >= 0; i--)
                                    {
                                        binaryWriter.Write(this.values[i]);
                                    }
                                    totalDataNumber = buffer.Count;
                                }
                                else
                                {
                                    // In the normal case one 8-byte record is appended, so the
                                    // oldest records stay first in the file.
                                    binaryWriter.Write(value);
                                }
                            }
                            catch
                            {
                                // Any write failure drops the file, and Dispose recomputes
                                // valueSum and totalDataNumber from buffer.
                                this.Dispose();
                            }
                        }
                        #endregion
                    }
                }
                // Raised after the lock is released; nothing is raised when the point was ignored.
                if (this.canAddData | bOpen)
                {
                    OnValueAdded(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// 取得或設定接於 data queue 末端之項目
        /// </summary>
        /// <param name="value">接於 data queue 末端之項目</param>
        private void AddValueWithOpening(double value)
        {
            // Same bookkeeping as AddValue, but on extraBuffer, whose newest point is First and
            // whose oldest is Last.
            lock (this.syncRoot)
            {
                // extraBuffer holds at most Capacity points, and the oldest leaves from the end.
                if (extraBuffer.Count >= Capacity)
                {
                    double removedValue = this.extraBuffer.Last.Value;
                    this.extraBuffer.RemoveLast();
                    this.valueSum -= removedValue;
                    //以下用來加速更新最大/最小值
                    if (this.maxValue == removedValue)
                    {
                        // When the last copy of the maximum is removed, the rescan covers
                        // extraBuffer only, not values.
                        if (this.maxValueCount == 1)
                        {
                            // Loop through to find it.
                            this.maxValue = this.extraBuffer.First.Value;
                            this.maxValueCount = 1;
                            for (LinkedListNode<double> node = extraBuffer.First.Next; node != null; node = node.Next)
                            {
                                double d = node.Value;
                                if (d > this.maxValue)
                                {
                                    this.maxValue = d;
                                    this.maxValueCount = 1;
                                }
                                else if (d == this.maxValue)
                                {
                                    this.maxValueCount++;
                                }
                            }
                        }
                        else
                            this.maxValueCount--;
                    }
                    if (this.minValue == removedValue)
                    {
                        if (this.minValueCount == 1)
                        {
                            // Loop through to find it.
                            this.minValue = this.extraBuffer.First.Value;
                            this.minValueCount = 1;
                            for (LinkedListNode<double> node = extraBuffer.First.Next; node != null; node = node.Next)
                            {
                                double d = node.Value;
                                if (d < this.minValue)
                                {
                                    this.minValue = d;
                                    this.minValueCount = 1;
                                }
                                else if (d == this.minValue)
                                {
                                    this.minValueCount++;
                                }
                            }
                        }
                        else
                            this.minValueCount--;
                    }
                }
                // Newest point goes at the head; closing Open walks from Last, so this order
                // carries over into values.
                this.extraBuffer.AddFirst(value);
                this.valueSum += value;
                //以下用來加速更新最大/最小值
                this.UpdateMaxMinValue(value);
                #region 將資料儲存到暫存區
                if (this.binaryWriter == null)
                {
                    // Without a file, RealCount counts only the held points.
                    totalDataNumber = this.extraBuffer.Count;
                }
                else
                {
                    totalDataNumber++;
                    try
                    {
                        // Overflow rewrite as in AddValue, writing the oldest held point first.
                        if (totalDataNumber == int.MaxValue)
                        {
                            if (stream != null)
                                stream.SetLength(0);
                            for (LinkedListNode<double> node = extraBuffer.Last; node != null; node = node.Previous)
                            {
                                binaryWriter.Write(node.Value);
                            }
                            totalDataNumber = this.extraBuffer.Count;
                        }
                        else
                        {
                            binaryWriter.Write(value);
                        }
                    }
                    catch
                    {
                        this.Dispose();
                    }
                }
                #endregion
            }
            // Raised on every call, with no CanAddData check.
            OnValueAdded(EventArgs.Empty);
        }

        /// <summary>
        /// 清除資料
        /// </summary>
        public void Clear()
        {
            lock (this.syncRoot)
            {
                // While canClearData is false, Clear does nothing at all, not even raise the
                // event.
                if (this.canClearData)
                {
                    this.values.Clear();
                    this.buffer.Clear();
                    // Extremes return to 0 with a count of 0, so the next point seeds them in
                    // UpdateMaxMinValue.
                    this.maxValue = 0;
                    this.minValue = 0;
                    this.maxValueCount = 0;
                    this.minValueCount = 0;
                    this.valueSum = 0;
                    this.totalDataNumber = 0;
                    try
                    {
                        // The file is truncated to zero length; shift and extraBuffer are left as
                        // they are.
                        if (stream != null)
                            stream.SetLength(0);
                    }
                    catch
                    {
                        this.Dispose();
                    }
                }
            }
            if (this.canClearData)
            {
                OnValueCleared(EventArgs.Empty);
            }
        }
        /// <summary>
        /// 取得或設定水平捲軸捲動的距離
        /// </summary>
        /// <param name="scrollValue">水平捲軸捲動的距離</param>
        internal void ScrollTimeBar(int scrollValue)
        {
            // A positive scrollValue moves the window toward older points and a negative one
            // toward newer points; zero changes nothing.
            if (scrollValue == 0) return;

            //取代舊的資料
            lock (this.syncRoot)
            {
                // newShift is clamped at 0 but has no upper limit; scrolling past the oldest point
                // just empties values.
                int newShift = this.shift + scrollValue;
                if (newShift < 0) newShift = 0;
                // oldEnd is the number of points from newShift back to the oldest received; the
                // window holds at most Capacity of them.
                int oldEnd = totalDataNumber - newShift;    //還沒增加Capacity之前的結束位置
                if (oldEnd <= 0)
                {
                    //已經超出範圍，所以直接清空即可
                    values.Clear();
                }
                else
                {
                    if (oldEnd > Channel.Capacity)
                    {
                        oldEnd = Channel.Capacity;
                    }
                    // end is the exclusive index of the window's oldest point. Example: with 20000
                    // points received and newShift 100, oldEnd is 19900, capped to 10240, and end
                    // is 10340.
                    int end = newShift + oldEnd;        //預計結束位置
                    int newStart = newShift;            //新的起始位置(用於儲存到buffer和values)
                    int newCount = oldEnd;              //預計要有的大小(用於儲存到buffer和values)
                    bool addRight = true;               //是否是往右邊增加個數

                    // With a current window, the overlap is reused and only the new part is
                    // loaded. Otherwise newStart and newCount keep the full-window defaults.
                    if (values.Count > 0)
                    {
                        // No overlap, either because the old window starts past the new end or
                        // because the jump toward older points exceeds the shown points. The whole
                        // window is reloaded by inserting at the front.
                        if (this.shift >= end || (newShift - this.shift) > this.values.Count)
                        {
                            this.values.Clear();
                            newStart = newShift;
                            newCount = oldEnd;
                            addRight = false;
                        }
                        else if (shift > newShift)
                        {
                            // Toward newer points: keep the first end - shift entries, which are
                            // indices shift to end - 1, and load indices newShift to shift - 1 in
                            // front of them.
                            this.values.RemoveRange(end - shift, values.Count - (end - shift));
                            newStart = newShift;
                            newCount = scrollValue * -1;
                            addRight = false;
                        }
                        else
                        {
                            // Toward older points: drop the scrollValue newest shown points and
                            // append indices from just past the current oldest up to end. Example:
                            // with shift 0, 10240 points shown and a scroll of 100, the first 100
                            // are dropped and indices 10240 to 10339 are loaded.
                            newStart = this.shift + this.values.Count;
                            newCount = end - newStart;
                            this.values.RemoveRange(0, scrollValue);
                            addRight = true;
                        }
                    }
                    if (newCount > 0)
                    {
                        // Indices below buffer.Count come from buffer. validCount limits the copy
                        // to what buffer holds and to what is still needed.
                        if (newStart < buffer.Count)
                        {
                            int validCount = buffer.Count - newStart;
                            if (newCount < validCount)
                            {
                                validCount = newCount;
                            }
                            int newEnd = newStart + validCount - 1;
                            // Appending runs in ascending index so that the oldest point ends up
                            // last. Front insertion runs from newEnd down so that newStart ends up
                            // first.
                            if (addRight)
                            {
                                for (int i = newStart; i <= newEnd; i++)
                                {
                                    this.values.Add(this.buffer[i]);
                                }
                            }
                            else
                            {
                                for (int i = newEnd; i >= newStart; i--)
                                {
                                    this.values.Insert(0, this.buffer[i]);
                                }
                            }
                            newStart += validCount;
                            newCount -= validCount;
                        }
                        // Whatever buffer could not supply is read from the file. There, point
                        // index k (counted newest first) is the record ending DoubleSize * k bytes
                        // before the end of the file.
                        if (newCount > 0)
                        {
                            try
                            {
                                if (addRight)
                                {
                                    // Seeks to the end of record newStart, then steps back one
                                    // record before each read and again after it, moving one
                                    // record older per pass. Example: newStart 10240 puts the
                                    // position 81920 bytes before the end.
                                    long pos = (newStart) * Channel.DoubleSize;
                                    stream.Seek(-pos, SeekOrigin.End);
                                    for (int i = 0; i < newCount; i++)
                                    {
                                        this.stream.Position -= Channel.DoubleSize;
                                        this.values.Add(this.binaryReader.ReadDouble());
                                        this.stream.Position -= Channel.DoubleSize;
                                    }
                                }
                                else
                                {
                                    // Seeks to the start of the oldest wanted record (index
                                    // newStart + newCount - 1) and reads forward toward newer
                                    // data. Each one goes in just after the newShift..newStart - 1
                                    // points taken from buffer above, leaving index newStart there.
                                    long pos = (newStart + newCount - 1 + 1) * Channel.DoubleSize;
                                    stream.Seek(-pos, SeekOrigin.End);
                                    for (int i = 0; i < newCount; i++)
                                    {
                                        this.values.Insert(newStart - newShift, this.binaryReader.ReadDouble());
                                    }
                                }
                            }
                            catch
                            {
                                // A failed seek or read drops the file; values keeps whatever was
                                // loaded so far.
                                this.Dispose();
                            }
                        }
                    }
                }
                // Stored even when values was emptied, so the next scroll starts from this point.
                this.shift = newShift;
            }
        }

        /// <summary>
        /// 當項目加入時，激活ValueAdded事件
        /// </summary>
        protected virtual void OnValueAdded(EventArgs e)
        {
            if (this.ValueAdded != null)
                this.ValueAdded(this, e);
        }
        /// <summary>
        /// 當項目清除時，激活ValueCleared事件
        /// </summary>
        protected virtual void OnValueCleared(EventArgs e)
        {
            if (this.ValueCleared != null)
                this.ValueCleared(this, e);
        }

        /// <summary>
        /// 把保存的資料寫到檔案
        /// </summary>
        internal void Save(BinaryWriter bw)
        {
            // Writes the whole history oldest first as raw doubles: from buffer when buffer holds
            // every point, otherwise straight from the start of the temp file.
            if (this.stream == null || this.totalDataNumber == this.buffer.Count)
            {
                for (int i = buffer.Count - 1; i >= 0; i--)
                {
                    bw.Write(this.buffer[i]);
                }
            }
            else
            {
                // Reading leaves the shared stream position just after the last record read.
                stream.Seek(0, SeekOrigin.Begin);
                double value;
                for (int i = 0; i < this.totalDataNumber; i++)
                {
                    value = this.binaryReader.ReadDouble();
                    bw.Write(value);
                }
            }
        }
        /// <summary>
        /// 取得Channel的值
        /// </summary>
        internal void Save(StreamWriter sw, int index, int pad, bool bAddComma)
        {
            // Writes one cell of a comma-separated row. index counts from the oldest point, and an
            // index past this channel's points writes an empty padded cell, which keeps the
            // columns aligned.
            string value = "";
            if (index < this.totalDataNumber)
            {
                // buffer is newest first, so oldest-first index i is buffer[Count - 1 - i].
                // Example: with 3 points, index 0 reads buffer[2].
                if (this.stream == null || this.totalDataNumber == this.buffer.Count)
                {
                    value = Math.Round(this.buffer[buffer.Count - index - 1], 9).ToString(System.Globalization.CultureInfo.InvariantCulture);//存檔的時候，會把被丟棄資料的值也算進去
                }
                else
                {
                    // File records are in arrival order, so index maps directly to the byte offset
                    // index * DoubleSize.
                    stream.Seek(index * Channel.DoubleSize, System.IO.SeekOrigin.Begin);
                    // Rounded to 9 decimals, with '.' as the decimal point whatever the culture,
                    // since ',' separates the columns.
                    value = Math.Round(this.binaryReader.ReadDouble(), 9).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // The padding is applied after the comma, so each cell has the same width including
            // its separator.
            if (bAddComma)
            {
                sw.Write((value + ",").PadRight(pad));
            }
            else
            {
                sw.Write(value.PadRight(pad));
            }
        }
        #endregion

        #region 私用功能補助函數
        /// <summary>
        /// 計算通道資料最大值
        /// </summary>
        /// <returns>是否有成功</returns>
        private bool CalculateMaximumValue()
        {
            // Full scan of values that counts ties. On an empty list it leaves the maximum at 0
            // with a count of 0 and returns false, so the next UpdateMaxMinValue seeds it.
            this.maxValue = 0;
            this.maxValueCount = 0;
            if (this.values.Count == 0)
            {
                return false;
            }
            else if (this.values.Count == 1)
            {
                this.maxValue = this.values[0];
                this.maxValueCount = 1;
            }
            else
            {
                this.maxValue = this.values[0];
                this.maxValueCount = 1;

                double d;
                for (int i = 1; i < this.values.Count; i++)
                {
                    d = this.values[i];
                    if (d > this.maxValue)
                    {
                        this.maxValue = d;
                        this.maxValueCount = 1;
                    }
                    else if (d == this.maxValue)
                    {
                        this.maxValueCount++;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 計算通道資料最小值
        /// </summary>
        /// <returns>是否有成功</returns>
        private bool CalculateMinimumValue()
        {
            // Mirror of CalculateMaximumValue, using < in place of >.
            this.minValue = 0;
            this.minValueCount = 0;
            if (this.values.Count == 0)
            {
                return false;
            }
            else if (this.values.Count == 1)
            {
                this.minValue = this.values[0];
                this.minValueCount = 1;
            }
            else
            {
                this.minValue = this.values[0];
                this.minValueCount = 1;

                double d;
                for (int i = 1; i < this.values.Count; i++)
                {
                    d = this.values[i];
                    if (d < this.minValue)
                    {
                        this.minValue = d;
                        this.minValueCount = 1;
                    }
                    else if (d == this.minValue)
                    {
                        this.minValueCount++;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 更新maxValue，minValue
        /// </summary>
        /// <param name="value">加入資料</param>
        private void UpdateMaxMinValue(double value)
        {
            // A count of 0 means nothing has been seen since the last reset, so the value becomes
            // the extreme. Example: maximum 5 with count 1; adding 5 gives count 2, adding 7 gives
            // maximum 7 with count 1, and adding 3 changes nothing.
            if (this.maxValueCount == 0)
            {
                this.maxValue = value;
                this.maxValueCount = 1;
            }
            else
            {
                if (value > this.maxValue)
                {
                    this.maxValue = value;
                    this.maxValueCount = 1;
                }
                else if (value == this.maxValue)
                {
                    this.maxValueCount++;
                }
            }
            if (this.minValueCount == 0)
            {
                this.minValue = value;
                this.minValueCount = 1;
            }
            else
            {
                if (value < this.minValue)
                {
                    this.minValue = value;
                    this.minValueCount = 1;
                }
                else if (value == this.minValue)
                {
                    this.minValueCount++;
                }
            }
        }
        #endregion

        #region 覆寫父類別方法
        /// <summary>
        /// 顯示Channel的說明
        /// </summary>
        /// <returns>Channel的說明</returns>
        public override string ToString()
        {
            // Shared localized label, the same for every channel.
            return strChannel;
        }
        #endregion

        #region Events
        /// <summary>
        /// seriesStyle屬性改變的通知處理
        /// </summary>
        private void seriesStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards a style change named X as SeriesStyle.X, so listeners on this channel, such
            // as ChannelCollection, see it.
            this.OnPropertyChanged("SeriesStyle." + e.PropertyName);
        }
        #endregion

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// ICustomTypeDescriptor的成員
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            // Each pass-through passes noCustomTypeDesc = true, so TypeDescriptor reads the type's
            // own metadata instead of calling back into this implementation.
            return TypeDescriptor.GetAttributes(this, true);
        }
        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            //取得較屬性
            List<PropertyDescriptor> collection = new List<PropertyDescriptor>();
            // Filters and relabels: only the eight properties named below are returned. Each is
            // wrapped with a display name and, for three of them, a description taken from the
            // static strings; any other property is left out.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
            IEnumerator ie = pdc.GetEnumerator();
            EUClass.CustomPropertyDescriptor customPropertyDescriptor;
            PropertyDescriptor pd;
            while (ie.MoveNext())
            {
                pd = ie.Current as PropertyDescriptor;
                switch (pd.Name)
                {
                    case "Description":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strDescription);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "RealCount":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strRealCount);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "MaximumValue":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strMaximumValue);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "MinimumValue":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strMinimumValue);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "AverageValue":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strAverageValue);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "SeriesStyle":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strSeriesStyle);
                        customPropertyDescriptor.SetDescription(Channel.strSeriesStyleDescription);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "AverageNumberDecimalDigits":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strAverageNumberDecimalDigits);
                        customPropertyDescriptor.SetDescription(Channel.strAverageNumberDecimalDigitsDescription);
                        collection.Add(customPropertyDescriptor);
                        break;
                    case "PeakNumberDecimalDigits":
                        customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                        customPropertyDescriptor.SetDisplayName(Channel.strPeakNumberDecimalDigits);
                        customPropertyDescriptor.SetDescription(Channel.strPeakNumberDecimalDigitsDescription);
                        collection.Add(customPropertyDescriptor);
                        break;
                }
            }
            PropertyDescriptor[] array = collection.ToArray();
            return new PropertyDescriptorCollection(array);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // Unfiltered and not relabelled, unlike the overload that takes attributes.
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// //ICustomTypeDescriptor的成員
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// IDisposable的成員，釋放物件(關閉stream)
        /// </summary>
        public void Dispose()
        {
            // Closes the reader and the writer before the stream they wrap, then deletes the temp
            // file, ignoring any deletion error.
            lock (this.syncRoot)
            {
                if (this.binaryReader != null)
                {
                    this.binaryReader.Close();
                    this.binaryReader = null;
                }
                if (this.binaryWriter != null)
                {
                    this.binaryWriter.Close();
                    this.binaryWriter = null;
                }
                if (this.stream != null)
                {
                    this.stream.Close();
                    this.stream.Dispose();
                    this.stream = null;
                }
                if (this.tempFileName != "")
                {
                    try
                    {
                        File.Delete(this.tempFileName);
                    }
                    catch
                    {
                    }
                    finally 
                    {
                        this.tempFileName = "";
                    }
                }
                // With the file gone, valueSum is rebuilt as the sum of buffer and totalDataNumber
                // as its count. The channel stays usable afterwards, and AddValue then takes its
                // no-file path.
                this.valueSum = 0;
                foreach (double value in this.buffer)
                {
                    this.valueSum += value;
                }
                this.totalDataNumber = this.buffer.Count;
            }
        }

        /// <summary>
        /// Instance form of the language hook; because the labels are static, one call relabels
        /// every channel.
        /// </summary>
        public void LanguageChanged(string filePath, string applicationName)
        {
            LanguageChangedForChannel(filePath, applicationName);
        }
        public static void LanguageChangedForChannel(string filePath, string applicationName)
        {
            StringBuilder tempBuilder = new StringBuilder(256);
            // A key missing from the file yields the empty default, which leaves that label empty.
            // The builder is emptied after each read.
            Language.GetPrivateProfileString(applicationName, "strChannel", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strChannel = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strRealCount", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strRealCount = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strMaximumValue", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strMaximumValue = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strMinimumValue", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strMinimumValue = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strAverageValue", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strAverageValue = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strSeriesStyle", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strSeriesStyle = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strSeriesStyleDescription", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strSeriesStyleDescription = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strAverageNumberDecimalDigits", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strAverageNumberDecimalDigits = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strAverageNumberDecimalDigitsDescription", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strAverageNumberDecimalDigitsDescription = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strPeakNumberDecimalDigits", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strPeakNumberDecimalDigits = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strPeakNumberDecimalDigitsDescription", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strPeakNumberDecimalDigitsDescription = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);
            Language.GetPrivateProfileString(applicationName, "strDescription", "", tempBuilder, tempBuilder.Capacity, filePath);
            Channel.strDescription = tempBuilder.ToString();
            tempBuilder.Remove(0, tempBuilder.Length);

            //更改SeriesStyle裡的語系
            SeriesStyle.LanguageChangedForSeriesStyle(filePath, applicationName);
        }
    }
}
