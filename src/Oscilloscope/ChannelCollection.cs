/*
 * Keeps a list of channels and turns any change in a member channel into the list's own
 * item-modified notification. Adding a channel subscribes Channel_Modified to its ValueAdded,
 * ValueCleared and PropertyChanged events, and each removal path unsubscribes before the base list
 * removes the channel. Channel_Modified looks up the sender's current index and raises
 * OnItemModified with it, while removal by predicate is refused with an exception.
 */
using System;
using System.Collections.Generic;

namespace Oscilloscope
{
    /// <summary>
    /// 代表 Channel 的集合
    /// </summary>
    [Serializable]
    public class ChannelCollection : EUClass.ListWithEvents<Channel>
    {
        #region Methods
        /// <summary>
        /// 從 ChannelCollection 中移除特定物件的第一個符合項目
        /// </summary>
        /// <param name="item">要從  ChannelCollection 中移除的物件。值可以為 null</param>
        public override bool Remove(Channel item)
        {
            // Unsubscribing with a newly created delegate works because delegates compare equal by
            // target and method.
            lock (this.SyncRoot)
            {
                // The Contains check leaves a channel that is not in the list untouched.
                if (this.Contains(item))
                {
                    item.ValueAdded -= new EventHandler(Channel_Modified);
                    item.ValueCleared -= new EventHandler(Channel_Modified);
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
                }
                return base.Remove(item);
            }
        }
        /// <summary>
        /// 禁用方法
        /// </summary>
        public override int RemoveAll(Predicate<Channel> match)
        {
            // Always throws ApplicationException. Channels are removed through Remove, RemoveAt,
            // RemoveRange or Clear, which unsubscribe them.
            throw new ApplicationException("禁止呼叫ChannelCollection的RemoveAll方法");
        }
        /// <summary>
        /// 移除指定索引的物件
        /// </summary>
        /// <param name="index">物件的範圍必須為有效的索引</param>
        public override void RemoveAt(int index)
        {
            lock (this.SyncRoot)
            {
                // An invalid index skips unsubscribing; base.RemoveAt still runs and decides what
                // happens.
                if (index >= 0 && index < this.Count)
                {
                    this[index].ValueAdded -= new EventHandler(Channel_Modified);
                    this[index].ValueCleared -= new EventHandler(Channel_Modified);
                    this[index].PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
                }
                base.RemoveAt(index);
            }
        }
        /// <summary>
        /// 移除一系列指定索引的物件
        /// </summary>
        /// <param name="index">應該移除物件的前0起始索引</param>
        /// <param name="count">可以移除的項目</param>
        public override void RemoveRange(int index, int count)
        {
            lock (this.SyncRoot)
            {
                if (index >= 0 && index < this.Count)
                {
                    // end is clamped to Count, so a count reaching past the list unsubscribes only
                    // the existing items; base.RemoveRange still gets the original count.
                    int end = index + count;
                    if (end > this.Count)
                        end = this.Count;
                    for (int i = index; i < end; i++)
                    {
                        this[i].ValueAdded -= new EventHandler(Channel_Modified);
                        this[i].ValueCleared -= new EventHandler(Channel_Modified);
                        this[i].PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
                    }
                }
                base.RemoveRange(index, count);
            }
        }
        /// <summary>
        /// 從 ChannelCollection 中移除所有元素
        /// </summary>
        public override void Clear()
        {
            lock (this.SyncRoot)
            {
                // Every member is detached before the base list is emptied.
                foreach (Channel channel in this)
                {
                    channel.ValueAdded -= new EventHandler(Channel_Modified);
                    channel.ValueCleared -= new EventHandler(Channel_Modified);
                    channel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
                }
                base.Clear();
            }
        }
        #endregion

        #region Protected Members
        /// <summary>
        /// 當加入物件時觸發的事件
        /// </summary>
        /// <param name="e">包含事件資料的ListItemChangedEventArgs</param>
        protected override void OnItemAdded(EUClass.ListWithEvents<Channel>.ListItemChangedEventArgs e)
        {
            // Subscribes under the channel's own SyncRoot, the same lock the channel uses around
            // its data.
            lock (this[e.ItemIndex].SyncRoot)
            {
                this[e.ItemIndex].ValueAdded += new EventHandler(Channel_Modified);
                this[e.ItemIndex].ValueCleared += new EventHandler(Channel_Modified);
                this[e.ItemIndex].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
            }
            base.OnItemAdded(e);
        }
        /// <summary>
        /// 當批次加入物件時觸發的事件
        /// </summary>
        /// <param name="e">包含事件資料的ListRangeChangedEventArgs</param>
        protected override void OnRangeAdded(EUClass.ListWithEvents<Channel>.ListRangeChangedEventArgs e)
        {
            // Applies the same subscription to each of the e.Count items, starting at StartIndex.
            int itemIndex = e.StartIndex;
            int count = e.Count;
            while (count > 0)
            {
                lock (this[itemIndex].SyncRoot)
                {
                    this[itemIndex].ValueAdded += new EventHandler(Channel_Modified);
                    this[itemIndex].ValueCleared += new EventHandler(Channel_Modified);
                    this[itemIndex].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Channel_Modified);
                }
                count--;
                itemIndex++;
            }
            base.OnRangeAdded(e);
        }
        #endregion

        #region Events
        /// <summary>
        /// 當項目內容被設定時會被呼叫
        /// </summary>
        private void Channel_Modified(object sender, EventArgs e)
        {
            // One handler with the EventArgs signature serves all three events, PropertyChanged
            // included.
            lock (this.SyncRoot)
            {
                Channel changedChannel = (Channel)sender;
                // IndexOf gives -1 if the channel is no longer in the list, and then nothing is
                // raised.
                int itemIndex = this.IndexOf(changedChannel);
                if (itemIndex != -1)
                {
                    this.OnItemModified(new EUClass.ListWithEvents<Channel>.ListItemChangedEventArgs(itemIndex));
                }
            }
        }
        #endregion
    }
}
