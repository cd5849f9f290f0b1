/*
 * A Windows Forms host for the WaveletReader ActiveX control. The constructor builds the control
 * from the state saved in the form's resources, places it at (8, 8) at 80x80, and leaves it in the
 * internal _wrDevNormalConnect field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
	public class WRDevControlFormNormal : System.Windows.Forms.Form
	{
		/// <summary>
		/// Internal, so other code in the assembly can call the control through this field.
		/// </summary>
		internal AxWRControlDev.AxWaveletReader _wrDevNormalConnect;


		private System.ComponentModel.Container components;

		public WRDevControlFormNormal()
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
            // The components container is released only on an explicit Dispose, not from the
            // finalizer.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WRDevControlFormNormal));
            this._wrDevNormalConnect = new AxWRControlDev.AxWaveletReader();
            ((System.ComponentModel.ISupportInitialize)(this._wrDevNormalConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // _wrDevNormalConnect
            // 
            this._wrDevNormalConnect.Enabled = true;
            this._wrDevNormalConnect.Location = new System.Drawing.Point(8, 8);
            this._wrDevNormalConnect.Name = "_wrDevNormalConnect";
            this._wrDevNormalConnect.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_wrDevNormalConnect.OcxState")));
            this._wrDevNormalConnect.Size = new System.Drawing.Size(80, 80);
            this._wrDevNormalConnect.TabIndex = 0;
            // 
            // WRDevControlFormNormal
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 421);
            this.Controls.Add(this._wrDevNormalConnect);
            this.Name = "WRDevControlFormNormal";
            this.Text = "WRDevControlHostForm";
            ((System.ComponentModel.ISupportInitialize)(this._wrDevNormalConnect)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
