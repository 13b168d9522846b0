/*
 * Drives a wizard by keeping one current pad index over an ordered pad collection and showing that
 * pad inside an owner control. Next pushes the pad being left onto a stack, so Prev returns to the
 * pad actually visited even when pads were skipped. A move to a different index first asks the
 * current pad to validate, process, verify and deactivate, and a failure at any step refuses the
 * move. After a pad is shown, PadOrderChanged is raised so listeners can update navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObMotorWiz.Collection;
using ObMotorWiz.Interface;
using ObMotorWiz.Pane;

namespace ObMotorWiz.Manager
{
    internal class WizPadManager
    {
        /// <summary>
        /// Holds the pads left by successful Next calls, newest on top, which Prev uses instead of
        /// index minus one.
        /// </summary>
        private Stack<IWizPad> stack = new Stack<IWizPad>();
        private WizPadCollection pads = new WizPadCollection();
        private Control owner = null;
        /// <summary>
        /// Starts at 0, but nothing is shown until a move method is called.
        /// </summary>
        private int index = 0;

        public WizPadManager(Control owner, IWizPad[] pads)
        {
            this.owner = owner;
            this.pads.AddRange(pads);
        }

        protected void OnPadOrderChanged(object sender, EventArgs e)
        {
            if (null != PadOrderChanged)
                PadOrderChanged(sender, e);
        }

        public event EventHandler PadOrderChanged;

        public bool IsFirstPad
        {
            get
            {
                return 0 == index;
            }
        }

        public bool IsLastPad
        {
            get
            {
                return pads.Count - 1 == index;
            }
        }

        public string[] PadTabs
        {
            get
            {
                return pads.Cast<IWizPad>().Select(pad => pad.Tab).ToArray();
            }
        }

        public string ActivePadTab
        {
            get
            {
                if (index < 0 || index >= pads.Count)
                {
                    return string.Empty;
                }
                return pads[index].Tab;
            }
        }

        /// <summary>
        /// Asks the pad at index how many extra pads to jump past; an out-of-range index gives 0.
        /// </summary>
        private int GetSkipStep(int index)
        {
            if (index < 0 || index >= pads.Count)
            {
                return 0;
            }
            return pads[index].SkipStep();
        }

        private bool MoveTo(int index)
        {
            return MoveTo(index, 0);
        }

        private bool MoveTo(int index, int skipStep)
        {
            // Moving to the index already active, such as First while on pad 0, skips the leave
            // checks and only reshows the pad.
            if (this.index != index)
            {
                if (false == ReadyToLeave())
                {
                    return false;
                }
            }
            // The skip is added here, so Next from index 2 with a skip of 1 lands on 4. The index
            // is set before ShowPad runs, and the event is raised only if a pad is shown.
            this.index = index + skipStep;

            if (null == ShowPad())
                return false;
  
            OnPadOrderChanged(this, EventArgs.Empty);
            return true;            
        }

        public void First()
        {
            MoveTo(0);
        }

        public void Prev()
        {
            if (0 >= stack.Count)
            {
                return;
            }

            // The stack entry is popped only after the move succeeds, so a refused leave keeps the
            // history intact.
            IWizPad pad = stack.Peek();
            if (null == pad)
            {
                return;
            }
            Int32 index = pads.IndexOf(pad);
            if (0 > index)
            {
                return;
            }

            if (MoveTo(index))
            {
                stack.Pop();
            }
        }

        public void Next()
        {
            // The pad is captured before moving so it is pushed only when the move succeeds.
            IWizPad prevPad = 0 <= index ? pads[index] : null;

            if (MoveTo(index + 1, GetSkipStep(index)))
            {
                if (null != prevPad)
                {
                    stack.Push(prevPad);
                }
            }
        }

        public void Last()
        {
            MoveTo(pads.Count - 1);
        }

        private bool ReadyToLeave()
        {
            // An out-of-range index or a null pad counts as not ready; Deactivate runs only after
            // IsValid, Process and Verify all pass.
            if (0 <= index && pads.Count - 1 >= index && null != pads[index])
            {
                IWizPad pad = pads[index];
                if (pad.IsValid())
                {
                    pad.Process();
                    if (pad.Verify())
                    {
                        pad.Deactivate();
                        return true;
                    }
                }
            }
            return false;
        }

        private IWizPad ShowPad()
        {
            return ShowPad(index);
        }

        private IWizPad ShowPad(int index)
        {
            if (index < 0 || index >= pads.Count)
            {
                return null;
            }
            // Only pads that are WizPad controls can be shown; any other pad yields null.
            WizPad pad = pads[index] as WizPad;
            if (null == pad)
            {
                return null;
            }

            // The pad is added to the owner on first show and then brought to front, so it covers
            // pads shown earlier.
            if (!owner.Controls.Contains(pad))
            {
                owner.Controls.Add(pad);
            }
            pad.BringToFront();

            pad.Activate();

            return pad;
        }
    }
}
