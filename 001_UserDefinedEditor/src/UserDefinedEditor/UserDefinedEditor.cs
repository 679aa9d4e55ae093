namespace UserDefinedEditor
{
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Xml;
    using System.Windows.Forms;
    using ArchestraEditorFramework;

    public abstract partial class UserDefinedEditor : aaBaseEditorForm
    {
        /// <summary>
        /// Both start as null until assigned, so anything that reads them before the first add has
        /// no name to work from.
        /// </summary>
        private string strLastAnalogAttrName;
        private string strLastDiscreteAttrName;
        /// <summary>
        /// These label strings start as null until assigned, and any text built from them before
        /// then has nothing to show.
        /// </summary>
        private string strDiscrLabel;
        private string strAnalogLabel;
        private string strIntegerLabel;
        private string strFloatLabel;
        private string strDoubleLabel;
        private string strTrueLabel;
        private string strFalseLabel;
        private aaTabPage tabPageGeneral;
        private aaTextBox attrNameTextBox;
        /// <summary>
        /// This is the plain Windows Forms ComboBox, not the framework's aaComboBox, so it has only
        /// the standard ComboBox members and events.
        /// </summary>
        private System.Windows.Forms.ComboBox typeComboBox;
        private aaButton deleteAttrButton;
        private aaListView2 attributeListView;
        private ColumnHeader attrType;
        private ColumnHeader attrName;
        private aaCheckBox booleanAlarmCheckBox;
        private Panel commonConfigPanel;
        private aaLabel modeLabel;
        private aaComboBox modeComboBox;
        private aaLabel label3;
        private aaLabel label4;
        private aaTextBoxMxReference inputSourceTextBox;
        private aaTextBoxMxReference outputDestinationTextBox;
        private aaLabel label5;
        private aaLabel label6;
        private aaTextBox offMsgTextBox;
        private aaTextBox onMsgTextBox;
        private Panel myDAListViewPanel;
        private aaLabel label7;
        private Panel inheritedDAListViewpanel;
        private aaLabel label8;
        private aaListView inheritedAttributeListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private aaLabel label9;
        private aaTextBox engUnitsTextBox;
        private aaCheckBox statisticsCheckBox;
        private aaTextBox sampleSizeTextBox;
        private aaLabel label10;
        private aaComboBox activeAlarmStateComboBox;
        private aaLabel label12;
        private aaLabel label14;
        private aaLabel label15;
        private aaLabel label16;
        private aaTextBox historyForceStoragePeriodTextBox;
        private aaTextBox historyValueDeadbandTextBox;
        private aaTextBox historyTrendHiTextBox;
        private aaTextBox historyTrendLoTextBox;
        private aaCheckBox historizeCheckBox;
        private aaLabel historyInterpolationTypeLabel;
        private aaComboBox historyInterpolationTypeComboBox;
        private aaLockIcon historyInterpolationTypeLockIcon;
        private aaSecurityClassificationIcon historyInterpolationTypeSecurity;
        private aaLabel historySampleCountLabel;
        private aaTextBox historySampleCountTextBox;
        private aaLockIcon historySampleCountLockIcon;
        private aaSecurityClassificationIcon historySampleCountSecurity;
        private aaLabel historyRolloverValueLabel;
        private aaTextBox historyRolloverValueTextBox;
        private aaLockIcon historyRolloverValueLockIcon;
        private aaSecurityClassificationIcon historyRolloverValueSecurity;
        private aaCheckBox historyEnableSwingingDoorCheckBox;
        private aaLockIcon historyEnableSwingingDoorLockIcon;
        private aaSecurityClassificationIcon historyEnableSwingingDoorSecurity;
        private Panel historyRateDeadBandPanel;
        private aaLabel historyRateDeadBandLabel;
        private aaTextBox historyRateDeadBandTextBox;
        private aaLabel historyRateDeadBandUnitsLabel;
        private aaLockIcon historyRateDeadBandLockIcon;
        private aaSecurityClassificationIcon historyRateDeadBandSecurity;
        private aaLabel label13;
        private aaCheckBox scaledCheckBox;
        private aaComboBox conversionModeComboBox;
        private aaLabel label17;
        private aaCheckBox clampEnabledCheckBox;
        private aaLabel label18;
        private aaLabel label19;
        private aaLabel label20;
        private aaLabel label21;
        private aaLabel label22;
        private aaTextBox rawMinTextBox;
        private aaTextBox EUMinTextBox;
        private aaTextBox EURangeMinTextBox;
        private aaTextBox EURangeMaxTextBox;
        private aaTextBox EUMaxTextBox;
        private aaTextBox rawMaxTextBox;
        private aaGroupBox levelAlarmsGroupBox;
        private aaCheckBox hiHiAlarmedCheckBox;
        private aaTextBox hiHiLimitTextBox;
        private aaTextBox loLoLimitTextBox;
        private aaTextBox loLimitTextBox;
        private aaTextBox hiLimitTextBox;
        private aaTextBox hiPriorityTextBox;
        private aaTextBox loPriorityTextBox;
        private aaTextBox loLoPriorityTextBox;
        private aaTextBox hiHiPriorityTextBox;
        private aaTextBoxMxReference hiHiDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference hiDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference loDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference loLoDescAttrNameTextBoxMxReference;
        private aaLabel label24;
        private aaLabel label25;
        private aaLabel label26;
        private aaLabel label27;
        private aaTextBox levelAlarmValueDeadbandTextBox;
        private aaGroupBox ROCAlarmsGroupBox;
        private aaLabel label28;
        private aaLabel label29;
        private aaLabel label30;
        private aaTextBoxMxReference rocDecreasingHiDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference rocIncreasingHiDescAttrNameTextBoxMxReference;
        private aaTextBox rocDecreasingHiPriorityTextBox;
        private aaTextBox rocIncreasingHiPriorityTextBox;
        private aaTextBox rocDecreasingHiLimitTextBox;
        private aaTextBox rocIncreasingHiLimitTextBox;
        private aaCheckBox rocDecreasingHiAlarmedCheckBox;
        private aaCheckBox rocIncreasingHiAlarmedCheckBox;
        private aaComboBox rocRateUnitsComboBox;
        private aaTextBox rocEvalPeriodTextBox;
        private aaLabel label32;
        private aaGroupBox deviationAlarmsGroupBox;
        private aaLabel label33;
        private aaLabel label34;
        private aaLabel label35;
        private aaTextBoxMxReference devMajorDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference devMinorDescAttrNameTextBoxMxReference;
        private aaTextBox devMajorPriorityTextBox;
        private aaTextBox devMinorPriorityTextBox;
        private aaTextBox devMajorLimitTextBox;
        private aaTextBox devMinorLimitTextBox;
        private aaCheckBox devMajorAlarmedCheckBox;
        private aaCheckBox devMinorAlarmedCheckBox;
        private aaLabel label36;
        private aaLabel label37;
        private aaLabel label38;
        private aaTextBox devDeadbandTextBox;
        private aaTextBox devSettlingPeriodTextBox;
        private aaCheckBox analogBadAlarmedCheckBox;
        private aaTextBox analogBadPriorityTextBox;
        private aaLabel label39;
        private aaLabel label40;
        private aaTextBoxMxReference analogBadDescAttrNameTextBoxMxReference;
        private aaTextBoxMxReference booleanBadDescAttrNameTextBoxMxReference;
        private aaLabel label41;
        private aaLabel label42;
        private aaTextBox booleanBadPriorityTextBox;
        private aaCheckBox booleanBadAlarmedCheckBox;
        private aaCheckBox hiAlarmedCheckBox;
        private aaCheckBox loAlarmedCheckBox;
        private aaCheckBox loLoAlarmedCheckBox;
        private aaTextBox devTargetTextBox;
        private aaCheckBox autoResetOnBadInputCheckBox;
        private aaCheckBox checkOutputDiffers;
        private Panel panelAnalogLevelAlarmShow;
        private Panel panelAnalogROCAlarmShow;
        private Panel panelAnalogTDAlarmShow;
        /// <summary>
        /// Every one of these flags starts as false until it is set.
        /// </summary>
        private bool bHideLevelAlarms;
        private bool bHideROCAlarms;
        private bool bHideTDAlarms;
        private bool bHideScaling;
        private bool bHideHistory;
        private bool bHideAnalogBadAlarm;
        private bool bHideAnalogStat;
        private bool bHideBoolLabels;
        private bool bHideBoolHistory;
        private bool bHideBoolStateAlarm;
        private bool bHideBoolBadAlarm;
        private bool bHideBoolStat;
        /// <summary>
        /// Starts as false, so before any selection is recorded it reads as not discrete.
        /// </summary>
        private bool bLastSelectionIsDiscrete;
        private aaCheckBox checkEnableOnOffMsg;
        private aaCheckBox checkBoolInvert;
        private PictureBox minusImage;
        private PictureBox plusImage;
        private PictureBox btnCollapseLA;
        private PictureBox btnCollapseROCA;
        private PictureBox btnCollapseTDA;
        private aaLockIcon lockInputSource;
        private aaLockIcon lockOutputDestination;
        private aaLockIcon lockOutputDiffer;
        private aaLockIcon2 lockInvert;
        private aaLockIcon lockAutoReset;
        private aaSecurityClassificationIcon securityAutoReset;
        private System.Windows.Forms.GroupBox groupBox2;
        private Panel panelBool2;
        private Panel panelAnalog2;
        private aaLabel label1;
        private aaSecurityClassificationIcon securitySampleSize;
        private aaLockIcon lockSampleSize;
        private aaLockIcon2 lockEngUnits;
        private aaSecurityClassificationIcon2 securityValueDeadband;
        private aaLockIcon2 lockValueDeadband;
        private aaTextBox aaValueDeadband;
        private aaSecurityClassificationIcon securityOutputDestination;
        private aaSecurityClassificationIcon securityInputSource;
        private aaLockIcon lockclampEnabled;
        private aaLockIcon lockEURangeMin;
        private aaLockIcon lockConversionMode;
        private aaLockIcon lockEURangeMax;
        private aaLockIcon lockEUMax;
        private aaLockIcon lockEUMin;
        private aaLockIcon lockRawMax;
        private aaLockIcon lockRawMin;
        private aaSecurityClassificationIcon securityclampEnabled;
        private aaSecurityClassificationIcon securityRawMax;
        private aaSecurityClassificationIcon securityEUMax;
        private aaSecurityClassificationIcon securityEURangeMax;
        private aaSecurityClassificationIcon securityEURangeMin;
        private aaSecurityClassificationIcon securityEUMin;
        private aaSecurityClassificationIcon securityRawMin;
        private aaTextBox levelTimeDeadband;
        private aaTextBox boolTimeDeadband;
        private aaLabel label48;
        private aaLockIcon lockLevelTimDeadband;
        private aaLockIcon lockBoolTimeDeadband;
        private aaSecurityClassificationIcon securityLevelTimDeadband;
        private aaSecurityClassificationIcon securityBoolTimeDeadband;
        private aaSecurityClassificationIcon securityHistoryForceStoragePeriod;
        private aaLockIcon lockForceStoragePeriod;
        private aaSecurityClassificationIcon securityHistoryValueDeadband;
        private aaLockIcon lockHistoryValueDeadband;
        private aaSecurityClassificationIcon securityHistoryThrendHi;
        private aaLockIcon lockHistoryThrendHi;
        private aaSecurityClassificationIcon securityHistoryThrendLow;
        private aaLockIcon lockHistoryThrendLow;
        private aaLabel label47;
        private aaLabel label49;
        private aaLabel label50;
        private aaLockGroupIcon lockBooleanAlarmed;
        private aaTextBox textBoxBooleanAlarmPriority;
        private aaTextBoxMxReference textBoxBooleanAlarmMessage;
        private aaLockIcon lockBooleanActiveAlarmState;
        private aaLockIcon lockBooleanAlarmMessage;
        private aaLockIcon lockBooleanAlarmPriority;
        private aaLockIcon lockBoolBadPVAlarmDscr;
        private aaLockIcon lockBoolBadPVAlarmPriority;
        private aaLockGroupIcon lockBoolBadPVAlarmed;
        private aaSecurityClassificationIcon securitylevelAlarmValueDeadband;
        private aaLockIcon locklevelAlarmValueDeadband;
        private aaSecurityClassificationIcon securityloLimit;
        private aaLockIcon lockloLimit;
        private aaSecurityClassificationIcon securityloLoLimit;
        private aaLockIcon lockloLoLimit;
        private aaSecurityClassificationIcon securityhiLimit;
        private aaLockIcon lockhiLimit;
        private aaSecurityClassificationIcon securityhiHiLimit;
        private aaLockIcon lockhiHiLimit;
        private aaLockIcon lockhiHiAlarmed;
        private aaLockIcon lockhiAlarmed;
        private aaLockIcon lockLoAlarmed;
        private aaLockIcon lockLoLoAlarmed;
        private aaLockGroupIcon locklevelAlarmed;
        private aaLockIcon lockloPriority;
        private aaLockIcon lockloLoPriority;
        private aaLockIcon lockhiPriority;
        private aaLockIcon lockhiHiPriority;
        private aaLockIcon lockloLoDescAttrName;
        private aaLockIcon lockloDescAttrName;
        private aaLockIcon lockhiDescAttrName;
        private aaLockIcon lockhiHiDescAttrName;
        private aaSecurityClassificationIcon securityrocDecreasingHiLimit;
        private aaLockIcon lockrocDecreasingHiLimit;
        private aaSecurityClassificationIcon securityrocIncreasingHiLimit;
        private aaLockIcon lockrocIncreasingHiLimit;
        private aaSecurityClassificationIcon securityrocEvalPeriod;
        private aaLockIcon lockrocEvalPeriod;
        private aaLockIcon lockrocDecreasingHiAlarmed;
        private aaLockIcon lockrocIncreasingHiAlarmed;
        private aaLockIcon lockrocRateUnits;
        private aaLockIcon lockrocDecreasingHiPriority;
        private aaLockIcon lockrocIncreasingHiPriority;
        private aaLockIcon lockrocDecreasingHiDescAttrName;
        private aaLockIcon lockrocIncreasingHiDescAttrName;
        private aaLockIcon lockdevMinorPriority;
        private aaLockIcon lockdevMajorPriority;
        private aaLockIcon lockdevMinorDescAttrName;
        private aaLockIcon lockdevMajorDescAttrName;
        private aaLockIcon lockdevMinorAlarmed;
        private aaLockIcon lockdevMajorAlarmed;
        private aaSecurityClassificationIcon securitydevSettlingPeriod;
        private aaLockIcon lockdevSettlingPeriod;
        private aaSecurityClassificationIcon securitydevDeadband;
        private aaLockIcon lockdevDeadband;
        private aaSecurityClassificationIcon securitydevTarget;
        private aaLockIcon lockdevTarget;
        private aaSecurityClassificationIcon securitydevMajorLimit;
        private aaLockIcon lockdevMajorLimit;
        private aaSecurityClassificationIcon securitydevMinorLimit;
        private aaLockIcon lockdevMinorLimit;
        private aaLockGroupIcon lockanalogBadAlarmed;
        private aaLockIcon lockanalogBadPriority;
        private aaLockIcon lockanalogBadDescAttrName;
        private ImageList imageListIcons;
        private aaLabel lblName;
        private aaLabel lblDataType;
        private aaCheckBox deviationAlarmedCheckBox;
        private aaCheckBox ROCAlarmedCheckBox;
        private aaCheckBox levelAlarmedCheckBox;
        private aaGroupBox gBoxBoolStatistics;
        private aaSecurityClassificationIcon securityBoolAutoResetOnBad;
        private aaLockIcon lockBoolAutoResetOnBad;
        private aaCheckBox enableBoolAutoReset;
        private aaCheckBox enableBoolStat;
        private aaGroupBox gBoxAnalogStatistics;
        private aaGroupBox gBoxBoolMessages;
        private aaGroupBox gBoxScaling;
        private aaLockGroupIcon lockdeviationAlarmed;
        private aaLockGroupIcon lockROCAlarmed;
        private aaLockGroupIcon lockHistorize;
        private aaLockGroupIcon lockScaling;
        private aaLockGroupIcon lockStatistics;
        private aaSecurityClassificationIcon2 aaValueSecurityClassificationIcon;
        private aaLabel categoryLabel;
        /// <summary>
        /// This is also the plain Windows Forms ComboBox rather than aaComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox categoryComboBox;
        private aaLockIcon2 aaValueLockIcon;
        private aaTextBox2 aaValueTextBox;
        private aaCheckBox2 aaValueCheckBox;
        private aaLockIcon2 aaDiscreteValueLockIcon;
        private aaSecurityClassificationIcon2 aaDiscreteValueSecurityClassificationIcon;
        private aaButton btnAddBool;
        private aaButton btnAddAnalog;
        private PictureBox pictChevronUp;
        private PictureBox pictChevronDown;
        private aaSecurityClassificationIcon2 securityLogDataChangeEvent;
        private aaLockIcon2 lockLogDataChangeEvent;
        private aaCheckBox LogDataChangeEventCheckBox;
        private Panel historyPanelEnable;
        private PictureBox btnCollapseHistory;
        private aaGroupBox groupBoxHistory;
        private Panel scalingPanelEnable;
        private PictureBox btnCollapseScaling;
        private aaGroupBox gbBoolValue;
        private aaSecurityClassificationIcon2 securityBooleanLogDataChangeEvent;
        private aaLockIcon2 lockBooleanLogDataChangeEvent;
        private aaCheckBox booleanLogDataChangeEventCheckBox;
        private aaGroupBox gbAnalogValue;
        private aaTextBoxInternationalized descTextBox;
        private aaLabel descLabel;
        private aaLockIcon2 descLockIcon;
        private Panel panelBoolStatEnable;
        private PictureBox btnCollapseBoolStat;
        private Panel panelBoolLabelsEnable;
        private PictureBox btnCollapseBoolLabels;
        private Panel panelAnalogBadAlarmEnable;
        private PictureBox btnCollapseAnalogBadAlarm;
        private Panel panelAnalogStatEnable;
        private PictureBox btnCollapseAnalogStat;
        private Panel panelBoolHistoryEnable;
        private PictureBox btnCollapseBoolHistory;
        private aaCheckBox historizeBoolCheckBox;
        private aaGroupBox aaGroupBox1;
        private aaLabel lblBoolHistForceStoragePeriod;
        private aaTextBox historyBoolForceStoragePeriodTextBox;
        private aaSecurityClassificationIcon securityBoolHistoryForceStoragePeriod;
        private aaLockIcon lockBoolForceStoragePeriod;
        private aaLockGroupIcon lockBoolHistorize;
        private aaSecurityClassificationGroupIcon boolHistSecurityClassificationGroupIcon;
        private aaLabel boolHistSampleCountLabel;
        private aaTextBox boolHistSampleCountTextBox;
        private aaLockIcon boolHistSampleCountLockIcon;
        private aaSecurityClassificationIcon boolHistSampleCountSecurity;
        private Panel panelBoolStateAlarmEnable;
        private PictureBox btnCollapseBoolStateAlarm;
        private Panel panelBoolBadAlarmEnable;
        private PictureBox btnCollapseBoolBadAlarm;
        private Panel panelBoolStat;
        private Panel panelBoolStat1;
        private Panel panelBoolBadAlarm1;
        private Panel panelBoolBadAlarm;
        private Panel booleanAlarmsPanel1;
        private Panel booleanAlarmsPanel;
        private Panel panelBoolHistory1;
        private Panel panelBoolHistory;
        private Panel panelBoolMsg;
        private Panel panelBool1;
        private Panel panelAnalog1;
        private Panel panelAnalogStat;
        private Panel analogAlarmsPanel1;
        private aaLabel lblResetAnalogStat;
        private aaLabel lblResetBoolStat;
        private Panel analogAlarmsPanel;
        private Panel panelAnalogTDAlarm1;
        private Panel panelAnalogTDAlarm;
        private Panel panelAnalogROCAlarm1;
        private Panel panelAnalogROCAlarm;
        private Panel panelAnalogLevelAlarm1;
        private Panel panelAnalogLevelAlarm;
        private Panel historyPanel1;
        private Panel historyPanel;
        private Panel scalingPanel1;
        private Panel scalingPanel;
        private aaLockGroupIcon aaLockGroupIcon1;
        private Panel panelOptionalAnalog;
        private Panel panelOptionalBool;
        private aaSecurityClassificationIcon securityAnalogReset;
        private aaSecurityClassificationIcon securityBoolReset;
        private aaGroupBox gbBoolStateAlarm;
        private aaGroupBox gbBoolBadValueAlarm;
        private aaComboBox cbBoolAlarmCategory;
        private aaLabel lblCategory;
        private aaSecurityClassificationIcon securityBoolAlarmCategory;
        private aaLockIcon lockBoolAlarmCategory;
        private aaSecurityClassificationGroupIcon securityGroupBoolStat;
        private aaSecurityClassificationGroupIcon securityGroupIO;
        private aaSecurityClassificationGroupIcon securityGroupAnalogStat;
        /// <summary>
        /// This is the standard Windows Forms GroupBox, unlike the aaGroupBox used for the other
        /// sections.
        /// </summary>
        private System.Windows.Forms.GroupBox gbAnalogBadValue;
        private aaLabel lblChangesPer;
        private aaLabel lblUnits;
        private aaSecurityClassificationGroupIcon securityGroupRateOfChangeAlarm;
        private aaSecurityClassificationGroupIcon securityGroupTDA;
        private aaSecurityClassificationGroupIcon aaSecurityClassificationGroupIcon1;
        private aaSecurityClassificationGroupIcon aaSecurityClassificationGroupIcon2;
        private aaSecurityClassificationGroupIcon aaSecurityClassificationGroupIcon3;
        private aaLockIcon lockOffMsg;
        private aaLockIcon lockOnMsg;
        private aaLockGroupIcon aaLockGroupIcon4;
        /// <summary>
        /// The plain Windows Forms ComboBox, like the type and category boxes, not aaComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxFieldAttrType;
        private aaLabel lblAttrType;
        private System.Windows.Forms.ComboBox cBoxBoolState;
        private aaLabel lblBoolState;
        /// <summary>
        /// Starts as null until assigned; anything registered with this container is reachable only
        /// through it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Starts as null until an XmlDocument is assigned, so reading nodes before then throws a
        /// NullReferenceException.
        /// </summary>
        private XmlDocument listViewXmlDoc;
        /// <summary>
        /// ArrayList stores plain object references and accepts nulls and duplicates, so every read
        /// needs a cast, and an item of the wrong type fails only at that cast with an
        /// InvalidCastException.
        /// </summary>
        private ArrayList attrList;
        /// <summary>
        /// Same rules as the list above: untyped entries, nulls and duplicates allowed, and null
        /// itself until assigned.
        /// </summary>
        private ArrayList DiscreteAttrList;
        private ArrayList AnalogAttrList;
        /// <summary>
        /// ImageList is a Component and so implements IDisposable; these three fields start as null
        /// until assigned.
        /// </summary>
        private ImageList m_addAnaImgList;
        private ImageList m_addDiscImgList;
        private ImageList m_delAttrImgList;
    }
}
