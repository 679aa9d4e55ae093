/*
 * Deletes user-defined attributes from the editor's list after confirmation and points the history
 * controls at a chosen attribute. A delete sends a command through m_CAS for the name in
 * attrNameTextBox. It then rebuilds the list with UpdateListView and reselects a neighbouring
 * item, refreshing the type controls. If the list is now empty, it disables the editing controls
 * instead. The m_deletingAttribute and bListBoxItemChanging flags are raised around these steps,
 * so other handlers can see the update is in progress. The two update methods bind each history
 * field, along with its lock and security icons, to one attribute path built from a base name.
 */
using System;
using System.Windows.Forms;
using ArchestraEditorFramework;


namespace UserDefinedEditor
{
   public abstract partial class UserDefinedEditor : aaBaseEditorForm
   {
      #region Attribute create/delete actions
      private void createAttributeButton_Click(object sender, EventArgs e)
      {
         AddAttribute(false); // false mean its not addin' multiple at once
         Logger.LogTrace("END createAttributeButton_Click");
      }

      /// <summary>
      /// When the user answers No, this returns before any flag is set or any data is changed.
      /// </summary>
      private void DeleteAttributes()
      {
         // Confirm the delete
         if (MessageBox.Show(m_CAS.get_LocalizedText("ConfirmMultDelete", "Archestra:userdefined3.aadct"), m_CAS.get_LocalizedText("ArchestraIDE", "Archestra:userdefined3.aadct"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
         {
            return;
         }

         //Set the deletingAttribute flag
         m_deletingAttribute = true;
         // This position is captured before the delete because the list is rebuilt afterward, and
         // it decides which item is selected next.
         int index = GetLastSelectedAttributeIndex();
         string strDelete = "DELETE:";
         // The deletion is requested by writing a command string to the "_command" data item,
         // naming the attribute shown in attrNameTextBox; for example, "Temp" gives "DELETE:Temp".
         m_CAS.set_Data("_command", "", strDelete + attrNameTextBox.Text);

         UpdateListView();

         // Set the selection to the last attribute thats in the list
         int nIndex;
         // This keeps the same position when items remain after it, and otherwise moves to the new
         // last item. With 5 items and index 2 deleted, 4 remain and 2 < 3, so index 2 (the former
         // next item) is selected; deleting index 4 leaves 4 items and selects index 3.
         if (index < attributeListView.Items.Count - 1)
         {
            nIndex = index;
         }
         else
         {
            nIndex = attributeListView.Items.Count - 1;
         }

         // nIndex is -1 only when the list is now empty.
         if (nIndex > -1)
         {
            // All actions of item change should be ignored
            bListBoxItemChanging = true;

            // These selection changes happen while the flag set just above is true, and it is
            // cleared only after the type controls are updated.
            attributeListView.Items[nIndex].Selected = true;
            attributeListView.Items[nIndex].Focused = true;
            attributeListView.Items[nIndex].EnsureVisible();

            // The selected attribute's name comes from the second column, and its type is read
            // from m_CAS under that name.
            UpdateUIControls(attributeListView.Items[nIndex].SubItems[1].Text, false, Convert.ToInt32(m_CAS.get_Data(attributeListView.Items[nIndex].SubItems[1].Text, "type")));


            // Handle other controls.....enabling, disabling..etc
            int Type = Convert.ToInt32(m_CAS.get_Data(attrNameTextBox.Text, "Type"));

            // Boolean attributes use the boolean field layout; any other type also sets the type
            // combo box, whose items are offset by 2 from the type value.
            if (Type == Convert.ToInt32(IaaEditorFormLib.MxDataType.MxBoolean))
            {
               UpdateFieldAttributeType(true);
            }
            else
            {
               UpdateFieldAttributeType(false);
               typeComboBox.SelectedIndex = Type - 2;
            }
            
            // Done with any events caused on ListView1 change
            bListBoxItemChanging = false;
         }
         else
         {
            // With no attributes left, the name is cleared and the editing controls are disabled
            // so there is nothing to edit.
            attrNameTextBox.Text = "";
            attrNameTextBox.Enabled = false;

            categoryComboBox.Enabled = false;
            cBoxFieldAttrType.Enabled = false;
            cBoxBoolState.Enabled = false;
         }

      
         //Reset the deletingAttribute flag
         m_deletingAttribute = false;
      }

      private void deleteAttributeButton_Click(object sender, EventArgs e)
      {
         DeleteAttributes();
      }
      #endregion


      #region History Changes
      private void historyEnableSwingingDoorCheckBox_DataChanged(object sender, DataChangeEventArgs e)
      {
         // Only a fully checked state enables the rate deadband panel; unchecked or indeterminate
         // disables it.
         historyRateDeadBandPanel.Enabled = historyEnableSwingingDoorCheckBox.CheckState == CheckState.Checked;
      }
      #endregion
    

      #region Data Field Changes
      private void aaUserExtensionNames_DataChanged(object sender, DataChangeEventArgs e)
      {
      }
      #endregion


      #region Update Controls
      private void UpdateHistoryControls(string name)
      {
         // Each history setting is bound as a group of value control, lock icon and security icon
         // sharing one path; for the name "Temp", the trend high group binds to "Temp.TrendHi".
         historizeCheckBox.Attribute = name + ".Historized";
         historyForceStoragePeriodTextBox.Attribute = name + ".ForceStoragePeriod";
         lockForceStoragePeriod.Attribute = name + ".ForceStoragePeriod";
         securityHistoryForceStoragePeriod.Attribute = name + ".ForceStoragePeriod";
         historyTrendHiTextBox.Attribute = name + ".TrendHi";
         lockHistoryThrendHi.Attribute = name + ".TrendHi";
         securityHistoryThrendHi.Attribute = name + ".TrendHi";
         historyValueDeadbandTextBox.Attribute = name + ".ValueDeadband";
         lockHistoryValueDeadband.Attribute = name + ".ValueDeadband";
         securityHistoryValueDeadband.Attribute = name + ".ValueDeadband";
         historyTrendLoTextBox.Attribute = name + ".TrendLo";
         lockHistoryThrendLow.Attribute = name + ".TrendLo";
         securityHistoryThrendLow.Attribute = name + ".TrendLo";
         historyInterpolationTypeComboBox.Attribute = name + ".InterpolationType";
         historyInterpolationTypeLockIcon.Attribute = name + ".InterpolationType";
         historyInterpolationTypeSecurity.Attribute = name + ".InterpolationType";
         historySampleCountTextBox.Attribute = name + ".SampleCount";
         historySampleCountLockIcon.Attribute = name + ".SampleCount";
         historySampleCountSecurity.Attribute = name + ".SampleCount";
         historyRolloverValueTextBox.Attribute = name + ".RolloverValue";
         historyRolloverValueLockIcon.Attribute = name + ".RolloverValue";
         historyRolloverValueSecurity.Attribute = name + ".RolloverValue";
         historyEnableSwingingDoorCheckBox.Attribute = name + ".EnableSwingingDoor";
         historyEnableSwingingDoorLockIcon.Attribute = name + ".EnableSwingingDoor";
         historyEnableSwingingDoorSecurity.Attribute = name + ".EnableSwingingDoor";
         historyRateDeadBandTextBox.Attribute = name + ".RateDeadBand";
         historyRateDeadBandLockIcon.Attribute = name + ".RateDeadBand";
         historyRateDeadBandSecurity.Attribute = name + ".RateDeadBand";
      }

      private void UpdateBoolHistoryControls(string name)
      {
         // Boolean attributes get only the historized, force storage period and sample count
         // bindings, using the same name-plus-suffix pattern.
         historizeBoolCheckBox.Attribute = name + ".Historized";
         historyBoolForceStoragePeriodTextBox.Attribute = name + ".ForceStoragePeriod";
         lockBoolForceStoragePeriod.Attribute = name + ".ForceStoragePeriod";
         securityBoolHistoryForceStoragePeriod.Attribute = name + ".ForceStoragePeriod";
         boolHistSampleCountTextBox.Attribute = name + ".SampleCount";
         boolHistSampleCountLockIcon.Attribute = name + ".SampleCount";
         boolHistSampleCountSecurity.Attribute = name + ".SampleCount";
      }
      #endregion

   }
}
