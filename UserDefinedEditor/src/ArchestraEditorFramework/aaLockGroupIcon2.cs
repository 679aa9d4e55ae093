/*
 * Shows one clickable lock image that sums up, and sets, the lock state of every aaLockIcon2 found
 * at any depth under this control's parent. Initialize loads two five-image lists from embedded
 * resources and registers this control as group owner of each such icon. A click pushes one new
 * state to all of those icons. _UpdateLockIcon then folds their states into a bit mask that picks
 * the image index, the image list and whether this control is enabled. The summary is recomputed
 * on EditorLoaded, after a click, on EnabledChanged and from GroupLockStatusChanged, which
 * m_bSettingLockState silences while a click's own changes cascade.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace ArchestraEditorFramework
{
   public class aaLockGroupIcon2 : System.Windows.Forms.PictureBox, IaaControl
   {
      protected E_AACONTROLSTYLE m_eControlStyle = E_AACONTROLSTYLE.AACS_RUNTIME | E_AACONTROLSTYLE.AACS_VALUESTATUS | E_AACONTROLSTYLE.AACS_ATTR;
      /// <summary>
      /// Current summary state, 0 to 4, used both as the index into the image lists and by the
      /// click handler, where 1 means every enabled icon is locked.
      /// </summary>
      protected int m_State = 0;
      /// <summary>
      /// True only while a click is pushing its new state, so GroupLockStatusChanged does not
      /// redraw once per icon.
      /// </summary>
      protected bool m_bSettingLockState = false;

      protected aaBaseEditorForm m_ParentForm;
      /// <summary>
      /// Images for an editable group, indexed as undefined, locked, unlocked, locked in parent and
      /// indeterminate; the read-only list keeps the same order with disabled images.
      /// </summary>
      private ImageList m_LockImageList;
      private ImageList m_LockReadOnlyImageList;

      public aaLockGroupIcon2()
      {
         // This call is required by the Windows.Forms Form Designer.
         InitializeComponent();

         SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         BackColor = Color.Transparent;
      }

      /// <summary>
      /// Images without an alpha channel get the colour of their top-left pixel made transparent;
      /// the cast requires a Bitmap, so any other Image type throws InvalidCastException.
      /// </summary>
      private Image CheckTransparency(Image img)
      {
         if (!Image.IsAlphaPixelFormat(img.PixelFormat))
         {
            Bitmap bmp = (Bitmap)img;
            bmp.MakeTransparent(bmp.GetPixel(0, 0));
            img = bmp;
         }
         return img;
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
         if (disposing)
         {
            // Unhooks the handlers that InitializeComponent attached, before the image lists are
            // released.
            Click -= this.aaLockGroupIcon_Click;
            EnabledChanged -= new System.EventHandler(this.aaLockGroupIcon_EnabledChanged);

            if (components != null)
            {
               components.Dispose();
            }
            if (m_LockImageList != null)
            {
               m_LockImageList.Images.Clear();
               m_LockImageList.Dispose();
               m_LockImageList = null;
            }
            if (m_LockReadOnlyImageList != null)
            {
               m_LockReadOnlyImageList.Images.Clear();
               m_LockReadOnlyImageList.Dispose();
               m_LockReadOnlyImageList = null;
            }
         }
         base.Dispose(disposing);

         m_Initialized = null;
         m_DataChanged = null;
         m_Applied = null;
      }

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Sets the hand cursor and the 20 by 20 size that matches the image lists, and wires the
      /// Click and EnabledChanged handlers that drive the state.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(aaLockGroupIcon));
         Cursor = Cursors.Hand;
         this.Image = ((Image)(resources.GetObject("$this.Image")));
         this.Size = new System.Drawing.Size(20, 20);
         this.Click += new System.EventHandler(this.aaLockGroupIcon_Click);
         this.EnabledChanged += new System.EventHandler(this.aaLockGroupIcon_EnabledChanged);
      }

      protected void OnInitialized(EventArgs e)
      {
         if (m_Initialized != null)
            m_Initialized(this, e);
      }

      protected void OnDataChanged(DataChangeEventArgs e)
      {
         if (m_DataChanged != null)
            m_DataChanged(this, e);
      }

      protected void OnApplied(EventArgs e)
      {
         if (m_Applied != null)
            m_Applied(this, e);
      }

      /// <summary>
      /// Images come from the assembly that defines UserDefinedEditor.UserDefinedEditor. A type
      /// name without assembly qualification resolves only in the calling assembly or the core
      /// library. If the type is not found, no lists are built and the designed image stays.
      /// </summary>
      void IaaControl.Initialize(aaBaseEditorForm ParentForm)
      {
         m_ParentForm = ParentForm;
         if (m_ParentForm != null)
         {
            Type UDType = Type.GetType("UserDefinedEditor.UserDefinedEditor");
            if (UDType != null)
            {
               System.Reflection.Assembly Asm = System.Reflection.Assembly.GetAssembly(UDType);
               if (Asm != null)
               {
                  System.IO.Stream s = null;
                  // creat lock image list
                  int i = 0;
                  //The sequnce is strict ,if you change one of them ,you need to change the index 
                  if (m_LockImageList == null)
                     m_LockImageList = new ImageList();
                  
                  if (m_LockImageList != null)
                  {
                     m_LockImageList.ImageSize = new System.Drawing.Size(20, 20);
                     // A failed resource load is only logged, so the list keeps just the images
                     // added before it.
                     try
                     {
                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockundefined.gif");
                        m_LockImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlocked.gif");
                        m_LockImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxunlocked.gif");
                        m_LockImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockedinparent.gif");
                        m_LockImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockindeterminate.gif");
                        m_LockImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;
                     }
                     catch (Exception e)
                     {
                        Logger.LogError(e.Message);
                     }
                  }
                  //Readonly Image List
                  if (m_LockReadOnlyImageList == null)
                     m_LockReadOnlyImageList = new ImageList();
                  if (m_LockReadOnlyImageList != null)
                  {
                     m_LockReadOnlyImageList.ImageSize = new System.Drawing.Size(20, 20);
                     i = 0;
                     try
                     {
                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockundefined.gif");
                        m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlocked_dis.gif");
                        m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxunlocked_dis.gif");
                        m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockedinparent_dis.gif");
                        m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;

                        s = Asm.GetManifestResourceStream("UserDefinedEditor.mxlockindeterminate_dis.gif");
                        m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(s));
                        s.Close();
                        i++;
                     }
                     catch (Exception e)
                     {
                        Logger.LogError(e.Message);
                     }
                  }
               }
            }

            // Group ownership is registered on every lock icon under the parent, not only on
            // direct siblings; failures are logged so Initialized is still raised.
            if (Parent != null)
            {
               try
               {
                  _CascadeInitializeGroupLocking(Parent.Controls);
               }
               catch(System.Exception Ex)
               {
                  if (m_ParentForm != null)
                     m_ParentForm.LogException(Ex);
               }
            }
         }
         OnInitialized(new EventArgs());
      }

      //we not subscribe any atrtibute ,but the parent side will do the send signal to us
      void IaaControl.DataChange(object sItem, object sSubItem, object sVal)
      {
         OnDataChanged(new DataChangeEventArgs(sItem, sSubItem, sVal));
      }

      /// <summary>
      /// Nothing is saved here; an enabled control only raises Applied.
      /// </summary>
      void IaaControl.Apply()
      {
         if (!Enabled)
            return;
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
         // Takes the first summary once the editor is loaded; GroupLockStatusChanged is ignored
         // until the form is EditorReady, so earlier icon changes show up only from here on.
         _UpdateLockIcon();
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
         // Disabling raises EnabledChanged, which reruns _UpdateLockIcon.
         this.Enabled = false;
      }

      void IaaControl.Close()
      {
           // With the form reference dropped, _UpdateLockIcon and GroupLockStatusChanged do
           // nothing.
           m_ParentForm = null;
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

      /// <summary>
      /// Any state other than all locked, including mixed and undefined, locks everything; only an
      /// all-locked group is unlocked. For example, m_State 4 becomes 1, and m_State 1 becomes 2.
      /// </summary>
      private void aaLockGroupIcon_Click(object sender, System.EventArgs e)
      {
         if (!Enabled)
            return;
         
         Select();

         if (Parent != null)
         {
            int iNewState = 0;//undefined
            if (m_State == 1)//locked
            {
               iNewState = 2;//unlocked
            }
            else
            {
               iNewState = 1;//locked
            }

            m_bSettingLockState = true;
            try
            {
               _CascadeSetLockState(Parent.Controls, iNewState);// for who set the lock state;thy not set the lock icon state
            }
            catch (System.Exception Ex)
            {
               if (m_ParentForm != null)
                  m_ParentForm.LogException(Ex);
            }

            // Cleared outside the try so a failed cascade does not silence later status updates;
            // the icon is then recomputed once from the icons' actual states.
            m_bSettingLockState = false;
         }          
             _UpdateLockIcon();    }
      
      /// <summary>
      /// Walks the controls depth first and sets the state on every aaLockIcon2, whether enabled or
      /// not. A failing icon is logged and the walk continues; a failure in the enumeration itself
      /// ends the walk at that level.
      /// </summary>
      protected void _CascadeSetLockState(Control.ControlCollection CurrentControl,int State)
      {
         try
         {
            foreach (System.Windows.Forms.Control c in CurrentControl)
            {
               aaLockIcon2 LockIcon = c as aaLockIcon2;
               if (LockIcon != null)
               {
                  try
                  {
                     LockIcon.SetLockState(State);
                  }
                  catch (System.Exception Ex)
                  {
                     if (m_ParentForm != null)
                        m_ParentForm.LogException(Ex);
                  }
               }

               if (c.Controls.Count > 0)
               {
                  _CascadeSetLockState(c.Controls,State);
               }
            }
         }
         catch (System.Exception Ex)
         {
            if (m_ParentForm != null)
               m_ParentForm.LogException(Ex);
         }
      }
      /// <summary>
      /// Uses the same depth-first walk without an outer catch of its own; Initialize catches
      /// anything that escapes.
      /// </summary>
      protected void _CascadeInitializeGroupLocking(Control.ControlCollection CurrentControl)
      {
         foreach (System.Windows.Forms.Control c in CurrentControl)
         {
            aaLockIcon2 LockIcon = c as aaLockIcon2;
            if (LockIcon != null)
            {
               try
               {
                  LockIcon.SetGroupLockOwner(this);
               }
               catch (System.Exception Ex)
               {
                  if (m_ParentForm != null)
                     m_ParentForm.LogException(Ex);
               }
            }

            if (c.Controls.Count > 0)
            {
               _CascadeInitializeGroupLocking(c.Controls);
            }
         }
      }
      /// <summary>
      /// Public entry point for lock state changes; it is skipped before the form is ready and
      /// while this control's own click is applying a state.
      /// </summary>
      public void GroupLockStatusChanged()
      {
         if (m_ParentForm != null && m_ParentForm.EditorReady && !m_bSettingLockState)
         {
            _UpdateLockIcon();
         }
      }
      /// <summary>
      /// Combines all descendant icons into one mask: 0x2 for an enabled locked icon, 0x4 for an
      /// enabled unlocked icon, 0x10000 for any enabled icon and 0x20000 for any disabled icon. A
      /// disabled icon adds only its 0x20000 bit. Child results are ORed in, so the order of the
      /// controls does not matter.
      /// </summary>
      protected int _CascadeGetLockState(Control.ControlCollection CurrentControl)
      {
         int iCombineState = 0;//undefined state
         //Five state of the icon: undefined(locked in parent), locked,unlocked,indeterminate(Dynamic status ,during setting for child ),unlocked in parent
         foreach (System.Windows.Forms.Control c in CurrentControl)
         {
            aaLockIcon2 LockIcon = c as aaLockIcon2;
            if (LockIcon != null)
            {
               try
               {
                  switch (LockIcon.GetLockState())
                  {
                     case 1://locked
                        if (c.Enabled)
                           iCombineState |= 0x2;
                        break;
                     case 2://unlocked
                        if (c.Enabled)
                           iCombineState |= 0x4;
                        break;
                  }
                  if(c.Enabled)
                     iCombineState |= 0x10000;
                  else
                     iCombineState |= 0x20000;
               }
               catch (System.Exception Ex)
               {
                  if (m_ParentForm != null)
                     m_ParentForm.LogException(Ex);
               }
            }
            if (c.Controls.Count > 0)//Cacade reculive into children level
            {
               iCombineState |= _CascadeGetLockState(c.Controls);
            }
         }
         return iCombineState;
      }
      /// <summary>
      /// Example: one enabled locked icon and one enabled unlocked icon give 0x10006, and the low
      /// half 0x6 matches no single state, so m_State is 4. One enabled locked icon plus a disabled
      /// one give 0x30002, so m_State is 1. A parent with no icons gives 0, so m_State is 4 and the
      /// control is disabled.
      /// </summary>
      protected void _UpdateLockIcon()
      {
         if (m_ParentForm != null)
         {
            int cacadeState = 0;
            if (Parent != null)
            {
               try
               {
                  cacadeState = _CascadeGetLockState(Parent.Controls);
               }
               catch (System.Exception Ex)
               {
                  if (m_ParentForm != null)
                     m_ParentForm.LogException(Ex);
               }
            }
            
            //set the state ,Now this is very important. We translate the cascading status into one of following state
            //and set the value for m_State. this basically controlled the group lock Icon pic displaying.
            if ((cacadeState & 0x0ffff) == 0x1)//Only undefined state has been detected
            {
               m_State = 0;
            }
            else if ((cacadeState & 0x0ffff) == 0x2)//Only locked state has been detected
            {
               m_State = 1;
            }
            else if ((cacadeState & 0x0ffff) == 0x4)//Only unlocked state has been detected
            {
               m_State = 2;
            }
            else if ((cacadeState & 0x0ffff) == 0x8)
            {
               m_State = 3;
            }
            else//some other state are combination of of the locked undefined and unlocked
            {
               m_State = 4;
            }
            if (!m_ParentForm.ReadOnly)
            {
               // Disabled when the low half is 0, meaning no enabled icon is locked or unlocked,
               // or when the high half shows only disabled icons. Enabled raises EnabledChanged
               // only on an actual change, so the rerun of this method sets the same value and
               // stops.
               if ((cacadeState & 0x0ffff) == 0 ||
                  ((cacadeState & 0x30000) == 0x20000))
               {
                  this.Enabled = false;
                  if (m_LockReadOnlyImageList != null)
                     this.Image = m_LockReadOnlyImageList.Images[m_State];
               }
               else
               {
                  this.Enabled = true;
                  if (m_LockImageList != null)
                     this.Image = m_LockImageList.Images[m_State];
               }
            }
            else
            {
               // On a read-only form, Enabled is left as it is and the disabled images are shown.
               if (m_LockReadOnlyImageList != null)
                  this.Image = m_LockReadOnlyImageList.Images[m_State];
            }
         }
      }

      private void aaLockGroupIcon_EnabledChanged(object sender, System.EventArgs e)
      {
         _UpdateLockIcon();
      }
   }
}
