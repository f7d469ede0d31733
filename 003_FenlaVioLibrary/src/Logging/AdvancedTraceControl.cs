/*
 * Shows the current logger's trace messages in a list with a detail box under it. Once the control
 * loads outside design mode, a timer polls the log and inserts the new messages newest first. When
 * the list grows past its limit, it is trimmed. Selecting an item shows that message's full text
 * in the box. Dispose detaches and stops the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Library;
using FenlaVio.Library.GUI;
using FenlaVio.Library.Win32;

namespace FenlaVio.Library.Logging
{
	/// <summary>
	/// Отображает информацию трассы
	/// </summary>
	public class AdvancedTraceControl : UserControl
	{
		/// <summary>
		/// The list may grow to 100 items. The trim then keeps indexes 0 to 50, which is 51 items:
		/// 120 items lose 69.
		/// </summary>
		private const int MaxListBoxItems = 100;
		private const int ItemsToLeave = 50;

		Log log { get { return Logger.Current; } }

		class LBItem
		{
			string val;
			string info;

			public LBItem(string Val, string Info)
			{
				val = Val;
				info = Info;
			}

			public string Info
			{
				get { return info; }
			}

			public override string ToString()
			{
				return val;
			}
		}

        private System.Windows.Forms.ListBox listBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TextBox textBox1;

		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Starts at -1 and is passed by reference, so the log can move the read position between
		/// ticks.
		/// </summary>
		long InnerIndex = -1;
		void GetNewMessages(object obj, EventArgs args)
		{
			TraceMessage[] messages = log.GetNewMessages(ref InnerIndex);
			int count = messages.Length;
			// Only the last 100 of a batch are shown. With 250 messages, the loop starts at 150.
			int startIndex = count - System.Math.Min(count, AdvancedTraceControl.MaxListBoxItems);
			for (int i = startIndex; i < count; i++)
			{
				string info = log.Print(messages[i]);
				string traceInfo = messages[i].ToString();
				listBox1.Items.Insert(0, new LBItem(info, traceInfo));
			}
			if (listBox1.Items.Count > AdvancedTraceControl.MaxListBoxItems)
				ClearSomeMessages();
		}

		void ClearSomeMessages()
		{
		    // A selection below the kept range would be removed, so it moves to the top item.
		    if (this.listBox1.SelectedIndex > ItemsToLeave) this.listBox1.SelectedIndex = 0;
		    
			using (new ControlUpdater(listBox1))
			for (int i = listBox1.Items.Count-1; i > AdvancedTraceControl.ItemsToLeave; i--)
			{
				listBox1.Items.RemoveAt(i);
			}
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public AdvancedTraceControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Освобождение используемых ресурсов.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer is released even when disposing is false.
			if (timer != null)
			{
				timer.Tick -= new EventHandler(GetNewMessages);
				timer.Dispose();
				timer = null;
			}
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
		    this.listBox1 = new System.Windows.Forms.ListBox();
		    this.splitter1 = new System.Windows.Forms.Splitter();
		    this.textBox1 = new System.Windows.Forms.TextBox();
		    this.SuspendLayout();
		    // 
		    // listBox1
		    // 
		    this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.listBox1.IntegralHeight = false;
		    this.listBox1.Location = new System.Drawing.Point(0, 0);
		    this.listBox1.Name = "listBox1";
		    this.listBox1.Size = new System.Drawing.Size(416, 280);
		    this.listBox1.TabIndex = 2;
		    this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
		    // 
		    // splitter1
		    // 
		    this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.splitter1.Location = new System.Drawing.Point(0, 279);
		    this.splitter1.Name = "splitter1";
		    this.splitter1.Size = new System.Drawing.Size(416, 1);
		    this.splitter1.TabIndex = 0;
		    this.splitter1.TabStop = false;
		    // 
		    // textBox1
		    // 
		    this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.textBox1.Location = new System.Drawing.Point(0, 280);
		    this.textBox1.Multiline = true;
		    this.textBox1.Name = "textBox1";
		    this.textBox1.ReadOnly = true;
		    this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		    this.textBox1.Size = new System.Drawing.Size(416, 112);
		    this.textBox1.TabIndex = 1;
		    this.textBox1.Text = "";
		    // 
		    // AdvancedTraceControl
		    // 
		    this.Controls.Add(this.splitter1);
		    this.Controls.Add(this.listBox1);
		    this.Controls.Add(this.textBox1);
		    this.Cursor = System.Windows.Forms.Cursors.Hand;
		    this.Name = "AdvancedTraceControl";
		    this.Size = new System.Drawing.Size(416, 392);
		    this.Load += new System.EventHandler(this.AdvancedTraceControl_Load);
		    this.ResumeLayout(false);
		}

		#endregion

		void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LBItem lbitem = (LBItem) listBox1.Items[listBox1.SelectedIndex];
			textBox1.Text = lbitem.Info;
		}

		void AdvancedTraceControl_Load(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}
			
			// This reuses the item limit as the tick interval, which is 100 ms.
			this.timer.Interval = MaxListBoxItems;
			this.timer.Tick += new EventHandler(GetNewMessages);
			this.timer.Start();
		}
	}
}
