using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility
{
    /// <summary>
    /// A user control which displays connection information: connection string, instrument firmware version and serial number.
    /// </summary>
    public partial class ConnectionInfoUserControl : UserControl, IConnectionInformationView
    {
        /// <summary>
        /// Constructs a new instance of the <see cref="ConnectionInfoUserControl"/> class.
        /// </summary>
        public ConnectionInfoUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event raised when the connection string has been changed.
        /// </summary>
        public event GenericEventWithStringHandler ConnectionStringChanged;

        /// <summary>
        /// Implementation of the <see cref="IConnectionInformationView.SetConnectionString"/> method
        /// which updates the user control to display the connection string.
        /// </summary>
        /// <param name="connectionString"><c>System.String</c> containing the connection string.</param>
        public void SetConnectionString(string connectionString)
        {
            // May be called from a non-UI thread, so the text box is updated on the thread that
            // created this control.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                // Assigning a different text raises TextChanged, so ConnectionStringChanged fires
                // for this update as well as for user edits.
                m_tbConnectionString.Text = connectionString;
            }));
        }

        /// <summary>
        /// Implementation of the <see cref="IConnectionInformationView.SetInstrumentInformationData"/> method
        /// which updates the user control to display the firmware version and serial number.
        /// </summary>
        /// <param name="data">Instrument information data object that contains the firmware version and serial number.</param>
        public void SetInstrumentInformationData(InstrumentInformationData data)
        {
            // data must not be null; both of its properties are read inside the delegate.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                m_lblFirmwareVersion.Text = data.FirmwareVersion;
                m_lblSerialNumber.Text = data.SerialNumber;
            }));
        }

        /// <summary>
        /// Invoked when the user has modified the connection string.
        /// </summary>
        /// <param name="sender"><c>System.Object</c> representing the sender of the event.</param>
        /// <param name="e"><c>System.EventArgs</c> object containing the event arguments.</param>
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            // TextChanged fires on every keystroke, so listeners also receive partly typed
            // connection strings.
            GenericEventWithStringHandlerHelper.FireEvent(ConnectionStringChanged, m_tbConnectionString.Text);
        }
    }
}
