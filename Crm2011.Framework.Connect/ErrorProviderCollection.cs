/*
 * Keeps one ErrorProvider per control, creating it the first time an error is set for that control
 * and attaching it to the container given at construction. Errors can be addressed by control, by
 * a Tag string compared case-insensitively, or by a DataColumn whose name equals a binding member.
 * The Tag and DataColumn forms search the container's controls depth-first and take the first
 * match. Messages are wrapped with a width of 100 before display. ClearAllErrors clears every
 * provider and then empties the map, so fresh providers are built next time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace Crm2011.Framework.Connect
{
	public class ErrorProviderCollection : Dictionary<Control, ErrorProvider>
	{
		private readonly ContainerControl _parentControl;

		/// <param name="containerControl"></param>
		public ErrorProviderCollection(ContainerControl containerControl)
		{
			_parentControl = containerControl;
		}

		public void ClearAllErrors()
		{
			foreach (var p in Values)
				p.Clear();
			Clear();
		}

		/// <param name="control"></param>
		public void ClearError(Control control)
		{
			if (!ContainsKey(control))
				return;
			// The provider stays in the map; only its message is blanked, which hides the icon.
			this[control].SetError(control, "");
		}

		/// <param name="control"></param>
		/// <param name="message"></param>
		public void SetError(Control control, string message)
		{
			if (!ContainsKey(control))
				Add(control, newErrorProvider(control));
			// Repeated calls for one control reuse its provider and just replace the message.
			this[control].SetError(control, PublicFunc.Wrap(message, 100));
		}

		/// <param name="controlTag"></param>
		/// <param name="message"></param>
		public void SetError(string controlTag, string message)
		{
			Control control = findControl(_parentControl.Controls, controlTag);
			SetError(control, message);
		}

		/// <param name="boundColumn"></param>
		/// <param name="message"></param>
		public void SetError(DataColumn boundColumn, string message)
		{
			var control = findControl(_parentControl.Controls, boundColumn);
			SetError(control, message);
		}

		/// <param name="controls"></param>
		/// <param name="boundColumn"></param>
		/// <returns></returns>
		private Control findControl(Control.ControlCollection controls, DataColumn boundColumn)
		{
			Control control = null;

			// A control's own bindings are checked before its children are searched, and the loop
			// stops at the first hit.
			foreach (Control subControl in controls)
			{
				foreach (Binding binding in subControl.DataBindings)
					if (binding.BindingMemberInfo.BindingMember == boundColumn.ColumnName)
					{
						control = subControl;
						break;
					}

				if (control != null)
					break;

				if (subControl.Controls.Count > 0)
					control = findControl(subControl.Controls, boundColumn);

				if (control != null)
					break;
			}
			return control;
		}

		/// <param name="controls"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		private Control findControl(System.Collections.IEnumerable controls, string tag)
		{
			Control control = null;

			foreach (Control subControl in controls)
			{
				// Controls without a Tag are skipped but their children are still searched.
				if (subControl.Tag != null && subControl.Tag.ToString().Equals(tag, System.StringComparison.OrdinalIgnoreCase))
				{
					control = subControl;
					break;
				}

				if (subControl.Controls.Count > 0)
					control = findControl(subControl.Controls, tag);

				if (control != null)
					break;
			}
			return control;
		}

		/// <param name="control"></param>
		/// <returns></returns>
		private ErrorProvider newErrorProvider(Control control)
		{
			var tmp = new ErrorProvider();

			((ISupportInitialize)(tmp)).BeginInit();
			// Alignment and padding are set for this one control, so each provider is configured
			// only for the control it was created for.
			tmp.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
			tmp.SetIconPadding(control, 2);
			tmp.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			tmp.ContainerControl = _parentControl;
			((ISupportInitialize)(tmp)).EndInit();
			return tmp;
		}
	}
}
