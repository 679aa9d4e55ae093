/*
 * Keeps the editor form's controls enabled, visible and positioned to match the attribute being
 * edited. Alarm checkbox handlers decide whether each limit box and its lock and security icons
 * can be used, based on the checkbox, m_editorIsReadOnly and m_isTemplate. While a rename is in
 * progress in attrNameTextBox, tracked through bRenameIsAboutToStart and strOldAttributeName,
 * EnableAddDeleteFunc turns the add and delete buttons off. Collapse buttons hide a panel, move
 * the panels beneath it by that panel's height and record the state in bHide* fields. The feature
 * checkbox handlers reuse those collapse handlers. DoModeEnableDisableLogic and
 * DoScalingEnableDisableLogic read lock and category data through GetData for the attribute named
 * in attrNameTextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime;
using System.Windows.Forms;
using System.Xml.Serialization;
using IaaEditorFormLib;
using ArchestraEditorFramework;

namespace UserDefinedEditor
{
    public abstract partial class UserDefinedEditor : aaBaseEditorForm
    {
        // UD_LockChange_Begin
        #region Lock Change Methods

        private void hiHiAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            // A limit box can be edited only while its alarm is checked and the editor is
            // writable. Its lock and security icons follow the box and also need m_isTemplate, so
            // on an instance they stay disabled. For example, checked, writable and not a template
            // gives an enabled box with disabled icons.
            hiHiLimitTextBox.Enabled = hiHiAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockhiHiLimit.Enabled = hiHiLimitTextBox.Enabled && m_isTemplate;
            securityhiHiLimit.Enabled = hiHiLimitTextBox.Enabled && m_isTemplate;
        }

        /// <summary>
        /// All eight handlers in this region apply the same rule, so a change to the rule has to be
        /// repeated in each of them.
        /// </summary>
        private void hiAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            hiLimitTextBox.Enabled = hiAlarmedCheckBox.Checked && !m_editorIsReadOnly;

            lockhiLimit.Enabled = hiLimitTextBox.Enabled && m_isTemplate;
            securityhiLimit.Enabled = hiLimitTextBox.Enabled && m_isTemplate;
        }

        /// <summary>
        /// Unchecking the alarm disables the box and both icons together, because each icon is
        /// computed from the box's new Enabled value.
        /// </summary>
        private void loAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            loLimitTextBox.Enabled = loAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockloLimit.Enabled = loLimitTextBox.Enabled && m_isTemplate;
            securityloLimit.Enabled = loLimitTextBox.Enabled && m_isTemplate;
        }

        private void loLoAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            loLoLimitTextBox.Enabled = loLoAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockloLoLimit.Enabled = loLoLimitTextBox.Enabled && m_isTemplate;
            securityloLoLimit.Enabled = loLoLimitTextBox.Enabled && m_isTemplate;
        }

        /// <summary>
        /// Rate-of-change limits for increasing values, using the same checkbox, read-only and
        /// template rule as the level limits.
        /// </summary>
        private void rocIncreasingHiAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            rocIncreasingHiLimitTextBox.Enabled = rocIncreasingHiAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockrocIncreasingHiLimit.Enabled = rocIncreasingHiLimitTextBox.Enabled && m_isTemplate;
            securityrocIncreasingHiLimit.Enabled = rocIncreasingHiLimitTextBox.Enabled && m_isTemplate;
        }

        /// <summary>
        /// Rate-of-change limits for decreasing values, with the same gating.
        /// </summary>
        private void rocDecreasingHiAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            rocDecreasingHiLimitTextBox.Enabled = rocDecreasingHiAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockrocDecreasingHiLimit.Enabled = rocDecreasingHiLimitTextBox.Enabled && m_isTemplate;
            securityrocDecreasingHiLimit.Enabled = rocDecreasingHiLimitTextBox.Enabled && m_isTemplate;
        }

        /// <summary>
        /// Deviation limits use the same gating; the minor and major limits each follow their own
        /// checkbox.
        /// </summary>
        private void devMinorAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            devMinorLimitTextBox.Enabled = devMinorAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockdevMinorLimit.Enabled = devMinorLimitTextBox.Enabled && m_isTemplate;
            securitydevMinorLimit.Enabled = devMinorLimitTextBox.Enabled && m_isTemplate;
        }

        private void devMajorAlarmedCheckBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            devMajorLimitTextBox.Enabled = devMajorAlarmedCheckBox.Checked && !m_editorIsReadOnly;
            lockdevMajorLimit.Enabled = devMajorLimitTextBox.Enabled && m_isTemplate;
            securitydevMajorLimit.Enabled = devMajorLimitTextBox.Enabled && m_isTemplate;
        }
        #endregion
        // UD_LockChange_End


        #region new gui methods to support Modify Attributes mode
        private void btnAddBool_EnabledChanged(object sender, System.EventArgs e)
        {

            // Index 1 of the image list holds the enabled picture and index 0 the disabled one.
            // While the list is null, the button keeps whatever image it already has.
            if (m_addDiscImgList != null)
            {
                btnAddBool.Image = m_addDiscImgList.Images[btnAddBool.Enabled == true ? 1 : 0];
            }
        }
        /// <summary>
        /// Uses the same image-swap rule as the Boolean add button, with the analog image list.
        /// </summary>
        private void btnAddAnalog_EnabledChanged(object sender, System.EventArgs e)
        {
            if (m_addAnaImgList != null)
            {
                btnAddAnalog.Image = m_addAnaImgList.Images[btnAddAnalog.Enabled == true ? 1 : 0];
            }
        }


        /// <summary>
        /// Uses the same image-swap rule, here for the delete button.
        /// </summary>
        private void deleteAttrButton_EnabledChanged(object sender, System.EventArgs e)
        {
            if (m_delAttrImgList != null)
            {
                deleteAttrButton.Image = m_delAttrImgList.Images[deleteAttrButton.Enabled == true ? 1 : 0];
            }
        }

        /// <summary>
        /// Text changes disable add and delete only while a rename has begun. The Enter, KeyPress
        /// and KeyDown handlers set that flag. Text set while the flag is clear, such as after
        /// EnableAddDeleteFunc has reset it, leaves the buttons alone.
        /// </summary>
        private void attrNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (bRenameIsAboutToStart)
            {
               EnableAddDeleteFunc(false);

            }
        }

        /// <summary>
        /// Escape puts back the name saved when the box was entered, then asks for add and delete
        /// to be re-enabled. That call also clears the rename flag, unless it returns early.
        /// </summary>
        private void attrNameTextBox_EscapeKeyPressed(object sender, System.EventArgs e)
        {
            attrNameTextBox.Text = strOldAttributeName;
            EnableAddDeleteFunc(true);

        }


        /// <summary>
        /// In read-only mode a request to enable is ignored, but a request to disable still goes
        /// through. Both add buttons follow bEnable. Delete is enabled only when the attribute list
        /// has at least one item. The rename flag is cleared only when the method runs to its end,
        /// so an ignored enable or an empty list leaves the flag set.
        /// </summary>
        public void EnableAddDeleteFunc(bool bEnable)
        {
            // when the editor is readonly (enablin = disabling) will be done
            // in aaBaseEditorForm.Readonly.set
            if (ReadOnly == true)
            {
                if (bEnable == true)
                    return;
            }

            btnAddAnalog.Enabled = bEnable;
            btnAddBool.Enabled = bEnable;


            // With an empty list, an enable request stops here. The Delete button keeps its
            // previous state and bRenameIsAboutToStart stays true.
            if ((bEnable == true) && (attributeListView.Items.Count == 0))
            {
                // we may enable the 2 first buttons, but not the Delete button itself
                return;
            }

            deleteAttrButton.Enabled = bEnable;


            // Reset the flag at the end, not before any flag check occurs!
            bRenameIsAboutToStart = false;

        }


        /// <summary>
        /// Saves the current name so Escape can restore it, and marks a rename as starting as soon
        /// as the box gains focus.
        /// </summary>
        private void attrNameTextBox_Enter(object sender, System.EventArgs e)
        {
            strOldAttributeName = attrNameTextBox.Text;
            bRenameIsAboutToStart = true;

        }

        /// <summary>
        /// Enter and Escape characters do not mark a rename; any other typed character does.
        /// </summary>
        private void attrNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
                return;

            bRenameIsAboutToStart = true;
        }





        /// <summary>
        /// KeyDown also catches Delete and Backspace. Delete raises no KeyPress character, so
        /// without this an edit made only with Delete would not mark a rename. Each such key is
        /// traced before the flag is set.
        /// </summary>
        private void attrNameTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                Logger.LogTrace(string.Format("attrNameTextBox_KeyDown {0} ", e.KeyCode.ToString()));
                bRenameIsAboutToStart = true;

            }
        }

        /// <summary>
        /// Shows or hides the category label and its combo together, so the label never appears
        /// without its combo.
        /// </summary>
        private void ShowCategory(bool bShow)
        {
            Logger.LogTrace(string.Format("ShowCategory called with {0}", bShow.ToString()));
            categoryLabel.Visible = bShow;
            categoryComboBox.Visible = bShow;
        }


        #endregion

        #region Attribute's ListViews handlers

        /// <summary>
        /// Updating ListView items renders the selection status of the control as unpredictable, since the elements
        /// are indexed by integer numbers, so when one unchecks an item in the middle of the list, the control does
        /// updates the selection status of the higher indexed items in the list.
        /// This code forces the selection indicator in the control to be kept as close te reality as possible
        /// </summary>
        /// <param name="sender">Not relevant here</param>
        /// <param name="e">Not relevant here</param>
        private void attributeListView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // When a click leaves nothing selected, the focused item is selected again.
            // m_bForcingAttributeUnselect is true only during that one assignment, so any handler
            // raised by the selection change sees it set.
            if (attributeListView.SelectedItems.Count < 1)
                if (attributeListView.FocusedItem != null)
                {
                    m_bForcingAttributeUnselect = true;
                    attributeListView.FocusedItem.Selected = true;
                    m_bForcingAttributeUnselect = false;
                }
        }

        /// <summary>
        /// Updating ListView items renders the selection status of the control as unpredictable, since the elements
        /// are indexed by integer numbers, so when one unchecks an item in the middle of the list, the control does
        /// updates the selection status of the higher indexed items in the list.
        /// This code forces the selection indicator in the control to be kept as close te reality as possible
        /// </summary>
        /// <param name="sender">Not relevant here</param>
        /// <param name="e">Not relevant here</param>
        private void inheritedAttributeListView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same reselection for the inherited list, with its own flag raised only around the
            // assignment.
            if (inheritedAttributeListView.SelectedItems.Count < 1)
                if (inheritedAttributeListView.FocusedItem != null)
                {
                    m_bForcingInheritedAttributeUnselect = true;
                    inheritedAttributeListView.FocusedItem.Selected = true;
                    m_bForcingInheritedAttributeUnselect = false;
                }
        }
        #endregion

        #region Access mode handlers

        /// <summary>
        /// The order of these Add calls sets the indices DoModeEnableDisableLogic tests: 0 is
        /// input, 1 is input/output and 2 is output.
        /// </summary>
        private void SetAccessModeSource()
        {
            // Should you add a new item here, please make sure to also check/update the code in the DoModeEnableDisableLogic fuction
            //to reflect this change (as sequence /numerical logic is used there)
            modeComboBox.Items.Add(strAccessInput);
            modeComboBox.Items.Add(strAccessInputOutput);
            modeComboBox.Items.Add(strAccessOutput);
        }


        #endregion

        #region Collapsible/Expandable panels manipulation event handlers

        /// <summary>
        /// The collapsed state is recognized by comparing the button image with pictChevronUp.Image
        /// by reference, so button images must always be taken from the two chevron picture boxes.
        /// The height is read first and used in both directions. For example, with a height of 80,
        /// panelAnalog1 moves from Top 300 to 220 and back to 300.
        /// </summary>
        private void btnCollapseAnalogBadAlarm_Click(object sender, System.EventArgs e)
        {
            int nPanelHeight = this.analogAlarmsPanel.Height;

            // Collapsing hides the bad-alarm panel and moves the statistics enable panel and
            // panelAnalog1 up. Expanding moves them back down by the same height.
            if (btnCollapseAnalogBadAlarm.Image == pictChevronUp.Image)
            {                
                btnCollapseAnalogBadAlarm.Image = pictChevronDown.Image;
                this.analogAlarmsPanel.Visible = false;
                bHideAnalogBadAlarm = true;

                // move up a level
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top - nPanelHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top - nPanelHeight;
            }
            else
            {
                btnCollapseAnalogBadAlarm.Image = pictChevronUp.Image;
                this.analogAlarmsPanel.Visible = true;
                bHideAnalogBadAlarm = false;

                // move down a level
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top + nPanelHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top + nPanelHeight;
            }
        }

        /// <summary>
        /// Only visibility, the image and bHideAnalogStat change here; no other panel's Top is
        /// adjusted.
        /// </summary>
        private void btnCollapseAnalogStat_Click(object sender, System.EventArgs e)
        {
            if (btnCollapseAnalogStat.Image == pictChevronUp.Image)
            {                
                btnCollapseAnalogStat.Image = pictChevronDown.Image;
                this.panelAnalog1.Visible = false;
                bHideAnalogStat = true;

            }
            else
            {
                btnCollapseAnalogStat.Image = pictChevronUp.Image;
                this.panelAnalog1.Visible = true;
                bHideAnalogStat = false;
            }
        }

        /// <summary>
        /// Each Boolean collapse handler moves exactly the panels that come after its own section.
        /// Labels moves eight controls, history six, state alarm four, bad alarm two and statistics
        /// none. If labels is 60 high and history 50, collapsing both lifts panelBoolStat by 110.
        /// Reopening them in either order puts it back, because each move is undone by the same
        /// height.
        /// </summary>
        private void btnCollapseBoolLabels_Click(object sender, System.EventArgs e)
        {
            int nPanelHeight = this.panelBool1.Height;

            if (btnCollapseBoolLabels.Image == pictChevronUp.Image)
            {                
                // Collapse branch: sets the down chevron, hides panelBool1, sets bHideBoolLabels
                // and lifts all eight following controls by the saved height.
                btnCollapseBoolLabels.Image = pictChevronDown.Image;
                this.panelBool1.Visible = false;
                bHideBoolLabels = true;
                this.panelBoolHistoryEnable.Top = this.panelBoolHistoryEnable.Top - nPanelHeight;
                this.panelBoolHistory.Top = this.panelBoolHistory.Top - nPanelHeight;
                this.panelBoolStateAlarmEnable.Top = this.panelBoolStateAlarmEnable.Top - nPanelHeight;
                this.booleanAlarmsPanel.Top = this.booleanAlarmsPanel.Top - nPanelHeight;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top - nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top - nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top - nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top - nPanelHeight;
            }
            else
            {
                btnCollapseBoolLabels.Image = pictChevronUp.Image;
                this.panelBool1.Visible = true;
                bHideBoolLabels = false;
                this.panelBoolHistoryEnable.Top = this.panelBoolHistoryEnable.Top + nPanelHeight;
                this.panelBoolHistory.Top = this.panelBoolHistory.Top + nPanelHeight;
                this.panelBoolStateAlarmEnable.Top = this.panelBoolStateAlarmEnable.Top + nPanelHeight;
                this.booleanAlarmsPanel.Top = this.booleanAlarmsPanel.Top + nPanelHeight;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top + nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top + nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top + nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top + nPanelHeight;
            }
        }

        /// <summary>
        /// Moves the state alarm, bad alarm and statistics panels with their enable panels, but not
        /// the labels panel above.
        /// </summary>
        private void btnCollapseBoolHistory_Click(object sender, System.EventArgs e)
        {
            int nPanelHeight = this.panelBoolHistory.Height;

            if (btnCollapseBoolHistory.Image == pictChevronUp.Image)
            {                
                btnCollapseBoolHistory.Image = pictChevronDown.Image;
                this.panelBoolHistory.Visible = false;
                bHideBoolHistory = true;
                this.panelBoolStateAlarmEnable.Top = this.panelBoolStateAlarmEnable.Top - nPanelHeight;
                this.booleanAlarmsPanel.Top = this.booleanAlarmsPanel.Top - nPanelHeight;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top - nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top - nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top - nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top - nPanelHeight;
            }
            else
            {
                btnCollapseBoolHistory.Image = pictChevronUp.Image;
                this.panelBoolHistory.Visible = true;
                bHideBoolHistory = false;
                this.panelBoolStateAlarmEnable.Top = this.panelBoolStateAlarmEnable.Top + nPanelHeight;
                this.booleanAlarmsPanel.Top = this.booleanAlarmsPanel.Top + nPanelHeight;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top + nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top + nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top + nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top + nPanelHeight;
            }

        }

        /// <summary>
        /// The height comes from booleanAlarmsPanel, and only the bad alarm and statistics groups
        /// below it move.
        /// </summary>
        private void btnCollapseBoolStateAlarm_Click(object sender, System.EventArgs e)
        {
            int nPanelHeight = this.booleanAlarmsPanel.Height;

            if (btnCollapseBoolStateAlarm.Image == pictChevronUp.Image)
            {                
                btnCollapseBoolStateAlarm.Image = pictChevronDown.Image;
                this.booleanAlarmsPanel.Visible = false;
                bHideBoolStateAlarm = true;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top - nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top - nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top - nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top - nPanelHeight;
            }
            else
            {
                btnCollapseBoolStateAlarm.Image = pictChevronUp.Image;
                this.booleanAlarmsPanel.Visible = true;
                bHideBoolStateAlarm = false;
                this.panelBoolBadAlarmEnable.Top = this.panelBoolBadAlarmEnable.Top + nPanelHeight;
                this.panelBoolBadAlarm.Top = this.panelBoolBadAlarm.Top + nPanelHeight;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top + nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top + nPanelHeight;
            }

        }

        /// <summary>
        /// Only the statistics enable panel and the statistics panel sit below the bad alarm
        /// section, so only they move.
        /// </summary>
        private void btnCollapseBoolBadAlarm_Click(object sender, System.EventArgs e)
        {
            int nPanelHeight = this.panelBoolBadAlarm.Height;

            if (btnCollapseBoolBadAlarm.Image == pictChevronUp.Image)
            {                
                btnCollapseBoolBadAlarm.Image = pictChevronDown.Image;
                this.panelBoolBadAlarm.Visible = false;
                bHideBoolBadAlarm = true;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top - nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top - nPanelHeight;
            }
            else
            {
                btnCollapseBoolBadAlarm.Image = pictChevronUp.Image;
                this.panelBoolBadAlarm.Visible = true;
                bHideBoolBadAlarm = false;
                this.panelBoolStatEnable.Top = this.panelBoolStatEnable.Top + nPanelHeight;
                this.panelBoolStat.Top = this.panelBoolStat.Top + nPanelHeight;
            }
        }

        /// <summary>
        /// The Boolean statistics panel moves nothing else; only its visibility, image and flag
        /// toggle.
        /// </summary>
        private void btnCollapseBoolStat_Click(object sender, System.EventArgs e)
        {
            if (btnCollapseBoolStat.Image == pictChevronUp.Image)
            {               
                btnCollapseBoolStat.Image = pictChevronDown.Image;
                this.panelBoolStat.Visible = false;
                bHideBoolStat = true;
            }
            else
            {
                btnCollapseBoolStat.Image = pictChevronUp.Image;
                this.panelBoolStat.Visible = true;
                bHideBoolStat = false;
            }
        }
        #endregion

        #region Boolean State alarm handlers

        /// <summary>
        /// Both message handlers call the same refresh, so the combo is bound again whenever either
        /// message text changes.
        /// </summary>
        private void offMsgTextBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            RefreshBooleanAlarmStateCombo();
        }

        private void onMsgTextBox_DataChanged(object sender, ArchestraEditorFramework.DataChangeEventArgs e)
        {
            RefreshBooleanAlarmStateCombo();
        }
        /// <summary>
        /// Does nothing until the editor is initialized, when the Boolean alarm is unchecked, when
        /// the name is empty, or when the type combo does not show the discrete label. Otherwise it
        /// binds the combo to the name plus ".ActiveAlarmState"; for example, Pump1 becomes
        /// Pump1.ActiveAlarmState.
        /// </summary>
        private void RefreshBooleanAlarmStateCombo()
        {
            if (m_bEditorInitialized == false)
            {
                return;
            }
            if (booleanAlarmCheckBox.Checked == false)
            {
                return;
            }

            if (attrNameTextBox.Text.Length > 0)
            {
                if (cBoxFieldAttrType.Text == strDiscrLabel)
                {
               
                    activeAlarmStateComboBox.Attribute = attrNameTextBox.Text + ".ActiveAlarmState";
                 
                }
            }
        }

        #endregion

        #region Mode group settings
        /// <summary>
        /// Works out which mode-related controls to enable from three inputs: the selected access
        /// mode, the attribute's lock state in its parent, and its attribute category. Every flag
        /// starts false and only the branch for the selected index sets any of them. Any other
        /// index, such as -1 when nothing is selected, therefore disables every control handled at
        /// the end.
        /// </summary>
        private void DoModeEnableDisableLogic()
        {
            if (attrNameTextBox.Text.Length <= 0)
                return;

            bool modeInputSource = false;
            bool modeOutputDestination = false;
            bool modeOutputDiffers = false;
            bool modeValue = false;
            bool modeValueLock = false;
            bool modeValueSecurity = false;
            bool modeValueDeadband = false;

            bool bAttrXLockedInTemplate = false;
            bool bDeadbandLockedInTemplate = false;
            bool bAttrXTypeReadOnly = false;
            bool bAttrXTypeInput = false;
            bool bAttrXTypeInputOutput = false;


            // The attribute, and separately its deadband, count as locked in the template only
            // when the lock data converts to exactly "MxLockedInParent". Any other text counts as
            // unlocked.
            if (Convert.ToString(GetData(attrNameTextBox.Text, "lock")).CompareTo("MxLockedInParent") != 0)
                bAttrXLockedInTemplate = false;
            else
                bAttrXLockedInTemplate = true;

            if (Convert.ToString(GetData(attrNameTextBox.Text + ".Deadband", "lock")).CompareTo("MxLockedInParent") != 0)
                bDeadbandLockedInTemplate = false;
            else
                bDeadbandLockedInTemplate = true;


            // bAttrXTypeReadOnly and bAttrXTypeInputOutput come out identical: true for any
            // category other than SystemSetsOnly and Calculated. bAttrXTypeInput also excludes
            // Constant. For example, a Constant attribute has the first two true and Input false.
            int nAttributeCategory = Convert.ToInt32(GetData(attrNameTextBox.Text, "attributecategory"));


            bAttrXTypeReadOnly = !((nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_SystemSetsOnly)) ||
                                       (nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_Calculated)));


            bAttrXTypeInput = !((nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_SystemSetsOnly)) ||
                                   (nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_Constant)) ||
                                   (nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_Calculated)));


            bAttrXTypeInputOutput = !((nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_SystemSetsOnly)) ||
                                         (nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_Calculated)));


            // Input mode turns on only the input source. The deadband is enabled unless it is
            // locked in the template.
            if (modeComboBox.SelectedIndex == 0)
            {
                //input
                modeInputSource = true;
                modeValue = false;
                modeValueLock = false;
                modeValueSecurity = false;


                if (bDeadbandLockedInTemplate == true)
                    modeValueDeadband = false;
                else
                    modeValueDeadband = true;
            }
            else if (modeComboBox.SelectedIndex == 1)
            {
                //inputoutput
                modeInputSource = true;
                // The output destination follows the "differs" checkbox, and that checkbox is
                // enabled only in this mode.
                modeOutputDestination = checkOutputDiffers.Checked;
                modeOutputDiffers = true;

                // In input/output mode the value lock also requires the category to be exactly
                // Writeable_USC_Lockable, on top of being a template with a writable category.
                if (m_isTemplate == true && bAttrXTypeInputOutput == true && nAttributeCategory == Convert.ToInt32(MxAttributeCategory.MxCategory_Writeable_USC_Lockable))
                    modeValueLock = true;
                else
                    modeValueLock = false;


                // Security is offered only when the attribute is not locked in the parent and its
                // category allows input.
                if (bAttrXLockedInTemplate == false && bAttrXTypeInput == true)
                    modeValueSecurity = true;
                else
                    modeValueSecurity = false;

                if (bDeadbandLockedInTemplate == true)
                    modeValueDeadband = false;
                else
                    modeValueDeadband = true;

            }
            else if (modeComboBox.SelectedIndex == 2)
            {
                //output
                modeOutputDestination = true;


                // Output mode is the only mode that can make the value itself editable, and only
                // for an attribute that is unlocked in the parent and whose category is neither
                // SystemSetsOnly nor Calculated.
                if (bAttrXLockedInTemplate == false && bAttrXTypeReadOnly == true)
                    modeValue = true;
                else
                    modeValue = false;

                // Unlike input/output mode, the lock here does not require the
                // Writeable_USC_Lockable category.
                if (m_isTemplate == true && bAttrXTypeInputOutput == true)
                    modeValueLock = true;
                else
                    modeValueLock = false;

                if (bAttrXLockedInTemplate == false && bAttrXTypeInput == true)
                    modeValueSecurity = true;
                else
                    modeValueSecurity = false;
            }

            // The input source and output destination lock and security icons also need
            // m_isTemplate. The value security icons further down do not.
            label3.Enabled = modeInputSource;
            inputSourceTextBox.Enabled = modeInputSource;
            lockInputSource.Enabled = modeInputSource && m_isTemplate;
            securityInputSource.Enabled = modeInputSource && m_isTemplate;


            label4.Enabled = modeOutputDestination;
            outputDestinationTextBox.Enabled = modeOutputDestination;
            lockOutputDestination.Enabled = modeOutputDestination && m_isTemplate;
            securityOutputDestination.Enabled = modeOutputDestination && m_isTemplate;

            checkOutputDiffers.Enabled = modeOutputDiffers;
            lockOutputDiffer.Enabled = modeOutputDiffers && m_isTemplate;


            // boolean value
            cBoxBoolState.Enabled = (modeValue && (!m_editorIsReadOnly));
            aaValueCheckBox.Enabled = cBoxBoolState.Enabled;
            // A value locked in the template always disables the value lock icon, whatever the
            // mode. The same check is repeated for the analog icon below.
            if (bAttrXLockedInTemplate == true)
                aaDiscreteValueLockIcon.Enabled = false;
            else
                aaDiscreteValueLockIcon.Enabled = modeValueLock;
            aaDiscreteValueSecurityClassificationIcon.Enabled = modeValueSecurity;
            // analog value
            aaValueTextBox.Enabled = modeValue && !m_editorIsReadOnly;
            if (bAttrXLockedInTemplate == true)
                aaValueLockIcon.Enabled = false;
            else
                aaValueLockIcon.Enabled = modeValueLock;
            aaValueSecurityClassificationIcon.Enabled = modeValueSecurity;

            // The deadband lock and security icons also require a template.
            aaValueDeadband.Enabled = modeValueDeadband;
            lockValueDeadband.Enabled = modeValueDeadband && m_isTemplate;
            securityValueDeadband.Enabled = modeValueDeadband && m_isTemplate;
        }

        /// <summary>
        /// Acts only while scaling is checked and a name is present. Each of the EU minimum, EU
        /// maximum and clamp fields whose lock is not "MxLockedInParent" is disabled, with its
        /// icons, for linear (index 1) and enabled for none (index 0). Fields locked in the parent,
        /// and every field under any other index, are left as they are.
        /// </summary>
        private void DoScalingEnableDisableLogic()
        {
            if (attrNameTextBox.Text.Length <= 0)
                return;

            if (scaledCheckBox.Checked)
            {
                if (conversionModeComboBox.SelectedIndex == 1)
                {
                    //linear
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".EngUnitsRangeMin", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        EURangeMinTextBox.Enabled = false;
                        lockEURangeMin.Enabled = false;
                        securityEURangeMin.Enabled = false;
                    }
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".EngUnitsRangeMax", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        EURangeMaxTextBox.Enabled = false;
                        lockEURangeMax.Enabled = false;
                        securityEURangeMax.Enabled = false;
                    }
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".ClampEnabled", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        clampEnabledCheckBox.Enabled = false;
                        lockclampEnabled.Enabled = false;
                        securityclampEnabled.Enabled = false;
                    }
                }
                else if (conversionModeComboBox.SelectedIndex == 0)
                {
                    //none
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".EngUnitsRangeMin", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        EURangeMinTextBox.Enabled = true;
                        lockEURangeMin.Enabled = true;
                        securityEURangeMin.Enabled = true;
                    }
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".EngUnitsRangeMax", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        EURangeMaxTextBox.Enabled = true;
                        lockEURangeMax.Enabled = true;
                        securityEURangeMax.Enabled = true;
                    }
                    if (Convert.ToString(GetData(attrNameTextBox.Text + ".ClampEnabled", "lock")).CompareTo("MxLockedInParent") != 0)
                    {
                        clampEnabledCheckBox.Enabled = true;
                        lockclampEnabled.Enabled = true;
                        securityclampEnabled.Enabled = true;
                    }
                }
            }
        }


        /// <summary>
        /// Any change of the type selection, including one made in code by
        /// UpdateFieldAttributeType, goes through ChangeAttributeType.
        /// </summary>
        private void cBoxFieldAttrType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeAttributeType();
        }

        private void cBoxBoolState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The checkbox is checked only when the combo text equals strTrueLabel. Any other
            // text, including empty, unchecks it.
            aaValueCheckBox.Checked = (cBoxBoolState.Text == strTrueLabel);
        }

        private void cBoxBoolState_EnabledChanged(object sender, System.EventArgs e)
        {

        }

       

        /// <summary>
        /// Returns early if the combo already shows the wanted label, so SelectedIndexChanged, and
        /// with it ChangeAttributeType, fires only for a real change. If the label is not in the
        /// list, IndexOf gives -1 and the selection is cleared.
        /// </summary>
        private void UpdateFieldAttributeType(bool bDiscrete)
        {
            if (bDiscrete == true)
            {
                if (cBoxFieldAttrType.Text == strDiscrLabel)
                    return;

                cBoxFieldAttrType.SelectedIndex = cBoxFieldAttrType.Items.IndexOf(strDiscrLabel);
                System.Diagnostics.Trace.WriteLine("Changing the selection in cBoxFieldAttrType to " + strDiscrLabel);

            }  
            else
            {
                if (cBoxFieldAttrType.Text == strAnalogLabel)
                    return;

                cBoxFieldAttrType.SelectedIndex = cBoxFieldAttrType.Items.IndexOf(strAnalogLabel);
                System.Diagnostics.Trace.WriteLine("Changing the selection in cBoxFieldAttrType to " + strAnalogLabel);

            }
            
            
            
        }
        #endregion

        #region misc Event handlers
        /// <summary>
        /// Checking scaling while its section is marked hidden first calls the section's collapse
        /// handler, then the panel's Enabled follows the checkbox. Unchecking only disables the
        /// panel and leaves it where it is.
        /// </summary>
        private void scaledCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((scaledCheckBox.Checked == true) && (bHideScaling == true))
            {
                this.btnCollapseScaling_Click(null, null);
            }
            this.scalingPanel.Enabled = this.scaledCheckBox.Checked;
        }

        /// <summary>
        /// Unchecking history also clears the interpolation type by setting its index to -1.
        /// </summary>
        private void historizeCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((historizeCheckBox.Checked == true) && (bHideHistory == true))
            {
                this.btnCollapseHistory_Click(null, null);
            }
            this.historyPanel.Enabled = this.historizeCheckBox.Checked;

            if (!historizeCheckBox.Checked)
            {
                historyInterpolationTypeComboBox.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The rate-of-change panel uses the same pattern, keyed on bHideROCAlarms.
        /// </summary>
        private void ROCAlarmedCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((ROCAlarmedCheckBox.Checked == true) && (bHideROCAlarms == true))
            {
                this.btnCollapseROCA_Click(null, null);
            }
            this.panelAnalogROCAlarm.Enabled = this.ROCAlarmedCheckBox.Checked;
        }

        /// <summary>
        /// The deviation panel uses the same pattern, keyed on bHideTDAlarms.
        /// </summary>
        private void deviationAlarmedCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((deviationAlarmedCheckBox.Checked == true) && (bHideTDAlarms == true))
            {
                this.btnCollapseTDA_Click(null, null);
            }
            this.panelAnalogTDAlarm.Enabled = this.deviationAlarmedCheckBox.Checked;
        }

        /// <summary>
        /// The collapse handler sets bHideAnalogBadAlarm together with the down chevron image. A
        /// true flag therefore means this call expands the panel and moves the panels below it back
        /// down. Null arguments are fine because that handler does not use them.
        /// </summary>
        private void analogBadAlarmedCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((analogBadAlarmedCheckBox.Checked == true) && (bHideAnalogBadAlarm == true))
            {
                this.btnCollapseAnalogBadAlarm_Click(null, null);
            }
            this.analogAlarmsPanel.Enabled = this.analogBadAlarmedCheckBox.Checked;
        }

        /// <summary>
        /// A true bHideAnalogStat means the statistics panel is hidden, so this call shows it again
        /// before enabling panelAnalogStat.
        /// </summary>
        private void statisticsCheckBox_Click(object sender, System.EventArgs e)
        {
            if ((statisticsCheckBox.Checked == true) && (bHideAnalogStat == true))
            {
                this.btnCollapseAnalogStat_Click(null, null);
            }
            this.panelAnalogStat.Enabled = this.statisticsCheckBox.Checked;
        }
        #endregion


    }
}
