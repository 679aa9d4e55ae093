/*
 * Binds the editor's controls to the fields of one user-defined attribute and rebuilds the
 * attribute list from the XML held in the m_CAS data source. UpdateUIControls builds each
 * control's Attribute reference from the selected name plus a dotted field suffix, with one branch
 * for boolean attributes and one for numeric ones. It then sets enabled states from the inherited
 * flag, the read-only flag, the attribute's lock and category, and its access mode. UpdateListView
 * parses the "UserAttrData" XML and lists discrete names, then analog names, each group sorted.
 * Both methods share m_editorIsReadOnly, and UpdateUIControls keeps m_lastAttributeName and
 * m_lastType between calls to skip repeat work.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Xml;
using System.Runtime.InteropServices;   //for StructLayout

using ArchestraEditorFramework;
using IaaEditorFormLib;

namespace UserDefinedEditor
{
	/// <summary>
	/// Summary description for UserDefinedEditor.
	/// </summary>
	 public abstract partial class UserDefinedEditor : aaBaseEditorForm
	{

		#region control events and functions

		/// <summary>
		/// Binds the editor controls to the fields of the selected
		/// attribute and sets their enabled state.
		/// </summary>
		/// <param name="strName">
		/// Name of attribute that is selected
		/// </param>
		/// <param name="bInherited">
		/// Whether the current selected attribute has been inherited
		/// from a base template.
		/// </param>
		/// <param name="type">
		/// Data type of the selected attribute.
		/// </param>
		/// <remarks>
		/// Updates the 
		/// value fields on the user interface with the new 
		/// information.
		/// </remarks>
		private void UpdateUIControls(string strName, bool bInherited, int type)
		{
			//
			// If this attribute name and type are the same as the last update
			// we were called with then ignore this call.  It is unnecessary to
			// update the same information again.
			//
			if ((m_lastAttributeName.Length > 0 )    && (0 == m_lastAttributeName.CompareTo(strName)) && (type == m_lastType))            
				return;
			
			// Recording the pair before any binding makes the next call with the same name and
			// type return early. The guard above needs a non-empty stored name, so the first call
			// and any call with an empty name always run. For example, selecting "Tank1" twice
			// with the same type binds once, but selecting "Tank1" with a new type binds again.
			m_lastAttributeName = strName;
			m_lastType = type;

			// Disable the panel based on editor's ReadOnly status
			if (!m_editorIsReadOnly)
			{
				// On a writable editor this clears any disabling left by the previous selection;
				// the inherited or read-only block further down disables the panels again where
				// needed.
				EnableAllPanels(true);
			}

			// These common fields are bound for every data type, each as the name plus a suffix,
			// so "Tank1" gives "Tank1.AccessMode" and "Tank1.Desc".
			modeComboBox.Attribute = strName + ".AccessMode";
			descTextBox.Attribute = strName + ".Desc";
			descLockIcon.Attribute = strName + ".Desc";			
		
			// The text box, lock icon and security icon share one reference, so all three act on
			// the same input-source field.
			inputSourceTextBox.Attribute = strName + ".Input.InputSource";
			lockInputSource.Attribute = strName + ".Input.InputSource";
            securityInputSource.Attribute = strName + ".Input.InputSource";
			
			outputDestinationTextBox.Attribute = strName + ".Output.OutputDest";
			lockOutputDestination.Attribute = strName + ".Output.OutputDest";
            securityOutputDestination.Attribute = strName + ".Output.OutputDest";
			// The output-differs check box and its lock icon share ".Output.DiffAddr"; its Checked
			// state later decides whether the output destination box is enabled.
			checkOutputDiffers.Attribute = strName + ".Output.DiffAddr";
			lockOutputDiffer.Attribute = strName + ".Output.DiffAddr";
			// Common fields end

			// Determine what is the current data type
			if (type == (int)eDataType.eDataTypeBool)
			{
				// Boolean data type
				UpdateFieldAttributeType(true);  //***** True = Bool False= Number

				// For a boolean attribute the discrete value icons are bound to the bare attribute
				// name, not to a sub-field.
				aaDiscreteValueSecurityClassificationIcon.Attribute = strName;
				aaDiscreteValueSecurityClassificationIcon.Enabled = true;
				
				aaDiscreteValueLockIcon.Attribute = strName;				
				
				// The value text box is pointed at "__dummy" rather than the attribute, because a
				// boolean value is edited through aaValueCheckBox; the numeric branch swaps the
				// two.
				aaValueTextBox.Attribute = "__dummy";
				
				aaValueCheckBox.Attribute = strName;
				
                // Alarm message, priority and category each pair an editor with a lock icon on the
                // same reference.
                textBoxBooleanAlarmMessage.Attribute = strName + ".DescAttrName";
				lockBooleanAlarmMessage.Attribute = strName + ".DescAttrName";

				textBoxBooleanAlarmPriority.Attribute = strName + ".Priority";
				lockBooleanAlarmPriority.Attribute = strName + ".Priority";
				
				cbBoolAlarmCategory.Attribute = strName + ".Category";
				lockBoolAlarmCategory.Attribute = strName + ".Category";
				securityBoolAlarmCategory.Attribute = strName + ".Category";

				// Analog history controls go to "__dummy" and boolean history controls to the
				// attribute; the numeric branch does the opposite.
				UpdateHistoryControls("__dummy");
				UpdateBoolHistoryControls(strName);

                // On/Off Description
				checkEnableOnOffMsg.Attribute = strName + ".UseOffOnMsg";
				// The on/off message fields are bound before checkEnableOnOffMsg_DataChanged is
				// called directly, so that handler sees the new bindings.
				offMsgTextBox.Attribute = strName + ".OffMsg";
				onMsgTextBox.Attribute = strName + ".OnMsg";		
				lockOffMsg.Attribute = strName + ".OffMsg";
				lockOnMsg.Attribute = strName + ".OnMsg";

				// This does the change logic while not firing proper events
				checkEnableOnOffMsg_DataChanged(null,null);

				// More fields
				checkBoolInvert.Attribute = strName + ".InvertValue";
				// The invert check box and its lock share ".InvertValue".
				lockInvert.Attribute = strName + ".InvertValue";

				// Alarm Stuff
				booleanAlarmCheckBox.Attribute = strName + ".Alarmed";
				
				// Fill in the active alarm state
				bool bAlarm = (bool)(GetData(booleanAlarmCheckBox.Attribute, "value"));
				// The active alarm state combo is bound only when ".Alarmed" reads true and gets a
				// null reference otherwise. The unboxing cast above throws if GetData returns null
				// or a non-bool value.
				if (bAlarm)
				{
					activeAlarmStateComboBox.Attribute = strName + ".ActiveAlarmState";
				}
				else
				{
					activeAlarmStateComboBox.Attribute = null;
				}

				
				// The lock icon is bound whatever the alarmed state, so it tracks
				// ".ActiveAlarmState" even while the combo has no reference.
				lockBooleanActiveAlarmState.Attribute = strName + ".ActiveAlarmState";

				// Lock icon
				booleanBadAlarmedCheckBox.Attribute = strName + ".Bad.Alarmed";
				// The bad-value alarm check box, priority and description share the ".Bad." prefix
				// with the analog bad-value controls, on a different set of controls.
				booleanBadPriorityTextBox.Attribute = strName + ".Bad.Priority";
				lockBoolBadPVAlarmPriority.Attribute = strName + ".Bad.Priority";
				booleanBadDescAttrNameTextBoxMxReference.Attribute = strName + ".Bad.DescAttrName";
				lockBoolBadPVAlarmDscr.Attribute = strName + ".Bad.DescAttrName";

				//Boolean DataChange Event
				booleanLogDataChangeEventCheckBox.Attribute = strName + ".LogDataChangeEvent";
				lockBooleanLogDataChangeEvent.Attribute = strName + ".LogDataChangeEvent";
				securityBooleanLogDataChangeEvent.Attribute = strName + ".LogDataChangeEvent";

				//Statistics
				enableBoolStat.Attribute = strName + ".HasStatistics";
				// The auto-reset check box, lock and security icon share
				// ".Stats.AutoResetOnBadInput".
				enableBoolAutoReset.Attribute = strName + ".Stats.AutoResetOnBadInput";
				lockBoolAutoResetOnBad.Attribute = strName + ".Stats.AutoResetOnBadInput";
				securityBoolAutoResetOnBad.Attribute = strName + ".Stats.AutoResetOnBadInput";
				// The security icon and the reset label both act on ".Stats.Reset".
				securityBoolReset.Attribute = strName + ".Stats.Reset";
				lblResetBoolStat.Attribute = strName + ".Stats.Reset";

				// Time Deadband on Boolean alarm
				boolTimeDeadband.Attribute = strName + ".BooleanAlarm.TimeDeadband";
				// The time deadband on the boolean alarm has an editor, a lock and a security icon
				// on one reference.
				lockBoolTimeDeadband.Attribute = strName + ".BooleanAlarm.TimeDeadband";
				securityBoolTimeDeadband.Attribute = strName + ".BooleanAlarm.TimeDeadband";

			}
			else	if (type > (int)eDataType.eDataTypeBool)
			{
				// Numeric data type

				UpdateFieldAttributeType(false);	//***** True = Bool False= Number


				// Right most field
				aaValueLockIcon.Attribute = strName;
				// Numeric branch: any type value above the boolean code lands here. A value below
				// it matches neither branch, so only the common fields are rebound.
				aaValueSecurityClassificationIcon.Attribute = strName;
				aaValueSecurityClassificationIcon.Enabled = true;
				// Hidden Controls
				aaValueCheckBox.Attribute = "__dummy";
				// The numeric value goes to the text box and the check box is pointed at
				// "__dummy", the reverse of the boolean branch.
				aaValueTextBox.Attribute = strName;
				// Other Control
				engUnitsTextBox.Attribute = strName + ".EngUnits";
				lockEngUnits.Attribute = strName + ".EngUnits";
                // The value deadband has an editor, a lock and a security icon on ".Deadband".
                aaValueDeadband.Attribute = strName + ".Deadband";
				lockValueDeadband.Attribute = strName + ".Deadband";
			    securityValueDeadband.Attribute = strName + ".Deadband";

				// Scaling Controls
				scaledCheckBox.Attribute = strName + ".Scaled";
				// Conversion mode and clamp settings are bound with the scaling check box; their
				// enabled state is set later by DoScalingEnableDisableLogic.
				conversionModeComboBox.Attribute = strName + ".ConversionMode";
				lockConversionMode.Attribute = strName + ".ConversionMode";

				clampEnabledCheckBox.Attribute = strName + ".ClampEnabled";
				lockclampEnabled.Attribute = strName + ".ClampEnabled";
                securityclampEnabled.Attribute = strName + ".ClampEnabled";

				// Raw and engineering-unit limits follow one pattern: text box, lock and security
				// icon on the same suffix.
				rawMinTextBox.Attribute = strName + ".RawMin";
				lockRawMin.Attribute = strName + ".RawMin";
                securityRawMin.Attribute = strName + ".RawMin";

				rawMaxTextBox.Attribute = strName + ".RawMax";
				lockRawMax.Attribute = strName + ".RawMax";
                securityRawMax.Attribute = strName + ".RawMax";

				EUMinTextBox.Attribute = strName + ".EngUnitsMin";
				lockEUMin.Attribute = strName + ".EngUnitsMin";
                securityEUMin.Attribute = strName + ".EngUnitsMin";

				EUMaxTextBox.Attribute = strName + ".EngUnitsMax";
				lockEUMax.Attribute = strName + ".EngUnitsMax";
                securityEUMax.Attribute = strName + ".EngUnitsMax";

				// The engineering-unit range bounds use the separate ".EngUnitsRangeMin" and
				// ".EngUnitsRangeMax" fields.
				EURangeMinTextBox.Attribute = strName + ".EngUnitsRangeMin";
				lockEURangeMin.Attribute = strName + ".EngUnitsRangeMin";
                securityEURangeMin.Attribute = strName + ".EngUnitsRangeMin";

				EURangeMaxTextBox.Attribute = strName + ".EngUnitsRangeMax";
				lockEURangeMax.Attribute = strName + ".EngUnitsRangeMax";
                securityEURangeMax.Attribute = strName + ".EngUnitsRangeMax";

				// Hide boolean specific controls
				UpdateBoolHistoryControls("__dummy");

				// History Controls
				UpdateHistoryControls(strName);

			
				// Level Alarm controls
				levelAlarmedCheckBox.Attribute = strName+".LevelAlarmed";
				// Each level (HiHi, Hi, Lo, LoLo) gets an Alarmed check box and lock here, then
				// Limit, Priority and DescAttrName below.
				hiHiAlarmedCheckBox.Attribute = strName+".HiHi.Alarmed";
				lockhiHiAlarmed.Attribute = strName+".HiHi.Alarmed";
				hiAlarmedCheckBox.Attribute = strName+".Hi.Alarmed";
				lockhiAlarmed.Attribute = strName+".Hi.Alarmed";
				loAlarmedCheckBox.Attribute = strName+".Lo.Alarmed";
				lockLoAlarmed.Attribute = strName+".Lo.Alarmed";
				loLoAlarmedCheckBox.Attribute = strName+".LoLo.Alarmed";
				lockLoLoAlarmed.Attribute = strName+".LoLo.Alarmed";

				// Limits carry a security icon, while priorities and descriptions only carry a
				// lock.
				hiHiLimitTextBox.Attribute = strName+".HiHi.Limit";
				lockhiHiLimit.Attribute = strName+".HiHi.Limit";
                securityhiHiLimit.Attribute = strName + ".HiHi.Limit";

				hiLimitTextBox.Attribute = strName+".Hi.Limit";
				lockhiLimit.Attribute = strName+".Hi.Limit";
                securityhiLimit.Attribute = strName + ".Hi.Limit";

				loLimitTextBox.Attribute = strName+".Lo.Limit";
				lockloLimit.Attribute = strName+".Lo.Limit";
                securityloLimit.Attribute = strName + ".Lo.Limit";

				loLoLimitTextBox.Attribute = strName+".LoLo.Limit";
				lockloLoLimit.Attribute = strName+".LoLo.Limit";
                securityloLoLimit.Attribute = strName + ".LoLo.Limit";

				hiHiPriorityTextBox.Attribute = strName+".HiHi.Priority";
				lockhiHiPriority.Attribute = strName+".HiHi.Priority";

				hiPriorityTextBox.Attribute = strName+".Hi.Priority";
				lockhiPriority.Attribute = strName+".Hi.Priority";

				loPriorityTextBox.Attribute = strName+".Lo.Priority";
				lockloPriority.Attribute = strName+".Lo.Priority";

				loLoPriorityTextBox.Attribute = strName+".LoLo.Priority";
				lockloLoPriority.Attribute = strName+".LoLo.Priority";

				// The description fields use the reference-style text boxes, as the bad-value and
				// boolean descriptions do.
				hiHiDescAttrNameTextBoxMxReference.Attribute = strName+".HiHi.DescAttrName";
				lockhiHiDescAttrName.Attribute = strName+".HiHi.DescAttrName";

				hiDescAttrNameTextBoxMxReference.Attribute = strName+".Hi.DescAttrName";
				lockhiDescAttrName.Attribute = strName+".Hi.DescAttrName";

				loDescAttrNameTextBoxMxReference.Attribute = strName+".Lo.DescAttrName";
				lockloDescAttrName.Attribute = strName+".Lo.DescAttrName";

				loLoDescAttrNameTextBoxMxReference.Attribute = strName+".LoLo.DescAttrName";
				lockloLoDescAttrName.Attribute = strName+".LoLo.DescAttrName";

				// The level alarm value deadband and time deadband apply to all four levels, so
				// they sit under ".LevelAlarm" and not under a level prefix.
				levelAlarmValueDeadbandTextBox.Attribute = strName+".LevelAlarm.ValueDeadband";
				locklevelAlarmValueDeadband.Attribute = strName + ".LevelAlarm.ValueDeadband";
				securitylevelAlarmValueDeadband.Attribute = strName + ".LevelAlarm.ValueDeadband";

				// Time Deadband on Level alarms
				levelTimeDeadband.Attribute = strName+".LevelAlarm.TimeDeadband";
				lockLevelTimDeadband.Attribute = strName + ".LevelAlarm.TimeDeadband";
				securityLevelTimDeadband.Attribute = strName + ".LevelAlarm.TimeDeadband";

				// Rate of Change Alarm controls
				ROCAlarmedCheckBox.Attribute = strName+".ROCAlarmed";
				// Rate-of-change alarms cover two directions, IncreasingHi and DecreasingHi, each
				// with Alarmed, Limit, Priority and DescAttrName.
				rocIncreasingHiAlarmedCheckBox.Attribute = strName+".ROC.IncreasingHi.Alarmed";
				lockrocIncreasingHiAlarmed.Attribute = strName+".ROC.IncreasingHi.Alarmed";

				rocDecreasingHiAlarmedCheckBox.Attribute = strName+".ROC.DecreasingHi.Alarmed";
				lockrocDecreasingHiAlarmed.Attribute = strName+".ROC.DecreasingHi.Alarmed";

				rocIncreasingHiLimitTextBox.Attribute = strName+".ROC.IncreasingHi.Limit";
				lockrocIncreasingHiLimit.Attribute = strName+".ROC.IncreasingHi.Limit";
                securityrocIncreasingHiLimit.Attribute = strName + ".ROC.IncreasingHi.Limit";

				rocDecreasingHiLimitTextBox.Attribute = strName+".ROC.DecreasingHi.Limit";
				lockrocDecreasingHiLimit.Attribute = strName+".ROC.DecreasingHi.Limit";
                securityrocDecreasingHiLimit.Attribute = strName + ".ROC.DecreasingHi.Limit";

				rocIncreasingHiPriorityTextBox.Attribute = strName+".ROC.IncreasingHi.Priority";
				lockrocIncreasingHiPriority.Attribute = strName+".ROC.IncreasingHi.Priority";

				rocDecreasingHiPriorityTextBox.Attribute = strName+".ROC.DecreasingHi.Priority";
				lockrocDecreasingHiPriority.Attribute = strName+".ROC.DecreasingHi.Priority";

				rocIncreasingHiDescAttrNameTextBoxMxReference.Attribute = strName+".ROC.IncreasingHi.DescAttrName";
				lockrocIncreasingHiDescAttrName.Attribute = strName+".ROC.IncreasingHi.DescAttrName";

				rocDecreasingHiDescAttrNameTextBoxMxReference.Attribute = strName+".ROC.DecreasingHi.DescAttrName";
				lockrocDecreasingHiDescAttrName.Attribute = strName+".ROC.DecreasingHi.DescAttrName";

				// The rate units and evaluation period are shared by both rate-of-change
				// directions.
				rocRateUnitsComboBox.Attribute = strName+".ROC.Rate.Units";
				lockrocRateUnits.Attribute = strName+".ROC.Rate.Units";

				rocEvalPeriodTextBox.Attribute = strName+".ROC.EvalPeriod";
				lockrocEvalPeriod.Attribute = strName + ".ROC.EvalPeriod";
				securityrocEvalPeriod.Attribute = strName + ".ROC.EvalPeriod";

				// Deviation Alarm controls
				deviationAlarmedCheckBox.Attribute = strName+".DeviationAlarmed";
				// Deviation alarms have Minor and Major levels; their limit boxes bind to
				// ".Tolerance" fields, not ".Limit".
				devMinorAlarmedCheckBox.Attribute = strName+".Dev.Minor.Alarmed";
				lockdevMinorAlarmed.Attribute = strName+".Dev.Minor.Alarmed";

				devMajorAlarmedCheckBox.Attribute = strName+".Dev.Major.Alarmed";
				lockdevMajorAlarmed.Attribute = strName+".Dev.Major.Alarmed";

				devMinorLimitTextBox.Attribute = strName+".Dev.Minor.Tolerance";
				lockdevMinorLimit.Attribute = strName+".Dev.Minor.Tolerance";
				securitydevMinorLimit.Attribute = strName+".Dev.Minor.Tolerance";

				devMajorLimitTextBox.Attribute = strName+".Dev.Major.Tolerance";
				lockdevMajorLimit.Attribute = strName+".Dev.Major.Tolerance";
				securitydevMajorLimit.Attribute = strName+".Dev.Major.Tolerance";

				devMinorPriorityTextBox.Attribute = strName+".Dev.Minor.Priority";
				lockdevMinorPriority.Attribute = strName+".Dev.Minor.Priority";

				devMajorPriorityTextBox.Attribute = strName+".Dev.Major.Priority";
				lockdevMajorPriority.Attribute = strName+".Dev.Major.Priority";

				devMinorDescAttrNameTextBoxMxReference.Attribute = strName+".Dev.Minor.DescAttrName";
				lockdevMinorDescAttrName.Attribute = strName+".Dev.Minor.DescAttrName";

				devMajorDescAttrNameTextBoxMxReference.Attribute = strName+".Dev.Major.DescAttrName";
				lockdevMajorDescAttrName.Attribute = strName+".Dev.Major.DescAttrName";

				// Target, deadband and settling period are shared by both deviation levels.
				devTargetTextBox.Attribute = strName+".Dev.Target";
				lockdevTarget.Attribute = strName+".Dev.Target";
				securitydevTarget.Attribute = strName+".Dev.Target";

				devDeadbandTextBox.Attribute = strName+".Dev.Deadband";
				lockdevDeadband.Attribute = strName+".Dev.Deadband";
				securitydevDeadband.Attribute = strName+".Dev.Deadband";

				devSettlingPeriodTextBox.Attribute = strName+".Dev.SettlingPeriod";
				lockdevSettlingPeriod.Attribute = strName + ".Dev.SettlingPeriod";
				securitydevSettlingPeriod.Attribute = strName + ".Dev.SettlingPeriod";

				// Analog Alarm Stuff
				analogBadAlarmedCheckBox.Attribute = strName+".Bad.Alarmed";
				// The analog bad-value alarm fields mirror the boolean ones under ".Bad.".
				analogBadPriorityTextBox.Attribute = strName+".Bad.Priority";
				lockanalogBadPriority.Attribute = strName+".Bad.Priority";

				analogBadDescAttrNameTextBoxMxReference.Attribute = strName+".Bad.DescAttrName";
				lockanalogBadDescAttrName.Attribute = strName+".Bad.DescAttrName";

				// Analog LogDataChange Event
				LogDataChangeEventCheckBox.Attribute = strName+".LogDataChangeEvent";
				// The analog data-change logging control uses the same field name as the boolean
				// one but separate controls.
				lockLogDataChangeEvent.Attribute = strName + ".LogDataChangeEvent";
				securityLogDataChangeEvent.Attribute = strName + ".LogDataChangeEvent";

				// Analog Value Statistics
				statisticsCheckBox.Attribute = strName+".HasStatistics";
				// The analog statistics add a sample size field that the boolean statistics lack.
				autoResetOnBadInputCheckBox.Attribute = strName+".Stats.AutoResetOnBadInput";
				lockAutoReset.Attribute = strName+".Stats.AutoResetOnBadInput";
				securityAutoReset.Attribute = strName+".Stats.AutoResetOnBadInput";
				sampleSizeTextBox.Attribute = strName+".Stats.SampleSize";
				lockSampleSize.Attribute = strName+".Stats.SampleSize";
				securitySampleSize.Attribute = strName+".Stats.SampleSize";
				// The reset label and its security icon both act on ".Stats.Reset".
				securityAnalogReset.Attribute = strName+".Stats.Reset";
				lblResetAnalogStat.Attribute=strName+".Stats.Reset";
			}

			// The name must be in attrNameTextBox before the access-mode check below, which builds
			// its reference from this text.
			attrNameTextBox.Text = strName;

			
			// OUTPUT DESTINATION

			outputDestinationTextBox.Enabled = (checkOutputDiffers.Checked && (m_lastAccessMode != Convert.ToInt32(eAccessMode.eAccessRO)));

			// Category TAB

			UpdateAttributeCategorySelect();

			// The mode handler is run directly with null arguments to apply its logic for the
			// newly bound attribute.
			modeComboBox_DataChanged(null,null);


			//
			// Need to do special logic if this was an inherited attribute that we
			// just selected.  This is really designed to be a Read Only editor so 
			// disable any editing controls before exiting the function.
			//
			m_selectedAttributeIsInherited = bInherited;
			// Inherited attributes and read-only editors both disable the panels and the category
			// combo; read-only mode also disables the name, type, input source and value controls.
			if (m_selectedAttributeIsInherited || m_editorIsReadOnly)
			{
				EnableAllPanels(false);
				categoryComboBox.Enabled = false;

				if (m_editorIsReadOnly)
				{
					// These controls sit outside the panels, so the read-only case disables them
					// one by one.
					attrNameTextBox.Enabled = false;
					typeComboBox.Enabled = false;
					inputSourceTextBox.Enabled = false;

					// In read-only mode the mode logic runs here and again after the
					// output-differs check is set below.
					DoModeEnableDisableLogic();
					aaValueDeadband.Enabled = false;
					aaValueTextBox.Enabled  = false;
					aaValueCheckBox.Enabled = false;
					aaValueLockIcon.Enabled = false;
					aaDiscreteValueLockIcon.Enabled = false;
				} // if (m_editorIsReadOnly)
				else
				{
					// For an inherited attribute whose value lock state reads 2, the value text
					// box is re-enabled even though the panels were just disabled.
					if ( aaValueLockIcon.GetLockState() == 2 )
						aaValueTextBox.Enabled = true;
				} // else
			} // if (m_selectedAttributeIsInherited || m_editorIsReadOnly)
			else
				categoryComboBox.Enabled = true;

			// Enable security classification icon only for lockable attributes
			// that are unlocked or locked in this object
			if (Convert.ToInt32(m_CAS.get_Data(strName, "attributecategory")) == Convert.ToInt32(MxAttributeCategory.MxCategoryWriteable_USC_Lockable) &&
				(Convert.ToString(m_CAS.get_Data(strName, "lock")).CompareTo("MxUnLocked") == 0 ||
				 Convert.ToString(m_CAS.get_Data(strName, "lock")).CompareTo("MxLockedInMe") == 0) && !m_editorIsReadOnly)
			{
				// Both security icons are enabled only when the category is
				// MxCategoryWriteable_USC_Lockable, the lock reads "MxUnLocked" or "MxLockedInMe",
				// and the editor is writable. This overrides the Enabled set in the type branches.
				aaDiscreteValueSecurityClassificationIcon.Enabled = true;		
				aaValueSecurityClassificationIcon.Enabled = true;
			}
			else
			{
				// Any other category or lock state, or a read-only editor, disables both icons.
				aaDiscreteValueSecurityClassificationIcon.Enabled = false;		
				aaValueSecurityClassificationIcon.Enabled = false;
			}

			// Store whether we are editing an inherited attribute so we can 
			// detect changes.
			if (bInherited != m_lastSelectdedWasInherited)
			{
				// The inherited flag is kept for comparison on the next selection.
				m_lastSelectdedWasInherited = bInherited;
			}

			// The access mode is read back as a name and converted to its numeric value; only
			// read-write allows a separate output address.
			if (GetAccessModeValueFromName(Convert.ToString(m_CAS.get_Data(attrNameTextBox.Text + ".AccessMode", "value"))) == Convert.ToInt32( eAccessMode.eAccessRW))
			{
				checkOutputDiffers.Enabled = true;
			}
			else
			{
				// The box is unchecked before it is disabled so a hidden checked state cannot keep
				// the output destination in use.
				checkOutputDiffers.Checked = false;
				checkOutputDiffers.Enabled = false;
			}

			// The lock icon follows the check box's enabled state.
			lockOutputDiffer.Enabled = checkOutputDiffers.Enabled;

			// This runs after the output-differs state is settled, since the mode logic may depend
			// on it.
			DoModeEnableDisableLogic();

			if (type > (int)eDataType.eDataTypeBool)
			{
				// Numeric types run the scaling and analog group logic; every other type,
				// including values below the boolean code, runs the discrete logic.
				DoScalingEnableDisableLogic();
				DoAnalogGroupEnableDisableLogic();
			}
			else
				DoDiscreteGroupEnableDisableLogic();
			
			//
			// Once the editor is initialized the group panels follow the
			// check boxes.  On the initial display the check boxes may not
			// be filled in yet, so the panels follow the attribute values.
			//
			if (m_bEditorInitialized)
			{
				if ( type > (int)eDataType.eDataTypeBool )
				{
					// After initialization each panel follows its check box. For example, an
					// unchecked levelAlarmedCheckBox disables panelAnalogLevelAlarm.
					panelAnalogLevelAlarm.Enabled = levelAlarmedCheckBox.Checked;
					scalingPanel.Enabled = scaledCheckBox.Checked;
					historyPanel.Enabled = historizeCheckBox.Checked;
					panelAnalogROCAlarm.Enabled = ROCAlarmedCheckBox.Checked;
					panelAnalogTDAlarm.Enabled = deviationAlarmedCheckBox.Checked;
					analogAlarmsPanel.Enabled = analogBadAlarmedCheckBox.Checked;
					panelAnalogStat.Enabled = statisticsCheckBox.Checked;
				}
				else if ( type == (int)eDataType.eDataTypeBool)
				{
					// The boolean panels follow their check boxes the same way.
					panelBoolHistory.Enabled = historizeBoolCheckBox.Checked;
					panelBoolMsg.Enabled     = checkEnableOnOffMsg.Checked;
					booleanAlarmsPanel.Enabled = booleanAlarmCheckBox.Checked;
					panelBoolBadAlarm.Enabled = booleanBadAlarmedCheckBox.Checked;
					panelBoolStat.Enabled = enableBoolStat.Checked;
				}

			} 
			else
			{
				if ( type > (int)eDataType.eDataTypeBool )
				{
					// Before initialization the check boxes may still be empty, so the panels
					// follow the attribute values read through GetData; each cast throws if a
					// value is not a bool.
					panelAnalogLevelAlarm.Enabled = (bool)GetData(levelAlarmedCheckBox.Attribute, "value");
					scalingPanel.Enabled = (bool)GetData(scaledCheckBox.Attribute, "value");
					historyPanel.Enabled = (bool)GetData(historizeCheckBox.Attribute, "value");
					panelAnalogROCAlarm.Enabled = (bool)GetData(ROCAlarmedCheckBox.Attribute, "value");
					panelAnalogTDAlarm.Enabled = (bool)GetData(deviationAlarmedCheckBox.Attribute, "value");
					analogAlarmsPanel.Enabled = (bool)GetData(analogBadAlarmedCheckBox.Attribute, "value");
					panelAnalogStat.Enabled = (bool)GetData(statisticsCheckBox.Attribute, "value");
				}
				else if ( type == (int)eDataType.eDataTypeBool)
				{
					// The boolean panels read their enabling values from the data source in the
					// same way.
					panelBoolHistory.Enabled = (bool)GetData(historizeBoolCheckBox.Attribute, "value");
					panelBoolMsg.Enabled     = (bool)GetData(checkEnableOnOffMsg.Attribute, "value");
					booleanAlarmsPanel.Enabled = (bool)GetData(booleanAlarmCheckBox.Attribute, "value");
					panelBoolBadAlarm.Enabled = (bool)GetData(booleanBadAlarmedCheckBox.Attribute, "value");
					panelBoolStat.Enabled = (bool)GetData(enableBoolStat.Attribute, "value");
				}
			}

		} // End of UpdateUIControls

		#region Update the attribute list 
												  
		/// <summary>
		/// UpdateListView parses the CustomAttrData value embedded in the ME.
		/// The ME constructs a DOM from the Custom Attribute definitions and
		/// updates the list box control on the user defined editor interface.
		/// </summary>
		private  void UpdateListView()
		{
			// The whole attribute set comes from the "UserAttrData" value of m_CAS as one XML
			// string.
			string strXML = (string)m_CAS.get_Data("UserAttrData", "");  

			// An empty string logs a trace and returns without touching the list or the buttons.
			if (strXML.Length <= 0)
			{
				Logger.LogTrace( "CustomAttrData value is not VALID" );
				return;
			}


			// One XmlDocument is created on first use and reused on every later call.
			if (listViewXmlDoc == null)
				listViewXmlDoc = new XmlDocument();

			
			if (listViewXmlDoc == null)
			{
				Logger.LogTrace( "xmlDocument couldnt be created" );
				return;
			}

			try
			{
				// With no resolver set, LoadXml does not fetch external resources named in the
				// XML.
				listViewXmlDoc.XmlResolver = null;
				listViewXmlDoc.LoadXml(strXML);
			}
			catch(Exception Exc)
			{
				// A load failure is only logged; the method carries on and rebuilds the list from
				// the document's current contents.
				Logger.LogError( string.Format("Caught exception on load '{0}'", Exc.Message ) );
			}


			
			// BeginUpdate stops repainting while items are cleared and re-added; the matching
			// EndUpdate comes after the first-item selection.
			attributeListView.BeginUpdate();
			attributeListView.Items.Clear();		// Clear Items			

			//sort the child nodes
			
				if (attrList == null) 
					attrList = new ArrayList(); 
				else 
					attrList.Clear();

				// Populate Boolean attributes in the listview
				int count;
				// Discrete names are taken from each element's first XML attribute by position,
				// while analog names are read by the name "Name".
				string strAttrName;
				XmlNodeList nodes = listViewXmlDoc.GetElementsByTagName("DiscreteAttr");
				count = nodes.Count;

				for (int i = 0;i <count;i++)
				{
                    // Each name is collected into attrList so the group can be sorted before it is
                    // shown.
                    strAttrName = nodes.Item(i).Attributes.Item(0).Value.ToString();
					attrList.Add(strAttrName );
				} // for (int i=0...

				if (attrList.Count > 0)
				{
					// ArrayList.Sort uses the default comparer, so within each group "Pump2" and
					// "Alarm1" become "Alarm1", "Pump2". All discrete items still come before all
					// analog items.
					attrList.Sort();
					for (int i = 0; i < attrList.Count; i++)
					{
						// Each item has null text and image index 0; the attribute name goes into
						// the first sub-item, so it appears in the second column.
						ListViewItem listViewItem = attributeListView.Items.Add(null, 0);		//Assign some Numbers to the images .... bool,int,float
						listViewItem.SubItems.Add((string)attrList[i]);
					}
				}

				// The list is cleared so analog names are not sorted together with discrete names.
				attrList.Clear();
				// Populate Analog attributes in the listview
				XmlNodeList analogAttrNodes = listViewXmlDoc.GetElementsByTagName("AnalogAttr");
				count = analogAttrNodes.Count;

				for (int i = 0; i < count; i++)
				{
					attrList.Add(analogAttrNodes.Item(i).Attributes.GetNamedItem("Name").Value.ToString());	
				} // for (
			
				// Sort attributes
				if (attrList.Count > 0)
				{
					attrList.Sort();
					for (int i = 0; i < attrList.Count; i++)
					{
						// Analog items use image index 1, which sets them apart from discrete
						// items.
						ListViewItem listViewItem = attributeListView.Items.Add(null, 1);		//Assign some Numbers to the images .... bool,int,float
						listViewItem.SubItems.Add((string)attrList[i]);
					}
				}
			

			// Only the first rebuild selects, focuses and scrolls to the first item; later
			// rebuilds leave nothing selected because Items.Clear removed the selection.
			if (!bReceivedFirstDataUpdate) 
			{ 
				bReceivedFirstDataUpdate = true; 
				if (attributeListView.Items.Count > 0) 
				{
					attributeListView.Items[0].Selected = true;	  
					attributeListView.Items[0].Focused = true;
					attributeListView.Items[0].EnsureVisible();
					bListBoxItemChanging = false;
				}
			} 
			attributeListView.EndUpdate();

			// ENABLE/DisABLE Buttons
		   bool bEnable = attributeListView.Items.Count > 0; 
            // The delete button and the name and type controls are enabled only when the list has
            // items and the editor is writable.
            if (m_editorIsReadOnly)
                bEnable = false;
			deleteAttrButton.Enabled = bEnable;
			attrNameTextBox.Enabled  = bEnable;
			cBoxFieldAttrType.Enabled = bEnable;
			typeComboBox.Enabled = bEnable;

		} // End of UpdateListView

		#endregion

		#endregion

		
	} // UserDefinedEditor
} // UserDefinedEditor
