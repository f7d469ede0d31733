using System;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Remoting.Proxies;
using System.Security.Permissions;
using System.Windows.Forms;

namespace FenlaVio.Library
{
    /// <summary>
    /// 测量时间差的工具类. 以下代码可以测量一个代码块的时间开销:
    /// <code>
    /// using(new TimeTracer("This is a test")){
    ///		OperateYouMethod();
    /// }
    /// </code>
    /// 结果通过 <see cref="System.Diagnostics.Trace"/> 输出.
    /// </summary>
    public class TimeTracer : IDisposable
    {
        private Win32.HighPerformanceTimer timer = new Win32.HighPerformanceTimer();
        private string caption;
        
        
        /// <summary>
        /// Initialize a new instance of <see cref="TimeTracer"/>.
        /// </summary>
        public TimeTracer() : this("Duration")
        {
        }
        
        /// <summary>
        /// Initialize a new instance of <see cref="TimeTracer"/>.
        /// </summary>
        /// <param name="caption">消息前缀</param>
        public TimeTracer(string caption)
        {
            this.caption = caption;
            // Started last so the measured span excludes the caption assignment and begins just
            // before the using block body.
            timer.Start();
        }
  
        
        public void Dispose()
        {
           timer.Stop();
           // Writes one line per Dispose call, for example "This is a test: " followed by
           // timer.Duration.
           System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", caption, timer.Duration));
        }
    }
}
