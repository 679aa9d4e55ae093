/*
 * Drives the attribute lists and the detail panels of the user defined editor. The inherited list
 * is rebuilt from XML read through m_CAS. Selection changes in the own and inherited lists feed
 * the detail panels, and the initialize handler loads button images, localized labels and combo
 * contents. Selection changes run through OnListViewItemChanged, which reads the attribute's type
 * code, enables or disables the type controls and passes on to UpdateUIControls. Adding an
 * attribute or changing an analog type writes a text command to the "_command" data item and then
 * reads state back. The shared bListBoxItemChanging flag is raised around code-driven selection
 * changes so that typeComboBox_SelectedIndexChanged sends no type change for them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Xml;
using IaaEditorFormLib;
using ArchestraEditorFramework;
using System.Reflection;

namespace UserDefinedEditor
{
	/// <summary>
	/// Abstract base class for User Defined editors.
	/// </summary>
    public abstract partial class UserDefinedEditor : ArchestraEditorFramework.aaBaseEditorForm
	{
        /// <summary>
        /// Rebuilds inheritedAttributeListView from the XML strings named in
        /// "_InheritedAttrListNames". Every DiscreteAttr and AnalogAttr element becomes a "Name
        /// [Template]" string in DiscreteAttrList or AnalogAttrList. Each list is sorted and added
        /// as rows: image 0 for discrete, image 1 for analog, with the text in sub-item 1. Both
        /// lists are emptied at the end, so they hold data only during this call.
        /// </summary>
        private void UpdateInheritedListView()
        {
            // Retrieve all inherited attribute list to initialize the Inherited Attribute List Control
            Array ListNames = null;
            // A null or non-array result returns before the view is cleared, so the previous rows
            // stay on screen.
            ListNames = m_CAS.get_Data("_InheritedAttrListNames", "") as Array;
            if (ListNames == null)  // No inherited attribute found, simply return
            {
                return;
            }
            string xmlString;
            // GetLength(0) counts the names in the first dimension; for a template the last one is
            // dropped below.
            int iNumberOfLists = ListNames.GetLength(0);
            Logger.LogTrace(String.Format("inheritedAttrListNames count= {0}", iNumberOfLists));
            // Clear the view
            inheritedAttributeListView.Items.Clear();
            // The two lists are created on first use and reset on later calls, so entries from an
            // earlier rebuild cannot leak in.
            if (DiscreteAttrList == null)
            {
                DiscreteAttrList = new ArrayList();
            }
            else
            {
                DiscreteAttrList.Clear();
            }
            if (AnalogAttrList == null)
            {
                AnalogAttrList = new ArrayList();
            }
            else
            {
                AnalogAttrList.Clear();
            }
            XmlDocument xmlDocument = new XmlDocument();
            if (xmlDocument == null)
            {
                Logger.LogError("UpdateInheritedListView: xmlDocument couldnt be created");
                return;
            }

            // Last item is always the current template itself, so exclude it if it's a template
            if (Convert.ToBoolean(m_CAS.get_Data("_IsTemplate", "")))
            {
                // Example: a template with three list names reads only the lists at indexes 0 and
                // 1.
                iNumberOfLists--;
            }

            // Loading each lists attributes
            for (int i = 0; i < iNumberOfLists; i++)
            {
                // Get xml data from each inherited attribute list
                xmlString = m_CAS.get_Data((string)ListNames.GetValue(i), "") as string;
                // Lists that come back as an empty string are skipped.
                if (xmlString.Length > 0)
                {
                    try
                    {
                        // A parse error is logged rather than thrown.
                        xmlDocument.LoadXml(xmlString);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(String.Format("UpdateInheritedListView: Caught exception on load '{0}'", ex.Message));
                    }

                    //1.) Retrieve and fill discrete attribute list
                    for (int j = 0; j < xmlDocument.GetElementsByTagName("DiscreteAttr").Count; j++)
                    {
                        // Each element must carry both Name and Template attributes. The entry is
                        // built as, for example, "Level [BaseTemplate]", with a space before the
                        // bracket.
                        String attrName = xmlDocument.GetElementsByTagName("DiscreteAttr")[j].Attributes.GetNamedItem("Name").
                            Value.ToString();
                        String templateName = xmlDocument.GetElementsByTagName("DiscreteAttr")[j].Attributes.GetNamedItem("Template").
                            Value.ToString();
                        Logger.LogTrace("UpdateInheritedListView found Discrete: " + attrName + "[" + templateName + "]");
                        // The space before "[" matters: OnListViewItemChanged cuts the row text at
                        // the first space to recover the bare attribute name.
                        DiscreteAttrList.Add(attrName + " [" + templateName + "]");
                    }
                    //2.) Retrieve and fill analog attribute list
                    for (int k = 0; k < xmlDocument.GetElementsByTagName("AnalogAttr").Count; k++)
                    {
                        String name = xmlDocument.GetElementsByTagName("AnalogAttr")[k].Attributes.GetNamedItem("Name").Value.ToString();
                        String fromtemplate = xmlDocument.GetElementsByTagName("AnalogAttr")[k].Attributes.GetNamedItem("Template").Value.ToString();
                        Logger.LogTrace("UpdateInheritedListView found Analog: " + name + "[" + fromtemplate + "]");
                        AnalogAttrList.Add(name + " [" + fromtemplate + "]");
                    }
                }


            }

            ListViewItem listViewItem;
            // ArrayList.Sort uses the default string comparer, so discrete rows come first in
            // alphabetical order, followed by the sorted analog rows.
            if (DiscreteAttrList.Count > 0)
            {
                DiscreteAttrList.Sort();
                for (int x = 0; x < DiscreteAttrList.Count; x++)
                {
                    // Column 0 gets empty text and only the image (0 means discrete); the name
                    // text goes into sub-item 1.
                    listViewItem = inheritedAttributeListView.Items.Add("", 0);
                    listViewItem.SubItems.Add((string)DiscreteAttrList[x]);
                }
            }
            // The list has already been copied into the view, so it is cleared straight away.
            DiscreteAttrList.Clear();
            if (AnalogAttrList.Count > 0)
            {
                AnalogAttrList.Sort();
                for (int x = 0; x < AnalogAttrList.Count; x++)
                {
                    listViewItem = inheritedAttributeListView.Items.Add("", 1);
                    listViewItem.SubItems.Add((string)AnalogAttrList[x]);
                }
            }
            AnalogAttrList.Clear();
        }

        /// <summary>
        /// Handles selection in the own attribute list. Add and delete are enabled first, even
        /// during a forced unselect; only after that check are the detail panels refreshed.
        /// </summary>
        private void attributeListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableAddDeleteFunc(true);

            // While m_bForcingAttributeUnselect is set, the selection change is code-driven and
            // the panels are not reloaded.
            if (m_bForcingAttributeUnselect)
                return;
            // The flag stays true while the panels are filled, so
            // typeComboBox_SelectedIndexChanged ignores the code-driven index change.
            // "BEO:InhibitDirtySet" is "true" for the refresh and set back to "false" right after.
            bListBoxItemChanging = true;
            SetData("BEO:InhibitDirtySet", "", "true");
            OnListViewItemChanged(attributeListView);
            SetData("BEO:InhibitDirtySet", "", "false");
            bListBoxItemChanging = false;
        }

        /// <summary>
        /// Handles selection in the inherited list. Inherited attributes cannot be deleted here, so
        /// the delete button is turned off before the same guarded refresh as for the own list.
        /// </summary>
        private void inheritedAttributeListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bForcingInheritedAttributeUnselect)
                return;
            deleteAttrButton.Enabled = false;
            bListBoxItemChanging = true;
            SetData("BEO:InhibitDirtySet", "", "true");
            OnListViewItemChanged(inheritedAttributeListView);
            SetData("BEO:InhibitDirtySet", "", "false");
            bListBoxItemChanging = false;
        }

        /// <summary>
        /// Maps the selected row to a bare attribute name and its type code, sets up the type
        /// controls and calls UpdateUIControls. With no selection it returns at once and changes
        /// nothing; this happens when SelectedIndexChanged fires because the selection was cleared.
        /// </summary>
        private void OnListViewItemChanged(ListView listView)
        {
            // This placeholder is never used further down: an empty selection returns before it
            // would be.
            string attrName = "Dummy.udo.editor.temp";
            int nFound = -1;
            int attributeType = -1;

            if (listView.SelectedItems.Count >= 1)
            {
                Logger.LogTrace("OnListViewItemChanged before getting the selection.");
                // Sub-item 1 holds the name, followed by " [Template]" for inherited rows.
                attrName = listView.SelectedItems[0].SubItems[1].Text;
                // if template, remove the "[template name]" enclosure
                nFound = attrName.IndexOf(" ");
                if (nFound >= 0)
                    attrName = attrName.Substring(0, nFound);
                // The type code comes from the attribute's "type" property through m_CAS.
                attributeType = Convert.ToInt32(m_CAS.get_Data(attrName, "type"));
                Logger.LogTrace("OnListViewItemChanged after getting the selection.");
            }
            else
            {
                return;
            }

            Logger.LogTrace(String.Format("Selected attribute changed to '{0}'", attrName));
            bool readOnly = false;
            // Rows from the inherited list are always read-only, and both type combos are turned
            // off. Rows from the own list follow the editor's ReadOnly property.
            if (listView.Name.CompareTo("inheritedAttributeListView") == 0)
            {
                readOnly = true;
                cBoxFieldAttrType.Enabled = false;
                typeComboBox.Enabled = false;
            }
            else
            {
                cBoxFieldAttrType.Enabled = !ReadOnly;
                typeComboBox.Enabled = !ReadOnly;
            }

            // A Boolean type switches to the discrete layout. Any other code selects typeComboBox
            // entry attributeType - 2 in the Integer, Float, Double order; for example, code 3
            // gives index 1, Float.
            if (attributeType == (int)eDataType.eDataTypeBool)
            {
                UpdateFieldAttributeType(true);
            }
            else
            {
                UpdateFieldAttributeType(false);
                if (attributeType != -1)
                    typeComboBox.SelectedIndex = attributeType - 2;
            }
            // Only the local readOnly goes on, so own rows are passed as editable here even when
            // the editor's ReadOnly property is set.
            UpdateUIControls(attrName, readOnly, attributeType);
        }

        /// <summary>
        /// Runs when the editor is initialized. It loads the add and delete button images, disables
        /// the limit and message controls, fills the combos with localized labels, builds the
        /// category options, sets the starting combo selections and fills both attribute lists.
        /// Combo items must exist before their SelectedIndex is set with IndexOf, and the lists are
        /// filled last.
        /// </summary>
        private void UserDefinedEditor_Initialized(object sender, System.EventArgs e)
        {
            // Find the UserDefinedEditor Assembly and create the Bitmaps from the Normal and Disabled
            // Images which are tagged as Embedded Resources
            Type myType = Type.GetType("UserDefinedEditor.UserDefinedEditor");
            if (myType != null)
            {
                // The embedded PNG resources are looked up in the assembly that defines
                // UserDefinedEditor.UserDefinedEditor.
                Assembly myAssembly = Assembly.GetAssembly(myType);
                if (myAssembly != null)
                {
                    Stream myStream = null;
                    int nResources = 0;
                    // Each image list receives two 36x18 images: index 0 is the disabled picture
                    // and index 1 the enabled one. If a resource stream is null, the Bitmap
                    // constructor throws, the catch logs it and the button keeps its current
                    // image.
                    if (m_addAnaImgList == null)
                        m_addAnaImgList = new ImageList();
                    if (m_addAnaImgList != null)
                    {
                        m_addAnaImgList.ImageSize = new Size(36, 18);
                        m_addAnaImgList.ColorDepth = ColorDepth.Depth8Bit;
                        nResources = 0;
                        try
                        {
                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.addanalog_disabled.png");
                            m_addAnaImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;

                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.addanalog_enabled.png");
                            m_addAnaImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;
                            // The button starts with the enabled picture, at index 1.
                            btnAddAnalog.Image = m_addAnaImgList.Images[1];
                        }
                        catch (Exception)
                        {
                            Logger.LogError("m_addAnaImgList caught exception");
                        }
                    }
                    if (m_addDiscImgList == null)
                        m_addDiscImgList = new ImageList();
                    if (m_addDiscImgList != null)
                    {
                        m_addDiscImgList.ImageSize = new Size(36, 18);
                        m_addDiscImgList.ColorDepth = ColorDepth.Depth8Bit;
                        nResources = 0;
                        try
                        {
                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.adddiscrete_disabled.png");
                            m_addDiscImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;

                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.adddiscrete_enabled.png");
                            m_addDiscImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;
                            btnAddBool.Image = m_addDiscImgList.Images[1];
                        }
                        catch (Exception)
                        {
                            Logger.LogError("m_addDiscImgList caught exception");
                        }
                    }
                    if (m_delAttrImgList == null)
                        m_delAttrImgList = new ImageList();
                    if (m_delAttrImgList != null)
                    {
                        m_delAttrImgList.ImageSize = new Size(36, 18);
                        m_delAttrImgList.ColorDepth = ColorDepth.Depth8Bit;
                        nResources = 0;
                        try
                        {
                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.delete_disabled.png");
                            m_delAttrImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;

                            myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.delete_enabled.png");
                            m_delAttrImgList.Images.Add(new Bitmap(myStream));
                            myStream.Close();
                            nResources++;
                            deleteAttrButton.Image = m_delAttrImgList.Images[1];
                        }
                        catch (Exception)
                        {
                            Logger.LogError("m_delAttrImgList caught exception");
                        }
                    }
                }
            }

            // Mask the limit parameters
            // hi hi limit
            hiHiLimitTextBox.Enabled = false;
            // The level, rate-of-change and deviation limit boxes start disabled, along with their
            // lock and security controls.
            hiLimitTextBox.Enabled = false;
            loLimitTextBox.Enabled = false;
            loLoLimitTextBox.Enabled = false;
            lockhiHiLimit.Enabled = false;
            lockhiLimit.Enabled = false;
            lockloLimit.Enabled = false;
            lockloLoLimit.Enabled = false;
            securityhiHiLimit.Enabled = false;
            securityhiLimit.Enabled = false;
            securityloLimit.Enabled = false;
            securityloLoLimit.Enabled = false;

            rocIncreasingHiLimitTextBox.Enabled = false;
            lockrocIncreasingHiLimit.Enabled = false;
            securityrocIncreasingHiLimit.Enabled = false;
            rocDecreasingHiLimitTextBox.Enabled = false;
            lockrocDecreasingHiLimit.Enabled = false;
            securityrocDecreasingHiLimit.Enabled = false;

            devMinorLimitTextBox.Enabled = false;
            lockdevMinorLimit.Enabled = false;
            securitydevMinorLimit.Enabled = false;
            devMajorLimitTextBox.Enabled = false;
            lockdevMajorLimit.Enabled = false;
            securitydevMajorLimit.Enabled = false;


            // m_isTemplate is read once here and not refreshed by this handler.
            m_isTemplate = Convert.ToBoolean(m_CAS.get_Data("_IsTemplate", ""));

            // localization
            strDiscrLabel = Convert.ToString(GetLocalizedText("aaDiscreteType", Dictionary));
            // These labels act as combo items and also as comparison values: AdjustPanels compares
            // cBoxFieldAttrType.Text with strAnalogLabel. So they must be loaded before the combos
            // are filled.
            strAnalogLabel = Convert.ToString(GetLocalizedText("aaAnalogType", Dictionary));
            strIntegerLabel = Convert.ToString(GetLocalizedText("aaIntegerType", Dictionary));
            strFloatLabel = Convert.ToString(GetLocalizedText("aaFloatType", Dictionary));
            strDoubleLabel = Convert.ToString(GetLocalizedText("aaDoubleType", Dictionary));
            strTrueLabel = Convert.ToString(GetLocalizedText("aaTrueLabel", Dictionary));
            strFalseLabel = Convert.ToString(GetLocalizedText("aaFalseLabel", Dictionary));


            // Set up Field Attrbute type values.
            cBoxFieldAttrType.Items.AddRange(new object[] { strDiscrLabel, strAnalogLabel });
            // The field type combo stays disabled until OnListViewItemChanged enables it for a row
            // from the own list.
            cBoxFieldAttrType.Enabled = false;
            // Set up On Condition Panel Values.
            cBoxBoolState.Items.AddRange(new object[] { strFalseLabel, strTrueLabel });
            // Set up Analog Panel Values.
            typeComboBox.Items.AddRange(new object[] { strIntegerLabel, strFloatLabel, strDoubleLabel });

            // The value is unboxed with a direct cast, so it must come back as a bool.
            // EnableAllPanels uses it to force controls off.
            m_editorIsReadOnly = (bool)m_CAS.get_Data("ww:ObjectReadOnly", "value");

            // Set up the oject informattion fields.
            if (m_attrCalc == null)
                m_attrCalc = new AttrCategoryOptions(
                    IaaEditorFormLib.MxAttributeCategory.MxCalculated,
                    m_CAS.get_LocalizedText("Calculated", "Archestra:BaseEditor.aadct"));

            // Each category option is built only once, so running this handler again reuses the
            // existing objects.
            if (m_attrCalcR == null)
                m_attrCalcR = new AttrCategoryOptions(
                    IaaEditorFormLib.MxAttributeCategory.MxCalculatedRetentive,
                    m_CAS.get_LocalizedText("CalculatedRetentive", "Archestra:BaseEditor.aadct"));

            if (m_attrObjWrite == null)
                m_attrObjWrite = new AttrCategoryOptions(
                    IaaEditorFormLib.MxAttributeCategory.MxObjectWriteable,
                    m_CAS.get_LocalizedText("ObjectWriteable", "Archestra:BaseEditor.aadct"));

            if (m_attrUserWrite == null)
                m_attrUserWrite = new AttrCategoryOptions(
                    IaaEditorFormLib.MxAttributeCategory.MxUserWriteable,
                    m_CAS.get_LocalizedText("UserWriteable", "Archestra:BaseEditor.aadct"));

            // The items are added in the order Calculated, CalculatedRetentive, UserWriteable,
            // ObjectWriteable, which differs from the order they were built in. Combo indexes
            // follow this added order.
            categoryComboBox.Items.Add(m_attrCalc);
            categoryComboBox.Items.Add(m_attrCalcR);
            categoryComboBox.Items.Add(m_attrUserWrite);
            categoryComboBox.Items.Add(m_attrObjWrite);
            categoryComboBox.Enabled = false;

            deleteAttrButton.Enabled = false;
            attrNameTextBox.Enabled = false;
            typeComboBox.Enabled = false;
            cBoxFieldAttrType.Enabled = false;

            // The flag covers these code-driven selections, so typeComboBox_SelectedIndexChanged
            // does not send a ChangeType command for them. The type combo starts on Integer and
            // the field type on analog.
            bListBoxItemChanging = true;
            cBoxFieldAttrType.SelectedIndex = cBoxFieldAttrType.Items.IndexOf(strAnalogLabel);
            typeComboBox.SelectedIndex = typeComboBox.Items.IndexOf(strIntegerLabel);
            bListBoxItemChanging = false;

            // The own list is filled before the inherited one.
            UpdateListView();
            UpdateInheritedListView();

            // The on and off message controls and their labels start disabled.
            offMsgTextBox.Enabled = false;
            onMsgTextBox.Enabled = false;
            lockOnMsg.Enabled = false;
            lockOffMsg.Enabled = false;
            label5.Enabled = false;
            label6.Enabled = false;
        }

        /// <summary>
        /// Switches between the analog and discrete panel sets according to the field type combo's
        /// text. bLastSelectionIsDiscrete records the layout on screen, so the panels only change
        /// when the type actually flips; repeated calls for the same type do nothing. Any text
        /// other than the analog label, empty text included, counts as discrete.
        /// </summary>
        private void AdjustPanels()
        {
            if (cBoxFieldAttrType.Text == strAnalogLabel)
            {
                if (bLastSelectionIsDiscrete)
                {
                    // adjust both anaolg and bool panels
                    panelOptionalAnalog.Visible = true;
                    panelOptionalBool.Visible = false;
                    panelAnalog2.Visible = true;
                    panelBool2.Visible = false;
                    bLastSelectionIsDiscrete = false;
                    lblDataType.Visible = true;
                    typeComboBox.Visible = true;
                }
            }
            else if (!bLastSelectionIsDiscrete)
            {
                // adjust both anaolg and bool panels
                bLastSelectionIsDiscrete = true;
                panelOptionalAnalog.Visible = false;
                panelOptionalBool.Visible = true;
                panelAnalog2.Visible = false;
                panelBool2.Visible = true;
                lblDataType.Visible = false;
                typeComboBox.Visible = false;
            }
            return;
        }

        /// <summary>
        /// Sends a type change when the user picks a new analog type. It is skipped while
        /// bListBoxItemChanging is set, when the name in attrNameTextBox is not in the own list, or
        /// when no own row is selected. After the command it reads the type back and sets the row
        /// image: 0 for code 0, otherwise 1.
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bListBoxItemChanging)
            {
                bool isMyListView = false;
                for (int i = 0; i < attributeListView.Items.Count; i++)
                {
                    // The name must exactly match sub-item 1 of an own row. This keeps inherited
                    // attributes, which live in the other view, from being changed.
                    if (attrNameTextBox.Text == attributeListView.Items[i].SubItems[1].Text)
                    {
                        isMyListView = true;
                        break;
                    }
                }
                if (!isMyListView) return;

                string pack = "ChangeType:";
                // The index is mapped to the fixed English word, not the localized label. For
                // example, index 2 on attribute "Level" sends "ChangeType:Level:DoubleAttr".
                string type = new string[] { "Integer", "Float", "Double" }[typeComboBox.SelectedIndex];
                // The command is built from the type at the shown label's index, e.g. "Float" on
                // attribute "Level" sends "ChangeType:Level:FloatAttr", whatever the language.
                string analogType = string.Format(":{0}Attr", type);
                // The selected row's index is taken before the command, so the row image can be
                // updated after the change.
                int selectedIndex = attributeListView.SelectedItems.Count > 0 ? attributeListView.SelectedItems[0].Index : -1;
                if (selectedIndex == -1) return;
                m_CAS.set_Data("_command", "", pack + attrNameTextBox.Text + analogType);
                Logger.LogTrace("Package completed with change type");
                int attributeType = Convert.ToInt32(m_CAS.get_Data(attrNameTextBox.Text, "type"));
                // The image is chosen from the type code read back after the command, not from the
                // combo.
                attributeListView.Items[selectedIndex].ImageIndex = attributeType == 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Collapses or expands the level alarm panel. The chevron image on the button holds the
        /// state: up means expanded. Collapsing hides the panel and moves every panel below it up
        /// by the panel's height, and expanding moves them back. Example: with a height of 120, the
        /// ROC panel moves from Top 300 to 180.
        /// </summary>
        private void btnCollapseLA_Click(object sender, System.EventArgs e)
        {
            int adjust = panelAnalogLevelAlarm.Height;
            // This is a reference comparison, so the button must hold the very Image object from
            // pictChevronUp.
            if (btnCollapseLA.Image == pictChevronUp.Image)
            {
                btnCollapseLA.Image = pictChevronDown.Image;

                panelAnalogLevelAlarm.Visible = false;
                panelAnalogROCAlarmShow.Top -= adjust;
                panelAnalogROCAlarm.Top -= adjust;
                panelAnalogTDAlarmShow.Top -= adjust;
                panelAnalogTDAlarm.Top -= adjust;
                panelAnalogBadAlarmEnable.Top -= adjust;
                analogAlarmsPanel.Top -= adjust;
                panelAnalogStatEnable.Top -= adjust;
                panelAnalog1.Top -= adjust;
                // bHideLevelAlarms records the collapsed state for other code to read.
                bHideLevelAlarms = true;
            }
            else
            {
                bHideLevelAlarms = false;
                btnCollapseLA.Image = pictChevronUp.Image;
                panelAnalogLevelAlarm.Visible = true;
                panelAnalogROCAlarmShow.Top += adjust;
                panelAnalogROCAlarm.Top += adjust;
                panelAnalogTDAlarmShow.Top += adjust;
                panelAnalogTDAlarm.Top += adjust;
                panelAnalogBadAlarmEnable.Top += adjust;
                analogAlarmsPanel.Top += adjust;
                panelAnalogStatEnable.Top += adjust;
                panelAnalog1.Top += adjust;
            }
        }

        /// <summary>
        /// Collapses or expands the rate-of-change alarm panel in the same way. Only the panels
        /// below it move; the level alarm panel stays where it is. Shifts add up, so collapsing
        /// both moves the deviation panel up by the sum of the two heights.
        /// </summary>
        private void btnCollapseROCA_Click(object sender, System.EventArgs e)
        {
            int adjust = panelAnalogROCAlarm.Height;
            if (btnCollapseROCA.Image == pictChevronUp.Image)
            {
                bHideROCAlarms = true;
                btnCollapseROCA.Image = pictChevronDown.Image;

                panelAnalogROCAlarm.Visible = false;
                panelAnalogTDAlarmShow.Top -= adjust;
                panelAnalogTDAlarm.Top -= adjust;
                panelAnalogBadAlarmEnable.Top -= adjust;
                analogAlarmsPanel.Top -= adjust;
                panelAnalogStatEnable.Top -= adjust;
                panelAnalog1.Top -= adjust;
            }
            else
            {
                bHideROCAlarms = false;
                btnCollapseROCA.Image = pictChevronUp.Image;
                panelAnalogROCAlarm.Visible = true;
                panelAnalogTDAlarmShow.Top += adjust;
                panelAnalogTDAlarm.Top += adjust;
                panelAnalogBadAlarmEnable.Top += adjust;
                analogAlarmsPanel.Top += adjust;
                panelAnalogStatEnable.Top += adjust;
                panelAnalog1.Top += adjust;
            }

        }

        /// <summary>
        /// Collapses or expands the deviation alarm panel, moving only the four panels below it.
        /// </summary>
        private void btnCollapseTDA_Click(object sender, System.EventArgs e)
        {
            int adjust = panelAnalogTDAlarm.Height;
            if (btnCollapseTDA.Image == pictChevronUp.Image)
            {
                bHideTDAlarms = true;
                btnCollapseTDA.Image = pictChevronDown.Image;
                panelAnalogTDAlarm.Visible = false;

                panelAnalogBadAlarmEnable.Top -= adjust;
                analogAlarmsPanel.Top -= adjust;
                panelAnalogStatEnable.Top -= adjust;
                panelAnalog1.Top -= adjust;
            }
            else
            {
                bHideTDAlarms = false;
                btnCollapseTDA.Image = pictChevronUp.Image;
                panelAnalogTDAlarm.Visible = true;
                panelAnalogBadAlarmEnable.Top += adjust;
                analogAlarmsPanel.Top += adjust;
                panelAnalogStatEnable.Top += adjust;
                panelAnalog1.Top += adjust;
            }

        }

        /// <summary>
        /// The output destination box is enabled only when the box is checked and the last access
        /// mode is not read-only. DoModeEnableDisableLogic then re-applies the rest of the
        /// mode-dependent state.
        /// </summary>
        private void checkOutputDiffers_CheckedChanged(object sender, System.EventArgs e)
        {
            Logger.LogTrace(String.Format("OutputDiffersState is changed  to {0}",checkOutputDiffers.Checked.ToString()));
            outputDestinationTextBox.Enabled = ((checkOutputDiffers.Checked == true) && (m_lastAccessMode != Convert.ToInt32(eAccessMode.eAccessRO)));
            DoModeEnableDisableLogic();
            
        }

        /// <summary>
        /// Enables or disables the name box and the type combo. When the editor is read-only they
        /// are always disabled, whatever the argument.
        /// </summary>
        private void EnableAllPanels(bool bEnable)
        {
            if (m_editorIsReadOnly)
                bEnable = false;
            attrNameTextBox.Enabled = bEnable;
            typeComboBox.Enabled = bEnable;
        }

        /// <summary>
        /// Handles an in-place edit in the own list. Empty new text is ignored, and only an edit in
        /// column 1, the name column, renames the attribute at that row's index through
        /// RenameAttribute.
        /// </summary>
        private void attributeListView_Editing(object sender, aaListView.EditingEventArgs e)
        {
            if(e.NewText == "")
            {
                return;
            }

            string oldAttributeName = e.Item.SubItems[1].Text;
            int itemIndex = e.Item.Index;

            if(e.Col == 1 && oldAttributeName != null)
            {
                RenameAttribute(itemIndex, e.NewText);

                EnableAddDeleteFunc(true);
            }
        }

        /// <summary>
        /// Returns the index of the first selected own row. It returns -1 when the list is empty or
        /// nothing is selected.
        /// </summary>
        private int GetLastSelectedAttributeIndex()
        {
            int attributeIndex = -1;
            if (attributeListView.Items.Count > 0)
            {
                if (attributeListView.SelectedItems.Count >= 1)
                {
                    attributeIndex = attributeListView.SelectedItems[0].Index;
                }
            }

            Logger.LogTrace(String.Format("Old selected index is {0}",attributeIndex.ToString()));

            return attributeIndex;
        }

        /// <summary>
        /// Returns the index of the first row whose sub-item 1 equals strName exactly, case
        /// included, or -1 if there is none.
        /// </summary>
        private int GetItemIndex(ListView listView, string strName)
        {
            int foundIndex = -1;
            for (int i=0; i < listView.Items.Count; i++)
            {
                if (strName  == listView.Items[i].SubItems[1].Text)
                {
                    foundIndex = i;
                    break;
                }
            }
            return foundIndex;
        }

        /// <summary>
        /// Returns the attribute's type code. If the lookup throws, it falls back to
        /// typeComboBox.SelectedIndex + 2, the same offset OnListViewItemChanged uses; for example,
        /// Float at index 1 gives 3.
        /// </summary>
        private int GetImageIndex(string strAttributeName)
        {
            try
            {
                return Convert.ToInt32(m_CAS.get_Data(strAttributeName, "type"));
            }
            catch(Exception)
            {
                Logger.LogError("Not able to get the analog type of the newly added attribute");
                return typeComboBox.SelectedIndex+2;
            }
        }

        /// <summary>
        /// Creates a new attribute by sending "CREATE:&lt;name&gt;:DiscreteAttr" or
        /// "CREATE:&lt;name&gt;:IntegerAttr". A nonzero "beo:ErrorCode" opens a dialog to ask for
        /// another name and resends, looping until it succeeds or the user cancels. Example:
        /// "Analog1" is rejected, the user enters "Level", and "CREATE:Level:IntegerAttr" is sent.
        /// On success the list is refreshed and the new row is selected.
        /// </summary>
        private void AddAttribute(bool bDiscrete)
        {
            // Save the last offset width for current attribute type column
            // because UpdateAttribListViewHeading will recalculate it.

            int attrOffsetWidth = attrType.Width;
            // UniqueAttributeName receives the last used name of the matching kind by ref.
            string strAddAttribute = "CREATE:";
            // Request a unique attribute name.
            string sInitialAttributeName = ((bDiscrete) ? UniqueAttributeName(ref strLastDiscreteAttrName) : UniqueAttributeName(ref strLastAnalogAttrName));
            string[] attrTypeSuffixes = new string[2];

            attrTypeSuffixes[0] = ":DiscreteAttr";
            // New analog attributes always start as Integer; typeComboBox_SelectedIndexChanged can
            // change the type afterwards.
            attrTypeSuffixes[1] = ":IntegerAttr";

            m_CAS.set_Data("_command", "", strAddAttribute + sInitialAttributeName + (bDiscrete ? attrTypeSuffixes[0] : attrTypeSuffixes[1]));
            // The error code is read right after each command; zero means the create was accepted.
            int iRetVal = (int)m_CAS.get_Data("beo:ErrorCode", ""); // retrieve error-code
            string strSAFWSetAliasDialogCaption = m_CAS.get_LocalizedText("AttributeNameFormCaption", "Archestra:userdefined3.aadct");
            string strSAFWSetAliasDialogMessage;
            string strSAFWSetAliasDialogOKButton = m_CAS.get_LocalizedText("OKButtonText", "Archestra:userdefined3.aadct");
            string strSAFWSetAliasDialogCancelButton = m_CAS.get_LocalizedText("CancelButtonText", "Archestra:userdefined3.aadct");
            string strRecommendedAttrName = (bDiscrete) ? m_CAS.get_LocalizedText("RecommendedDiscreteAttributeName", "Archestra:userdefined3.aadct") :
                m_CAS.get_LocalizedText("RecommendedAnalogAttributeName", "Archestra:userdefined3.aadct");

            while (iRetVal != 0)
            {
                // The message is formatted with the name that was just rejected.
                strSAFWSetAliasDialogMessage = string.Format(m_CAS.get_LocalizedText("AttributeNameFormMessage", "Archestra:userdefined3.aadct"), sInitialAttributeName);
                SelectAttributeName.AttributeNameForm AttributeNameDlg = new SelectAttributeName.AttributeNameForm(
                    strSAFWSetAliasDialogCaption,
                    strSAFWSetAliasDialogMessage,
                    lblName.Text,
                    strSAFWSetAliasDialogOKButton,
                    strSAFWSetAliasDialogCancelButton,
                    strRecommendedAttrName
                    );
                AttributeNameDlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Any result other than Cancel counts as accepting the entered name.
                if (AttributeNameDlg.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
                {
                    sInitialAttributeName = AttributeNameDlg.attrName;
                    m_CAS.set_Data("_command", "", strAddAttribute + sInitialAttributeName + (bDiscrete ? attrTypeSuffixes[0] : attrTypeSuffixes[1]));
                    iRetVal = (int)m_CAS.get_Data("beo:ErrorCode", "");	// retrieve error-code
                }
                else
                {
                    // Cancel returns without creating anything: the last-name fields and the list
                    // stay unchanged.
                    AttributeNameDlg.Dispose();
                    return;
                }
                AttributeNameDlg.Dispose();
                AttributeNameDlg = null;
            }
            // The last-name field for the kind is updated only after the create succeeds.
            if (bDiscrete)
                strLastDiscreteAttrName = sInitialAttributeName;
            else
                strLastAnalogAttrName = sInitialAttributeName;

            Logger.LogTrace("Package completed adding the attribute");

            // The own list is refreshed so it contains the new row before the row is searched for.
            UpdateListView();

            // Restore the width of current attrib type column.
            attrType.Width = attrOffsetWidth;
            // The range check covers a name that is not found. Selecting the row raises the list's
            // selection handler, which loads the new attribute into the panels.
            int itemIndex = GetItemIndex(attributeListView, sInitialAttributeName);
            if (itemIndex > -1 && itemIndex < attributeListView.Items.Count)
            {
                attributeListView.Items[itemIndex].Selected = true;
                attributeListView.Items[itemIndex].Focused = true;
                attributeListView.Items[itemIndex].EnsureVisible();
                // Ensure some panels get adjusted as per the type of attribute selected
                this.AdjustPanels();
            }
            // The name box gets focus with its text selected, so the user can type a replacement
            // name at once.
            this.attrNameTextBox.Focus();
            this.attrNameTextBox.SelectAll();
        }
    }
}
