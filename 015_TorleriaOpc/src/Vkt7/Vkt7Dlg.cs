/*
 * Hosts an ActiveX helper control on a small form and turns its communication events into log
 * entries. Each received or sent event becomes a byte array of the reported length, passed to the
 * logger from the services given to the constructor.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using InSAT.MasterOpc.Common;

namespace Torleria.Opc.Vkt7
{
	public class Vkt7Dlg : System.Windows.Forms.Form
	{

		public AxVKT7MODULELib.AxVkt7Helper	_vkt7Helper;

		private System.ComponentModel.Container components = null;

        private IServices _Services = null;

        public Vkt7Dlg(IServices Services)
		{
            // Stored before InitializeComponent, which subscribes the handler that uses this
            // logger.
            _Services = Services;
			InitializeComponent();
		}
        
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Vkt7Dlg));

            this._vkt7Helper = new AxVKT7MODULELib.AxVkt7Helper();
			
            ((System.ComponentModel.ISupportInitialize)(this._vkt7Helper)).BeginInit();
			this.SuspendLayout();
			// 
			// _vkt7Helper
			// 
            this._vkt7Helper.Enabled = true;
            this._vkt7Helper.Location = new System.Drawing.Point(0, 8);
            this._vkt7Helper.Name = "_vkt7Helper";
            this._vkt7Helper.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_vkt7Helper.OcxState")));
            this._vkt7Helper.Size = new System.Drawing.Size(104, 40);
            this._vkt7Helper.TabIndex = 0;
            this._vkt7Helper.CommEvent += new AxVKT7MODULELib._IVkt7HelperEvents_CommEventEventHandler(this._vkt7Helper_CommEvent);
			// 
			// Vkt7Dlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(104, 53);
			this.Controls.Add(this._vkt7Helper);
			this.Name = "Vkt7Dlg";
			this.Text = "Vkt7Dlg";
            ((System.ComponentModel.ISupportInitialize)(this._vkt7Helper)).EndInit();
			this.ResumeLayout(false);
		}

        private void _vkt7Helper_CommEvent(object sender, AxVKT7MODULELib._IVkt7HelperEvents_CommEventEvent e)
        {
            // Event types other than received and sent are not logged.
            switch (e.type)
            {
                case (int)AxVKT7MODULELib.TVKT72FrameKind.FRKRecieved:
                    {
                        // The logged frame keeps only the event's byte count, with every byte set
                        // to 0.
                        byte[] Frame = new byte[e.count];
                        for (int i = 0; i < e.count; i++)
                            Frame[i] = 0;
                        _Services.Logger.AddFrame(Frame, FrameKind.MY_RECEIVED);
                    }
                    break;
                case (int)AxVKT7MODULELib.TVKT72FrameKind.FRKSended:
                    {
                        // Sent frames are filled with 0xFF instead, so they look different from
                        // received ones in the log.
                        byte[] Frame = new byte[e.count];
                        for (int i = 0; i < e.count; i++)
                            Frame[i] = 0xFF;
                        _Services.Logger.AddFrame(Frame, FrameKind.MY_SEND);
                    }
                    break;
            }
        }

    }
}
