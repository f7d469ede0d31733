using System;
using System.Windows.Forms;

namespace Torleria.Service
{
    /// <summary>
    /// Сторож времени. Позволяет вызывать измерения в определенный период времени.
    /// </summary>
    internal class TimeWatcher
    {
        /// <summary>
        /// UpdateNextCallbackCall keeps a new interval pending until the next callback. UpdateNow
        /// applies it immediately.
        /// </summary>
        public enum SetIntervalKind { UpdateNextCallbackCall, UpdateNow }

        public delegate void CallbackDelegate(DateTime now);
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="interval">Интервал между вызовами.</param>
        /// <param name="callback">Делегат, вызываемый при превышении интервала</param>
        /// <param name="setIntervalKind">Как обновлять значение интервала</param>
        public TimeWatcher(TimeSpan interval, CallbackDelegate callback, SetIntervalKind setIntervalKind)
        {
            this.setIntervalKind = setIntervalKind;
            Initialize(interval);
            exCallbackHandler = callback;
        }
        /// <summary>
        /// Конструктор по умолчанию. Интервал задается при следующем обращении.
        /// </summary>
        /// <param name="interval">Нач. значение интервала между вызовами.</param>
        /// <param name="callback">Делегат, вызываемый при превышении интервала</param>
        public TimeWatcher(TimeSpan interval, CallbackDelegate callback) : this(interval, callback, SetIntervalKind.UpdateNextCallbackCall) { }
        /// <summary>
        /// Инициализация
        /// </summary>
        private void Initialize(TimeSpan interval)
        {
            this.interval = setInterval = interval;
        }
        private CallbackDelegate exCallbackHandler;

        /// <summary>
        /// Starts at MinValue, so the first OnTick with a non-zero interval fires at once.
        /// </summary>
        private DateTime lastCallback = DateTime.MinValue;
        /// <summary>
        /// Собственно вызов делегата
        /// </summary>
        private void FireCallback(DateTime now)
        {
            if (exCallbackHandler != null)
                exCallbackHandler(now);
        }

        private TimeSpan interval;
        private TimeSpan setInterval;
        private SetIntervalKind setIntervalKind;
        /// <summary>
        /// Интервал вызова. Если задать его значение равным TimeSpan.Zero, то будет вызван callback.
        /// </summary>
        public TimeSpan Interval
        {
            get
            { return interval; }
            set
            {
                // A new value is stored as pending and becomes active at the next callback or the
                // next zero-interval tick, unless the kind is UpdateNow.
                setInterval = value;
                if (setIntervalKind == SetIntervalKind.UpdateNow)
                    ResetInterval();
            }
        }
        /// <summary>
        /// Обновить значение интервала для дальнейшего цикла вызовов
        /// </summary>
        public void ResetInterval() { interval = setInterval; }

        /// <summary>
        /// Время последнего обращения.
        /// </summary>
        public DateTime LatestCall
        {
            get { return lastCallback; }
        }
        /// <summary>
        /// При вызове проверяет не прошел ли интервал и вызывает делегат, если нужно.
        /// 
        /// 22.10.2007 Сторож также следит и за значением интервала. Если значение интервала
        /// установят равным TimeSpan.Zerо, то будет вызван callback.
        /// 
        /// </summary>
        public void OnTick()
        {
            // A zero active interval fires the callback on every tick, then loads the pending
            // interval.
            if (Interval == TimeSpan.Zero)
            {
                DateTime now = DateTime.Now;
                FireCallback(now);
                lastCallback = now;
                interval = setInterval;
            }
            else
            {
                DateTime now = DateTime.Now;
                // The check is strict. With a 10 s interval and a last call at 12:00:00, a tick at
                // exactly 12:00:10 does not fire.
                if ((now - lastCallback) > this.Interval)
                {
                    try
                    {
                        FireCallback(now);
                        // The time and interval are updated only after a successful callback. If
                        // the callback throws, its message is shown and the next tick tries again.
                        lastCallback = now;
                        interval = setInterval;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Исключение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
    }
}
