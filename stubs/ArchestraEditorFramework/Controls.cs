// Stand-in for the host IDE's editor framework: the plain controls the editor form is built from.
using System;
using System.Windows.Forms;

namespace ArchestraEditorFramework
{
   /// <summary>
   /// Text box that reports Enter and Escape as events and saves its data when it loses focus.
   /// </summary>
   public class aaTextBoxBase : TextBox
   {
      public event EventHandler ReturnKeyPressed;
      public event EventHandler EscapeKeyPressed;

      protected override bool IsInputKey(Keys keyData)
      {
         Keys key = keyData & Keys.KeyCode;
         return key == Keys.Return || key == Keys.Escape || base.IsInputKey(keyData);
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
         base.OnKeyDown(e);
         if (e.KeyCode == Keys.Return)
         {
            e.SuppressKeyPress = true;
            OnReturnKeyPressed(EventArgs.Empty);
         }
         else if (e.KeyCode == Keys.Escape)
         {
            e.SuppressKeyPress = true;
            OnEscapeKeyPressed(EventArgs.Empty);
         }
      }

      protected override void OnLeave(EventArgs e)
      {
         base.OnLeave(e);
         OnSaveData(EventArgs.Empty);
      }

      protected virtual void OnReturnKeyPressed(EventArgs e)
      {
         if (ReturnKeyPressed != null)
            ReturnKeyPressed(this, e);
      }

      protected virtual void OnEscapeKeyPressed(EventArgs e)
      {
         if (EscapeKeyPressed != null)
            EscapeKeyPressed(this, e);
      }

      protected virtual void OnSaveData(EventArgs e)
      {
      }
   }

   public class aaLabel : Label
   {
      /// <summary>The attribute the label names.</summary>
      public string Attribute { get; set; }
   }

   public class aaButton : Button
   {
   }

   public class aaGroupBox : GroupBox
   {
   }

   public class aaTabPage : TabPage
   {
   }

   /// <summary>
   /// Combo box bound to an attribute's "value": it shows the item whose text is the stored value
   /// (ignoring case), writes the text of the item the user picks and is disabled while the value
   /// is read-only.
   /// </summary>
   public class aaComboBox : ComboBox, IaaControl
   {
      private const string m_Property = "value";
      private const string m_PropertyReadOnly = "valuereadonly";
      private aaBaseEditorForm m_ParentForm;
      private string m_Attribute;
      private bool m_bDataChange;

      public event DataChangedEventHandler DataChanged;

      public string Attribute
      {
         get { return m_Attribute; }
         set
         {
            if (!string.IsNullOrEmpty(m_Attribute) && m_ParentForm != null)
            {
               m_ParentForm.UnsubscribeData(this, m_Attribute, m_Property);
               m_ParentForm.UnsubscribeData(this, m_Attribute, m_PropertyReadOnly);
            }
            m_Attribute = value;
            if (!string.IsNullOrEmpty(m_Attribute) && m_ParentForm != null)
               m_ParentForm.SubscribeData(this, m_Attribute, m_Property, m_PropertyReadOnly);
         }
      }

      void IaaControl.Initialize(aaBaseEditorForm ParentForm)
      {
         m_ParentForm = ParentForm;
         if (!string.IsNullOrEmpty(m_Attribute))
            m_ParentForm.SubscribeData(this, m_Attribute, m_Property, m_PropertyReadOnly);
      }

      void IaaControl.DataChange(object Item, object SubItem, object Val)
      {
         if (SubItem == null || string.Equals(Convert.ToString(SubItem), m_Property, StringComparison.OrdinalIgnoreCase))
         {
            m_bDataChange = true;
            SelectedIndex = FindStringExact(Convert.ToString(Val));
            m_bDataChange = false;
         }
         else if (string.Equals(Convert.ToString(SubItem), m_PropertyReadOnly, StringComparison.OrdinalIgnoreCase) &&
                  !m_ParentForm.ReadOnly)
            Enabled = !Convert.ToBoolean(Val);
         if (DataChanged != null)
            DataChanged(this, new DataChangeEventArgs(Item, SubItem, Val));
      }

      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         base.OnSelectedIndexChanged(e);
         if (!m_bDataChange && SelectedIndex >= 0 && !string.IsNullOrEmpty(m_Attribute) &&
             m_ParentForm != null && m_ParentForm.EditorReady)
         {
            m_ParentForm.SetData(m_Attribute, m_Property, GetItemText(SelectedItem));
            m_ParentForm.MarkDirty();
         }
      }

      void IaaControl.Apply()
      {
      }

      void IaaControl.EditorLoaded()
      {
      }

      E_AACONTROLSTYLE IaaControl.GetControlStyle()
      {
         return E_AACONTROLSTYLE.DEFAULT;
      }

      string IaaControl.GetName()
      {
         return Name;
      }

      void IaaControl.SetReadOnly()
      {
         Enabled = false;
      }

      void IaaControl.Close()
      {
         m_ParentForm = null;
      }
   }

   // The three icons below are the host's plain pictures; the editor's own icons load their
   // "$this.Image" from them.
   public class aaLockIcon : PictureBox
   {
   }

   public class aaLockGroupIcon : PictureBox
   {
   }

   public class aaSecurityClassificationGroupIcon : PictureBox
   {
   }
}
