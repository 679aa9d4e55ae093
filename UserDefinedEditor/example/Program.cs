using System;
using System.Windows.Forms;
using ArchestraEditorFramework;

namespace UserDefinedEditorExample
{
   /// <summary>
   /// Does the host IDE's part: builds a template, opens the editor on it and, after OK, prints the
   /// object as the IDE would save it.
   /// </summary>
   public static class Program
   {
      [STAThread]
      public static void Main()
      {
         Application.EnableVisualStyles();
         aaObject template = BuildTemplate();
         using (EditorWindow window = new EditorWindow(template))
         {
            if (window.ShowDialog() == DialogResult.OK)
               template.Save(Console.Out);
            else
               Console.WriteLine("Cancelled: {0} is not saved.", template.Name);
         }
      }

      /// <summary>
      /// $Mixer, derived from the template $Tank (Running, Pressure with its value locked), with its
      /// own discrete Valve and analog Level.
      /// </summary>
      public static aaObject BuildTemplate()
      {
         aaObject tank = new aaObject("$Tank", true);
         tank.set_Data("_command", "", "CREATE:Running:DiscreteAttr");
         tank.set_Data("_command", "", "CREATE:Pressure:FloatAttr");
         tank.set_Data("Pressure", "lock", "mxlocked");

         aaObject mixer = new aaObject("$Mixer", true, tank);
         mixer.set_Data("_command", "", "CREATE:Valve:DiscreteAttr");
         mixer.set_Data("_command", "", "CREATE:Level:FloatAttr");
         mixer.set_Data("Valve.Desc", "value", "Inlet valve");
         mixer.set_Data("Level.Desc", "value", "Filling level");
         mixer.set_Data("Level.EngUnits", "value", "m");
         mixer.set_Data("Level", "value", "2.5");
         mixer.Dirty = false;
         return mixer;
      }
   }

   /// <summary>The editor in a window with OK (applies) and Cancel.</summary>
   public class EditorWindow : Form
   {
      public readonly _UserDefinedEditor Editor = new _UserDefinedEditor();
      public readonly Button OkButton = new Button();
      public readonly Button CloseButton = new Button();

      public EditorWindow(aaObject edited)
      {
         Text = "User defined attributes - " + edited.Name;
         ClientSize = new System.Drawing.Size(Editor.Width, Editor.Height + 40);
         Editor.Dock = DockStyle.Fill;
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         buttons.Dock = DockStyle.Bottom;
         buttons.FlowDirection = FlowDirection.RightToLeft;
         buttons.Height = 40;
         OkButton.Text = "OK";
         OkButton.Click += delegate { Editor.Apply(); DialogResult = DialogResult.OK; };
         CloseButton.Text = "Cancel";
         CloseButton.DialogResult = DialogResult.Cancel;
         buttons.Controls.AddRange(new Control[] { CloseButton, OkButton });
         Controls.Add(Editor);
         Controls.Add(buttons);
         Editor.Open(edited);
      }

      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         Editor.CloseEditor();
         base.OnFormClosed(e);
      }
   }
}
