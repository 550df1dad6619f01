/*
 * Shows a project configuration in a dialog with text boxes and check boxes, one per setting.
 * Initialize copies each configuration value into its control. Pressing OK runs save, which writes
 * every control back into that same configuration object, while Cancel closes without writing.
 * Initialize must run before OK is pressed, since save reads the view model Initialize stores.
 * With the NonShared policy, each import gets a new form.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using SolreVex.ViewModel;

namespace SolreVex.View
{
    /// <summary>
    /// The project settings a user sets, found by ProjectNewCommand and ProjectEditCommand under
    /// the name "ProjectConfigurationView". OK writes the values back into the configuration.
    /// </summary>
    [Export("ProjectConfigurationView", typeof(IView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProjectConfigurationView : Form, IView
    {
        /// <summary>
        /// With two columns, each pair of controls added by addRow fills one row: caption on the
        /// left, input on the right.
        /// </summary>
        readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        readonly TextBox _baseDirectory = new TextBox { Width = 320 };
        readonly TextBox _mappingFileName = new TextBox { Width = 320 };
        readonly TextBox _removePublisherPrefixes = new TextBox { Width = 320 };
        readonly CheckBox _useDefaultExtension = new CheckBox { Text = "Use the default file extension of the web-resource type", AutoSize = true };
        readonly CheckBox _autoUpdate = new CheckBox { Text = "Upload changed files automatically", AutoSize = true };
        readonly CheckBox _autoPublish = new CheckBox { Text = "Publish uploaded files automatically", AutoSize = true };
        readonly CheckBox _includeManaged = new CheckBox { Text = "Include managed web resources", AutoSize = true };
        readonly CheckBox _readonlyManaged = new CheckBox { Text = "Managed web resources are read-only", AutoSize = true };
        readonly CheckBox _includeNonCustomizable = new CheckBox { Text = "Include non-customizable web resources", AutoSize = true };
        ProjectConfigurationViewModel _viewModel;

        public ProjectConfigurationView()
        {
            Text = "Project Settings";
            Name = "ProjectConfigurationView";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 380);
            addRow("Base directory", _baseDirectory);
            addRow("Static mapping file", _mappingFileName);
            addRow("Remove publisher prefixes (;)", _removePublisherPrefixes);
            foreach (var checkBox in new[] { _useDefaultExtension, _autoUpdate, _autoPublish, _includeManaged, _readonlyManaged, _includeNonCustomizable })
                addRow(string.Empty, checkBox);

            var ok = new Button { Text = "OK", Name = "buttonOk", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", Name = "buttonCancel", DialogResult = DialogResult.Cancel };
            // save runs in the click handler before the OK DialogResult closes a modal dialog.
            // Cancel has no handler, so the configuration stays as it was.
            ok.Click += (sender, args) => save();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // With right-to-left flow the first control added sits rightmost, so Cancel ends up to
            // the right of OK.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_table);
            // Docking runs from the last added control back, so the buttons panel claims the
            // bottom strip first and the table fills what is left. Added the other way round, the
            // table would cover the buttons.
            Controls.Add(buttons);
            // Enter clicks OK, and so saves; Escape clicks Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        void addRow(string caption, Control control)
        {
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            _table.Controls.Add(control);
        }

        public void Initialize(IViewModel viewModel, Control parentControl)
        {
            // Any other view model type makes this cast throw InvalidCastException.
            _viewModel = (ProjectConfigurationViewModel)viewModel;
            var configuration = _viewModel.Configuration;
            _baseDirectory.Text = configuration.BaseDirectory;
            _mappingFileName.Text = configuration.MappingFileName;
            _removePublisherPrefixes.Text = configuration.RemovePublisherPrefixes;
            _useDefaultExtension.Checked = configuration.UseDefaultWebRessourceFileExtension;
            _autoUpdate.Checked = configuration.AutoUpdate;
            _autoPublish.Checked = configuration.AutoPublish;
            _includeManaged.Checked = configuration.IncludeManaged;
            _readonlyManaged.Checked = configuration.ReadonlyManaged;
            _includeNonCustomizable.Checked = configuration.IncludeNonCustomizable;
        }

        void save()
        {
            var configuration = _viewModel.Configuration;
            // Text boxes are written as typed, even when empty; only the mapping file name is
            // turned into null, so "   " also becomes null.
            configuration.BaseDirectory = _baseDirectory.Text;
            // An empty name means no static mapping file.
            configuration.MappingFileName = string.IsNullOrWhiteSpace(_mappingFileName.Text) ? null : _mappingFileName.Text;
            configuration.RemovePublisherPrefixes = _removePublisherPrefixes.Text;
            configuration.UseDefaultWebRessourceFileExtension = _useDefaultExtension.Checked;
            configuration.AutoUpdate = _autoUpdate.Checked;
            configuration.AutoPublish = _autoPublish.Checked;
            configuration.IncludeManaged = _includeManaged.Checked;
            configuration.ReadonlyManaged = _readonlyManaged.Checked;
            configuration.IncludeNonCustomizable = _includeNonCustomizable.Checked;
        }

        public void CloseView()
        {
            Close();
        }
    }
}
