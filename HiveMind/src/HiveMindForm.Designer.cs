namespace HiveMind
{
    partial class HiveMindForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HiveMindForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.hiveMindSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitnessFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterFitnessFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setWorkingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genMachineCodeFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationForNorraTroUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.GenerationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.GenerationProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StallLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.CrowdingLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblScoreFunctionValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.SolveMonitor = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SettingsTab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ncRang = new System.Windows.Forms.NumericUpDown();
            this.ncDimensions = new System.Windows.Forms.NumericUpDown();
            this.btnDeafult = new System.Windows.Forms.Button();
            this.dgDimensions = new System.Windows.Forms.DataGridView();
            this.VarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgConsts = new System.Windows.Forms.DataGridView();
            this.ConstantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConstantValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.grpConstraints = new System.Windows.Forms.GroupBox();
            this.dgConstraints = new System.Windows.Forms.DataGridView();
            this.ConstraintCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.SelectSpeedFactor = new System.Windows.Forms.NumericUpDown();
            this.lblSpeedFactor = new System.Windows.Forms.Label();
            this.SelectSpeedLimit = new System.Windows.Forms.NumericUpDown();
            this.LblSpeedLimit = new System.Windows.Forms.Label();
            this.SelectParticles = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.SelectStall = new System.Windows.Forms.NumericUpDown();
            this.SelectGenerations = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.IsMaximize = new System.Windows.Forms.CheckBox();
            this.SelectMass = new System.Windows.Forms.NumericUpDown();
            this.SelectC2 = new System.Windows.Forms.NumericUpDown();
            this.SelectC1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SelectRandomConnection = new System.Windows.Forms.RadioButton();
            this.SelectFenrisCenter = new System.Windows.Forms.RadioButton();
            this.SelectFenris = new System.Windows.Forms.RadioButton();
            this.SelectGroups = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SelectRegular = new System.Windows.Forms.RadioButton();
            this.SelectRandom = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpGraph = new System.Windows.Forms.GroupBox();
            this.ComboDimension2 = new System.Windows.Forms.ComboBox();
            this.ComboDimension1 = new System.Windows.Forms.ComboBox();
            this.SurfaceView = new System.Windows.Forms.RadioButton();
            this.MotionView = new System.Windows.Forms.RadioButton();
            this.ConvergenceView = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRestoreSolutionFrommemory = new System.Windows.Forms.Button();
            this.btnStoreSolutionAction = new System.Windows.Forms.Button();
            this.SolutionBox = new System.Windows.Forms.ListBox();
            this.ActionsBox = new System.Windows.Forms.GroupBox();
            this.QuickSolve_TimeLimit_Chooser = new System.Windows.Forms.NumericUpDown();
            this.TimeLimit_label = new System.Windows.Forms.Label();
            this.Is_QuickSolve = new System.Windows.Forms.CheckBox();
            this.btnStopNow = new System.Windows.Forms.Button();
            this.btnShowSolution = new System.Windows.Forms.Button();
            this.btnSteepestDescent = new System.Windows.Forms.Button();
            this.btnSolveFromAction = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.lstbxResults = new System.Windows.Forms.ListBox();
            this.GraphBox = new System.Windows.Forms.GroupBox();
            this.LogoBox = new System.Windows.Forms.PictureBox();
            this.viewer = new ChartDirector.WinChartViewer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewSolution = new System.Windows.Forms.ToolStripButton();
            this.btnLoadSolutionFromFile = new System.Windows.Forms.ToolStripButton();
            this.SaveSolutionToFile = new System.Windows.Forms.ToolStripButton();
            this.btnSolve = new System.Windows.Forms.ToolStripButton();
            this.btnFitenss = new System.Windows.Forms.ToolStripButton();
            this.btnFineTune = new System.Windows.Forms.ToolStripButton();
            this.btnStoreCurrentSolution = new System.Windows.Forms.ToolStripButton();
            this.btnRestoreCurrentSolution = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EngineStatusLabel = new System.Windows.Forms.ToolStripLabel();
            this.EngineStatus = new System.Windows.Forms.ToolStripTextBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SettingsTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ncRang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ncDimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDimensions)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgConsts)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.grpConstraints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgConstraints)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectSpeedFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectSpeedLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectParticles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectStall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectGenerations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectMass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectC1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpGraph.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ActionsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuickSolve_TimeLimit_Chooser)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.GraphBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewer)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hiveMindSolutionToolStripMenuItem,
            this.fitnessFunctionToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(851, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // hiveMindSolutionToolStripMenuItem
            // 
            this.hiveMindSolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSolutionToolStripMenuItem,
            this.saveSolutionToolStripMenuItem,
            this.loadSolutionToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.hiveMindSolutionToolStripMenuItem.Name = "hiveMindSolutionToolStripMenuItem";
            this.hiveMindSolutionToolStripMenuItem.Size = new System.Drawing.Size(103, 20);
            this.hiveMindSolutionToolStripMenuItem.Text = "HiveMind Solution";
            // 
            // newSolutionToolStripMenuItem
            // 
            this.newSolutionToolStripMenuItem.Name = "newSolutionToolStripMenuItem";
            this.newSolutionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.newSolutionToolStripMenuItem.Text = "New Solution";
            this.newSolutionToolStripMenuItem.ToolTipText = "New Solution";
            this.newSolutionToolStripMenuItem.Click += new System.EventHandler(this.newSolutionToolStripMenuItem_Click);
            // 
            // saveSolutionToolStripMenuItem
            // 
            this.saveSolutionToolStripMenuItem.Name = "saveSolutionToolStripMenuItem";
            this.saveSolutionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveSolutionToolStripMenuItem.Text = "Save Solution";
            this.saveSolutionToolStripMenuItem.ToolTipText = "Save Solution to File";
            this.saveSolutionToolStripMenuItem.Click += new System.EventHandler(this.saveSolutionToolStripMenuItem_Click);
            // 
            // loadSolutionToolStripMenuItem
            // 
            this.loadSolutionToolStripMenuItem.Name = "loadSolutionToolStripMenuItem";
            this.loadSolutionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.loadSolutionToolStripMenuItem.Text = "Load Solution";
            this.loadSolutionToolStripMenuItem.ToolTipText = "Load Solution from File";
            this.loadSolutionToolStripMenuItem.Click += new System.EventHandler(this.loadSolutionToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.ToolTipText = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fitnessFunctionToolStripMenuItem
            // 
            this.fitnessFunctionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enterFitnessFunctionToolStripMenuItem});
            this.fitnessFunctionToolStripMenuItem.Name = "fitnessFunctionToolStripMenuItem";
            this.fitnessFunctionToolStripMenuItem.Size = new System.Drawing.Size(97, 20);
            this.fitnessFunctionToolStripMenuItem.Text = "Fitness Function";
            // 
            // enterFitnessFunctionToolStripMenuItem
            // 
            this.enterFitnessFunctionToolStripMenuItem.Name = "enterFitnessFunctionToolStripMenuItem";
            this.enterFitnessFunctionToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.enterFitnessFunctionToolStripMenuItem.Text = "Enter Fitness Function";
            this.enterFitnessFunctionToolStripMenuItem.ToolTipText = "Enter Fitness Function to be Optimized";
            this.enterFitnessFunctionToolStripMenuItem.Click += new System.EventHandler(this.enterFitnessFunctionToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setWorkingDirectoryToolStripMenuItem,
            this.genMachineCodeFileToolStripMenuItem,
            this.registrationForNorraTroUsersToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // setWorkingDirectoryToolStripMenuItem
            // 
            this.setWorkingDirectoryToolStripMenuItem.Name = "setWorkingDirectoryToolStripMenuItem";
            this.setWorkingDirectoryToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.setWorkingDirectoryToolStripMenuItem.Text = "Set Working Directory";
            this.setWorkingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.setWorkingDirectoryToolStripMenuItem_Click);
            // 
            // genMachineCodeFileToolStripMenuItem
            // 
            this.genMachineCodeFileToolStripMenuItem.Name = "genMachineCodeFileToolStripMenuItem";
            this.genMachineCodeFileToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.genMachineCodeFileToolStripMenuItem.Text = "Gen. Registration File";
            this.genMachineCodeFileToolStripMenuItem.Click += new System.EventHandler(this.genMachineCodeFileToolStripMenuItem_Click_1);
            // 
            // registrationForNorraTroUsersToolStripMenuItem
            // 
            this.registrationForNorraTroUsersToolStripMenuItem.Name = "registrationForNorraTroUsersToolStripMenuItem";
            this.registrationForNorraTroUsersToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.registrationForNorraTroUsersToolStripMenuItem.Text = "Registration by temporary serial";
            this.registrationForNorraTroUsersToolStripMenuItem.Click += new System.EventHandler(this.registrationForNorraTroUsersToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.GenerationLabel,
            this.GenerationProgress,
            this.toolStripStatusLabel3,
            this.StallLabel,
            this.toolStripStatusLabel5,
            this.CrowdingLabel,
            this.toolStripStatusLabel2,
            this.lblScoreFunctionValue});
            this.statusStrip1.Location = new System.Drawing.Point(0, 468);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(851, 23);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(93, 18);
            this.toolStripStatusLabel1.Text = "Current Progress:";
            // 
            // GenerationLabel
            // 
            this.GenerationLabel.Name = "GenerationLabel";
            this.GenerationLabel.Size = new System.Drawing.Size(105, 18);
            this.GenerationLabel.Text = "Generations 0/0       ";
            // 
            // GenerationProgress
            // 
            this.GenerationProgress.Name = "GenerationProgress";
            this.GenerationProgress.Size = new System.Drawing.Size(75, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(104, 18);
            this.toolStripStatusLabel3.Text = "Stall Generations:    ";
            // 
            // StallLabel
            // 
            this.StallLabel.Name = "StallLabel";
            this.StallLabel.Size = new System.Drawing.Size(23, 18);
            this.StallLabel.Text = "0/0";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(112, 18);
            this.toolStripStatusLabel5.Text = "Solution Crowding:     ";
            // 
            // CrowdingLabel
            // 
            this.CrowdingLabel.Name = "CrowdingLabel";
            this.CrowdingLabel.Size = new System.Drawing.Size(13, 18);
            this.CrowdingLabel.Text = "0";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(82, 18);
            this.toolStripStatusLabel2.Text = "Score Function:";
            // 
            // lblScoreFunctionValue
            // 
            this.lblScoreFunctionValue.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblScoreFunctionValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblScoreFunctionValue.Name = "lblScoreFunctionValue";
            this.lblScoreFunctionValue.Size = new System.Drawing.Size(47, 18);
            this.lblScoreFunctionValue.Text = "000000";
            // 
            // SolveMonitor
            // 
            this.SolveMonitor.Interval = 1000;
            this.SolveMonitor.Tick += new System.EventHandler(this.SolveMonitor_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 63);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitContainer1.Panel1.Controls.Add(this.SettingsTab);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.GraphBox);
            this.splitContainer1.Size = new System.Drawing.Size(986, 413);
            this.splitContainer1.SplitterDistance = 331;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 12;
            // 
            // SettingsTab
            // 
            this.SettingsTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SettingsTab.Controls.Add(this.tabPage1);
            this.SettingsTab.Controls.Add(this.tabPage4);
            this.SettingsTab.Controls.Add(this.tabPage6);
            this.SettingsTab.Controls.Add(this.tabPage2);
            this.SettingsTab.Controls.Add(this.tabPage3);
            this.SettingsTab.Controls.Add(this.tabPage5);
            this.SettingsTab.Location = new System.Drawing.Point(4, 6);
            this.SettingsTab.Margin = new System.Windows.Forms.Padding(2);
            this.SettingsTab.Name = "SettingsTab";
            this.SettingsTab.SelectedIndex = 0;
            this.SettingsTab.Size = new System.Drawing.Size(325, 405);
            this.SettingsTab.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.ncRang);
            this.tabPage1.Controls.Add(this.ncDimensions);
            this.tabPage1.Controls.Add(this.btnDeafult);
            this.tabPage1.Controls.Add(this.dgDimensions);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(290, 363);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Variables";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(200, 310);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Rang (+/-)";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(111, 310);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Dimensions";
            // 
            // ncRang
            // 
            this.ncRang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ncRang.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ncRang.Location = new System.Drawing.Point(200, 327);
            this.ncRang.Margin = new System.Windows.Forms.Padding(2);
            this.ncRang.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ncRang.Name = "ncRang";
            this.ncRang.Size = new System.Drawing.Size(56, 20);
            this.ncRang.TabIndex = 3;
            this.ncRang.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ncDimensions
            // 
            this.ncDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ncDimensions.Location = new System.Drawing.Point(113, 327);
            this.ncDimensions.Margin = new System.Windows.Forms.Padding(2);
            this.ncDimensions.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ncDimensions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ncDimensions.Name = "ncDimensions";
            this.ncDimensions.Size = new System.Drawing.Size(56, 20);
            this.ncDimensions.TabIndex = 2;
            this.ncDimensions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnDeafult
            // 
            this.btnDeafult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeafult.Location = new System.Drawing.Point(22, 323);
            this.btnDeafult.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeafult.Name = "btnDeafult";
            this.btnDeafult.Size = new System.Drawing.Size(68, 23);
            this.btnDeafult.TabIndex = 1;
            this.btnDeafult.Text = "Default";
            this.btnDeafult.UseVisualStyleBackColor = true;
            this.btnDeafult.Click += new System.EventHandler(this.btnDeafult_Click);
            // 
            // dgDimensions
            // 
            this.dgDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDimensions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDimensions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VarName,
            this.MinValue,
            this.MaxValue});
            this.dgDimensions.Location = new System.Drawing.Point(8, 12);
            this.dgDimensions.Margin = new System.Windows.Forms.Padding(2);
            this.dgDimensions.Name = "dgDimensions";
            this.dgDimensions.RowTemplate.Height = 24;
            this.dgDimensions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgDimensions.Size = new System.Drawing.Size(280, 297);
            this.dgDimensions.TabIndex = 0;
            this.dgDimensions.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgDimensions_CellBeginEdit);
            this.dgDimensions.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDimensions_CellEndEdit);
            // 
            // VarName
            // 
            this.VarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VarName.HeaderText = "Variable";
            this.VarName.Name = "VarName";
            // 
            // MinValue
            // 
            this.MinValue.HeaderText = "Minimum";
            this.MinValue.Name = "MinValue";
            // 
            // MaxValue
            // 
            this.MaxValue.HeaderText = "Maximum";
            this.MaxValue.Name = "MaxValue";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgConsts);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(290, 363);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Constants";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgConsts
            // 
            this.dgConsts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgConsts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgConsts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgConsts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ConstantName,
            this.ConstantValue});
            this.dgConsts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgConsts.Location = new System.Drawing.Point(6, 10);
            this.dgConsts.Margin = new System.Windows.Forms.Padding(2);
            this.dgConsts.Name = "dgConsts";
            this.dgConsts.RowTemplate.Height = 24;
            this.dgConsts.Size = new System.Drawing.Size(278, 345);
            this.dgConsts.TabIndex = 0;
            this.dgConsts.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgConsts_CellBeginEdit);
            this.dgConsts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgConsts_CellEndEdit);
            // 
            // ConstantName
            // 
            this.ConstantName.HeaderText = "Constant Name";
            this.ConstantName.Name = "ConstantName";
            this.ConstantName.Width = 97;
            // 
            // ConstantValue
            // 
            this.ConstantValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ConstantValue.HeaderText = "Value";
            this.ConstantValue.Name = "ConstantValue";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.grpConstraints);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(290, 363);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Constraints";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // grpConstraints
            // 
            this.grpConstraints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConstraints.Controls.Add(this.dgConstraints);
            this.grpConstraints.Location = new System.Drawing.Point(6, 8);
            this.grpConstraints.Name = "grpConstraints";
            this.grpConstraints.Size = new System.Drawing.Size(284, 349);
            this.grpConstraints.TabIndex = 0;
            this.grpConstraints.TabStop = false;
            this.grpConstraints.Text = "Constraints";
            // 
            // dgConstraints
            // 
            this.dgConstraints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgConstraints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgConstraints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ConstraintCol});
            this.dgConstraints.Location = new System.Drawing.Point(0, 18);
            this.dgConstraints.Name = "dgConstraints";
            this.dgConstraints.RowTemplate.Height = 24;
            this.dgConstraints.Size = new System.Drawing.Size(284, 327);
            this.dgConstraints.TabIndex = 0;
            this.dgConstraints.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgConstraints_CellBeginEdit);
            this.dgConstraints.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgConstraints_CellEndEdit);
            this.dgConstraints.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgConstraints_CellValueChanged);
            // 
            // ConstraintCol
            // 
            this.ConstraintCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ConstraintCol.HeaderText = "Constraints";
            this.ConstraintCol.Name = "ConstraintCol";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.SelectSpeedFactor);
            this.tabPage2.Controls.Add(this.lblSpeedFactor);
            this.tabPage2.Controls.Add(this.SelectSpeedLimit);
            this.tabPage2.Controls.Add(this.LblSpeedLimit);
            this.tabPage2.Controls.Add(this.SelectParticles);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.SelectStall);
            this.tabPage2.Controls.Add(this.SelectGenerations);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.IsMaximize);
            this.tabPage2.Controls.Add(this.SelectMass);
            this.tabPage2.Controls.Add(this.SelectC2);
            this.tabPage2.Controls.Add(this.SelectC1);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.SelectRandomConnection);
            this.tabPage2.Controls.Add(this.SelectFenrisCenter);
            this.tabPage2.Controls.Add(this.SelectFenris);
            this.tabPage2.Controls.Add(this.SelectGroups);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(317, 379);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // SelectSpeedFactor
            // 
            this.SelectSpeedFactor.DecimalPlaces = 8;
            this.SelectSpeedFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.SelectSpeedFactor.Location = new System.Drawing.Point(187, 232);
            this.SelectSpeedFactor.Margin = new System.Windows.Forms.Padding(2);
            this.SelectSpeedFactor.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectSpeedFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147418112});
            this.SelectSpeedFactor.Name = "SelectSpeedFactor";
            this.SelectSpeedFactor.Size = new System.Drawing.Size(98, 20);
            this.SelectSpeedFactor.TabIndex = 54;
            // 
            // lblSpeedFactor
            // 
            this.lblSpeedFactor.AutoSize = true;
            this.lblSpeedFactor.Location = new System.Drawing.Point(116, 210);
            this.lblSpeedFactor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSpeedFactor.Name = "lblSpeedFactor";
            this.lblSpeedFactor.Size = new System.Drawing.Size(142, 13);
            this.lblSpeedFactor.TabIndex = 53;
            this.lblSpeedFactor.Text = "Speed Limit Increase Factor:";
            // 
            // SelectSpeedLimit
            // 
            this.SelectSpeedLimit.DecimalPlaces = 8;
            this.SelectSpeedLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectSpeedLimit.Location = new System.Drawing.Point(187, 184);
            this.SelectSpeedLimit.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.SelectSpeedLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            524288});
            this.SelectSpeedLimit.Name = "SelectSpeedLimit";
            this.SelectSpeedLimit.Size = new System.Drawing.Size(98, 20);
            this.SelectSpeedLimit.TabIndex = 52;
            this.SelectSpeedLimit.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // LblSpeedLimit
            // 
            this.LblSpeedLimit.AutoSize = true;
            this.LblSpeedLimit.Location = new System.Drawing.Point(116, 186);
            this.LblSpeedLimit.Name = "LblSpeedLimit";
            this.LblSpeedLimit.Size = new System.Drawing.Size(65, 13);
            this.LblSpeedLimit.TabIndex = 51;
            this.LblSpeedLimit.Text = "Speed Limit:";
            // 
            // SelectParticles
            // 
            this.SelectParticles.Location = new System.Drawing.Point(134, 32);
            this.SelectParticles.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SelectParticles.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelectParticles.Name = "SelectParticles";
            this.SelectParticles.Size = new System.Drawing.Size(68, 20);
            this.SelectParticles.TabIndex = 50;
            this.SelectParticles.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 49;
            this.label2.Text = "Number of Particles:";
            // 
            // SelectStall
            // 
            this.SelectStall.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.SelectStall.Location = new System.Drawing.Point(190, 326);
            this.SelectStall.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SelectStall.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SelectStall.Name = "SelectStall";
            this.SelectStall.Size = new System.Drawing.Size(55, 20);
            this.SelectStall.TabIndex = 48;
            this.SelectStall.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // SelectGenerations
            // 
            this.SelectGenerations.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.SelectGenerations.Location = new System.Drawing.Point(190, 301);
            this.SelectGenerations.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SelectGenerations.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SelectGenerations.Name = "SelectGenerations";
            this.SelectGenerations.Size = new System.Drawing.Size(55, 20);
            this.SelectGenerations.TabIndex = 47;
            this.SelectGenerations.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 327);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "Maximum Number of Stalls:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 301);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 13);
            this.label5.TabIndex = 45;
            this.label5.Text = "Maximum Number of Generations:";
            // 
            // IsMaximize
            // 
            this.IsMaximize.AutoSize = true;
            this.IsMaximize.Location = new System.Drawing.Point(20, 273);
            this.IsMaximize.Margin = new System.Windows.Forms.Padding(2);
            this.IsMaximize.Name = "IsMaximize";
            this.IsMaximize.Size = new System.Drawing.Size(77, 17);
            this.IsMaximize.TabIndex = 44;
            this.IsMaximize.Text = "IsMaximize";
            this.IsMaximize.UseVisualStyleBackColor = true;
            // 
            // SelectMass
            // 
            this.SelectMass.DecimalPlaces = 1;
            this.SelectMass.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectMass.Location = new System.Drawing.Point(49, 232);
            this.SelectMass.Margin = new System.Windows.Forms.Padding(2);
            this.SelectMass.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelectMass.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SelectMass.Name = "SelectMass";
            this.SelectMass.Size = new System.Drawing.Size(48, 20);
            this.SelectMass.TabIndex = 43;
            this.SelectMass.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // SelectC2
            // 
            this.SelectC2.DecimalPlaces = 1;
            this.SelectC2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectC2.Location = new System.Drawing.Point(49, 208);
            this.SelectC2.Margin = new System.Windows.Forms.Padding(2);
            this.SelectC2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelectC2.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SelectC2.Name = "SelectC2";
            this.SelectC2.Size = new System.Drawing.Size(49, 20);
            this.SelectC2.TabIndex = 42;
            this.SelectC2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // SelectC1
            // 
            this.SelectC1.DecimalPlaces = 1;
            this.SelectC1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectC1.Location = new System.Drawing.Point(49, 184);
            this.SelectC1.Margin = new System.Windows.Forms.Padding(2);
            this.SelectC1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SelectC1.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SelectC1.Name = "SelectC1";
            this.SelectC1.Size = new System.Drawing.Size(49, 20);
            this.SelectC1.TabIndex = 41;
            this.SelectC1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 232);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 40;
            this.label13.Text = "Mass:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 210);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "C2:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 186);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 38;
            this.label11.Text = "C1:";
            // 
            // SelectRandomConnection
            // 
            this.SelectRandomConnection.AutoSize = true;
            this.SelectRandomConnection.Location = new System.Drawing.Point(136, 154);
            this.SelectRandomConnection.Margin = new System.Windows.Forms.Padding(2);
            this.SelectRandomConnection.Name = "SelectRandomConnection";
            this.SelectRandomConnection.Size = new System.Drawing.Size(65, 17);
            this.SelectRandomConnection.TabIndex = 32;
            this.SelectRandomConnection.TabStop = true;
            this.SelectRandomConnection.Text = "Random";
            this.SelectRandomConnection.UseVisualStyleBackColor = true;
            // 
            // SelectFenrisCenter
            // 
            this.SelectFenrisCenter.AutoSize = true;
            this.SelectFenrisCenter.Location = new System.Drawing.Point(136, 113);
            this.SelectFenrisCenter.Margin = new System.Windows.Forms.Padding(2);
            this.SelectFenrisCenter.Name = "SelectFenrisCenter";
            this.SelectFenrisCenter.Size = new System.Drawing.Size(84, 17);
            this.SelectFenrisCenter.TabIndex = 31;
            this.SelectFenrisCenter.TabStop = true;
            this.SelectFenrisCenter.Text = "Ferris-Center";
            this.SelectFenrisCenter.UseVisualStyleBackColor = true;
            // 
            // SelectFenris
            // 
            this.SelectFenris.AutoSize = true;
            this.SelectFenris.Checked = true;
            this.SelectFenris.Location = new System.Drawing.Point(136, 93);
            this.SelectFenris.Margin = new System.Windows.Forms.Padding(2);
            this.SelectFenris.Name = "SelectFenris";
            this.SelectFenris.Size = new System.Drawing.Size(50, 17);
            this.SelectFenris.TabIndex = 30;
            this.SelectFenris.TabStop = true;
            this.SelectFenris.Text = "Ferris";
            this.SelectFenris.UseVisualStyleBackColor = true;
            // 
            // SelectGroups
            // 
            this.SelectGroups.AutoSize = true;
            this.SelectGroups.Location = new System.Drawing.Point(136, 133);
            this.SelectGroups.Margin = new System.Windows.Forms.Padding(2);
            this.SelectGroups.Name = "SelectGroups";
            this.SelectGroups.Size = new System.Drawing.Size(59, 17);
            this.SelectGroups.TabIndex = 29;
            this.SelectGroups.TabStop = true;
            this.SelectGroups.Text = "Groups";
            this.SelectGroups.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 93);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Connections Type:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 62);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Distribution Type:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SelectRegular);
            this.panel1.Controls.Add(this.SelectRandom);
            this.panel1.Location = new System.Drawing.Point(134, 62);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(134, 24);
            this.panel1.TabIndex = 26;
            // 
            // SelectRegular
            // 
            this.SelectRegular.AutoSize = true;
            this.SelectRegular.Location = new System.Drawing.Point(3, 2);
            this.SelectRegular.Margin = new System.Windows.Forms.Padding(2);
            this.SelectRegular.Name = "SelectRegular";
            this.SelectRegular.Size = new System.Drawing.Size(62, 17);
            this.SelectRegular.TabIndex = 17;
            this.SelectRegular.TabStop = true;
            this.SelectRegular.Text = "Regular";
            this.SelectRegular.UseVisualStyleBackColor = true;
            // 
            // SelectRandom
            // 
            this.SelectRandom.AutoSize = true;
            this.SelectRandom.Checked = true;
            this.SelectRandom.Location = new System.Drawing.Point(67, 2);
            this.SelectRandom.Margin = new System.Windows.Forms.Padding(2);
            this.SelectRandom.Name = "SelectRandom";
            this.SelectRandom.Size = new System.Drawing.Size(65, 17);
            this.SelectRandom.TabIndex = 18;
            this.SelectRandom.TabStop = true;
            this.SelectRandom.Text = "Random";
            this.SelectRandom.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpGraph);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.ActionsBox);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(290, 363);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Solve";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpGraph
            // 
            this.grpGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGraph.Controls.Add(this.ComboDimension2);
            this.grpGraph.Controls.Add(this.ComboDimension1);
            this.grpGraph.Controls.Add(this.SurfaceView);
            this.grpGraph.Controls.Add(this.MotionView);
            this.grpGraph.Controls.Add(this.ConvergenceView);
            this.grpGraph.Controls.Add(this.label10);
            this.grpGraph.Location = new System.Drawing.Point(6, 97);
            this.grpGraph.Margin = new System.Windows.Forms.Padding(2);
            this.grpGraph.Name = "grpGraph";
            this.grpGraph.Padding = new System.Windows.Forms.Padding(2);
            this.grpGraph.Size = new System.Drawing.Size(280, 96);
            this.grpGraph.TabIndex = 13;
            this.grpGraph.TabStop = false;
            this.grpGraph.Text = "Graph";
            // 
            // ComboDimension2
            // 
            this.ComboDimension2.FormattingEnabled = true;
            this.ComboDimension2.Location = new System.Drawing.Point(107, 64);
            this.ComboDimension2.Margin = new System.Windows.Forms.Padding(2);
            this.ComboDimension2.Name = "ComboDimension2";
            this.ComboDimension2.Size = new System.Drawing.Size(139, 21);
            this.ComboDimension2.TabIndex = 15;
            // 
            // ComboDimension1
            // 
            this.ComboDimension1.FormattingEnabled = true;
            this.ComboDimension1.Location = new System.Drawing.Point(107, 40);
            this.ComboDimension1.Margin = new System.Windows.Forms.Padding(2);
            this.ComboDimension1.Name = "ComboDimension1";
            this.ComboDimension1.Size = new System.Drawing.Size(140, 21);
            this.ComboDimension1.TabIndex = 14;
            // 
            // SurfaceView
            // 
            this.SurfaceView.AutoSize = true;
            this.SurfaceView.Location = new System.Drawing.Point(84, 16);
            this.SurfaceView.Margin = new System.Windows.Forms.Padding(2);
            this.SurfaceView.Name = "SurfaceView";
            this.SurfaceView.Size = new System.Drawing.Size(66, 14);
            this.SurfaceView.TabIndex = 6;
            this.SurfaceView.TabStop = true;
            this.SurfaceView.Text = "Surface View";
            this.SurfaceView.UseVisualStyleBackColor = true;
            // 
            // MotionView
            // 
            this.MotionView.AutoSize = true;
            this.MotionView.Checked = true;
            this.MotionView.Location = new System.Drawing.Point(2, 16);
            this.MotionView.Margin = new System.Windows.Forms.Padding(2);
            this.MotionView.Name = "MotionView";
            this.MotionView.Size = new System.Drawing.Size(62, 14);
            this.MotionView.TabIndex = 3;
            this.MotionView.TabStop = true;
            this.MotionView.Text = "Motion View";
            this.MotionView.UseVisualStyleBackColor = true;
            this.MotionView.CheckedChanged += new System.EventHandler(this.MotionView_CheckedChanged);
            // 
            // ConvergenceView
            // 
            this.ConvergenceView.AutoSize = true;
            this.ConvergenceView.Location = new System.Drawing.Point(172, 16);
            this.ConvergenceView.Margin = new System.Windows.Forms.Padding(2);
            this.ConvergenceView.Name = "ConvergenceView";
            this.ConvergenceView.Size = new System.Drawing.Size(63, 14);
            this.ConvergenceView.TabIndex = 7;
            this.ConvergenceView.TabStop = true;
            this.ConvergenceView.Text = "Best Particle";
            this.ConvergenceView.UseVisualStyleBackColor = true;
            this.ConvergenceView.CheckedChanged += new System.EventHandler(this.ConvergenceView_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 40);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Select Dimensions:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnRestoreSolutionFrommemory);
            this.groupBox1.Controls.Add(this.btnStoreSolutionAction);
            this.groupBox1.Controls.Add(this.SolutionBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 197);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(280, 167);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Solutions";
            // 
            // btnRestoreSolutionFrommemory
            // 
            this.btnRestoreSolutionFrommemory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRestoreSolutionFrommemory.Location = new System.Drawing.Point(77, 141);
            this.btnRestoreSolutionFrommemory.Margin = new System.Windows.Forms.Padding(2);
            this.btnRestoreSolutionFrommemory.Name = "btnRestoreSolutionFrommemory";
            this.btnRestoreSolutionFrommemory.Size = new System.Drawing.Size(68, 23);
            this.btnRestoreSolutionFrommemory.TabIndex = 2;
            this.btnRestoreSolutionFrommemory.Text = "ReStore";
            this.btnRestoreSolutionFrommemory.UseVisualStyleBackColor = true;
            this.btnRestoreSolutionFrommemory.Click += new System.EventHandler(this.btnRestoreSolutionFrommemory_Click);
            // 
            // btnStoreSolutionAction
            // 
            this.btnStoreSolutionAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStoreSolutionAction.Location = new System.Drawing.Point(4, 141);
            this.btnStoreSolutionAction.Margin = new System.Windows.Forms.Padding(2);
            this.btnStoreSolutionAction.Name = "btnStoreSolutionAction";
            this.btnStoreSolutionAction.Size = new System.Drawing.Size(68, 23);
            this.btnStoreSolutionAction.TabIndex = 1;
            this.btnStoreSolutionAction.Text = "Store";
            this.btnStoreSolutionAction.UseVisualStyleBackColor = true;
            this.btnStoreSolutionAction.Click += new System.EventHandler(this.btnStoreSolutionAction_Click);
            // 
            // SolutionBox
            // 
            this.SolutionBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SolutionBox.FormattingEnabled = true;
            this.SolutionBox.Location = new System.Drawing.Point(7, 15);
            this.SolutionBox.Margin = new System.Windows.Forms.Padding(2);
            this.SolutionBox.Name = "SolutionBox";
            this.SolutionBox.Size = new System.Drawing.Size(270, 121);
            this.SolutionBox.TabIndex = 0;
            this.SolutionBox.SelectedIndexChanged += new System.EventHandler(this.SolutionBox_SelectedIndexChanged_1);
            // 
            // ActionsBox
            // 
            this.ActionsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ActionsBox.Controls.Add(this.QuickSolve_TimeLimit_Chooser);
            this.ActionsBox.Controls.Add(this.TimeLimit_label);
            this.ActionsBox.Controls.Add(this.Is_QuickSolve);
            this.ActionsBox.Controls.Add(this.btnStopNow);
            this.ActionsBox.Controls.Add(this.btnShowSolution);
            this.ActionsBox.Controls.Add(this.btnSteepestDescent);
            this.ActionsBox.Controls.Add(this.btnSolveFromAction);
            this.ActionsBox.Location = new System.Drawing.Point(6, 2);
            this.ActionsBox.Margin = new System.Windows.Forms.Padding(2);
            this.ActionsBox.Name = "ActionsBox";
            this.ActionsBox.Padding = new System.Windows.Forms.Padding(2);
            this.ActionsBox.Size = new System.Drawing.Size(280, 91);
            this.ActionsBox.TabIndex = 10;
            this.ActionsBox.TabStop = false;
            this.ActionsBox.Text = "Actions";
            // 
            // QuickSolve_TimeLimit_Chooser
            // 
            this.QuickSolve_TimeLimit_Chooser.Enabled = false;
            this.QuickSolve_TimeLimit_Chooser.Location = new System.Drawing.Point(224, 43);
            this.QuickSolve_TimeLimit_Chooser.Margin = new System.Windows.Forms.Padding(2);
            this.QuickSolve_TimeLimit_Chooser.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.QuickSolve_TimeLimit_Chooser.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.QuickSolve_TimeLimit_Chooser.Name = "QuickSolve_TimeLimit_Chooser";
            this.QuickSolve_TimeLimit_Chooser.Size = new System.Drawing.Size(38, 20);
            this.QuickSolve_TimeLimit_Chooser.TabIndex = 56;
            this.QuickSolve_TimeLimit_Chooser.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // TimeLimit_label
            // 
            this.TimeLimit_label.AutoSize = true;
            this.TimeLimit_label.Location = new System.Drawing.Point(170, 45);
            this.TimeLimit_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TimeLimit_label.Name = "TimeLimit_label";
            this.TimeLimit_label.Size = new System.Drawing.Size(54, 13);
            this.TimeLimit_label.TabIndex = 16;
            this.TimeLimit_label.Text = "Time Limit";
            // 
            // Is_QuickSolve
            // 
            this.Is_QuickSolve.AutoSize = true;
            this.Is_QuickSolve.Location = new System.Drawing.Point(170, 25);
            this.Is_QuickSolve.Margin = new System.Windows.Forms.Padding(2);
            this.Is_QuickSolve.Name = "Is_QuickSolve";
            this.Is_QuickSolve.Size = new System.Drawing.Size(61, 14);
            this.Is_QuickSolve.TabIndex = 55;
            this.Is_QuickSolve.Text = "QuickSolve";
            this.Is_QuickSolve.UseVisualStyleBackColor = true;
            this.Is_QuickSolve.CheckedChanged += new System.EventHandler(this.Is_QuickSolve_CheckedChanged);
            // 
            // btnStopNow
            // 
            this.btnStopNow.Location = new System.Drawing.Point(84, 51);
            this.btnStopNow.Margin = new System.Windows.Forms.Padding(2);
            this.btnStopNow.Name = "btnStopNow";
            this.btnStopNow.Size = new System.Drawing.Size(68, 23);
            this.btnStopNow.TabIndex = 14;
            this.btnStopNow.Text = "Stop";
            this.btnStopNow.UseVisualStyleBackColor = true;
            this.btnStopNow.Click += new System.EventHandler(this.btnStopNow_Click);
            // 
            // btnShowSolution
            // 
            this.btnShowSolution.Location = new System.Drawing.Point(7, 51);
            this.btnShowSolution.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowSolution.Name = "btnShowSolution";
            this.btnShowSolution.Size = new System.Drawing.Size(68, 23);
            this.btnShowSolution.TabIndex = 10;
            this.btnShowSolution.Text = "Show Solution";
            this.btnShowSolution.UseVisualStyleBackColor = true;
            this.btnShowSolution.Click += new System.EventHandler(this.btnShowSolution_Click);
            // 
            // btnSteepestDescent
            // 
            this.btnSteepestDescent.Location = new System.Drawing.Point(84, 21);
            this.btnSteepestDescent.Margin = new System.Windows.Forms.Padding(2);
            this.btnSteepestDescent.Name = "btnSteepestDescent";
            this.btnSteepestDescent.Size = new System.Drawing.Size(68, 23);
            this.btnSteepestDescent.TabIndex = 1;
            this.btnSteepestDescent.Text = "Finetune";
            this.btnSteepestDescent.UseVisualStyleBackColor = true;
            this.btnSteepestDescent.Click += new System.EventHandler(this.btnSteepestDescent_Click);
            // 
            // btnSolveFromAction
            // 
            this.btnSolveFromAction.Location = new System.Drawing.Point(7, 21);
            this.btnSolveFromAction.Margin = new System.Windows.Forms.Padding(2);
            this.btnSolveFromAction.Name = "btnSolveFromAction";
            this.btnSolveFromAction.Size = new System.Drawing.Size(68, 23);
            this.btnSolveFromAction.TabIndex = 0;
            this.btnSolveFromAction.Text = "Solve";
            this.btnSolveFromAction.UseVisualStyleBackColor = true;
            this.btnSolveFromAction.Click += new System.EventHandler(this.btnSolveFromAction_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.lstbxResults);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(290, 363);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Results";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 9);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Results:";
            // 
            // lstbxResults
            // 
            this.lstbxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstbxResults.FormattingEnabled = true;
            this.lstbxResults.Location = new System.Drawing.Point(6, 33);
            this.lstbxResults.Margin = new System.Windows.Forms.Padding(2);
            this.lstbxResults.Name = "lstbxResults";
            this.lstbxResults.Size = new System.Drawing.Size(285, 264);
            this.lstbxResults.TabIndex = 0;
            // 
            // GraphBox
            // 
            this.GraphBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GraphBox.Controls.Add(this.LogoBox);
            this.GraphBox.Controls.Add(this.viewer);
            this.GraphBox.Location = new System.Drawing.Point(2, 2);
            this.GraphBox.Margin = new System.Windows.Forms.Padding(2);
            this.GraphBox.Name = "GraphBox";
            this.GraphBox.Padding = new System.Windows.Forms.Padding(2);
            this.GraphBox.Size = new System.Drawing.Size(607, 407);
            this.GraphBox.TabIndex = 11;
            this.GraphBox.TabStop = false;
            this.GraphBox.Text = "Graph";
            // 
            // LogoBox
            // 
            this.LogoBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogoBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoBox.Image")));
            this.LogoBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("LogoBox.InitialImage")));
            this.LogoBox.Location = new System.Drawing.Point(137, 64);
            this.LogoBox.Margin = new System.Windows.Forms.Padding(2);
            this.LogoBox.MaximumSize = new System.Drawing.Size(262, 242);
            this.LogoBox.MinimumSize = new System.Drawing.Size(262, 242);
            this.LogoBox.Name = "LogoBox";
            this.LogoBox.Size = new System.Drawing.Size(262, 242);
            this.LogoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoBox.TabIndex = 14;
            this.LogoBox.TabStop = false;
            // 
            // viewer
            // 
            this.viewer.Location = new System.Drawing.Point(4, 14);
            this.viewer.Margin = new System.Windows.Forms.Padding(2);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(474, 328);
            this.viewer.TabIndex = 0;
            this.viewer.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewSolution,
            this.btnLoadSolutionFromFile,
            this.SaveSolutionToFile,
            this.btnSolve,
            this.btnFitenss,
            this.btnFineTune,
            this.btnStoreCurrentSolution,
            this.btnRestoreCurrentSolution,
            this.btnHelp,
            this.toolStripSeparator1,
            this.EngineStatusLabel,
            this.EngineStatus});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(851, 39);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewSolution
            // 
            this.btnNewSolution.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSolution.Image")));
            this.btnNewSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewSolution.Name = "btnNewSolution";
            this.btnNewSolution.Size = new System.Drawing.Size(64, 36);
            this.btnNewSolution.Text = "New";
            this.btnNewSolution.ToolTipText = "New Solution";
            this.btnNewSolution.Click += new System.EventHandler(this.btnNewSolution_Click);
            // 
            // btnLoadSolutionFromFile
            // 
            this.btnLoadSolutionFromFile.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadSolutionFromFile.Image")));
            this.btnLoadSolutionFromFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadSolutionFromFile.Name = "btnLoadSolutionFromFile";
            this.btnLoadSolutionFromFile.Size = new System.Drawing.Size(66, 36);
            this.btnLoadSolutionFromFile.Text = "Load";
            this.btnLoadSolutionFromFile.ToolTipText = "Load Solution from File";
            this.btnLoadSolutionFromFile.Click += new System.EventHandler(this.btnLoadSolutionFromFile_Click);
            // 
            // SaveSolutionToFile
            // 
            this.SaveSolutionToFile.Image = ((System.Drawing.Image)(resources.GetObject("SaveSolutionToFile.Image")));
            this.SaveSolutionToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveSolutionToFile.Name = "SaveSolutionToFile";
            this.SaveSolutionToFile.Size = new System.Drawing.Size(67, 36);
            this.SaveSolutionToFile.Text = "Save";
            this.SaveSolutionToFile.ToolTipText = "Save Solution to File";
            this.SaveSolutionToFile.Click += new System.EventHandler(this.SaveSolutionToFile_Click);
            // 
            // btnSolve
            // 
            this.btnSolve.Image = ((System.Drawing.Image)(resources.GetObject("btnSolve.Image")));
            this.btnSolve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSolve.Name = "btnSolve";
            this.btnSolve.Size = new System.Drawing.Size(69, 36);
            this.btnSolve.Text = "Solve";
            this.btnSolve.ToolTipText = "Solve Current Function";
            this.btnSolve.Click += new System.EventHandler(this.btnSolve_Click);
            // 
            // btnFitenss
            // 
            this.btnFitenss.Image = ((System.Drawing.Image)(resources.GetObject("btnFitenss.Image")));
            this.btnFitenss.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFitenss.Name = "btnFitenss";
            this.btnFitenss.Size = new System.Drawing.Size(77, 36);
            this.btnFitenss.Text = "Fitness";
            this.btnFitenss.ToolTipText = "Enter Fitness Function";
            this.btnFitenss.Click += new System.EventHandler(this.btnFitenss_Click);
            // 
            // btnFineTune
            // 
            this.btnFineTune.Image = ((System.Drawing.Image)(resources.GetObject("btnFineTune.Image")));
            this.btnFineTune.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFineTune.Name = "btnFineTune";
            this.btnFineTune.Size = new System.Drawing.Size(85, 36);
            this.btnFineTune.Text = "Finetune";
            this.btnFineTune.ToolTipText = "Finetune Results";
            this.btnFineTune.Click += new System.EventHandler(this.btnFineTune_Click);
            // 
            // btnStoreCurrentSolution
            // 
            this.btnStoreCurrentSolution.Image = ((System.Drawing.Image)(resources.GetObject("btnStoreCurrentSolution.Image")));
            this.btnStoreCurrentSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStoreCurrentSolution.Name = "btnStoreCurrentSolution";
            this.btnStoreCurrentSolution.Size = new System.Drawing.Size(69, 36);
            this.btnStoreCurrentSolution.Text = "Store";
            this.btnStoreCurrentSolution.ToolTipText = "Store Solution to Memory";
            this.btnStoreCurrentSolution.Click += new System.EventHandler(this.btnStoreCurrentSolution_Click);
            // 
            // btnRestoreCurrentSolution
            // 
            this.btnRestoreCurrentSolution.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreCurrentSolution.Image")));
            this.btnRestoreCurrentSolution.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreCurrentSolution.Name = "btnRestoreCurrentSolution";
            this.btnRestoreCurrentSolution.Size = new System.Drawing.Size(81, 36);
            this.btnRestoreCurrentSolution.Text = "Restore";
            this.btnRestoreCurrentSolution.ToolTipText = "Restore Solution from Memory";
            this.btnRestoreCurrentSolution.Click += new System.EventHandler(this.btnRestoreCurrentSolution_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 36);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // EngineStatusLabel
            // 
            this.EngineStatusLabel.Name = "EngineStatusLabel";
            this.EngineStatusLabel.Size = new System.Drawing.Size(123, 36);
            this.EngineStatusLabel.Text = "HiveMind Engine Status:";
            // 
            // EngineStatus
            // 
            this.EngineStatus.BackColor = System.Drawing.Color.PapayaWhip;
            this.EngineStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EngineStatus.Name = "EngineStatus";
            this.EngineStatus.ReadOnly = true;
            this.EngineStatus.Size = new System.Drawing.Size(125, 21);
            this.EngineStatus.Text = "No Engine Found";
            // 
            // HiveMindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 491);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "HiveMindForm";
            this.Text = "HiveMind";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HiveMindForm_FormClosing);
            this.Load += new System.EventHandler(this.HiveMindForm_Load);
            this.Resize += new System.EventHandler(this.HiveMindForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.SettingsTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ncRang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ncDimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDimensions)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgConsts)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.grpConstraints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgConstraints)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectSpeedFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectSpeedLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectParticles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectStall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectGenerations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectMass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectC1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.grpGraph.ResumeLayout(false);
            this.grpGraph.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ActionsBox.ResumeLayout(false);
            this.ActionsBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuickSolve_TimeLimit_Chooser)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.GraphBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewer)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem hiveMindSolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel GenerationLabel;
        private System.Windows.Forms.ToolStripProgressBar GenerationProgress;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel StallLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel CrowdingLabel;
        private System.Windows.Forms.Timer SolveMonitor;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lblScoreFunctionValue;
        private System.Windows.Forms.ToolStripMenuItem fitnessFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterFitnessFunctionToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl SettingsTab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.NumericUpDown SelectParticles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown SelectStall;
        private System.Windows.Forms.NumericUpDown SelectGenerations;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox IsMaximize;
        private System.Windows.Forms.NumericUpDown SelectMass;
        private System.Windows.Forms.NumericUpDown SelectC2;
        private System.Windows.Forms.NumericUpDown SelectC1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton SelectRandomConnection;
        private System.Windows.Forms.RadioButton SelectFenrisCenter;
        private System.Windows.Forms.RadioButton SelectFenris;
        private System.Windows.Forms.RadioButton SelectGroups;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton SelectRegular;
        private System.Windows.Forms.RadioButton SelectRandom;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRestoreSolutionFrommemory;
        private System.Windows.Forms.Button btnStoreSolutionAction;
        private System.Windows.Forms.ListBox SolutionBox;
        private System.Windows.Forms.GroupBox ActionsBox;
        private System.Windows.Forms.Button btnShowSolution;
        private System.Windows.Forms.RadioButton ConvergenceView;
        private System.Windows.Forms.RadioButton SurfaceView;
        private System.Windows.Forms.RadioButton MotionView;
        private System.Windows.Forms.Button btnSteepestDescent;
        private System.Windows.Forms.Button btnSolveFromAction;
        private System.Windows.Forms.GroupBox GraphBox;
        private ChartDirector.WinChartViewer viewer;
        private System.Windows.Forms.DataGridView dgDimensions;
        private System.Windows.Forms.DataGridViewTextBoxColumn VarName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxValue;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewSolution;
        private System.Windows.Forms.ToolStripButton btnLoadSolutionFromFile;
        private System.Windows.Forms.ToolStripButton SaveSolutionToFile;
        private System.Windows.Forms.ToolStripButton btnSolve;
        private System.Windows.Forms.ToolStripButton btnFitenss;
        private System.Windows.Forms.ToolStripButton btnFineTune;
        private System.Windows.Forms.ToolStripButton btnStoreCurrentSolution;
        private System.Windows.Forms.ToolStripButton btnRestoreCurrentSolution;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnDeafult;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ncRang;
        private System.Windows.Forms.NumericUpDown ncDimensions;
        private System.Windows.Forms.PictureBox LogoBox;
        private System.Windows.Forms.Button btnStopNow;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox lstbxResults;
        private System.Windows.Forms.DataGridView dgConsts;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstantName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstantValue;
        private System.Windows.Forms.GroupBox grpGraph;
        private System.Windows.Forms.ComboBox ComboDimension2;
        private System.Windows.Forms.ComboBox ComboDimension1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox grpConstraints;
        private System.Windows.Forms.DataGridView dgConstraints;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstraintCol;
        private System.Windows.Forms.NumericUpDown SelectSpeedLimit;
        private System.Windows.Forms.Label LblSpeedLimit;
        private System.Windows.Forms.NumericUpDown SelectSpeedFactor;
        private System.Windows.Forms.Label lblSpeedFactor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel EngineStatusLabel;
        private System.Windows.Forms.ToolStripTextBox EngineStatus;
        private System.Windows.Forms.NumericUpDown QuickSolve_TimeLimit_Chooser;
        private System.Windows.Forms.Label TimeLimit_label;
        private System.Windows.Forms.CheckBox Is_QuickSolve;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setWorkingDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genMachineCodeFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrationForNorraTroUsersToolStripMenuItem;
    }
}
