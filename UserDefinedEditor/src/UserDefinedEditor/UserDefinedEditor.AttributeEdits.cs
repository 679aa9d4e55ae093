/*
 * Event handlers and helpers for the attribute page of the editor, covering renaming, generating
 * unique attribute names, switching an attribute between discrete and analog, keeping the category
 * and access-mode controls consistent, collapsing panels, and moving selection between the own and
 * inherited attribute lists. Attribute data is read and written through m_CAS with
 * get_Data/set_Data keyed by attribute name and field, and structural edits are sent as text
 * commands written to its "_command" entry. After a command the list is rebuilt with
 * UpdateListView and the affected item is found again by name in column 1. Several flags
 * (bListBoxItemChanging, m_renamingAttribute, m_changingAttributeType,
 * m_battributeCategorySelectChange, m_deletingAttribute) are shared between these handlers to stop
 * events raised by programmatic UI changes from being handled as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization.Advanced;

using ArchestraEditorFramework;
using IaaEditorFormLib;

namespace UserDefinedEditor
{
	public abstract partial class UserDefinedEditor : aaBaseEditorForm
	{
		#region Events

        /// <summary>
        /// Commits the name typed in the name box to the selected attribute when Return is pressed;
        /// it shares its logic with attrNameTextBox_Leave but also records the resulting text as
        /// the old name.
        /// </summary>
        private void attrNameTextBox_ReturnKeyPressed(object sender, EventArgs e)
        {
            // Nothing is renamed unless the own-attribute list has a selection; inherited
            // attributes are never renamed here.
            if (this.attributeListView.Items.Count > 0 &&
                this.attributeListView.SelectedItems.Count > 0)
            {
                // An empty name is never sent; instead the box is reset to the selected item's
                // current name, which is held in sub-item 1.
                if (this.attrNameTextBox.Text != "")
                {
                    RenameAttribute(this.attributeListView.SelectedItems[0].Index, this.attrNameTextBox.Text);
                }
                else
                {
                    int nSelectedIndex = this.attributeListView.SelectedItems[0].Index;
                    this.attrNameTextBox.Text = this.attributeListView.Items[nSelectedIndex].SubItems[1].Text;
                }
            }

            // Add and delete are re-enabled whether or not a rename happened, so the page does not
            // stay locked after editing the name.
            this.EnableAddDeleteFunc(true);

            // Stored after any rename, so it holds the name the package accepted or the restored
            // old name, not necessarily what the user typed.
            this.strOldAttributeName = this.attrNameTextBox.Text;

        }

        /// <summary>
        /// Asks the package to rename the attribute in row nRowIndex to NewText, then rebuilds the
        /// list and reselects the renamed item, falling back to the old name when the new one is
        /// not found.
        /// </summary>
        private void RenameAttribute(int nRowIndex, string NewText)
        {
            // Checked before m_renamingAttribute is set, so an early return leaves that flag
            // untouched.
            if (this.m_bEditorIsBeingDisposed)
            {
                // We are in the process of destroying this editor form, so don't bother servicing this method.
                return;
            }

            // While this flag is set, attrNameTextBox_Leave returns at once and
            // ChangeAttributeType takes its early exit, so focus changes caused by rebuilding the
            // list do not start a second rename.
            m_renamingAttribute = true;
            // The name is read before UpdateListView rebuilds the list, because the row index is
            // only valid for the current items.
            string strOldName = this.attributeListView.Items[nRowIndex].SubItems[1].Text;
            // Renaming to the same name sends no command; the flag is still cleared at the end.
            if (strOldName != null && strOldName != NewText)
            {
                Logger.LogTrace(string.Format("Request for renaming {0} with {1}", strOldName, NewText));
                // The command is a colon-separated string, e.g. renaming Analog_001 to Flow sends
                // "rename:Analog_001:Flow".
                m_CAS.set_Data("_command", "", "rename:" + strOldName + ":" + NewText);
                // The package reports its result through "beo:ErrorCode"; zero is treated as
                // success and any other value restores the old name in the box.
                int nErrorCode = (int)m_CAS.get_Data("beo:ErrorCode", "");

                if (nErrorCode == 0)
                {
                    Logger.LogTrace("The package finished renaming.");
                    // Rebuilding the list discards the old items, so the renamed attribute has to
                    // be located again by name below.
                    this.UpdateListView();

                    // Stays -1 if neither the new nor the old name is found, which leads to the
                    // warning branch.
                    int nNewIndex = -1;
                    int i;
                    for (i = 0; i < this.attributeListView.Items.Count; i++)
                    {
                        if (NewText == this.attributeListView.Items[i].SubItems[1].Text)
                        {
                            nNewIndex = i;
                            // Image indices are one below the DataTypeEnum icon values, so adding
                            // 1 before comparing identifies a discrete attribute; the name becomes
                            // the last discrete or last analog name accordingly.
                            if (this.attributeListView.Items[i].ImageIndex + 1 == (int)DataTypeEnum.boolIconIndex)
                            {
                                //Discrete
                                this.strLastDiscreteAttrName = NewText;
                            }
                            else
                                this.strLastAnalogAttrName = NewText;
                            break;
                        }
                    }

                    // A zero error code does not guarantee the new name is in the list; if only
                    // the old name is found, the box shows the old name again and it is treated as
                    // the current attribute.
                    if (nNewIndex < 0)
                    {
                        for (i = 0; i < this.attributeListView.Items.Count; i++)
                        {
                            if (strOldName == this.attributeListView.Items[i].SubItems[1].Text)
                            {
                                nNewIndex = i;
                                if (this.attributeListView.Items[i].ImageIndex + 1 == (int)DataTypeEnum.boolIconIndex)
                                {
                                    //Discrete
                                    this.strLastDiscreteAttrName = strOldName;
                                }
                                else
                                    this.strLastAnalogAttrName = strOldName;
                                this.attrNameTextBox.Text = strOldName;
                                this.attrNameTextBox.SelectAll();
                                break;
                            }
                        }
                    }

                    Logger.LogTrace(string.Format("The attribute count is {0}, the new index is {1}", this.attributeListView.Items.Count.ToString(), nNewIndex.ToString()));
                    // The range check guards the item access below against an index from either
                    // search that falls outside the rebuilt list.
                    if (nNewIndex >= 0 && nNewIndex < (this.attributeListView.Items.Count))
                    {
                        Logger.LogTrace(string.Format("The new index to be selected is {0} for attribute {1}", nNewIndex.ToString(), this.attributeListView.Items[nNewIndex].SubItems[1].Text));
                        // Setting bListBoxItemChanging around the selection and UpdateUIControls
                        // makes CategorySelectionChanged return early, so loading the attribute's
                        // values into the controls is not written back as a category change.
                        bListBoxItemChanging = true;
                        this.attributeListView.Items[nNewIndex].Selected = true;
                        this.attributeListView.Items[nNewIndex].Focused = true;
                        this.attributeListView.Items[nNewIndex].EnsureVisible();
                        // The attribute's "type" field is passed so UpdateUIControls can fill the
                        // controls for that data type.
                        this.UpdateUIControls(this.attributeListView.Items[nNewIndex].SubItems[1].Text, false, Convert.ToInt32(m_CAS.get_Data(this.attributeListView.Items[nNewIndex].SubItems[1].Text, "type")));
                        bListBoxItemChanging = false;

                        // The type is read again by the name now shown in the box, which after the
                        // fallback above may be the old name.
                        int nAttrType = Convert.ToInt32(m_CAS.get_Data(this.attrNameTextBox.Text, "Type"));
                        if (nAttrType == Convert.ToInt32(MxDataType.MX_DATA_BOOLEAN))
                        {
                            this.UpdateFieldAttributeType(true);
                        }
                        else
                        {
                            this.UpdateFieldAttributeType(false);
                            // Analog types map to combo positions by subtracting 2 from the type
                            // value, e.g. a type value of 3 selects item 1.
                            this.typeComboBox.SelectedIndex = nAttrType - 2;
                        }
                    }
                    else
                        Logger.LogWarning("Somehow in the process of renaming we are not able to select current item.");
                }
                else
                {
                    // On failure the old name is put back and selected in the box so the user can
                    // correct it immediately.
                    Logger.LogTrace("Failed to rename attribute.");
                    this.attrNameTextBox.Text = strOldName;
                    this.attrNameTextBox.SelectAll();
                    this.attrNameTextBox.Focus();
                }
            }
            // Cleared on every path after the disposal check, including the no-change and failure
            // paths.
            m_renamingAttribute = false;
        }

        /// <summary>
        /// Returns a name for a new attribute that is not used in either list, advancing the
        /// caller's last-name field (passed by ref) on every attempt so the next call starts after
        /// the last generated name.
        /// </summary>
        private string UniqueAttributeName(ref string strLastNameThisType)
        {
            string attrName = CreateName(ref strLastNameThisType);

            // Each CreateName call increments the numeric suffix, so this loop ends at the first
            // free number, e.g. Analog_001 and Analog_002 taken gives Analog_003.
            while (ThisAttributeAlreadyExsists(attrName))
            {
                attrName = CreateName(ref strLastNameThisType);
            }

            Logger.LogTrace("UniqueAttributeName returns " + attrName);
            return attrName;
        }

        /// <summary>
        /// Derives the next name from the previous one by incrementing a three-digit suffix, or by
        /// appending "_001" when there is no numeric suffix, and stores the result back into
        /// strLastNameThisType.
        /// </summary>
        private string CreateName(ref string strLastNameThisType)
        {
            // Names of 4 characters or fewer are never split, e.g. "Flag" gives nIndex 0 and
            // becomes "Flag_001", while "Analog_001" (length 10) gives nIndex 7.
            int nIndex = strLastNameThisType.Length > 4 ? strLastNameThisType.Length - 3 : 0;
            string strResult = "";
            if (nIndex > 0)
            {
                // For "Analog_001" this takes "001" as the number and "Analog_" as the prefix.
                string strLast3 = strLastNameThisType.Substring(nIndex, 3);
                strResult = strLastNameThisType.Substring(0, strLastNameThisType.Length - 3);

                try
                {
                    // Digits convert to a number, while letters such as the "ure" of "Temperature"
                    // throw FormatException and move to the append path.
                    Int16 n = Convert.ToInt16(strLast3);

                    // The incremented number is padded back to three digits, e.g. 1 becomes "002";
                    // at 999 the result "1000" has four digits and is not padded, giving
                    // "Analog_1000".
                    string strNumString = Convert.ToString(n + 1);
                    if (strNumString.Length == 1)
                    {
                        strNumString = "00" + strNumString;
                    }
                    else if (strNumString.Length == 2)
                    {
                        strNumString = "0" + strNumString;
                    }
                    strResult += strNumString;
                }
                catch (FormatException)
                {
                    // Names of 197 characters or more are cut to their first 196 before appending
                    // "_001", so the result is at most 200 characters.
                    if (strLastNameThisType.Length >= 197)
                    {
                        strResult = strLastNameThisType.Substring(0, 196) + "_001";
                    }
                    else
                    {
                        strResult = strLastNameThisType + "_001";
                    }
                }
                finally
                {
                    // Runs on both the success and FormatException paths, so the caller's
                    // last-name field always becomes the value returned.
                    strLastNameThisType = strResult;
                }
            }
            else
            {
                // For short names the suffix is appended without checking length or existing
                // digits, e.g. "A12" becomes "A12_001".
                strResult = strLastNameThisType + "_001";
                strLastNameThisType = strResult;
            }

            Logger.LogTrace("CreateName returns " + strResult);
            return strResult;
        }

        /// <summary>
        /// Reports whether strName is already used in the inherited or own attribute list,
        /// comparing case-insensitively, e.g. "analog_001" matches "Analog_001".
        /// </summary>
        private bool ThisAttributeAlreadyExsists(string strName)
        {
            // Both sides are lower-cased with the current culture before the exact string
            // comparison.
            string strCompare = strName.ToLower();
            string strInputString;
            // Inherited names are checked first and the search stops at the first match in either
            // list.
            for (int i = 0; i < this.inheritedAttributeListView.Items.Count; i++)
            {
                strInputString = this.inheritedAttributeListView.Items[i].SubItems[1].Text.ToLower();

                if (strInputString == strCompare)
                {
                    Logger.LogTrace("ThisAttributeAlreadyExsists returns true");
                    return true;
                }
            }
            for (int i = 0; i < this.attributeListView.Items.Count; i++)
            {
                strInputString = this.attributeListView.Items[i].SubItems[1].Text.ToLower();

                if (strInputString == strCompare)
                {
                    Logger.LogTrace("ThisAttributeAlreadyExsists returns true");
                    return true;
                }
            }

            Logger.LogTrace("ThisAttributeAlreadyExsists returns false");
            return false;
        }

        /// <summary>
        /// Returns the name of the last own attribute, or of the last inherited attribute when the
        /// own list is empty.
        /// </summary>
        private string GetLastAttribute()
        {
            if (this.attributeListView.Items.Count > 0)
            {
                return this.attributeListView.Items[this.attributeListView.Items.Count - 1].SubItems[1].Text;
            }
            else
                return this.inheritedAttributeListView.Items[this.inheritedAttributeListView.Items.Count - 1].SubItems[1].Text;
        }

        /// <summary>
        /// Commits the typed name when the name box loses focus, using the same rules as the Return
        /// key handler.
        /// </summary>
        private void attrNameTextBox_Leave(object sender, EventArgs e)
        {
            // RenameAttribute moves selection and focus, which can raise Leave again; returning
            // here prevents a nested rename of the same item.
            if (m_renamingAttribute)
            {
                return;     // Avoid handling cascaded leave events.
            }
            if (this.attributeListView.Items.Count > 0 &&
                this.attributeListView.SelectedItems.Count > 0)
            {
                if (this.attrNameTextBox.Text != "")
                {
                    Logger.LogTrace("attrNameTextBox_Leave focus event fired, trigger rename");
                    RenameAttribute(this.attributeListView.SelectedItems[0].Index, this.attrNameTextBox.Text);
                }
                else
                {
                    int nSelectedIndex = this.attributeListView.SelectedItems[0].Index;
                    this.attrNameTextBox.Text = this.attributeListView.Items[nSelectedIndex].SubItems[1].Text;
                }
            }

            this.EnableAddDeleteFunc(true);
        }

        /// <summary>
        /// Enables the on/off message boxes and their labels to follow the checkbox, then rebuilds
        /// the boolean alarm state combo whose entries depend on it.
        /// </summary>
        private void checkEnableOnOffMsg_DataChanged(Object sender, DataChangeEventArgs e)
		{
            this.offMsgTextBox.Enabled = checkEnableOnOffMsg.Checked;
            this.onMsgTextBox.Enabled = checkEnableOnOffMsg.Checked;
            this.label5.Enabled = checkEnableOnOffMsg.Checked;
            this.label6.Enabled = checkEnableOnOffMsg.Checked;

            // The lock controls are enabled only when the object is a template and messages are
            // enabled.
            this.lockOnMsg.Enabled = checkEnableOnOffMsg.Checked && m_isTemplate;
            this.lockOffMsg.Enabled = checkEnableOnOffMsg.Checked && m_isTemplate;

			//Whenever this values changes update the combo element
            this.RefreshBooleanAlarmStateCombo();
		}

        private void categoryComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            CategorySelectionChanged();
        }

        /// <summary>
        /// Writes the category chosen in the combo to the selected attribute, then resynchronises
        /// the combo and the controls that depend on the category.
        /// </summary>
        private void CategorySelectionChanged()
        {
            // Inherited attributes keep their category, so combo changes are ignored while one is
            // selected.
            if (this.m_selectedAttributeIsInherited)
            {
                //During locked unselected unlocked attribute -- user can't change
                return;
            }

            // Set while the list selection is being loaded into the controls, so selecting a
            // category during that load is not written to the attribute.
            if (bListBoxItemChanging)
                return;

            // Guards against re-entry: UpdateAttributeCategorySelect sets SelectedItem, which can
            // raise this event again while the first call is still running.
            if (!m_battributeCategorySelectChange)
            {
                this.m_battributeCategorySelectChange = true;
                try
                {
                    if (this.attributeListView.Items.Count > 0)
                    {
                        if (this.attributeListView.SelectedItems.Count > 0)
                        {
                            string strAttrName = this.attrNameTextBox.Text;

                            if (strAttrName.Length == 0)
                            {
                                // The guard flag has to be cleared on this early return as well,
                                // or later category changes would be ignored.
                                m_battributeCategorySelectChange = false;
                                return;
                            }

                            AttrCategoryOptions attrCategory = (AttrCategoryOptions)this.categoryComboBox.SelectedItem;

                            // The category is stored as the numeric category of the selected
                            // AttrCategoryOptions item.
                            m_CAS.set_Data(strAttrName, "attributecategory", attrCategory.category);

                            //Do this -- because of special rules in the manual about security category selection of user write/input
                            this.DoModeEnableDisableLogic();
                        }

                        // Runs even without a selected item, re-reading the stored category so the
                        // combo and security icons match the data.
                        this.UpdateAttributeCategorySelect();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(String.Format("CategorySelectionChanged caught exception: '{0}'", ex.Message));
                }
                // Cleared after both normal completion and a caught exception; an exception is
                // only logged, leaving whatever was already written.
                m_battributeCategorySelectChange = false;
            }
        }

		/// <summary>
		/// Selects the combo entry whose category matches the one stored for the attribute named in
		/// the name box, and enables the value security icons only for an editable user-defined
		/// attribute.
		/// </summary>
		protected void UpdateAttributeCategorySelect()
		{
			// While the type is being changed the attribute is being replaced, so its category is
			// not read.
			if (this.m_changingAttributeType)
				return;

            string strAttrName = this.attrNameTextBox.Text;

			if (strAttrName.Length == 0)
				return;

            // The stored category is read as an integer and compared against each combo entry; if
            // no entry matches, the selection and the icons are left as they were.
            int nCategory = Convert.ToInt32(m_CAS.get_Data(strAttrName, "attributecategory"));

			for (int i = 0; i < this.categoryComboBox.Items.Count;i++)
			{
				AttrCategoryOptions attrCategory = (AttrCategoryOptions)this.categoryComboBox.Items[i];
				if (attrCategory.category == nCategory)
				{
					this.categoryComboBox.SelectedItem = attrCategory;

                    // The icons are disabled for any category other than user-defined, and also
                    // for inherited attributes and when the editor is read-only.
                    if (attrCategory.category == Convert.ToInt32(MxAttributeCategory.AttributeCategoryUserDefined) && 
                        !m_selectedAttributeIsInherited && !m_editorIsReadOnly)
                    {
                        this.aaDiscreteValueSecurityClassificationIcon.Enabled = true;
                        this.aaValueSecurityClassificationIcon.Enabled = true;
                    }
                    else
                    {
                        this.aaDiscreteValueSecurityClassificationIcon.Enabled = false;
                        this.aaValueSecurityClassificationIcon.Enabled = false;
                    }


                    this.DoModeEnableDisableLogic();
					break;
				}
			}
		}

        /// <summary>
        /// Rebuilds the category choices when the access mode of the current attribute changes:
        /// output mode offers four categories, while the other modes offer only user write and
        /// object write.
        /// </summary>
        private void modeComboBox_DataChanged(System.Object sender, DataChangeEventArgs e)
        {
            if (this.m_changingAttributeType)
                return;

            if (this.attrNameTextBox.Text.Length == 0)
                return;

            if (this.m_attrCalc == null)
                return;

            if (this.attrNameTextBox.Text.Length < 1)
                return;

			//Make sure that we have a change
            int nAccessMode = this.GetAccessModeValueFromName(System.Convert.ToString(this.m_CAS.get_Data(this.attrNameTextBox.Text + ".AccessMode", "value")));
            // The mode is read from the stored "<name>.AccessMode" value rather than the combo,
            // and the list is only rebuilt when it differs from the last mode seen, e.g.
            // re-selecting the same mode does nothing.
            if (this.m_lastAccessMode == nAccessMode)
                return;

            this.m_lastAccessMode = nAccessMode;

            //Get the current attribute category
            AttrCategoryOptions attrCategory = null;
            // The stored attribute category. -1 means the combo had no selection, and that later
            // defaults to user write.
            int nAttrCategory = -1;

            // With no current selection the category defaults to user write; otherwise the stored
            // category is matched to one of the four option objects, and any other value falls
            // back to user write.
            if (this.categoryComboBox.SelectedItem == null)
            {
                nAttrCategory = -1;
            }
            else
            {
                nAttrCategory = System.Convert.ToInt32(this.m_CAS.get_Data(this.attrNameTextBox.Text, "attributecategory"));

                if (nAttrCategory == this.m_attrCalc.category)
                    attrCategory = this.m_attrCalc;
                else if (nAttrCategory == this.m_attrCalcR.category)
                    attrCategory = this.m_attrCalcR;
                else if (nAttrCategory == this.m_attrObjWrite.category)
                    attrCategory = this.m_attrObjWrite;
                else
                    attrCategory = this.m_attrUserWrite;
            }

            //Clear out and re add the items
            this.categoryComboBox.Items.Clear();
            
            // Output mode keeps the stored category when it is one of the four offered.
            if (nAccessMode == Convert.ToInt32(eAccessMode.eAccessWO))
            {
                //List all the categories
                //Write Only
                //  CalcOut
                //  CalcOutRetain
                //  UserInput 
                //  Passthru
                this.categoryComboBox.Items.Add(this.m_attrCalc);
                this.categoryComboBox.Items.Add(this.m_attrCalcR);
                this.categoryComboBox.Items.Add(this.m_attrUserWrite);
                this.categoryComboBox.Items.Add(this.m_attrObjWrite);
                // Without a previous selection user write is chosen.
                if (nAttrCategory == -1)
                    this.categoryComboBox.SelectedItem = this.m_attrUserWrite;
                else
                    this.categoryComboBox.SelectedItem = attrCategory;

                //Update the UI
                this.checkOutputDiffers.Checked = false;
                // Output-differs only applies to input-output mode, so here it is cleared and
                // disabled along with its lock.
                this.checkOutputDiffers.Enabled = false;
                this.lockOutputDiffer.Enabled = checkOutputDiffers.Enabled;
                this.outputDestinationTextBox.Enabled = true;

                this.DoModeEnableDisableLogic();

                this.ShowCategory(true);

            }
            else
            {
                // For input, input-output and unknown modes only user write and object write are
                // listed.
                this.categoryComboBox.Items.Add(this.m_attrUserWrite);
                this.categoryComboBox.Items.Add(this.m_attrObjWrite);

                // A category not in this shorter list (such as calc out) is replaced by user
                // write; the short-circuit keeps attrCategory from being read when it is null.
                if (nAttrCategory == -1)
                    this.categoryComboBox.SelectedItem = this.m_attrUserWrite;
                else if (attrCategory.category != this.m_attrUserWrite.category && attrCategory.category != this.m_attrObjWrite.category)
                    this.categoryComboBox.SelectedItem = this.m_attrUserWrite;	//Readonly, calcout, calcR, etc etc
                else
                    this.categoryComboBox.SelectedItem = attrCategory;

                // Output-differs is enabled only in input-output mode, otherwise it is cleared and
                // disabled.
                if (nAccessMode == Convert.ToInt32(eAccessMode.eAccessRW))
                {
                    this.checkOutputDiffers.Enabled = true;
                }
                else
                {
                    this.checkOutputDiffers.Checked = false;
                    this.checkOutputDiffers.Enabled = false;
                }
                this.lockOutputDiffer.Enabled = checkOutputDiffers.Enabled;

                //Update the UI
                if (nAccessMode == Convert.ToInt32(eAccessMode.eAccessRO))
                {
                    // Input mode hides the category and disables the output destination; an
                    // unknown mode changes neither.
                    this.ShowCategory(false);
                    this.outputDestinationTextBox.Enabled = false;

                    this.DoModeEnableDisableLogic();
                }
                else if (nAccessMode == Convert.ToInt32(eAccessMode.eAccessRW))
                {
                    // In input-output mode the output destination is editable only while
                    // output-differs is checked.
                    this.ShowCategory(true);
                    
                    this.outputDestinationTextBox.Enabled = this.checkOutputDiffers.Checked;

                    this.DoModeEnableDisableLogic();
                }
            }
        }

        /// <summary>
        /// Maps the stored access mode text to its eAccessMode value by exact comparison with the
        /// input, input-output and output labels.
        /// </summary>
        private int GetAccessModeValueFromName(string mode)
        {
            if (mode.CompareTo(strAccessInput) == 0)
                return Convert.ToInt32(eAccessMode.eAccessRO);
            else if (mode.CompareTo(strAccessInputOutput) == 0)
                return Convert.ToInt32(eAccessMode.eAccessRW);
            else if (mode.CompareTo(strAccessOutput) == 0)
                return Convert.ToInt32(eAccessMode.eAccessWO);

            // Any other text, including an empty string, maps to eAccessUnknown.
            return Convert.ToInt32(eAccessMode.eAccessUnknown);
        }


        private void btnAddBool_Click(object sender, System.EventArgs e)
        {
            AddAttribute(true);
        }
     
        private void btnAddAnalog_Click(object sender, EventArgs e)
        {
            AddAttribute(false);
        }

        /// <summary>
        /// Loads the localized default names for new analog and discrete attributes, then marks the
        /// editor initialized before running the enable/disable logic for the mode and scaling
        /// controls.
        /// </summary>
        private void UserDefinedEditor_EditorLoaded(object sender, System.EventArgs e)
        {
            this.strDefaultAnalogAttrName = Convert.ToString(this.GetLocalizedText("aaDefaultAnalogName", this.Dictionary));
            this.strDefaultDiscreteAttrName = Convert.ToString(this.GetLocalizedText("aaDefaultDiscreteName", this.Dictionary));

            this.m_bEditorInitialized = true;

            this.DoModeEnableDisableLogic();

            this.DoScalingEnableDisableLogic();
        }

        /// <summary>
        /// Switches the attribute named in the name box between discrete and analog by sending a
        /// ChangeType command, keeping its category, then reselects it and rebinds the access mode
        /// combo.
        /// </summary>
        private void ChangeAttributeType()
        {
            // Type-change events raised while the selection is loading, a rename is running or an
            // attribute is being deleted only refresh the panels and enable state; no command is
            // sent.
            if (bListBoxItemChanging || m_renamingAttribute || m_deletingAttribute)
            {
                // Must be other, mis-fired events.
                AdjustPanels();
                DoModeEnableDisableLogic();
                return;
            }
            // Set for the whole change so modeComboBox_DataChanged and
            // UpdateAttributeCategorySelect skip their work while the attribute is replaced.
            m_changingAttributeType = true;
            // The combo's binding and displayed text are saved so the same mode is shown while the
            // binding is detached.
            string strTemp = this.modeComboBox.Attribute.ToString();
            string strTempModeData = this.modeComboBox.Text;

            //To break the datalink before modifications
            this.modeComboBox.Attribute = null;

            //Remove old items
            this.modeComboBox.Items.Clear();
            // A single item with the current text keeps the mode visible while the binding is
            // detached.
            this.modeComboBox.Items.Add(strTempModeData);
            this.modeComboBox.SelectedIndex = 0;

            string strCommand = "";
            strCommand = "ChangeType:";
            if (this.attrNameTextBox.Text.Length > 0)
            {
                //Toggle between "AnalogAttr" and "DiscreteAttr"
                String strAppendCommand = String.Format(":{0}Attr", this.cBoxFieldAttrType.Text == strDiscrLabel ? "Discrete" : "Integer");

                Logger.LogTrace("The requested new type is " + strAppendCommand);

                // The category is read before the command because it is written back after the
                // type change.
                int nCurrentCategory = Convert.ToInt32(this.m_CAS.get_Data(this.attrNameTextBox.Text, "attributecategory"));
                // The command has the form "ChangeType:<name>:<type>Attr", where the type is
                // Discrete for the discrete label or otherwise Integer.
                m_CAS.set_Data("_command", "", strCommand + this.attrNameTextBox.Text + strAppendCommand);

                //Preserve the attribute's category for the new type
                m_CAS.set_Data(this.attrNameTextBox.Text, "attributecategory", nCurrentCategory);

                Logger.LogTrace("Package completed with change type");
                // After the rebuild the attribute is looked up again by the name still in the box.
                this.UpdateListView();

                //find attribute
                int nIndex = GetItemIndex(attributeListView, this.attrNameTextBox.Text);
                // GetItemIndex returns -1 when the name is not found, which restores the binding
                // and leaves without adjusting the panels.
                if (nIndex > (-1))
                {
                    this.attributeListView.Items[nIndex].Selected = true;
                    this.attributeListView.Items[nIndex].Focused = true;
                    this.attributeListView.Items[nIndex].EnsureVisible();
                }
                else
                {
                    //Somehow we are not able to select it.
                    this.LogWarning("Exception during type switch");
                    // Every exit path after the flag is set clears the combo, restores its item
                    // source and binding, and clears m_changingAttributeType.
                    this.modeComboBox.Items.Clear();
                    this.SetAccessModeSource();
                    this.modeComboBox.Attribute = strTemp;
                    this.m_changingAttributeType = false;
                    return;
                }


                this.modeComboBox.Items.Clear();
                this.SetAccessModeSource();
                this.modeComboBox.Attribute = strTemp;
                this.m_changingAttributeType = false;
            }
            else
            {
                this.modeComboBox.Items.Clear();
                this.SetAccessModeSource();
                this.modeComboBox.Attribute = strTemp;
                this.m_changingAttributeType = false;
                return;
            }

            // Only a successful change reaches here to redraw the panels for the new type.
            AdjustPanels();
            DoModeEnableDisableLogic();
        }

       	private void aaValueCheckBox_DataChanged(Object sender, DataChangeEventArgs e)
		{
            //Link the combo box and the checkbox together -- they are two ways to express the same thing
			//We are unable to use the Grid combo box to handle the logic because it is not edible after creation (item source will crash the gui)
            if (aaValueCheckBox.Checked)
            {
                // IndexOf gives -1 if the label is not in the combo, which leaves it with no
                // selection.
                this.cBoxBoolState.SelectedIndex = cBoxBoolState.Items.IndexOf(strTrueLabel);
            }
            else
            {
                this.cBoxBoolState.SelectedIndex = cBoxBoolState.Items.IndexOf(strFalseLabel);
            }
		}

        private void aaValueCheckBox_EnabledChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Collapses or expands the scaling panel, moving each panel below it up or down by the
        /// panel's height.
        /// </summary>
        private void btnCollapseScaling_Click(object sender, EventArgs e)
        {
            int nHeight = scalingPanel.Height;
            // The button's current image records the state: the up chevron means expanded, so this
            // click collapses.
            if (this.btnCollapseScaling.Image == this.pictChevronUp.Image)
            {
                this.btnCollapseScaling.Image = this.pictChevronDown.Image;
                this.scalingPanel.Visible = false;//Hide control

                // Every panel below scaling, including history and all analog alarm panels, moves
                // by the same amount, so expanding exactly reverses collapsing.
                this.historyPanelEnable.Top = this.historyPanelEnable.Top - nHeight;
                this.historyPanel.Top = this.historyPanel.Top - nHeight;
                this.panelAnalogLevelAlarmShow.Top = this.panelAnalogLevelAlarmShow.Top - nHeight;
                this.panelAnalogLevelAlarm.Top = this.panelAnalogLevelAlarm.Top - nHeight;
                this.panelAnalogROCAlarmShow.Top = this.panelAnalogROCAlarmShow.Top - nHeight;
                this.panelAnalogROCAlarm.Top = this.panelAnalogROCAlarm.Top - nHeight;
                this.panelAnalogTDAlarmShow.Top = this.panelAnalogTDAlarmShow.Top - nHeight;
                this.panelAnalogTDAlarm.Top = this.panelAnalogTDAlarm.Top - nHeight;
                this.panelAnalogBadAlarmEnable.Top = this.panelAnalogBadAlarmEnable.Top - nHeight;
                this.analogAlarmsPanel.Top = this.analogAlarmsPanel.Top - nHeight;
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top - nHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top - nHeight;

                // The hidden state is kept in bHideScaling as well as in the button image.
                this.bHideScaling = true;
            }
            else
            {
                this.bHideScaling = false;
                this.btnCollapseScaling.Image = this.pictChevronUp.Image;
                this.scalingPanel.Visible = true;//Show control

                this.historyPanelEnable.Top = this.historyPanelEnable.Top + nHeight;
                this.historyPanel.Top = this.historyPanel.Top + nHeight;
                this.panelAnalogLevelAlarmShow.Top = this.panelAnalogLevelAlarmShow.Top + nHeight;
                this.panelAnalogLevelAlarm.Top = this.panelAnalogLevelAlarm.Top + nHeight;
                this.panelAnalogROCAlarmShow.Top = this.panelAnalogROCAlarmShow.Top + nHeight;
                this.panelAnalogROCAlarm.Top = this.panelAnalogROCAlarm.Top + nHeight;
                this.panelAnalogTDAlarmShow.Top = this.panelAnalogTDAlarmShow.Top + nHeight;
                this.panelAnalogTDAlarm.Top = this.panelAnalogTDAlarm.Top + nHeight;
                this.panelAnalogBadAlarmEnable.Top = this.panelAnalogBadAlarmEnable.Top + nHeight;
                this.analogAlarmsPanel.Top = this.analogAlarmsPanel.Top + nHeight;
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top + nHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top + nHeight;
            }
        }

        /// <summary>
        /// Collapses or expands the history panel in the same way, moving only the panels that sit
        /// below it.
        /// </summary>
        private void btnCollapseHistory_Click(object sender, EventArgs e)
        {
            int nHeight = this.historyPanel.Height;
            if (this.btnCollapseHistory.Image == this.pictChevronUp.Image)
            {
                this.btnCollapseHistory.Image = this.pictChevronDown.Image;
                this.historyPanel.Visible = false;
                this.bHideHistory = true;

                // The height is read before hiding, so the panels below move by the panel's full
                // height.
                this.panelAnalogLevelAlarmShow.Top = this.panelAnalogLevelAlarmShow.Top - nHeight;
                this.panelAnalogLevelAlarm.Top = this.panelAnalogLevelAlarm.Top - nHeight;
                this.panelAnalogROCAlarmShow.Top = this.panelAnalogROCAlarmShow.Top - nHeight;
                this.panelAnalogROCAlarm.Top = this.panelAnalogROCAlarm.Top - nHeight;
                this.panelAnalogTDAlarmShow.Top = this.panelAnalogTDAlarmShow.Top - nHeight;
                this.panelAnalogTDAlarm.Top = this.panelAnalogTDAlarm.Top - nHeight;
                this.panelAnalogBadAlarmEnable.Top = this.panelAnalogBadAlarmEnable.Top - nHeight;
                this.analogAlarmsPanel.Top = this.analogAlarmsPanel.Top - nHeight;
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top - nHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top - nHeight;

            }
            else
            {
                this.bHideHistory = false;
                this.btnCollapseHistory.Image = this.pictChevronUp.Image;
                this.historyPanel.Visible = true;

                this.panelAnalogLevelAlarmShow.Top = this.panelAnalogLevelAlarmShow.Top + nHeight;
                this.panelAnalogLevelAlarm.Top = this.panelAnalogLevelAlarm.Top + nHeight;
                this.panelAnalogROCAlarmShow.Top = this.panelAnalogROCAlarmShow.Top + nHeight;
                this.panelAnalogROCAlarm.Top = this.panelAnalogROCAlarm.Top + nHeight;
                this.panelAnalogTDAlarmShow.Top = this.panelAnalogTDAlarmShow.Top + nHeight;
                this.panelAnalogTDAlarm.Top = this.panelAnalogTDAlarm.Top + nHeight;
                this.panelAnalogBadAlarmEnable.Top = this.panelAnalogBadAlarmEnable.Top + nHeight;
                this.analogAlarmsPanel.Top = this.analogAlarmsPanel.Top + nHeight;
                this.panelAnalogStatEnable.Top = this.panelAnalogStatEnable.Top + nHeight;
                this.panelAnalog1.Top = this.panelAnalog1.Top + nHeight;
            }
        }

        /// <summary>
        /// Both type radio buttons route to the same handler, and ChangeAttributeType chooses the
        /// target type from the field type combo.
        /// </summary>
        private void rbDiscrete_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeAttributeType();
        }

        private void rbAnalog_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeAttributeType();
        }

        /// <summary>
        /// When the own list gains focus, any inherited selection is cleared so only one list has a
        /// selected attribute, and the current selection is loaded into the controls.
        /// </summary>
        private void attributeListView_Enter(object sender, EventArgs e)
        {
            if (attributeListView.Items.Count < 1)
            {
                return;
            }

            // Each selected inherited item is deselected and unfocused by its index.
            if (this.inheritedAttributeListView.SelectedItems.Count > 0)
            {
                int selectedIndex = 0;
                for (int i = 0; i < this.inheritedAttributeListView.SelectedItems.Count; i++)
                {
                    selectedIndex = this.inheritedAttributeListView.SelectedItems[i].Index;
                    this.inheritedAttributeListView.Items[selectedIndex].Selected = false;
                    this.inheritedAttributeListView.Items[selectedIndex].Focused = false;
                }
            }

            if (this.attributeListView.FocusedItem != null)
            {
                // InhibitDirtySet is switched on around loading the selection so filling the
                // controls does not mark the editor as changed.
                bListBoxItemChanging = true;   //This stops UpdateUI from writing to the m_CAS
                SetData("BEO:InhibitDirtySet", "", "true");
                OnListViewItemChanged(attributeListView);
                SetData("BEO:InhibitDirtySet", "", "false");
                bListBoxItemChanging = false;
            }
            else if (this.attributeListView.SelectedItems.Count > 0)
            {
                bListBoxItemChanging = true;   //This stops UpdateUI from writing to the m_CAS
                SetData("BEO:InhibitDirtySet", "", "true");
                OnListViewItemChanged(attributeListView);
                SetData("BEO:InhibitDirtySet", "", "false");
                bListBoxItemChanging = false;
            }
            else
            {
                // With nothing focused or selected, the first item is selected and scrolled into
                // view.
                this.attributeListView.Items[0].Selected = true;
                this.attributeListView.Items[0].Focused = true;
                this.attributeListView.Items[0].EnsureVisible();
                bListBoxItemChanging = false;
            }

            EnableAddDeleteFunc(true);
        }

        /// <summary>
        /// Mirrors attributeListView_Enter for the inherited list, clearing the own list's
        /// selection first, but does not re-enable add and delete.
        /// </summary>
        private void inheritedAttributeListView_Enter(object sender, EventArgs e)
        {
            if (inheritedAttributeListView.Items.Count < 1)
            {
                return;
            }

            if (this.attributeListView.SelectedItems.Count > 0)
            {
                int selectedIndex = 0;
                for (int i = 0; i < this.attributeListView.SelectedItems.Count; i++)
                {
                    selectedIndex = this.attributeListView.SelectedItems[i].Index;
                    this.attributeListView.Items[selectedIndex].Selected = false;
                    this.attributeListView.Items[selectedIndex].Focused = false;
                }
            }

            // The same InhibitDirtySet and bListBoxItemChanging wrapping as for the own list keeps
            // the load from writing data or setting the dirty state.
            if (this.inheritedAttributeListView.FocusedItem != null)
            {
                bListBoxItemChanging = true;   //This stops UpdateUI from writing to the m_CAS
                SetData("BEO:InhibitDirtySet", "", "true");
                OnListViewItemChanged(inheritedAttributeListView);
                SetData("BEO:InhibitDirtySet", "", "false");
                bListBoxItemChanging = false;
            }
            else if (this.inheritedAttributeListView.SelectedItems.Count > 0)
            {
                bListBoxItemChanging = true;   //This stops UpdateUI from writing to the m_CAS
                SetData("BEO:InhibitDirtySet", "", "true");
                OnListViewItemChanged(inheritedAttributeListView);
                SetData("BEO:InhibitDirtySet", "", "false");
                bListBoxItemChanging = false;
            }
            else
            {
                this.inheritedAttributeListView.Items[0].Selected = true;
                this.inheritedAttributeListView.Items[0].Focused = true;
                this.inheritedAttributeListView.Items[0].EnsureVisible();
                bListBoxItemChanging = false;
            }
        }

        private void attributeListView_ItemActivate(object sender, EventArgs e)
        {
        }

        #endregion Events
	}
}
