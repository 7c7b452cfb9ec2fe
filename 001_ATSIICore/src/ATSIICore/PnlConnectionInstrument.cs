/*
 * A panel that shows its connection state as one of eight stacked picture boxes and reports clicks
 * on it. Setting Connected and the panel's EnabledChanged event both lead to UpdateVisibleImage.
 * That method hides every box, then shows the one matching the connected flag, the Enabled flag
 * and ApplicationOptions.IsCapricorn(). A click on the panel or on any box reaches ePanelClicked
 * subscribers through FirePanelClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.UI.Scalable.Control;
using Localization = AlraLio.Localization;

namespace ATSIICore
{
  /// <summary>
  /// A connection panel that does not display an instrument name in the panel. That is up to
  /// the viewing application to display.
  /// </summary>
  public class PnlConnectionInstrument : AlraLio.UI.Scalable.Control.ScalablePanel
  {
    private ScalablePictureBox m_pctrbxConnected;
    private ScalablePictureBox m_pctrbxDisconnectedDisabled;
    private ScalablePictureBox m_pctrbxConnectedDisabled;
    private ScalablePictureBox m_pctrbxDisconnected;
    private ScalablePictureBox m_pctrbxCapConnected;
    private ScalablePictureBox m_pctrbxCapConnectedDisabled;
    private ScalablePictureBox m_pctrbxCapDisconnected;
    private ScalablePictureBox m_pctrbxCapDisconnectedDisabled;

    private delegate void UpdateVisibleImageDelegate(bool bConnected, bool bEnabled);
    /// <summary>
    /// Last value given to Connected, starting as false. The property is write-only, so this copy
    /// is what an Enabled change redraws with.
    /// </summary>
    private bool m_bConnected;

    public event EventHandler ePanelClicked;

    public PnlConnectionInstrument()
    {
      InitializeComponent();
      this.EnabledChanged += new EventHandler(OnEnabledStateChanged);
    }

    /// <summary>
    /// Each set redraws at once with the current Enabled. For example, true while disabled and not
    /// IsCapricorn shows m_pctrbxConnectedDisabled.
    /// </summary>
    public virtual bool Connected
    {
      set
      {
        m_bConnected = value;
        UpdateVisibleImage(m_bConnected, Enabled);
      }
    }

    /// <summary>
    ///Makes all the buttons invisible
    /// </summary>
    private void MakeAllButtonsInvisible()
    {
      m_pctrbxConnected.Visible = false;
      m_pctrbxDisconnected.Visible = false;
      m_pctrbxConnectedDisabled.Visible = false;
      m_pctrbxDisconnectedDisabled.Visible = false;
      m_pctrbxCapConnected.Visible = false;
      m_pctrbxCapDisconnected.Visible = false;
      m_pctrbxCapConnectedDisabled.Visible = false;
      m_pctrbxCapDisconnectedDisabled.Visible = false;
    }

    /// <summary>
    /// Makes the proper "eyye" visible for the connected or disconnect state.
    /// </summary>
    /// <param name="bConnected">Whether the device is currently connected to the CPU Core</param>
    /// <param name="bEnabled">Whether the device is enabled i.e. in use</param>
    private void UpdateVisibleImage(bool bConnected, bool bEnabled)
    {
      if (InvokeRequired)
      {
        // Invoke blocks until the UI thread has run the redraw. The return keeps the body from
        // also running on the calling thread.
        Invoke(new UpdateVisibleImageDelegate(UpdateVisibleImage), new object[] {bConnected, bEnabled});
        return;
      }
      bool bAppIsCap = ApplicationOptions.IsCapricorn();
      SuspendLayout();
      
      // Hiding all eight first leaves exactly one box visible after the branch below.
      MakeAllButtonsInvisible();

      // Show the correct image
      if (bConnected)
      {
        if (bEnabled)
        {
          if (bAppIsCap)
            m_pctrbxCapConnected.Visible = true;

          else m_pctrbxConnected.Visible = true;
        }
        else
        {
          // Disabled Connected
          if (bAppIsCap)
            m_pctrbxCapConnectedDisabled.Visible = true;

          else m_pctrbxConnectedDisabled.Visible = true;
        }
      }
      else
      {
        // Disconnected
        if (bEnabled)
        { if (bAppIsCap)
            m_pctrbxCapDisconnected.Visible = true;

          else m_pctrbxDisconnected.Visible = true;
        }
        else
        {
          if (bAppIsCap)
            m_pctrbxCapDisconnectedDisabled.Visible = true;
          else m_pctrbxDisconnectedDisabled.Visible = true;
        }
      }
      // Passing false resumes layout without forcing an immediate layout pass.
      ResumeLayout(false);
    }

    /// <summary>
    /// This handler and the two below behave the same: the sender is the clicked panel or picture
    /// box, passed on unchanged.
    /// </summary>
    protected void OnPnlClicked(object sender, EventArgs e)
    {
      FirePanelClicked(sender, e);
    }

    protected void OnConnectedClicked(object sender, EventArgs e)
    {
      FirePanelClicked(sender, e);
    }

    protected void OnDisconnectedClicked(object sender, EventArgs e)
    {
      FirePanelClicked(sender, e);
    }

    protected virtual void FirePanelClicked(object sender, EventArgs e)
    {
      // The local copy keeps a subscriber that unsubscribes between the null check and the call
      // from causing a null call.
      EventHandler handler = ePanelClicked;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    private void OnEnabledStateChanged(object sender, System.EventArgs e)
    {
      UpdateVisibleImage(m_bConnected, Enabled);
    }



    /// <summary>
    /// Each box takes its settings from resources under its own name, with red drawn as
    /// transparent. Disabled boxes forward clicks as well.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlConnectionInstrument));
      this.m_pctrbxConnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxDisconnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxDisconnectedDisabled = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxConnectedDisabled = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxCapConnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxCapConnectedDisabled = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxCapDisconnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      this.m_pctrbxCapDisconnectedDisabled = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxConnected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxDisconnected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxDisconnectedDisabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxConnectedDisabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapConnected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapConnectedDisabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapDisconnected)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapDisconnectedDisabled)).BeginInit();
      this.SuspendLayout();
      // 
      // m_pctrbxConnected
      // 
      resources.ApplyResources(this.m_pctrbxConnected, "m_pctrbxConnected");
      this.m_pctrbxConnected.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxConnected.Name = "m_pctrbxConnected";
      this.m_pctrbxConnected.TabStop = false;
      this.m_pctrbxConnected.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxConnected.Click += new System.EventHandler(this.OnConnectedClicked);
      // 
      // m_pctrbxDisconnected
      // 
      resources.ApplyResources(this.m_pctrbxDisconnected, "m_pctrbxDisconnected");
      this.m_pctrbxDisconnected.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxDisconnected.Name = "m_pctrbxDisconnected";
      this.m_pctrbxDisconnected.TabStop = false;
      this.m_pctrbxDisconnected.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxDisconnected.Click += new System.EventHandler(this.OnDisconnectedClicked);
      // 
      // m_pctrbxDisconnectedDisabled
      // 
      resources.ApplyResources(this.m_pctrbxDisconnectedDisabled, "m_pctrbxDisconnectedDisabled");
      this.m_pctrbxDisconnectedDisabled.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxDisconnectedDisabled.Name = "m_pctrbxDisconnectedDisabled";
      this.m_pctrbxDisconnectedDisabled.TabStop = false;
      this.m_pctrbxDisconnectedDisabled.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxDisconnectedDisabled.Click += new System.EventHandler(this.OnDisconnectedClicked);
      // 
      // m_pctrbxConnectedDisabled
      // 
      resources.ApplyResources(this.m_pctrbxConnectedDisabled, "m_pctrbxConnectedDisabled");
      this.m_pctrbxConnectedDisabled.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxConnectedDisabled.Name = "m_pctrbxConnectedDisabled";
      this.m_pctrbxConnectedDisabled.TabStop = false;
      this.m_pctrbxConnectedDisabled.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxConnectedDisabled.Click += new System.EventHandler(this.OnConnectedClicked);
      // 
      // m_pctrbxCapConnected
      // 
      resources.ApplyResources(this.m_pctrbxCapConnected, "m_pctrbxCapConnected");
      this.m_pctrbxCapConnected.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxCapConnected.Name = "m_pctrbxCapConnected";
      this.m_pctrbxCapConnected.TabStop = false;
      this.m_pctrbxCapConnected.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxCapConnected.Click += new System.EventHandler(this.OnConnectedClicked);
      // 
      // m_pctrbxCapConnectedDisabled
      // 
      resources.ApplyResources(this.m_pctrbxCapConnectedDisabled, "m_pctrbxCapConnectedDisabled");
      this.m_pctrbxCapConnectedDisabled.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxCapConnectedDisabled.Name = "m_pctrbxCapConnectedDisabled";
      this.m_pctrbxCapConnectedDisabled.TabStop = false;
      this.m_pctrbxCapConnectedDisabled.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxCapConnectedDisabled.Click += new System.EventHandler(this.OnConnectedClicked);
      // 
      // m_pctrbxCapDisconnected
      // 
      resources.ApplyResources(this.m_pctrbxCapDisconnected, "m_pctrbxCapDisconnected");
      this.m_pctrbxCapDisconnected.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxCapDisconnected.Name = "m_pctrbxCapDisconnected";
      this.m_pctrbxCapDisconnected.TabStop = false;
      this.m_pctrbxCapDisconnected.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxCapDisconnected.Click += new System.EventHandler(this.OnDisconnectedClicked);
      // 
      // m_pctrbxCapDisconnectedDisabled
      // 
      resources.ApplyResources(this.m_pctrbxCapDisconnectedDisabled, "m_pctrbxCapDisconnectedDisabled");
      this.m_pctrbxCapDisconnectedDisabled.BackColor = System.Drawing.Color.Transparent;
      this.m_pctrbxCapDisconnectedDisabled.Name = "m_pctrbxCapDisconnectedDisabled";
      this.m_pctrbxCapDisconnectedDisabled.TabStop = false;
      this.m_pctrbxCapDisconnectedDisabled.TransparentColor = System.Drawing.Color.Red;
      this.m_pctrbxCapDisconnectedDisabled.Click += new System.EventHandler(this.OnDisconnectedClicked);
      // 
      // PnlConnectionInstrument
      // 
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.m_pctrbxCapDisconnectedDisabled);
      this.Controls.Add(this.m_pctrbxCapDisconnected);
      this.Controls.Add(this.m_pctrbxCapConnectedDisabled);
      this.Controls.Add(this.m_pctrbxCapConnected);
      this.Controls.Add(this.m_pctrbxConnectedDisabled);
      this.Controls.Add(this.m_pctrbxDisconnectedDisabled);
      this.Controls.Add(this.m_pctrbxDisconnected);
      this.Controls.Add(this.m_pctrbxConnected);
      this.Name = "PnlConnectionInstrument";
      resources.ApplyResources(this, "$this");
      this.Click += new System.EventHandler(this.OnPnlClicked);
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxConnected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxDisconnected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxDisconnectedDisabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxConnectedDisabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapConnected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapConnectedDisabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapDisconnected)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCapDisconnectedDisabled)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
