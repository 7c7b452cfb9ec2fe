namespace InstrumentUtility.LaserAlignment
{
    partial class LaserAlignmentView
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaserAlignmentView));
            this.m_btnNext = new System.Windows.Forms.Button();
            this.m_btnPrevious = new System.Windows.Forms.Button();
            this.m_btnDone = new System.Windows.Forms.Button();
            this.pnlLaserAlignmentHeadOnLastPatch = new PnlLaserAlignmentHeadOnLastPatch();
            this.pnlLaserAlignmentHeadOnFirstPatch = new PnlLaserAlignmentHeadOnFirstPatch();
            this.pnlLaserAlignmentPlaceMagnets = new PnlLaserAlignmentPlaceMagnets();
            this.pnlLaserAlignmentPlaceSheet = new PnlLaserAlignmentPlaceSheet();
            this.pnlLaserAlignmentAdjustPaperStops = new PnlLaserAlignmentAdjustPaperStops();
            this.pnlLaserAdjustmentScenarios = new PnlLaserAdjustmentScenarios();
            this.pnlLaserAlignmentRepositionHead = new PnlLaserAlignmentRepositionHead();
            this.pnlLaserAlignmentVerify = new PnlLaserAlignmentVerify();
            this.pnlLaserAlignmentAllenWrench = new PnlLaserAlignmentAllenWrench();
            this.pnlLaserAlignmentAdjustmentPoints = new PnlLaserAlignmentAdjustmentPoints();
            this.SuspendLayout();
            // 
            // m_btnNext
            // 
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.UseVisualStyleBackColor = true;
            this.m_btnNext.Click += new System.EventHandler(this.OnNextClicked);
            // 
            // m_btnPrevious
            // 
            resources.ApplyResources(this.m_btnPrevious, "m_btnPrevious");
            this.m_btnPrevious.Name = "m_btnPrevious";
            this.m_btnPrevious.UseVisualStyleBackColor = true;
            this.m_btnPrevious.Click += new System.EventHandler(this.OnPreviousClicked);
            // 
            // m_btnDone
            // 
            resources.ApplyResources(this.m_btnDone, "m_btnDone");
            this.m_btnDone.Name = "m_btnDone";
            this.m_btnDone.UseVisualStyleBackColor = true;
            this.m_btnDone.Click += new System.EventHandler(this.OnDoneClicked);
            // 
            // pnlLaserAlignmentHeadOnLastPatch
            // 
            resources.ApplyResources(this.pnlLaserAlignmentHeadOnLastPatch, "pnlLaserAlignmentHeadOnLastPatch");
            this.pnlLaserAlignmentHeadOnLastPatch.Name = "pnlLaserAlignmentHeadOnLastPatch";
            // 
            // pnlLaserAlignmentHeadOnFirstPatch
            // 
            resources.ApplyResources(this.pnlLaserAlignmentHeadOnFirstPatch, "pnlLaserAlignmentHeadOnFirstPatch");
            this.pnlLaserAlignmentHeadOnFirstPatch.Name = "pnlLaserAlignmentHeadOnFirstPatch";
            // 
            // pnlLaserAlignmentPlaceMagnets
            // 
            resources.ApplyResources(this.pnlLaserAlignmentPlaceMagnets, "pnlLaserAlignmentPlaceMagnets");
            this.pnlLaserAlignmentPlaceMagnets.Name = "pnlLaserAlignmentPlaceMagnets";
            // 
            // pnlLaserAlignmentPlaceSheet
            // 
            resources.ApplyResources(this.pnlLaserAlignmentPlaceSheet, "pnlLaserAlignmentPlaceSheet");
            this.pnlLaserAlignmentPlaceSheet.Name = "pnlLaserAlignmentPlaceSheet";
            // 
            // pnlLaserAlignmentAdjustPaperStops
            // 
            resources.ApplyResources(this.pnlLaserAlignmentAdjustPaperStops, "pnlLaserAlignmentAdjustPaperStops");
            this.pnlLaserAlignmentAdjustPaperStops.Name = "pnlLaserAlignmentAdjustPaperStops";
            // 
            // pnlLaserAdjustmentScenarios
            // 
            resources.ApplyResources(this.pnlLaserAdjustmentScenarios, "pnlLaserAdjustmentScenarios");
            this.pnlLaserAdjustmentScenarios.Name = "pnlLaserAdjustmentScenarios";
            this.pnlLaserAdjustmentScenarios.SelectedLaserAlignmentScenario = ELaserAlignmentScenario.LaserAbove;
            // 
            // pnlLaserAlignmentRepositionHead
            // 
            resources.ApplyResources(this.pnlLaserAlignmentRepositionHead, "pnlLaserAlignmentRepositionHead");
            this.pnlLaserAlignmentRepositionHead.Name = "pnlLaserAlignmentRepositionHead";
            // 
            // pnlLaserAlignmentVerify
            // 
            resources.ApplyResources(this.pnlLaserAlignmentVerify, "pnlLaserAlignmentVerify");
            this.pnlLaserAlignmentVerify.Name = "pnlLaserAlignmentVerify";
            // 
            // pnlLaserAlignmentAllenWrench
            // 
            resources.ApplyResources(this.pnlLaserAlignmentAllenWrench, "pnlLaserAlignmentAllenWrench");
            this.pnlLaserAlignmentAllenWrench.Name = "pnlLaserAlignmentAllenWrench";
            // 
            // pnlLaserAlignmentAdjustmentPoints
            // 
            resources.ApplyResources(this.pnlLaserAlignmentAdjustmentPoints, "pnlLaserAlignmentAdjustmentPoints");
            this.pnlLaserAlignmentAdjustmentPoints.Name = "pnlLaserAlignmentAdjustmentPoints";
            // 
            // LaserAlignmentView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlLaserAlignmentAdjustmentPoints);
            this.Controls.Add(this.pnlLaserAlignmentAllenWrench);
            this.Controls.Add(this.pnlLaserAlignmentVerify);
            this.Controls.Add(this.pnlLaserAlignmentRepositionHead);
            this.Controls.Add(this.pnlLaserAlignmentHeadOnLastPatch);
            this.Controls.Add(this.pnlLaserAlignmentHeadOnFirstPatch);
            this.Controls.Add(this.pnlLaserAlignmentPlaceMagnets);
            this.Controls.Add(this.pnlLaserAlignmentPlaceSheet);
            this.Controls.Add(this.pnlLaserAlignmentAdjustPaperStops);
            this.Controls.Add(this.pnlLaserAdjustmentScenarios);
            this.Controls.Add(this.m_btnDone);
            this.Controls.Add(this.m_btnNext);
            this.Controls.Add(this.m_btnPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LaserAlignmentView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_btnNext;
        private System.Windows.Forms.Button m_btnDone;
        private PnlLaserAdjustmentScenarios pnlLaserAdjustmentScenarios;
        private System.Windows.Forms.Button m_btnPrevious;
        private PnlLaserAlignmentAdjustPaperStops pnlLaserAlignmentAdjustPaperStops;
        private PnlLaserAlignmentPlaceSheet pnlLaserAlignmentPlaceSheet;
        private PnlLaserAlignmentPlaceMagnets pnlLaserAlignmentPlaceMagnets;
        private PnlLaserAlignmentHeadOnFirstPatch pnlLaserAlignmentHeadOnFirstPatch;
        private PnlLaserAlignmentHeadOnLastPatch pnlLaserAlignmentHeadOnLastPatch;
        private PnlLaserAlignmentRepositionHead pnlLaserAlignmentRepositionHead;
        private PnlLaserAlignmentVerify pnlLaserAlignmentVerify;
        private PnlLaserAlignmentAllenWrench pnlLaserAlignmentAllenWrench;
        private PnlLaserAlignmentAdjustmentPoints pnlLaserAlignmentAdjustmentPoints;
    }
}
