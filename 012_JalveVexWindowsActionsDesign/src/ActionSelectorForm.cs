/*
 * Modal picker that lists every Action the supplied reference service reports; after the dialog
 * closes with OK, the caller reads SelectedAction to get the chosen item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalveVex.Windows.Actions.Design
{
	public class ActionSelectorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox _actions;
		private System.Windows.Forms.Panel _buttons;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button OKBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ActionSelectorForm(System.ComponentModel.Design.IReferenceService refSvc)
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();

			// Binding happens only after InitializeComponent has created the list box; a null
			// refSvc throws here.
			this._actions.DataSource = refSvc.GetReferences(typeof(Action));
		}

		internal Action SelectedAction 
		{
			get
			{
				// Yields null when nothing is selected or the item is not an Action, so callers
				// must check the result even after OK.
				return this._actions.SelectedItem as Action;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._actions = new System.Windows.Forms.ListBox();
			this._buttons = new System.Windows.Forms.Panel();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this._buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// _actions
			// 
			this._actions.Dock = System.Windows.Forms.DockStyle.Fill;
			this._actions.Name = "_actions";
			this._actions.Size = new System.Drawing.Size(292, 212);
			this._actions.TabIndex = 0;
			// 
			// _buttons
			// 
			this._buttons.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.OKBtn,
																				   this.CancelBtn});
			this._buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._buttons.Location = new System.Drawing.Point(0, 217);
			this._buttons.Name = "_buttons";
			this._buttons.Size = new System.Drawing.Size(292, 56);
			this._buttons.TabIndex = 1;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(200, 24);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 0;
			this.CancelBtn.Text = "Cancel";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(104, 24);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 1;
			this.OKBtn.Text = "OK";
			// 
			// ActionSelectorForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._actions,
																		  this._buttons});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActionSelectorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Action";
			this._buttons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
