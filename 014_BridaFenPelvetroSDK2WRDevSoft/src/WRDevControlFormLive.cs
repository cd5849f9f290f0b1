/*
 * A second window hosting one smaller WaveletReader ActiveX control near its top-left corner, with
 * the control's saved state loaded from this form's own resources during construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
	public class WRDevControlFormLive : System.Windows.Forms.Form
	{
		/// <summary>
		/// Internal, so other code in this assembly can drive the live control directly.
		/// </summary>
		internal AxWRControlDev.AxWaveletReader _wrDevLiveConnect;


		private System.ComponentModel.Container components;

		public WRDevControlFormLive()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
			// Called last so the base form can dispose its child controls, including the ActiveX
			// host.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WRDevControlFormLive));
            this._wrDevLiveConnect = new AxWRControlDev.AxWaveletReader();
            ((System.ComponentModel.ISupportInitialize)(this._wrDevLiveConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // _wrDevLiveConnect
            // 
            this._wrDevLiveConnect.Enabled = true;
            this._wrDevLiveConnect.Location = new System.Drawing.Point(8, 8);
            this._wrDevLiveConnect.Name = "_wrDevLiveConnect";
            this._wrDevLiveConnect.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_wrDevLiveConnect.OcxState")));
            this._wrDevLiveConnect.Size = new System.Drawing.Size(80, 80);
            this._wrDevLiveConnect.TabIndex = 0;
            // 
            // WRDevControlFormLive
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 421);
            this.Controls.Add(this._wrDevLiveConnect);
            this.Name = "WRDevControlFormLive";
            this.Text = "WRDevControlHostForm";
            ((System.ComponentModel.ISupportInitialize)(this._wrDevLiveConnect)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
