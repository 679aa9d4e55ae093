namespace UserDefinedEditor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ArchestraEditorFramework;

	partial class UserDefinedEditor
	{
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.myDAListViewPanel = new Panel();
			this.label8 = new aaLabel();
			this.btnAddBool = new aaButton();
			this.btnAddAnalog = new aaButton();
			this.deleteAttrButton = new aaButton();
			this.attributeListView = new aaListView2();
			this.inheritedDAListViewpanel = new Panel();
			this.inheritedAttributeListView = new aaListView();
			this.commonConfigPanel = new Panel();
			this.lblName = new aaLabel();
			this.attrNameTextBox = new aaTextBox2();
			this.lblAttrType = new aaLabel();
			this.cBoxFieldAttrType = new ComboBox();
			this.lblDataType = new aaLabel();
			this.typeComboBox = new ComboBox();
			this.categoryLabel = new aaLabel();
			this.categoryComboBox = new ComboBox();
			this.modeLabel = new aaLabel();
			this.modeComboBox = new aaComboBox();
			this.groupBox2 = new GroupBox();
			this.label3 = new aaLabel();
			this.inputSourceTextBox = new aaTextBox2();
			this.lockInputSource = new aaLockIcon2();
			this.securityInputSource = new aaSecurityClassificationIcon2();
			this.checkOutputDiffers = new aaCheckBox2();
			this.lockOutputDiffer = new aaLockIcon2();
			this.label4 = new aaLabel();
			this.outputDestinationTextBox = new aaTextBox2();
			this.lockOutputDestination = new aaLockIcon2();
			this.securityOutputDestination = new aaSecurityClassificationIcon2();
			this.securityGroupIO = new aaSecurityClassificationGroupIcon2();
			this.descLabel = new aaLabel();
			this.descTextBox = new aaTextBox2();
			this.descLockIcon = new aaLockIcon2();
			this.panelAnalog2 = new Panel();
			this.gbAnalogValue = new aaGroupBox();
			this.label9 = new aaLabel();
			this.aaValueTextBox = new aaTextBox2();
			this.aaValueLockIcon = new aaLockIcon2();
			this.aaValueSecurityClassificationIcon = new aaSecurityClassificationIcon2();
			this.lblUnits = new aaLabel();
			this.engUnitsTextBox = new aaTextBox2();
			this.lockEngUnits = new aaLockIcon2();
			this.label10 = new aaLabel();
			this.aaValueDeadband = new aaTextBox2();
			this.lockValueDeadband = new aaLockIcon2();
			this.securityValueDeadband = new aaSecurityClassificationIcon2();
			this.LogDataChangeEventCheckBox = new aaCheckBox2();
			this.lockLogDataChangeEvent = new aaLockIcon2();
			this.securityLogDataChangeEvent = new aaSecurityClassificationIcon2();
			this.panelBool2 = new Panel();
			this.gbBoolValue = new aaGroupBox();
			this.lblBoolState = new aaLabel();
			this.aaValueCheckBox = new aaCheckBox2();
			this.cBoxBoolState = new ComboBox();
			this.aaDiscreteValueLockIcon = new aaLockIcon2();
			this.aaDiscreteValueSecurityClassificationIcon = new aaSecurityClassificationIcon2();
			this.checkBoolInvert = new aaCheckBox2();
			this.lockInvert = new aaLockIcon2();
			this.booleanLogDataChangeEventCheckBox = new aaCheckBox2();
			this.lockBooleanLogDataChangeEvent = new aaLockIcon2();
			this.securityBooleanLogDataChangeEvent = new aaSecurityClassificationIcon2();
			this.panelOptionalAnalog = new Panel();
			this.scalingPanelEnable = new Panel();
			this.btnCollapseScaling = new PictureBox();
			this.scaledCheckBox = new aaCheckBox2();
			this.scalingPanel = new Panel();
			this.scalingPanel1 = new Panel();
			this.gBoxScaling = new aaGroupBox();
			this.label12 = new aaLabel();
			this.conversionModeComboBox = new aaComboBox();
			this.lockConversionMode = new aaLockIcon2();
			this.clampEnabledCheckBox = new aaCheckBox2();
			this.lockclampEnabled = new aaLockIcon2();
			this.securityclampEnabled = new aaSecurityClassificationIcon2();
			this.label13 = new aaLabel();
			this.rawMinTextBox = new aaTextBox2();
			this.lockRawMin = new aaLockIcon2();
			this.securityRawMin = new aaSecurityClassificationIcon2();
			this.label14 = new aaLabel();
			this.rawMaxTextBox = new aaTextBox2();
			this.lockRawMax = new aaLockIcon2();
			this.securityRawMax = new aaSecurityClassificationIcon2();
			this.label15 = new aaLabel();
			this.EUMinTextBox = new aaTextBox2();
			this.lockEUMin = new aaLockIcon2();
			this.securityEUMin = new aaSecurityClassificationIcon2();
			this.label16 = new aaLabel();
			this.EUMaxTextBox = new aaTextBox2();
			this.lockEUMax = new aaLockIcon2();
			this.securityEUMax = new aaSecurityClassificationIcon2();
			this.label17 = new aaLabel();
			this.EURangeMinTextBox = new aaTextBox2();
			this.lockEURangeMin = new aaLockIcon2();
			this.securityEURangeMin = new aaSecurityClassificationIcon2();
			this.label18 = new aaLabel();
			this.EURangeMaxTextBox = new aaTextBox2();
			this.lockEURangeMax = new aaLockIcon2();
			this.securityEURangeMax = new aaSecurityClassificationIcon2();
			this.aaSecurityClassificationGroupIcon1 = new aaSecurityClassificationGroupIcon2();
			this.lockScaling = new aaLockGroupIcon2();
			this.historyPanelEnable = new Panel();
			this.btnCollapseHistory = new PictureBox();
			this.historizeCheckBox = new aaCheckBox2();
			this.historyPanel = new Panel();
			this.historyPanel1 = new Panel();
			this.groupBoxHistory = new aaGroupBox();
			this.label19 = new aaLabel();
			this.historyForceStoragePeriodTextBox = new aaTextBox2();
			this.lockForceStoragePeriod = new aaLockIcon2();
			this.securityHistoryForceStoragePeriod = new aaSecurityClassificationIcon2();
			this.label20 = new aaLabel();
			this.historyValueDeadbandTextBox = new aaTextBox2();
			this.lockHistoryValueDeadband = new aaLockIcon2();
			this.securityHistoryValueDeadband = new aaSecurityClassificationIcon2();
			this.label21 = new aaLabel();
			this.historyTrendHiTextBox = new aaTextBox2();
			this.lockHistoryThrendHi = new aaLockIcon2();
			this.securityHistoryThrendHi = new aaSecurityClassificationIcon2();
			this.label22 = new aaLabel();
			this.historyTrendLoTextBox = new aaTextBox2();
			this.lockHistoryThrendLow = new aaLockIcon2();
			this.securityHistoryThrendLow = new aaSecurityClassificationIcon2();
			this.historyInterpolationTypeLabel = new aaLabel();
			this.historyInterpolationTypeComboBox = new aaComboBox();
			this.historyInterpolationTypeLockIcon = new aaLockIcon2();
			this.historyInterpolationTypeSecurity = new aaSecurityClassificationIcon2();
			this.historySampleCountLabel = new aaLabel();
			this.historySampleCountTextBox = new aaTextBox2();
			this.historySampleCountLockIcon = new aaLockIcon2();
			this.historySampleCountSecurity = new aaSecurityClassificationIcon2();
			this.historyRolloverValueLabel = new aaLabel();
			this.historyRolloverValueTextBox = new aaTextBox2();
			this.historyRolloverValueLockIcon = new aaLockIcon2();
			this.historyRolloverValueSecurity = new aaSecurityClassificationIcon2();
			this.historyEnableSwingingDoorCheckBox = new aaCheckBox2();
			this.historyEnableSwingingDoorLockIcon = new aaLockIcon2();
			this.historyEnableSwingingDoorSecurity = new aaSecurityClassificationIcon2();
			this.historyRateDeadBandPanel = new Panel();
			this.historyRateDeadBandLabel = new aaLabel();
			this.historyRateDeadBandTextBox = new aaTextBox2();
			this.historyRateDeadBandLockIcon = new aaLockIcon2();
			this.historyRateDeadBandSecurity = new aaSecurityClassificationIcon2();
			this.historyRateDeadBandUnitsLabel = new aaLabel();
			this.aaSecurityClassificationGroupIcon2 = new aaSecurityClassificationGroupIcon2();
			this.lockHistorize = new aaLockGroupIcon2();
			this.panelAnalogLevelAlarmShow = new Panel();
			this.btnCollapseLA = new PictureBox();
			this.levelAlarmedCheckBox = new aaCheckBox2();
			this.panelAnalogLevelAlarm = new Panel();
			this.panelAnalogLevelAlarm1 = new Panel();
			this.levelAlarmsGroupBox = new aaGroupBox();
			this.label24 = new aaLabel();
			this.label25 = new aaLabel();
			this.label26 = new aaLabel();
			this.hiHiAlarmedCheckBox = new aaCheckBox2();
			this.lockhiHiAlarmed = new aaLockIcon2();
			this.hiHiLimitTextBox = new aaTextBox2();
			this.lockhiHiLimit = new aaLockIcon2();
			this.securityhiHiLimit = new aaSecurityClassificationIcon2();
			this.hiHiPriorityTextBox = new aaTextBox2();
			this.lockhiHiPriority = new aaLockIcon2();
			this.hiHiDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockhiHiDescAttrName = new aaLockIcon2();
			this.hiAlarmedCheckBox = new aaCheckBox2();
			this.lockhiAlarmed = new aaLockIcon2();
			this.hiLimitTextBox = new aaTextBox2();
			this.lockhiLimit = new aaLockIcon2();
			this.securityhiLimit = new aaSecurityClassificationIcon2();
			this.hiPriorityTextBox = new aaTextBox2();
			this.lockhiPriority = new aaLockIcon2();
			this.hiDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockhiDescAttrName = new aaLockIcon2();
			this.loAlarmedCheckBox = new aaCheckBox2();
			this.lockLoAlarmed = new aaLockIcon2();
			this.loLimitTextBox = new aaTextBox2();
			this.lockloLimit = new aaLockIcon2();
			this.securityloLimit = new aaSecurityClassificationIcon2();
			this.loPriorityTextBox = new aaTextBox2();
			this.lockloPriority = new aaLockIcon2();
			this.loDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockloDescAttrName = new aaLockIcon2();
			this.loLoAlarmedCheckBox = new aaCheckBox2();
			this.lockLoLoAlarmed = new aaLockIcon2();
			this.loLoLimitTextBox = new aaTextBox2();
			this.lockloLoLimit = new aaLockIcon2();
			this.securityloLoLimit = new aaSecurityClassificationIcon2();
			this.loLoPriorityTextBox = new aaTextBox2();
			this.lockloLoPriority = new aaLockIcon2();
			this.loLoDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockloLoDescAttrName = new aaLockIcon2();
			this.label27 = new aaLabel();
			this.levelAlarmValueDeadbandTextBox = new aaTextBox2();
			this.locklevelAlarmValueDeadband = new aaLockIcon2();
			this.securitylevelAlarmValueDeadband = new aaSecurityClassificationIcon2();
			this.label28 = new aaLabel();
			this.levelTimeDeadband = new aaTextBox2();
			this.lockLevelTimDeadband = new aaLockIcon2();
			this.securityLevelTimDeadband = new aaSecurityClassificationIcon2();
			this.aaSecurityClassificationGroupIcon3 = new aaSecurityClassificationGroupIcon2();
			this.locklevelAlarmed = new aaLockGroupIcon2();
			this.panelAnalogROCAlarmShow = new Panel();
			this.btnCollapseROCA = new PictureBox();
			this.ROCAlarmedCheckBox = new aaCheckBox2();
			this.panelAnalogROCAlarm = new Panel();
			this.panelAnalogROCAlarm1 = new Panel();
			this.ROCAlarmsGroupBox = new aaGroupBox();
			this.label29 = new aaLabel();
			this.label30 = new aaLabel();
			this.label32 = new aaLabel();
			this.rocIncreasingHiAlarmedCheckBox = new aaCheckBox2();
			this.lockrocIncreasingHiAlarmed = new aaLockIcon2();
			this.rocIncreasingHiLimitTextBox = new aaTextBox2();
			this.lockrocIncreasingHiLimit = new aaLockIcon2();
			this.securityrocIncreasingHiLimit = new aaSecurityClassificationIcon2();
			this.rocIncreasingHiPriorityTextBox = new aaTextBox2();
			this.lockrocIncreasingHiPriority = new aaLockIcon2();
			this.rocIncreasingHiDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockrocIncreasingHiDescAttrName = new aaLockIcon2();
			this.rocDecreasingHiAlarmedCheckBox = new aaCheckBox2();
			this.lockrocDecreasingHiAlarmed = new aaLockIcon2();
			this.rocDecreasingHiLimitTextBox = new aaTextBox2();
			this.lockrocDecreasingHiLimit = new aaLockIcon2();
			this.securityrocDecreasingHiLimit = new aaSecurityClassificationIcon2();
			this.rocDecreasingHiPriorityTextBox = new aaTextBox2();
			this.lockrocDecreasingHiPriority = new aaLockIcon2();
			this.rocDecreasingHiDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockrocDecreasingHiDescAttrName = new aaLockIcon2();
			this.lblChangesPer = new aaLabel();
			this.rocRateUnitsComboBox = new aaComboBox();
			this.lockrocRateUnits = new aaLockIcon2();
			this.label33 = new aaLabel();
			this.rocEvalPeriodTextBox = new aaTextBox2();
			this.lockrocEvalPeriod = new aaLockIcon2();
			this.securityrocEvalPeriod = new aaSecurityClassificationIcon2();
			this.securityGroupRateOfChangeAlarm = new aaSecurityClassificationGroupIcon2();
			this.lockROCAlarmed = new aaLockGroupIcon2();
			this.panelAnalogTDAlarmShow = new Panel();
			this.btnCollapseTDA = new PictureBox();
			this.deviationAlarmedCheckBox = new aaCheckBox2();
			this.panelAnalogTDAlarm = new Panel();
			this.panelAnalogTDAlarm1 = new Panel();
			this.deviationAlarmsGroupBox = new aaGroupBox();
			this.label34 = new aaLabel();
			this.label35 = new aaLabel();
			this.label36 = new aaLabel();
			this.devMinorAlarmedCheckBox = new aaCheckBox2();
			this.lockdevMinorAlarmed = new aaLockIcon2();
			this.devMinorLimitTextBox = new aaTextBox2();
			this.lockdevMinorLimit = new aaLockIcon2();
			this.securitydevMinorLimit = new aaSecurityClassificationIcon2();
			this.devMinorPriorityTextBox = new aaTextBox2();
			this.lockdevMinorPriority = new aaLockIcon2();
			this.devMinorDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockdevMinorDescAttrName = new aaLockIcon2();
			this.devMajorAlarmedCheckBox = new aaCheckBox2();
			this.lockdevMajorAlarmed = new aaLockIcon2();
			this.devMajorLimitTextBox = new aaTextBox2();
			this.lockdevMajorLimit = new aaLockIcon2();
			this.securitydevMajorLimit = new aaSecurityClassificationIcon2();
			this.devMajorPriorityTextBox = new aaTextBox2();
			this.lockdevMajorPriority = new aaLockIcon2();
			this.devMajorDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockdevMajorDescAttrName = new aaLockIcon2();
			this.label37 = new aaLabel();
			this.devTargetTextBox = new aaTextBox2();
			this.lockdevTarget = new aaLockIcon2();
			this.securitydevTarget = new aaSecurityClassificationIcon2();
			this.label38 = new aaLabel();
			this.devDeadbandTextBox = new aaTextBox2();
			this.lockdevDeadband = new aaLockIcon2();
			this.securitydevDeadband = new aaSecurityClassificationIcon2();
			this.label39 = new aaLabel();
			this.devSettlingPeriodTextBox = new aaTextBox2();
			this.lockdevSettlingPeriod = new aaLockIcon2();
			this.securitydevSettlingPeriod = new aaSecurityClassificationIcon2();
			this.securityGroupTDA = new aaSecurityClassificationGroupIcon2();
			this.lockdeviationAlarmed = new aaLockGroupIcon2();
			this.panelAnalogBadAlarmEnable = new Panel();
			this.btnCollapseAnalogBadAlarm = new PictureBox();
			this.analogBadAlarmedCheckBox = new aaCheckBox2();
			this.analogAlarmsPanel = new Panel();
			this.analogAlarmsPanel1 = new Panel();
			this.gbAnalogBadValue = new GroupBox();
			this.label40 = new aaLabel();
			this.analogBadPriorityTextBox = new aaTextBox2();
			this.lockanalogBadPriority = new aaLockIcon2();
			this.label41 = new aaLabel();
			this.analogBadDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockanalogBadDescAttrName = new aaLockIcon2();
			this.lockanalogBadAlarmed = new aaLockGroupIcon2();
			this.panelAnalogStatEnable = new Panel();
			this.btnCollapseAnalogStat = new PictureBox();
			this.statisticsCheckBox = new aaCheckBox2();
			this.panelAnalog1 = new Panel();
			this.panelAnalogStat = new Panel();
			this.gBoxAnalogStatistics = new aaGroupBox();
			this.autoResetOnBadInputCheckBox = new aaCheckBox2();
			this.lockAutoReset = new aaLockIcon2();
			this.securityAutoReset = new aaSecurityClassificationIcon2();
			this.label42 = new aaLabel();
			this.sampleSizeTextBox = new aaTextBox2();
			this.lockSampleSize = new aaLockIcon2();
			this.securitySampleSize = new aaSecurityClassificationIcon2();
			this.lblResetAnalogStat = new aaLabel();
			this.securityAnalogReset = new aaSecurityClassificationIcon2();
			this.securityGroupAnalogStat = new aaSecurityClassificationGroupIcon2();
			this.lockStatistics = new aaLockGroupIcon2();
			this.panelOptionalBool = new Panel();
			this.panelBoolLabelsEnable = new Panel();
			this.btnCollapseBoolLabels = new PictureBox();
			this.checkEnableOnOffMsg = new aaCheckBox2();
			this.panelBool1 = new Panel();
			this.panelBoolMsg = new Panel();
			this.gBoxBoolMessages = new aaGroupBox();
			this.label5 = new aaLabel();
			this.offMsgTextBox = new aaTextBox2();
			this.lockOffMsg = new aaLockIcon2();
			this.label6 = new aaLabel();
			this.onMsgTextBox = new aaTextBox2();
			this.lockOnMsg = new aaLockIcon2();
			this.aaLockGroupIcon4 = new aaLockGroupIcon2();
			this.panelBoolHistoryEnable = new Panel();
			this.btnCollapseBoolHistory = new PictureBox();
			this.historizeBoolCheckBox = new aaCheckBox2();
			this.panelBoolHistory = new Panel();
			this.panelBoolHistory1 = new Panel();
			this.aaGroupBox1 = new aaGroupBox();
			this.lblBoolHistForceStoragePeriod = new aaLabel();
			this.historyBoolForceStoragePeriodTextBox = new aaTextBox2();
			this.lockBoolForceStoragePeriod = new aaLockIcon2();
			this.securityBoolHistoryForceStoragePeriod = new aaSecurityClassificationIcon2();
			this.boolHistSampleCountLabel = new aaLabel();
			this.boolHistSampleCountTextBox = new aaTextBox2();
			this.boolHistSampleCountLockIcon = new aaLockIcon2();
			this.boolHistSampleCountSecurity = new aaSecurityClassificationIcon2();
			this.boolHistSecurityClassificationGroupIcon = new aaSecurityClassificationGroupIcon2();
			this.lockBoolHistorize = new aaLockGroupIcon2();
			this.panelBoolStateAlarmEnable = new Panel();
			this.btnCollapseBoolStateAlarm = new PictureBox();
			this.booleanAlarmCheckBox = new aaCheckBox2();
			this.booleanAlarmsPanel = new Panel();
			this.booleanAlarmsPanel1 = new Panel();
			this.gbBoolStateAlarm = new aaGroupBox();
			this.label47 = new aaLabel();
			this.activeAlarmStateComboBox = new aaComboBox();
			this.lockBooleanActiveAlarmState = new aaLockIcon2();
			this.label48 = new aaLabel();
			this.textBoxBooleanAlarmPriority = new aaTextBox2();
			this.lockBooleanAlarmPriority = new aaLockIcon2();
			this.label49 = new aaLabel();
			this.textBoxBooleanAlarmMessage = new aaTextBox2();
			this.lockBooleanAlarmMessage = new aaLockIcon2();
			this.lblCategory = new aaLabel();
			this.cbBoolAlarmCategory = new aaComboBox();
			this.lockBoolAlarmCategory = new aaLockIcon2();
			this.securityBoolAlarmCategory = new aaSecurityClassificationIcon2();
			this.label50 = new aaLabel();
			this.boolTimeDeadband = new aaTextBox2();
			this.lockBoolTimeDeadband = new aaLockIcon2();
			this.securityBoolTimeDeadband = new aaSecurityClassificationIcon2();
			this.lockBooleanAlarmed = new aaLockGroupIcon2();
			this.panelBoolBadAlarmEnable = new Panel();
			this.btnCollapseBoolBadAlarm = new PictureBox();
			this.booleanBadAlarmedCheckBox = new aaCheckBox2();
			this.panelBoolBadAlarm = new Panel();
			this.panelBoolBadAlarm1 = new Panel();
			this.gbBoolBadValueAlarm = new aaGroupBox();
			this.label1 = new aaLabel();
			this.booleanBadPriorityTextBox = new aaTextBox2();
			this.lockBoolBadPVAlarmPriority = new aaLockIcon2();
			this.label7 = new aaLabel();
			this.booleanBadDescAttrNameTextBoxMxReference = new aaTextBox2();
			this.lockBoolBadPVAlarmDscr = new aaLockIcon2();
			this.lockBoolBadPVAlarmed = new aaLockGroupIcon2();
			this.panelBoolStatEnable = new Panel();
			this.btnCollapseBoolStat = new PictureBox();
			this.enableBoolStat = new aaCheckBox2();
			this.panelBoolStat = new Panel();
			this.panelBoolStat1 = new Panel();
			this.gBoxBoolStatistics = new aaGroupBox();
			this.enableBoolAutoReset = new aaCheckBox2();
			this.lockBoolAutoResetOnBad = new aaLockIcon2();
			this.securityBoolAutoResetOnBad = new aaSecurityClassificationIcon2();
			this.lblResetBoolStat = new aaLabel();
			this.securityBoolReset = new aaSecurityClassificationIcon2();
			this.securityGroupBoolStat = new aaSecurityClassificationGroupIcon2();
			this.aaLockGroupIcon1 = new aaLockGroupIcon2();
			this.pictChevronUp = new PictureBox();
			this.pictChevronDown = new PictureBox();
			this.minusImage = new PictureBox();
			this.plusImage = new PictureBox();
			this.attrType = new ColumnHeader();
			this.attrName = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.imageListIcons = new ImageList(this.components);
			this.tabPageGeneral = new aaTabPage();
			this.myDAListViewPanel.SuspendLayout();
			this.inheritedDAListViewpanel.SuspendLayout();
			this.commonConfigPanel.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panelAnalog2.SuspendLayout();
			this.gbAnalogValue.SuspendLayout();
			this.panelBool2.SuspendLayout();
			this.gbBoolValue.SuspendLayout();
			this.panelOptionalAnalog.SuspendLayout();
			this.scalingPanelEnable.SuspendLayout();
			this.scalingPanel.SuspendLayout();
			this.scalingPanel1.SuspendLayout();
			this.gBoxScaling.SuspendLayout();
			this.historyPanelEnable.SuspendLayout();
			this.historyPanel.SuspendLayout();
			this.historyPanel1.SuspendLayout();
			this.groupBoxHistory.SuspendLayout();
			this.historyRateDeadBandPanel.SuspendLayout();
			this.panelAnalogLevelAlarmShow.SuspendLayout();
			this.panelAnalogLevelAlarm.SuspendLayout();
			this.panelAnalogLevelAlarm1.SuspendLayout();
			this.levelAlarmsGroupBox.SuspendLayout();
			this.panelAnalogROCAlarmShow.SuspendLayout();
			this.panelAnalogROCAlarm.SuspendLayout();
			this.panelAnalogROCAlarm1.SuspendLayout();
			this.ROCAlarmsGroupBox.SuspendLayout();
			this.panelAnalogTDAlarmShow.SuspendLayout();
			this.panelAnalogTDAlarm.SuspendLayout();
			this.panelAnalogTDAlarm1.SuspendLayout();
			this.deviationAlarmsGroupBox.SuspendLayout();
			this.panelAnalogBadAlarmEnable.SuspendLayout();
			this.analogAlarmsPanel.SuspendLayout();
			this.analogAlarmsPanel1.SuspendLayout();
			this.gbAnalogBadValue.SuspendLayout();
			this.panelAnalogStatEnable.SuspendLayout();
			this.panelAnalog1.SuspendLayout();
			this.panelAnalogStat.SuspendLayout();
			this.gBoxAnalogStatistics.SuspendLayout();
			this.panelOptionalBool.SuspendLayout();
			this.panelBoolLabelsEnable.SuspendLayout();
			this.panelBool1.SuspendLayout();
			this.panelBoolMsg.SuspendLayout();
			this.gBoxBoolMessages.SuspendLayout();
			this.panelBoolHistoryEnable.SuspendLayout();
			this.panelBoolHistory.SuspendLayout();
			this.panelBoolHistory1.SuspendLayout();
			this.aaGroupBox1.SuspendLayout();
			this.panelBoolStateAlarmEnable.SuspendLayout();
			this.booleanAlarmsPanel.SuspendLayout();
			this.booleanAlarmsPanel1.SuspendLayout();
			this.gbBoolStateAlarm.SuspendLayout();
			this.panelBoolBadAlarmEnable.SuspendLayout();
			this.panelBoolBadAlarm.SuspendLayout();
			this.panelBoolBadAlarm1.SuspendLayout();
			this.gbBoolBadValueAlarm.SuspendLayout();
			this.panelBoolStatEnable.SuspendLayout();
			this.panelBoolStat.SuspendLayout();
			this.panelBoolStat1.SuspendLayout();
			this.gBoxBoolStatistics.SuspendLayout();
			this.SuspendLayout();
			// myDAListViewPanel
			this.myDAListViewPanel.Controls.AddRange(new Control[] {
				this.label8,
				this.btnAddBool,
				this.btnAddAnalog,
				this.deleteAttrButton,
				this.attributeListView});
			this.myDAListViewPanel.Location = new Point(4, 4);
			this.myDAListViewPanel.Name = "myDAListViewPanel";
			this.myDAListViewPanel.Size = new Size(250, 330);
			// label8
			this.label8.Location = new Point(4, 4);
			this.label8.Name = "label8";
			this.label8.Size = new Size(240, 16);
			this.label8.Text = "Attributes:";
			// btnAddBool
			this.btnAddBool.Location = new Point(4, 22);
			this.btnAddBool.Name = "btnAddBool";
			this.btnAddBool.Size = new Size(80, 26);
			this.btnAddBool.Text = "+ Discrete";
			this.btnAddBool.Click += new EventHandler(this.btnAddBool_Click);
			this.btnAddBool.EnabledChanged += new EventHandler(this.btnAddBool_EnabledChanged);
			// btnAddAnalog
			this.btnAddAnalog.Location = new Point(86, 22);
			this.btnAddAnalog.Name = "btnAddAnalog";
			this.btnAddAnalog.Size = new Size(80, 26);
			this.btnAddAnalog.Text = "+ Analog";
			this.btnAddAnalog.Click += new EventHandler(this.btnAddAnalog_Click);
			this.btnAddAnalog.EnabledChanged += new EventHandler(this.btnAddAnalog_EnabledChanged);
			// deleteAttrButton
			this.deleteAttrButton.Location = new Point(168, 22);
			this.deleteAttrButton.Name = "deleteAttrButton";
			this.deleteAttrButton.Size = new Size(78, 26);
			this.deleteAttrButton.Text = "Delete";
			this.deleteAttrButton.Click += new EventHandler(this.deleteAttributeButton_Click);
			this.deleteAttrButton.EnabledChanged += new EventHandler(this.deleteAttrButton_EnabledChanged);
			// attributeListView
			this.attributeListView.Columns.AddRange(new ColumnHeader[] {
				this.attrType,
				this.attrName});
			this.attributeListView.FullRowSelect = true;
			this.attributeListView.HideSelection = false;
			this.attributeListView.Location = new Point(4, 52);
			this.attributeListView.MultiSelect = false;
			this.attributeListView.Name = "attributeListView";
			this.attributeListView.Size = new Size(242, 274);
			this.attributeListView.SmallImageList = this.imageListIcons;
			this.attributeListView.View = View.Details;
			this.attributeListView.SelectedIndexChanged += new EventHandler(this.attributeListView_SelectedIndexChanged);
			this.attributeListView.Enter += new EventHandler(this.attributeListView_Enter);
			this.attributeListView.Leave += new EventHandler(this.attributeListView_Leave);
			this.attributeListView.ItemActivate += new EventHandler(this.attributeListView_ItemActivate);
			this.attributeListView.KeyDown += new KeyEventHandler(this.attributeListView_KeyDown);
			this.attributeListView.MouseUp += new MouseEventHandler(this.attributeListView_MouseUp);
			this.attributeListView.Editing += new aaListView.EditingEventHandler(this.attributeListView_Editing);
			// inheritedDAListViewpanel
			this.inheritedDAListViewpanel.Controls.AddRange(new Control[] {
				this.inheritedAttributeListView});
			this.inheritedDAListViewpanel.Location = new Point(4, 338);
			this.inheritedDAListViewpanel.Name = "inheritedDAListViewpanel";
			this.inheritedDAListViewpanel.Size = new Size(250, 300);
			// inheritedAttributeListView
			this.inheritedAttributeListView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.inheritedAttributeListView.FullRowSelect = true;
			this.inheritedAttributeListView.HideSelection = false;
			this.inheritedAttributeListView.Location = new Point(4, 4);
			this.inheritedAttributeListView.MultiSelect = false;
			this.inheritedAttributeListView.Name = "inheritedAttributeListView";
			this.inheritedAttributeListView.Size = new Size(242, 292);
			this.inheritedAttributeListView.SmallImageList = this.imageListIcons;
			this.inheritedAttributeListView.View = View.Details;
			this.inheritedAttributeListView.SelectedIndexChanged += new EventHandler(this.inheritedAttributeListView_SelectedIndexChanged);
			this.inheritedAttributeListView.Enter += new EventHandler(this.inheritedAttributeListView_Enter);
			this.inheritedAttributeListView.MouseUp += new MouseEventHandler(this.inheritedAttributeListView_MouseUp);
			// commonConfigPanel
			this.commonConfigPanel.Controls.AddRange(new Control[] {
				this.lblName,
				this.attrNameTextBox,
				this.lblAttrType,
				this.cBoxFieldAttrType,
				this.lblDataType,
				this.typeComboBox,
				this.categoryLabel,
				this.categoryComboBox,
				this.modeLabel,
				this.modeComboBox,
				this.groupBox2,
				this.descLabel,
				this.descTextBox,
				this.descLockIcon,
				this.panelAnalog2,
				this.panelBool2});
			this.commonConfigPanel.Location = new Point(262, 4);
			this.commonConfigPanel.Name = "commonConfigPanel";
			this.commonConfigPanel.Size = new Size(600, 426);
			// lblName
			this.lblName.Location = new Point(4, 7);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(80, 16);
			this.lblName.Text = "Name:";
			// attrNameTextBox
			this.attrNameTextBox.Location = new Point(90, 4);
			this.attrNameTextBox.Name = "attrNameTextBox";
			this.attrNameTextBox.Size = new Size(220, 20);
			this.attrNameTextBox.ReturnKeyPressed += new EventHandler(this.attrNameTextBox_ReturnKeyPressed);
			this.attrNameTextBox.EscapeKeyPressed += new EventHandler(this.attrNameTextBox_EscapeKeyPressed);
			this.attrNameTextBox.Leave += new EventHandler(this.attrNameTextBox_Leave);
			this.attrNameTextBox.Enter += new EventHandler(this.attrNameTextBox_Enter);
			this.attrNameTextBox.TextChanged += new EventHandler(this.attrNameTextBox_TextChanged);
			this.attrNameTextBox.KeyPress += new KeyPressEventHandler(this.attrNameTextBox_KeyPress);
			this.attrNameTextBox.KeyDown += new KeyEventHandler(this.attrNameTextBox_KeyDown);
			// lblAttrType
			this.lblAttrType.Location = new Point(4, 33);
			this.lblAttrType.Name = "lblAttrType";
			this.lblAttrType.Size = new Size(80, 16);
			this.lblAttrType.Text = "Type:";
			// cBoxFieldAttrType
			this.cBoxFieldAttrType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cBoxFieldAttrType.Location = new Point(90, 30);
			this.cBoxFieldAttrType.Name = "cBoxFieldAttrType";
			this.cBoxFieldAttrType.Size = new Size(110, 21);
			this.cBoxFieldAttrType.SelectedIndexChanged += new EventHandler(this.cBoxFieldAttrType_SelectedIndexChanged);
			// lblDataType
			this.lblDataType.Location = new Point(220, 33);
			this.lblDataType.Name = "lblDataType";
			this.lblDataType.Size = new Size(70, 16);
			this.lblDataType.Text = "Data type:";
			// typeComboBox
			this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typeComboBox.Location = new Point(295, 30);
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.Size = new Size(100, 21);
			this.typeComboBox.SelectedIndexChanged += new EventHandler(this.typeComboBox_SelectedIndexChanged);
			// categoryLabel
			this.categoryLabel.Location = new Point(4, 59);
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Size = new Size(80, 16);
			this.categoryLabel.Text = "Category:";
			// categoryComboBox
			this.categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.categoryComboBox.Location = new Point(90, 56);
			this.categoryComboBox.Name = "categoryComboBox";
			this.categoryComboBox.Size = new Size(180, 21);
			this.categoryComboBox.SelectedIndexChanged += new EventHandler(this.categoryComboBox_SelectedIndexChanged);
			// modeLabel
			this.modeLabel.Location = new Point(4, 85);
			this.modeLabel.Name = "modeLabel";
			this.modeLabel.Size = new Size(80, 16);
			this.modeLabel.Text = "Access mode:";
			// modeComboBox
			this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.modeComboBox.Items.AddRange(new object[] {
				"Input",
				"InputOutput",
				"Output"});
			this.modeComboBox.Location = new Point(90, 82);
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.Size = new Size(120, 21);
			this.modeComboBox.DataChanged += new DataChangedEventHandler(this.modeComboBox_DataChanged);
			// groupBox2
			this.groupBox2.Controls.AddRange(new Control[] {
				this.label3,
				this.inputSourceTextBox,
				this.lockInputSource,
				this.securityInputSource,
				this.checkOutputDiffers,
				this.lockOutputDiffer,
				this.label4,
				this.outputDestinationTextBox,
				this.lockOutputDestination,
				this.securityOutputDestination,
				this.securityGroupIO});
			this.groupBox2.Location = new Point(4, 108);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(592, 98);
			this.groupBox2.Text = "Input / output";
			// label3
			this.label3.Location = new Point(6, 23);
			this.label3.Name = "label3";
			this.label3.Size = new Size(110, 16);
			this.label3.Text = "Input source:";
			// inputSourceTextBox
			this.inputSourceTextBox.Location = new Point(118, 20);
			this.inputSourceTextBox.Name = "inputSourceTextBox";
			this.inputSourceTextBox.Size = new Size(330, 20);
			// lockInputSource
			this.lockInputSource.Location = new Point(452, 20);
			this.lockInputSource.Name = "lockInputSource";
			// securityInputSource
			this.securityInputSource.Location = new Point(474, 20);
			this.securityInputSource.Name = "securityInputSource";
			// checkOutputDiffers
			this.checkOutputDiffers.Location = new Point(118, 44);
			this.checkOutputDiffers.Name = "checkOutputDiffers";
			this.checkOutputDiffers.Size = new Size(200, 20);
			this.checkOutputDiffers.Text = "Output differs";
			this.checkOutputDiffers.CheckedChanged += new EventHandler(this.checkOutputDiffers_CheckedChanged);
			// lockOutputDiffer
			this.lockOutputDiffer.Location = new Point(452, 44);
			this.lockOutputDiffer.Name = "lockOutputDiffer";
			// label4
			this.label4.Location = new Point(6, 71);
			this.label4.Name = "label4";
			this.label4.Size = new Size(110, 16);
			this.label4.Text = "Output destination:";
			// outputDestinationTextBox
			this.outputDestinationTextBox.Location = new Point(118, 68);
			this.outputDestinationTextBox.Name = "outputDestinationTextBox";
			this.outputDestinationTextBox.Size = new Size(330, 20);
			// lockOutputDestination
			this.lockOutputDestination.Location = new Point(452, 68);
			this.lockOutputDestination.Name = "lockOutputDestination";
			// securityOutputDestination
			this.securityOutputDestination.Location = new Point(474, 68);
			this.securityOutputDestination.Name = "securityOutputDestination";
			// securityGroupIO
			this.securityGroupIO.Location = new Point(540, 20);
			this.securityGroupIO.Name = "securityGroupIO";
			// descLabel
			this.descLabel.Location = new Point(4, 213);
			this.descLabel.Name = "descLabel";
			this.descLabel.Size = new Size(80, 16);
			this.descLabel.Text = "Description:";
			// descTextBox
			this.descTextBox.Location = new Point(90, 210);
			this.descTextBox.Name = "descTextBox";
			this.descTextBox.Size = new Size(404, 20);
			// descLockIcon
			this.descLockIcon.Location = new Point(498, 210);
			this.descLockIcon.Name = "descLockIcon";
			// panelAnalog2
			this.panelAnalog2.Controls.AddRange(new Control[] {
				this.gbAnalogValue});
			this.panelAnalog2.Location = new Point(0, 234);
			this.panelAnalog2.Name = "panelAnalog2";
			this.panelAnalog2.Size = new Size(600, 96);
			// gbAnalogValue
			this.gbAnalogValue.Controls.AddRange(new Control[] {
				this.label9,
				this.aaValueTextBox,
				this.aaValueLockIcon,
				this.aaValueSecurityClassificationIcon,
				this.lblUnits,
				this.engUnitsTextBox,
				this.lockEngUnits,
				this.label10,
				this.aaValueDeadband,
				this.lockValueDeadband,
				this.securityValueDeadband,
				this.LogDataChangeEventCheckBox,
				this.lockLogDataChangeEvent,
				this.securityLogDataChangeEvent});
			this.gbAnalogValue.Dock = DockStyle.Fill;
			this.gbAnalogValue.Name = "gbAnalogValue";
			this.gbAnalogValue.Text = "Analog value";
			// label9
			this.label9.Location = new Point(6, 23);
			this.label9.Name = "label9";
			this.label9.Size = new Size(110, 16);
			this.label9.Text = "Value:";
			// aaValueTextBox
			this.aaValueTextBox.Location = new Point(118, 20);
			this.aaValueTextBox.Name = "aaValueTextBox";
			this.aaValueTextBox.Size = new Size(90, 20);
			// aaValueLockIcon
			this.aaValueLockIcon.Location = new Point(212, 20);
			this.aaValueLockIcon.Name = "aaValueLockIcon";
			// aaValueSecurityClassificationIcon
			this.aaValueSecurityClassificationIcon.Location = new Point(234, 20);
			this.aaValueSecurityClassificationIcon.Name = "aaValueSecurityClassificationIcon";
			// lblUnits
			this.lblUnits.Location = new Point(262, 23);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new Size(110, 16);
			this.lblUnits.Text = "Eng units:";
			// engUnitsTextBox
			this.engUnitsTextBox.Location = new Point(374, 20);
			this.engUnitsTextBox.Name = "engUnitsTextBox";
			this.engUnitsTextBox.Size = new Size(90, 20);
			// lockEngUnits
			this.lockEngUnits.Location = new Point(468, 20);
			this.lockEngUnits.Name = "lockEngUnits";
			// label10
			this.label10.Location = new Point(6, 49);
			this.label10.Name = "label10";
			this.label10.Size = new Size(110, 16);
			this.label10.Text = "Value deadband:";
			// aaValueDeadband
			this.aaValueDeadband.Location = new Point(118, 46);
			this.aaValueDeadband.Name = "aaValueDeadband";
			this.aaValueDeadband.Size = new Size(90, 20);
			// lockValueDeadband
			this.lockValueDeadband.Location = new Point(212, 46);
			this.lockValueDeadband.Name = "lockValueDeadband";
			// securityValueDeadband
			this.securityValueDeadband.Location = new Point(234, 46);
			this.securityValueDeadband.Name = "securityValueDeadband";
			// LogDataChangeEventCheckBox
			this.LogDataChangeEventCheckBox.Location = new Point(262, 46);
			this.LogDataChangeEventCheckBox.Name = "LogDataChangeEventCheckBox";
			this.LogDataChangeEventCheckBox.Size = new Size(200, 20);
			this.LogDataChangeEventCheckBox.Text = "Log data change events";
			// lockLogDataChangeEvent
			this.lockLogDataChangeEvent.Location = new Point(468, 46);
			this.lockLogDataChangeEvent.Name = "lockLogDataChangeEvent";
			// securityLogDataChangeEvent
			this.securityLogDataChangeEvent.Location = new Point(490, 46);
			this.securityLogDataChangeEvent.Name = "securityLogDataChangeEvent";
			// panelBool2
			this.panelBool2.Controls.AddRange(new Control[] {
				this.gbBoolValue});
			this.panelBool2.Location = new Point(0, 330);
			this.panelBool2.Name = "panelBool2";
			this.panelBool2.Size = new Size(600, 96);
			// gbBoolValue
			this.gbBoolValue.Controls.AddRange(new Control[] {
				this.lblBoolState,
				this.aaValueCheckBox,
				this.cBoxBoolState,
				this.aaDiscreteValueLockIcon,
				this.aaDiscreteValueSecurityClassificationIcon,
				this.checkBoolInvert,
				this.lockInvert,
				this.booleanLogDataChangeEventCheckBox,
				this.lockBooleanLogDataChangeEvent,
				this.securityBooleanLogDataChangeEvent});
			this.gbBoolValue.Dock = DockStyle.Fill;
			this.gbBoolValue.Name = "gbBoolValue";
			this.gbBoolValue.Text = "Discrete value";
			// lblBoolState
			this.lblBoolState.Location = new Point(6, 23);
			this.lblBoolState.Name = "lblBoolState";
			this.lblBoolState.Size = new Size(110, 16);
			this.lblBoolState.Text = "Value:";
			// aaValueCheckBox
			this.aaValueCheckBox.Location = new Point(118, 20);
			this.aaValueCheckBox.Name = "aaValueCheckBox";
			this.aaValueCheckBox.Size = new Size(20, 20);
			this.aaValueCheckBox.DataChanged += new DataChangedEventHandler(this.aaValueCheckBox_DataChanged);
			this.aaValueCheckBox.EnabledChanged += new EventHandler(this.aaValueCheckBox_EnabledChanged);
			// cBoxBoolState
			this.cBoxBoolState.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cBoxBoolState.Location = new Point(140, 20);
			this.cBoxBoolState.Name = "cBoxBoolState";
			this.cBoxBoolState.Size = new Size(68, 21);
			this.cBoxBoolState.SelectedIndexChanged += new EventHandler(this.cBoxBoolState_SelectedIndexChanged);
			this.cBoxBoolState.EnabledChanged += new EventHandler(this.cBoxBoolState_EnabledChanged);
			// aaDiscreteValueLockIcon
			this.aaDiscreteValueLockIcon.Location = new Point(212, 20);
			this.aaDiscreteValueLockIcon.Name = "aaDiscreteValueLockIcon";
			// aaDiscreteValueSecurityClassificationIcon
			this.aaDiscreteValueSecurityClassificationIcon.Location = new Point(234, 20);
			this.aaDiscreteValueSecurityClassificationIcon.Name = "aaDiscreteValueSecurityClassificationIcon";
			// checkBoolInvert
			this.checkBoolInvert.Location = new Point(262, 20);
			this.checkBoolInvert.Name = "checkBoolInvert";
			this.checkBoolInvert.Size = new Size(200, 20);
			this.checkBoolInvert.Text = "Invert value";
			// lockInvert
			this.lockInvert.Location = new Point(468, 20);
			this.lockInvert.Name = "lockInvert";
			// booleanLogDataChangeEventCheckBox
			this.booleanLogDataChangeEventCheckBox.Location = new Point(262, 46);
			this.booleanLogDataChangeEventCheckBox.Name = "booleanLogDataChangeEventCheckBox";
			this.booleanLogDataChangeEventCheckBox.Size = new Size(200, 20);
			this.booleanLogDataChangeEventCheckBox.Text = "Log data change events";
			// lockBooleanLogDataChangeEvent
			this.lockBooleanLogDataChangeEvent.Location = new Point(468, 46);
			this.lockBooleanLogDataChangeEvent.Name = "lockBooleanLogDataChangeEvent";
			// securityBooleanLogDataChangeEvent
			this.securityBooleanLogDataChangeEvent.Location = new Point(490, 46);
			this.securityBooleanLogDataChangeEvent.Name = "securityBooleanLogDataChangeEvent";
			// panelOptionalAnalog
			this.panelOptionalAnalog.Controls.AddRange(new Control[] {
				this.scalingPanelEnable,
				this.scalingPanel,
				this.historyPanelEnable,
				this.historyPanel,
				this.panelAnalogLevelAlarmShow,
				this.panelAnalogLevelAlarm,
				this.panelAnalogROCAlarmShow,
				this.panelAnalogROCAlarm,
				this.panelAnalogTDAlarmShow,
				this.panelAnalogTDAlarm,
				this.panelAnalogBadAlarmEnable,
				this.analogAlarmsPanel,
				this.panelAnalogStatEnable,
				this.panelAnalog1});
			this.panelOptionalAnalog.AutoSize = true;
			this.panelOptionalAnalog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panelOptionalAnalog.Location = new Point(262, 430);
			this.panelOptionalAnalog.Name = "panelOptionalAnalog";
			this.panelOptionalAnalog.Size = new Size(600, 1050);
			// scalingPanelEnable
			this.scalingPanelEnable.Controls.AddRange(new Control[] {
				this.btnCollapseScaling,
				this.scaledCheckBox});
			this.scalingPanelEnable.Location = new Point(0, 0);
			this.scalingPanelEnable.Name = "scalingPanelEnable";
			this.scalingPanelEnable.Size = new Size(600, 26);
			// btnCollapseScaling
			this.btnCollapseScaling.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseScaling.Cursor = Cursors.Hand;
			this.btnCollapseScaling.Location = new Point(6, 5);
			this.btnCollapseScaling.Name = "btnCollapseScaling";
			this.btnCollapseScaling.Size = new Size(16, 16);
			this.btnCollapseScaling.Click += new EventHandler(this.btnCollapseScaling_Click);
			// scaledCheckBox
			this.scaledCheckBox.Location = new Point(28, 3);
			this.scaledCheckBox.Name = "scaledCheckBox";
			this.scaledCheckBox.Size = new Size(250, 20);
			this.scaledCheckBox.Text = "Scaling";
			this.scaledCheckBox.Click += new EventHandler(this.scaledCheckBox_Click);
			// scalingPanel
			this.scalingPanel.Controls.AddRange(new Control[] {
				this.scalingPanel1});
			this.scalingPanel.Location = new Point(0, 26);
			this.scalingPanel.Name = "scalingPanel";
			this.scalingPanel.Size = new Size(600, 124);
			// scalingPanel1
			this.scalingPanel1.Controls.AddRange(new Control[] {
				this.gBoxScaling});
			this.scalingPanel1.Dock = DockStyle.Fill;
			this.scalingPanel1.Name = "scalingPanel1";
			// gBoxScaling
			this.gBoxScaling.Controls.AddRange(new Control[] {
				this.label12,
				this.conversionModeComboBox,
				this.lockConversionMode,
				this.clampEnabledCheckBox,
				this.lockclampEnabled,
				this.securityclampEnabled,
				this.label13,
				this.rawMinTextBox,
				this.lockRawMin,
				this.securityRawMin,
				this.label14,
				this.rawMaxTextBox,
				this.lockRawMax,
				this.securityRawMax,
				this.label15,
				this.EUMinTextBox,
				this.lockEUMin,
				this.securityEUMin,
				this.label16,
				this.EUMaxTextBox,
				this.lockEUMax,
				this.securityEUMax,
				this.label17,
				this.EURangeMinTextBox,
				this.lockEURangeMin,
				this.securityEURangeMin,
				this.label18,
				this.EURangeMaxTextBox,
				this.lockEURangeMax,
				this.securityEURangeMax,
				this.aaSecurityClassificationGroupIcon1,
				this.lockScaling});
			this.gBoxScaling.Dock = DockStyle.Fill;
			this.gBoxScaling.Name = "gBoxScaling";
			// label12
			this.label12.Location = new Point(6, 17);
			this.label12.Name = "label12";
			this.label12.Size = new Size(110, 16);
			this.label12.Text = "Conversion:";
			// conversionModeComboBox
			this.conversionModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.conversionModeComboBox.Items.AddRange(new object[] {
				"None",
				"Linear"});
			this.conversionModeComboBox.Location = new Point(118, 14);
			this.conversionModeComboBox.Name = "conversionModeComboBox";
			this.conversionModeComboBox.Size = new Size(90, 20);
			this.conversionModeComboBox.SelectedIndexChanged += new EventHandler(this.conversionModeComboBox_SelectedIndexChanged);
			// lockConversionMode
			this.lockConversionMode.Location = new Point(212, 14);
			this.lockConversionMode.Name = "lockConversionMode";
			// clampEnabledCheckBox
			this.clampEnabledCheckBox.Location = new Point(262, 14);
			this.clampEnabledCheckBox.Name = "clampEnabledCheckBox";
			this.clampEnabledCheckBox.Size = new Size(200, 20);
			this.clampEnabledCheckBox.Text = "Clamp enabled";
			// lockclampEnabled
			this.lockclampEnabled.Location = new Point(468, 14);
			this.lockclampEnabled.Name = "lockclampEnabled";
			// securityclampEnabled
			this.securityclampEnabled.Location = new Point(490, 14);
			this.securityclampEnabled.Name = "securityclampEnabled";
			// label13
			this.label13.Location = new Point(6, 43);
			this.label13.Name = "label13";
			this.label13.Size = new Size(110, 16);
			this.label13.Text = "Raw min:";
			// rawMinTextBox
			this.rawMinTextBox.Location = new Point(118, 40);
			this.rawMinTextBox.Name = "rawMinTextBox";
			this.rawMinTextBox.Size = new Size(90, 20);
			// lockRawMin
			this.lockRawMin.Location = new Point(212, 40);
			this.lockRawMin.Name = "lockRawMin";
			// securityRawMin
			this.securityRawMin.Location = new Point(234, 40);
			this.securityRawMin.Name = "securityRawMin";
			// label14
			this.label14.Location = new Point(262, 43);
			this.label14.Name = "label14";
			this.label14.Size = new Size(110, 16);
			this.label14.Text = "Raw max:";
			// rawMaxTextBox
			this.rawMaxTextBox.Location = new Point(374, 40);
			this.rawMaxTextBox.Name = "rawMaxTextBox";
			this.rawMaxTextBox.Size = new Size(90, 20);
			// lockRawMax
			this.lockRawMax.Location = new Point(468, 40);
			this.lockRawMax.Name = "lockRawMax";
			// securityRawMax
			this.securityRawMax.Location = new Point(490, 40);
			this.securityRawMax.Name = "securityRawMax";
			// label15
			this.label15.Location = new Point(6, 69);
			this.label15.Name = "label15";
			this.label15.Size = new Size(110, 16);
			this.label15.Text = "EU min:";
			// EUMinTextBox
			this.EUMinTextBox.Location = new Point(118, 66);
			this.EUMinTextBox.Name = "EUMinTextBox";
			this.EUMinTextBox.Size = new Size(90, 20);
			// lockEUMin
			this.lockEUMin.Location = new Point(212, 66);
			this.lockEUMin.Name = "lockEUMin";
			// securityEUMin
			this.securityEUMin.Location = new Point(234, 66);
			this.securityEUMin.Name = "securityEUMin";
			// label16
			this.label16.Location = new Point(262, 69);
			this.label16.Name = "label16";
			this.label16.Size = new Size(110, 16);
			this.label16.Text = "EU max:";
			// EUMaxTextBox
			this.EUMaxTextBox.Location = new Point(374, 66);
			this.EUMaxTextBox.Name = "EUMaxTextBox";
			this.EUMaxTextBox.Size = new Size(90, 20);
			// lockEUMax
			this.lockEUMax.Location = new Point(468, 66);
			this.lockEUMax.Name = "lockEUMax";
			// securityEUMax
			this.securityEUMax.Location = new Point(490, 66);
			this.securityEUMax.Name = "securityEUMax";
			// label17
			this.label17.Location = new Point(6, 95);
			this.label17.Name = "label17";
			this.label17.Size = new Size(110, 16);
			this.label17.Text = "EU range min:";
			// EURangeMinTextBox
			this.EURangeMinTextBox.Location = new Point(118, 92);
			this.EURangeMinTextBox.Name = "EURangeMinTextBox";
			this.EURangeMinTextBox.Size = new Size(90, 20);
			// lockEURangeMin
			this.lockEURangeMin.Location = new Point(212, 92);
			this.lockEURangeMin.Name = "lockEURangeMin";
			// securityEURangeMin
			this.securityEURangeMin.Location = new Point(234, 92);
			this.securityEURangeMin.Name = "securityEURangeMin";
			// label18
			this.label18.Location = new Point(262, 95);
			this.label18.Name = "label18";
			this.label18.Size = new Size(110, 16);
			this.label18.Text = "EU range max:";
			// EURangeMaxTextBox
			this.EURangeMaxTextBox.Location = new Point(374, 92);
			this.EURangeMaxTextBox.Name = "EURangeMaxTextBox";
			this.EURangeMaxTextBox.Size = new Size(90, 20);
			// lockEURangeMax
			this.lockEURangeMax.Location = new Point(468, 92);
			this.lockEURangeMax.Name = "lockEURangeMax";
			// securityEURangeMax
			this.securityEURangeMax.Location = new Point(490, 92);
			this.securityEURangeMax.Name = "securityEURangeMax";
			// aaSecurityClassificationGroupIcon1
			this.aaSecurityClassificationGroupIcon1.Location = new Point(540, 14);
			this.aaSecurityClassificationGroupIcon1.Name = "aaSecurityClassificationGroupIcon1";
			// lockScaling
			this.lockScaling.Location = new Point(564, 14);
			this.lockScaling.Name = "lockScaling";
			// historyPanelEnable
			this.historyPanelEnable.Controls.AddRange(new Control[] {
				this.btnCollapseHistory,
				this.historizeCheckBox});
			this.historyPanelEnable.Location = new Point(0, 150);
			this.historyPanelEnable.Name = "historyPanelEnable";
			this.historyPanelEnable.Size = new Size(600, 26);
			// btnCollapseHistory
			this.btnCollapseHistory.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseHistory.Cursor = Cursors.Hand;
			this.btnCollapseHistory.Location = new Point(6, 5);
			this.btnCollapseHistory.Name = "btnCollapseHistory";
			this.btnCollapseHistory.Size = new Size(16, 16);
			this.btnCollapseHistory.Click += new EventHandler(this.btnCollapseHistory_Click);
			// historizeCheckBox
			this.historizeCheckBox.Location = new Point(28, 3);
			this.historizeCheckBox.Name = "historizeCheckBox";
			this.historizeCheckBox.Size = new Size(250, 20);
			this.historizeCheckBox.Text = "History";
			this.historizeCheckBox.Click += new EventHandler(this.historizeCheckBox_Click);
			// historyPanel
			this.historyPanel.Controls.AddRange(new Control[] {
				this.historyPanel1});
			this.historyPanel.Location = new Point(0, 176);
			this.historyPanel.Name = "historyPanel";
			this.historyPanel.Size = new Size(600, 150);
			// historyPanel1
			this.historyPanel1.Controls.AddRange(new Control[] {
				this.groupBoxHistory});
			this.historyPanel1.Dock = DockStyle.Fill;
			this.historyPanel1.Name = "historyPanel1";
			// groupBoxHistory
			this.groupBoxHistory.Controls.AddRange(new Control[] {
				this.label19,
				this.historyForceStoragePeriodTextBox,
				this.lockForceStoragePeriod,
				this.securityHistoryForceStoragePeriod,
				this.label20,
				this.historyValueDeadbandTextBox,
				this.lockHistoryValueDeadband,
				this.securityHistoryValueDeadband,
				this.label21,
				this.historyTrendHiTextBox,
				this.lockHistoryThrendHi,
				this.securityHistoryThrendHi,
				this.label22,
				this.historyTrendLoTextBox,
				this.lockHistoryThrendLow,
				this.securityHistoryThrendLow,
				this.historyInterpolationTypeLabel,
				this.historyInterpolationTypeComboBox,
				this.historyInterpolationTypeLockIcon,
				this.historyInterpolationTypeSecurity,
				this.historySampleCountLabel,
				this.historySampleCountTextBox,
				this.historySampleCountLockIcon,
				this.historySampleCountSecurity,
				this.historyRolloverValueLabel,
				this.historyRolloverValueTextBox,
				this.historyRolloverValueLockIcon,
				this.historyRolloverValueSecurity,
				this.historyEnableSwingingDoorCheckBox,
				this.historyEnableSwingingDoorLockIcon,
				this.historyEnableSwingingDoorSecurity,
				this.historyRateDeadBandPanel,
				this.aaSecurityClassificationGroupIcon2,
				this.lockHistorize});
			this.groupBoxHistory.Dock = DockStyle.Fill;
			this.groupBoxHistory.Name = "groupBoxHistory";
			// label19
			this.label19.Location = new Point(6, 17);
			this.label19.Name = "label19";
			this.label19.Size = new Size(110, 16);
			this.label19.Text = "Storage period:";
			// historyForceStoragePeriodTextBox
			this.historyForceStoragePeriodTextBox.Location = new Point(118, 14);
			this.historyForceStoragePeriodTextBox.Name = "historyForceStoragePeriodTextBox";
			this.historyForceStoragePeriodTextBox.Size = new Size(90, 20);
			// lockForceStoragePeriod
			this.lockForceStoragePeriod.Location = new Point(212, 14);
			this.lockForceStoragePeriod.Name = "lockForceStoragePeriod";
			// securityHistoryForceStoragePeriod
			this.securityHistoryForceStoragePeriod.Location = new Point(234, 14);
			this.securityHistoryForceStoragePeriod.Name = "securityHistoryForceStoragePeriod";
			// label20
			this.label20.Location = new Point(262, 17);
			this.label20.Name = "label20";
			this.label20.Size = new Size(110, 16);
			this.label20.Text = "Value deadband:";
			// historyValueDeadbandTextBox
			this.historyValueDeadbandTextBox.Location = new Point(374, 14);
			this.historyValueDeadbandTextBox.Name = "historyValueDeadbandTextBox";
			this.historyValueDeadbandTextBox.Size = new Size(90, 20);
			// lockHistoryValueDeadband
			this.lockHistoryValueDeadband.Location = new Point(468, 14);
			this.lockHistoryValueDeadband.Name = "lockHistoryValueDeadband";
			// securityHistoryValueDeadband
			this.securityHistoryValueDeadband.Location = new Point(490, 14);
			this.securityHistoryValueDeadband.Name = "securityHistoryValueDeadband";
			// label21
			this.label21.Location = new Point(6, 43);
			this.label21.Name = "label21";
			this.label21.Size = new Size(110, 16);
			this.label21.Text = "Trend high:";
			// historyTrendHiTextBox
			this.historyTrendHiTextBox.Location = new Point(118, 40);
			this.historyTrendHiTextBox.Name = "historyTrendHiTextBox";
			this.historyTrendHiTextBox.Size = new Size(90, 20);
			// lockHistoryThrendHi
			this.lockHistoryThrendHi.Location = new Point(212, 40);
			this.lockHistoryThrendHi.Name = "lockHistoryThrendHi";
			// securityHistoryThrendHi
			this.securityHistoryThrendHi.Location = new Point(234, 40);
			this.securityHistoryThrendHi.Name = "securityHistoryThrendHi";
			// label22
			this.label22.Location = new Point(262, 43);
			this.label22.Name = "label22";
			this.label22.Size = new Size(110, 16);
			this.label22.Text = "Trend low:";
			// historyTrendLoTextBox
			this.historyTrendLoTextBox.Location = new Point(374, 40);
			this.historyTrendLoTextBox.Name = "historyTrendLoTextBox";
			this.historyTrendLoTextBox.Size = new Size(90, 20);
			// lockHistoryThrendLow
			this.lockHistoryThrendLow.Location = new Point(468, 40);
			this.lockHistoryThrendLow.Name = "lockHistoryThrendLow";
			// securityHistoryThrendLow
			this.securityHistoryThrendLow.Location = new Point(490, 40);
			this.securityHistoryThrendLow.Name = "securityHistoryThrendLow";
			// historyInterpolationTypeLabel
			this.historyInterpolationTypeLabel.Location = new Point(6, 69);
			this.historyInterpolationTypeLabel.Name = "historyInterpolationTypeLabel";
			this.historyInterpolationTypeLabel.Size = new Size(110, 16);
			this.historyInterpolationTypeLabel.Text = "Interpolation:";
			// historyInterpolationTypeComboBox
			this.historyInterpolationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.historyInterpolationTypeComboBox.Items.AddRange(new object[] {
				"SystemDefault",
				"StairStep",
				"Linear"});
			this.historyInterpolationTypeComboBox.Location = new Point(118, 66);
			this.historyInterpolationTypeComboBox.Name = "historyInterpolationTypeComboBox";
			this.historyInterpolationTypeComboBox.Size = new Size(90, 20);
			// historyInterpolationTypeLockIcon
			this.historyInterpolationTypeLockIcon.Location = new Point(212, 66);
			this.historyInterpolationTypeLockIcon.Name = "historyInterpolationTypeLockIcon";
			// historyInterpolationTypeSecurity
			this.historyInterpolationTypeSecurity.Location = new Point(234, 66);
			this.historyInterpolationTypeSecurity.Name = "historyInterpolationTypeSecurity";
			// historySampleCountLabel
			this.historySampleCountLabel.Location = new Point(262, 69);
			this.historySampleCountLabel.Name = "historySampleCountLabel";
			this.historySampleCountLabel.Size = new Size(110, 16);
			this.historySampleCountLabel.Text = "Sample count:";
			// historySampleCountTextBox
			this.historySampleCountTextBox.Location = new Point(374, 66);
			this.historySampleCountTextBox.Name = "historySampleCountTextBox";
			this.historySampleCountTextBox.Size = new Size(90, 20);
			// historySampleCountLockIcon
			this.historySampleCountLockIcon.Location = new Point(468, 66);
			this.historySampleCountLockIcon.Name = "historySampleCountLockIcon";
			// historySampleCountSecurity
			this.historySampleCountSecurity.Location = new Point(490, 66);
			this.historySampleCountSecurity.Name = "historySampleCountSecurity";
			// historyRolloverValueLabel
			this.historyRolloverValueLabel.Location = new Point(6, 95);
			this.historyRolloverValueLabel.Name = "historyRolloverValueLabel";
			this.historyRolloverValueLabel.Size = new Size(110, 16);
			this.historyRolloverValueLabel.Text = "Rollover value:";
			// historyRolloverValueTextBox
			this.historyRolloverValueTextBox.Location = new Point(118, 92);
			this.historyRolloverValueTextBox.Name = "historyRolloverValueTextBox";
			this.historyRolloverValueTextBox.Size = new Size(90, 20);
			// historyRolloverValueLockIcon
			this.historyRolloverValueLockIcon.Location = new Point(212, 92);
			this.historyRolloverValueLockIcon.Name = "historyRolloverValueLockIcon";
			// historyRolloverValueSecurity
			this.historyRolloverValueSecurity.Location = new Point(234, 92);
			this.historyRolloverValueSecurity.Name = "historyRolloverValueSecurity";
			// historyEnableSwingingDoorCheckBox
			this.historyEnableSwingingDoorCheckBox.Location = new Point(262, 92);
			this.historyEnableSwingingDoorCheckBox.Name = "historyEnableSwingingDoorCheckBox";
			this.historyEnableSwingingDoorCheckBox.Size = new Size(200, 20);
			this.historyEnableSwingingDoorCheckBox.Text = "Swinging door";
			this.historyEnableSwingingDoorCheckBox.DataChanged += new DataChangedEventHandler(this.historyEnableSwingingDoorCheckBox_DataChanged);
			// historyEnableSwingingDoorLockIcon
			this.historyEnableSwingingDoorLockIcon.Location = new Point(468, 92);
			this.historyEnableSwingingDoorLockIcon.Name = "historyEnableSwingingDoorLockIcon";
			// historyEnableSwingingDoorSecurity
			this.historyEnableSwingingDoorSecurity.Location = new Point(490, 92);
			this.historyEnableSwingingDoorSecurity.Name = "historyEnableSwingingDoorSecurity";
			// historyRateDeadBandPanel
			this.historyRateDeadBandPanel.Controls.AddRange(new Control[] {
				this.historyRateDeadBandLabel,
				this.historyRateDeadBandTextBox,
				this.historyRateDeadBandLockIcon,
				this.historyRateDeadBandSecurity,
				this.historyRateDeadBandUnitsLabel});
			this.historyRateDeadBandPanel.Location = new Point(0, 118);
			this.historyRateDeadBandPanel.Name = "historyRateDeadBandPanel";
			this.historyRateDeadBandPanel.Size = new Size(530, 24);
			// historyRateDeadBandLabel
			this.historyRateDeadBandLabel.Location = new Point(6, 3);
			this.historyRateDeadBandLabel.Name = "historyRateDeadBandLabel";
			this.historyRateDeadBandLabel.Size = new Size(110, 16);
			this.historyRateDeadBandLabel.Text = "Rate deadband:";
			// historyRateDeadBandTextBox
			this.historyRateDeadBandTextBox.Location = new Point(118, 0);
			this.historyRateDeadBandTextBox.Name = "historyRateDeadBandTextBox";
			this.historyRateDeadBandTextBox.Size = new Size(90, 20);
			// historyRateDeadBandLockIcon
			this.historyRateDeadBandLockIcon.Location = new Point(212, 0);
			this.historyRateDeadBandLockIcon.Name = "historyRateDeadBandLockIcon";
			// historyRateDeadBandSecurity
			this.historyRateDeadBandSecurity.Location = new Point(234, 0);
			this.historyRateDeadBandSecurity.Name = "historyRateDeadBandSecurity";
			// historyRateDeadBandUnitsLabel
			this.historyRateDeadBandUnitsLabel.Location = new Point(262, 3);
			this.historyRateDeadBandUnitsLabel.Name = "historyRateDeadBandUnitsLabel";
			this.historyRateDeadBandUnitsLabel.Size = new Size(110, 16);
			this.historyRateDeadBandUnitsLabel.Text = "%";
			// aaSecurityClassificationGroupIcon2
			this.aaSecurityClassificationGroupIcon2.Location = new Point(540, 14);
			this.aaSecurityClassificationGroupIcon2.Name = "aaSecurityClassificationGroupIcon2";
			// lockHistorize
			this.lockHistorize.Location = new Point(564, 14);
			this.lockHistorize.Name = "lockHistorize";
			// panelAnalogLevelAlarmShow
			this.panelAnalogLevelAlarmShow.Controls.AddRange(new Control[] {
				this.btnCollapseLA,
				this.levelAlarmedCheckBox});
			this.panelAnalogLevelAlarmShow.Location = new Point(0, 326);
			this.panelAnalogLevelAlarmShow.Name = "panelAnalogLevelAlarmShow";
			this.panelAnalogLevelAlarmShow.Size = new Size(600, 26);
			// btnCollapseLA
			this.btnCollapseLA.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseLA.Cursor = Cursors.Hand;
			this.btnCollapseLA.Location = new Point(6, 5);
			this.btnCollapseLA.Name = "btnCollapseLA";
			this.btnCollapseLA.Size = new Size(16, 16);
			this.btnCollapseLA.Click += new EventHandler(this.btnCollapseLA_Click);
			// levelAlarmedCheckBox
			this.levelAlarmedCheckBox.Location = new Point(28, 3);
			this.levelAlarmedCheckBox.Name = "levelAlarmedCheckBox";
			this.levelAlarmedCheckBox.Size = new Size(250, 20);
			this.levelAlarmedCheckBox.Text = "Level alarms";
			this.levelAlarmedCheckBox.Click += new EventHandler(this.levelAlarmedCheckBox_Click);
			// panelAnalogLevelAlarm
			this.panelAnalogLevelAlarm.Controls.AddRange(new Control[] {
				this.panelAnalogLevelAlarm1});
			this.panelAnalogLevelAlarm.Location = new Point(0, 352);
			this.panelAnalogLevelAlarm.Name = "panelAnalogLevelAlarm";
			this.panelAnalogLevelAlarm.Size = new Size(600, 176);
			// panelAnalogLevelAlarm1
			this.panelAnalogLevelAlarm1.Controls.AddRange(new Control[] {
				this.levelAlarmsGroupBox});
			this.panelAnalogLevelAlarm1.Dock = DockStyle.Fill;
			this.panelAnalogLevelAlarm1.Name = "panelAnalogLevelAlarm1";
			// levelAlarmsGroupBox
			this.levelAlarmsGroupBox.Controls.AddRange(new Control[] {
				this.label24,
				this.label25,
				this.label26,
				this.hiHiAlarmedCheckBox,
				this.lockhiHiAlarmed,
				this.hiHiLimitTextBox,
				this.lockhiHiLimit,
				this.securityhiHiLimit,
				this.hiHiPriorityTextBox,
				this.lockhiHiPriority,
				this.hiHiDescAttrNameTextBoxMxReference,
				this.lockhiHiDescAttrName,
				this.hiAlarmedCheckBox,
				this.lockhiAlarmed,
				this.hiLimitTextBox,
				this.lockhiLimit,
				this.securityhiLimit,
				this.hiPriorityTextBox,
				this.lockhiPriority,
				this.hiDescAttrNameTextBoxMxReference,
				this.lockhiDescAttrName,
				this.loAlarmedCheckBox,
				this.lockLoAlarmed,
				this.loLimitTextBox,
				this.lockloLimit,
				this.securityloLimit,
				this.loPriorityTextBox,
				this.lockloPriority,
				this.loDescAttrNameTextBoxMxReference,
				this.lockloDescAttrName,
				this.loLoAlarmedCheckBox,
				this.lockLoLoAlarmed,
				this.loLoLimitTextBox,
				this.lockloLoLimit,
				this.securityloLoLimit,
				this.loLoPriorityTextBox,
				this.lockloLoPriority,
				this.loLoDescAttrNameTextBoxMxReference,
				this.lockloLoDescAttrName,
				this.label27,
				this.levelAlarmValueDeadbandTextBox,
				this.locklevelAlarmValueDeadband,
				this.securitylevelAlarmValueDeadband,
				this.label28,
				this.levelTimeDeadband,
				this.lockLevelTimDeadband,
				this.securityLevelTimDeadband,
				this.aaSecurityClassificationGroupIcon3,
				this.locklevelAlarmed});
			this.levelAlarmsGroupBox.Dock = DockStyle.Fill;
			this.levelAlarmsGroupBox.Name = "levelAlarmsGroupBox";
			// label24
			this.label24.Location = new Point(124, 17);
			this.label24.Name = "label24";
			this.label24.Size = new Size(80, 16);
			this.label24.Text = "Limit";
			// label25
			this.label25.Location = new Point(240, 17);
			this.label25.Name = "label25";
			this.label25.Size = new Size(70, 16);
			this.label25.Text = "Priority";
			// label26
			this.label26.Location = new Point(318, 17);
			this.label26.Name = "label26";
			this.label26.Size = new Size(150, 16);
			this.label26.Text = "Alarm message";
			// hiHiAlarmedCheckBox
			this.hiHiAlarmedCheckBox.Location = new Point(6, 40);
			this.hiHiAlarmedCheckBox.Name = "hiHiAlarmedCheckBox";
			this.hiHiAlarmedCheckBox.Size = new Size(92, 20);
			this.hiHiAlarmedCheckBox.Text = "HiHi";
			this.hiHiAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.hiHiAlarmedCheckBox_DataChanged);
			// lockhiHiAlarmed
			this.lockhiHiAlarmed.Location = new Point(98, 40);
			this.lockhiHiAlarmed.Name = "lockhiHiAlarmed";
			// hiHiLimitTextBox
			this.hiHiLimitTextBox.Location = new Point(124, 40);
			this.hiHiLimitTextBox.Name = "hiHiLimitTextBox";
			this.hiHiLimitTextBox.Size = new Size(62, 20);
			// lockhiHiLimit
			this.lockhiHiLimit.Location = new Point(190, 40);
			this.lockhiHiLimit.Name = "lockhiHiLimit";
			// securityhiHiLimit
			this.securityhiHiLimit.Location = new Point(212, 40);
			this.securityhiHiLimit.Name = "securityhiHiLimit";
			// hiHiPriorityTextBox
			this.hiHiPriorityTextBox.Location = new Point(240, 40);
			this.hiHiPriorityTextBox.Name = "hiHiPriorityTextBox";
			this.hiHiPriorityTextBox.Size = new Size(46, 20);
			// lockhiHiPriority
			this.lockhiHiPriority.Location = new Point(290, 40);
			this.lockhiHiPriority.Name = "lockhiHiPriority";
			// hiHiDescAttrNameTextBoxMxReference
			this.hiHiDescAttrNameTextBoxMxReference.Location = new Point(318, 40);
			this.hiHiDescAttrNameTextBoxMxReference.Name = "hiHiDescAttrNameTextBoxMxReference";
			this.hiHiDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockhiHiDescAttrName
			this.lockhiHiDescAttrName.Location = new Point(512, 40);
			this.lockhiHiDescAttrName.Name = "lockhiHiDescAttrName";
			// hiAlarmedCheckBox
			this.hiAlarmedCheckBox.Location = new Point(6, 66);
			this.hiAlarmedCheckBox.Name = "hiAlarmedCheckBox";
			this.hiAlarmedCheckBox.Size = new Size(92, 20);
			this.hiAlarmedCheckBox.Text = "Hi";
			this.hiAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.hiAlarmedCheckBox_DataChanged);
			// lockhiAlarmed
			this.lockhiAlarmed.Location = new Point(98, 66);
			this.lockhiAlarmed.Name = "lockhiAlarmed";
			// hiLimitTextBox
			this.hiLimitTextBox.Location = new Point(124, 66);
			this.hiLimitTextBox.Name = "hiLimitTextBox";
			this.hiLimitTextBox.Size = new Size(62, 20);
			// lockhiLimit
			this.lockhiLimit.Location = new Point(190, 66);
			this.lockhiLimit.Name = "lockhiLimit";
			// securityhiLimit
			this.securityhiLimit.Location = new Point(212, 66);
			this.securityhiLimit.Name = "securityhiLimit";
			// hiPriorityTextBox
			this.hiPriorityTextBox.Location = new Point(240, 66);
			this.hiPriorityTextBox.Name = "hiPriorityTextBox";
			this.hiPriorityTextBox.Size = new Size(46, 20);
			// lockhiPriority
			this.lockhiPriority.Location = new Point(290, 66);
			this.lockhiPriority.Name = "lockhiPriority";
			// hiDescAttrNameTextBoxMxReference
			this.hiDescAttrNameTextBoxMxReference.Location = new Point(318, 66);
			this.hiDescAttrNameTextBoxMxReference.Name = "hiDescAttrNameTextBoxMxReference";
			this.hiDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockhiDescAttrName
			this.lockhiDescAttrName.Location = new Point(512, 66);
			this.lockhiDescAttrName.Name = "lockhiDescAttrName";
			// loAlarmedCheckBox
			this.loAlarmedCheckBox.Location = new Point(6, 92);
			this.loAlarmedCheckBox.Name = "loAlarmedCheckBox";
			this.loAlarmedCheckBox.Size = new Size(92, 20);
			this.loAlarmedCheckBox.Text = "Lo";
			this.loAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.loAlarmedCheckBox_DataChanged);
			// lockLoAlarmed
			this.lockLoAlarmed.Location = new Point(98, 92);
			this.lockLoAlarmed.Name = "lockLoAlarmed";
			// loLimitTextBox
			this.loLimitTextBox.Location = new Point(124, 92);
			this.loLimitTextBox.Name = "loLimitTextBox";
			this.loLimitTextBox.Size = new Size(62, 20);
			// lockloLimit
			this.lockloLimit.Location = new Point(190, 92);
			this.lockloLimit.Name = "lockloLimit";
			// securityloLimit
			this.securityloLimit.Location = new Point(212, 92);
			this.securityloLimit.Name = "securityloLimit";
			// loPriorityTextBox
			this.loPriorityTextBox.Location = new Point(240, 92);
			this.loPriorityTextBox.Name = "loPriorityTextBox";
			this.loPriorityTextBox.Size = new Size(46, 20);
			// lockloPriority
			this.lockloPriority.Location = new Point(290, 92);
			this.lockloPriority.Name = "lockloPriority";
			// loDescAttrNameTextBoxMxReference
			this.loDescAttrNameTextBoxMxReference.Location = new Point(318, 92);
			this.loDescAttrNameTextBoxMxReference.Name = "loDescAttrNameTextBoxMxReference";
			this.loDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockloDescAttrName
			this.lockloDescAttrName.Location = new Point(512, 92);
			this.lockloDescAttrName.Name = "lockloDescAttrName";
			// loLoAlarmedCheckBox
			this.loLoAlarmedCheckBox.Location = new Point(6, 118);
			this.loLoAlarmedCheckBox.Name = "loLoAlarmedCheckBox";
			this.loLoAlarmedCheckBox.Size = new Size(92, 20);
			this.loLoAlarmedCheckBox.Text = "LoLo";
			this.loLoAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.loLoAlarmedCheckBox_DataChanged);
			// lockLoLoAlarmed
			this.lockLoLoAlarmed.Location = new Point(98, 118);
			this.lockLoLoAlarmed.Name = "lockLoLoAlarmed";
			// loLoLimitTextBox
			this.loLoLimitTextBox.Location = new Point(124, 118);
			this.loLoLimitTextBox.Name = "loLoLimitTextBox";
			this.loLoLimitTextBox.Size = new Size(62, 20);
			// lockloLoLimit
			this.lockloLoLimit.Location = new Point(190, 118);
			this.lockloLoLimit.Name = "lockloLoLimit";
			// securityloLoLimit
			this.securityloLoLimit.Location = new Point(212, 118);
			this.securityloLoLimit.Name = "securityloLoLimit";
			// loLoPriorityTextBox
			this.loLoPriorityTextBox.Location = new Point(240, 118);
			this.loLoPriorityTextBox.Name = "loLoPriorityTextBox";
			this.loLoPriorityTextBox.Size = new Size(46, 20);
			// lockloLoPriority
			this.lockloLoPriority.Location = new Point(290, 118);
			this.lockloLoPriority.Name = "lockloLoPriority";
			// loLoDescAttrNameTextBoxMxReference
			this.loLoDescAttrNameTextBoxMxReference.Location = new Point(318, 118);
			this.loLoDescAttrNameTextBoxMxReference.Name = "loLoDescAttrNameTextBoxMxReference";
			this.loLoDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockloLoDescAttrName
			this.lockloLoDescAttrName.Location = new Point(512, 118);
			this.lockloLoDescAttrName.Name = "lockloLoDescAttrName";
			// label27
			this.label27.Location = new Point(6, 147);
			this.label27.Name = "label27";
			this.label27.Size = new Size(110, 16);
			this.label27.Text = "Value deadband:";
			// levelAlarmValueDeadbandTextBox
			this.levelAlarmValueDeadbandTextBox.Location = new Point(118, 144);
			this.levelAlarmValueDeadbandTextBox.Name = "levelAlarmValueDeadbandTextBox";
			this.levelAlarmValueDeadbandTextBox.Size = new Size(90, 20);
			// locklevelAlarmValueDeadband
			this.locklevelAlarmValueDeadband.Location = new Point(212, 144);
			this.locklevelAlarmValueDeadband.Name = "locklevelAlarmValueDeadband";
			// securitylevelAlarmValueDeadband
			this.securitylevelAlarmValueDeadband.Location = new Point(234, 144);
			this.securitylevelAlarmValueDeadband.Name = "securitylevelAlarmValueDeadband";
			// label28
			this.label28.Location = new Point(262, 147);
			this.label28.Name = "label28";
			this.label28.Size = new Size(110, 16);
			this.label28.Text = "Time deadband:";
			// levelTimeDeadband
			this.levelTimeDeadband.Location = new Point(374, 144);
			this.levelTimeDeadband.Name = "levelTimeDeadband";
			this.levelTimeDeadband.Size = new Size(90, 20);
			// lockLevelTimDeadband
			this.lockLevelTimDeadband.Location = new Point(468, 144);
			this.lockLevelTimDeadband.Name = "lockLevelTimDeadband";
			// securityLevelTimDeadband
			this.securityLevelTimDeadband.Location = new Point(490, 144);
			this.securityLevelTimDeadband.Name = "securityLevelTimDeadband";
			// aaSecurityClassificationGroupIcon3
			this.aaSecurityClassificationGroupIcon3.Location = new Point(540, 14);
			this.aaSecurityClassificationGroupIcon3.Name = "aaSecurityClassificationGroupIcon3";
			// locklevelAlarmed
			this.locklevelAlarmed.Location = new Point(564, 14);
			this.locklevelAlarmed.Name = "locklevelAlarmed";
			// panelAnalogROCAlarmShow
			this.panelAnalogROCAlarmShow.Controls.AddRange(new Control[] {
				this.btnCollapseROCA,
				this.ROCAlarmedCheckBox});
			this.panelAnalogROCAlarmShow.Location = new Point(0, 528);
			this.panelAnalogROCAlarmShow.Name = "panelAnalogROCAlarmShow";
			this.panelAnalogROCAlarmShow.Size = new Size(600, 26);
			// btnCollapseROCA
			this.btnCollapseROCA.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseROCA.Cursor = Cursors.Hand;
			this.btnCollapseROCA.Location = new Point(6, 5);
			this.btnCollapseROCA.Name = "btnCollapseROCA";
			this.btnCollapseROCA.Size = new Size(16, 16);
			this.btnCollapseROCA.Click += new EventHandler(this.btnCollapseROCA_Click);
			// ROCAlarmedCheckBox
			this.ROCAlarmedCheckBox.Location = new Point(28, 3);
			this.ROCAlarmedCheckBox.Name = "ROCAlarmedCheckBox";
			this.ROCAlarmedCheckBox.Size = new Size(250, 20);
			this.ROCAlarmedCheckBox.Text = "Rate of change alarms";
			this.ROCAlarmedCheckBox.Click += new EventHandler(this.ROCAlarmedCheckBox_Click);
			// panelAnalogROCAlarm
			this.panelAnalogROCAlarm.Controls.AddRange(new Control[] {
				this.panelAnalogROCAlarm1});
			this.panelAnalogROCAlarm.Location = new Point(0, 554);
			this.panelAnalogROCAlarm.Name = "panelAnalogROCAlarm";
			this.panelAnalogROCAlarm.Size = new Size(600, 124);
			// panelAnalogROCAlarm1
			this.panelAnalogROCAlarm1.Controls.AddRange(new Control[] {
				this.ROCAlarmsGroupBox});
			this.panelAnalogROCAlarm1.Dock = DockStyle.Fill;
			this.panelAnalogROCAlarm1.Name = "panelAnalogROCAlarm1";
			// ROCAlarmsGroupBox
			this.ROCAlarmsGroupBox.Controls.AddRange(new Control[] {
				this.label29,
				this.label30,
				this.label32,
				this.rocIncreasingHiAlarmedCheckBox,
				this.lockrocIncreasingHiAlarmed,
				this.rocIncreasingHiLimitTextBox,
				this.lockrocIncreasingHiLimit,
				this.securityrocIncreasingHiLimit,
				this.rocIncreasingHiPriorityTextBox,
				this.lockrocIncreasingHiPriority,
				this.rocIncreasingHiDescAttrNameTextBoxMxReference,
				this.lockrocIncreasingHiDescAttrName,
				this.rocDecreasingHiAlarmedCheckBox,
				this.lockrocDecreasingHiAlarmed,
				this.rocDecreasingHiLimitTextBox,
				this.lockrocDecreasingHiLimit,
				this.securityrocDecreasingHiLimit,
				this.rocDecreasingHiPriorityTextBox,
				this.lockrocDecreasingHiPriority,
				this.rocDecreasingHiDescAttrNameTextBoxMxReference,
				this.lockrocDecreasingHiDescAttrName,
				this.lblChangesPer,
				this.rocRateUnitsComboBox,
				this.lockrocRateUnits,
				this.label33,
				this.rocEvalPeriodTextBox,
				this.lockrocEvalPeriod,
				this.securityrocEvalPeriod,
				this.securityGroupRateOfChangeAlarm,
				this.lockROCAlarmed});
			this.ROCAlarmsGroupBox.Dock = DockStyle.Fill;
			this.ROCAlarmsGroupBox.Name = "ROCAlarmsGroupBox";
			// label29
			this.label29.Location = new Point(124, 17);
			this.label29.Name = "label29";
			this.label29.Size = new Size(80, 16);
			this.label29.Text = "Limit";
			// label30
			this.label30.Location = new Point(240, 17);
			this.label30.Name = "label30";
			this.label30.Size = new Size(70, 16);
			this.label30.Text = "Priority";
			// label32
			this.label32.Location = new Point(318, 17);
			this.label32.Name = "label32";
			this.label32.Size = new Size(150, 16);
			this.label32.Text = "Alarm message";
			// rocIncreasingHiAlarmedCheckBox
			this.rocIncreasingHiAlarmedCheckBox.Location = new Point(6, 40);
			this.rocIncreasingHiAlarmedCheckBox.Name = "rocIncreasingHiAlarmedCheckBox";
			this.rocIncreasingHiAlarmedCheckBox.Size = new Size(92, 20);
			this.rocIncreasingHiAlarmedCheckBox.Text = "Increasing";
			this.rocIncreasingHiAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.rocIncreasingHiAlarmedCheckBox_DataChanged);
			// lockrocIncreasingHiAlarmed
			this.lockrocIncreasingHiAlarmed.Location = new Point(98, 40);
			this.lockrocIncreasingHiAlarmed.Name = "lockrocIncreasingHiAlarmed";
			// rocIncreasingHiLimitTextBox
			this.rocIncreasingHiLimitTextBox.Location = new Point(124, 40);
			this.rocIncreasingHiLimitTextBox.Name = "rocIncreasingHiLimitTextBox";
			this.rocIncreasingHiLimitTextBox.Size = new Size(62, 20);
			// lockrocIncreasingHiLimit
			this.lockrocIncreasingHiLimit.Location = new Point(190, 40);
			this.lockrocIncreasingHiLimit.Name = "lockrocIncreasingHiLimit";
			// securityrocIncreasingHiLimit
			this.securityrocIncreasingHiLimit.Location = new Point(212, 40);
			this.securityrocIncreasingHiLimit.Name = "securityrocIncreasingHiLimit";
			// rocIncreasingHiPriorityTextBox
			this.rocIncreasingHiPriorityTextBox.Location = new Point(240, 40);
			this.rocIncreasingHiPriorityTextBox.Name = "rocIncreasingHiPriorityTextBox";
			this.rocIncreasingHiPriorityTextBox.Size = new Size(46, 20);
			// lockrocIncreasingHiPriority
			this.lockrocIncreasingHiPriority.Location = new Point(290, 40);
			this.lockrocIncreasingHiPriority.Name = "lockrocIncreasingHiPriority";
			// rocIncreasingHiDescAttrNameTextBoxMxReference
			this.rocIncreasingHiDescAttrNameTextBoxMxReference.Location = new Point(318, 40);
			this.rocIncreasingHiDescAttrNameTextBoxMxReference.Name = "rocIncreasingHiDescAttrNameTextBoxMxReference";
			this.rocIncreasingHiDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockrocIncreasingHiDescAttrName
			this.lockrocIncreasingHiDescAttrName.Location = new Point(512, 40);
			this.lockrocIncreasingHiDescAttrName.Name = "lockrocIncreasingHiDescAttrName";
			// rocDecreasingHiAlarmedCheckBox
			this.rocDecreasingHiAlarmedCheckBox.Location = new Point(6, 66);
			this.rocDecreasingHiAlarmedCheckBox.Name = "rocDecreasingHiAlarmedCheckBox";
			this.rocDecreasingHiAlarmedCheckBox.Size = new Size(92, 20);
			this.rocDecreasingHiAlarmedCheckBox.Text = "Decreasing";
			this.rocDecreasingHiAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.rocDecreasingHiAlarmedCheckBox_DataChanged);
			// lockrocDecreasingHiAlarmed
			this.lockrocDecreasingHiAlarmed.Location = new Point(98, 66);
			this.lockrocDecreasingHiAlarmed.Name = "lockrocDecreasingHiAlarmed";
			// rocDecreasingHiLimitTextBox
			this.rocDecreasingHiLimitTextBox.Location = new Point(124, 66);
			this.rocDecreasingHiLimitTextBox.Name = "rocDecreasingHiLimitTextBox";
			this.rocDecreasingHiLimitTextBox.Size = new Size(62, 20);
			// lockrocDecreasingHiLimit
			this.lockrocDecreasingHiLimit.Location = new Point(190, 66);
			this.lockrocDecreasingHiLimit.Name = "lockrocDecreasingHiLimit";
			// securityrocDecreasingHiLimit
			this.securityrocDecreasingHiLimit.Location = new Point(212, 66);
			this.securityrocDecreasingHiLimit.Name = "securityrocDecreasingHiLimit";
			// rocDecreasingHiPriorityTextBox
			this.rocDecreasingHiPriorityTextBox.Location = new Point(240, 66);
			this.rocDecreasingHiPriorityTextBox.Name = "rocDecreasingHiPriorityTextBox";
			this.rocDecreasingHiPriorityTextBox.Size = new Size(46, 20);
			// lockrocDecreasingHiPriority
			this.lockrocDecreasingHiPriority.Location = new Point(290, 66);
			this.lockrocDecreasingHiPriority.Name = "lockrocDecreasingHiPriority";
			// rocDecreasingHiDescAttrNameTextBoxMxReference
			this.rocDecreasingHiDescAttrNameTextBoxMxReference.Location = new Point(318, 66);
			this.rocDecreasingHiDescAttrNameTextBoxMxReference.Name = "rocDecreasingHiDescAttrNameTextBoxMxReference";
			this.rocDecreasingHiDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockrocDecreasingHiDescAttrName
			this.lockrocDecreasingHiDescAttrName.Location = new Point(512, 66);
			this.lockrocDecreasingHiDescAttrName.Name = "lockrocDecreasingHiDescAttrName";
			// lblChangesPer
			this.lblChangesPer.Location = new Point(6, 95);
			this.lblChangesPer.Name = "lblChangesPer";
			this.lblChangesPer.Size = new Size(110, 16);
			this.lblChangesPer.Text = "Rate per:";
			// rocRateUnitsComboBox
			this.rocRateUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.rocRateUnitsComboBox.Items.AddRange(new object[] {
				"Second",
				"Minute",
				"Hour",
				"Day"});
			this.rocRateUnitsComboBox.Location = new Point(118, 92);
			this.rocRateUnitsComboBox.Name = "rocRateUnitsComboBox";
			this.rocRateUnitsComboBox.Size = new Size(90, 20);
			// lockrocRateUnits
			this.lockrocRateUnits.Location = new Point(212, 92);
			this.lockrocRateUnits.Name = "lockrocRateUnits";
			// label33
			this.label33.Location = new Point(262, 95);
			this.label33.Name = "label33";
			this.label33.Size = new Size(110, 16);
			this.label33.Text = "Eval period:";
			// rocEvalPeriodTextBox
			this.rocEvalPeriodTextBox.Location = new Point(374, 92);
			this.rocEvalPeriodTextBox.Name = "rocEvalPeriodTextBox";
			this.rocEvalPeriodTextBox.Size = new Size(90, 20);
			// lockrocEvalPeriod
			this.lockrocEvalPeriod.Location = new Point(468, 92);
			this.lockrocEvalPeriod.Name = "lockrocEvalPeriod";
			// securityrocEvalPeriod
			this.securityrocEvalPeriod.Location = new Point(490, 92);
			this.securityrocEvalPeriod.Name = "securityrocEvalPeriod";
			// securityGroupRateOfChangeAlarm
			this.securityGroupRateOfChangeAlarm.Location = new Point(540, 14);
			this.securityGroupRateOfChangeAlarm.Name = "securityGroupRateOfChangeAlarm";
			// lockROCAlarmed
			this.lockROCAlarmed.Location = new Point(564, 14);
			this.lockROCAlarmed.Name = "lockROCAlarmed";
			// panelAnalogTDAlarmShow
			this.panelAnalogTDAlarmShow.Controls.AddRange(new Control[] {
				this.btnCollapseTDA,
				this.deviationAlarmedCheckBox});
			this.panelAnalogTDAlarmShow.Location = new Point(0, 678);
			this.panelAnalogTDAlarmShow.Name = "panelAnalogTDAlarmShow";
			this.panelAnalogTDAlarmShow.Size = new Size(600, 26);
			// btnCollapseTDA
			this.btnCollapseTDA.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseTDA.Cursor = Cursors.Hand;
			this.btnCollapseTDA.Location = new Point(6, 5);
			this.btnCollapseTDA.Name = "btnCollapseTDA";
			this.btnCollapseTDA.Size = new Size(16, 16);
			this.btnCollapseTDA.Click += new EventHandler(this.btnCollapseTDA_Click);
			// deviationAlarmedCheckBox
			this.deviationAlarmedCheckBox.Location = new Point(28, 3);
			this.deviationAlarmedCheckBox.Name = "deviationAlarmedCheckBox";
			this.deviationAlarmedCheckBox.Size = new Size(250, 20);
			this.deviationAlarmedCheckBox.Text = "Deviation alarms";
			this.deviationAlarmedCheckBox.Click += new EventHandler(this.deviationAlarmedCheckBox_Click);
			// panelAnalogTDAlarm
			this.panelAnalogTDAlarm.Controls.AddRange(new Control[] {
				this.panelAnalogTDAlarm1});
			this.panelAnalogTDAlarm.Location = new Point(0, 704);
			this.panelAnalogTDAlarm.Name = "panelAnalogTDAlarm";
			this.panelAnalogTDAlarm.Size = new Size(600, 150);
			// panelAnalogTDAlarm1
			this.panelAnalogTDAlarm1.Controls.AddRange(new Control[] {
				this.deviationAlarmsGroupBox});
			this.panelAnalogTDAlarm1.Dock = DockStyle.Fill;
			this.panelAnalogTDAlarm1.Name = "panelAnalogTDAlarm1";
			// deviationAlarmsGroupBox
			this.deviationAlarmsGroupBox.Controls.AddRange(new Control[] {
				this.label34,
				this.label35,
				this.label36,
				this.devMinorAlarmedCheckBox,
				this.lockdevMinorAlarmed,
				this.devMinorLimitTextBox,
				this.lockdevMinorLimit,
				this.securitydevMinorLimit,
				this.devMinorPriorityTextBox,
				this.lockdevMinorPriority,
				this.devMinorDescAttrNameTextBoxMxReference,
				this.lockdevMinorDescAttrName,
				this.devMajorAlarmedCheckBox,
				this.lockdevMajorAlarmed,
				this.devMajorLimitTextBox,
				this.lockdevMajorLimit,
				this.securitydevMajorLimit,
				this.devMajorPriorityTextBox,
				this.lockdevMajorPriority,
				this.devMajorDescAttrNameTextBoxMxReference,
				this.lockdevMajorDescAttrName,
				this.label37,
				this.devTargetTextBox,
				this.lockdevTarget,
				this.securitydevTarget,
				this.label38,
				this.devDeadbandTextBox,
				this.lockdevDeadband,
				this.securitydevDeadband,
				this.label39,
				this.devSettlingPeriodTextBox,
				this.lockdevSettlingPeriod,
				this.securitydevSettlingPeriod,
				this.securityGroupTDA,
				this.lockdeviationAlarmed});
			this.deviationAlarmsGroupBox.Dock = DockStyle.Fill;
			this.deviationAlarmsGroupBox.Name = "deviationAlarmsGroupBox";
			// label34
			this.label34.Location = new Point(124, 17);
			this.label34.Name = "label34";
			this.label34.Size = new Size(80, 16);
			this.label34.Text = "Tolerance";
			// label35
			this.label35.Location = new Point(240, 17);
			this.label35.Name = "label35";
			this.label35.Size = new Size(70, 16);
			this.label35.Text = "Priority";
			// label36
			this.label36.Location = new Point(318, 17);
			this.label36.Name = "label36";
			this.label36.Size = new Size(150, 16);
			this.label36.Text = "Alarm message";
			// devMinorAlarmedCheckBox
			this.devMinorAlarmedCheckBox.Location = new Point(6, 40);
			this.devMinorAlarmedCheckBox.Name = "devMinorAlarmedCheckBox";
			this.devMinorAlarmedCheckBox.Size = new Size(92, 20);
			this.devMinorAlarmedCheckBox.Text = "Minor";
			this.devMinorAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.devMinorAlarmedCheckBox_DataChanged);
			// lockdevMinorAlarmed
			this.lockdevMinorAlarmed.Location = new Point(98, 40);
			this.lockdevMinorAlarmed.Name = "lockdevMinorAlarmed";
			// devMinorLimitTextBox
			this.devMinorLimitTextBox.Location = new Point(124, 40);
			this.devMinorLimitTextBox.Name = "devMinorLimitTextBox";
			this.devMinorLimitTextBox.Size = new Size(62, 20);
			// lockdevMinorLimit
			this.lockdevMinorLimit.Location = new Point(190, 40);
			this.lockdevMinorLimit.Name = "lockdevMinorLimit";
			// securitydevMinorLimit
			this.securitydevMinorLimit.Location = new Point(212, 40);
			this.securitydevMinorLimit.Name = "securitydevMinorLimit";
			// devMinorPriorityTextBox
			this.devMinorPriorityTextBox.Location = new Point(240, 40);
			this.devMinorPriorityTextBox.Name = "devMinorPriorityTextBox";
			this.devMinorPriorityTextBox.Size = new Size(46, 20);
			// lockdevMinorPriority
			this.lockdevMinorPriority.Location = new Point(290, 40);
			this.lockdevMinorPriority.Name = "lockdevMinorPriority";
			// devMinorDescAttrNameTextBoxMxReference
			this.devMinorDescAttrNameTextBoxMxReference.Location = new Point(318, 40);
			this.devMinorDescAttrNameTextBoxMxReference.Name = "devMinorDescAttrNameTextBoxMxReference";
			this.devMinorDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockdevMinorDescAttrName
			this.lockdevMinorDescAttrName.Location = new Point(512, 40);
			this.lockdevMinorDescAttrName.Name = "lockdevMinorDescAttrName";
			// devMajorAlarmedCheckBox
			this.devMajorAlarmedCheckBox.Location = new Point(6, 66);
			this.devMajorAlarmedCheckBox.Name = "devMajorAlarmedCheckBox";
			this.devMajorAlarmedCheckBox.Size = new Size(92, 20);
			this.devMajorAlarmedCheckBox.Text = "Major";
			this.devMajorAlarmedCheckBox.DataChanged += new DataChangedEventHandler(this.devMajorAlarmedCheckBox_DataChanged);
			// lockdevMajorAlarmed
			this.lockdevMajorAlarmed.Location = new Point(98, 66);
			this.lockdevMajorAlarmed.Name = "lockdevMajorAlarmed";
			// devMajorLimitTextBox
			this.devMajorLimitTextBox.Location = new Point(124, 66);
			this.devMajorLimitTextBox.Name = "devMajorLimitTextBox";
			this.devMajorLimitTextBox.Size = new Size(62, 20);
			// lockdevMajorLimit
			this.lockdevMajorLimit.Location = new Point(190, 66);
			this.lockdevMajorLimit.Name = "lockdevMajorLimit";
			// securitydevMajorLimit
			this.securitydevMajorLimit.Location = new Point(212, 66);
			this.securitydevMajorLimit.Name = "securitydevMajorLimit";
			// devMajorPriorityTextBox
			this.devMajorPriorityTextBox.Location = new Point(240, 66);
			this.devMajorPriorityTextBox.Name = "devMajorPriorityTextBox";
			this.devMajorPriorityTextBox.Size = new Size(46, 20);
			// lockdevMajorPriority
			this.lockdevMajorPriority.Location = new Point(290, 66);
			this.lockdevMajorPriority.Name = "lockdevMajorPriority";
			// devMajorDescAttrNameTextBoxMxReference
			this.devMajorDescAttrNameTextBoxMxReference.Location = new Point(318, 66);
			this.devMajorDescAttrNameTextBoxMxReference.Name = "devMajorDescAttrNameTextBoxMxReference";
			this.devMajorDescAttrNameTextBoxMxReference.Size = new Size(190, 20);
			// lockdevMajorDescAttrName
			this.lockdevMajorDescAttrName.Location = new Point(512, 66);
			this.lockdevMajorDescAttrName.Name = "lockdevMajorDescAttrName";
			// label37
			this.label37.Location = new Point(6, 95);
			this.label37.Name = "label37";
			this.label37.Size = new Size(110, 16);
			this.label37.Text = "Target:";
			// devTargetTextBox
			this.devTargetTextBox.Location = new Point(118, 92);
			this.devTargetTextBox.Name = "devTargetTextBox";
			this.devTargetTextBox.Size = new Size(90, 20);
			// lockdevTarget
			this.lockdevTarget.Location = new Point(212, 92);
			this.lockdevTarget.Name = "lockdevTarget";
			// securitydevTarget
			this.securitydevTarget.Location = new Point(234, 92);
			this.securitydevTarget.Name = "securitydevTarget";
			// label38
			this.label38.Location = new Point(262, 95);
			this.label38.Name = "label38";
			this.label38.Size = new Size(110, 16);
			this.label38.Text = "Deadband:";
			// devDeadbandTextBox
			this.devDeadbandTextBox.Location = new Point(374, 92);
			this.devDeadbandTextBox.Name = "devDeadbandTextBox";
			this.devDeadbandTextBox.Size = new Size(90, 20);
			// lockdevDeadband
			this.lockdevDeadband.Location = new Point(468, 92);
			this.lockdevDeadband.Name = "lockdevDeadband";
			// securitydevDeadband
			this.securitydevDeadband.Location = new Point(490, 92);
			this.securitydevDeadband.Name = "securitydevDeadband";
			// label39
			this.label39.Location = new Point(6, 121);
			this.label39.Name = "label39";
			this.label39.Size = new Size(110, 16);
			this.label39.Text = "Settling period:";
			// devSettlingPeriodTextBox
			this.devSettlingPeriodTextBox.Location = new Point(118, 118);
			this.devSettlingPeriodTextBox.Name = "devSettlingPeriodTextBox";
			this.devSettlingPeriodTextBox.Size = new Size(90, 20);
			// lockdevSettlingPeriod
			this.lockdevSettlingPeriod.Location = new Point(212, 118);
			this.lockdevSettlingPeriod.Name = "lockdevSettlingPeriod";
			// securitydevSettlingPeriod
			this.securitydevSettlingPeriod.Location = new Point(234, 118);
			this.securitydevSettlingPeriod.Name = "securitydevSettlingPeriod";
			// securityGroupTDA
			this.securityGroupTDA.Location = new Point(540, 14);
			this.securityGroupTDA.Name = "securityGroupTDA";
			// lockdeviationAlarmed
			this.lockdeviationAlarmed.Location = new Point(564, 14);
			this.lockdeviationAlarmed.Name = "lockdeviationAlarmed";
			// panelAnalogBadAlarmEnable
			this.panelAnalogBadAlarmEnable.Controls.AddRange(new Control[] {
				this.btnCollapseAnalogBadAlarm,
				this.analogBadAlarmedCheckBox});
			this.panelAnalogBadAlarmEnable.Location = new Point(0, 854);
			this.panelAnalogBadAlarmEnable.Name = "panelAnalogBadAlarmEnable";
			this.panelAnalogBadAlarmEnable.Size = new Size(600, 26);
			// btnCollapseAnalogBadAlarm
			this.btnCollapseAnalogBadAlarm.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseAnalogBadAlarm.Cursor = Cursors.Hand;
			this.btnCollapseAnalogBadAlarm.Location = new Point(6, 5);
			this.btnCollapseAnalogBadAlarm.Name = "btnCollapseAnalogBadAlarm";
			this.btnCollapseAnalogBadAlarm.Size = new Size(16, 16);
			this.btnCollapseAnalogBadAlarm.Click += new EventHandler(this.btnCollapseAnalogBadAlarm_Click);
			// analogBadAlarmedCheckBox
			this.analogBadAlarmedCheckBox.Location = new Point(28, 3);
			this.analogBadAlarmedCheckBox.Name = "analogBadAlarmedCheckBox";
			this.analogBadAlarmedCheckBox.Size = new Size(250, 20);
			this.analogBadAlarmedCheckBox.Text = "Bad value alarm";
			this.analogBadAlarmedCheckBox.Click += new EventHandler(this.analogBadAlarmedCheckBox_Click);
			// analogAlarmsPanel
			this.analogAlarmsPanel.Controls.AddRange(new Control[] {
				this.analogAlarmsPanel1});
			this.analogAlarmsPanel.Location = new Point(0, 880);
			this.analogAlarmsPanel.Name = "analogAlarmsPanel";
			this.analogAlarmsPanel.Size = new Size(600, 72);
			// analogAlarmsPanel1
			this.analogAlarmsPanel1.Controls.AddRange(new Control[] {
				this.gbAnalogBadValue});
			this.analogAlarmsPanel1.Dock = DockStyle.Fill;
			this.analogAlarmsPanel1.Name = "analogAlarmsPanel1";
			// gbAnalogBadValue
			this.gbAnalogBadValue.Controls.AddRange(new Control[] {
				this.label40,
				this.analogBadPriorityTextBox,
				this.lockanalogBadPriority,
				this.label41,
				this.analogBadDescAttrNameTextBoxMxReference,
				this.lockanalogBadDescAttrName,
				this.lockanalogBadAlarmed});
			this.gbAnalogBadValue.Dock = DockStyle.Fill;
			this.gbAnalogBadValue.Name = "gbAnalogBadValue";
			// label40
			this.label40.Location = new Point(6, 17);
			this.label40.Name = "label40";
			this.label40.Size = new Size(110, 16);
			this.label40.Text = "Priority:";
			// analogBadPriorityTextBox
			this.analogBadPriorityTextBox.Location = new Point(118, 14);
			this.analogBadPriorityTextBox.Name = "analogBadPriorityTextBox";
			this.analogBadPriorityTextBox.Size = new Size(90, 20);
			// lockanalogBadPriority
			this.lockanalogBadPriority.Location = new Point(212, 14);
			this.lockanalogBadPriority.Name = "lockanalogBadPriority";
			// label41
			this.label41.Location = new Point(6, 43);
			this.label41.Name = "label41";
			this.label41.Size = new Size(110, 16);
			this.label41.Text = "Alarm message:";
			// analogBadDescAttrNameTextBoxMxReference
			this.analogBadDescAttrNameTextBoxMxReference.Location = new Point(118, 40);
			this.analogBadDescAttrNameTextBoxMxReference.Name = "analogBadDescAttrNameTextBoxMxReference";
			this.analogBadDescAttrNameTextBoxMxReference.Size = new Size(300, 20);
			// lockanalogBadDescAttrName
			this.lockanalogBadDescAttrName.Location = new Point(422, 40);
			this.lockanalogBadDescAttrName.Name = "lockanalogBadDescAttrName";
			// lockanalogBadAlarmed
			this.lockanalogBadAlarmed.Location = new Point(564, 14);
			this.lockanalogBadAlarmed.Name = "lockanalogBadAlarmed";
			// panelAnalogStatEnable
			this.panelAnalogStatEnable.Controls.AddRange(new Control[] {
				this.btnCollapseAnalogStat,
				this.statisticsCheckBox});
			this.panelAnalogStatEnable.Location = new Point(0, 952);
			this.panelAnalogStatEnable.Name = "panelAnalogStatEnable";
			this.panelAnalogStatEnable.Size = new Size(600, 26);
			// btnCollapseAnalogStat
			this.btnCollapseAnalogStat.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseAnalogStat.Cursor = Cursors.Hand;
			this.btnCollapseAnalogStat.Location = new Point(6, 5);
			this.btnCollapseAnalogStat.Name = "btnCollapseAnalogStat";
			this.btnCollapseAnalogStat.Size = new Size(16, 16);
			this.btnCollapseAnalogStat.Click += new EventHandler(this.btnCollapseAnalogStat_Click);
			// statisticsCheckBox
			this.statisticsCheckBox.Location = new Point(28, 3);
			this.statisticsCheckBox.Name = "statisticsCheckBox";
			this.statisticsCheckBox.Size = new Size(250, 20);
			this.statisticsCheckBox.Text = "Statistics";
			this.statisticsCheckBox.Click += new EventHandler(this.statisticsCheckBox_Click);
			// panelAnalog1
			this.panelAnalog1.Controls.AddRange(new Control[] {
				this.panelAnalogStat});
			this.panelAnalog1.Location = new Point(0, 978);
			this.panelAnalog1.Name = "panelAnalog1";
			this.panelAnalog1.Size = new Size(600, 72);
			// panelAnalogStat
			this.panelAnalogStat.Controls.AddRange(new Control[] {
				this.gBoxAnalogStatistics});
			this.panelAnalogStat.Dock = DockStyle.Fill;
			this.panelAnalogStat.Name = "panelAnalogStat";
			// gBoxAnalogStatistics
			this.gBoxAnalogStatistics.Controls.AddRange(new Control[] {
				this.autoResetOnBadInputCheckBox,
				this.lockAutoReset,
				this.securityAutoReset,
				this.label42,
				this.sampleSizeTextBox,
				this.lockSampleSize,
				this.securitySampleSize,
				this.lblResetAnalogStat,
				this.securityAnalogReset,
				this.securityGroupAnalogStat,
				this.lockStatistics});
			this.gBoxAnalogStatistics.Dock = DockStyle.Fill;
			this.gBoxAnalogStatistics.Name = "gBoxAnalogStatistics";
			// autoResetOnBadInputCheckBox
			this.autoResetOnBadInputCheckBox.Location = new Point(6, 14);
			this.autoResetOnBadInputCheckBox.Name = "autoResetOnBadInputCheckBox";
			this.autoResetOnBadInputCheckBox.Size = new Size(200, 20);
			this.autoResetOnBadInputCheckBox.Text = "Auto reset on bad input";
			// lockAutoReset
			this.lockAutoReset.Location = new Point(212, 14);
			this.lockAutoReset.Name = "lockAutoReset";
			// securityAutoReset
			this.securityAutoReset.Location = new Point(234, 14);
			this.securityAutoReset.Name = "securityAutoReset";
			// label42
			this.label42.Location = new Point(262, 17);
			this.label42.Name = "label42";
			this.label42.Size = new Size(110, 16);
			this.label42.Text = "Sample size:";
			// sampleSizeTextBox
			this.sampleSizeTextBox.Location = new Point(374, 14);
			this.sampleSizeTextBox.Name = "sampleSizeTextBox";
			this.sampleSizeTextBox.Size = new Size(90, 20);
			// lockSampleSize
			this.lockSampleSize.Location = new Point(468, 14);
			this.lockSampleSize.Name = "lockSampleSize";
			// securitySampleSize
			this.securitySampleSize.Location = new Point(490, 14);
			this.securitySampleSize.Name = "securitySampleSize";
			// lblResetAnalogStat
			this.lblResetAnalogStat.Location = new Point(6, 43);
			this.lblResetAnalogStat.Name = "lblResetAnalogStat";
			this.lblResetAnalogStat.Size = new Size(200, 16);
			this.lblResetAnalogStat.Text = "Reset statistics";
			// securityAnalogReset
			this.securityAnalogReset.Location = new Point(234, 40);
			this.securityAnalogReset.Name = "securityAnalogReset";
			// securityGroupAnalogStat
			this.securityGroupAnalogStat.Location = new Point(540, 14);
			this.securityGroupAnalogStat.Name = "securityGroupAnalogStat";
			// lockStatistics
			this.lockStatistics.Location = new Point(564, 14);
			this.lockStatistics.Name = "lockStatistics";
			// panelOptionalBool
			this.panelOptionalBool.Controls.AddRange(new Control[] {
				this.panelBoolLabelsEnable,
				this.panelBool1,
				this.panelBoolHistoryEnable,
				this.panelBoolHistory,
				this.panelBoolStateAlarmEnable,
				this.booleanAlarmsPanel,
				this.panelBoolBadAlarmEnable,
				this.panelBoolBadAlarm,
				this.panelBoolStatEnable,
				this.panelBoolStat});
			this.panelOptionalBool.AutoSize = true;
			this.panelOptionalBool.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panelOptionalBool.Location = new Point(262, 430);
			this.panelOptionalBool.Name = "panelOptionalBool";
			this.panelOptionalBool.Size = new Size(600, 464);
			// panelBoolLabelsEnable
			this.panelBoolLabelsEnable.Controls.AddRange(new Control[] {
				this.btnCollapseBoolLabels,
				this.checkEnableOnOffMsg});
			this.panelBoolLabelsEnable.Location = new Point(0, 0);
			this.panelBoolLabelsEnable.Name = "panelBoolLabelsEnable";
			this.panelBoolLabelsEnable.Size = new Size(600, 26);
			// btnCollapseBoolLabels
			this.btnCollapseBoolLabels.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseBoolLabels.Cursor = Cursors.Hand;
			this.btnCollapseBoolLabels.Location = new Point(6, 5);
			this.btnCollapseBoolLabels.Name = "btnCollapseBoolLabels";
			this.btnCollapseBoolLabels.Size = new Size(16, 16);
			this.btnCollapseBoolLabels.Click += new EventHandler(this.btnCollapseBoolLabels_Click);
			// checkEnableOnOffMsg
			this.checkEnableOnOffMsg.Location = new Point(28, 3);
			this.checkEnableOnOffMsg.Name = "checkEnableOnOffMsg";
			this.checkEnableOnOffMsg.Size = new Size(250, 20);
			this.checkEnableOnOffMsg.Text = "On/off messages";
			this.checkEnableOnOffMsg.DataChanged += new DataChangedEventHandler(this.checkEnableOnOffMsg_DataChanged);
			this.checkEnableOnOffMsg.Click += new EventHandler(this.checkEnableOnOffMsg_Click);
			// panelBool1
			this.panelBool1.Controls.AddRange(new Control[] {
				this.panelBoolMsg});
			this.panelBool1.Location = new Point(0, 26);
			this.panelBool1.Name = "panelBool1";
			this.panelBool1.Size = new Size(600, 72);
			// panelBoolMsg
			this.panelBoolMsg.Controls.AddRange(new Control[] {
				this.gBoxBoolMessages});
			this.panelBoolMsg.Dock = DockStyle.Fill;
			this.panelBoolMsg.Name = "panelBoolMsg";
			// gBoxBoolMessages
			this.gBoxBoolMessages.Controls.AddRange(new Control[] {
				this.label5,
				this.offMsgTextBox,
				this.lockOffMsg,
				this.label6,
				this.onMsgTextBox,
				this.lockOnMsg,
				this.aaLockGroupIcon4});
			this.gBoxBoolMessages.Dock = DockStyle.Fill;
			this.gBoxBoolMessages.Name = "gBoxBoolMessages";
			// label5
			this.label5.Location = new Point(6, 17);
			this.label5.Name = "label5";
			this.label5.Size = new Size(110, 16);
			this.label5.Text = "Off message:";
			// offMsgTextBox
			this.offMsgTextBox.Location = new Point(118, 14);
			this.offMsgTextBox.Name = "offMsgTextBox";
			this.offMsgTextBox.Size = new Size(300, 20);
			this.offMsgTextBox.DataChanged += new DataChangedEventHandler(this.offMsgTextBox_DataChanged);
			// lockOffMsg
			this.lockOffMsg.Location = new Point(422, 14);
			this.lockOffMsg.Name = "lockOffMsg";
			// label6
			this.label6.Location = new Point(6, 43);
			this.label6.Name = "label6";
			this.label6.Size = new Size(110, 16);
			this.label6.Text = "On message:";
			// onMsgTextBox
			this.onMsgTextBox.Location = new Point(118, 40);
			this.onMsgTextBox.Name = "onMsgTextBox";
			this.onMsgTextBox.Size = new Size(300, 20);
			this.onMsgTextBox.DataChanged += new DataChangedEventHandler(this.onMsgTextBox_DataChanged);
			// lockOnMsg
			this.lockOnMsg.Location = new Point(422, 40);
			this.lockOnMsg.Name = "lockOnMsg";
			// aaLockGroupIcon4
			this.aaLockGroupIcon4.Location = new Point(564, 14);
			this.aaLockGroupIcon4.Name = "aaLockGroupIcon4";
			// panelBoolHistoryEnable
			this.panelBoolHistoryEnable.Controls.AddRange(new Control[] {
				this.btnCollapseBoolHistory,
				this.historizeBoolCheckBox});
			this.panelBoolHistoryEnable.Location = new Point(0, 98);
			this.panelBoolHistoryEnable.Name = "panelBoolHistoryEnable";
			this.panelBoolHistoryEnable.Size = new Size(600, 26);
			// btnCollapseBoolHistory
			this.btnCollapseBoolHistory.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseBoolHistory.Cursor = Cursors.Hand;
			this.btnCollapseBoolHistory.Location = new Point(6, 5);
			this.btnCollapseBoolHistory.Name = "btnCollapseBoolHistory";
			this.btnCollapseBoolHistory.Size = new Size(16, 16);
			this.btnCollapseBoolHistory.Click += new EventHandler(this.btnCollapseBoolHistory_Click);
			// historizeBoolCheckBox
			this.historizeBoolCheckBox.Location = new Point(28, 3);
			this.historizeBoolCheckBox.Name = "historizeBoolCheckBox";
			this.historizeBoolCheckBox.Size = new Size(250, 20);
			this.historizeBoolCheckBox.Text = "History";
			this.historizeBoolCheckBox.Click += new EventHandler(this.historizeBoolCheckBox_Click);
			// panelBoolHistory
			this.panelBoolHistory.Controls.AddRange(new Control[] {
				this.panelBoolHistory1});
			this.panelBoolHistory.Location = new Point(0, 124);
			this.panelBoolHistory.Name = "panelBoolHistory";
			this.panelBoolHistory.Size = new Size(600, 46);
			// panelBoolHistory1
			this.panelBoolHistory1.Controls.AddRange(new Control[] {
				this.aaGroupBox1});
			this.panelBoolHistory1.Dock = DockStyle.Fill;
			this.panelBoolHistory1.Name = "panelBoolHistory1";
			// aaGroupBox1
			this.aaGroupBox1.Controls.AddRange(new Control[] {
				this.lblBoolHistForceStoragePeriod,
				this.historyBoolForceStoragePeriodTextBox,
				this.lockBoolForceStoragePeriod,
				this.securityBoolHistoryForceStoragePeriod,
				this.boolHistSampleCountLabel,
				this.boolHistSampleCountTextBox,
				this.boolHistSampleCountLockIcon,
				this.boolHistSampleCountSecurity,
				this.boolHistSecurityClassificationGroupIcon,
				this.lockBoolHistorize});
			this.aaGroupBox1.Dock = DockStyle.Fill;
			this.aaGroupBox1.Name = "aaGroupBox1";
			// lblBoolHistForceStoragePeriod
			this.lblBoolHistForceStoragePeriod.Location = new Point(6, 17);
			this.lblBoolHistForceStoragePeriod.Name = "lblBoolHistForceStoragePeriod";
			this.lblBoolHistForceStoragePeriod.Size = new Size(110, 16);
			this.lblBoolHistForceStoragePeriod.Text = "Storage period:";
			// historyBoolForceStoragePeriodTextBox
			this.historyBoolForceStoragePeriodTextBox.Location = new Point(118, 14);
			this.historyBoolForceStoragePeriodTextBox.Name = "historyBoolForceStoragePeriodTextBox";
			this.historyBoolForceStoragePeriodTextBox.Size = new Size(90, 20);
			// lockBoolForceStoragePeriod
			this.lockBoolForceStoragePeriod.Location = new Point(212, 14);
			this.lockBoolForceStoragePeriod.Name = "lockBoolForceStoragePeriod";
			// securityBoolHistoryForceStoragePeriod
			this.securityBoolHistoryForceStoragePeriod.Location = new Point(234, 14);
			this.securityBoolHistoryForceStoragePeriod.Name = "securityBoolHistoryForceStoragePeriod";
			// boolHistSampleCountLabel
			this.boolHistSampleCountLabel.Location = new Point(262, 17);
			this.boolHistSampleCountLabel.Name = "boolHistSampleCountLabel";
			this.boolHistSampleCountLabel.Size = new Size(110, 16);
			this.boolHistSampleCountLabel.Text = "Sample count:";
			// boolHistSampleCountTextBox
			this.boolHistSampleCountTextBox.Location = new Point(374, 14);
			this.boolHistSampleCountTextBox.Name = "boolHistSampleCountTextBox";
			this.boolHistSampleCountTextBox.Size = new Size(90, 20);
			// boolHistSampleCountLockIcon
			this.boolHistSampleCountLockIcon.Location = new Point(468, 14);
			this.boolHistSampleCountLockIcon.Name = "boolHistSampleCountLockIcon";
			// boolHistSampleCountSecurity
			this.boolHistSampleCountSecurity.Location = new Point(490, 14);
			this.boolHistSampleCountSecurity.Name = "boolHistSampleCountSecurity";
			// boolHistSecurityClassificationGroupIcon
			this.boolHistSecurityClassificationGroupIcon.Location = new Point(540, 14);
			this.boolHistSecurityClassificationGroupIcon.Name = "boolHistSecurityClassificationGroupIcon";
			// lockBoolHistorize
			this.lockBoolHistorize.Location = new Point(564, 14);
			this.lockBoolHistorize.Name = "lockBoolHistorize";
			// panelBoolStateAlarmEnable
			this.panelBoolStateAlarmEnable.Controls.AddRange(new Control[] {
				this.btnCollapseBoolStateAlarm,
				this.booleanAlarmCheckBox});
			this.panelBoolStateAlarmEnable.Location = new Point(0, 170);
			this.panelBoolStateAlarmEnable.Name = "panelBoolStateAlarmEnable";
			this.panelBoolStateAlarmEnable.Size = new Size(600, 26);
			// btnCollapseBoolStateAlarm
			this.btnCollapseBoolStateAlarm.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseBoolStateAlarm.Cursor = Cursors.Hand;
			this.btnCollapseBoolStateAlarm.Location = new Point(6, 5);
			this.btnCollapseBoolStateAlarm.Name = "btnCollapseBoolStateAlarm";
			this.btnCollapseBoolStateAlarm.Size = new Size(16, 16);
			this.btnCollapseBoolStateAlarm.Click += new EventHandler(this.btnCollapseBoolStateAlarm_Click);
			// booleanAlarmCheckBox
			this.booleanAlarmCheckBox.Location = new Point(28, 3);
			this.booleanAlarmCheckBox.Name = "booleanAlarmCheckBox";
			this.booleanAlarmCheckBox.Size = new Size(250, 20);
			this.booleanAlarmCheckBox.Text = "State alarm";
			this.booleanAlarmCheckBox.Click += new EventHandler(this.booleanAlarmCheckBox_Click);
			// booleanAlarmsPanel
			this.booleanAlarmsPanel.Controls.AddRange(new Control[] {
				this.booleanAlarmsPanel1});
			this.booleanAlarmsPanel.Location = new Point(0, 196);
			this.booleanAlarmsPanel.Name = "booleanAlarmsPanel";
			this.booleanAlarmsPanel.Size = new Size(600, 98);
			// booleanAlarmsPanel1
			this.booleanAlarmsPanel1.Controls.AddRange(new Control[] {
				this.gbBoolStateAlarm});
			this.booleanAlarmsPanel1.Dock = DockStyle.Fill;
			this.booleanAlarmsPanel1.Name = "booleanAlarmsPanel1";
			// gbBoolStateAlarm
			this.gbBoolStateAlarm.Controls.AddRange(new Control[] {
				this.label47,
				this.activeAlarmStateComboBox,
				this.lockBooleanActiveAlarmState,
				this.label48,
				this.textBoxBooleanAlarmPriority,
				this.lockBooleanAlarmPriority,
				this.label49,
				this.textBoxBooleanAlarmMessage,
				this.lockBooleanAlarmMessage,
				this.lblCategory,
				this.cbBoolAlarmCategory,
				this.lockBoolAlarmCategory,
				this.securityBoolAlarmCategory,
				this.label50,
				this.boolTimeDeadband,
				this.lockBoolTimeDeadband,
				this.securityBoolTimeDeadband,
				this.lockBooleanAlarmed});
			this.gbBoolStateAlarm.Dock = DockStyle.Fill;
			this.gbBoolStateAlarm.Name = "gbBoolStateAlarm";
			// label47
			this.label47.Location = new Point(6, 17);
			this.label47.Name = "label47";
			this.label47.Size = new Size(110, 16);
			this.label47.Text = "Active state:";
			// activeAlarmStateComboBox
			this.activeAlarmStateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.activeAlarmStateComboBox.Items.AddRange(new object[] {
				"True",
				"False"});
			this.activeAlarmStateComboBox.Location = new Point(118, 14);
			this.activeAlarmStateComboBox.Name = "activeAlarmStateComboBox";
			this.activeAlarmStateComboBox.Size = new Size(90, 20);
			// lockBooleanActiveAlarmState
			this.lockBooleanActiveAlarmState.Location = new Point(212, 14);
			this.lockBooleanActiveAlarmState.Name = "lockBooleanActiveAlarmState";
			// label48
			this.label48.Location = new Point(262, 17);
			this.label48.Name = "label48";
			this.label48.Size = new Size(110, 16);
			this.label48.Text = "Priority:";
			// textBoxBooleanAlarmPriority
			this.textBoxBooleanAlarmPriority.Location = new Point(374, 14);
			this.textBoxBooleanAlarmPriority.Name = "textBoxBooleanAlarmPriority";
			this.textBoxBooleanAlarmPriority.Size = new Size(90, 20);
			// lockBooleanAlarmPriority
			this.lockBooleanAlarmPriority.Location = new Point(468, 14);
			this.lockBooleanAlarmPriority.Name = "lockBooleanAlarmPriority";
			// label49
			this.label49.Location = new Point(6, 43);
			this.label49.Name = "label49";
			this.label49.Size = new Size(110, 16);
			this.label49.Text = "Alarm message:";
			// textBoxBooleanAlarmMessage
			this.textBoxBooleanAlarmMessage.Location = new Point(118, 40);
			this.textBoxBooleanAlarmMessage.Name = "textBoxBooleanAlarmMessage";
			this.textBoxBooleanAlarmMessage.Size = new Size(300, 20);
			// lockBooleanAlarmMessage
			this.lockBooleanAlarmMessage.Location = new Point(422, 40);
			this.lockBooleanAlarmMessage.Name = "lockBooleanAlarmMessage";
			// lblCategory
			this.lblCategory.Location = new Point(6, 69);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new Size(110, 16);
			this.lblCategory.Text = "Category:";
			// cbBoolAlarmCategory
			this.cbBoolAlarmCategory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBoolAlarmCategory.Items.AddRange(new object[] {
				"Discrete",
				"Process",
				"System",
				"Batch",
				"Software"});
			this.cbBoolAlarmCategory.Location = new Point(118, 66);
			this.cbBoolAlarmCategory.Name = "cbBoolAlarmCategory";
			this.cbBoolAlarmCategory.Size = new Size(90, 20);
			// lockBoolAlarmCategory
			this.lockBoolAlarmCategory.Location = new Point(212, 66);
			this.lockBoolAlarmCategory.Name = "lockBoolAlarmCategory";
			// securityBoolAlarmCategory
			this.securityBoolAlarmCategory.Location = new Point(234, 66);
			this.securityBoolAlarmCategory.Name = "securityBoolAlarmCategory";
			// label50
			this.label50.Location = new Point(262, 69);
			this.label50.Name = "label50";
			this.label50.Size = new Size(110, 16);
			this.label50.Text = "Time deadband:";
			// boolTimeDeadband
			this.boolTimeDeadband.Location = new Point(374, 66);
			this.boolTimeDeadband.Name = "boolTimeDeadband";
			this.boolTimeDeadband.Size = new Size(90, 20);
			// lockBoolTimeDeadband
			this.lockBoolTimeDeadband.Location = new Point(468, 66);
			this.lockBoolTimeDeadband.Name = "lockBoolTimeDeadband";
			// securityBoolTimeDeadband
			this.securityBoolTimeDeadband.Location = new Point(490, 66);
			this.securityBoolTimeDeadband.Name = "securityBoolTimeDeadband";
			// lockBooleanAlarmed
			this.lockBooleanAlarmed.Location = new Point(564, 14);
			this.lockBooleanAlarmed.Name = "lockBooleanAlarmed";
			// panelBoolBadAlarmEnable
			this.panelBoolBadAlarmEnable.Controls.AddRange(new Control[] {
				this.btnCollapseBoolBadAlarm,
				this.booleanBadAlarmedCheckBox});
			this.panelBoolBadAlarmEnable.Location = new Point(0, 294);
			this.panelBoolBadAlarmEnable.Name = "panelBoolBadAlarmEnable";
			this.panelBoolBadAlarmEnable.Size = new Size(600, 26);
			// btnCollapseBoolBadAlarm
			this.btnCollapseBoolBadAlarm.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseBoolBadAlarm.Cursor = Cursors.Hand;
			this.btnCollapseBoolBadAlarm.Location = new Point(6, 5);
			this.btnCollapseBoolBadAlarm.Name = "btnCollapseBoolBadAlarm";
			this.btnCollapseBoolBadAlarm.Size = new Size(16, 16);
			this.btnCollapseBoolBadAlarm.Click += new EventHandler(this.btnCollapseBoolBadAlarm_Click);
			// booleanBadAlarmedCheckBox
			this.booleanBadAlarmedCheckBox.Location = new Point(28, 3);
			this.booleanBadAlarmedCheckBox.Name = "booleanBadAlarmedCheckBox";
			this.booleanBadAlarmedCheckBox.Size = new Size(250, 20);
			this.booleanBadAlarmedCheckBox.Text = "Bad value alarm";
			this.booleanBadAlarmedCheckBox.Click += new EventHandler(this.booleanBadAlarmedCheckBox_Click);
			// panelBoolBadAlarm
			this.panelBoolBadAlarm.Controls.AddRange(new Control[] {
				this.panelBoolBadAlarm1});
			this.panelBoolBadAlarm.Location = new Point(0, 320);
			this.panelBoolBadAlarm.Name = "panelBoolBadAlarm";
			this.panelBoolBadAlarm.Size = new Size(600, 72);
			// panelBoolBadAlarm1
			this.panelBoolBadAlarm1.Controls.AddRange(new Control[] {
				this.gbBoolBadValueAlarm});
			this.panelBoolBadAlarm1.Dock = DockStyle.Fill;
			this.panelBoolBadAlarm1.Name = "panelBoolBadAlarm1";
			// gbBoolBadValueAlarm
			this.gbBoolBadValueAlarm.Controls.AddRange(new Control[] {
				this.label1,
				this.booleanBadPriorityTextBox,
				this.lockBoolBadPVAlarmPriority,
				this.label7,
				this.booleanBadDescAttrNameTextBoxMxReference,
				this.lockBoolBadPVAlarmDscr,
				this.lockBoolBadPVAlarmed});
			this.gbBoolBadValueAlarm.Dock = DockStyle.Fill;
			this.gbBoolBadValueAlarm.Name = "gbBoolBadValueAlarm";
			// label1
			this.label1.Location = new Point(6, 17);
			this.label1.Name = "label1";
			this.label1.Size = new Size(110, 16);
			this.label1.Text = "Priority:";
			// booleanBadPriorityTextBox
			this.booleanBadPriorityTextBox.Location = new Point(118, 14);
			this.booleanBadPriorityTextBox.Name = "booleanBadPriorityTextBox";
			this.booleanBadPriorityTextBox.Size = new Size(90, 20);
			// lockBoolBadPVAlarmPriority
			this.lockBoolBadPVAlarmPriority.Location = new Point(212, 14);
			this.lockBoolBadPVAlarmPriority.Name = "lockBoolBadPVAlarmPriority";
			// label7
			this.label7.Location = new Point(6, 43);
			this.label7.Name = "label7";
			this.label7.Size = new Size(110, 16);
			this.label7.Text = "Alarm message:";
			// booleanBadDescAttrNameTextBoxMxReference
			this.booleanBadDescAttrNameTextBoxMxReference.Location = new Point(118, 40);
			this.booleanBadDescAttrNameTextBoxMxReference.Name = "booleanBadDescAttrNameTextBoxMxReference";
			this.booleanBadDescAttrNameTextBoxMxReference.Size = new Size(300, 20);
			// lockBoolBadPVAlarmDscr
			this.lockBoolBadPVAlarmDscr.Location = new Point(422, 40);
			this.lockBoolBadPVAlarmDscr.Name = "lockBoolBadPVAlarmDscr";
			// lockBoolBadPVAlarmed
			this.lockBoolBadPVAlarmed.Location = new Point(564, 14);
			this.lockBoolBadPVAlarmed.Name = "lockBoolBadPVAlarmed";
			// panelBoolStatEnable
			this.panelBoolStatEnable.Controls.AddRange(new Control[] {
				this.btnCollapseBoolStat,
				this.enableBoolStat});
			this.panelBoolStatEnable.Location = new Point(0, 392);
			this.panelBoolStatEnable.Name = "panelBoolStatEnable";
			this.panelBoolStatEnable.Size = new Size(600, 26);
			// btnCollapseBoolStat
			this.btnCollapseBoolStat.BorderStyle = BorderStyle.FixedSingle;
			this.btnCollapseBoolStat.Cursor = Cursors.Hand;
			this.btnCollapseBoolStat.Location = new Point(6, 5);
			this.btnCollapseBoolStat.Name = "btnCollapseBoolStat";
			this.btnCollapseBoolStat.Size = new Size(16, 16);
			this.btnCollapseBoolStat.Click += new EventHandler(this.btnCollapseBoolStat_Click);
			// enableBoolStat
			this.enableBoolStat.Location = new Point(28, 3);
			this.enableBoolStat.Name = "enableBoolStat";
			this.enableBoolStat.Size = new Size(250, 20);
			this.enableBoolStat.Text = "Statistics";
			this.enableBoolStat.Click += new EventHandler(this.enableBoolStat_Click);
			// panelBoolStat
			this.panelBoolStat.Controls.AddRange(new Control[] {
				this.panelBoolStat1});
			this.panelBoolStat.Location = new Point(0, 418);
			this.panelBoolStat.Name = "panelBoolStat";
			this.panelBoolStat.Size = new Size(600, 46);
			// panelBoolStat1
			this.panelBoolStat1.Controls.AddRange(new Control[] {
				this.gBoxBoolStatistics});
			this.panelBoolStat1.Dock = DockStyle.Fill;
			this.panelBoolStat1.Name = "panelBoolStat1";
			// gBoxBoolStatistics
			this.gBoxBoolStatistics.Controls.AddRange(new Control[] {
				this.enableBoolAutoReset,
				this.lockBoolAutoResetOnBad,
				this.securityBoolAutoResetOnBad,
				this.lblResetBoolStat,
				this.securityBoolReset,
				this.securityGroupBoolStat,
				this.aaLockGroupIcon1});
			this.gBoxBoolStatistics.Dock = DockStyle.Fill;
			this.gBoxBoolStatistics.Name = "gBoxBoolStatistics";
			// enableBoolAutoReset
			this.enableBoolAutoReset.Location = new Point(6, 14);
			this.enableBoolAutoReset.Name = "enableBoolAutoReset";
			this.enableBoolAutoReset.Size = new Size(200, 20);
			this.enableBoolAutoReset.Text = "Auto reset on bad input";
			// lockBoolAutoResetOnBad
			this.lockBoolAutoResetOnBad.Location = new Point(212, 14);
			this.lockBoolAutoResetOnBad.Name = "lockBoolAutoResetOnBad";
			// securityBoolAutoResetOnBad
			this.securityBoolAutoResetOnBad.Location = new Point(234, 14);
			this.securityBoolAutoResetOnBad.Name = "securityBoolAutoResetOnBad";
			// lblResetBoolStat
			this.lblResetBoolStat.Location = new Point(262, 17);
			this.lblResetBoolStat.Name = "lblResetBoolStat";
			this.lblResetBoolStat.Size = new Size(200, 16);
			this.lblResetBoolStat.Text = "Reset statistics";
			// securityBoolReset
			this.securityBoolReset.Location = new Point(490, 14);
			this.securityBoolReset.Name = "securityBoolReset";
			// securityGroupBoolStat
			this.securityGroupBoolStat.Location = new Point(540, 14);
			this.securityGroupBoolStat.Name = "securityGroupBoolStat";
			// aaLockGroupIcon1
			this.aaLockGroupIcon1.Location = new Point(564, 14);
			this.aaLockGroupIcon1.Name = "aaLockGroupIcon1";
			// pictChevronUp
			this.pictChevronUp.Image = new Bitmap(16, 16);
			this.pictChevronUp.Location = new Point(0, 0);
			this.pictChevronUp.Name = "pictChevronUp";
			this.pictChevronUp.Size = new Size(16, 16);
			this.pictChevronUp.Visible = false;
			// pictChevronDown
			this.pictChevronDown.Image = new Bitmap(16, 16);
			this.pictChevronDown.Location = new Point(0, 0);
			this.pictChevronDown.Name = "pictChevronDown";
			this.pictChevronDown.Size = new Size(16, 16);
			this.pictChevronDown.Visible = false;
			// minusImage
			this.minusImage.Location = new Point(0, 0);
			this.minusImage.Name = "minusImage";
			this.minusImage.Size = new Size(16, 16);
			this.minusImage.Visible = false;
			// plusImage
			this.plusImage.Location = new Point(0, 0);
			this.plusImage.Name = "plusImage";
			this.plusImage.Size = new Size(16, 16);
			this.plusImage.Visible = false;
			// attrType
			this.attrType.Text = "";
			this.attrType.Width = 24;
			// attrName
			this.attrName.Text = "Attribute";
			this.attrName.Width = 210;
			// columnHeader1
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 24;
			// columnHeader2
			this.columnHeader2.Text = "Inherited attribute";
			this.columnHeader2.Width = 210;
			// imageListIcons
			this.imageListIcons.ColorDepth = ColorDepth.Depth32Bit;
			this.imageListIcons.ImageSize = new Size(16, 16);
			this.imageListIcons.TransparentColor = Color.Transparent;
			// tabPageGeneral
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Text = "General";
			// UserDefinedEditor
			this.AutoScroll = true;
			this.Controls.AddRange(new Control[] {
				this.myDAListViewPanel,
				this.inheritedDAListViewpanel,
				this.commonConfigPanel,
				this.panelOptionalAnalog,
				this.panelOptionalBool,
				this.pictChevronUp,
				this.pictChevronDown,
				this.minusImage,
				this.plusImage});
			this.Name = "UserDefinedEditor";
			this.Size = new Size(884, 660);
			this.Initialized += new EventHandler(this.UserDefinedEditor_Initialized);
			this.EditorLoaded += new EventHandler(this.UserDefinedEditor_EditorLoaded);
			this.Applied += new EventHandler(this.UserDefinedEditor_Applied);
			this.gBoxBoolStatistics.ResumeLayout(false);
			this.gBoxBoolStatistics.PerformLayout();
			this.panelBoolStat1.ResumeLayout(false);
			this.panelBoolStat.ResumeLayout(false);
			this.panelBoolStatEnable.ResumeLayout(false);
			this.panelBoolStatEnable.PerformLayout();
			this.gbBoolBadValueAlarm.ResumeLayout(false);
			this.gbBoolBadValueAlarm.PerformLayout();
			this.panelBoolBadAlarm1.ResumeLayout(false);
			this.panelBoolBadAlarm.ResumeLayout(false);
			this.panelBoolBadAlarmEnable.ResumeLayout(false);
			this.panelBoolBadAlarmEnable.PerformLayout();
			this.gbBoolStateAlarm.ResumeLayout(false);
			this.gbBoolStateAlarm.PerformLayout();
			this.booleanAlarmsPanel1.ResumeLayout(false);
			this.booleanAlarmsPanel.ResumeLayout(false);
			this.panelBoolStateAlarmEnable.ResumeLayout(false);
			this.panelBoolStateAlarmEnable.PerformLayout();
			this.aaGroupBox1.ResumeLayout(false);
			this.aaGroupBox1.PerformLayout();
			this.panelBoolHistory1.ResumeLayout(false);
			this.panelBoolHistory.ResumeLayout(false);
			this.panelBoolHistoryEnable.ResumeLayout(false);
			this.panelBoolHistoryEnable.PerformLayout();
			this.gBoxBoolMessages.ResumeLayout(false);
			this.gBoxBoolMessages.PerformLayout();
			this.panelBoolMsg.ResumeLayout(false);
			this.panelBool1.ResumeLayout(false);
			this.panelBoolLabelsEnable.ResumeLayout(false);
			this.panelBoolLabelsEnable.PerformLayout();
			this.panelOptionalBool.ResumeLayout(false);
			this.gBoxAnalogStatistics.ResumeLayout(false);
			this.gBoxAnalogStatistics.PerformLayout();
			this.panelAnalogStat.ResumeLayout(false);
			this.panelAnalog1.ResumeLayout(false);
			this.panelAnalogStatEnable.ResumeLayout(false);
			this.panelAnalogStatEnable.PerformLayout();
			this.gbAnalogBadValue.ResumeLayout(false);
			this.gbAnalogBadValue.PerformLayout();
			this.analogAlarmsPanel1.ResumeLayout(false);
			this.analogAlarmsPanel.ResumeLayout(false);
			this.panelAnalogBadAlarmEnable.ResumeLayout(false);
			this.panelAnalogBadAlarmEnable.PerformLayout();
			this.deviationAlarmsGroupBox.ResumeLayout(false);
			this.deviationAlarmsGroupBox.PerformLayout();
			this.panelAnalogTDAlarm1.ResumeLayout(false);
			this.panelAnalogTDAlarm.ResumeLayout(false);
			this.panelAnalogTDAlarmShow.ResumeLayout(false);
			this.panelAnalogTDAlarmShow.PerformLayout();
			this.ROCAlarmsGroupBox.ResumeLayout(false);
			this.ROCAlarmsGroupBox.PerformLayout();
			this.panelAnalogROCAlarm1.ResumeLayout(false);
			this.panelAnalogROCAlarm.ResumeLayout(false);
			this.panelAnalogROCAlarmShow.ResumeLayout(false);
			this.panelAnalogROCAlarmShow.PerformLayout();
			this.levelAlarmsGroupBox.ResumeLayout(false);
			this.levelAlarmsGroupBox.PerformLayout();
			this.panelAnalogLevelAlarm1.ResumeLayout(false);
			this.panelAnalogLevelAlarm.ResumeLayout(false);
			this.panelAnalogLevelAlarmShow.ResumeLayout(false);
			this.panelAnalogLevelAlarmShow.PerformLayout();
			this.historyRateDeadBandPanel.ResumeLayout(false);
			this.historyRateDeadBandPanel.PerformLayout();
			this.groupBoxHistory.ResumeLayout(false);
			this.groupBoxHistory.PerformLayout();
			this.historyPanel1.ResumeLayout(false);
			this.historyPanel.ResumeLayout(false);
			this.historyPanelEnable.ResumeLayout(false);
			this.historyPanelEnable.PerformLayout();
			this.gBoxScaling.ResumeLayout(false);
			this.gBoxScaling.PerformLayout();
			this.scalingPanel1.ResumeLayout(false);
			this.scalingPanel.ResumeLayout(false);
			this.scalingPanelEnable.ResumeLayout(false);
			this.scalingPanelEnable.PerformLayout();
			this.panelOptionalAnalog.ResumeLayout(false);
			this.gbBoolValue.ResumeLayout(false);
			this.gbBoolValue.PerformLayout();
			this.panelBool2.ResumeLayout(false);
			this.gbAnalogValue.ResumeLayout(false);
			this.gbAnalogValue.PerformLayout();
			this.panelAnalog2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.commonConfigPanel.ResumeLayout(false);
			this.commonConfigPanel.PerformLayout();
			this.inheritedDAListViewpanel.ResumeLayout(false);
			this.myDAListViewPanel.ResumeLayout(false);
			this.myDAListViewPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
