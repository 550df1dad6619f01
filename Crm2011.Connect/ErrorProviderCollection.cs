using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Crm2011.Connect
{
	/// <summary>
	/// A collection of error providers.
	/// </summary>
	public class ErrorProviderCollection : Dictionary<Control, ErrorProvider>
	{
		#region Class Data

		private readonly ContainerControl _parentControl;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs the collection with a container control.
		/// </summary>
		/// <param name="containerControl"></param>
		public ErrorProviderCollection(ContainerControl containerControl)
		{
			_parentControl = containerControl;
		}

		#endregion
		#region Puvlic Functions and Properties

		/// <summary>
		/// Clears all error providers and empties the collection.
		/// </summary>
		public void ClearAllErrors()
		{
			// Providers are cleared and then removed, so the next SetError builds a fresh provider
			// for the control.
			foreach (var t in Values)
			{
				t.Clear();
			}
			Clear();
		}

		/// <summary>
		/// Clears the error for the control.
		/// </summary>
		/// <param name="control">Control with the error provider</param>
		public void ClearError(Control control)
		{
			// Does nothing for a control that has never had an error set.
			if (!ContainsKey(control)) return;

			// An empty message hides the icon but keeps the provider for reuse.
			this[control].SetError(control, "");
		}

		/// <summary>
		/// Sets an error message for a control with an error provider.
		/// </summary>
		/// <param name="control">Control with the error provider</param>
		/// <param name="message">Error message</param>
		public void SetError(Control control, string message)
		{
			// One provider per control, created on its first error.
			if (!ContainsKey(control))
				Add(control, newErrorProvider(control));

			// Long messages are wrapped at 100 columns so the tooltip stays readable.
			this[control].SetError(control, PublicFunc.Wrap(message, 100));
		}

		/// <summary>
		/// Sets an error message on the error provider of the control with this tag.
		/// </summary>
		/// <param name="controlTag">A controls Tag property</param>
		/// <param name="message">Error message</param>
		public void SetError(string controlTag, string message)
		{
			// The search is depth-first through nested controls. The first control whose Tag
			// matches, ignoring case, wins.
			var control = findControl(_parentControl.Controls, controlTag);
			SetError(control, message);
		}

		/// <summary>
		/// Sets an error message for a bound control with an error provider.
		/// </summary>
		/// <param name="boundColumn">Bound column</param>
		/// <param name="message">Error message</param>
		public void SetError(DataColumn boundColumn, string message)
		{
			var control = findControl(_parentControl.Controls, boundColumn);
			SetError(control, message);
		}

		#endregion
		#region Private Functions and Properties

		private Control findControl(Control.ControlCollection controls, DataColumn boundColumn)
		{
			Control fc = null;
			foreach (Control c in controls)
			{
				foreach (Binding bind in c.DataBindings)
				{
					// The column name must equal the binding member exactly, with case counted.
					if (bind.BindingMemberInfo.BindingMember == boundColumn.ColumnName)
					{
						fc = c;
						break;
					}
				}
				if (fc != null)
					break;

				if (0 < c.Controls.Count)
					fc = findControl(c.Controls, boundColumn);

				if (fc != null)
					break;
			}
			return fc;
		}

		private Control findControl(Control.ControlCollection controls, string tag)
		{
			Control fc = null;
			foreach (Control c in controls)
			{
				if (c.Tag != null)
					if (c.Tag.ToString().Equals(tag, StringComparison.OrdinalIgnoreCase))
					{
						fc = c;
						break;
					}

				if (0 < c.Controls.Count)
					fc = findControl(c.Controls, tag);

				if (fc != null)
					break;
			}
			return fc;
		}

		private ErrorProvider newErrorProvider(Control control)
		{
			var ep = new ErrorProvider();
			((System.ComponentModel.ISupportInitialize)ep).BeginInit();
			ep.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
			ep.SetIconPadding(control, 2);
			ep.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			// The container lets the provider place its icons inside the form.
			ep.ContainerControl = _parentControl;
			((System.ComponentModel.ISupportInitialize)ep).EndInit();
			return ep;
		}

		#endregion
	}
}
