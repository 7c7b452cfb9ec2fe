/*
 * Shows the target and tolerance data of one tint of a TargetInk in three child widgets, one each
 * for density, dot gain and print contrast. Callers set the ink with SetTargetInk before calling
 * SetTintIndex, which loads that tint's data into each widget. The three editability setters pick
 * a widget by attribute type, and the visibility properties pass straight through to the widgets.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ATSIICore.Targets;

namespace ATSIICore.UI
{
	public class PnlTarTolTintAttributes : AlraLio.UI.Scalable.Control.ScalablePanel
	{
		
		private PnlTarTolDataWidget		m_pnlTarTolDensity;
		private PnlTarTolDataWidget		m_pnlTarTolDotGain;
		private PnlTarTolDataWidget		m_pnlTarTolPrintContrast;

		/// <summary>
		/// Stays null until SetTargetInk runs; SetTintIndex checks it.
		/// </summary>
		private TargetInk					m_targetInk;


		public PnlTarTolTintAttributes()
		{
			InitializeComponent();	 
		}


		/// <summary>
		/// Rejecting null here means SetTintIndex's own null check fires only when no ink was ever
		/// set.
		/// </summary>
		public void SetTargetInk( TargetInk targetInk )
		{
			if ( targetInk == null )
				throw new ArgumentNullException("targetInk");

			m_targetInk = targetInk;
		}

		/// <summary>
		/// The value is passed unchanged to each of the ink's per-tint getters. If the dot gain
		/// lookup throws, the density widget has already been updated.
		/// </summary>
		public void SetTintIndex( int iTintPercent )
		{
			if ( m_targetInk == null )
				throw new ApplicationException( "Target Ink has not been loaded." );

			m_pnlTarTolDensity.SetTarTolData( m_targetInk.GetTintDensityTarTol( iTintPercent ) );
			m_pnlTarTolDotGain.SetTarTolData( m_targetInk.GetTintDotGainTarTol( iTintPercent ) );

			// Any exception from the print contrast lookup or its widget hides that widget instead
			// of reaching the caller, so a tint without print contrast data still displays.
			try
			{
				m_pnlTarTolPrintContrast.SetTarTolData( m_targetInk.GetTintPrintContrastTarTol( iTintPercent ) );
				m_pnlTarTolPrintContrast.Visible = true;
			}
			catch
			{
				m_pnlTarTolPrintContrast.Visible = false;	
			}

		}


		public void SetTargetEditableForAttributeType( EAttributeType attributeType, bool editable )
		{
			switch ( attributeType )
			{
				case EAttributeType.ATTRIBUTE_DENSITY:
				{
					m_pnlTarTolDensity.TargetEditable = editable;				
					break;
				}
				case EAttributeType.ATTRIBUTE_DOT_GAIN:
				{
					m_pnlTarTolDotGain.TargetEditable = editable;
					break;
				}
				case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
				{
					m_pnlTarTolPrintContrast.TargetEditable = editable;
					break;
				}
				
				// Only density, dot gain and print contrast map to a widget; every other attribute
				// type throws.
				default:
					throw new ApplicationException( string.Format( "The AttributeType [{0}] is not valid for this method", attributeType ) );
			}

		}

		public void SetActionToleranceEditableForAttributeType( EAttributeType attributeType, bool editable )
		{
			switch ( attributeType )
			{
				case EAttributeType.ATTRIBUTE_DENSITY:
				{
					m_pnlTarTolDensity.ActionToleranceEditable = editable;				
					break;
				}
				case EAttributeType.ATTRIBUTE_DOT_GAIN:
				{
					m_pnlTarTolDotGain.ActionToleranceEditable = editable;
					break;
				}
				case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
				{
					m_pnlTarTolPrintContrast.ActionToleranceEditable = editable;
					break;
				}
				
				default:
					throw new ApplicationException( string.Format( "The AttributeType [{0}] is not valid for this method", attributeType ) );
			}

		}

		public void SetControlToleranceEditableForAttributeType( EAttributeType attributeType, bool editable )
		{
			switch ( attributeType )
			{
				case EAttributeType.ATTRIBUTE_DENSITY:
				{
					m_pnlTarTolDensity.ControlToleranceEditable = editable;				
					break;
				}
				case EAttributeType.ATTRIBUTE_DOT_GAIN:
				{
					m_pnlTarTolDotGain.ControlToleranceEditable = editable;
					break;
				}
				case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
				{
					m_pnlTarTolPrintContrast.ControlToleranceEditable = editable;
					break;
				}
				
				default:
					throw new ApplicationException( string.Format( "The AttributeType [{0}] is not valid for this method", attributeType ) );
			}

		}



		#region Properties

		/// <summary>
		/// DefaultValue only guides the designer; the visibility set at startup is read from
		/// resources in InitializeComponent.
		/// </summary>
		[
		Category("Custom"),
		Description("Whether or not the Density TarTol Edit Panel is visible."),
		RefreshProperties(RefreshProperties.Repaint),
		DefaultValue(true)
		]
		public bool DensityVisible
		{
			get { return m_pnlTarTolDensity.Visible; }
			set { m_pnlTarTolDensity.Visible = value; }
		}

		[
		Category("Custom"),
		Description("Whether or not the Dot Gain TarTol Edit Panel is visible."),
		RefreshProperties(RefreshProperties.Repaint),
		DefaultValue(true)
		]
		public bool DotGainVisible
		{
			get { return m_pnlTarTolDotGain.Visible; }
			set { m_pnlTarTolDotGain.Visible = value; }
		}

		[
		Category("Custom"),
		Description("Whether or not the Print Contrast TarTol Edit Panel is visible."),
		RefreshProperties(RefreshProperties.Repaint),
		DefaultValue(true)
		]
		public bool PrintContrastVisible
		{
			get { return m_pnlTarTolPrintContrast.Visible; }
			set { m_pnlTarTolPrintContrast.Visible = value; }
		}
		
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Layout and visibility values are looked up in the resource file by control name, so
		/// renaming a widget field needs matching resource keys.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlTarTolTintAttributes));
			this.m_pnlTarTolDensity = new PnlTarTolDataWidget();
			this.m_pnlTarTolDotGain = new PnlTarTolDataWidget();
			this.m_pnlTarTolPrintContrast = new PnlTarTolDataWidget();
			this.SuspendLayout();
			// 
			// m_pnlTarTolDensity
			// 
			this.m_pnlTarTolDensity.AccessibleDescription = resources.GetString("m_pnlTarTolDensity.AccessibleDescription");
			this.m_pnlTarTolDensity.AccessibleName = resources.GetString("m_pnlTarTolDensity.AccessibleName");
			this.m_pnlTarTolDensity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlTarTolDensity.Anchor")));
			this.m_pnlTarTolDensity.AutoScroll = ((bool)(resources.GetObject("m_pnlTarTolDensity.AutoScroll")));
			this.m_pnlTarTolDensity.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDensity.AutoScrollMargin")));
			this.m_pnlTarTolDensity.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDensity.AutoScrollMinSize")));
			this.m_pnlTarTolDensity.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlTarTolDensity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlTarTolDensity.BackgroundImage")));
			this.m_pnlTarTolDensity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlTarTolDensity.Dock")));
			this.m_pnlTarTolDensity.Enabled = ((bool)(resources.GetObject("m_pnlTarTolDensity.Enabled")));
			this.m_pnlTarTolDensity.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlTarTolDensity.Font")));
			this.m_pnlTarTolDensity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlTarTolDensity.ImeMode")));
			this.m_pnlTarTolDensity.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlTarTolDensity.Location")));
			this.m_pnlTarTolDensity.Name = "m_pnlTarTolDensity";
			this.m_pnlTarTolDensity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlTarTolDensity.RightToLeft")));
			this.m_pnlTarTolDensity.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDensity.Size")));
			this.m_pnlTarTolDensity.TabIndex = ((int)(resources.GetObject("m_pnlTarTolDensity.TabIndex")));
			this.m_pnlTarTolDensity.Visible = ((bool)(resources.GetObject("m_pnlTarTolDensity.Visible")));
			// 
			// m_pnlTarTolDotGain
			// 
			this.m_pnlTarTolDotGain.AccessibleDescription = resources.GetString("m_pnlTarTolDotGain.AccessibleDescription");
			this.m_pnlTarTolDotGain.AccessibleName = resources.GetString("m_pnlTarTolDotGain.AccessibleName");
			this.m_pnlTarTolDotGain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlTarTolDotGain.Anchor")));
			this.m_pnlTarTolDotGain.AutoScroll = ((bool)(resources.GetObject("m_pnlTarTolDotGain.AutoScroll")));
			this.m_pnlTarTolDotGain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDotGain.AutoScrollMargin")));
			this.m_pnlTarTolDotGain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDotGain.AutoScrollMinSize")));
			this.m_pnlTarTolDotGain.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlTarTolDotGain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlTarTolDotGain.BackgroundImage")));
			this.m_pnlTarTolDotGain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlTarTolDotGain.Dock")));
			this.m_pnlTarTolDotGain.Enabled = ((bool)(resources.GetObject("m_pnlTarTolDotGain.Enabled")));
			this.m_pnlTarTolDotGain.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlTarTolDotGain.Font")));
			this.m_pnlTarTolDotGain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlTarTolDotGain.ImeMode")));
			this.m_pnlTarTolDotGain.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlTarTolDotGain.Location")));
			this.m_pnlTarTolDotGain.Name = "m_pnlTarTolDotGain";
			this.m_pnlTarTolDotGain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlTarTolDotGain.RightToLeft")));
			this.m_pnlTarTolDotGain.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolDotGain.Size")));
			this.m_pnlTarTolDotGain.TabIndex = ((int)(resources.GetObject("m_pnlTarTolDotGain.TabIndex")));
			this.m_pnlTarTolDotGain.Visible = ((bool)(resources.GetObject("m_pnlTarTolDotGain.Visible")));
			// 
			// m_pnlTarTolPrintContrast
			// 
			this.m_pnlTarTolPrintContrast.AccessibleDescription = resources.GetString("m_pnlTarTolPrintContrast.AccessibleDescription");
			this.m_pnlTarTolPrintContrast.AccessibleName = resources.GetString("m_pnlTarTolPrintContrast.AccessibleName");
			this.m_pnlTarTolPrintContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlTarTolPrintContrast.Anchor")));
			this.m_pnlTarTolPrintContrast.AutoScroll = ((bool)(resources.GetObject("m_pnlTarTolPrintContrast.AutoScroll")));
			this.m_pnlTarTolPrintContrast.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolPrintContrast.AutoScrollMargin")));
			this.m_pnlTarTolPrintContrast.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolPrintContrast.AutoScrollMinSize")));
			this.m_pnlTarTolPrintContrast.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlTarTolPrintContrast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlTarTolPrintContrast.BackgroundImage")));
			this.m_pnlTarTolPrintContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlTarTolPrintContrast.Dock")));
			this.m_pnlTarTolPrintContrast.Enabled = ((bool)(resources.GetObject("m_pnlTarTolPrintContrast.Enabled")));
			this.m_pnlTarTolPrintContrast.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlTarTolPrintContrast.Font")));
			this.m_pnlTarTolPrintContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlTarTolPrintContrast.ImeMode")));
			this.m_pnlTarTolPrintContrast.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlTarTolPrintContrast.Location")));
			this.m_pnlTarTolPrintContrast.Name = "m_pnlTarTolPrintContrast";
			this.m_pnlTarTolPrintContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlTarTolPrintContrast.RightToLeft")));
			this.m_pnlTarTolPrintContrast.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlTarTolPrintContrast.Size")));
			this.m_pnlTarTolPrintContrast.TabIndex = ((int)(resources.GetObject("m_pnlTarTolPrintContrast.TabIndex")));
			this.m_pnlTarTolPrintContrast.Visible = ((bool)(resources.GetObject("m_pnlTarTolPrintContrast.Visible")));
			// 
			// PnlTarTolTintAttributes
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_pnlTarTolPrintContrast);
			this.Controls.Add(this.m_pnlTarTolDotGain);
			this.Controls.Add(this.m_pnlTarTolDensity);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlTarTolTintAttributes";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}

		#endregion
		
	}
}
