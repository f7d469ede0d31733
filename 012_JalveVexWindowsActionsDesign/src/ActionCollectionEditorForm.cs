/*
 * Editor dialog that lists actions on the left and shows the selected one in a property grid with
 * an added events tab. Picking a list entry calls ShowSelectedAction, which rebinds the grid and
 * refreshes its tabs, and the Close button ends the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JalveVex.Windows.Actions.Design
{
	public class ActionCollectionEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PropertyGrid _props;
		private System.Windows.Forms.Panel _actionProperties;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button _close;
		private JalveVex.Windows.Actions.ActionList actionList1;
		private JalveVex.Windows.Actions.Action action1;
		private System.Windows.Forms.ListBox _actions;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Must run after InitializeComponent, because it uses the grid and container that method
		/// creates. Adding the grid to components gives it a site there, and the container disposes
		/// it along with the rest.
		/// </summary>
		void AfterConstruction()
		{
			this._props.PropertyTabs.AddTabType(typeof(System.Windows.Forms.Design.EventsTab));
			this.components.Add(this._props, "_props");
			this.ShowSelectedAction();
		}

		void ShowSelectedAction()
		{
			this._props.SelectedObject = this._actions.SelectedItem;
			// Rebuilds the component-scoped tabs so the events tab matches the newly bound object;
			// when nothing is selected, SelectedObject becomes null and the grid shows nothing.
			this._props.RefreshTabs(PropertyTabScope.Component);
			this._props.Refresh();
		}
		
		public ActionCollectionEditorForm()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
			this.AfterConstruction();
		}

		protected override object GetService(Type serviceType)
		{
			return base.GetService(serviceType);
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
			this.components = new System.ComponentModel.Container();
			this._actionProperties = new System.Windows.Forms.Panel();
			this._props = new System.Windows.Forms.PropertyGrid();
			this.action1 = new JalveVex.Windows.Actions.Action(this.components);
			this._actions = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this._close = new System.Windows.Forms.Button();
			this.actionList1 = new JalveVex.Windows.Actions.ActionList(this.components);
			this._actionProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.action1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _actionProperties
			// 
			this._actionProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this._props,
																							this._actions});
			this._actionProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this._actionProperties.Name = "_actionProperties";
			this._actionProperties.Size = new System.Drawing.Size(458, 375);
			this._actionProperties.TabIndex = 2;
			// 
			// _props
			// 
			this._props.CommandsVisibleIfAvailable = true;
			this._props.Dock = System.Windows.Forms.DockStyle.Fill;
			this._props.LargeButtons = false;
			this._props.LineColor = System.Drawing.SystemColors.ScrollBar;
			this._props.Location = new System.Drawing.Point(152, 0);
			this._props.Name = "_props";
			this._props.SelectedObject = this.action1;
			this._props.Size = new System.Drawing.Size(306, 375);
			this._props.TabIndex = 0;
			this._props.Text = "Props";
			this._props.ViewBackColor = System.Drawing.SystemColors.Window;
			this._props.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// action1
			// 
			this.action1.Text = "action1";
			// 
			// _actions
			// 
			this._actions.DisplayMember = "Text";
			this._actions.Dock = System.Windows.Forms.DockStyle.Left;
			this._actions.Items.AddRange(new object[] {
														  this.action1});
			this._actions.Name = "_actions";
			this._actions.Size = new System.Drawing.Size(152, 368);
			this._actions.TabIndex = 1;
			this._actions.SelectedIndexChanged += new System.EventHandler(this._actions_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this._close});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 375);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(458, 40);
			this.panel1.TabIndex = 3;
			// 
			// _close
			// 
			this._close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._close.Location = new System.Drawing.Point(368, 8);
			this._close.Name = "_close";
			this._close.TabIndex = 0;
			this._close.Text = "Close";
			// 
			// actionList1
			// 
			this.actionList1.Actions.Add(action1);
			// 
			// ActionCollectionEditorForm
			// 
			this.AcceptButton = this._close;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 415);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._actionProperties,
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActionCollectionEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Actions Editor";
			this._actionProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.action1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void _actions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ShowSelectedAction();
		}
	}
}
