/*
 * Supplies a COM-registered concrete editor whose constructor sets the attribute dictionary path,
 * plus event handling for the editor form and a drop-down item type. Each feature checkbox handler
 * first expands its section if it is collapsed, then ties the section panel's Enabled state to the
 * checkbox. Lock state comes from GetData(attributeName + ".Field", "lock") and is compared with
 * "MxLockedInParent". A control is disabled when that field is locked in the parent, when the
 * editor is read-only, or when the object is not a template. List-view handlers delete attributes
 * on Delete and rename the selected attribute when changes are applied.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;

using ArchestraEditorFramework;
using CymeTix;


#region Editor Class UserDefinedEditorEd
/// <summary>
/// COM-visible user defined editor that binds the editor to its attribute dictionary.
/// </summary>
[ClassInterface( ClassInterfaceType.AutoDual )]
[ProgId("ArchestrA.UserDefined.3")]
[Guid("77255CB3-04E8-4ED6-BBBD-6EC948BB962A")]
public sealed class _UserDefinedEditor : UserDefinedEditor.UserDefinedEditor
{

	#region Constructors
	/// <summary>
	/// The only constructor is a simple constructor, setting the dictionary used by the editor
	/// </summary>
	public _UserDefinedEditor()
	{
		Dictionary = "ArchestrA:UserDefined3.aaDCT";
	}


	#endregion
}
#endregion

namespace UserDefinedEditor 
{
	#region public enums

	/// <summary>
	/// eAccessUnknown is -1 and the other members start at 1, so no member has the value 0 and
	/// default(eAccessMode) matches none of them.
	/// </summary>
	public enum eAccessMode
	{
		eAccessUnknown = -1,
		eAccessRO = 1,
		eAccessRW = 2,
		eAccessWO = 3
	}

	/// <summary>
	/// Data type codes; numeric types are greater than eDataTypeBool.
	/// </summary>
	public enum eDataType
	{
		eDataTypeBool = 1
	}
	#endregion

	#region begin UserDefinedEditor class
	public abstract partial class UserDefinedEditor : aaBaseEditorForm
	{

        /// <summary>
        /// When the box is checked and the section is collapsed, the collapse handler is called
        /// with null sender and args to expand it first. The panel's Enabled state then follows the
        /// checkbox.
        /// </summary>
        private void checkEnableOnOffMsg_Click(object sender, System.EventArgs e)
        {
            if (this.checkEnableOnOffMsg.Checked)
            {
                if(this.bHideBoolLabels)
                    btnCollapseBoolLabels_Click(null, null);
            }
            
            this.panelBoolMsg.Enabled = this.checkEnableOnOffMsg.Checked;
            if (this.checkEnableOnOffMsg.Checked)
            {
                // Convert.ToString turns a null lock value into an empty string, so a missing lock
                // counts as unlocked. For example, with the attribute name "Flow" this reads the
                // lock of "Flow.OffMsg".
                bool offMsgLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".OffMsg", "lock"))) ? true : false;
                bool onMsgLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".OnMsg", "lock"))) ? true : false;

                // Each message that is locked in the parent gets its text box, lock icon and label
                // disabled. A message that is not locked is left as it was.
                if (offMsgLocked)
                {
                    this.offMsgTextBox.Enabled = false;
                    this.lockOffMsg.Enabled = false;
                    this.label5.Enabled = false;
                }
                if (onMsgLocked)
                {
                    this.onMsgTextBox.Enabled = false;
                    this.lockOnMsg.Enabled = false;
                    this.label6.Enabled = false;
                }
                // This step runs after the lock checks, so on an instance both lock icons end up
                // disabled even when neither message is locked.
                if (!m_isTemplate)
                {
                    this.lockOnMsg.Enabled = false;
                    this.lockOffMsg.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Follows the same expand-then-enable pattern as the on/off message handler.
        /// </summary>
        private void historizeBoolCheckBox_Click(object sender, System.EventArgs e)
        {
            if (this.historizeBoolCheckBox.Checked)
            {
                if (this.bHideBoolHistory)
                    btnCollapseBoolHistory_Click(null, null);
            }
 
            this.panelBoolHistory.Enabled = this.historizeBoolCheckBox.Checked;
        }

        /// <summary>
        /// Checking the box rebuilds the alarm state combo. Unchecking it clears the combo's
        /// Attribute binding before the panel is disabled.
        /// </summary>
        private void booleanAlarmCheckBox_Click(object sender, System.EventArgs e)
        {
            if (this.booleanAlarmCheckBox.Checked)
            {
               if (this.bHideBoolStateAlarm)
                    btnCollapseBoolStateAlarm_Click(null, null);
               
                RefreshBooleanAlarmStateCombo();
            }
            else
            {
                this.activeAlarmStateComboBox.Attribute = null;
            }

            this.booleanAlarmsPanel.Enabled = this.booleanAlarmCheckBox.Checked;
        }

        /// <summary>
        /// Expands the collapsed bad-alarm section on check, then matches the panel's Enabled state
        /// to the box.
        /// </summary>
        private void booleanBadAlarmedCheckBox_Click(object sender, System.EventArgs e)
        {
            if (this.booleanBadAlarmedCheckBox.Checked)
            {
                if (this.bHideBoolBadAlarm)
                    btnCollapseBoolBadAlarm_Click(null, null);
            }
            
            this.panelBoolBadAlarm.Enabled = this.booleanBadAlarmedCheckBox.Checked;
        }

        /// <summary>
        /// Expands the collapsed statistics section on check, then matches the panel's Enabled
        /// state to the box.
        /// </summary>
        private void enableBoolStat_Click(object sender, System.EventArgs e)
        {
            if (this.enableBoolStat.Checked)
            {
                if (this.bHideBoolStat)
                    btnCollapseBoolStat_Click(null, null);
                
            }

            this.panelBoolStat.Enabled = this.enableBoolStat.Checked;
        }

        /// <summary>
        /// Expands the collapsed level-alarm section on check, then matches the panel's Enabled
        /// state to the box.
        /// </summary>
        private void levelAlarmedCheckBox_Click(object sender, System.EventArgs e)
        {
            if (this.levelAlarmedCheckBox.Checked)
            {
                if (this.bHideLevelAlarms)
                    btnCollapseLA_Click(null, null);
            }
            this.panelAnalogLevelAlarm.Enabled = this.levelAlarmedCheckBox.Checked;
        }


        /// <summary>
        /// Any change of conversion mode reruns the scaling enable/disable rules.
        /// </summary>
        private void conversionModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.DoScalingEnableDisableLogic();
        }

        private void attributeListView_Leave(object sender, System.EventArgs e)
        {
            EnableAddDeleteFunc(true);
        }

 
        /// <summary>
        /// Only Delete with no modifier keys deletes, so Shift+Delete or Ctrl+Delete do nothing.
        /// Exceptions are logged and not rethrown, so a failed delete does not escape the key
        /// event.
        /// </summary>
        private void attributeListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.Modifiers == 0)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Delete:
                            DeleteAttributes();
                            break;
                    }
                }
            }
            catch (Exception eX)
            {
                Logger.LogError("Exception occurred in AttributeListView_KeyDown:" + eX.Message);
            }
        }

        /// <summary>
        /// Each icon is enabled only when all three conditions hold: the field is not locked in the
        /// parent, the editor is not read-only, and the object is a template. For example, a
        /// template with LogDataChangeEvent locked in the parent gets both of its icons disabled.
        /// </summary>
        private void DoDiscreteGroupEnableDisableLogic()
        {
            bool logDataChangeLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".LogDataChangeEvent", "lock"))) ? true : false;
            bool invertValueLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".InvertValue", "lock"))) ? true : false;


            //enable/disable the security icons for secured write
            this.securityBooleanLogDataChangeEvent.Enabled = !logDataChangeLocked && !this.m_bReadOnly && m_isTemplate;
            // The lock icon copies the security icon's state, so the two are always enabled or
            // disabled together.
            this.lockBooleanLogDataChangeEvent.Enabled = this.securityBooleanLogDataChangeEvent.Enabled;
            // InvertValue Security Lock enable/disable
            this.lockInvert.Enabled = !invertValueLocked && !this.m_bReadOnly && m_isTemplate;


        }

        /// <summary>
        /// Applies the discrete rule to three analog fields. EngUnits has only a lock icon, with no
        /// security icon to mirror.
        /// </summary>
        private void DoAnalogGroupEnableDisableLogic()
        {
            bool logDataChangeLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".LogDataChangeEvent", "lock"))) ? true : false;
            bool deadbandLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".Deadband", "lock"))) ? true : false;
            bool engUnitsLocked = ("MxLockedInParent" == Convert.ToString(this.GetData(this.attrNameTextBox.Text + ".EngUnits", "lock"))) ? true : false;


            //enable/disable the security icons for secured write
            this.securityLogDataChangeEvent.Enabled = !logDataChangeLocked && !this.m_bReadOnly && m_isTemplate;
            this.lockLogDataChangeEvent.Enabled = this.securityLogDataChangeEvent.Enabled;
            // Deadband Security Lock enable/disable
            this.securityValueDeadband.Enabled = !deadbandLocked && !this.m_bReadOnly && m_isTemplate;
            this.lockValueDeadband.Enabled = this.securityValueDeadband.Enabled;
          

            // EngUnits Security Lock enable/disable
            this.lockEngUnits.Enabled = !engUnitsLocked && !this.m_bReadOnly && m_isTemplate;


        }


        /// <summary>
        /// This runs only when the list has a selected item.
        /// </summary>
        private void UserDefinedEditor_Applied(object sender, System.EventArgs e)
        {
            if(this.attributeListView.Items.Count > 0 && this.attributeListView.SelectedItems.Count > 0)
            {
                // A non-empty name renames the selected item at its index. An empty name is not
                // applied; instead the text box is refilled from the item's second column.
                if(this.attrNameTextBox.Text!="")
                    this.RenameAttribute(this.attributeListView.SelectedItems[0].Index, this.attrNameTextBox.Text);
                else
                {
                    int index = this.attributeListView.SelectedItems[0].Index;
                    this.attrNameTextBox.Text = this.attributeListView.Items[index].SubItems[1].Text;
                }		
            }
            EnableAddDeleteFunc(true);
            // The name that is kept after apply is stored in strOldAttributeName.
            strOldAttributeName = this.attrNameTextBox.Text;
        }

		private enum DataTypeEnum
		{
			boolIconIndex = 1,
			integerIconIndex = 2,
			floatIconIndex = 3,
			doubleIconIndex = 4
		}
        
		
	} // end UserDefinedEditor class
	#endregion

	#region BEGIN Drop Down Categories

	/// <summary>
	/// Pairs a category code with display text. The code is stored as the int value of
	/// MxAttributeCategory, and ToString returns the text, so list controls that show items through
	/// ToString display that text.
	/// </summary>
	public class AttrCategoryOptions
	{
		private bool m_bDisposed = false;

		public int category;
		public string stringValue;

		public AttrCategoryOptions(IaaEditorFormLib.MxAttributeCategory cat, string str)
		{
			this.category = (int)cat;
			this.stringValue = str;
		}
		public AttrCategoryOptions()
		{

		}

		/// <summary>
		/// Runs Dispose(true) and then suppresses finalization, so the finalizer does not run
		/// Dispose(false) a second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
			}
            m_bDisposed = true;
			// Both disposal paths null the text, so ToString returns null after disposal.
			stringValue = null;
		}

		~AttrCategoryOptions()
		{
			Dispose(false);
		}

		public override string ToString()
		{
			return this.stringValue;
		}
	}
#endregion
}
