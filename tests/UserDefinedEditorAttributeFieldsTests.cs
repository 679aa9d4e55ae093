/*
 * Tests the attribute editor of UserDefinedEditorExample through UserDefinedEditorHost.Run, which
 * hands each test the window and the aaObject it edits. The helpers act only on controls that are
 * shown and enabled. They pick a combo entry, raise OnClick, type text and press Return, or choose
 * an item from an icon's security menu, pumping afterwards where the helper does. Each test
 * selects an attribute in attributeListView, changes fields, and checks the stored data with
 * get_Data by item name and by sub-field such as "value", "lock", "securityclassification" or
 * "attributecategory".
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArchestraEditorFramework;
using UserDefinedEditorExample;
using Xunit;

/// <summary>
/// The selected attribute's fields, icons and panels, set in the example's window as a user would: pick, click, type.
/// </summary>
public class UserDefinedEditorAttributeFieldsTests
{
   // A control the user can reach: shown and enabled.
   static T Usable<T>(EditorWindow w, string name) where T : Control
   {
      T c = w.Get<T>(name);
      // Fails with the control's name when it is hidden or disabled, so a test cannot touch a
      // control a user could not reach.
      Assert.True(c.Visible && c.Enabled, name + " usable");
      return c;
   }

   static void Pick(EditorWindow w, string combo, int index)
   {
      Usable<ComboBox>(w, combo).SelectedIndex = index;
      // Pumps after the selection so the window's handlers run before the next step.
      UserDefinedEditorHost.Pump();
   }

   static void Click(EditorWindow w, string control)
   {
      // Raises OnClick through the host rather than calling a button's PerformClick, so icons,
      // check boxes and collapse buttons are all clicked the same way.
      UserDefinedEditorHost.Raise(Usable<Control>(w, control), "OnClick", EventArgs.Empty);
   }

   static void Type(EditorWindow w, string box, string text)
   {
      TextBox t = Usable<TextBox>(w, box);
      t.Focus();
      t.Text = text;
      // Typing ends with Return, and the tests check values as stored right after Type.
      UserDefinedEditorHost.Key(t, Keys.Return);
   }

   // The security menu of an icon (or group icon): the item chosen, counted from Free Access = 0.
   static void Menu(EditorWindow w, string icon, int item)
   {
      Control c = Usable<Control>(w, icon);
      // Reads the icon's private scMenu context menu, so any icon type that declares this field
      // can be used.
      ContextMenu menu = (ContextMenu)c.GetType().GetField("scMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
      menu.MenuItems[item].PerformClick();
      UserDefinedEditorHost.Pump();
   }

   static void Fields(aaObject obj, string sub, params string[] itemAndValue)
   {
      // Takes (item, value) pairs. Both sides are compared as "item=value", so a failure names the
      // item. For example ("Level", "3.75") compares "Level=3.75" with get_Data converted in the
      // invariant culture.
      for (int i = 0; i < itemAndValue.Length; i += 2)
         Assert.Equal(itemAndValue[i] + "=" + itemAndValue[i + 1],
            itemAndValue[i] + "=" + Convert.ToString(obj.get_Data(itemAndValue[i], sub), System.Globalization.CultureInfo.InvariantCulture));
   }

   [Fact]
   public void CategoryAccessModeDescriptionAndValue()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         ComboBox category = w.Get<ComboBox>("categoryComboBox");
         w.Select("attributeListView", "Level");
         Pick(w, "modeComboBox", 1);
         // With mode 1, only the two writeable categories are offered.
         Assert.Equal(new[] { "User writeable", "Object writeable" }, category.Items.Cast<object>().Select(Convert.ToString));
         Type(w, "inputSourceTextBox", "Tank1.PV");
         Assert.False(w.Get<Control>("outputDestinationTextBox").Enabled);
         // The output destination box stays disabled until checkOutputDiffers is clicked.
         Click(w, "checkOutputDiffers");
         Assert.True(w.Get<Control>("outputDestinationTextBox").Enabled);
         Type(w, "outputDestinationTextBox", "Tank1.SP");
         Pick(w, "categoryComboBox", 1);
         // Category index 1 under mode 1 is stored as 5. The same index under mode 2 is stored as
         // 3.
         Fields(obj, "attributecategory", "Level", "5");
         Type(w, "descTextBox", "Level in m");
         Pick(w, "modeComboBox", 2);
         Assert.Equal(new[] { "Calculated", "Calculated retentive", "User writeable", "Object writeable" },
            category.Items.Cast<object>().Select(Convert.ToString));
         Pick(w, "categoryComboBox", 1);
         Type(w, "aaValueTextBox", "3.75");
         // Mode index 2 is stored as AccessMode Output, and the typed texts are stored under their
         // sub-items.
         Fields(obj, "value", "Level", "3.75", "Level.AccessMode", "Output", "Level.Input.InputSource", "Tank1.PV",
            "Level.Output.OutputDest", "Tank1.SP", "Level.Desc", "Level in m");
         Fields(obj, "attributecategory", "Level", "3");

         w.Select("attributeListView", "Valve");
         Pick(w, "modeComboBox", 2);
         Pick(w, "categoryComboBox", 0);
         // Category 0 (Calculated) disables the value check box; category 2 (User writeable)
         // enables it again.
         Assert.False(w.Get<Control>("aaValueCheckBox").Enabled);
         Pick(w, "categoryComboBox", 2);
         Click(w, "aaValueCheckBox");
         // Ticking the box sets the state combo to True and stores True. Picking combo entry 0
         // unticks it and stores False.
         Assert.Equal("True", w.Get<ComboBox>("cBoxBoolState").Text);
         Fields(obj, "value", "Valve", "True");
         Pick(w, "cBoxBoolState", 0);
         Assert.False(w.Get<CheckBox>("aaValueCheckBox").Checked);
         Fields(obj, "value", "Valve", "False", "Valve.AccessMode", "Output");

         // a category picked while the name box is being retyped is not stored, and the next one is
         TextBox name = w.Get<TextBox>("attrNameTextBox");
         // Set directly, without Return.
         name.Text = "";
         Pick(w, "categoryComboBox", 3);
         name.Text = "Valve";
         Pick(w, "categoryComboBox", 1);
         Fields(obj, "attributecategory", "Valve", "3");
      });
   }

   [Fact]
   public void LockAndSecurityIconsOneByOneAndByGroup()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         w.Select("attributeListView", "Level");
         Click(w, "lockEngUnits");
         // Security menu item 4 on the deadband icon is stored as mxsecuritytune.
         Menu(w, "securityValueDeadband", 4);
         Fields(obj, "lock", "Level.EngUnits", "MxLockedInMe", "Level.Deadband", "MxUnLocked");
         Fields(obj, "securityclassification", "Level.Deadband", "mxsecuritytune");

         Click(w, "levelAlarmedCheckBox");
         // The level alarm lock locks Hi.Priority, LoLo.DescAttrName and LevelAlarm.TimeDeadband,
         // while ROC.EvalPeriod and HiHi.Limit stay unlocked.
         Click(w, "locklevelAlarmed");
         // Group icon 3 with item 5 sets LevelAlarm.ValueDeadband to mxsecurityconfigure, and
         // Dev.Target stays mxsecurityoperate.
         Menu(w, "aaSecurityClassificationGroupIcon3", 5);
         Fields(obj, "lock", "Level.Hi.Priority", "MxLockedInMe", "Level.LoLo.DescAttrName", "MxLockedInMe",
            "Level.LevelAlarm.TimeDeadband", "MxLockedInMe", "Level.ROC.EvalPeriod", "MxUnLocked", "Level.HiHi.Limit", "MxUnLocked");
         Fields(obj, "securityclassification", "Level.LevelAlarm.ValueDeadband", "mxsecurityconfigure",
            "Level.Dev.Target", "mxsecurityoperate");
         Click(w, "lockhiPriority");
         // Clicking Hi.Priority's own lock unlocks only that item; HiHi.Priority stays locked.
         Fields(obj, "lock", "Level.Hi.Priority", "MxUnLocked", "Level.HiHi.Priority", "MxLockedInMe");
      });
   }

   [Fact]
   public void AnalogScalingHistoryAlarmsAndStatistics()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         w.Select("attributeListView", "Level");
         Type(w, "engUnitsTextBox", "cm");
         Type(w, "aaValueDeadband", "0.5");
         Click(w, "scaledCheckBox");
         Assert.True(w.Get<Control>("scalingPanel").Visible);
         Pick(w, "conversionModeComboBox", 0);
         Assert.True(w.Get<Control>("EURangeMinTextBox").Enabled && w.Get<Control>("clampEnabledCheckBox").Enabled);
         Type(w, "EURangeMaxTextBox", "11");
         Pick(w, "conversionModeComboBox", 1);
         // Conversion index 1 disables the range minimum and the clamp box, and it is stored as
         // Linear.
         Assert.False(w.Get<Control>("EURangeMinTextBox").Enabled || w.Get<Control>("clampEnabledCheckBox").Enabled);
         Type(w, "rawMaxTextBox", "20");

         Click(w, "historizeCheckBox");
         Type(w, "historyForceStoragePeriodTextBox", "1000");
         Pick(w, "historyInterpolationTypeComboBox", 2);
         // The rate deadband panel stays disabled until swinging door is enabled.
         Assert.False(w.Get<Control>("historyRateDeadBandPanel").Enabled);
         Click(w, "historyEnableSwingingDoorCheckBox");
         Assert.True(w.Get<Control>("historyRateDeadBandPanel").Enabled);
         Type(w, "historyRateDeadBandTextBox", "2");

         Click(w, "levelAlarmedCheckBox");
         // Each entry is "name:limit". The limit box must stay disabled until the alarmed box of
         // that level is clicked.
         foreach (string level in new[] { "hiHi:9.5", "hi:9", "lo:1", "loLo:0.5" })
         {
            string[] l = level.Split(':');
            Assert.False(w.Get<Control>(l[0] + "LimitTextBox").Enabled, level);
            Click(w, l[0] + "AlarmedCheckBox");
            Type(w, l[0] + "LimitTextBox", l[1]);
         }
         Click(w, "ROCAlarmedCheckBox");
         Click(w, "rocIncreasingHiAlarmedCheckBox");
         Type(w, "rocIncreasingHiLimitTextBox", "3");
         // Rate units index 0 is stored as Second.
         Pick(w, "rocRateUnitsComboBox", 0);
         Click(w, "deviationAlarmedCheckBox");
         Click(w, "devMajorAlarmedCheckBox");
         Type(w, "devMajorLimitTextBox", "4");
         Click(w, "analogBadAlarmedCheckBox");
         Type(w, "analogBadPriorityTextBox", "50");
         Click(w, "statisticsCheckBox");
         Click(w, "autoResetOnBadInputCheckBox");
         Type(w, "sampleSizeTextBox", "100");
         // Security item 4 on the statistics reset icon is stored as mxsecuritytune.
         Menu(w, "securityAnalogReset", 4);

         Fields(obj, "value", "Level.EngUnits", "cm", "Level.Deadband", "0.5", "Level.Scaled", "True",
            "Level.ConversionMode", "Linear", "Level.EngUnitsRangeMax", "11", "Level.RawMax", "20",
            "Level.Historized", "True", "Level.ForceStoragePeriod", "1000", "Level.InterpolationType", "Linear",
            "Level.EnableSwingingDoor", "True", "Level.RateDeadBand", "2", "Level.LevelAlarmed", "True",
            "Level.HiHi.Alarmed", "True", "Level.HiHi.Limit", "9.5", "Level.Hi.Limit", "9", "Level.Lo.Limit", "1",
            "Level.LoLo.Alarmed", "True", "Level.LoLo.Limit", "0.5", "Level.ROCAlarmed", "True",
            "Level.ROC.IncreasingHi.Limit", "3", "Level.ROC.Rate.Units", "Second", "Level.DeviationAlarmed", "True",
            "Level.Dev.Major.Alarmed", "True", "Level.Dev.Major.Tolerance", "4", "Level.Bad.Alarmed", "True",
            "Level.Bad.Priority", "50", "Level.HasStatistics", "True", "Level.Stats.AutoResetOnBadInput", "True",
            "Level.Stats.SampleSize", "100");
         Fields(obj, "securityclassification", "Level.Stats.Reset", "mxsecuritytune");
      });
   }

   [Fact]
   public void DiscreteMessagesHistoryStateAlarmBadValueAndStatistics()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         w.Select("attributeListView", "Level");
         // Level is selected before Valve, so the Valve fields are filled after switching from
         // another attribute.
         w.Select("attributeListView", "Valve");
         Click(w, "checkEnableOnOffMsg");
         Assert.True(w.Get<Control>("panelBool1").Visible);
         Type(w, "offMsgTextBox", "Closed");
         Type(w, "onMsgTextBox", "Open");
         Click(w, "checkBoolInvert");
         Click(w, "historizeBoolCheckBox");
         Type(w, "historyBoolForceStoragePeriodTextBox", "500");
         Click(w, "booleanAlarmCheckBox");
         // Active state index 1 is stored as False, and alarm category index 1 is stored as
         // Process.
         Pick(w, "activeAlarmStateComboBox", 1);
         Type(w, "textBoxBooleanAlarmPriority", "300");
         Type(w, "textBoxBooleanAlarmMessage", "Valve_closed");
         Pick(w, "cbBoolAlarmCategory", 1);
         Type(w, "boolTimeDeadband", "1500");
         Click(w, "booleanBadAlarmedCheckBox");
         Type(w, "booleanBadPriorityTextBox", "40");
         Click(w, "enableBoolStat");
         Click(w, "enableBoolAutoReset");

         Fields(obj, "value", "Valve.UseOffOnMsg", "True", "Valve.OffMsg", "Closed", "Valve.OnMsg", "Open",
            "Valve.InvertValue", "True", "Valve.Historized", "True", "Valve.ForceStoragePeriod", "500",
            "Valve.Alarmed", "True", "Valve.ActiveAlarmState", "False", "Valve.Priority", "300",
            "Valve.DescAttrName", "Valve_closed", "Valve.Category", "Process", "Valve.BooleanAlarm.TimeDeadband", "1500",
            "Valve.Bad.Alarmed", "True", "Valve.Bad.Priority", "40", "Valve.HasStatistics", "True",
            "Valve.Stats.AutoResetOnBadInput", "True");
      });
   }

   [Fact]
   public void CollapseExpandBrowseReferenceAndApply()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         // Each section opens below its header and pushes the last header down by its height;
         // closing it puts everything back.
         foreach (string s in new[] { "Valve BoolLabels:panelBool1 BoolHistory:panelBoolHistory BoolStateAlarm:booleanAlarmsPanel BoolBadAlarm:panelBoolBadAlarm BoolStat:panelBoolStat",
            "Level Scaling:scalingPanel History:historyPanel LA:panelAnalogLevelAlarm ROCA:panelAnalogROCAlarm TDA:panelAnalogTDAlarm AnalogBadAlarm:analogAlarmsPanel AnalogStat:panelAnalog1" })
         {
            // The first word names the attribute, and each further word pairs a collapse button
            // suffix with its panel.
            string[] names = s.Split(' ');
            w.Select("attributeListView", names[0]);
            Control last = w.Get<Control>(names[0] == "Valve" ? "panelBoolStatEnable" : "panelAnalogStatEnable");
            foreach (string[] section in names.Skip(1).Select(n => n.Split(':')))
            {
               Control body = w.Get<Control>(section[1]);
               int top = last.Top;
               Click(w, "btnCollapse" + section[0]);
               Assert.True(body.Visible, section[1]);
               // Statistics sections lie below the last header, so opening them leaves it where it
               // was.
               Assert.Equal(section[0].EndsWith("Stat") ? top : top + body.Height, last.Top);
               Click(w, "btnCollapse" + section[0]);
               Assert.False(body.Visible, section[1]);
               Assert.Equal(top, last.Top);
            }
         }

         TextBox source = w.Get<TextBox>("inputSourceTextBox");
         source.Focus();
         // Registered before the key press that opens the browse dialog. It selects "Running" in
         // the dialog's list and returns the caption of the button to press.
         UserDefinedEditorHost.AnswerDialog(dialog =>
         {
            UserDefinedEditorHost.All(dialog).OfType<ListBox>().Single().SelectedItem = "Running";
            return "OK";
         });
         // Alt+N on the focused input source box opens the reference browser.
         UserDefinedEditorHost.Key(source, Keys.N | Keys.Alt);
         Assert.Equal("Running", source.Text);
         Fields(obj, "value", "Level.Input.InputSource", "Running");

         w.Get<TextBox>("engUnitsTextBox").Text = "m3";
         w.Get<TextBox>("aaValueDeadband").Text = "0.25";
         // Text set without Return is not stored yet: EngUnits still reads "m".
         Fields(obj, "value", "Level.EngUnits", "m");
         // OK applies both pending edits at once.
         w.OkButton.PerformClick();
         Fields(obj, "value", "Level.EngUnits", "m3", "Level.Deadband", "0.25");
      });
   }
}
