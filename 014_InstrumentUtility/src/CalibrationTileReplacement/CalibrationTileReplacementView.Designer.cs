namespace InstrumentUtility.CalibrationTileReplacement
{
    partial class CalibrationTileReplacementView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationTileReplacementView));
            this.m_btnNext = new System.Windows.Forms.Button();
            this.m_btnPrevious = new System.Windows.Forms.Button();
            this.m_btnLoad = new System.Windows.Forms.Button();
            this.pnlCalTileReplacementUnscrewOld = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementUnscrewOld();
            this.pnlCalTileReplacementScrewIn = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementScrewIn();
            this.pnlCalTileReplacementRemoveOld = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementRemoveOld();
            this.pnlCalTileReplacementLoadValues = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementLoadValues();
            this.pnlCalTileReplacementInsertNew = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementInsertNew();
            this.pnlCalTileReplacementInsertCD = new InstrumentUtility.CalibrationTileReplacement.PnlCalTileReplacementInsertCD();
            this.m_btnCalibrate = new System.Windows.Forms.Button();
            this.m_btnExit = new System.Windows.Forms.Button();
            this.pnlCleanTileOpenCover1 = new InstrumentUtility.CleanCalibrationTile.PnlCleanTileOpenCover();
            this.pnlCleanTileCloseCover1 = new InstrumentUtility.CleanCalibrationTile.PnlCleanTileCloseCover();
            this.pnlWhiteCalibrationAim1 = new InstrumentUtility.WhiteCalibration.PnlWhiteCalibrationAim();
            this.pnlWhiteCalibrationCalibrate1 = new InstrumentUtility.WhiteCalibration.PnlWhiteCalibrationCalibrate();
            this.SuspendLayout();
            // 
            // m_btnNext
            // 
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.UseVisualStyleBackColor = true;
            this.m_btnNext.Click += new System.EventHandler(this.OnNextButtonClicked);
            // 
            // m_btnPrevious
            // 
            resources.ApplyResources(this.m_btnPrevious, "m_btnPrevious");
            this.m_btnPrevious.Name = "m_btnPrevious";
            this.m_btnPrevious.UseVisualStyleBackColor = true;
            this.m_btnPrevious.Click += new System.EventHandler(this.OnPreviousButtonClicked);
            // 
            // m_btnLoad
            // 
            resources.ApplyResources(this.m_btnLoad, "m_btnLoad");
            this.m_btnLoad.Name = "m_btnLoad";
            this.m_btnLoad.UseVisualStyleBackColor = true;
            this.m_btnLoad.Click += new System.EventHandler(this.OnLoadButtonClicked);
            // 
            // pnlCalTileReplacementUnscrewOld
            // 
            resources.ApplyResources(this.pnlCalTileReplacementUnscrewOld, "pnlCalTileReplacementUnscrewOld");
            this.pnlCalTileReplacementUnscrewOld.Name = "pnlCalTileReplacementUnscrewOld";
            // 
            // pnlCalTileReplacementScrewIn
            // 
            resources.ApplyResources(this.pnlCalTileReplacementScrewIn, "pnlCalTileReplacementScrewIn");
            this.pnlCalTileReplacementScrewIn.Name = "pnlCalTileReplacementScrewIn";
            // 
            // pnlCalTileReplacementRemoveOld
            // 
            resources.ApplyResources(this.pnlCalTileReplacementRemoveOld, "pnlCalTileReplacementRemoveOld");
            this.pnlCalTileReplacementRemoveOld.Name = "pnlCalTileReplacementRemoveOld";
            // 
            // pnlCalTileReplacementLoadValues
            // 
            resources.ApplyResources(this.pnlCalTileReplacementLoadValues, "pnlCalTileReplacementLoadValues");
            this.pnlCalTileReplacementLoadValues.Name = "pnlCalTileReplacementLoadValues";
            // 
            // pnlCalTileReplacementInsertNew
            // 
            resources.ApplyResources(this.pnlCalTileReplacementInsertNew, "pnlCalTileReplacementInsertNew");
            this.pnlCalTileReplacementInsertNew.Name = "pnlCalTileReplacementInsertNew";
            // 
            // pnlCalTileReplacementInsertCD
            // 
            resources.ApplyResources(this.pnlCalTileReplacementInsertCD, "pnlCalTileReplacementInsertCD");
            this.pnlCalTileReplacementInsertCD.Name = "pnlCalTileReplacementInsertCD";
            // 
            // m_btnCalibrate
            // 
            resources.ApplyResources(this.m_btnCalibrate, "m_btnCalibrate");
            this.m_btnCalibrate.Name = "m_btnCalibrate";
            this.m_btnCalibrate.UseVisualStyleBackColor = true;
            this.m_btnCalibrate.Click += new System.EventHandler(this.OnCalibrateButtonClicked);
            // 
            // m_btnExit
            // 
            resources.ApplyResources(this.m_btnExit, "m_btnExit");
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // pnlCleanTileOpenCover1
            // 
            resources.ApplyResources(this.pnlCleanTileOpenCover1, "pnlCleanTileOpenCover1");
            this.pnlCleanTileOpenCover1.Name = "pnlCleanTileOpenCover1";
            // 
            // pnlCleanTileCloseCover1
            // 
            resources.ApplyResources(this.pnlCleanTileCloseCover1, "pnlCleanTileCloseCover1");
            this.pnlCleanTileCloseCover1.Name = "pnlCleanTileCloseCover1";
            // 
            // pnlWhiteCalibrationAim1
            // 
            resources.ApplyResources(this.pnlWhiteCalibrationAim1, "pnlWhiteCalibrationAim1");
            this.pnlWhiteCalibrationAim1.Name = "pnlWhiteCalibrationAim1";
            // 
            // pnlWhiteCalibrationCalibrate1
            // 
            resources.ApplyResources(this.pnlWhiteCalibrationCalibrate1, "pnlWhiteCalibrationCalibrate1");
            this.pnlWhiteCalibrationCalibrate1.Name = "pnlWhiteCalibrationCalibrate1";
            // 
            // CalibrationTileReplacementView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWhiteCalibrationCalibrate1);
            this.Controls.Add(this.pnlWhiteCalibrationAim1);
            this.Controls.Add(this.pnlCleanTileCloseCover1);
            this.Controls.Add(this.pnlCleanTileOpenCover1);
            this.Controls.Add(this.m_btnExit);
            this.Controls.Add(this.m_btnCalibrate);
            this.Controls.Add(this.pnlCalTileReplacementInsertCD);
            this.Controls.Add(this.pnlCalTileReplacementUnscrewOld);
            this.Controls.Add(this.pnlCalTileReplacementScrewIn);
            this.Controls.Add(this.pnlCalTileReplacementRemoveOld);
            this.Controls.Add(this.pnlCalTileReplacementLoadValues);
            this.Controls.Add(this.pnlCalTileReplacementInsertNew);
            this.Controls.Add(this.m_btnLoad);
            this.Controls.Add(this.m_btnNext);
            this.Controls.Add(this.m_btnPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationTileReplacementView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button m_btnNext;
        private System.Windows.Forms.Button m_btnLoad;
        private PnlCalTileReplacementInsertNew pnlCalTileReplacementInsertNew;
        private PnlCalTileReplacementLoadValues pnlCalTileReplacementLoadValues;
        private PnlCalTileReplacementRemoveOld pnlCalTileReplacementRemoveOld;
        private PnlCalTileReplacementScrewIn pnlCalTileReplacementScrewIn;
        private PnlCalTileReplacementUnscrewOld pnlCalTileReplacementUnscrewOld;
        private PnlCalTileReplacementInsertCD pnlCalTileReplacementInsertCD;
        private System.Windows.Forms.Button m_btnCalibrate;
        private System.Windows.Forms.Button m_btnExit;
        private CleanCalibrationTile.PnlCleanTileOpenCover pnlCleanTileOpenCover1;
        private CleanCalibrationTile.PnlCleanTileCloseCover pnlCleanTileCloseCover1;
        private WhiteCalibration.PnlWhiteCalibrationAim pnlWhiteCalibrationAim1;
        private WhiteCalibration.PnlWhiteCalibrationCalibrate pnlWhiteCalibrationCalibrate1;
        private System.Windows.Forms.Button m_btnPrevious;


    }
}
