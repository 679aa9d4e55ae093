/*
 * Declares the fields of an abstract partial editor form derived from aaBaseEditorForm; being
 * abstract, it can only be created through a derived class. The fields hold controls for an
 * attribute list with add and delete buttons, a name box and type and category selectors, plus the
 * settings groups for analog and discrete attributes: I/O, scaling, history, level, rate-of-change
 * and deviation alarms, bad-value alarms, state alarm and statistics. Many settings pair an input
 * control with an aaLockIcon2 and an aaSecurityClassificationIcon2 field. Alongside these sit
 * label strings, hide flags for collapsible sections, an XmlDocument, three ArrayList fields and
 * three image lists.
 */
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
        /// <summary>
        /// Separate from the analog name, so assigning one leaves the other unchanged and still
        /// null if it was never set.
        /// </summary>
        private string strLastDiscreteAttrName;
        /// <summary>
        /// These label strings start as null until assigned, and any text built from them before
        /// then has nothing to show.
        /// </summary>
        private string strDiscrLabel;
        /// <summary>
        /// A null string with == compares unequal to every non-null string, and calling an instance
        /// method such as Trim on it throws NullReferenceException.
        /// </summary>
        private string strAnalogLabel;
        private string strIntegerLabel;
        private string strFloatLabel;
        private string strDoubleLabel;
        private string strTrueLabel;
        private string strFalseLabel;
        private aaTabPage tabPageGeneral;
        private aaTextBox2 attrNameTextBox;
        /// <summary>
        /// This is the plain Windows Forms ComboBox, not the framework's aaComboBox, so it has only
        /// the standard ComboBox members and events.
        /// </summary>
        private System.Windows.Forms.ComboBox typeComboBox;
        private aaButton deleteAttrButton;
        /// <summary>
        /// attributeListView is an aaListView2, a different type from the aaListView in
        /// inheritedAttributeListView, so code written against one list cannot assume the other's
        /// members.
        /// </summary>
        private aaListView2 attributeListView;
        /// <summary>
        /// A ColumnHeader holds a column's header settings, such as its text and width, not the
        /// cell values, and it appears only after being added to a ListView's Columns collection.
        /// </summary>
        private ColumnHeader attrType;
        private ColumnHeader attrName;
        private aaCheckBox2 booleanAlarmCheckBox;
        /// <summary>
        /// When a WinForms Panel's Visible is false, all of its child controls are hidden too, so
        /// whichever controls are placed in a panel show and hide as one unit.
        /// </summary>
        private Panel commonConfigPanel;
        private aaLabel modeLabel;
        private aaComboBox modeComboBox;
        private aaLabel label3;
        private aaLabel label4;
        /// <summary>
        /// The lock and security fields for these two boxes are declared far below as
        /// lockInputSource, lockOutputDestination, securityInputSource and
        /// securityOutputDestination; keep them together when renaming.
        /// </summary>
        private aaTextBox2 inputSourceTextBox;
        private aaTextBox2 outputDestinationTextBox;
        private aaLabel label5;
        private aaLabel label6;
        /// <summary>
        /// Their lock icons are declared near the end of the field list, as lockOffMsg and
        /// lockOnMsg.
        /// </summary>
        private aaTextBox2 offMsgTextBox;
        private aaTextBox2 onMsgTextBox;
        private Panel myDAListViewPanel;
        private aaLabel label7;
        private Panel inheritedDAListViewpanel;
        private aaLabel label8;
        private aaListView inheritedAttributeListView;
        /// <summary>
        /// These generic names give no hint of which list they belong to; check which Columns
        /// collection they are added to before renaming or removing them.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private aaLabel label9;
        /// <summary>
        /// Its lock icon is lockEngUnits, declared further down with the other I/O lock fields.
        /// </summary>
        private aaTextBox2 engUnitsTextBox;
        private aaCheckBox2 statisticsCheckBox;
        private aaTextBox2 sampleSizeTextBox;
        private aaLabel label10;
        /// <summary>
        /// Its lock icon is lockBooleanActiveAlarmState, declared with the other boolean alarm
        /// locks.
        /// </summary>
        private aaComboBox activeAlarmStateComboBox;
        private aaLabel label12;
        private aaLabel label14;
        private aaLabel label15;
        private aaLabel label16;
        private aaTextBox2 historyForceStoragePeriodTextBox;
        private aaTextBox2 historyValueDeadbandTextBox;
        private aaTextBox2 historyTrendHiTextBox;
        private aaTextBox2 historyTrendLoTextBox;
        private aaCheckBox2 historizeCheckBox;
        private aaLabel historyInterpolationTypeLabel;
        private aaComboBox historyInterpolationTypeComboBox;
        /// <summary>
        /// Each history setting from here to the rate deadband has its own lock and security
        /// classification field named after the setting, so adding a setting means adding both
        /// fields in the same pattern.
        /// </summary>
        private aaLockIcon2 historyInterpolationTypeLockIcon;
        private aaSecurityClassificationIcon2 historyInterpolationTypeSecurity;
        private aaLabel historySampleCountLabel;
        private aaTextBox2 historySampleCountTextBox;
        private aaLockIcon2 historySampleCountLockIcon;
        private aaSecurityClassificationIcon2 historySampleCountSecurity;
        private aaLabel historyRolloverValueLabel;
        private aaTextBox2 historyRolloverValueTextBox;
        private aaLockIcon2 historyRolloverValueLockIcon;
        private aaSecurityClassificationIcon2 historyRolloverValueSecurity;
        /// <summary>
        /// Unlike its neighbours, the swinging door setting has no label field; the check box
        /// carries the setting alone with its lock and security icons.
        /// </summary>
        private aaCheckBox2 historyEnableSwingingDoorCheckBox;
        private aaLockIcon2 historyEnableSwingingDoorLockIcon;
        private aaSecurityClassificationIcon2 historyEnableSwingingDoorSecurity;
        private Panel historyRateDeadBandPanel;
        private aaLabel historyRateDeadBandLabel;
        private aaTextBox2 historyRateDeadBandTextBox;
        private aaLabel historyRateDeadBandUnitsLabel;
        private aaLockIcon2 historyRateDeadBandLockIcon;
        private aaSecurityClassificationIcon2 historyRateDeadBandSecurity;
        private aaLabel label13;
        /// <summary>
        /// The scaling enable check box and its lock, lockScaling, are separate fields; the group
        /// box for the section is gBoxScaling, declared much further down.
        /// </summary>
        private aaCheckBox2 scaledCheckBox;
        private aaComboBox conversionModeComboBox;
        private aaLabel label17;
        private aaCheckBox2 clampEnabledCheckBox;
        private aaLabel label18;
        private aaLabel label19;
        private aaLabel label20;
        private aaLabel label21;
        private aaLabel label22;
        /// <summary>
        /// Raw and engineering-unit limits are six separate boxes, each with its own lock and
        /// security field declared further down, such as lockRawMin and securityRawMin.
        /// </summary>
        private aaTextBox2 rawMinTextBox;
        private aaTextBox2 EUMinTextBox;
        private aaTextBox2 EURangeMinTextBox;
        private aaTextBox2 EURangeMaxTextBox;
        private aaTextBox2 EUMaxTextBox;
        private aaTextBox2 rawMaxTextBox;
        private aaGroupBox levelAlarmsGroupBox;
        /// <summary>
        /// Only the hiHi alarmed check box is declared here; the hi, lo and loLo alarmed check
        /// boxes are declared further down, next to the bad-value fields.
        /// </summary>
        private aaCheckBox2 hiHiAlarmedCheckBox;
        private aaTextBox2 hiHiLimitTextBox;
        private aaTextBox2 loLoLimitTextBox;
        private aaTextBox2 loLimitTextBox;
        private aaTextBox2 hiLimitTextBox;
        private aaTextBox2 hiPriorityTextBox;
        private aaTextBox2 loPriorityTextBox;
        private aaTextBox2 loLoPriorityTextBox;
        private aaTextBox2 hiHiPriorityTextBox;
        /// <summary>
        /// The four level-alarm description boxes share this suffix, as do the ROC, deviation and
        /// bad-value description boxes below; keep the same pattern when adding one.
        /// </summary>
        private aaTextBox2 hiHiDescAttrNameTextBoxMxReference;
        private aaTextBox2 hiDescAttrNameTextBoxMxReference;
        private aaTextBox2 loDescAttrNameTextBoxMxReference;
        private aaTextBox2 loLoDescAttrNameTextBoxMxReference;
        private aaLabel label24;
        private aaLabel label25;
        private aaLabel label26;
        private aaLabel label27;
        /// <summary>
        /// Its lock and security fields are locklevelAlarmValueDeadband and
        /// securitylevelAlarmValueDeadband, declared with the other level-alarm locks.
        /// </summary>
        private aaTextBox2 levelAlarmValueDeadbandTextBox;
        private aaGroupBox ROCAlarmsGroupBox;
        private aaLabel label28;
        private aaLabel label29;
        private aaLabel label30;
        private aaTextBox2 rocDecreasingHiDescAttrNameTextBoxMxReference;
        private aaTextBox2 rocIncreasingHiDescAttrNameTextBoxMxReference;
        private aaTextBox2 rocDecreasingHiPriorityTextBox;
        private aaTextBox2 rocIncreasingHiPriorityTextBox;
        private aaTextBox2 rocDecreasingHiLimitTextBox;
        private aaTextBox2 rocIncreasingHiLimitTextBox;
        private aaCheckBox2 rocDecreasingHiAlarmedCheckBox;
        private aaCheckBox2 rocIncreasingHiAlarmedCheckBox;
        /// <summary>
        /// The rate units are chosen from an aaComboBox, and its lock is lockrocRateUnits;
        /// lblChangesPer and lblUnits, declared near the end, are separate label fields.
        /// </summary>
        private aaComboBox rocRateUnitsComboBox;
        private aaTextBox2 rocEvalPeriodTextBox;
        private aaLabel label32;
        private aaGroupBox deviationAlarmsGroupBox;
        private aaLabel label33;
        private aaLabel label34;
        private aaLabel label35;
        private aaTextBox2 devMajorDescAttrNameTextBoxMxReference;
        private aaTextBox2 devMinorDescAttrNameTextBoxMxReference;
        private aaTextBox2 devMajorPriorityTextBox;
        private aaTextBox2 devMinorPriorityTextBox;
        private aaTextBox2 devMajorLimitTextBox;
        private aaTextBox2 devMinorLimitTextBox;
        private aaCheckBox2 devMajorAlarmedCheckBox;
        private aaCheckBox2 devMinorAlarmedCheckBox;
        private aaLabel label36;
        private aaLabel label37;
        private aaLabel label38;
        /// <summary>
        /// The deviation target box, devTargetTextBox, is declared apart from this group, further
        /// down after the bad-value fields.
        /// </summary>
        private aaTextBox2 devDeadbandTextBox;
        private aaTextBox2 devSettlingPeriodTextBox;
        /// <summary>
        /// Analog and boolean bad-value alarms each get their own check box, priority box and
        /// description box, so changing one kind does not touch the other's fields.
        /// </summary>
        private aaCheckBox2 analogBadAlarmedCheckBox;
        private aaTextBox2 analogBadPriorityTextBox;
        private aaLabel label39;
        private aaLabel label40;
        private aaTextBox2 analogBadDescAttrNameTextBoxMxReference;
        private aaTextBox2 booleanBadDescAttrNameTextBoxMxReference;
        private aaLabel label41;
        private aaLabel label42;
        private aaTextBox2 booleanBadPriorityTextBox;
        private aaCheckBox2 booleanBadAlarmedCheckBox;
        /// <summary>
        /// These three alarmed check boxes belong with hiHiAlarmedCheckBox above; each has its own
        /// lock icon, lockhiAlarmed, lockLoAlarmed and lockLoLoAlarmed.
        /// </summary>
        private aaCheckBox2 hiAlarmedCheckBox;
        private aaCheckBox2 loAlarmedCheckBox;
        private aaCheckBox2 loLoAlarmedCheckBox;
        private aaTextBox2 devTargetTextBox;
        private aaCheckBox2 autoResetOnBadInputCheckBox;
        private aaCheckBox2 checkOutputDiffers;
        /// <summary>
        /// The level, ROC and deviation sections each have one of these panels, while other
        /// collapsible sections use panels with names ending in Enable instead.
        /// </summary>
        private Panel panelAnalogLevelAlarmShow;
        private Panel panelAnalogROCAlarmShow;
        private Panel panelAnalogTDAlarmShow;
        /// <summary>
        /// Every one of these flags starts as false until it is set.
        /// </summary>
        private bool bHideLevelAlarms;
        /// <summary>
        /// There are twelve hide flags, seven for analog sections and five for boolean ones, and
        /// each has a btnCollapse PictureBox field for the same section.
        /// </summary>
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
        /// <summary>
        /// Separate from bHideAnalogStat, so hiding statistics for one attribute kind leaves the
        /// other's flag as it was.
        /// </summary>
        private bool bHideBoolStat;
        /// <summary>
        /// Starts as false, so before any selection is recorded it reads as not discrete.
        /// </summary>
        private bool bLastSelectionIsDiscrete;
        private aaCheckBox2 checkEnableOnOffMsg;
        private aaCheckBox2 checkBoolInvert;
        /// <summary>
        /// These are PictureBox controls, not Image values, so each has its own position, size and
        /// visibility on the form.
        /// </summary>
        private PictureBox minusImage;
        private PictureBox plusImage;
        /// <summary>
        /// A PictureBox cannot receive keyboard focus by default, so these collapse controls are
        /// not reached with the Tab key the way buttons are.
        /// </summary>
        private PictureBox btnCollapseLA;
        private PictureBox btnCollapseROCA;
        private PictureBox btnCollapseTDA;
        private aaLockIcon2 lockInputSource;
        private aaLockIcon2 lockOutputDestination;
        private aaLockIcon2 lockOutputDiffer;
        private aaLockIcon2 lockInvert;
        private aaLockIcon2 lockAutoReset;
        private aaSecurityClassificationIcon2 securityAutoReset;
        /// <summary>
        /// groupBox2 is the standard Windows Forms GroupBox, like gbAnalogBadValue, rather than
        /// aaGroupBox.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private Panel panelBool2;
        private Panel panelAnalog2;
        private aaLabel label1;
        private aaSecurityClassificationIcon2 securitySampleSize;
        private aaLockIcon2 lockSampleSize;
        private aaLockIcon2 lockEngUnits;
        private aaSecurityClassificationIcon2 securityValueDeadband;
        private aaLockIcon2 lockValueDeadband;
        /// <summary>
        /// This deadband box is named without a TextBox suffix, unlike most text box fields; search
        /// for the exact name when tracing its use.
        /// </summary>
        private aaTextBox2 aaValueDeadband;
        private aaSecurityClassificationIcon2 securityOutputDestination;
        private aaSecurityClassificationIcon2 securityInputSource;
        private aaLockIcon2 lockclampEnabled;
        private aaLockIcon2 lockEURangeMin;
        private aaLockIcon2 lockConversionMode;
        private aaLockIcon2 lockEURangeMax;
        private aaLockIcon2 lockEUMax;
        private aaLockIcon2 lockEUMin;
        private aaLockIcon2 lockRawMax;
        private aaLockIcon2 lockRawMin;
        private aaSecurityClassificationIcon2 securityclampEnabled;
        private aaSecurityClassificationIcon2 securityRawMax;
        private aaSecurityClassificationIcon2 securityEUMax;
        private aaSecurityClassificationIcon2 securityEURangeMax;
        private aaSecurityClassificationIcon2 securityEURangeMin;
        private aaSecurityClassificationIcon2 securityEUMin;
        private aaSecurityClassificationIcon2 securityRawMin;
        /// <summary>
        /// Level and boolean time deadbands are separate aaTextBox2 fields, each with its own lock
        /// and security field declared just below.
        /// </summary>
        private aaTextBox2 levelTimeDeadband;
        private aaTextBox2 boolTimeDeadband;
        private aaLabel label48;
        private aaLockIcon2 lockLevelTimDeadband;
        private aaLockIcon2 lockBoolTimeDeadband;
        private aaSecurityClassificationIcon2 securityLevelTimDeadband;
        private aaSecurityClassificationIcon2 securityBoolTimeDeadband;
        private aaSecurityClassificationIcon2 securityHistoryForceStoragePeriod;
        private aaLockIcon2 lockForceStoragePeriod;
        private aaSecurityClassificationIcon2 securityHistoryValueDeadband;
        private aaLockIcon2 lockHistoryValueDeadband;
        private aaSecurityClassificationIcon2 securityHistoryThrendHi;
        private aaLockIcon2 lockHistoryThrendHi;
        private aaSecurityClassificationIcon2 securityHistoryThrendLow;
        private aaLockIcon2 lockHistoryThrendLow;
        private aaLabel label47;
        private aaLabel label49;
        private aaLabel label50;
        /// <summary>
        /// lockBooleanAlarmed is an aaLockGroupIcon2, not an aaLockIcon2; that group type is also
        /// used for the level, ROC, deviation, bad-value, history, scaling and statistics enable
        /// locks.
        /// </summary>
        private aaLockGroupIcon2 lockBooleanAlarmed;
        private aaTextBox2 textBoxBooleanAlarmPriority;
        private aaTextBox2 textBoxBooleanAlarmMessage;
        private aaLockIcon2 lockBooleanActiveAlarmState;
        private aaLockIcon2 lockBooleanAlarmMessage;
        private aaLockIcon2 lockBooleanAlarmPriority;
        private aaLockIcon2 lockBoolBadPVAlarmDscr;
        private aaLockIcon2 lockBoolBadPVAlarmPriority;
        private aaLockGroupIcon2 lockBoolBadPVAlarmed;
        private aaSecurityClassificationIcon2 securitylevelAlarmValueDeadband;
        private aaLockIcon2 locklevelAlarmValueDeadband;
        private aaSecurityClassificationIcon2 securityloLimit;
        private aaLockIcon2 lockloLimit;
        private aaSecurityClassificationIcon2 securityloLoLimit;
        private aaLockIcon2 lockloLoLimit;
        private aaSecurityClassificationIcon2 securityhiLimit;
        private aaLockIcon2 lockhiLimit;
        private aaSecurityClassificationIcon2 securityhiHiLimit;
        private aaLockIcon2 lockhiHiLimit;
        private aaLockIcon2 lockhiHiAlarmed;
        private aaLockIcon2 lockhiAlarmed;
        private aaLockIcon2 lockLoAlarmed;
        private aaLockIcon2 lockLoLoAlarmed;
        /// <summary>
        /// The level-alarm enable lock is a group icon, while each limit, priority and description
        /// under it has its own aaLockIcon2 field.
        /// </summary>
        private aaLockGroupIcon2 locklevelAlarmed;
        private aaLockIcon2 lockloPriority;
        private aaLockIcon2 lockloLoPriority;
        private aaLockIcon2 lockhiPriority;
        private aaLockIcon2 lockhiHiPriority;
        private aaLockIcon2 lockloLoDescAttrName;
        private aaLockIcon2 lockloDescAttrName;
        private aaLockIcon2 lockhiDescAttrName;
        private aaLockIcon2 lockhiHiDescAttrName;
        private aaSecurityClassificationIcon2 securityrocDecreasingHiLimit;
        private aaLockIcon2 lockrocDecreasingHiLimit;
        private aaSecurityClassificationIcon2 securityrocIncreasingHiLimit;
        private aaLockIcon2 lockrocIncreasingHiLimit;
        private aaSecurityClassificationIcon2 securityrocEvalPeriod;
        private aaLockIcon2 lockrocEvalPeriod;
        private aaLockIcon2 lockrocDecreasingHiAlarmed;
        private aaLockIcon2 lockrocIncreasingHiAlarmed;
        private aaLockIcon2 lockrocRateUnits;
        private aaLockIcon2 lockrocDecreasingHiPriority;
        private aaLockIcon2 lockrocIncreasingHiPriority;
        private aaLockIcon2 lockrocDecreasingHiDescAttrName;
        private aaLockIcon2 lockrocIncreasingHiDescAttrName;
        private aaLockIcon2 lockdevMinorPriority;
        private aaLockIcon2 lockdevMajorPriority;
        private aaLockIcon2 lockdevMinorDescAttrName;
        private aaLockIcon2 lockdevMajorDescAttrName;
        private aaLockIcon2 lockdevMinorAlarmed;
        private aaLockIcon2 lockdevMajorAlarmed;
        private aaSecurityClassificationIcon2 securitydevSettlingPeriod;
        private aaLockIcon2 lockdevSettlingPeriod;
        private aaSecurityClassificationIcon2 securitydevDeadband;
        private aaLockIcon2 lockdevDeadband;
        private aaSecurityClassificationIcon2 securitydevTarget;
        private aaLockIcon2 lockdevTarget;
        private aaSecurityClassificationIcon2 securitydevMajorLimit;
        private aaLockIcon2 lockdevMajorLimit;
        private aaSecurityClassificationIcon2 securitydevMinorLimit;
        private aaLockIcon2 lockdevMinorLimit;
        /// <summary>
        /// The analog bad-value alarm uses the same split: a group lock for the enable and separate
        /// locks for priority and description.
        /// </summary>
        private aaLockGroupIcon2 lockanalogBadAlarmed;
        private aaLockIcon2 lockanalogBadPriority;
        private aaLockIcon2 lockanalogBadDescAttrName;
        private ImageList imageListIcons;
        private aaLabel lblName;
        private aaLabel lblDataType;
        /// <summary>
        /// These enable check boxes are separate from the alarmed check boxes for each limit, so
        /// the group's enable and each limit's alarm state are held in different controls.
        /// </summary>
        private aaCheckBox2 deviationAlarmedCheckBox;
        private aaCheckBox2 ROCAlarmedCheckBox;
        private aaCheckBox2 levelAlarmedCheckBox;
        private aaGroupBox gBoxBoolStatistics;
        private aaSecurityClassificationIcon2 securityBoolAutoResetOnBad;
        private aaLockIcon2 lockBoolAutoResetOnBad;
        private aaCheckBox2 enableBoolAutoReset;
        private aaCheckBox2 enableBoolStat;
        private aaGroupBox gBoxAnalogStatistics;
        private aaGroupBox gBoxBoolMessages;
        private aaGroupBox gBoxScaling;
        private aaLockGroupIcon2 lockdeviationAlarmed;
        private aaLockGroupIcon2 lockROCAlarmed;
        private aaLockGroupIcon2 lockHistorize;
        private aaLockGroupIcon2 lockScaling;
        private aaLockGroupIcon2 lockStatistics;
        private aaSecurityClassificationIcon2 aaValueSecurityClassificationIcon;
        private aaLabel categoryLabel;
        /// <summary>
        /// This is also the plain Windows Forms ComboBox rather than aaComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox categoryComboBox;
        private aaLockIcon2 aaValueLockIcon;
        /// <summary>
        /// The analog value uses a text box and the discrete value a check box, each with its own
        /// lock and security icon fields.
        /// </summary>
        private aaTextBox2 aaValueTextBox;
        private aaCheckBox2 aaValueCheckBox;
        private aaLockIcon2 aaDiscreteValueLockIcon;
        private aaSecurityClassificationIcon2 aaDiscreteValueSecurityClassificationIcon;
        private aaButton btnAddBool;
        private aaButton btnAddAnalog;
        /// <summary>
        /// pictChevronUp and pictChevronDown are PictureBox fields like minusImage and plusImage,
        /// not Image values.
        /// </summary>
        private PictureBox pictChevronUp;
        private PictureBox pictChevronDown;
        private aaSecurityClassificationIcon2 securityLogDataChangeEvent;
        private aaLockIcon2 lockLogDataChangeEvent;
        private aaCheckBox2 LogDataChangeEventCheckBox;
        private Panel historyPanelEnable;
        private PictureBox btnCollapseHistory;
        private aaGroupBox groupBoxHistory;
        private Panel scalingPanelEnable;
        private PictureBox btnCollapseScaling;
        /// <summary>
        /// gbBoolValue and gbAnalogValue are separate group boxes, so a control in one is not
        /// inside the other.
        /// </summary>
        private aaGroupBox gbBoolValue;
        private aaSecurityClassificationIcon2 securityBooleanLogDataChangeEvent;
        private aaLockIcon2 lockBooleanLogDataChangeEvent;
        private aaCheckBox2 booleanLogDataChangeEventCheckBox;
        private aaGroupBox gbAnalogValue;
        private aaTextBox2 descTextBox;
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
        /// <summary>
        /// Boolean history has its own historize check box, force storage period box and sample
        /// count box, separate from the analog history fields above.
        /// </summary>
        private aaCheckBox2 historizeBoolCheckBox;
        private aaGroupBox aaGroupBox1;
        private aaLabel lblBoolHistForceStoragePeriod;
        private aaTextBox2 historyBoolForceStoragePeriodTextBox;
        private aaSecurityClassificationIcon2 securityBoolHistoryForceStoragePeriod;
        private aaLockIcon2 lockBoolForceStoragePeriod;
        private aaLockGroupIcon2 lockBoolHistorize;
        /// <summary>
        /// aaSecurityClassificationGroupIcon2 is a different type from
        /// aaSecurityClassificationIcon2, and the group version is used here and for the
        /// statistics, I/O, ROC and deviation sections.
        /// </summary>
        private aaSecurityClassificationGroupIcon2 boolHistSecurityClassificationGroupIcon;
        private aaLabel boolHistSampleCountLabel;
        private aaTextBox2 boolHistSampleCountTextBox;
        private aaLockIcon2 boolHistSampleCountLockIcon;
        private aaSecurityClassificationIcon2 boolHistSampleCountSecurity;
        private Panel panelBoolStateAlarmEnable;
        private PictureBox btnCollapseBoolStateAlarm;
        private Panel panelBoolBadAlarmEnable;
        private PictureBox btnCollapseBoolBadAlarm;
        /// <summary>
        /// Sections here are declared as pairs of Panel fields, one name ending in 1; the two are
        /// separate controls, and hiding one affects the other only if it is its parent.
        /// </summary>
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
        /// <summary>
        /// This generic name does not say which section the lock group belongs to; check where it
        /// is used before changing it.
        /// </summary>
        private aaLockGroupIcon2 aaLockGroupIcon1;
        private Panel panelOptionalAnalog;
        private Panel panelOptionalBool;
        private aaSecurityClassificationIcon2 securityAnalogReset;
        private aaSecurityClassificationIcon2 securityBoolReset;
        private aaGroupBox gbBoolStateAlarm;
        private aaGroupBox gbBoolBadValueAlarm;
        private aaComboBox cbBoolAlarmCategory;
        private aaLabel lblCategory;
        private aaSecurityClassificationIcon2 securityBoolAlarmCategory;
        private aaLockIcon2 lockBoolAlarmCategory;
        private aaSecurityClassificationGroupIcon2 securityGroupBoolStat;
        private aaSecurityClassificationGroupIcon2 securityGroupIO;
        private aaSecurityClassificationGroupIcon2 securityGroupAnalogStat;
        /// <summary>
        /// This is the standard Windows Forms GroupBox, unlike the aaGroupBox used for the other
        /// sections.
        /// </summary>
        private System.Windows.Forms.GroupBox gbAnalogBadValue;
        private aaLabel lblChangesPer;
        private aaLabel lblUnits;
        private aaSecurityClassificationGroupIcon2 securityGroupRateOfChangeAlarm;
        private aaSecurityClassificationGroupIcon2 securityGroupTDA;
        /// <summary>
        /// These three fields have generic numbered names, so their sections are known only from
        /// where they are placed.
        /// </summary>
        private aaSecurityClassificationGroupIcon2 aaSecurityClassificationGroupIcon1;
        /// <summary>
        /// This field has the same name as its own type; C# allows that, and in an expression
        /// inside this class the bare name refers to the field.
        /// </summary>
        private aaSecurityClassificationGroupIcon2 aaSecurityClassificationGroupIcon2;
        private aaSecurityClassificationGroupIcon2 aaSecurityClassificationGroupIcon3;
        private aaLockIcon2 lockOffMsg;
        private aaLockIcon2 lockOnMsg;
        private aaLockGroupIcon2 aaLockGroupIcon4;
        /// <summary>
        /// The plain Windows Forms ComboBox, like the type and category boxes, not aaComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxFieldAttrType;
        private aaLabel lblAttrType;
        /// <summary>
        /// cBoxBoolState is also a plain Windows Forms ComboBox, with only the standard ComboBox
        /// members and events.
        /// </summary>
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
        /// <summary>
        /// The three lists are separate objects, so an attribute added to one is not in the others
        /// unless added to each, and ArrayList.Remove takes out only the first equal entry, leaving
        /// any duplicates.
        /// </summary>
        private ArrayList AnalogAttrList;
        /// <summary>
        /// ImageList is a Component and so implements IDisposable; these three fields start as null
        /// until assigned.
        /// </summary>
        private ImageList m_addAnaImgList;
        /// <summary>
        /// An ImageList is not a child control, so disposing the form does not dispose these unless
        /// they are disposed explicitly or through a container they were added to, such as
        /// components.
        /// </summary>
        private ImageList m_addDiscImgList;
        private ImageList m_delAttrImgList;
    }
}
