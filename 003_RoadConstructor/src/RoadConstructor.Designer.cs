namespace RoadConstructor {
    partial class RoadConstructor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpBx_Road = new System.Windows.Forms.GroupBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_SegmentLength = new System.Windows.Forms.Label();
            this.num_SegmentLength = new System.Windows.Forms.NumericUpDown();
            this.lbl_Width = new System.Windows.Forms.Label();
            this.num_Width = new System.Windows.Forms.NumericUpDown();
            this.lbl_CenterWidth = new System.Windows.Forms.Label();
            this.num_CenterWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_Offset = new System.Windows.Forms.Label();
            this.num_Offset = new System.Windows.Forms.NumericUpDown();
            this.lbl_LineType = new System.Windows.Forms.Label();
            this.cmbBx_LineType = new System.Windows.Forms.ComboBox();
            this.lbl_Translation = new System.Windows.Forms.Label();
            this.num_TranslationX = new System.Windows.Forms.NumericUpDown();
            this.num_TranslationY = new System.Windows.Forms.NumericUpDown();
            this.num_TranslationZ = new System.Windows.Forms.NumericUpDown();
            this.lbl_UvSpacing = new System.Windows.Forms.Label();
            this.num_UvSpacing = new System.Windows.Forms.NumericUpDown();
            this.grpBx_Left = new System.Windows.Forms.GroupBox();
            this.cmbBx_LeftType = new System.Windows.Forms.ComboBox();
            this.lbl_LeftType = new System.Windows.Forms.Label();
            this.lbl_LeftWidth = new System.Windows.Forms.Label();
            this.num_LeftWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_LeftHeight = new System.Windows.Forms.Label();
            this.num_LeftHeight = new System.Windows.Forms.NumericUpDown();
            this.ckBx_LeftFalloff = new System.Windows.Forms.CheckBox();
            this.lbl_LeftFalloffWidth = new System.Windows.Forms.Label();
            this.num_LeftFalloffWidth = new System.Windows.Forms.NumericUpDown();
            this.num_LeftFalloffAngle = new System.Windows.Forms.NumericUpDown();
            this.grpBx_Right = new System.Windows.Forms.GroupBox();
            this.cmbBx_RightType = new System.Windows.Forms.ComboBox();
            this.lbl_RightType = new System.Windows.Forms.Label();
            this.lbl_RightWidth = new System.Windows.Forms.Label();
            this.num_RightWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_RightHeight = new System.Windows.Forms.Label();
            this.num_RightHeight = new System.Windows.Forms.NumericUpDown();
            this.ckBx_RightFalloff = new System.Windows.Forms.CheckBox();
            this.lbl_RightFalloffWidth = new System.Windows.Forms.Label();
            this.num_RightFalloffWidth = new System.Windows.Forms.NumericUpDown();
            this.num_RightFalloffAngle = new System.Windows.Forms.NumericUpDown();
            this.btn_LoadSpline = new System.Windows.Forms.Button();
            this.lbl_SplineFile = new System.Windows.Forms.Label();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpBx_Road.SuspendLayout();
            this.grpBx_Left.SuspendLayout();
            this.grpBx_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SegmentLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CenterWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UvSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftFalloffWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftFalloffAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightFalloffWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightFalloffAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBx_Road
            // 
            this.grpBx_Road.Controls.Add(this.lbl_Name);
            this.grpBx_Road.Controls.Add(this.txt_Name);
            this.grpBx_Road.Controls.Add(this.lbl_SegmentLength);
            this.grpBx_Road.Controls.Add(this.num_SegmentLength);
            this.grpBx_Road.Controls.Add(this.lbl_Width);
            this.grpBx_Road.Controls.Add(this.num_Width);
            this.grpBx_Road.Controls.Add(this.lbl_CenterWidth);
            this.grpBx_Road.Controls.Add(this.num_CenterWidth);
            this.grpBx_Road.Controls.Add(this.lbl_Offset);
            this.grpBx_Road.Controls.Add(this.num_Offset);
            this.grpBx_Road.Controls.Add(this.lbl_LineType);
            this.grpBx_Road.Controls.Add(this.cmbBx_LineType);
            this.grpBx_Road.Controls.Add(this.lbl_Translation);
            this.grpBx_Road.Controls.Add(this.num_TranslationX);
            this.grpBx_Road.Controls.Add(this.num_TranslationY);
            this.grpBx_Road.Controls.Add(this.num_TranslationZ);
            this.grpBx_Road.Controls.Add(this.lbl_UvSpacing);
            this.grpBx_Road.Controls.Add(this.num_UvSpacing);
            this.grpBx_Road.Location = new System.Drawing.Point(12, 12);
            this.grpBx_Road.Name = "grpBx_Road";
            this.grpBx_Road.Size = new System.Drawing.Size(260, 270);
            this.grpBx_Road.TabIndex = 0;
            this.grpBx_Road.TabStop = false;
            this.grpBx_Road.Text = "Road";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(10, 25);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(24, 13);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "Name";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(110, 22);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(140, 20);
            this.txt_Name.TabIndex = 1;
            this.txt_Name.Text = "Road";
            // 
            // lbl_SegmentLength
            // 
            this.lbl_SegmentLength.AutoSize = true;
            this.lbl_SegmentLength.Location = new System.Drawing.Point(10, 55);
            this.lbl_SegmentLength.Name = "lbl_SegmentLength";
            this.lbl_SegmentLength.Size = new System.Drawing.Size(84, 13);
            this.lbl_SegmentLength.TabIndex = 2;
            this.lbl_SegmentLength.Text = "Segment length";
            // 
            // num_SegmentLength
            // 
            this.num_SegmentLength.DecimalPlaces = 2;
            this.num_SegmentLength.Location = new System.Drawing.Point(110, 52);
            this.num_SegmentLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_SegmentLength.Name = "num_SegmentLength";
            this.num_SegmentLength.Size = new System.Drawing.Size(140, 20);
            this.num_SegmentLength.TabIndex = 3;
            this.num_SegmentLength.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbl_Width
            // 
            this.lbl_Width.AutoSize = true;
            this.lbl_Width.Location = new System.Drawing.Point(10, 85);
            this.lbl_Width.Name = "lbl_Width";
            this.lbl_Width.Size = new System.Drawing.Size(30, 13);
            this.lbl_Width.TabIndex = 4;
            this.lbl_Width.Text = "Width";
            // 
            // num_Width
            // 
            this.num_Width.DecimalPlaces = 2;
            this.num_Width.Location = new System.Drawing.Point(110, 82);
            this.num_Width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_Width.Name = "num_Width";
            this.num_Width.Size = new System.Drawing.Size(140, 20);
            this.num_Width.TabIndex = 5;
            this.num_Width.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // lbl_CenterWidth
            // 
            this.lbl_CenterWidth.AutoSize = true;
            this.lbl_CenterWidth.Location = new System.Drawing.Point(10, 115);
            this.lbl_CenterWidth.Name = "lbl_CenterWidth";
            this.lbl_CenterWidth.Size = new System.Drawing.Size(72, 13);
            this.lbl_CenterWidth.TabIndex = 6;
            this.lbl_CenterWidth.Text = "Centre width";
            // 
            // num_CenterWidth
            // 
            this.num_CenterWidth.DecimalPlaces = 2;
            this.num_CenterWidth.Location = new System.Drawing.Point(110, 112);
            this.num_CenterWidth.Name = "num_CenterWidth";
            this.num_CenterWidth.Size = new System.Drawing.Size(140, 20);
            this.num_CenterWidth.TabIndex = 7;
            this.num_CenterWidth.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // lbl_Offset
            // 
            this.lbl_Offset.AutoSize = true;
            this.lbl_Offset.Location = new System.Drawing.Point(10, 145);
            this.lbl_Offset.Name = "lbl_Offset";
            this.lbl_Offset.Size = new System.Drawing.Size(36, 13);
            this.lbl_Offset.TabIndex = 8;
            this.lbl_Offset.Text = "Offset";
            // 
            // num_Offset
            // 
            this.num_Offset.DecimalPlaces = 2;
            this.num_Offset.Location = new System.Drawing.Point(110, 142);
            this.num_Offset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.num_Offset.Name = "num_Offset";
            this.num_Offset.Size = new System.Drawing.Size(140, 20);
            this.num_Offset.TabIndex = 9;
            // 
            // lbl_LineType
            // 
            this.lbl_LineType.AutoSize = true;
            this.lbl_LineType.Location = new System.Drawing.Point(10, 175);
            this.lbl_LineType.Name = "lbl_LineType";
            this.lbl_LineType.Size = new System.Drawing.Size(54, 13);
            this.lbl_LineType.TabIndex = 10;
            this.lbl_LineType.Text = "Line type";
            // 
            // cmbBx_LineType
            // 
            this.cmbBx_LineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_LineType.FormattingEnabled = true;
            this.cmbBx_LineType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cmbBx_LineType.Location = new System.Drawing.Point(110, 172);
            this.cmbBx_LineType.Name = "cmbBx_LineType";
            this.cmbBx_LineType.Size = new System.Drawing.Size(140, 21);
            this.cmbBx_LineType.TabIndex = 11;
            // 
            // lbl_Translation
            // 
            this.lbl_Translation.AutoSize = true;
            this.lbl_Translation.Location = new System.Drawing.Point(10, 205);
            this.lbl_Translation.Name = "lbl_Translation";
            this.lbl_Translation.Size = new System.Drawing.Size(66, 13);
            this.lbl_Translation.TabIndex = 12;
            this.lbl_Translation.Text = "Translation";
            // 
            // num_TranslationX
            // 
            this.num_TranslationX.DecimalPlaces = 2;
            this.num_TranslationX.Location = new System.Drawing.Point(110, 202);
            this.num_TranslationX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_TranslationX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.num_TranslationX.Name = "num_TranslationX";
            this.num_TranslationX.Size = new System.Drawing.Size(44, 20);
            this.num_TranslationX.TabIndex = 13;
            // 
            // num_TranslationY
            // 
            this.num_TranslationY.DecimalPlaces = 2;
            this.num_TranslationY.Location = new System.Drawing.Point(158, 202);
            this.num_TranslationY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_TranslationY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.num_TranslationY.Name = "num_TranslationY";
            this.num_TranslationY.Size = new System.Drawing.Size(44, 20);
            this.num_TranslationY.TabIndex = 14;
            // 
            // num_TranslationZ
            // 
            this.num_TranslationZ.DecimalPlaces = 2;
            this.num_TranslationZ.Location = new System.Drawing.Point(206, 202);
            this.num_TranslationZ.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_TranslationZ.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.num_TranslationZ.Name = "num_TranslationZ";
            this.num_TranslationZ.Size = new System.Drawing.Size(44, 20);
            this.num_TranslationZ.TabIndex = 15;
            // 
            // lbl_UvSpacing
            // 
            this.lbl_UvSpacing.AutoSize = true;
            this.lbl_UvSpacing.Location = new System.Drawing.Point(10, 235);
            this.lbl_UvSpacing.Name = "lbl_UvSpacing";
            this.lbl_UvSpacing.Size = new System.Drawing.Size(60, 13);
            this.lbl_UvSpacing.TabIndex = 17;
            this.lbl_UvSpacing.Text = "UV spacing";
            // 
            // num_UvSpacing
            // 
            this.num_UvSpacing.DecimalPlaces = 2;
            this.num_UvSpacing.Location = new System.Drawing.Point(110, 232);
            this.num_UvSpacing.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_UvSpacing.Name = "num_UvSpacing";
            this.num_UvSpacing.Size = new System.Drawing.Size(140, 20);
            this.num_UvSpacing.TabIndex = 18;
            this.num_UvSpacing.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // grpBx_Left
            // 
            this.grpBx_Left.Controls.Add(this.cmbBx_LeftType);
            this.grpBx_Left.Controls.Add(this.lbl_LeftType);
            this.grpBx_Left.Controls.Add(this.lbl_LeftWidth);
            this.grpBx_Left.Controls.Add(this.num_LeftWidth);
            this.grpBx_Left.Controls.Add(this.lbl_LeftHeight);
            this.grpBx_Left.Controls.Add(this.num_LeftHeight);
            this.grpBx_Left.Controls.Add(this.ckBx_LeftFalloff);
            this.grpBx_Left.Controls.Add(this.lbl_LeftFalloffWidth);
            this.grpBx_Left.Controls.Add(this.num_LeftFalloffWidth);
            this.grpBx_Left.Controls.Add(this.num_LeftFalloffAngle);
            this.grpBx_Left.Location = new System.Drawing.Point(284, 12);
            this.grpBx_Left.Name = "grpBx_Left";
            this.grpBx_Left.Size = new System.Drawing.Size(260, 158);
            this.grpBx_Left.TabIndex = 1;
            this.grpBx_Left.TabStop = false;
            this.grpBx_Left.Text = "Left side";
            // 
            // cmbBx_LeftType
            // 
            this.cmbBx_LeftType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_LeftType.FormattingEnabled = true;
            this.cmbBx_LeftType.Items.AddRange(new object[] {
            "None",
            "Sidewalk",
            "Side slope"});
            this.cmbBx_LeftType.Location = new System.Drawing.Point(110, 20);
            this.cmbBx_LeftType.Name = "cmbBx_LeftType";
            this.cmbBx_LeftType.Size = new System.Drawing.Size(140, 21);
            this.cmbBx_LeftType.TabIndex = 0;
            this.cmbBx_LeftType.SelectedIndexChanged += new System.EventHandler(this.cmbBx_LeftType_SelectedIndexChanged);
            // 
            // lbl_LeftType
            // 
            this.lbl_LeftType.AutoSize = true;
            this.lbl_LeftType.Location = new System.Drawing.Point(10, 23);
            this.lbl_LeftType.Name = "lbl_LeftType";
            this.lbl_LeftType.Size = new System.Drawing.Size(24, 13);
            this.lbl_LeftType.TabIndex = 1;
            this.lbl_LeftType.Text = "Type";
            // 
            // lbl_LeftWidth
            // 
            this.lbl_LeftWidth.AutoSize = true;
            this.lbl_LeftWidth.Location = new System.Drawing.Point(10, 49);
            this.lbl_LeftWidth.Name = "lbl_LeftWidth";
            this.lbl_LeftWidth.Size = new System.Drawing.Size(30, 13);
            this.lbl_LeftWidth.TabIndex = 2;
            this.lbl_LeftWidth.Text = "Width";
            // 
            // num_LeftWidth
            // 
            this.num_LeftWidth.DecimalPlaces = 2;
            this.num_LeftWidth.Location = new System.Drawing.Point(110, 46);
            this.num_LeftWidth.Name = "num_LeftWidth";
            this.num_LeftWidth.Size = new System.Drawing.Size(140, 20);
            this.num_LeftWidth.TabIndex = 3;
            this.num_LeftWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbl_LeftHeight
            // 
            this.lbl_LeftHeight.AutoSize = true;
            this.lbl_LeftHeight.Location = new System.Drawing.Point(10, 75);
            this.lbl_LeftHeight.Name = "lbl_LeftHeight";
            this.lbl_LeftHeight.Size = new System.Drawing.Size(36, 13);
            this.lbl_LeftHeight.TabIndex = 4;
            this.lbl_LeftHeight.Text = "Height";
            // 
            // num_LeftHeight
            // 
            this.num_LeftHeight.DecimalPlaces = 2;
            this.num_LeftHeight.Location = new System.Drawing.Point(110, 72);
            this.num_LeftHeight.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_LeftHeight.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_LeftHeight.Name = "num_LeftHeight";
            this.num_LeftHeight.Size = new System.Drawing.Size(140, 20);
            this.num_LeftHeight.TabIndex = 5;
            this.num_LeftHeight.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            // 
            // ckBx_LeftFalloff
            // 
            this.ckBx_LeftFalloff.AutoSize = true;
            this.ckBx_LeftFalloff.Location = new System.Drawing.Point(13, 98);
            this.ckBx_LeftFalloff.Name = "ckBx_LeftFalloff";
            this.ckBx_LeftFalloff.Size = new System.Drawing.Size(110, 17);
            this.ckBx_LeftFalloff.TabIndex = 6;
            this.ckBx_LeftFalloff.Text = "Sidewalk falloff";
            this.ckBx_LeftFalloff.UseVisualStyleBackColor = true;
            // 
            // lbl_LeftFalloffWidth
            // 
            this.lbl_LeftFalloffWidth.AutoSize = true;
            this.lbl_LeftFalloffWidth.Location = new System.Drawing.Point(10, 127);
            this.lbl_LeftFalloffWidth.Name = "lbl_LeftFalloffWidth";
            this.lbl_LeftFalloffWidth.Size = new System.Drawing.Size(42, 13);
            this.lbl_LeftFalloffWidth.TabIndex = 7;
            this.lbl_LeftFalloffWidth.Text = "Falloff width, angle";
            // 
            // num_LeftFalloffWidth
            // 
            this.num_LeftFalloffWidth.DecimalPlaces = 2;
            this.num_LeftFalloffWidth.Location = new System.Drawing.Point(110, 124);
            this.num_LeftFalloffWidth.Name = "num_LeftFalloffWidth";
            this.num_LeftFalloffWidth.Size = new System.Drawing.Size(68, 20);
            this.num_LeftFalloffWidth.TabIndex = 8;
            this.num_LeftFalloffWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_LeftFalloffAngle
            // 
            this.num_LeftFalloffAngle.DecimalPlaces = 2;
            this.num_LeftFalloffAngle.Location = new System.Drawing.Point(182, 124);
            this.num_LeftFalloffAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_LeftFalloffAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_LeftFalloffAngle.Name = "num_LeftFalloffAngle";
            this.num_LeftFalloffAngle.Size = new System.Drawing.Size(68, 20);
            this.num_LeftFalloffAngle.TabIndex = 9;
            this.num_LeftFalloffAngle.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // grpBx_Right
            // 
            this.grpBx_Right.Controls.Add(this.cmbBx_RightType);
            this.grpBx_Right.Controls.Add(this.lbl_RightType);
            this.grpBx_Right.Controls.Add(this.lbl_RightWidth);
            this.grpBx_Right.Controls.Add(this.num_RightWidth);
            this.grpBx_Right.Controls.Add(this.lbl_RightHeight);
            this.grpBx_Right.Controls.Add(this.num_RightHeight);
            this.grpBx_Right.Controls.Add(this.ckBx_RightFalloff);
            this.grpBx_Right.Controls.Add(this.lbl_RightFalloffWidth);
            this.grpBx_Right.Controls.Add(this.num_RightFalloffWidth);
            this.grpBx_Right.Controls.Add(this.num_RightFalloffAngle);
            this.grpBx_Right.Location = new System.Drawing.Point(284, 176);
            this.grpBx_Right.Name = "grpBx_Right";
            this.grpBx_Right.Size = new System.Drawing.Size(260, 158);
            this.grpBx_Right.TabIndex = 2;
            this.grpBx_Right.TabStop = false;
            this.grpBx_Right.Text = "Right side";
            // 
            // cmbBx_RightType
            // 
            this.cmbBx_RightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_RightType.FormattingEnabled = true;
            this.cmbBx_RightType.Items.AddRange(new object[] {
            "None",
            "Sidewalk",
            "Side slope"});
            this.cmbBx_RightType.Location = new System.Drawing.Point(110, 20);
            this.cmbBx_RightType.Name = "cmbBx_RightType";
            this.cmbBx_RightType.Size = new System.Drawing.Size(140, 21);
            this.cmbBx_RightType.TabIndex = 0;
            this.cmbBx_RightType.SelectedIndexChanged += new System.EventHandler(this.cmbBx_RightType_SelectedIndexChanged);
            // 
            // lbl_RightType
            // 
            this.lbl_RightType.AutoSize = true;
            this.lbl_RightType.Location = new System.Drawing.Point(10, 23);
            this.lbl_RightType.Name = "lbl_RightType";
            this.lbl_RightType.Size = new System.Drawing.Size(24, 13);
            this.lbl_RightType.TabIndex = 1;
            this.lbl_RightType.Text = "Type";
            // 
            // lbl_RightWidth
            // 
            this.lbl_RightWidth.AutoSize = true;
            this.lbl_RightWidth.Location = new System.Drawing.Point(10, 49);
            this.lbl_RightWidth.Name = "lbl_RightWidth";
            this.lbl_RightWidth.Size = new System.Drawing.Size(30, 13);
            this.lbl_RightWidth.TabIndex = 2;
            this.lbl_RightWidth.Text = "Width";
            // 
            // num_RightWidth
            // 
            this.num_RightWidth.DecimalPlaces = 2;
            this.num_RightWidth.Location = new System.Drawing.Point(110, 46);
            this.num_RightWidth.Name = "num_RightWidth";
            this.num_RightWidth.Size = new System.Drawing.Size(140, 20);
            this.num_RightWidth.TabIndex = 3;
            this.num_RightWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbl_RightHeight
            // 
            this.lbl_RightHeight.AutoSize = true;
            this.lbl_RightHeight.Location = new System.Drawing.Point(10, 75);
            this.lbl_RightHeight.Name = "lbl_RightHeight";
            this.lbl_RightHeight.Size = new System.Drawing.Size(36, 13);
            this.lbl_RightHeight.TabIndex = 4;
            this.lbl_RightHeight.Text = "Height";
            // 
            // num_RightHeight
            // 
            this.num_RightHeight.DecimalPlaces = 2;
            this.num_RightHeight.Location = new System.Drawing.Point(110, 72);
            this.num_RightHeight.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_RightHeight.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_RightHeight.Name = "num_RightHeight";
            this.num_RightHeight.Size = new System.Drawing.Size(140, 20);
            this.num_RightHeight.TabIndex = 5;
            this.num_RightHeight.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            // 
            // ckBx_RightFalloff
            // 
            this.ckBx_RightFalloff.AutoSize = true;
            this.ckBx_RightFalloff.Location = new System.Drawing.Point(13, 98);
            this.ckBx_RightFalloff.Name = "ckBx_RightFalloff";
            this.ckBx_RightFalloff.Size = new System.Drawing.Size(110, 17);
            this.ckBx_RightFalloff.TabIndex = 6;
            this.ckBx_RightFalloff.Text = "Sidewalk falloff";
            this.ckBx_RightFalloff.UseVisualStyleBackColor = true;
            // 
            // lbl_RightFalloffWidth
            // 
            this.lbl_RightFalloffWidth.AutoSize = true;
            this.lbl_RightFalloffWidth.Location = new System.Drawing.Point(10, 127);
            this.lbl_RightFalloffWidth.Name = "lbl_RightFalloffWidth";
            this.lbl_RightFalloffWidth.Size = new System.Drawing.Size(42, 13);
            this.lbl_RightFalloffWidth.TabIndex = 7;
            this.lbl_RightFalloffWidth.Text = "Falloff width, angle";
            // 
            // num_RightFalloffWidth
            // 
            this.num_RightFalloffWidth.DecimalPlaces = 2;
            this.num_RightFalloffWidth.Location = new System.Drawing.Point(110, 124);
            this.num_RightFalloffWidth.Name = "num_RightFalloffWidth";
            this.num_RightFalloffWidth.Size = new System.Drawing.Size(68, 20);
            this.num_RightFalloffWidth.TabIndex = 8;
            this.num_RightFalloffWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_RightFalloffAngle
            // 
            this.num_RightFalloffAngle.DecimalPlaces = 2;
            this.num_RightFalloffAngle.Location = new System.Drawing.Point(182, 124);
            this.num_RightFalloffAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_RightFalloffAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_RightFalloffAngle.Name = "num_RightFalloffAngle";
            this.num_RightFalloffAngle.Size = new System.Drawing.Size(68, 20);
            this.num_RightFalloffAngle.TabIndex = 9;
            this.num_RightFalloffAngle.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // btn_LoadSpline
            // 
            this.btn_LoadSpline.Location = new System.Drawing.Point(12, 292);
            this.btn_LoadSpline.Name = "btn_LoadSpline";
            this.btn_LoadSpline.Size = new System.Drawing.Size(100, 23);
            this.btn_LoadSpline.TabIndex = 3;
            this.btn_LoadSpline.Text = "Load spline...";
            this.btn_LoadSpline.UseVisualStyleBackColor = true;
            this.btn_LoadSpline.Click += new System.EventHandler(this.btn_LoadSpline_Click);
            // 
            // lbl_SplineFile
            // 
            this.lbl_SplineFile.AutoSize = true;
            this.lbl_SplineFile.Location = new System.Drawing.Point(118, 297);
            this.lbl_SplineFile.Name = "lbl_SplineFile";
            this.lbl_SplineFile.Size = new System.Drawing.Size(90, 13);
            this.lbl_SplineFile.TabIndex = 4;
            this.lbl_SplineFile.Text = "No spline loaded";
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(12, 344);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(100, 23);
            this.btn_Export.TabIndex = 5;
            this.btn_Export.Text = "Export .i3d";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Location = new System.Drawing.Point(118, 349);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(0, 13);
            this.lbl_Status.TabIndex = 6;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Spline files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // RoadConstructor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 380);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.lbl_SplineFile);
            this.Controls.Add(this.btn_LoadSpline);
            this.Controls.Add(this.grpBx_Right);
            this.Controls.Add(this.grpBx_Left);
            this.Controls.Add(this.grpBx_Road);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RoadConstructor";
            this.Text = "Road Constructor";
            this.grpBx_Road.ResumeLayout(false);
            this.grpBx_Road.PerformLayout();
            this.grpBx_Left.ResumeLayout(false);
            this.grpBx_Left.PerformLayout();
            this.grpBx_Right.ResumeLayout(false);
            this.grpBx_Right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SegmentLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CenterWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TranslationZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UvSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftFalloffWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LeftFalloffAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightFalloffWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_RightFalloffAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBx_Road;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lbl_SegmentLength;
        private System.Windows.Forms.NumericUpDown num_SegmentLength;
        private System.Windows.Forms.Label lbl_Width;
        private System.Windows.Forms.NumericUpDown num_Width;
        private System.Windows.Forms.Label lbl_CenterWidth;
        private System.Windows.Forms.NumericUpDown num_CenterWidth;
        private System.Windows.Forms.Label lbl_Offset;
        private System.Windows.Forms.NumericUpDown num_Offset;
        private System.Windows.Forms.Label lbl_LineType;
        private System.Windows.Forms.ComboBox cmbBx_LineType;
        private System.Windows.Forms.Label lbl_Translation;
        private System.Windows.Forms.NumericUpDown num_TranslationX;
        private System.Windows.Forms.NumericUpDown num_TranslationY;
        private System.Windows.Forms.NumericUpDown num_TranslationZ;
        private System.Windows.Forms.Label lbl_UvSpacing;
        private System.Windows.Forms.NumericUpDown num_UvSpacing;
        private System.Windows.Forms.GroupBox grpBx_Left;
        private System.Windows.Forms.ComboBox cmbBx_LeftType;
        private System.Windows.Forms.Label lbl_LeftType;
        private System.Windows.Forms.Label lbl_LeftWidth;
        private System.Windows.Forms.NumericUpDown num_LeftWidth;
        private System.Windows.Forms.Label lbl_LeftHeight;
        private System.Windows.Forms.NumericUpDown num_LeftHeight;
        private System.Windows.Forms.CheckBox ckBx_LeftFalloff;
        private System.Windows.Forms.Label lbl_LeftFalloffWidth;
        private System.Windows.Forms.NumericUpDown num_LeftFalloffWidth;
        private System.Windows.Forms.NumericUpDown num_LeftFalloffAngle;
        private System.Windows.Forms.GroupBox grpBx_Right;
        private System.Windows.Forms.ComboBox cmbBx_RightType;
        private System.Windows.Forms.Label lbl_RightType;
        private System.Windows.Forms.Label lbl_RightWidth;
        private System.Windows.Forms.NumericUpDown num_RightWidth;
        private System.Windows.Forms.Label lbl_RightHeight;
        private System.Windows.Forms.NumericUpDown num_RightHeight;
        private System.Windows.Forms.CheckBox ckBx_RightFalloff;
        private System.Windows.Forms.Label lbl_RightFalloffWidth;
        private System.Windows.Forms.NumericUpDown num_RightFalloffWidth;
        private System.Windows.Forms.NumericUpDown num_RightFalloffAngle;
        private System.Windows.Forms.Button btn_LoadSpline;
        private System.Windows.Forms.Label lbl_SplineFile;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
