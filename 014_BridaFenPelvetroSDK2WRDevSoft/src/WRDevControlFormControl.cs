/*
 * A Windows Forms window that hosts one WaveletReader ActiveX control at a fixed position and
 * size, and restores that control's saved state from this form's embedded resources during
 * construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
	public class WRDevControlFormControl : System.Windows.Forms.Form
	{
        /// <summary>
        /// Internal, so other code in this assembly can drive the hosted control directly.
        /// </summary>
        internal AxWRControlDev.AxWaveletReader _wrDevControlConnect;


		private System.ComponentModel.Container components;

		public WRDevControlFormControl()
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
            // Components are released only on an explicit Dispose, not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WRDevControlFormControl));
            this._wrDevControlConnect = new AxWRControlDev.AxWaveletReader();
            ((System.ComponentModel.ISupportInitialize)(this._wrDevControlConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // _wrDevControlConnect
            // 
            this._wrDevControlConnect.Enabled = true;
            this._wrDevControlConnect.Location = new System.Drawing.Point(40, 24);
            this._wrDevControlConnect.Name = "_wrDevControlConnect";
            this._wrDevControlConnect.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_wrDevControlConnect.OcxState")));
            this._wrDevControlConnect.Size = new System.Drawing.Size(184, 152);
            this._wrDevControlConnect.TabIndex = 0;
            // 
            // WRDevControlFormControl
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 469);
            this.Controls.Add(this._wrDevControlConnect);
            this.Name = "WRDevControlFormControl";
            this.Text = "WRDevControlFormControl";
            ((System.ComponentModel.ISupportInitialize)(this._wrDevControlConnect)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
