/*
 * Drives the example's attribute editor through its WinForms controls on a separate STA thread,
 * and checks both the lists it shows and the data of the edited aaObject. UserDefinedEditorHost
 * opens the window for each test and reaches the editor's private designer fields by reflection.
 * It raises protected key and mouse handlers and pumps the message queue after each action, so the
 * handlers run before the asserts. Modal dialogs are answered by a WinForms timer that polls the
 * open forms, so AnswerDialog must be armed before the action that opens a dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArchestraEditorFramework;
using UserDefinedEditorExample;
using Xunit;

/// <summary>
/// Hosts _UserDefinedEditor as the example does (its EditorWindow on its template) and acts on it
/// as a user would; shared by the editor's test classes.
/// </summary>
internal static class UserDefinedEditorHost
{
   /// <summary>
   /// Runs the test on its own UI thread with the example's window shown on the object (by default
   /// the example's template), then closes the window.
   /// </summary>
   public static void Run(Action<EditorWindow, aaObject> test, aaObject edited = null)
   {
      // An exception on the worker thread would not reach xunit, so it is stored here and rethrown
      // after Join, with the original kept as InnerException.
      Exception failure = null;
      Thread thread = new Thread(() =>
      {
         try
         {
            // With no object given, the test edits a fresh template built by
            // Program.BuildTemplate.
            aaObject obj = edited ?? Program.BuildTemplate();
            using (EditorWindow window = new EditorWindow(obj))
            {
               window.Show();
               Pump();
               test(window, obj);
               window.Close();
            }
         }
         catch (Exception ex)
         {
            failure = ex;
         }
      });
      // WinForms controls and modal dialogs need a single-threaded apartment, and the thread xunit
      // runs the test on may not be one.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      if (failure != null)
         throw new Exception(failure.Message, failure);
   }

   /// <summary>
   /// Runs DoEvents ten times so that messages posted by earlier handlers (focus changes, selection
   /// events, timer ticks) get handled too; one pass could leave some queued.
   /// </summary>
   public static void Pump()
   {
      for (int i = 0; i < 10; i++)
         Application.DoEvents();
   }

   /// <summary>A designer field of the editor, e.g. "attributeListView".</summary>
   public static T Get<T>(this EditorWindow window, string field)
   {
      // Reads a non-public instance field of window.Editor by name and casts it to T; if the name
      // is unknown, GetField returns null and the call throws.
      return (T)typeof(UserDefinedEditor.UserDefinedEditor).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window.Editor);
   }

   /// <summary>Column 1 of each row: the names as the list shows them.</summary>
   public static string[] Rows(this EditorWindow window, string list)
   {
      // Reads the second column (SubItems[1]) of each row rather than the item's own Text.
      return window.Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
   }

   /// <summary>Selects (only) the row of a list that shows the text, as a click on it does.</summary>
   public static void Select(this EditorWindow window, string list, string text)
   {
      ListView view = window.Get<ListView>(list);
      // Focus comes first so the list holds focus like a clicked list; then every row is cleared
      // so exactly one stays selected, and First throws if no row shows the text.
      view.Focus();
      Pump();
      foreach (ListViewItem item in view.Items)
         item.Selected = false;
      view.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == text).Selected = true;
      Pump();
   }

   /// <summary>Raises a protected On... method of a control, e.g. a key press.</summary>
   public static void Raise(Control control, string method, EventArgs e)
   {
      // The handler is looked up with the runtime type of e as its only parameter, so e must be
      // the exact type it declares, e.g. KeyEventArgs for OnKeyDown.
      control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
         .Invoke(control, new object[] { e });
      Pump();
   }

   public static void Key(Control control, Keys key)
   {
      Raise(control, "OnKeyDown", new KeyEventArgs(key));
   }

   /// <summary>
   /// Answers the next modal dialog that opens over the window: answer gets the dialog and returns
   /// the text of the button to press.
   /// </summary>
   public static void AnswerDialog(Func<Form, string> answer)
   {
      // The dialog answered last is captured at call time, so an AnswerDialog armed inside an
      // answer skips the dialog still open and waits for the next one.
      Form previous = s_Answered;
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 100;
      timer.Tick += delegate
      {
         // The timer ticks every 100 ms, and its ticks still run while a modal dialog's message
         // loop blocks the test; a tick finds the first modal form other than the previous one.
         Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != previous);
         if (dialog == null)
            return;
         // Disposing the timer stops its ticks, so each call answers exactly one dialog.
         timer.Dispose();
         s_Answered = dialog;
         string button = answer(dialog);
         // Mnemonic markers are stripped before the text is compared, so a button labelled "&Yes"
         // matches "Yes".
         All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
      };
      timer.Start();
   }

   /// <summary>
   /// Each Run uses its own thread, so this per-thread field keeps one test's answered dialog from
   /// reaching the next test.
   /// </summary>
   [ThreadStatic]
   private static Form s_Answered;

   /// <summary>
   /// Walks the control tree depth-first in pre-order, which finds buttons and text boxes nested
   /// inside panels.
   /// </summary>
   public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
   {
      foreach (Control child in parent.Controls)
      {
         yield return child;
         foreach (Control grandChild in All(child))
            yield return grandChild;
      }
   }
}

public class UserDefinedEditorTests
{
   [Fact]
   public void OpenListsOwnAndInheritedAttributesAndShowsTheFirst()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         // The template's own attributes are Valve and Level; inherited rows carry the parent's
         // name in brackets.
         Assert.Equal(new[] { "Valve", "Level" }, w.Rows("attributeListView"));
         Assert.Equal(new[] { "Running [$Tank]", "Pressure [$Tank]" }, w.Rows("inheritedAttributeListView"));
         Assert.True(w.Get<ListView>("attributeListView").Items[0].Selected);
         Assert.Equal("Valve", w.Get<TextBox>("attrNameTextBox").Text);
         Assert.Equal("Discrete", w.Get<ComboBox>("cBoxFieldAttrType").Text);
         Assert.Equal("Inlet valve", w.Get<TextBox>("descTextBox").Text);
      });
   }
}

public class UserDefinedEditorAttributeListTests
{
   [Fact]
   public void AddDiscreteAndAnalogAttributes()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         w.Get<Button>("btnAddBool").PerformClick();
         UserDefinedEditorHost.Pump();
         w.Get<Button>("btnAddAnalog").PerformClick();
         UserDefinedEditorHost.Pump();
         // The expected order fits rows grouped with discrete before analog and sorted by name
         // within each group.
         Assert.Equal(new[] { "Discrete_001", "Valve", "Analog_001", "Level" }, w.Rows("attributeListView"));
         // The type data is 1 for discrete and 2 for a new analog attribute.
         Assert.Equal(1, obj.get_Data("Discrete_001", "type"));
         Assert.Equal(2, obj.get_Data("Analog_001", "type"));
         Assert.Equal("Analog_001", w.Get<TextBox>("attrNameTextBox").Text);
      });
   }

   [Fact]
   public void RenameByNameBoxListRowAndApply()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         TextBox name = w.Get<TextBox>("attrNameTextBox");
         ListView list = w.Get<ListView>("attributeListView");
         name.Focus();
         name.Text = "Inlet";
         // Return in the name box commits the rename to the object at once.
         UserDefinedEditorHost.Key(name, Keys.Return);
         Assert.Equal("Inlet", obj.AttributeNames[0]);

         name.Text = "Outlet";
         // Moving focus away from the name box also commits the pending name.
         list.Focus();
         UserDefinedEditorHost.Pump();
         Assert.Equal(new[] { "Outlet", "Level" }, w.Rows("attributeListView"));

         System.Drawing.Rectangle cell = list.Items[0].SubItems[1].Bounds;
         // A double-click a few pixels inside the name cell opens an in-place TextBox as a child
         // control of the list.
         UserDefinedEditorHost.Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 3, 0));
         TextBox edit = list.Controls.OfType<TextBox>().Single();
         edit.Text = "Drain";
         UserDefinedEditorHost.Key(edit, Keys.Return);
         Assert.Equal(new[] { "Drain", "Level" }, w.Rows("attributeListView"));

         name.Focus();
         name.Text = "Typo";
         // Escape puts the box back to the current name, here the one set by the in-place edit.
         UserDefinedEditorHost.Key(name, Keys.Escape);
         Assert.Equal("Drain", name.Text);

         name.Text = "Gate";
         // OK applies the text still pending in the name box.
         w.OkButton.PerformClick();
         Assert.Equal(new[] { "Gate", "Level" }, obj.AttributeNames.Take(2));
         // The description moves with the renamed attribute, under "Gate.Desc".
         Assert.Equal("Inlet valve", obj.get_Data("Gate.Desc", "value"));
      });
   }

   [Fact]
   public void DeleteByButtonAndDeleteKeyAfterConfirmation()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         w.Select("attributeListView", "Level");
         // The answer must be armed before the click, because PerformClick blocks in the modal
         // confirmation until it is answered.
         UserDefinedEditorHost.AnswerDialog(dialog => "Yes");
         w.Get<Button>("deleteAttrButton").PerformClick();
         Assert.Equal(new[] { "Valve" }, w.Rows("attributeListView"));
         // Deleting an attribute also removes its sub-data such as Level.Desc.
         Assert.Null(obj.get_Data("Level.Desc", "value"));

         w.Select("attributeListView", "Valve");
         UserDefinedEditorHost.AnswerDialog(dialog => "Yes");
         UserDefinedEditorHost.Key(w.Get<ListView>("attributeListView"), Keys.Delete);
         Assert.Empty(w.Rows("attributeListView"));
         // Only the inherited names remain on the object.
         Assert.Equal(new[] { "Running", "Pressure" }, obj.AttributeNames);
      });
   }

   [Fact]
   public void SwitchDiscreteAndAnalogAndTheNumericType()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         ComboBox kind = w.Get<ComboBox>("cBoxFieldAttrType");
         ComboBox numeric = w.Get<ComboBox>("typeComboBox");
         ListView list = w.Get<ListView>("attributeListView");
         kind.SelectedItem = "Analog";
         UserDefinedEditorHost.Pump();
         // Switching to analog adds limit data and moves the row after Level in name order; image
         // index 1 marks an analog row and 0 a discrete one.
         Assert.Equal(2, obj.get_Data("Valve", "type"));
         Assert.NotNull(obj.get_Data("Valve.Hi.Limit", "value"));
         Assert.Equal(new[] { "Level", "Valve" }, w.Rows("attributeListView"));
         Assert.Equal(1, list.Items[1].ImageIndex);

         foreach (string type in new[] { "Float", "Double", "Integer" })
         {
            numeric.SelectedItem = type;
            UserDefinedEditorHost.Pump();
            // For example, Float is at index 1 of the array, so its expected type data is 1 + 2 =
            // 3; Integer gives 2 and Double gives 4.
            Assert.Equal(Array.IndexOf(new[] { "Integer", "Float", "Double" }, type) + 2, obj.get_Data("Valve", "type"));
            Assert.Equal(1, list.Items[1].ImageIndex);
         }

         kind.SelectedItem = "Discrete";
         UserDefinedEditorHost.Pump();
         Assert.Equal(1, obj.get_Data("Valve", "type"));
         Assert.Null(obj.get_Data("Valve.Hi.Limit", "value"));
         Assert.Equal(0, list.Items[0].ImageIndex);
         Assert.Equal("Valve", list.Items[0].SubItems[1].Text);

         // a type picked while the name box is empty changes nothing, and the access mode and the
         // next type change still work
         TextBox name = w.Get<TextBox>("attrNameTextBox");
         name.Text = "";
         kind.SelectedItem = "Analog";
         UserDefinedEditorHost.Pump();
         name.Text = "Valve";
         // The analog pick made while the name box was empty left the type data at 1.
         Assert.Equal(1, obj.get_Data("Valve", "type"));
         // Index 2 of the mode list stores "Output" as the access mode.
         w.Get<ComboBox>("modeComboBox").SelectedIndex = 2;
         UserDefinedEditorHost.Pump();
         Assert.Equal("Output", obj.get_Data("Valve.AccessMode", "value"));
         // Both picks are made before one pump, so only the final Analog shows up in the data.
         kind.SelectedItem = "Discrete";
         kind.SelectedItem = "Analog";
         UserDefinedEditorHost.Pump();
         Assert.Equal(2, obj.get_Data("Valve", "type"));
      });
   }

   [Fact]
   public void InheritedAttributesShowReadOnly()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         // Selecting an inherited row loads its bare name while the editing controls stay
         // disabled.
         w.Select("inheritedAttributeListView", "Pressure [$Tank]");
         Assert.Equal("Pressure", w.Get<TextBox>("attrNameTextBox").Text);
         foreach (string field in new[] { "attrNameTextBox", "typeComboBox", "cBoxFieldAttrType", "categoryComboBox", "aaValueTextBox", "deleteAttrButton", "modeComboBox", "levelAlarmedCheckBox", "inputSourceTextBox", "aaValueDeadband" })
            Assert.False(w.Get<Control>(field).Enabled, field);

         w.Select("attributeListView", "Level");
         Assert.Equal("Level", w.Get<TextBox>("attrNameTextBox").Text);
         foreach (string field in new[] { "attrNameTextBox", "typeComboBox", "cBoxFieldAttrType", "categoryComboBox", "deleteAttrButton", "modeComboBox", "levelAlarmedCheckBox" })
            Assert.True(w.Get<Control>(field).Enabled, field);
      });
   }
}

public class UserDefinedEditorErrorTests
{
   // The parent template has the names the editor proposes (its unique-name check misses inherited
   // names); the object refuses them and AttributeNameForm asks for another name, again after a
   // taken one. Cancel adds nothing.
   [Fact]
   public void TakenNameOnCreateAsksForAnotherName()
   {
      aaObject parent = new aaObject("$Base", true);
      parent.set_Data("_command", "", "CREATE:Discrete_001:DiscreteAttr");
      parent.set_Data("_command", "", "CREATE:Discrete_002:DiscreteAttr");
      aaObject child = new aaObject("$Child", true, parent);
      child.set_Data("_command", "", "CREATE:Valve:DiscreteAttr");
      UserDefinedEditorHost.Run((w, obj) =>
      {
         // The first add is cancelled, so no attribute is created.
         UserDefinedEditorHost.AnswerDialog(dialog => "Cancel");
         w.Get<Button>("btnAddBool").PerformClick();
         Assert.Equal(new[] { "Valve" }, w.Rows("attributeListView"));

         // The first answer enters a taken name and arms the next answer before it returns OK, so
         // the dialog opened again is caught and given "Pump".
         UserDefinedEditorHost.AnswerDialog(dialog =>
         {
            UserDefinedEditorHost.All(dialog).OfType<TextBox>().Single().Text = "Valve";
            UserDefinedEditorHost.AnswerDialog(again =>
            {
               UserDefinedEditorHost.All(again).OfType<TextBox>().Single().Text = "Pump";
               return "OK";
            });
            return "OK";
         });
         w.Get<Button>("btnAddBool").PerformClick();
         UserDefinedEditorHost.Pump();
         // The list shows rows in name order, but the object keeps the order in which attributes
         // were created.
         Assert.Equal(new[] { "Pump", "Valve" }, w.Rows("attributeListView"));
         Assert.Equal(new[] { "Valve", "Pump" }, obj.AttributeNames.Take(2));
      }, child);
   }

   [Fact]
   public void NoToTheDeleteConfirmationKeepsTheAttribute()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         // There is no selection step here, because the first row, Valve, is selected when the
         // window opens.
         UserDefinedEditorHost.AnswerDialog(dialog => "No");
         w.Get<Button>("deleteAttrButton").PerformClick();
         Assert.Equal(new[] { "Valve", "Level" }, w.Rows("attributeListView"));
         Assert.Equal(new[] { "Valve", "Level" }, obj.AttributeNames.Take(2));
      });
   }

   [Fact]
   public void TakenNameOnRenameIsRefused()
   {
      UserDefinedEditorHost.Run((w, obj) =>
      {
         TextBox name = w.Get<TextBox>("attrNameTextBox");
         // "LEVEL" clashes with the own attribute Level despite the different case, and "Pressure"
         // clashes with an inherited one; both are refused and the box reverts to Valve.
         foreach (string taken in new[] { "LEVEL", "Pressure" })
         {
            name.Focus();
            name.Text = taken;
            UserDefinedEditorHost.Key(name, Keys.Return);
            Assert.Equal("Valve", name.Text);
            Assert.Equal(new[] { "Valve", "Level" }, w.Rows("attributeListView"));
         }
      });
   }

   [Fact]
   public void ReadOnlyObjectCannotBeEdited()
   {
      aaObject edited = Program.BuildTemplate();
      // With the object read-only, the add, delete and type controls are disabled, while the name
      // and description boxes become read-only instead of disabled.
      edited.ReadOnly = true;
      UserDefinedEditorHost.Run((w, obj) =>
      {
         Assert.Equal(new[] { "Valve", "Level" }, w.Rows("attributeListView"));
         foreach (string field in new[] { "btnAddBool", "btnAddAnalog", "deleteAttrButton", "cBoxFieldAttrType", "aaValueCheckBox" })
            Assert.False(w.Get<Control>(field).Enabled, field);
         foreach (string field in new[] { "attrNameTextBox", "descTextBox" })
            Assert.True(w.Get<TextBox>(field).ReadOnly, field);
      }, edited);
   }
}
