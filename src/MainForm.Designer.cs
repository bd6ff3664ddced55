namespace LandformsClassifier
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.PictureBox();
            this.openButton = new System.Windows.Forms.Button();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.zRadioButton = new System.Windows.Forms.RadioButton();
            this.slopeRadioButton = new System.Windows.Forms.RadioButton();
            this.aspectRadioButton = new System.Windows.Forms.RadioButton();
            this.profileCurvatureRadioButton = new System.Windows.Forms.RadioButton();
            this.planCurvatureRadioButton = new System.Windows.Forms.RadioButton();
            this.terrainFeaturesRadioButton = new System.Windows.Forms.RadioButton();
            this.landformsRadioButton = new System.Windows.Forms.RadioButton();
            this.hIndexRadioButton = new System.Windows.Forms.RadioButton();
            this.hzRadioButton = new System.Windows.Forms.RadioButton();
            this.hsRadioButton = new System.Windows.Forms.RadioButton();
            this.haRadioButton = new System.Windows.Forms.RadioButton();
            this.hprRadioButton = new System.Windows.Forms.RadioButton();
            this.hplRadioButton = new System.Windows.Forms.RadioButton();
            this.backgroundGroupBox = new System.Windows.Forms.GroupBox();
            this.blackRadioButton = new System.Windows.Forms.RadioButton();
            this.whiteRadioButton = new System.Windows.Forms.RadioButton();
            this.featuresGroupBox = new System.Windows.Forms.GroupBox();
            this.flatCheckBox = new System.Windows.Forms.CheckBox();
            this.oppAspectCheckBox = new System.Windows.Forms.CheckBox();
            this.terrainEdgesCheckBox = new System.Windows.Forms.CheckBox();
            this.uniformSlopeCheckBox = new System.Windows.Forms.CheckBox();
            this.curvedSlopeCheckBox = new System.Windows.Forms.CheckBox();
            this.parametersGroupBox = new System.Windows.Forms.GroupBox();
            this.hzCheckBox = new System.Windows.Forms.CheckBox();
            this.hsCheckBox = new System.Windows.Forms.CheckBox();
            this.haCheckBox = new System.Windows.Forms.CheckBox();
            this.hprCheckBox = new System.Windows.Forms.CheckBox();
            this.hplCheckBox = new System.Windows.Forms.CheckBox();
            this.thresholdsGroupBox = new System.Windows.Forms.GroupBox();
            this.tzLabel = new System.Windows.Forms.Label();
            this.tzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tsLabel = new System.Windows.Forms.Label();
            this.tsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.taLabel = new System.Windows.Forms.Label();
            this.taNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tprLabel = new System.Windows.Forms.Label();
            this.tprNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tplLabel = new System.Windows.Forms.Label();
            this.tplNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tallLabel = new System.Windows.Forms.Label();
            this.tallNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            this.imageGroupBox.SuspendLayout();
            this.backgroundGroupBox.SuspendLayout();
            this.featuresGroupBox.SuspendLayout();
            this.parametersGroupBox.SuspendLayout();
            this.thresholdsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tzNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tprNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tplNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tallNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.Location = new System.Drawing.Point(12, 12);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(600, 600);
            this.canvas.TabIndex = 0;
            this.canvas.TabStop = false;
            this.canvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseClick);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(624, 12);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(180, 23);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "Open...";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Controls.Add(this.zRadioButton);
            this.imageGroupBox.Controls.Add(this.slopeRadioButton);
            this.imageGroupBox.Controls.Add(this.aspectRadioButton);
            this.imageGroupBox.Controls.Add(this.profileCurvatureRadioButton);
            this.imageGroupBox.Controls.Add(this.planCurvatureRadioButton);
            this.imageGroupBox.Controls.Add(this.terrainFeaturesRadioButton);
            this.imageGroupBox.Controls.Add(this.landformsRadioButton);
            this.imageGroupBox.Controls.Add(this.hIndexRadioButton);
            this.imageGroupBox.Controls.Add(this.hzRadioButton);
            this.imageGroupBox.Controls.Add(this.hsRadioButton);
            this.imageGroupBox.Controls.Add(this.haRadioButton);
            this.imageGroupBox.Controls.Add(this.hprRadioButton);
            this.imageGroupBox.Controls.Add(this.hplRadioButton);
            this.imageGroupBox.Location = new System.Drawing.Point(624, 41);
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.Size = new System.Drawing.Size(180, 290);
            this.imageGroupBox.TabIndex = 2;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = "Image";
            // 
            // zRadioButton
            // 
            this.zRadioButton.AutoSize = true;
            this.zRadioButton.Checked = true;
            this.zRadioButton.Location = new System.Drawing.Point(6, 19);
            this.zRadioButton.Name = "zRadioButton";
            this.zRadioButton.Size = new System.Drawing.Size(160, 17);
            this.zRadioButton.TabIndex = 0;
            this.zRadioButton.TabStop = true;
            this.zRadioButton.Text = "Z";
            this.zRadioButton.UseVisualStyleBackColor = true;
            this.zRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // slopeRadioButton
            // 
            this.slopeRadioButton.AutoSize = true;
            this.slopeRadioButton.Location = new System.Drawing.Point(6, 39);
            this.slopeRadioButton.Name = "slopeRadioButton";
            this.slopeRadioButton.Size = new System.Drawing.Size(160, 17);
            this.slopeRadioButton.TabIndex = 1;
            this.slopeRadioButton.Text = "Slope";
            this.slopeRadioButton.UseVisualStyleBackColor = true;
            this.slopeRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // aspectRadioButton
            // 
            this.aspectRadioButton.AutoSize = true;
            this.aspectRadioButton.Location = new System.Drawing.Point(6, 59);
            this.aspectRadioButton.Name = "aspectRadioButton";
            this.aspectRadioButton.Size = new System.Drawing.Size(160, 17);
            this.aspectRadioButton.TabIndex = 2;
            this.aspectRadioButton.Text = "Aspect";
            this.aspectRadioButton.UseVisualStyleBackColor = true;
            this.aspectRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // profileCurvatureRadioButton
            // 
            this.profileCurvatureRadioButton.AutoSize = true;
            this.profileCurvatureRadioButton.Location = new System.Drawing.Point(6, 79);
            this.profileCurvatureRadioButton.Name = "profileCurvatureRadioButton";
            this.profileCurvatureRadioButton.Size = new System.Drawing.Size(160, 17);
            this.profileCurvatureRadioButton.TabIndex = 3;
            this.profileCurvatureRadioButton.Text = "Profile curvature";
            this.profileCurvatureRadioButton.UseVisualStyleBackColor = true;
            this.profileCurvatureRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // planCurvatureRadioButton
            // 
            this.planCurvatureRadioButton.AutoSize = true;
            this.planCurvatureRadioButton.Location = new System.Drawing.Point(6, 99);
            this.planCurvatureRadioButton.Name = "planCurvatureRadioButton";
            this.planCurvatureRadioButton.Size = new System.Drawing.Size(160, 17);
            this.planCurvatureRadioButton.TabIndex = 4;
            this.planCurvatureRadioButton.Text = "Plan curvature";
            this.planCurvatureRadioButton.UseVisualStyleBackColor = true;
            this.planCurvatureRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // terrainFeaturesRadioButton
            // 
            this.terrainFeaturesRadioButton.AutoSize = true;
            this.terrainFeaturesRadioButton.Location = new System.Drawing.Point(6, 119);
            this.terrainFeaturesRadioButton.Name = "terrainFeaturesRadioButton";
            this.terrainFeaturesRadioButton.Size = new System.Drawing.Size(160, 17);
            this.terrainFeaturesRadioButton.TabIndex = 5;
            this.terrainFeaturesRadioButton.Text = "Terrain features";
            this.terrainFeaturesRadioButton.UseVisualStyleBackColor = true;
            this.terrainFeaturesRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // landformsRadioButton
            // 
            this.landformsRadioButton.AutoSize = true;
            this.landformsRadioButton.Location = new System.Drawing.Point(6, 139);
            this.landformsRadioButton.Name = "landformsRadioButton";
            this.landformsRadioButton.Size = new System.Drawing.Size(160, 17);
            this.landformsRadioButton.TabIndex = 6;
            this.landformsRadioButton.Text = "Landforms";
            this.landformsRadioButton.UseVisualStyleBackColor = true;
            this.landformsRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // hIndexRadioButton
            // 
            this.hIndexRadioButton.AutoSize = true;
            this.hIndexRadioButton.Location = new System.Drawing.Point(6, 159);
            this.hIndexRadioButton.Name = "hIndexRadioButton";
            this.hIndexRadioButton.Size = new System.Drawing.Size(160, 17);
            this.hIndexRadioButton.TabIndex = 7;
            this.hIndexRadioButton.Text = "H-index";
            this.hIndexRadioButton.UseVisualStyleBackColor = true;
            this.hIndexRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // hzRadioButton
            // 
            this.hzRadioButton.AutoSize = true;
            this.hzRadioButton.Location = new System.Drawing.Point(6, 179);
            this.hzRadioButton.Name = "hzRadioButton";
            this.hzRadioButton.Size = new System.Drawing.Size(160, 17);
            this.hzRadioButton.TabIndex = 8;
            this.hzRadioButton.Text = "H of Z";
            this.hzRadioButton.UseVisualStyleBackColor = true;
            this.hzRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // hsRadioButton
            // 
            this.hsRadioButton.AutoSize = true;
            this.hsRadioButton.Location = new System.Drawing.Point(6, 199);
            this.hsRadioButton.Name = "hsRadioButton";
            this.hsRadioButton.Size = new System.Drawing.Size(160, 17);
            this.hsRadioButton.TabIndex = 9;
            this.hsRadioButton.Text = "H of slope";
            this.hsRadioButton.UseVisualStyleBackColor = true;
            this.hsRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // haRadioButton
            // 
            this.haRadioButton.AutoSize = true;
            this.haRadioButton.Location = new System.Drawing.Point(6, 219);
            this.haRadioButton.Name = "haRadioButton";
            this.haRadioButton.Size = new System.Drawing.Size(160, 17);
            this.haRadioButton.TabIndex = 10;
            this.haRadioButton.Text = "H of aspect";
            this.haRadioButton.UseVisualStyleBackColor = true;
            this.haRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // hprRadioButton
            // 
            this.hprRadioButton.AutoSize = true;
            this.hprRadioButton.Location = new System.Drawing.Point(6, 239);
            this.hprRadioButton.Name = "hprRadioButton";
            this.hprRadioButton.Size = new System.Drawing.Size(160, 17);
            this.hprRadioButton.TabIndex = 11;
            this.hprRadioButton.Text = "H of profile curvature";
            this.hprRadioButton.UseVisualStyleBackColor = true;
            this.hprRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // hplRadioButton
            // 
            this.hplRadioButton.AutoSize = true;
            this.hplRadioButton.Location = new System.Drawing.Point(6, 259);
            this.hplRadioButton.Name = "hplRadioButton";
            this.hplRadioButton.Size = new System.Drawing.Size(160, 17);
            this.hplRadioButton.TabIndex = 12;
            this.hplRadioButton.Text = "H of plan curvature";
            this.hplRadioButton.UseVisualStyleBackColor = true;
            this.hplRadioButton.Click += new System.EventHandler(this.imageRadioButton_Click);
            // 
            // backgroundGroupBox
            // 
            this.backgroundGroupBox.Controls.Add(this.blackRadioButton);
            this.backgroundGroupBox.Controls.Add(this.whiteRadioButton);
            this.backgroundGroupBox.Location = new System.Drawing.Point(624, 337);
            this.backgroundGroupBox.Name = "backgroundGroupBox";
            this.backgroundGroupBox.Size = new System.Drawing.Size(180, 65);
            this.backgroundGroupBox.TabIndex = 3;
            this.backgroundGroupBox.TabStop = false;
            this.backgroundGroupBox.Text = "Background";
            // 
            // blackRadioButton
            // 
            this.blackRadioButton.AutoSize = true;
            this.blackRadioButton.Checked = true;
            this.blackRadioButton.Location = new System.Drawing.Point(6, 19);
            this.blackRadioButton.Name = "blackRadioButton";
            this.blackRadioButton.Size = new System.Drawing.Size(160, 17);
            this.blackRadioButton.TabIndex = 0;
            this.blackRadioButton.TabStop = true;
            this.blackRadioButton.Text = "Black";
            this.blackRadioButton.UseVisualStyleBackColor = true;
            this.blackRadioButton.CheckedChanged += new System.EventHandler(this.blackRadioButton_CheckedChanged);
            // 
            // whiteRadioButton
            // 
            this.whiteRadioButton.AutoSize = true;
            this.whiteRadioButton.Location = new System.Drawing.Point(6, 39);
            this.whiteRadioButton.Name = "whiteRadioButton";
            this.whiteRadioButton.Size = new System.Drawing.Size(160, 17);
            this.whiteRadioButton.TabIndex = 1;
            this.whiteRadioButton.Text = "White";
            this.whiteRadioButton.UseVisualStyleBackColor = true;
            // 
            // featuresGroupBox
            // 
            this.featuresGroupBox.Controls.Add(this.flatCheckBox);
            this.featuresGroupBox.Controls.Add(this.oppAspectCheckBox);
            this.featuresGroupBox.Controls.Add(this.terrainEdgesCheckBox);
            this.featuresGroupBox.Controls.Add(this.uniformSlopeCheckBox);
            this.featuresGroupBox.Controls.Add(this.curvedSlopeCheckBox);
            this.featuresGroupBox.Location = new System.Drawing.Point(816, 12);
            this.featuresGroupBox.Name = "featuresGroupBox";
            this.featuresGroupBox.Size = new System.Drawing.Size(180, 125);
            this.featuresGroupBox.TabIndex = 4;
            this.featuresGroupBox.TabStop = false;
            this.featuresGroupBox.Text = "Terrain features";
            // 
            // flatCheckBox
            // 
            this.flatCheckBox.AutoSize = true;
            this.flatCheckBox.Checked = true;
            this.flatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.flatCheckBox.Location = new System.Drawing.Point(6, 19);
            this.flatCheckBox.Name = "flatCheckBox";
            this.flatCheckBox.Size = new System.Drawing.Size(160, 17);
            this.flatCheckBox.TabIndex = 0;
            this.flatCheckBox.Text = "Flat";
            this.flatCheckBox.UseVisualStyleBackColor = true;
            this.flatCheckBox.CheckedChanged += new System.EventHandler(this.featureCheckBox_CheckedChanged);
            // 
            // oppAspectCheckBox
            // 
            this.oppAspectCheckBox.AutoSize = true;
            this.oppAspectCheckBox.Checked = true;
            this.oppAspectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oppAspectCheckBox.Location = new System.Drawing.Point(6, 39);
            this.oppAspectCheckBox.Name = "oppAspectCheckBox";
            this.oppAspectCheckBox.Size = new System.Drawing.Size(160, 17);
            this.oppAspectCheckBox.TabIndex = 1;
            this.oppAspectCheckBox.Text = "Opposite aspect";
            this.oppAspectCheckBox.UseVisualStyleBackColor = true;
            this.oppAspectCheckBox.CheckedChanged += new System.EventHandler(this.featureCheckBox_CheckedChanged);
            // 
            // terrainEdgesCheckBox
            // 
            this.terrainEdgesCheckBox.AutoSize = true;
            this.terrainEdgesCheckBox.Checked = true;
            this.terrainEdgesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.terrainEdgesCheckBox.Location = new System.Drawing.Point(6, 59);
            this.terrainEdgesCheckBox.Name = "terrainEdgesCheckBox";
            this.terrainEdgesCheckBox.Size = new System.Drawing.Size(160, 17);
            this.terrainEdgesCheckBox.TabIndex = 2;
            this.terrainEdgesCheckBox.Text = "Terrain edges";
            this.terrainEdgesCheckBox.UseVisualStyleBackColor = true;
            this.terrainEdgesCheckBox.CheckedChanged += new System.EventHandler(this.featureCheckBox_CheckedChanged);
            // 
            // uniformSlopeCheckBox
            // 
            this.uniformSlopeCheckBox.AutoSize = true;
            this.uniformSlopeCheckBox.Checked = true;
            this.uniformSlopeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uniformSlopeCheckBox.Location = new System.Drawing.Point(6, 79);
            this.uniformSlopeCheckBox.Name = "uniformSlopeCheckBox";
            this.uniformSlopeCheckBox.Size = new System.Drawing.Size(160, 17);
            this.uniformSlopeCheckBox.TabIndex = 3;
            this.uniformSlopeCheckBox.Text = "Uniform slope";
            this.uniformSlopeCheckBox.UseVisualStyleBackColor = true;
            this.uniformSlopeCheckBox.CheckedChanged += new System.EventHandler(this.featureCheckBox_CheckedChanged);
            // 
            // curvedSlopeCheckBox
            // 
            this.curvedSlopeCheckBox.AutoSize = true;
            this.curvedSlopeCheckBox.Checked = true;
            this.curvedSlopeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.curvedSlopeCheckBox.Location = new System.Drawing.Point(6, 99);
            this.curvedSlopeCheckBox.Name = "curvedSlopeCheckBox";
            this.curvedSlopeCheckBox.Size = new System.Drawing.Size(160, 17);
            this.curvedSlopeCheckBox.TabIndex = 4;
            this.curvedSlopeCheckBox.Text = "Curved slope";
            this.curvedSlopeCheckBox.UseVisualStyleBackColor = true;
            this.curvedSlopeCheckBox.CheckedChanged += new System.EventHandler(this.featureCheckBox_CheckedChanged);
            // 
            // parametersGroupBox
            // 
            this.parametersGroupBox.Controls.Add(this.hzCheckBox);
            this.parametersGroupBox.Controls.Add(this.hsCheckBox);
            this.parametersGroupBox.Controls.Add(this.haCheckBox);
            this.parametersGroupBox.Controls.Add(this.hprCheckBox);
            this.parametersGroupBox.Controls.Add(this.hplCheckBox);
            this.parametersGroupBox.Location = new System.Drawing.Point(816, 143);
            this.parametersGroupBox.Name = "parametersGroupBox";
            this.parametersGroupBox.Size = new System.Drawing.Size(180, 125);
            this.parametersGroupBox.TabIndex = 5;
            this.parametersGroupBox.TabStop = false;
            this.parametersGroupBox.Text = "H-index components";
            // 
            // hzCheckBox
            // 
            this.hzCheckBox.AutoSize = true;
            this.hzCheckBox.Checked = true;
            this.hzCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hzCheckBox.Location = new System.Drawing.Point(6, 19);
            this.hzCheckBox.Name = "hzCheckBox";
            this.hzCheckBox.Size = new System.Drawing.Size(160, 17);
            this.hzCheckBox.TabIndex = 0;
            this.hzCheckBox.Text = "Z";
            this.hzCheckBox.UseVisualStyleBackColor = true;
            this.hzCheckBox.CheckedChanged += new System.EventHandler(this.parameterCheckBox_CheckedChanged);
            // 
            // hsCheckBox
            // 
            this.hsCheckBox.AutoSize = true;
            this.hsCheckBox.Checked = true;
            this.hsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox.Location = new System.Drawing.Point(6, 39);
            this.hsCheckBox.Name = "hsCheckBox";
            this.hsCheckBox.Size = new System.Drawing.Size(160, 17);
            this.hsCheckBox.TabIndex = 1;
            this.hsCheckBox.Text = "Slope";
            this.hsCheckBox.UseVisualStyleBackColor = true;
            this.hsCheckBox.CheckedChanged += new System.EventHandler(this.parameterCheckBox_CheckedChanged);
            // 
            // haCheckBox
            // 
            this.haCheckBox.AutoSize = true;
            this.haCheckBox.Checked = true;
            this.haCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.haCheckBox.Location = new System.Drawing.Point(6, 59);
            this.haCheckBox.Name = "haCheckBox";
            this.haCheckBox.Size = new System.Drawing.Size(160, 17);
            this.haCheckBox.TabIndex = 2;
            this.haCheckBox.Text = "Aspect";
            this.haCheckBox.UseVisualStyleBackColor = true;
            this.haCheckBox.CheckedChanged += new System.EventHandler(this.parameterCheckBox_CheckedChanged);
            // 
            // hprCheckBox
            // 
            this.hprCheckBox.AutoSize = true;
            this.hprCheckBox.Checked = true;
            this.hprCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hprCheckBox.Location = new System.Drawing.Point(6, 79);
            this.hprCheckBox.Name = "hprCheckBox";
            this.hprCheckBox.Size = new System.Drawing.Size(160, 17);
            this.hprCheckBox.TabIndex = 3;
            this.hprCheckBox.Text = "Profile curvature";
            this.hprCheckBox.UseVisualStyleBackColor = true;
            this.hprCheckBox.CheckedChanged += new System.EventHandler(this.parameterCheckBox_CheckedChanged);
            // 
            // hplCheckBox
            // 
            this.hplCheckBox.AutoSize = true;
            this.hplCheckBox.Checked = true;
            this.hplCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hplCheckBox.Location = new System.Drawing.Point(6, 99);
            this.hplCheckBox.Name = "hplCheckBox";
            this.hplCheckBox.Size = new System.Drawing.Size(160, 17);
            this.hplCheckBox.TabIndex = 4;
            this.hplCheckBox.Text = "Plan curvature";
            this.hplCheckBox.UseVisualStyleBackColor = true;
            this.hplCheckBox.CheckedChanged += new System.EventHandler(this.parameterCheckBox_CheckedChanged);
            // 
            // thresholdsGroupBox
            // 
            this.thresholdsGroupBox.Controls.Add(this.tzLabel);
            this.thresholdsGroupBox.Controls.Add(this.tzNumericUpDown);
            this.thresholdsGroupBox.Controls.Add(this.tsLabel);
            this.thresholdsGroupBox.Controls.Add(this.tsNumericUpDown);
            this.thresholdsGroupBox.Controls.Add(this.taLabel);
            this.thresholdsGroupBox.Controls.Add(this.taNumericUpDown);
            this.thresholdsGroupBox.Controls.Add(this.tprLabel);
            this.thresholdsGroupBox.Controls.Add(this.tprNumericUpDown);
            this.thresholdsGroupBox.Controls.Add(this.tplLabel);
            this.thresholdsGroupBox.Controls.Add(this.tplNumericUpDown);
            this.thresholdsGroupBox.Controls.Add(this.tallLabel);
            this.thresholdsGroupBox.Controls.Add(this.tallNumericUpDown);
            this.thresholdsGroupBox.Location = new System.Drawing.Point(816, 274);
            this.thresholdsGroupBox.Name = "thresholdsGroupBox";
            this.thresholdsGroupBox.Size = new System.Drawing.Size(180, 185);
            this.thresholdsGroupBox.TabIndex = 6;
            this.thresholdsGroupBox.TabStop = false;
            this.thresholdsGroupBox.Text = "Thresholds";
            // 
            // tzLabel
            // 
            this.tzLabel.AutoSize = true;
            this.tzLabel.Location = new System.Drawing.Point(6, 24);
            this.tzLabel.Name = "tzLabel";
            this.tzLabel.Size = new System.Drawing.Size(40, 13);
            this.tzLabel.TabIndex = 0;
            this.tzLabel.Text = "Tz";
            // 
            // tzNumericUpDown
            // 
            this.tzNumericUpDown.DecimalPlaces = 2;
            this.tzNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tzNumericUpDown.Location = new System.Drawing.Point(60, 20);
            this.tzNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tzNumericUpDown.Name = "tzNumericUpDown";
            this.tzNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.tzNumericUpDown.TabIndex = 1;
            this.tzNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // tsLabel
            // 
            this.tsLabel.AutoSize = true;
            this.tsLabel.Location = new System.Drawing.Point(6, 50);
            this.tsLabel.Name = "tsLabel";
            this.tsLabel.Size = new System.Drawing.Size(40, 13);
            this.tsLabel.TabIndex = 2;
            this.tsLabel.Text = "Ts";
            // 
            // tsNumericUpDown
            // 
            this.tsNumericUpDown.DecimalPlaces = 2;
            this.tsNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tsNumericUpDown.Location = new System.Drawing.Point(60, 46);
            this.tsNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tsNumericUpDown.Name = "tsNumericUpDown";
            this.tsNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.tsNumericUpDown.TabIndex = 3;
            this.tsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // taLabel
            // 
            this.taLabel.AutoSize = true;
            this.taLabel.Location = new System.Drawing.Point(6, 76);
            this.taLabel.Name = "taLabel";
            this.taLabel.Size = new System.Drawing.Size(40, 13);
            this.taLabel.TabIndex = 4;
            this.taLabel.Text = "Ta";
            // 
            // taNumericUpDown
            // 
            this.taNumericUpDown.DecimalPlaces = 2;
            this.taNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.taNumericUpDown.Location = new System.Drawing.Point(60, 72);
            this.taNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.taNumericUpDown.Name = "taNumericUpDown";
            this.taNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.taNumericUpDown.TabIndex = 5;
            this.taNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // tprLabel
            // 
            this.tprLabel.AutoSize = true;
            this.tprLabel.Location = new System.Drawing.Point(6, 102);
            this.tprLabel.Name = "tprLabel";
            this.tprLabel.Size = new System.Drawing.Size(40, 13);
            this.tprLabel.TabIndex = 6;
            this.tprLabel.Text = "Tpr";
            // 
            // tprNumericUpDown
            // 
            this.tprNumericUpDown.DecimalPlaces = 2;
            this.tprNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tprNumericUpDown.Location = new System.Drawing.Point(60, 98);
            this.tprNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tprNumericUpDown.Name = "tprNumericUpDown";
            this.tprNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.tprNumericUpDown.TabIndex = 7;
            this.tprNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // tplLabel
            // 
            this.tplLabel.AutoSize = true;
            this.tplLabel.Location = new System.Drawing.Point(6, 128);
            this.tplLabel.Name = "tplLabel";
            this.tplLabel.Size = new System.Drawing.Size(40, 13);
            this.tplLabel.TabIndex = 8;
            this.tplLabel.Text = "Tpl";
            // 
            // tplNumericUpDown
            // 
            this.tplNumericUpDown.DecimalPlaces = 2;
            this.tplNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tplNumericUpDown.Location = new System.Drawing.Point(60, 124);
            this.tplNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tplNumericUpDown.Name = "tplNumericUpDown";
            this.tplNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.tplNumericUpDown.TabIndex = 9;
            this.tplNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // tallLabel
            // 
            this.tallLabel.AutoSize = true;
            this.tallLabel.Location = new System.Drawing.Point(6, 154);
            this.tallLabel.Name = "tallLabel";
            this.tallLabel.Size = new System.Drawing.Size(40, 13);
            this.tallLabel.TabIndex = 10;
            this.tallLabel.Text = "Tall";
            // 
            // tallNumericUpDown
            // 
            this.tallNumericUpDown.DecimalPlaces = 2;
            this.tallNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tallNumericUpDown.Location = new System.Drawing.Point(60, 150);
            this.tallNumericUpDown.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.tallNumericUpDown.Name = "tallNumericUpDown";
            this.tallNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.tallNumericUpDown.TabIndex = 11;
            this.tallNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Point files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 624);
            this.Controls.Add(this.thresholdsGroupBox);
            this.Controls.Add(this.parametersGroupBox);
            this.Controls.Add(this.featuresGroupBox);
            this.Controls.Add(this.backgroundGroupBox);
            this.Controls.Add(this.imageGroupBox);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.canvas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Landforms Classifier";
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            this.backgroundGroupBox.ResumeLayout(false);
            this.backgroundGroupBox.PerformLayout();
            this.featuresGroupBox.ResumeLayout(false);
            this.featuresGroupBox.PerformLayout();
            this.parametersGroupBox.ResumeLayout(false);
            this.parametersGroupBox.PerformLayout();
            this.thresholdsGroupBox.ResumeLayout(false);
            this.thresholdsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tzNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tprNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tplNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tallNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.GroupBox imageGroupBox;
        private System.Windows.Forms.RadioButton zRadioButton;
        private System.Windows.Forms.RadioButton slopeRadioButton;
        private System.Windows.Forms.RadioButton aspectRadioButton;
        private System.Windows.Forms.RadioButton profileCurvatureRadioButton;
        private System.Windows.Forms.RadioButton planCurvatureRadioButton;
        private System.Windows.Forms.RadioButton terrainFeaturesRadioButton;
        private System.Windows.Forms.RadioButton landformsRadioButton;
        private System.Windows.Forms.RadioButton hIndexRadioButton;
        private System.Windows.Forms.RadioButton hzRadioButton;
        private System.Windows.Forms.RadioButton hsRadioButton;
        private System.Windows.Forms.RadioButton haRadioButton;
        private System.Windows.Forms.RadioButton hprRadioButton;
        private System.Windows.Forms.RadioButton hplRadioButton;
        private System.Windows.Forms.GroupBox backgroundGroupBox;
        private System.Windows.Forms.RadioButton blackRadioButton;
        private System.Windows.Forms.RadioButton whiteRadioButton;
        private System.Windows.Forms.GroupBox featuresGroupBox;
        private System.Windows.Forms.CheckBox flatCheckBox;
        private System.Windows.Forms.CheckBox oppAspectCheckBox;
        private System.Windows.Forms.CheckBox terrainEdgesCheckBox;
        private System.Windows.Forms.CheckBox uniformSlopeCheckBox;
        private System.Windows.Forms.CheckBox curvedSlopeCheckBox;
        private System.Windows.Forms.GroupBox parametersGroupBox;
        private System.Windows.Forms.CheckBox hzCheckBox;
        private System.Windows.Forms.CheckBox hsCheckBox;
        private System.Windows.Forms.CheckBox haCheckBox;
        private System.Windows.Forms.CheckBox hprCheckBox;
        private System.Windows.Forms.CheckBox hplCheckBox;
        private System.Windows.Forms.GroupBox thresholdsGroupBox;
        private System.Windows.Forms.Label tzLabel;
        private System.Windows.Forms.NumericUpDown tzNumericUpDown;
        private System.Windows.Forms.Label tsLabel;
        private System.Windows.Forms.NumericUpDown tsNumericUpDown;
        private System.Windows.Forms.Label taLabel;
        private System.Windows.Forms.NumericUpDown taNumericUpDown;
        private System.Windows.Forms.Label tprLabel;
        private System.Windows.Forms.NumericUpDown tprNumericUpDown;
        private System.Windows.Forms.Label tplLabel;
        private System.Windows.Forms.NumericUpDown tplNumericUpDown;
        private System.Windows.Forms.Label tallLabel;
        private System.Windows.Forms.NumericUpDown tallNumericUpDown;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
