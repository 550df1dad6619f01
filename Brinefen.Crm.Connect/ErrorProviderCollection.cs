/*
 * Keeps one WinForms ErrorProvider per control, created the first time an error is set on it, so
 * messages can show beside a control given directly, found by its Tag text, or found by the
 * DataColumn it is bound to. Lookups walk the parent container's control tree depth-first and stop
 * at the first match. Messages are wrapped at 100 columns before display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Brinefen.Crm.Connect
{
    public class ErrorProviderCollection : Dictionary<Control, ErrorProvider>
    {
        private readonly ContainerControl _parentControl;

        public ErrorProviderCollection(ContainerControl containerControl)
        {
            _parentControl = containerControl;
        }


        public void ClearAllErrors()
        {
            foreach (var error in Values)
            {
                error.Clear();
            }
            // Each provider's icons are cleared and then the dictionary is emptied, so later
            // SetError calls create fresh providers.
            Clear();
        }

        public void ClearError(Control control)
        {
            if (ContainsKey(control) == false)
                return;
            // An empty message hides the icon, but the provider stays in the dictionary for reuse;
            // controls that never had an error are skipped.
            this[control].SetError(control, "");
        }

        public void SetError(Control control, string message)
        {
            if (ContainsKey(control) == false)
                Add(control, newErrorProvider(control));
            this[control].SetError(control, PublicFunc.Wrap(message, 100));
        }

        public void SetError(string controlTag, string message)
        {
            var c = findControl(_parentControl.Controls, controlTag);
            SetError(c, message);
        }

        public void SetError(DataColumn boundColumn, string message)
        {
            var c = findControl(_parentControl.Controls, boundColumn);
            SetError(c, message);
        }

        private Control findControl(Control.ControlCollection controls, DataColumn boundColumn)
        {
            Control ctl = null;
            // Each control's own bindings are checked before its children. The first binding whose
            // member equals the column name wins, and the match uses the column name only, not its
            // table.
            foreach (Control ctrl in controls)
            {
                foreach (var binding in ctrl.DataBindings)
                {
                    var mi = ((Binding) binding).BindingMemberInfo;
                    if (mi.BindingMember == boundColumn.ColumnName)
                        ctl = ctrl;
                    if (ctl != null)
                        break;
                }
                if (ctl != null)
                    break;
                if (ctrl.Controls.Count > 0)
                    ctl = findControl(ctrl.Controls, boundColumn);
                if (ctl != null)
                    break;
            }

            return ctl;
        }

        private Control findControl(System.Collections.IEnumerable controls, string tag)
        {
            Control ctl = null;
            foreach (Control ctrl in controls)
            {
                // The comparison is case-insensitive on Tag.ToString(), so a non-string tag
                // matches by its text.
                if (ctrl.Tag != null && ctrl.Tag.ToString().Equals(tag, StringComparison.OrdinalIgnoreCase))
                    ctl = ctrl;
                if (ctl == null)
                {
                    // Children are searched only when the control itself did not match.
                    if (ctrl.Controls.Count > 0)
                        ctl = findControl(ctrl.Controls, tag);
                }
                if (ctl != null)
                    break;
            }

            return ctl;
        }

        private ErrorProvider newErrorProvider(Control control)
        {
            // The icon sits 2 pixels to the right of this control and blinks whenever an error is
            // set; the provider is attached to the same parent container the lookups search.
            var c = new ErrorProvider();
            ((ISupportInitialize)(c)).BeginInit();
            c.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
            c.SetIconPadding(control, 2);
            c.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            c.ContainerControl = _parentControl;
            ((ISupportInitialize)(c)).EndInit();
            return c;
        }
    }
}
