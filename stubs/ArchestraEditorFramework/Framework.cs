// Stand-in for the host IDE's editor framework: the control contract between the editor form and
// its bound controls, the event types and the trace log.
using System;
using System.Diagnostics;

namespace ArchestraEditorFramework
{
   [Flags]
   public enum E_AACONTROLSTYLE
   {
      DEFAULT = 0,
      eNormalControl = 0,
      AACS_RUNTIME = 1,
      AACS_VALUESTATUS = 2,
      AACS_ATTR = 4,
      FyndamentalAll = 7,
      E_CS_READWRITE = 8,
      E_CS_POSSCRIPT = 16,
      E_CS_NEGSCRIPT = 32
   }

   public class DataChangeEventArgs : EventArgs
   {
      public DataChangeEventArgs(object item, object subItem, object val)
      {
         Item = item;
         SubItem = subItem;
         Value = val;
      }

      public object Item { get; private set; }
      public object SubItem { get; private set; }
      public object Value { get; private set; }
   }

   public delegate void InitializedEventHandler(object sender, EventArgs e);
   public delegate void DataChangedEventHandler(object sender, DataChangeEventArgs e);
   public delegate void AppliedEventHandler(object sender, EventArgs e);

   /// <summary>
   /// A control bound to the edited object through the editor form.
   /// </summary>
   public interface IaaControl
   {
      void Initialize(aaBaseEditorForm ParentForm);
      void DataChange(object Item, object SubItem, object Val);
      void Apply();
      void EditorLoaded();
      E_AACONTROLSTYLE GetControlStyle();
      string GetName();
      void SetReadOnly();
      void Close();
   }

   /// <summary>
   /// Traces go to the debug output, warnings and errors to the console's error stream.
   /// </summary>
   public static class Logger
   {
      public static void LogTrace(string message)
      {
         Trace.WriteLine(message);
      }

      public static void LogWarning(string message)
      {
         Console.Error.WriteLine("Warning: " + message);
      }

      public static void LogError(string message)
      {
         Console.Error.WriteLine("Error: " + message);
      }
   }
}
