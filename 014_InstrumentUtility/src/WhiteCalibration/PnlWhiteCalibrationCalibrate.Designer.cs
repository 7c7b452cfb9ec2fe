using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility.WhiteCalibration
{
    public class PnlWhiteCalibrationCalibrate : UserControl
    {
        private PictureBox pictureBox1;
        private ProgressBar m_progressBar;
        private System.Windows.Forms.Label label2;

        public PnlWhiteCalibrationCalibrate()
        {
            InitializeComponent();
        }

        public bool ProgressVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate { m_progressBar.Visible = value; }));
            }
        }

        public int ProgressBarValue
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate { m_progressBar.Value = value; }));
            }
        }

        public void ResetProgressBar()
        {
            ProgressBarValue = 0;
        }

        public void ProgressBarCompleted()
        {
            ProgressBarValue = m_progressBar.Maximum;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlWhiteCalibrationCalibrate));
            this.pictureBox1 = new PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_progressBar = new ProgressBar();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_progressBar
            // 
            resources.ApplyResources(this.m_progressBar, "m_progressBar");
            this.m_progressBar.Name = "m_progressBar";
            // 
            // PnlWhiteCalibrationCalibrate
            // 
            this.Controls.Add(this.m_progressBar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Name = "PnlWhiteCalibrationCalibrate";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
