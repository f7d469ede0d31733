/*
 * Polled timer that runs a callback once more than the current interval has passed since the last
 * successful call; nothing fires unless OnTick is called regularly. A value assigned to Interval
 * is held as pending and becomes active either at once (UpdateNow) or after the next callback
 * fires (UpdateNextCallbackCall, the default).
 */
using System;

namespace Torleria.Service
{
    class TimeWatcher
    {
        public delegate void CallbackDelegate(DateTime now);

        public enum SetIntervalKind
        {
            UpdateNextCallbackCall,
            UpdateNow
        }
        private CallbackDelegate exCallbackHandler;

        /// <summary>
        /// Starts at MinValue, so the first OnTick with a nonzero interval fires the callback
        /// immediately.
        /// </summary>
        private DateTime lastCallback = DateTime.MinValue;
        private TimeSpan interval;
        private TimeSpan setInterval;
        private SetIntervalKind setIntervalKind;


        public TimeWatcher(TimeSpan interval, CallbackDelegate callback, SetIntervalKind setIntervalKind)
        {
            this.setIntervalKind = setIntervalKind;
            this.Initialize(interval);
            exCallbackHandler = callback;
        }

        public TimeWatcher(TimeSpan interval, CallbackDelegate callback) :
            this(interval, callback, SetIntervalKind.UpdateNextCallbackCall)
        {
        }

        private void Initialize(TimeSpan interval)
        {
            this.interval = setInterval = interval;
        }

        private void FireCallback(DateTime now)
        {
            if (exCallbackHandler != null)
            {
                exCallbackHandler(now);
            }
        }

        public TimeSpan Interval
        {
            get
            {
                return interval;
            }
            set
            {
                this.setInterval = value;
                if (this.setIntervalKind == SetIntervalKind.UpdateNow)
                {
                    this.ResetInterval();
                }
            }
        }

        public void ResetInterval()
        {
            this.interval = this.setInterval;
        }

        public DateTime LatestCall
        {
            get
            {
                return lastCallback;
            }
        }

        public void OnTick()
        {
            // A zero interval disables firing: the tick only copies in the pending interval, so a
            // later nonzero value takes effect on the next tick.
            if (Interval == TimeSpan.Zero)
            {
                interval = setInterval;
                return;
            }

            DateTime now = DateTime.Now;
            // The test is strictly greater: with a 10 s interval, a tick exactly 10 s after the
            // last call does not fire, while one at 10.5 s does.
            if (now - lastCallback > Interval)
            {
                try
                {
                    // If the callback throws, the exception is swallowed and lastCallback stays
                    // unchanged, so the next tick tries again.
                    FireCallback(now);
                    lastCallback = now;
                    interval = setInterval;
                }
                catch
                {
                }
            }
        }


    }
}
