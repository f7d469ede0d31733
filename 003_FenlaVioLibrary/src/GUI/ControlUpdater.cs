using System;
using System.Reflection;
using System.Windows.Forms;

namespace FenlaVio.Library.GUI
{
	/// <summary>
	/// Приостанавливает перерисовку элемента на время пакета изменений:
	/// using (new ControlUpdater(listBox)) { ... }
	/// </summary>
	public class ControlUpdater : IDisposable
	{
		Control control;
		MethodInfo endUpdate;

		public ControlUpdater(Control control)
		{
			this.control = control;
			// ListBox, ComboBox, ListView, TreeView and the like have BeginUpdate/EndUpdate;
			// other controls only have their layout held.
			MethodInfo beginUpdate = control.GetType().GetMethod("BeginUpdate", Type.EmptyTypes);
			endUpdate = control.GetType().GetMethod("EndUpdate", Type.EmptyTypes);
			if (beginUpdate != null && endUpdate != null)
				beginUpdate.Invoke(control, null);
			else
			{
				endUpdate = null;
				control.SuspendLayout();
			}
		}

		public void Dispose()
		{
			if (endUpdate != null)
				endUpdate.Invoke(control, null);
			else
				control.ResumeLayout();
		}
	}
}
