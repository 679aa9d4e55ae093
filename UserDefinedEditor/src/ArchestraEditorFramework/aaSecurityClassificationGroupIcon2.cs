/*
 * A picture-box control shows one icon summing up the security classification of every
 * aaSecurityClassificationIcon2 found under its parent, and lets the user set them all at once
 * from an owner-drawn pop-up menu. Initialize loads two nine-image lists from the
 * UserDefinedEditor assembly (normal and disabled looks) and registers this control as group owner
 * on every icon in the parent's control tree. Choosing a menu item pushes the chosen index to all
 * those icons, then the summary is rebuilt: _CascadeGetSecurityState ORs one bit per icon state
 * plus enabled/disabled flags, and _UpdateSecurityIcon turns that mask into an image index and an
 * Enabled value. m_bSettingSecurityState stops GroupSecurityStatusChanged from recomputing during
 * that cascade, and nearly every failure is logged through the parent form rather than thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ArchestraEditorFramework
{
  public class aaSecurityClassificationGroupIcon2 : System.Windows.Forms.PictureBox, IaaControl
  {
    #region Initialized Event

    /// <summary>
    /// Backing delegate for Initialized; the explicit add/remove accessors let Dispose set it to
    /// null and drop every subscriber at once.
    /// </summary>
    private InitializedEventHandler InitializedEvent = null;

    [System.ComponentModel.CategoryAttribute("Archestra")]
    public event InitializedEventHandler Initialized
    {
      add { InitializedEvent += value; }
      remove { InitializedEvent -= value; }
    }

    /// <summary>
    ///  Raises the <see cref="Initialized"/> event.
    /// </summary>
    /// <param name="e"></param>
    protected void OnInitialized( System.EventArgs e )
    {
      if( InitializedEvent != null )
        InitializedEvent(this, e);
    }

    #endregion Initialized Event

    #region DataChanged Event

    private DataChangedEventHandler DataChangedEvent = null;

    [System.ComponentModel.CategoryAttribute("Archestra")]
    public event DataChangedEventHandler DataChanged
    {
      add { DataChangedEvent += value; }
      remove { DataChangedEvent -= value; }
    }

    /// <summary>
    ///  Raises the <see cref="DataChanged"/> event.
    /// </summary>
    /// <param name="e"></param>
    protected void OnDataChanged( DataChangeEventArgs e )
    {
      if( DataChangedEvent != null )
        DataChangedEvent(this, e);
    }

    #endregion DataChanged Event

    #region Applied Event

    private AppliedEventHandler AppliedEvent = null;

    [System.ComponentModel.CategoryAttribute("Archestra")]
    public event AppliedEventHandler Applied
    {
      add { AppliedEvent += value; }
      remove  { AppliedEvent  -= value;  }
    }

    /// <summary>
    ///  Raises the <see cref="Applied"/> event.
    /// </summary>
    /// <param name="e"></param>
    protected void OnApplied( System.EventArgs e )
    {
      if( AppliedEvent != null)
        AppliedEvent( this, e );
    }

    #endregion Applied Event

    #region IaaControl Members

    /// <summary>
    /// Set by Initialize and cleared by Close; while it is null, _UpdateSecurityIcon and
    /// GroupSecurityStatusChanged do nothing and caught exceptions are not logged.
    /// </summary>
    protected aaBaseEditorForm m_ParentForm;

    ///////////////////////////////////
    private void IaaControl_Initialize( aaBaseEditorForm ParentForm)
    {
      //save parent
      this.m_ParentForm = ParentForm;
      
      if (m_ParentForm != null)
      {
        // With no assembly name in the string, Type.GetType looks only in the calling assembly and
        // mscorlib; if it returns null, no images load, both lists stay null and
        // _UpdateSecurityIcon leaves Image as it is.
        Type tType = Type.GetType("UserDefinedEditor.UserDefinedEditor");
        if (tType != null)
        {
          System.Reflection.Assembly tAssembly = System.Reflection.Assembly.GetAssembly(tType);
          if (tAssembly != null)
          {   // UserDefinedEditor
            // One stream variable is reused for each of the nine resources, and each stream is
            // closed right after its Bitmap is built.
            System.IO.Stream tStream = null;
            int tImagesLoaded = 0;
            // create image list but only once for all classification controls
            if (m_SecurityImageList == null)
            {
              // The list is a per-instance field, so it is only null here on this control's first
              // Initialize.
              m_SecurityImageList = new System.Windows.Forms.ImageList();
            }
            if (m_SecurityImageList != null)
            {
              // Size and colour depth are set before any image is added; the 20 x 20 size matches
              // the control's own Size from InitializeComponent.
              m_SecurityImageList.ImageSize = new Size(BITMAP_SIZE, BITMAP_SIZE);
              m_SecurityImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
              tImagesLoaded = 0;
              try
              {   // each once ... mxsecurityundefined mxsecurityfreeaccess mxsecurityoperate mxsecuritysecuredwrite mxsecurityverifiedwrite mxsecuritytune mxsecurityconfigure mxsecurityreadonly mxsecurityindeterminate
                // Adding order sets the index: 0 is undefined, 1 to 7 follow astrText (Free Access
                // to Read Only), and 8 is indeterminate, which are exactly the values
                // _UpdateSecurityIcon puts in m_CurrentSecurityClassification.
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityundefined.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityfreeaccess.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityoperate.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecuritysecuredwrite.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityverifiedwrite.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecuritytune.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityconfigure.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityreadonly.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityindeterminate.gif");
                m_SecurityImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
              }
              catch (Exception ex) {
                // If a resource is missing, GetManifestResourceStream gives null and the Bitmap
                // constructor throws; the images already added stay and the rest of the sequence
                // is skipped.
                Logger.LogError(string.Format("SecurityImageList caught exception: {0}", ex.Message));
              }
            }
            // create read only image list but only once for all classification controls
            if (m_SecurityReadOnlyImageList == null)
            {
              // The read-only list is indexed the same way as the normal one, so a single
              // m_CurrentSecurityClassification value picks the matching disabled-looking image.
              m_SecurityReadOnlyImageList = new System.Windows.Forms.ImageList();
            }
            if (m_SecurityReadOnlyImageList != null)
            {
              m_SecurityReadOnlyImageList.ImageSize = new Size(BITMAP_SIZE, BITMAP_SIZE);
              m_SecurityReadOnlyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
              tImagesLoaded = 0;
              try
              {   // each once ... mxsecurityundefined mxsecurityfreeaccess_dis mxsecurityoperate_dis mxsecuritysecuredwrite_dis mxsecurityverifiedwrite_dis mxsecuritytune_dis
                // mxsecurityconfigure_dis mxsecurityreadonly_dis mxsecurityindeterminate_dis
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityundefined.gif");
                // Index 0 reuses the plain undefined image, because the read-only set has no
                // separate version of it.
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityfreeaccess_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityoperate_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecuritysecuredwrite_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityverifiedwrite_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecuritytune_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityconfigure_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityreadonly_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
                tStream = tAssembly.GetManifestResourceStream("UserDefinedEditor.mxsecurityindeterminate_dis.gif");
                m_SecurityReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(tStream));
                tStream.Close();
                tImagesLoaded++;
              }
              catch (Exception ex) {
                Logger.LogError(string.Format("ROSecurityImageList caught exception: {0}", ex.Message));
              }
            }
            //////////////////////////////////////////
          }
        }

        // Without a parent there are no sibling icons to register, so only the images are
        // prepared.
        if( this.Parent != null )
        { // initialize states of other icons controls in group
          try
          {
            // Walks the whole control tree under the parent, not only direct children, so icons
            // inside nested panels or group boxes are registered too.
            _CascadeInitializeGroupSecurity(Parent.Controls);
          }
          catch( Exception E ) 
          {
            if (m_ParentForm != null)
            {
              m_ParentForm.LogException(E);
            }
          }
        }
      }

      // Raised even when ParentForm is null and nothing else was done.
      this.OnInitialized( new EventArgs() );
    }
    void IaaControl.Initialize( aaBaseEditorForm ParentForm )
    {
      IaaControl_Initialize(ParentForm);
    }

    ///////////////////////////////////
    private void IaaControl_DataChange( object sItem, object sSubItem, object sVal )
    {
      this.OnDataChanged(new DataChangeEventArgs(sItem, sSubItem, sVal));
    }

    void IaaControl.DataChange( object sItem, object sSubItem, object sVal )
    {
      IaaControl_DataChange(sItem, sSubItem, sVal);
    }

    ///////////////////////////////////
    private void IaaControl_Apply()
    {
      // A disabled group icon (read-only form or disabled group) does not raise Applied.
      if( !this.Enabled )
        return;

      try
      {
        // Exceptions thrown by Applied handlers are logged and swallowed, so one failing handler
        // does not stop the caller's apply sequence.
        this.OnApplied( new EventArgs() );
      }
      catch(Exception ex)
      {
        if (m_ParentForm != null)
        {
          m_ParentForm.LogException(ex);
        }
      }
    }

    void IaaControl.Apply()
    {
      IaaControl_Apply();
    }

    //////////////////////////////////
    private void IaaControl_EditorLoaded()
    {
      // The first summary image is computed here, once the editor reports it is loaded, instead of
      // during Initialize.
      _UpdateSecurityIcon();
    }

    void IaaControl.EditorLoaded()
    {
      IaaControl_EditorLoaded();
    }

    ///////////////////////////////////
    private E_AACONTROLSTYLE IaaControl_GetControlStyle()
    {
      return( this.m_eControlStyle );     
    }

    E_AACONTROLSTYLE IaaControl.GetControlStyle()
    {
      return IaaControl_GetControlStyle();
    }

    /////////////////////////////
    private string IaaControl_GetName()
    {
      return( this.Name );
    }

    string IaaControl.GetName()
    {
      return IaaControl_GetName();
    }

    //////////
    private void IaaControl_SetReadOnly()
    {
      // Set all controls to disabled
      this.Enabled = false;
    }

    ///////////////////////////////////
    void IaaControl.SetReadOnly()
    {
      // Disabling raises EnabledChanged, which runs _UpdateSecurityIcon; when the parent form's
      // ReadOnly is false that method sets Enabled again from the group's state.
      IaaControl_SetReadOnly();
    }

    ////////////////////////
    private void IaaControl_Close()
    {
      // Afterwards the control keeps its last image, but every method that depends on m_ParentForm
      // becomes a no-op.
      m_ParentForm = null;

      //WARNING: control will not be usable when this is cleared
    }

    ///////////////////////////////////
    void IaaControl.Close()
    {
      IaaControl_Close();
    }

    #endregion IaaControl Member

    #region Public Interface

    //-------------------------------------------------------------------------
    [System.ComponentModel.CategoryAttribute("Archestra")]
    [System.ComponentModel.DefaultValue(E_AACONTROLSTYLE.eNormalControl)]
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
    protected E_AACONTROLSTYLE m_eControlStyle = E_AACONTROLSTYLE.eNormalControl;
    #endregion

    #region Windows Form Claissing Support Code and Variables

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// True only while MenuOnClick pushes a new state to the icons, so GroupSecurityStatusChanged
    /// calls made during that push skip recomputing the summary.
    /// </summary>
    protected bool m_bSettingSecurityState = false;
    /// <summary>
    /// Index 0 to 8 into both image lists, chosen by _UpdateSecurityIcon from the combined state
    /// mask.
    /// </summary>
    private int m_CurrentSecurityClassification = 0;

    public aaSecurityClassificationGroupIcon2()
    {
      // This call is required by the Win Form designer.
      InitializeComponent();

      // One owner-drawn item per astrText entry; each item's Index equals its array position,
      // which MenuOnClick sends to the icons and MenuOnDrawItem shifts by one to find its image.
      MenuItem[] mi = new MenuItem[astrText.Length];
      EventHandler evenhnd = new EventHandler(this.MenuOnClick);
      MeasureItemEventHandler  measurehnd = new MeasureItemEventHandler (this.MenuOnMeasureItem);
      DrawItemEventHandler drawhnd = new DrawItemEventHandler (this.MenuOnDrawItem);

      // All items share the same three handler instances and tell themselves apart by the sender.
      for (int i = 0; i < mi.Length; i++)
      {
        mi[i] = new MenuItem (astrText[i]);
        mi[i].OwnerDraw = true;

        mi[i].Click += evenhnd;
        mi[i].MeasureItem += measurehnd;
        mi[i].DrawItem += drawhnd;
      }
      scMenu.MenuItems.AddRange(mi);
      // SupportsTransparentBackColor must be enabled before the Transparent back colour is
      // assigned, or WinForms rejects that colour.
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      this.BackColor = Color.Transparent;
    }
    

    private void MenuOnClick (object obj, EventArgs ea)
    {
      // The clicked item is kept in miSelection; the cast throws if the sender is not a MenuItem.
      this.miSelection = (MenuItem)obj;

      if (this.miSelection != null)
      {
        if( Parent != null )
        {
          // Worked example: clicking "Tune" gives index 4, and 4 is passed unchanged to
          // SetSecurityState on every icon in the tree.
          int iSelectedIndex = miSelection.Index;
          // Raised before the cascade and lowered after it whether or not the cascade threw, so it
          // is never left set.
          m_bSettingSecurityState = true;
          try
          {
            _CascadeSetSecurityState( Parent.Controls, iSelectedIndex );
          }
          catch( Exception E ) 
          {
            if (m_ParentForm != null)
            {
              m_ParentForm.LogException(E);
            }
          }
          m_bSettingSecurityState = false;
        }

        // One summary update after all icons are changed, rather than one per icon; it also runs
        // when the control has no parent.
        _UpdateSecurityIcon();
      }
    }

    private void MenuOnMeasureItem (object obj, MeasureItemEventArgs miea)
    {
      MenuItem mi = (MenuItem )obj;

      StringFormat sf = new StringFormat();
      sf.LineAlignment = StringAlignment.Center;
      sf.Alignment = StringAlignment.Near;
      // Text is measured in the system menu font with a 1000-pixel wrap limit, which keeps
      // ordinary labels on one line.
      SizeF sizef = miea.Graphics.MeasureString (mi.Text, System.Windows.Forms.SystemInformation.MenuFont, 1000, sf);
      // The 25 extra pixels leave room for the icon stripe drawn by MenuOnDrawItem; 8 pixels of
      // height give vertical padding.
      miea.ItemWidth = (int)Math.Ceiling(sizef.Width) + 25;
      miea.ItemHeight = (int)Math.Ceiling(sizef.Height) + 8;
      // Kept so DrawIcon can centre the bitmap vertically, which assumes every item measures to
      // the same height.
      m_itemHeight = miea.ItemHeight;
    }
    
    private void MenuOnDrawItem (object obj, DrawItemEventArgs diea)
    {
      MenuItem mi = (MenuItem)obj;

      Graphics g = diea.Graphics;
      Brush brush;

      Rectangle r = diea.Bounds;
      // The stripe is the leftmost 25 pixels of the item, where the icon goes; the text rectangle
      // starts one pixel past it.
      Rectangle stripe = diea.Bounds;
      stripe.Width = 25;

      r.X += 26;
      StringFormat sf = new StringFormat();
      sf.LineAlignment = StringAlignment.Center;
      sf.Alignment = StringAlignment.Near;

      diea.DrawBackground();
      try
      {
        // Menu index is shifted by one because image 0 is the undefined icon: item 0, Free Access,
        // draws image 1. A null or short image list throws here, which is logged, and the text is
        // still drawn.
        DrawIcon(g, m_SecurityImageList.Images[diea.Index+1], stripe, ((diea.State & DrawItemState.Selected) > 0));
      }
      catch (Exception generalException)
      {
        if (m_ParentForm != null)
        {
          m_ParentForm.LogException(generalException);
        }
      }

      // Selected items use the highlight text colour so the label stays readable on the highlight
      // background that DrawBackground painted.
      if ((diea.State & DrawItemState.Selected) != 0)
        brush = SystemBrushes.HighlightText;
      else
        brush = SystemBrushes.FromSystemColor (SystemColors.MenuText);

      g.DrawString (mi.Text, System.Windows.Forms.SystemInformation.MenuFont, brush, r, sf);
    }
    
    // Draw a selected icon
    public void DrawIcon(Graphics g, Image icon, Rectangle bounds, bool selected)
    {
      int iX,iY;
      // Centres the bitmap in the item height from MenuOnMeasureItem and in STRIPE_WIDTH; for
      // example, with a 16-pixel small-icon width, STRIPE_WIDTH is 26 and the icon sits (26 - 20)
      // / 2 = 3 pixels in.
      iY = bounds.Top + ((m_itemHeight - BITMAP_SIZE) / 2);
      iX = bounds.Left + ((STRIPE_WIDTH - BITMAP_SIZE) / 2);

      if(selected)
      {
        // When selected, a black disabled-style copy is drawn one pixel right as a shadow, and the
        // real image is drawn one pixel up, so it looks raised; unselected, only the
        // shadow-position image is drawn.
        ControlPaint.DrawImageDisabled(g, icon, iX+1, iY, Color.Black);
        g.DrawImage(icon, iX, iY-1);
      }
      else
      {
        g.DrawImage(icon, iX+1, iY);
      }
    }
    
    private System.Drawing.Image CheckTransparency(System.Drawing.Image img)
    {
      // For a format without alpha, the colour of the top-left pixel becomes transparent; such an
      // img must really be a Bitmap or the cast throws InvalidCastException.
      if (!System.Drawing.Image.IsAlphaPixelFormat (img.PixelFormat))
      {  
        Bitmap bitmap = (Bitmap) img;
        bitmap.MakeTransparent (bitmap.GetPixel(0, 0));
        img = bitmap;
      }
      return img;
    }
    
    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // Removing with a new delegate works because delegates compare equal when their target and
        // method match.
        this.Click -= new System.EventHandler(this.aaSecurityClassificationGroupIcon_Click);
        this.EnabledChanged -= new System.EventHandler(this.aaSecurityClassificationGroupIcon_EnabledChanged);
        if(components != null)
        {
          components.Dispose();
        }
        // Both image lists belong to this instance, so they are cleared, disposed and nulled here.
        if( m_SecurityImageList != null )
        {
          m_SecurityImageList.Images.Clear();
          m_SecurityImageList.Dispose();
          m_SecurityImageList = null;
        }
        if( m_SecurityReadOnlyImageList != null )
        {
          m_SecurityReadOnlyImageList.Images.Clear();
          m_SecurityReadOnlyImageList.Dispose();
          m_SecurityReadOnlyImageList = null;
        }
      }
      
      // The event backing fields below are cleared after base disposal on both the disposing and
      // finalizer paths.
      base.Dispose( disposing );

      //Remove event handlers
      this.InitializedEvent = null;
      this.DataChangedEvent = null;
      this.AppliedEvent     = null;
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(aaSecurityClassificationGroupIcon));
      this.scMenu = new System.Windows.Forms.ContextMenu();
      // 
      // scMenu
      // 
      this.Cursor = System.Windows.Forms.Cursors.Hand;
      this.Image = ((System.Drawing.Bitmap)(resources.GetObject("$this.Image")));
      this.Size = new System.Drawing.Size(20, 20);
      this.Click += new System.EventHandler(this.aaSecurityClassificationGroupIcon_Click);
      this.EnabledChanged += new System.EventHandler(this.aaSecurityClassificationGroupIcon_EnabledChanged);
    }
    #endregion
    
    private void aaSecurityClassificationGroupIcon_Click(object sender, System.EventArgs e)
    {
      Select();

      // Select gives this control focus, then the menu opens at the cursor, turned from screen to
      // client coordinates because Show expects a point relative to this control.
      this.scMenu.Show( this, PointToClient( MousePosition ) );
      
    }

    protected void _CascadeSetSecurityState( Control.ControlCollection CurrentControl, int State)
    {
      try
      {
        // Depth-first walk over the tree; every child collection is searched, whether or not the
        // child is an icon.
        foreach( Control crl in CurrentControl )
        {
          aaSecurityClassificationIcon2 IconCtrl = crl as aaSecurityClassificationIcon2;
          if (IconCtrl != null )
          {
            try
            {
              IconCtrl.SetSecurityState(State);
            }
            catch (Exception E)
            {
              if (m_ParentForm != null)
              {
                m_ParentForm.LogException(E);
              }
            }
          }

          // Recursion goes into any control that has children, including icons themselves.
          if( crl.Controls.Count > 0 )
          {
            _CascadeSetSecurityState( crl.Controls, State );
          }
        }
      }
      catch( Exception E ) 
      {
        if (m_ParentForm != null)
        {
          m_ParentForm.LogException(E);
        }
      }
    }

    /////////////////////////////////////////////////////////////
    protected void _CascadeInitializeGroupSecurity( Control.ControlCollection CurrentControl)
    {
      // No outer try block here, unlike the set cascade; an exception from the walk itself goes to
      // the caller in IaaControl_Initialize, which logs it.
      foreach( Control crl in CurrentControl )
      {
        aaSecurityClassificationIcon2 IconCtrl = crl as aaSecurityClassificationIcon2;
        if (IconCtrl != null )
        {
          try
          {
            // Each icon gets a reference back to this control, so one icon failing to register is
            // logged and the walk goes on.
            IconCtrl.SetGroupSecurityOwner(this);
          }
          catch (Exception E)
          {
            if (m_ParentForm != null)
            {
              m_ParentForm.LogException(E);
            }
          }
        }

        if( crl.Controls.Count > 0 )
        {
          _CascadeInitializeGroupSecurity(crl.Controls);
        }
      }
    }
    
    public void GroupSecurityStatusChanged()
    {
      // Does nothing until the parent form reports the editor ready, which keeps recomputes out of
      // the loading phase; EditorLoaded performs the first update instead.
      if (m_ParentForm != null && m_ParentForm.EditorReady)
      {
        // Skipped while MenuOnClick is cascading, because it updates once at the end.
        if (m_bSettingSecurityState == false)
        {
          _UpdateSecurityIcon();
        }
      }
    }
    
    protected int _CascadeGetSecurityState( Control.ControlCollection CurrentControl )
    {
      // The low 16 bits get one bit per state an enabled icon holds (state n sets bit n, state 1
      // is 0x02); bit 0x10000 marks at least one enabled icon and 0x20000 at least one disabled
      // icon.
      int SecurityState = 0;

      foreach( Control crl in CurrentControl )
      {
        aaSecurityClassificationIcon2 Icon = crl as aaSecurityClassificationIcon2;
        if (Icon != null)
        {
          try
          {
            // State 0 or any value outside 1 to 7 adds no low bit but still counts toward the
            // enabled/disabled flags.
            switch (Icon.GetSecurityState())
            {
              case 1: if (crl.Enabled) SecurityState |= 0x02; break;
              case 2: if (crl.Enabled) SecurityState |= 0x04; break;
              case 3: if (crl.Enabled) SecurityState |= 0x08; break;
              case 4: if (crl.Enabled) SecurityState |= 0x10; break;
              case 5: if (crl.Enabled) SecurityState |= 0x20; break;
              case 6: if (crl.Enabled) SecurityState |= 0x40; break;
              case 7: if (crl.Enabled) SecurityState |= 0x80; break;
            }
            // Worked example: one enabled icon in state 3 and one disabled icon in state 5 give
            // 0x08 | 0x10000 | 0x20000 = 0x30008.
            if (crl.Enabled)
            {
              SecurityState |= 0x00010000;
            }
            else
            {
              SecurityState |= 0x00020000;
            }
          }
          catch (Exception E)
          {
            if (m_ParentForm != null)
            {
              m_ParentForm.LogException(E);
            }
          }
        }
        if( crl.Controls.Count > 0 )
        {
          // Results from nested containers are ORed in, so the mask covers the whole tree under
          // the starting collection.
          SecurityState |= _CascadeGetSecurityState( crl.Controls );
        }
      }
      return SecurityState;
    }
    
    protected void _UpdateSecurityIcon()
    {
      if (m_ParentForm != null)
      {
        // When the control has no parent, the mask stays 0 and falls through to index 8 and a
        // disabled look.
        int SecurityState = 0;
      if (this.Parent != null)
      {
        try
        {
          SecurityState = _CascadeGetSecurityState( Parent.Controls );
        }
        catch( Exception E ) 
        {
          if (m_ParentForm != null)
          {
            m_ParentForm.LogException(E);
          }
        }
      }
      // Exactly one low bit set means every enabled icon agrees on one state, and its bit position
      // becomes the image index; for example, 0x0010 selects index 4.
      if ((SecurityState & 0x0000FFFF) == 0x0001)
      {
        m_CurrentSecurityClassification = 0;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0002)
      {
        m_CurrentSecurityClassification = 1;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0004)
      {
        m_CurrentSecurityClassification = 2;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0008)
      {
        m_CurrentSecurityClassification = 3;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0010)
      {
        m_CurrentSecurityClassification = 4;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0020)
      {
        m_CurrentSecurityClassification = 5;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0040)
      {
        m_CurrentSecurityClassification = 6;
      }
      else if ((SecurityState & 0x0000FFFF) == 0x0080)
      {
        m_CurrentSecurityClassification = 7;
      }
      else
      {
        // No low bits, or more than one, give index 8, the indeterminate image; enabled icons in
        // states 1 and 3 give 0x0A, which lands here.
        m_CurrentSecurityClassification = 8;
      }

      // UserDefinedForm      
      if (m_ParentForm.ReadOnly == false)
      {
        // The control is disabled when no enabled icon set a low bit, or when only disabled icons
        // were found (0x20000 present without 0x10000). Changing Enabled raises EnabledChanged,
        // which re-enters this method once; the second pass gets the same answer and changes
        // nothing.
        if (((SecurityState & 0x0000FFFF) == 0) || ((SecurityState & 0x00030000) == 0x00020000))
        {
          this.Enabled = false;
          if( this.m_SecurityReadOnlyImageList != null )
            this.Image = this.m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];            
        }
        else
        {
          this.Enabled = true;
          if( this.m_SecurityImageList != null )
            this.Image = this.m_SecurityImageList.Images[m_CurrentSecurityClassification];
        }
      }
      else
      {
        // On a read-only form the disabled-looking image is shown and Enabled is not touched here.
        if( this.m_SecurityReadOnlyImageList != null )
          this.Image = this.m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];
      }
      }
    }
    #endregion

    private void aaSecurityClassificationGroupIcon_EnabledChanged(object sender, System.EventArgs e)
    {
      // Keeps the image in step with any change to Enabled, including the ones made by SetReadOnly
      // and by _UpdateSecurityIcon itself.
      _UpdateSecurityIcon();
    }
    // pop up menu ...
    private System.Windows.Forms.ContextMenu scMenu;
    //
    protected aaSecurityClassificationGroupIcon m_SecurityGroupOwner;
    /// <summary>
    /// The last menu item clicked; it is assigned in MenuOnClick before its index is used.
    /// </summary>
    private System.Windows.Forms.MenuItem miSelection;
    /// <summary>
    /// Height from the latest MenuOnMeasureItem call, used by DrawIcon for vertical centring; it is
    /// 0 until the menu has been measured.
    /// </summary>
    private int m_itemHeight;

    /// <summary>
    /// Nine images each, once Initialize has loaded them; the menu reads the normal list, and the
    /// summary image comes from either list.
    /// </summary>
    private System.Windows.Forms.ImageList  m_SecurityImageList = null;
    private System.Windows.Forms.ImageList  m_SecurityReadOnlyImageList = null;

    /// <summary>
    /// The menu labels; the order fixes each item's Index and therefore the state sent to the icons
    /// and the image drawn beside it (position + 1).
    /// </summary>
    private static String[] astrText = { "Free Access",      
                                   "Operate",          
                                   "Secured Write",
                                   "Verified Write",   
                                   "Tune",             
                                   "Configure",        
                                   "Read Only" };

    private static String[] astrIconName = {"mxsecurityfreeaccess",
                                            "mxsecurityoperate",
                                            "mxsecuritysecuredwrite",
                                            "mxsecurityverifiedwrite",
                                            "mxsecuritytune",
                                            "mxsecurityconfigure",
                                            "mxsecurityreadonly"};
    /// <summary>
    /// Static initializers run in the order they are written, so iconSize must stay above
    /// STRIPE_WIDTH, or STRIPE_WIDTH would be computed from 0.
    /// </summary>
    private static int iconSize = System.Windows.Forms.SystemInformation.SmallIconSize.Width+5;
    /// <summary>
    /// Pixel size of every bitmap in both image lists and the size DrawIcon centres.
    /// </summary>
    private static int BITMAP_SIZE = 20;
    /// <summary>
    /// Stripe width used for horizontal centring in DrawIcon; it follows the system small-icon
    /// width and is separate from the fixed 25-pixel stripe in MenuOnDrawItem.
    /// </summary>
    private static int STRIPE_WIDTH = iconSize+5;

  }
}
