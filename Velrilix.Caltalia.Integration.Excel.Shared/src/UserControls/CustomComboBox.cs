using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    /// <summary>
    /// A cascading combo whose drop-down is a ucLocationFilterDropDown: location tree, cabinet and text filter,
    /// paged results. Picking a result writes the combo's text, which need not be one of its items.
    /// </summary>
    public class CustomComboBox : CascadeComboBox
    {
        private readonly ToolStripDropDown _popup = new ToolStripDropDown { Padding = Padding.Empty };
        private readonly ToolStripControlHost _host;
        private readonly ucLocationFilterDropDown _dropDown;
        private string _locationFilter;

        public CustomComboBox()
        {
            base.DropDownStyle = ComboBoxStyle.DropDown;
            _dropDown = new ucLocationFilterDropDown(this);
            _host = new ToolStripControlHost(_dropDown) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false };
            _popup.Items.Add(_host);
            ControlSize = new Size(400, 400);
        }

        public CustomComboBox(Credentials credentials, ApplicationId applicationId, string lookUpName, string entity, CustomComboType comboType)
            : this()
        {
            InitializeData(credentials, applicationId, lookUpName, entity, comboType);
        }

        public event EventHandler DropDownOpened;

        /// <summary>Raised when the location filter changes (not when the control moves).</summary>
        public new event EventHandler LocationChanged;

        public Credentials Credentials { get; set; }
        public ApplicationId ApplicationIdentifier { get; set; }
        public string LookUpName { get; set; }
        public string Entity { get; set; }
        public string SheetName { get; set; }
        public CustomComboType ComboType { get; set; }
        public CustomControlInfo ControlInfo { get; set; }
        public Size DropSize { get; set; }
        public bool AllowResizeDropDown { get; set; }

        /// <summary>The style is always a list to pick from; the text is written by the drop-down.</summary>
        public new ComboBoxStyle DropDownStyle
        {
            get { return ComboBoxStyle.DropDownList; }
            set { }
        }

        public Size ControlSize
        {
            get { return _dropDown.Size; }
            set { _dropDown.Size = value; _host.Size = value; }
        }

        public Control DropDownControl => _dropDown;

        /// <summary>The value of the item the text names, as the drop-down holds it (it takes the items out of the bound table).</summary>
        public new object SelectedValue => _dropDown.SelectedValue ?? base.SelectedValue;

        public string LocationFilter
        {
            get { return _locationFilter; }
            set
            {
                if (_locationFilter == value) return;
                _locationFilter = value;
                LocationChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void InitializeData(Credentials credentials, ApplicationId applicationId, string lookUpName, string entity, CustomComboType comboType)
        {
            Credentials = credentials;
            ApplicationIdentifier = applicationId;
            LookUpName = lookUpName;
            Entity = entity;
            ComboType = comboType;
            _dropDown.InitializingData();
        }

        public void CustomClose()
        {
            _popup.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popup.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((MethodInvoker)(() =>
            {
                DroppedDown = false;
                _popup.Show(this, new Point(0, Height));
                DropDownOpened?.Invoke(this, EventArgs.Empty);
            }));
        }
    }
}
