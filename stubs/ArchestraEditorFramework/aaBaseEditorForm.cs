// Stand-in for the host IDE's editor framework: the base of every object editor. It holds the edited
// object, binds the editor's IaaControls to its items and echoes every change to the controls
// subscribed to it. Host side: Open hands it an object, Apply and CloseEditor end the editing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IaaEditorFormLib;

namespace ArchestraEditorFramework
{
   public class aaBaseEditorForm : UserControl
   {
      private struct Subscription
      {
         public IaaControl Control;
         public string Item;
         public string Property;
      }

      protected IaaCAS m_CAS;
      protected bool m_bReadOnly;
      // The caption strip the host draws above the editor; the editor only sizes it.
      protected Panel CaptionPanel = new Panel();

      private aaObject m_Object;
      private bool m_bStarted;
      private bool m_bEditorReady;
      private bool m_bSuccess = true;
      private ToolTip m_ToolTip;
      private readonly List<Subscription> m_Subscriptions = new List<Subscription>();

      public event EventHandler Initialized;
      public event EventHandler EditorLoaded;
      public event EventHandler Applied;

      public string Dictionary { get; set; }

      public bool ReadOnly
      {
         get { return m_bReadOnly; }
      }

      public bool EditorReady
      {
         get { return m_bEditorReady; }
      }

      /// <summary>
      /// Hands the object to the editor. Loading starts at once when the editor is already shown,
      /// otherwise when it is.
      /// </summary>
      public void Open(aaObject editedObject)
      {
         m_Object = editedObject;
         m_CAS = editedObject;
         if (IsHandleCreated)
            Start();
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (m_Object != null)
            Start();
      }

      // Initialize every control, let the editor bind them (each subscription delivers its data),
      // make the editor read-only for a read-only object, then EditorReady and EditorLoaded.
      private void Start()
      {
         if (m_bStarted)
            return;
         m_bStarted = true;
         foreach (IaaControl control in BoundControls())
            control.Initialize(this);
         if (Initialized != null)
            Initialized(this, EventArgs.Empty);
         if (m_Object.ReadOnly)
         {
            // The controls ignore enabling requests once ReadOnly is true, so they are disabled first.
            foreach (IaaControl control in BoundControls())
               control.SetReadOnly();
            foreach (aaButton button in AllControls<aaButton>(this))
               button.Enabled = false;
            m_bReadOnly = true;
         }
         m_bEditorReady = true;
         foreach (IaaControl control in BoundControls())
            control.EditorLoaded();
         if (EditorLoaded != null)
            EditorLoaded(this, EventArgs.Empty);
      }

      /// <summary>Every control saves what it holds, then the editor's Applied handlers run.</summary>
      public void Apply()
      {
         if (!m_bEditorReady)
            return;
         foreach (IaaControl control in BoundControls())
            control.Apply();
         if (Applied != null)
            Applied(this, EventArgs.Empty);
      }

      /// <summary>Detaches the controls from the object; the editor can then be disposed.</summary>
      public void CloseEditor()
      {
         foreach (IaaControl control in BoundControls())
            control.Close();
         m_Subscriptions.Clear();
         m_bEditorReady = false;
      }

      public object GetData(string item, string subItem)
      {
         if (m_CAS == null || item == null)
            return null;
         if (string.Equals(item, "beo:AttributeBrowser", StringComparison.OrdinalIgnoreCase))
            return BrowseAttribute(Convert.ToString(subItem));
         return m_CAS.get_Data(item, subItem);
      }

      /// <summary>Writes a field; on success every control subscribed to it gets the stored value.</summary>
      public void SetData(string item, string subItem, object value)
      {
         m_bSuccess = false;
         if (m_CAS == null)
            return;
         m_CAS.set_Data(item, subItem, value);
         m_bSuccess = m_Object.Succeeded;
         if (!m_bSuccess || subItem == null)
            return;
         object stored = m_CAS.get_Data(item, subItem);
         foreach (Subscription s in m_Subscriptions.ToArray())
            if (string.Equals(s.Item, item, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(s.Property, subItem, StringComparison.OrdinalIgnoreCase))
               s.Control.DataChange(s.Item, s.Property, stored);
      }

      public bool IsSuccess()
      {
         return m_bSuccess;
      }

      public void MarkDirty()
      {
         if (m_Object != null && !m_Object.InhibitDirty)
            m_Object.Dirty = true;
      }

      public object GetLocalizedText(string phraseId, string dictionary)
      {
         return m_CAS == null ? null : m_CAS.get_LocalizedText(phraseId, dictionary);
      }

      /// <summary>
      /// Each property subscribed delivers its current value at once; an item the object does not
      /// have ("__dummy") delivers nothing.
      /// </summary>
      public void SubscribeData(IaaControl control, string attribute, params string[] properties)
      {
         foreach (string property in properties)
         {
            Subscription s;
            s.Control = control;
            s.Item = attribute;
            s.Property = property;
            m_Subscriptions.Add(s);
            object value = GetData(attribute, property);
            if (value != null)
               control.DataChange(attribute, property, value);
         }
      }

      public void UnsubscribeData(IaaControl control, string attribute, string property)
      {
         m_Subscriptions.RemoveAll(s => s.Control == control &&
            string.Equals(s.Item, attribute, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(s.Property, property, StringComparison.OrdinalIgnoreCase));
      }

      public void SetToolTip(Control control, string text)
      {
         if (m_ToolTip == null)
            m_ToolTip = new ToolTip();
         m_ToolTip.SetToolTip(control, text);
      }

      public void LogException(Exception ex)
      {
         Logger.LogError(ex.ToString());
      }

      public void LogWarning(string message)
      {
         Logger.LogWarning(message);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && m_ToolTip != null)
            m_ToolTip.Dispose();
         base.Dispose(disposing);
      }

      private List<IaaControl> BoundControls()
      {
         return AllControls<IaaControl>(this);
      }

      private static List<T> AllControls<T>(Control parent) where T : class
      {
         List<T> found = new List<T>();
         foreach (Control child in parent.Controls)
         {
            if (child is T)
               found.Add(child as T);
            found.AddRange(AllControls<T>(child));
         }
         return found;
      }

      // The host's attribute browser: a plain list of the object's attribute names to pick from.
      private string BrowseAttribute(string current)
      {
         using (Form dialog = new Form())
         {
            ListBox names = new ListBox();
            Button ok = new Button();
            Button cancel = new Button();
            dialog.Text = "Attribute browser";
            dialog.ClientSize = new System.Drawing.Size(260, 300);
            dialog.StartPosition = FormStartPosition.CenterParent;
            names.SetBounds(8, 8, 244, 250);
            names.Items.AddRange(m_Object.AttributeNames.ToArray());
            names.SelectedItem = names.Items.Contains(current) ? current : null;
            names.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(96, 266, 75, 25);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(177, 266, 75, 25);
            dialog.Controls.AddRange(new Control[] { names, ok, cancel });
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            if (dialog.ShowDialog(this) != DialogResult.OK || names.SelectedItem == null)
               return "";
            return (string)names.SelectedItem;
         }
      }
   }
}
