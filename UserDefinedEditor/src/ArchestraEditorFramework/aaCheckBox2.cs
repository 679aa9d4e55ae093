/*
 * Wraps a WinForms check box so that its Checked state is bound to the value sub-item of one
 * attribute through the parent editor form. The form calls Initialize to subscribe the attribute
 * and localize the caption. It then pushes values and the read-only flag into DataChange. User
 * changes flow out through OnCheckedChanged and SaveData to the form's SetData, and Apply resends
 * a save that failed. The flags m_bSetData, m_bDataChange and m_bDirty keep incoming values from
 * being written back and record a save that did not finish. Enabled combines the editor's own
 * choice with the read-only flag coming from the data.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace ArchestraEditorFramework
{
   public class aaCheckBox2 : CheckBox, IaaControl
   {
      /// <summary>
      /// False while the attribute's read-only flag is set; the Enabled setter ANDs it with the
      /// editor's request, so the box stays disabled until DataChange clears the flag.
      /// </summary>
      protected bool m_bCASEnabled = true;
	   /// <summary>
	   /// Returned unchanged by GetControlStyle; the ControlStyle property lets the designer change
	   /// it.
	   /// </summary>
	   protected E_AACONTROLSTYLE m_eControlStyle = E_AACONTROLSTYLE.AACS_RUNTIME | E_AACONTROLSTYLE.AACS_VALUESTATUS | E_AACONTROLSTYLE.AACS_ATTR;

      /// <summary>
      /// Sub-item names are compared with the lower-cased SubItem in DataChange, so they must stay
      /// lower case.
      /// </summary>
      protected const string m_Property = "value";
      protected const string m_PropertyReadOnly = "valuereadonly";
      /// <summary>
      /// Set only while SaveData is inside SetData, so a change the form raises during that call
      /// cannot start a second save.
      /// </summary>
      protected bool m_bSetData = false;
      /// <summary>
      /// True from the start of a save until it completes; a failed SetData or MarkDirty leaves it
      /// set, which makes Apply resend the value.
      /// </summary>
      protected bool m_bDirty = false;
      /// <summary>
      /// True while DataChange applies an incoming value, so the CheckedChanged it causes does not
      /// write the same value back.
      /// </summary>
      protected bool m_bDataChange = false;
      /// <summary>
      /// Exposed as the MarkDirty property; when false, saves still reach the form but never mark
      /// it dirty.
      /// </summary>
      protected bool m_bMarkDirty = true;

      /// <summary>
      /// The enabled state last requested by the editor, restored when the read-only flag clears.
      /// </summary>
      protected bool m_bEditorEnabled;
      protected aaBaseEditorForm m_ParentForm;
      protected string m_Attribute;
      protected string m_Dictionary;
      protected string m_PhraseID;

      public aaCheckBox2()
      {	// Initialize your user control here.
         InitializeComponent();
         this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         this.BackColor = Color.Transparent;
         // Captures the starting state so DataChange can restore it even if the Enabled setter has
         // never run.
         m_bEditorEnabled = this.Enabled;
      }

      private InitializedEventHandler m_Initialized;

      [CategoryAttribute("Archestra")]
      public event InitializedEventHandler Initialized
      {
         add
         {
            m_Initialized += value;
         }
         remove
         {
            m_Initialized -= value;
         }
      }

      private DataChangedEventHandler m_DataChanged;

      [CategoryAttribute("Archestra")]
      public event DataChangedEventHandler DataChanged
      {
         add
         {
            m_DataChanged += value;
         }
         remove
         {
            m_DataChanged -= value;
         }
      }

      private AppliedEventHandler m_Applied;

      [CategoryAttribute("Archestra")]
      public event AppliedEventHandler Applied
      {
         add
         {
            m_Applied += value;
         }
         remove
         {
            m_Applied -= value;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
          base.Dispose( disposing );

         // Fields and handler lists are cleared after base disposal so the disposed box no longer
         // references the form or its subscribers.
         m_Attribute = null;
         m_Dictionary = null;
         m_PhraseID = null;

         m_ParentForm = null;
         m_Initialized = null;
         m_DataChanged = null;
         m_Applied = null;
      }

      private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         // NOTE: The following code is required by the Windows Form Designer
         //
         this.BackColor = System.Drawing.Color.Transparent;
         this.FlatStyle = System.Windows.Forms.FlatStyle.System;
      }
      #endregion

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
      }

      /// <summary>
      /// Writes Checked to the attribute's value through the form, and does nothing without a
      /// non-empty attribute and a ready form. For example, when DataChange sets Checked to true,
      /// OnCheckedChanged calls here, but m_bDataChange is true, so nothing is sent back.
      /// bMarkDirty is false only when called from Apply, so a resend does not mark the form dirty
      /// again.
      /// </summary>
      protected void SaveData(bool bMarkDirty)
      {	// does set data using an adapter, which will update data in runtime
         // not supposed to be illed when form is initializing nor in data change as well
         if (m_Attribute != null && m_Attribute != "" &&
            m_ParentForm != null && m_ParentForm.EditorReady &&
            !m_bSetData && !m_bDataChange)
         {
            m_bSetData = true;
            try
            {
               m_bDirty = true;

               m_ParentForm.SetData(this.m_Attribute, m_Property, this.Checked);
               if (bMarkDirty && m_bMarkDirty)
               {
                  m_ParentForm.MarkDirty();
               }

               m_bDirty = false;
            }
            catch (System.Exception Ex)
            {
               if (m_ParentForm != null)
                  m_ParentForm.LogException(Ex);
            }

            // Reset outside the try so a failed save still lets later saves run.
            m_bSetData = false;
         }
      }

      protected override void OnCheckedChanged(EventArgs e)
      {
         // Only an enabled box saves; a value set while it is disabled stays local.
         if (Enabled)
            SaveData(true);
         base.OnCheckedChanged(e);
      }

      protected virtual void OnInitialized(EventArgs e)
      {
         if (m_Initialized != null)
            m_Initialized(this, e);
      }

      protected virtual void OnDataChanged(DataChangeEventArgs e)
      {
         if (m_DataChanged != null)
            m_DataChanged(this, e);
      }

      protected virtual void OnApplied(EventArgs e)
      {
         if (m_Applied != null)
            m_Applied(this, e);
      }

      /// <summary>
      /// The value and read-only sub-items are subscribed in one call here. The caption is replaced
      /// with the localized phrase, and the form's dictionary is used when this box names none. An
      /// empty lookup result keeps the designer text. Initialized is raised even when ParentForm is
      /// null.
      /// </summary>
      void IaaControl.Initialize(aaBaseEditorForm ParentForm)
      {
         m_ParentForm = ParentForm;
         if (m_ParentForm != null)
         {
            if (m_Attribute != null && m_Attribute != "")
            {
               m_ParentForm.SubscribeData(this, m_Attribute, m_Property, m_PropertyReadOnly);
               m_ParentForm.SetToolTip(this, m_Attribute);
            }


            if (m_PhraseID != null && m_PhraseID != "")
            {
               string Dictionary;
               if (m_Dictionary == null || m_Dictionary == "")
               {
                  Dictionary = m_ParentForm.Dictionary;
               }
               else
               {
                  Dictionary = m_Dictionary;
               }

               string stext = Convert.ToString(m_ParentForm.GetLocalizedText(m_PhraseID, Dictionary));
               if (stext != null && stext != "")
               {
                  Text = stext;
               }
            }
         }

         OnInitialized(new EventArgs());
      }

      /// <summary>
      /// A null SubItem is treated as the value, and names are lower-cased, so "Value" and "value"
      /// both set Checked. A null Val unchecks the box, and any other sub-item is ignored.
      /// </summary>
      void IaaControl.DataChange(object Item, object SubItem, object Val)
      {	// Val are not supposed to be null, but must handle
         m_bDataChange = true;

         try
         {
            string Attr;
            if (SubItem == null)
               Attr = m_Property;
            else
               Attr = Convert.ToString(SubItem).ToLower();

            if (Attr == m_Property)
            {
               if (Val != null)
                  //Convert the value to the right formate if it is necessary  
                  Checked = Convert.ToBoolean(Val);
               else
                  Checked = false;
            }
            else if (Attr == m_PropertyReadOnly)
            {
               // The read-only flag is ignored on a read-only form. It is remembered when the box
               // was disabled by the editor, but cannot re-enable such a box.
               if (m_ParentForm != null && !m_ParentForm.ReadOnly)
               {
                  if (Val != null)
                  {
                     if (Convert.ToBoolean(Val))
                     {
                        m_bCASEnabled = false;
                        base.Enabled = false;
                     }
                     else
                     {
                        m_bCASEnabled = true;
                        base.Enabled = m_bEditorEnabled;
                     }
                  }
                  else
                  {
                     m_bCASEnabled = false;
                     base.Enabled = false;
                  }
               }
            }
         }
         catch (System.Exception Ex)
         {
            if (m_ParentForm != null)
               m_ParentForm.LogException(Ex);
         }

         // Cleared after the catch so a failed conversion cannot leave later user changes unsaved;
         // DataChanged is raised afterwards, even when applying the value failed.
         m_bDataChange = false;

         try
         {
            OnDataChanged(new DataChangeEventArgs(Item, SubItem, Val));
         }
         catch (System.Exception Ex)
         {
            if (m_ParentForm != null)
               m_ParentForm.LogException(Ex);
         }
      }
      /// <summary>
      /// A disabled box returns before both steps, so it neither resends a save nor raises Applied.
      /// Only a save left pending by a failure is resent.
      /// </summary>
      void IaaControl.Apply()
      {
         try
         {
            if(!Enabled)
               return;
            
            if (m_bDirty)
               SaveData(false);
         }
         catch (System.Exception Ex)
         {
            if (m_ParentForm != null)
               m_ParentForm.LogException(Ex);
         }

         try
         {
            OnApplied(new EventArgs());
         }
         catch (System.Exception Ex)
         {
            if (m_ParentForm != null)
               m_ParentForm.LogException(Ex);
         }
      }

      void IaaControl.EditorLoaded()
      {
      }

      E_AACONTROLSTYLE IaaControl.GetControlStyle()
      {
         return m_eControlStyle;
      }

      string IaaControl.GetName()
      {
         return Name;
      }

      void IaaControl.SetReadOnly()
      {
         this.Enabled = false;
      }

      /// <summary>
      /// Once the reference is dropped, SaveData and the read-only handling in DataChange no longer
      /// reach the form.
      /// </summary>
      void IaaControl.Close()
      {
         if (m_ParentForm != null)
            m_ParentForm.SetToolTip(this, null);

         m_ParentForm = null;
      }

      [CategoryAttribute("Archestra"), DefaultValue("")]
      public string Attribute
      {
         get
         {
            return m_Attribute;
         }
         // Moves subscriptions from the old attribute to the new one: both sub-items are
         // unsubscribed and the tooltip is cleared. If a form is already attached, the new
         // attribute is subscribed and shown as the tooltip. Before Initialize, with no form, only
         // the name is stored and Initialize subscribes it later. m_bDirty is reset so a save
         // pending for the old attribute is not sent to the new one.
         set
         {
            try
            {
               IaaControl mySelf = this;
               //When we set the Attribute,we should Unsubscribenvoid error before we set the new attribute
               {
                  if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null)
                  {
                     m_ParentForm.UnsubscribeData(mySelf, m_Attribute, m_Property);
                     m_ParentForm.UnsubscribeData(mySelf, m_Attribute, m_PropertyReadOnly);
                  }
               }
               //Set the new attribute
               if (m_ParentForm != null)
               {
                  m_ParentForm.SetToolTip(this, null);
               }
               m_Attribute = value;
               m_bDirty = false;

               {
                  if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null)
                  {
                     m_ParentForm.SubscribeData(mySelf, m_Attribute, m_Property);

                     m_ParentForm.SubscribeData(mySelf, m_Attribute, m_PropertyReadOnly);

                     m_ParentForm.SetToolTip(this, m_Attribute);

                  }
               }
            }
            catch(System.Exception Ex)
            {
               if (m_ParentForm != null)
                  m_ParentForm.LogException(Ex);
            }
         }
      }     
            
      [CategoryAttribute("Archestra"), DefaultValue("")]
      public string Dictionary
      {
         get
         {
            return m_Dictionary;
         }
         set
         {
            m_Dictionary = value;
         }
      }

      [CategoryAttribute("Archestra"), DefaultValue("")]
      public string PhraseID
      {
         get
         {
            return m_PhraseID;
         }
         set
         {
            m_PhraseID = value;
         }
      }

      [DefaultValue(E_AACONTROLSTYLE.AACS_RUNTIME | E_AACONTROLSTYLE.AACS_VALUESTATUS | E_AACONTROLSTYLE.AACS_ATTR), CategoryAttribute("Archestra")]
      public E_AACONTROLSTYLE ControlStyle
      {
         get
         {
            return m_eControlStyle;
         }
         set
         {
            m_eControlStyle = value;
         }
      }
      [DefaultValue(true), CategoryAttribute("Archestra")]
      public bool MarkDirty
      {
         get
         {
            return m_bMarkDirty;

         }
         set
         {
            m_bMarkDirty = value;
         }
      }
      /// <summary>
      /// Hides the base property, so only calls through this type combine the editor's value with
      /// m_bCASEnabled; calls through a CheckBox or Control reference bypass it.
      /// </summary>
      public new bool Enabled
      {
         get
         {
            return base.Enabled;
         }
         set
         {
            // On a read-only form the editor can neither enable nor disable the box.
            if (m_ParentForm != null && m_ParentForm.ReadOnly)
               return;

            // Remembers the editor's choice; DataChange uses it to decide whether a cleared
            // read-only flag may enable the box.
            m_bEditorEnabled = value;
            // Example: the editor sets true while the read-only flag is set, so m_bCASEnabled is
            // false and the box stays disabled; clearing the flag later enables it from
            // m_bEditorEnabled.
            base.Enabled = value && m_bCASEnabled;
         }
      }
   }
}
