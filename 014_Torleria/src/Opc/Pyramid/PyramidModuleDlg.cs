/*
 * Hosts one ActiveX helper control in a small form. InitializeComponent builds the control,
 * restores its saved OcxState from the form's resources and exposes it through a public field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using AxPYRAMIDMODULELib;
using Torleria.Opc;

namespace Torleria.Opc.Pyramid
{
	public class PyramidModuleDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created and configured in InitializeComponent, so it is set only after the constructor
        /// has run.
        /// </summary>
        public AxPYRAMIDMODULELib.AxCPyramidHelper _PyramidHelper;

		public PyramidModuleDlg()
		{
			InitializeComponent();
		}

        #region Windows Form Designer generated code
        
        protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PyramidModuleDlg));
            this._PyramidHelper = new AxPYRAMIDMODULELib.AxCPyramidHelper();
            ((System.ComponentModel.ISupportInitialize)(this._PyramidHelper)).BeginInit();
            this.SuspendLayout();
            // 
            // axCPyramidHelper1
            // 
            this._PyramidHelper.Enabled = true;
            this._PyramidHelper.Location = new System.Drawing.Point(0, 0);
            this._PyramidHelper.Name = "axCPyramidHelper1";
            this._PyramidHelper.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCPyramidHelper1.OcxState")));
            this._PyramidHelper.Size = new System.Drawing.Size(176, 32);
            this._PyramidHelper.TabIndex = 0;
            // 
            // PyramidModuleDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(184, 37);
            this.Controls.Add(this._PyramidHelper);
            this.Name = "PyramidModuleDlg";
            this.Text = "PyramidModuleDlg";
            this.Load += new System.EventHandler(this.PyramidModuleDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this._PyramidHelper)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void PyramidModuleDlg_Load(object sender, EventArgs e)
        {

        }
	}
}
