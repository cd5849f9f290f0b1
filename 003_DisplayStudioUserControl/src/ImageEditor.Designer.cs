namespace DisplayStudioUserControl
{
    partial class ImageEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ImageEditor = new System.ComponentModel.ComponentResourceManager(typeof(DisplayStudioUserControl.ImageEditor));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripBthCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnCrop = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnHistoGram = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSmoothen = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpDisplayStudio = new System.Windows.Forms.GroupBox();
            this.lblSharp = new System.Windows.Forms.Label();
            this.trkIntensity = new System.Windows.Forms.TrackBar();
            this.hue = new System.Windows.Forms.Label();
            this.trkContrast = new System.Windows.Forms.TrackBar();
            this.lblSatu = new System.Windows.Forms.Label();
            this.trkHue = new System.Windows.Forms.TrackBar();
            this.lblContrast = new System.Windows.Forms.Label();
            this.lblBrighteness = new System.Windows.Forms.Label();
            this.lblIntensity = new System.Windows.Forms.Label();
            this.lblcontro = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trkSharpen = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.trkSaturation = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpDisplayStudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSharpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturation)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOpen,
            this.toolStripBtnSave,
            this.toolStripSeparator1,
            this.toolStripBthCopy,
            this.toolStripBtnPaste,
            this.toolStripSeparator2,
            this.toolStripBtnCrop,
            this.toolStripBtnUndo,
            this.toolStripSeparator3,
            this.toolStripBtnZoomIn,
            this.toolStripZoomOut,
            this.toolStripSeparator5,
            this.toolStripBtnHistoGram,
            this.toolStripBtnPrint,
            this.toolStripBtnSmoothen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(935, 25);
            this.toolStrip1.TabIndex = 54;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnOpen
            // 
            this.toolStripBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnOpen.Image = ((System.Drawing.Image)(ImageEditor.GetObject("toolStripBtnOpen.Image")));
            this.toolStripBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpen.Name = "toolStripBtnOpen";
            this.toolStripBtnOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnOpen.Text = "Open";
            this.toolStripBtnOpen.Click += new System.EventHandler(this.toolStripBtnOpen_Click);
            // 
            // toolStripBtnSave
            // 
            this.toolStripBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSave.Image = global::DisplayStudioUserControl.Properties.Resources.disk;
            this.toolStripBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSave.Name = "toolStripBtnSave";
            this.toolStripBtnSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSave.Text = "Save";
            this.toolStripBtnSave.Click += new System.EventHandler(this.toolStripBtnSave_Click);
            // 
            // toolStripBthCopy
            // 
            this.toolStripBthCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBthCopy.Image = global::DisplayStudioUserControl.Properties.Resources.copy;
            this.toolStripBthCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBthCopy.Name = "toolStripBthCopy";
            this.toolStripBthCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripBthCopy.Text = "Copy";
            this.toolStripBthCopy.ToolTipText = "Copy to Clip Board";
            this.toolStripBthCopy.Click += new System.EventHandler(this.toolStripBthCopy_Click);
            // 
            // toolStripBtnPaste
            // 
            this.toolStripBtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPaste.Image = global::DisplayStudioUserControl.Properties.Resources.paste;
            this.toolStripBtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPaste.Name = "toolStripBtnPaste";
            this.toolStripBtnPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPaste.Text = "Paste";
            this.toolStripBtnPaste.Visible = true;
            this.toolStripBtnPaste.Click += new System.EventHandler(this.toolStripBtnPaste_Click);
            // 
            // toolStripBtnCrop
            // 
            this.toolStripBtnCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnCrop.Image = global::DisplayStudioUserControl.Properties.Resources.cut;
            this.toolStripBtnCrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnCrop.Name = "toolStripBtnCrop";
            this.toolStripBtnCrop.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnCrop.Text = "Crop";
            this.toolStripBtnCrop.Click += new System.EventHandler(this.toolStripBtnCrop_Click);
            // 
            // toolStripBtnUndo
            // 
            this.toolStripBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnUndo.Image = global::DisplayStudioUserControl.Properties.Resources.undo;
            this.toolStripBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUndo.Name = "toolStripBtnUndo";
            this.toolStripBtnUndo.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnUndo.Text = "Undo";
            this.toolStripBtnUndo.Click += new System.EventHandler(this.toolStripBtnUndo_Click);
            // 
            // toolStripBtnZoomIn
            // 
            this.toolStripBtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnZoomIn.Image = global::DisplayStudioUserControl.Properties.Resources.zoom_in;
            this.toolStripBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoomIn.Name = "toolStripBtnZoomIn";
            this.toolStripBtnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnZoomIn.Text = "Zoom In";
            this.toolStripBtnZoomIn.Click += new System.EventHandler(this.toolStripBtnZoomIn_Click);
            // 
            // toolStripZoomOut
            // 
            this.toolStripZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripZoomOut.Image = global::DisplayStudioUserControl.Properties.Resources.zoom_out;
            this.toolStripZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripZoomOut.Name = "toolStripZoomOut";
            this.toolStripZoomOut.Size = new System.Drawing.Size(23, 22);
            this.toolStripZoomOut.Text = "Zoom Out";
            this.toolStripZoomOut.Click += new System.EventHandler(this.toolStripZoomOut_Click);
            // 
            // toolStripBtnHistoGram
            // 
            this.toolStripBtnHistoGram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnHistoGram.Image = global::DisplayStudioUserControl.Properties.Resources.histogram_window;
            this.toolStripBtnHistoGram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnHistoGram.Name = "toolStripBtnHistoGram";
            this.toolStripBtnHistoGram.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnHistoGram.Text = "Histogram Equalization";
            this.toolStripBtnHistoGram.Click += new System.EventHandler(this.toolStripBtnHistoGram_Click);
            // 
            // toolStripBtnPrint
            // 
            this.toolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPrint.Image = global::DisplayStudioUserControl.Properties.Resources.Print;
            this.toolStripBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPrint.Name = "toolStripBtnPrint";
            this.toolStripBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPrint.Text = "Print";
            this.toolStripBtnPrint.Click += new System.EventHandler(this.toolStripBtnPrint_Click);
            // 
            // toolStripBtnSmoothen
            // 
            this.toolStripBtnSmoothen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSmoothen.Image = global::DisplayStudioUserControl.Properties.Resources.Smoothen;
            this.toolStripBtnSmoothen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSmoothen.Name = "toolStripBtnSmoothen";
            this.toolStripBtnSmoothen.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSmoothen.Text = "Smoothen";
            this.toolStripBtnSmoothen.Click += new System.EventHandler(this.toolStripBtnSmoothen_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.04459F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.95541F));
            this.tableLayoutPanel1.Controls.Add(this.grpDisplayStudio, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(929, 406);
            this.tableLayoutPanel1.TabIndex = 55;
            // 
            // grpDisplayStudio
            // 
            this.grpDisplayStudio.Controls.Add(this.lblSharp);
            this.grpDisplayStudio.Controls.Add(this.trkIntensity);
            this.grpDisplayStudio.Controls.Add(this.hue);
            this.grpDisplayStudio.Controls.Add(this.trkContrast);
            this.grpDisplayStudio.Controls.Add(this.lblSatu);
            this.grpDisplayStudio.Controls.Add(this.trkHue);
            this.grpDisplayStudio.Controls.Add(this.lblContrast);
            this.grpDisplayStudio.Controls.Add(this.lblBrighteness);
            this.grpDisplayStudio.Controls.Add(this.lblIntensity);
            this.grpDisplayStudio.Controls.Add(this.lblcontro);
            this.grpDisplayStudio.Controls.Add(this.label3);
            this.grpDisplayStudio.Controls.Add(this.trkSharpen);
            this.grpDisplayStudio.Controls.Add(this.label4);
            this.grpDisplayStudio.Controls.Add(this.trkSaturation);
            this.grpDisplayStudio.Controls.Add(this.label5);
            this.grpDisplayStudio.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpDisplayStudio.Location = new System.Drawing.Point(644, 3);
            this.grpDisplayStudio.Name = "grpDisplayStudio";
            this.grpDisplayStudio.Size = new System.Drawing.Size(282, 400);
            this.grpDisplayStudio.TabIndex = 59;
            this.grpDisplayStudio.TabStop = false;
            this.grpDisplayStudio.Text = "Display Studio";
            // 
            // lblSharp
            // 
            this.lblSharp.AutoSize = true;
            this.lblSharp.Location = new System.Drawing.Point(178, 201);
            this.lblSharp.Name = "lblSharp";
            this.lblSharp.Size = new System.Drawing.Size(47, 13);
            this.lblSharp.TabIndex = 50;
            this.lblSharp.Text = "Sharpen";
            // 
            // trkIntensity
            // 
            this.trkIntensity.LargeChange = 1;
            this.trkIntensity.Location = new System.Drawing.Point(76, 17);
            this.trkIntensity.Minimum = -10;
            this.trkIntensity.Name = "trkIntensity";
            this.trkIntensity.Size = new System.Drawing.Size(104, 45);
            this.trkIntensity.TabIndex = 14;
            this.trkIntensity.Scroll += new System.EventHandler(this.trkIntensity_Scroll);
            // 
            // hue
            // 
            this.hue.AutoSize = true;
            this.hue.Location = new System.Drawing.Point(178, 115);
            this.hue.Name = "hue";
            this.hue.Size = new System.Drawing.Size(27, 13);
            this.hue.TabIndex = 49;
            this.hue.Text = "Hue";
            // 
            // trkContrast
            // 
            this.trkContrast.LargeChange = 1;
            this.trkContrast.Location = new System.Drawing.Point(76, 60);
            this.trkContrast.Minimum = -10;
            this.trkContrast.Name = "trkContrast";
            this.trkContrast.Size = new System.Drawing.Size(104, 45);
            this.trkContrast.TabIndex = 15;
            this.trkContrast.Scroll += new System.EventHandler(this.trkContrast_Scroll);
            // 
            // lblSatu
            // 
            this.lblSatu.AutoSize = true;
            this.lblSatu.Location = new System.Drawing.Point(178, 155);
            this.lblSatu.Name = "lblSatu";
            this.lblSatu.Size = new System.Drawing.Size(55, 13);
            this.lblSatu.TabIndex = 48;
            this.lblSatu.Text = "Saturation";
            // 
            // trkHue
            // 
            this.trkHue.LargeChange = 1;
            this.trkHue.Location = new System.Drawing.Point(76, 110);
            this.trkHue.Maximum = 180;
            this.trkHue.Name = "trkHue";
            this.trkHue.Size = new System.Drawing.Size(104, 45);
            this.trkHue.TabIndex = 17;
            this.trkHue.Scroll += new System.EventHandler(this.trkHue_Scroll);
            // 
            // lblContrast
            // 
            this.lblContrast.AutoSize = true;
            this.lblContrast.Location = new System.Drawing.Point(178, 64);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(46, 13);
            this.lblContrast.TabIndex = 46;
            this.lblContrast.Text = "Contrast";
            // 
            // lblBrighteness
            // 
            this.lblBrighteness.AutoSize = true;
            this.lblBrighteness.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBrighteness.Location = new System.Drawing.Point(14, 22);
            this.lblBrighteness.Name = "lblBrighteness";
            this.lblBrighteness.Size = new System.Drawing.Size(62, 13);
            this.lblBrighteness.TabIndex = 18;
            this.lblBrighteness.Text = "Brighteness";
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = true;
            this.lblIntensity.Location = new System.Drawing.Point(178, 22);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(46, 13);
            this.lblIntensity.TabIndex = 45;
            this.lblIntensity.Text = "Intensity";
            // 
            // lblcontro
            // 
            this.lblcontro.AutoSize = true;
            this.lblcontro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblcontro.Location = new System.Drawing.Point(30, 65);
            this.lblcontro.Name = "lblcontro";
            this.lblcontro.Size = new System.Drawing.Size(46, 13);
            this.lblcontro.TabIndex = 19;
            this.lblcontro.Text = "Contrast";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(49, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Hue";
            // 
            // trkSharpen
            // 
            this.trkSharpen.LargeChange = 1;
            this.trkSharpen.Location = new System.Drawing.Point(76, 196);
            this.trkSharpen.Minimum = -10;
            this.trkSharpen.Name = "trkSharpen";
            this.trkSharpen.Size = new System.Drawing.Size(104, 45);
            this.trkSharpen.TabIndex = 22;
            this.trkSharpen.Scroll += new System.EventHandler(this.trkSharpen_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(29, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Sharpen";
            // 
            // trkSaturation
            // 
            this.trkSaturation.LargeChange = 1;
            this.trkSaturation.Location = new System.Drawing.Point(76, 151);
            this.trkSaturation.Minimum = -10;
            this.trkSaturation.Name = "trkSaturation";
            this.trkSaturation.Size = new System.Drawing.Size(104, 45);
            this.trkSaturation.TabIndex = 24;
            this.trkSaturation.Scroll += new System.EventHandler(this.trkSaturation_Scroll);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(21, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Saturation";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 400);
            this.panel1.TabIndex = 57;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(628, 397);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // ImageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ImageEditor";
            this.Size = new System.Drawing.Size(935, 437);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpDisplayStudio.ResumeLayout(false);
            this.grpDisplayStudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSharpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturation)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpen;
        private System.Windows.Forms.ToolStripButton toolStripBtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBthCopy;
        private System.Windows.Forms.ToolStripButton toolStripBtnPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtnCrop;
        private System.Windows.Forms.ToolStripButton toolStripBtnUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripBtnZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripBtnPrint;
        private System.Windows.Forms.ToolStripButton toolStripBtnHistoGram;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpDisplayStudio;
        private System.Windows.Forms.Label lblSharp;
        internal System.Windows.Forms.TrackBar trkIntensity;
        private System.Windows.Forms.Label hue;
        internal System.Windows.Forms.TrackBar trkContrast;
        private System.Windows.Forms.Label lblSatu;
        internal System.Windows.Forms.TrackBar trkHue;
        private System.Windows.Forms.Label lblContrast;
        private System.Windows.Forms.Label lblBrighteness;
        private System.Windows.Forms.Label lblIntensity;
        private System.Windows.Forms.Label lblcontro;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TrackBar trkSharpen;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TrackBar trkSaturation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton toolStripBtnSmoothen;
    }
}
