/*
 * Shows and edits the lock status of one attribute of an editor form as a clickable 20x20 picture.
 * Initialize subscribes to the attribute's "lock" and "lockreadonly" sub-properties and loads two
 * five-image lists from GIFs embedded in the editor assembly: normal images and their "_dis"
 * disabled versions. DataChange turns incoming lock strings into m_State and the read-only flag
 * into enablement, then picks the image and tells the group owner. A click or SetLockState only
 * sends a new lock string to the form; m_State, and so the image, changes only when DataChange
 * later reports a value. The enabled state is the host's request ANDed with the read-only flag.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ArchestraEditorFramework
{
	public class aaLockIcon2 : System.Windows.Forms.PictureBox, IaaControl
	{
		/// <summary>
		/// Sub-property names passed to SubscribeData; DataChange compares the lower-cased SubItem
		/// against them.
		/// </summary>
		protected const string m_Property = "lock";
		protected const string m_PropertyReadOnly = "lockreadonly";
		/// <summary>
		/// Cleared when "lockreadonly" reports true or null; the Enabled setter ANDs it with the
		/// host's request.
		/// </summary>
		protected bool m_bCASEnabled = true;	// enabled from the system's point of view
		/// <summary>
		/// True only while DataChange runs, so a click or SetLockState reached from inside it
		/// writes nothing, and OnEnabledChanged leaves the repaint to DataChange.
		/// </summary>
		protected bool m_bDataChange = false;
		protected E_AACONTROLSTYLE m_eControlStyle = E_AACONTROLSTYLE.FyndamentalAll;
		[Category("Archestra")]
        public event InitializedEventHandler Initialized;
		[Category("Archestra")]
        public event DataChangedEventHandler DataChanged;
		[Category("Archestra")]
        public event AppliedEventHandler Applied;
		/// <summary>
		/// Gates the write in Apply; click and SetLockState raise it only around their SetData
		/// call, and the Attribute setter clears it.
		/// </summary>
		protected bool m_bDirty = false;
		/// <summary>
		/// Last value the host passed to Enabled; restored when "lockreadonly" turns false.
		/// </summary>
		protected bool m_bEditorEnabled;
		protected string m_Attribute;
		protected aaBaseEditorForm	m_ParentForm = null;
		protected	aaLockGroupIcon2 m_GroupLockOwner = null;
		/// <summary>
		/// Index into both image lists: 0 undefined, 1 locked here, 2 unlocked, 3 locked in parent,
		/// in the order Initialize adds the images.
		/// </summary>
		protected int m_State = 0;
		private ImageList m_LockImageList;
		private ImageList m_LockReadOnlyImageList;

		protected virtual void OnInitialized(System.EventArgs e) 
		{
			if (Initialized != null)
				Initialized(this, e);
		}

		protected virtual void OnDataChanged(DataChangeEventArgs e) 
		{
			if (DataChanged != null)
				DataChanged(this, e);
		}

		protected virtual void OnApplied(System.EventArgs e) 
		{
			if (Applied != null)
				Applied(this, e);
		}

		/// <summary>
		/// Everything except raising Initialized needs a non-null ParentForm. The attribute is
		/// subscribed here with both sub-properties in one call, and the image lists are built
		/// before the first image is chosen.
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

				// Create image list for lock icon
				Type EditorType = Type.GetType("UserDefinedEditor.UserDefinedEditor");
				// Type.GetType with a name that is not assembly-qualified looks only in the
				// calling assembly and mscorlib. When it returns null no lists are built and Image
				// keeps the picture set in InitializeComponent.
				if (EditorType != null)
				{
					Assembly EditorAssembly = Assembly.GetAssembly(EditorType);
					if (EditorAssembly != null)
					{
						Stream istr = null;
						int Count = 0;

						if (m_LockImageList == null)
							m_LockImageList = new ImageList();
						if (m_LockImageList != null)
						{
							// ImageList scales every added bitmap to this size, which matches the
							// control's 20x20.
							m_LockImageList.ImageSize = new Size(20, 20);
							// Images go in m_State order. An exception stops loading at the
							// failing image, leaving only the images added before it; the
							// exception is logged and not retried.
							try
							{
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockundefined.gif");
								m_LockImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlocked.gif");
								m_LockImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxunlocked.gif");
								m_LockImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockedinparent.gif");
								m_LockImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockindeterminate.gif");
								m_LockImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
							}
							catch (System.Exception ex)
							{
								Logger.LogError(ex.Message);
							}
						}

						if (m_LockReadOnlyImageList == null)
							m_LockReadOnlyImageList = new ImageList();
						if (m_LockReadOnlyImageList != null)
						{
							// The disabled list follows the same index order, so one m_State picks
							// matching pictures in either list.
							m_LockReadOnlyImageList.ImageSize = new Size(20, 20);
							Count = 0;
							try
							{
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockundefined.gif");
								m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlocked_dis.gif");
								m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxunlocked_dis.gif");
								m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockedinparent_dis.gif");
								m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
								istr = EditorAssembly.GetManifestResourceStream("UserDefinedEditor.mxlockindeterminate_dis.gif");
								m_LockReadOnlyImageList.Images.Add(new System.Drawing.Bitmap(istr));
								istr.Close();
								Count++;
							}
							catch (System.Exception ex)
							{
								Logger.LogError(ex.Message);
							}
						}
					}

				}
				// A disabled control shows the "_dis" image for the same state.
				if (this.Enabled)
				{
					if (m_LockImageList != null)
						this.Image = m_LockImageList.Images[m_State];
				}
				else
				{
					if(m_LockReadOnlyImageList != null)
						this.Image = m_LockReadOnlyImageList.Images[m_State];
				}

				// The group icon recomputes from its members; its exceptions are logged so they
				// cannot abort initialization.
				if (m_GroupLockOwner != null)
				{
					try
					{
						m_GroupLockOwner.GroupLockStatusChanged();
					}
					catch (System.Exception ex)
					{
						if (m_ParentForm != null)
							m_ParentForm.LogException(ex);
					}
				}

			}

			// Raised even when ParentForm is null and nothing was set up.
			OnInitialized(new EventArgs());
		}

		/// <summary>
		/// Handles values pushed by the form. The lock value sets m_State, the read-only flag sets
		/// enablement, and both paths repaint and notify the group. DataChanged is raised
		/// afterwards even if handling threw.
		/// </summary>
		void IaaControl.DataChange(object sItem, object SubItem, object Val)
		{
			m_bDataChange = true;

			try
			{
				string SubItemStr;
				// A null SubItem becomes "value", which matches neither property, so only the
				// event fires.
				if (SubItem == null)
					SubItemStr = "value";
				else
					SubItemStr = System.Convert.ToString(SubItem).ToLower();

				if (SubItemStr == m_Property)
				{
					if (Val != null)
					{
						string Value = System.Convert.ToString(Val).ToLower();
						// Example: "MxLockedInParent" lower-cases to "mxlockedinparent" and gives
						// state 3. Any value not listed here, or null, gives 0.
						if (Value == "mxlockedinme")
						{
							m_State = 1;
						}
						else if (Value == "mxunlocked")
						{
							m_State = 2;
						}
						else if (Value == "mxlockedinparent")
						{
							m_State = 3;
						}
						else
						{
							m_State = 0;
						}
					}
					else
					{
						m_State = 0;
					}

					if (this.Enabled)
					{
						if (m_LockImageList != null)
							this.Image = m_LockImageList.Images[m_State];
					}
					else
					{
						if(m_LockReadOnlyImageList != null)
							this.Image = m_LockReadOnlyImageList.Images[m_State];
					}

					if (m_GroupLockOwner != null)
					{
						try
						{
							m_GroupLockOwner.GroupLockStatusChanged();
						}
						catch (System.Exception ex)
						{
							if (m_ParentForm != null)
								m_ParentForm.LogException(ex);
						}
					}
				}
				else if (SubItemStr == m_PropertyReadOnly)
				{
					// Update new enabled state from CAS; it enables the icon only while the
					// editor keeps it enabled
					if (m_ParentForm != null && !m_ParentForm.ReadOnly)
					{
						// Val is read as a boolean: true (read-only) disables, false restores the
						// host's last request, null disables. A value Convert.ToBoolean rejects
						// throws into the outer catch.
						if (Val != null)
						{
							if (System.Convert.ToBoolean(Val))
							{
								m_bCASEnabled = false;
								base.Enabled = false;
							}
							else
							{
								m_bCASEnabled = true;
								// Example: if the host last set Enabled to false, the icon stays
								// disabled even though the lock is writable.
								base.Enabled = m_bEditorEnabled;
							}
						}
						else
						{
							m_bCASEnabled = false;
							base.Enabled = false;
						}
					}

					// base.Enabled above raised OnEnabledChanged, which skipped its repaint
					// because m_bDataChange is set, so the repaint happens here.
					if (this.Enabled)
					{
						if (m_LockImageList != null)
							this.Image = m_LockImageList.Images[m_State];
					}
					else
					{
						if(m_LockReadOnlyImageList != null)
							this.Image = m_LockReadOnlyImageList.Images[m_State];
					}

					if (m_GroupLockOwner != null)
					{
						try
						{
							m_GroupLockOwner.GroupLockStatusChanged();
						}
						catch (System.Exception ex)
						{
							if (m_ParentForm != null)
								m_ParentForm.LogException(ex);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(ex);
			}

			// Reset outside the try so that a failure cannot leave clicks blocked.
			m_bDataChange = false;

			OnDataChanged(new DataChangeEventArgs(sItem, SubItem, Val));
		}

		/// <summary>
		/// Writes only when the icon is enabled, has an attribute and a ready form, and m_bDirty is
		/// set. States 1 and 2 map to their strings; any other value, e.g. 3, writes
		/// "mxlockundefined". A disabled icon returns before raising Applied.
		/// </summary>
		void IaaControl.Apply()
		{
			if (!this.Enabled)
				return ;

			if (m_Attribute != null && m_Attribute != "" 
					&& m_ParentForm != null && m_ParentForm.EditorReady && m_bDirty)
			{
				switch (m_State) 
				{
					case 1: 
						m_ParentForm.SetData(m_Attribute, m_Property, "mxlockedinme");
						break;
					case 2: 
						m_ParentForm.SetData(m_Attribute, m_Property, "mxunlocked");
						break;
					default: 
						m_ParentForm.SetData(m_Attribute, m_Property, "mxlockundefined");
						break;
				}

				m_bDirty = false;
			}

			// Exceptions from Applied handlers are logged, not rethrown.
			try
			{
				OnApplied(new EventArgs());
			}
			catch (System.Exception ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(ex);
			}
		}

		void IaaControl.EditorLoaded()
		{
			// empty
		}

		E_AACONTROLSTYLE IaaControl.GetControlStyle()
		{
			return m_eControlStyle;
		}

		string IaaControl.GetName()
		{
			return this.Name;
		}

		/// <summary>
		/// Sets base.Enabled directly, bypassing the Enabled setter, so m_bEditorEnabled is
		/// untouched; OnEnabledChanged repaints if the value changed.
		/// </summary>
		void IaaControl.SetReadOnly()
		{
			base.Enabled = false;
		}

        /// <summary>
        /// After this, Attribute changes no longer subscribe and clicks do nothing, because both
        /// need m_ParentForm.
        /// </summary>
        void IaaControl.Close()
        {
            if (m_ParentForm != null)
                m_ParentForm.SetToolTip(this, null);
            m_ParentForm = null;
        }

		[DefaultValue("")]
		[Category ("Archestra")]
		public string Attribute
		{
			get {return m_Attribute;}
			// Unsubscribes both sub-properties of the old attribute before switching. Without a
			// form, the value is only stored, and Initialize subscribes it later.
			set
			{
				IaaControl self = this;
				if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null)
				{
					m_ParentForm.UnsubscribeData(self, m_Attribute, m_Property);
					m_ParentForm.UnsubscribeData(self, m_Attribute, m_PropertyReadOnly);
				}

                if (m_ParentForm != null)
                {
                    m_ParentForm.SetToolTip(this, null);                
                }


				m_Attribute = value;
				// Clearing dirty drops any pending Apply write meant for the old attribute.
				m_bDirty = false;

				if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null)
				{
					m_ParentForm.SubscribeData(self, m_Attribute, m_Property);
					m_ParentForm.SubscribeData(self, m_Attribute, m_PropertyReadOnly);
					m_ParentForm.SetToolTip(this, m_Attribute);
				}
			}
		}

        [DefaultValue(E_AACONTROLSTYLE.FyndamentalAll)]
        [Category ("Archestra")]
		public E_AACONTROLSTYLE ControlStyle
		{
			get {return m_eControlStyle;}
			set {m_eControlStyle = value;}
		}

		/// <summary>
		/// Declared without override, so it hides Control.Enabled. It runs only through an
		/// aaLockIcon2 reference; setting Enabled through a Control reference reaches only
		/// OnEnabledChanged.
		/// </summary>
		public bool Enabled 
		{
			get {return base.Enabled;}
			set 
			{
                // If the Editor is readonly no changes are allowed to take place
                if (m_ParentForm != null && m_ParentForm.ReadOnly)
                {
                    return;
                }

				// Remembered so later security updates can enable the icon only while the host
				// keeps it enabled.
				m_bEditorEnabled = value;

				// An icon whose lock is read-only stays disabled.
				base.Enabled = value && m_bCASEnabled;

				if (this.Enabled)
				{
					if (m_LockImageList != null)
						this.Image = m_LockImageList.Images[m_State];
				}
				else
				{
					if(m_LockReadOnlyImageList != null)
						this.Image = m_LockReadOnlyImageList.Images[m_State];
				}

				if (m_GroupLockOwner != null)
				{
					try
					{
						m_GroupLockOwner.GroupLockStatusChanged();
					}
					catch (System.Exception ex)
					{
						if (m_ParentForm != null)
							m_ParentForm.LogException(ex);
					}
				}
			} 
		}

		#region Lock State Handling
		//Designer support
		private System.ComponentModel.IContainer components = null;

		//Constructor sets ImageList and default state
		public aaLockIcon2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// WinForms throws when BackColor is set to Transparent unless this style is enabled
			// first.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.BackColor = System.Drawing.Color.Transparent;

			//enabled is saved to make sure the Enabled is not triggered from inside
			m_bEditorEnabled = base.Enabled;
		}
	
		//Handles only images without an alpha channel.
		private System.Drawing.Image CheckTransparency (System.Drawing.Image img)
		{

			// The colour of the top-left pixel becomes transparent across the whole bitmap, which
			// is changed in place. The cast requires img to be a Bitmap.
			if ( Image.IsAlphaPixelFormat(img.PixelFormat) == false )
			{
				Bitmap bmp = (Bitmap)img;
				//make transparent the color of the upper corner of the image
				bmp.MakeTransparent( bmp.GetPixel(0,0) );
				img = bmp;
			}
			return img;
		}

		//Clean out any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Unhooks the click handler and frees both image lists only on explicit disposal.
			if( disposing )
			{
				this.Click -= new EventHandler(aaLockIcon_Click);
				if(components != null)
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
			base.Dispose( disposing );
			// The events are cleared on both disposal paths, so handlers are no longer referenced.
			Initialized = null;
			DataChanged = null;
			Applied = null;
		}

		#region Component Designer generated code
		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(aaLockIcon));
			this.Cursor = Cursors.Hand;
			this.Image = ((System.Drawing.Bitmap)(resources.GetObject("$this.Image")));
			this.Size = new System.Drawing.Size(20, 20);
			this.Click += new EventHandler(aaLockIcon_Click);
		}
		#endregion

		/// <summary>
		/// Returns the state last set by DataChange, not a click still waiting for confirmation.
		/// </summary>
		public int  GetLockState()
		{
			return m_State;
		}

		public void SetGroupLockOwner(aaLockGroupIcon2 GroupLockOwner)
		{
			m_GroupLockOwner = GroupLockOwner;
		}

		/// <summary>
		/// Only 1 and 2 write anything; any other value is ignored. As with a click, m_State stays
		/// unchanged until DataChange reports the new value.
		/// </summary>
		public void SetLockState(int State)
		{
			// A disabled icon ignores the request, as a click on it does.
			if (!this.Enabled)
				return;

			//Attribute and ParentForm have to be set
			//EditorReady has to be true to make sure data won't be lost while loading
			//m_bDataChange forbids the handling of value changes forced from the outside
			if (m_Attribute != null && m_Attribute != "" 
					&& m_ParentForm != null && m_ParentForm.EditorReady && !m_bDataChange)
			{
				if (State == 1)
				{
					// Dirty is raised around SetData and MarkDirty and lowered again before the
					// method returns.
					m_bDirty = true;
					m_ParentForm.SetData(m_Attribute, m_Property, "mxlocked");
					m_ParentForm.MarkDirty();
					m_bDirty = false;
				}
				else if (State == 2)
				{
					m_bDirty = true;
					m_ParentForm.SetData(m_Attribute, m_Property, "mxunlocked");
					m_ParentForm.MarkDirty();
					m_bDirty = false;
				}
			}
		}

		//Click-event handler which handles the mechanism of lock-state changing
		private void aaLockIcon_Click(object sender, EventArgs e)
		{
			if (!this.Enabled)
				return;

			this.Select();

			//Attribute and ParentForm have to be set
			//EditorReady has to be true to make sure data won't be lost while loading
			//m_bDataChange forbids the handling of value changes forced from the outside
			if (m_Attribute != null && m_Attribute != "" 
					&& m_ParentForm != null && m_ParentForm.EditorReady && !m_bDataChange)
			{
				// Example: state 2 (unlocked) requests "mxlocked"; states 0, 1 and 3 request
				// "mxunlocked".
				if (m_State == 2)
				{
					m_bDirty = true;
					m_ParentForm.SetData(m_Attribute, m_Property, "mxlocked");
					m_ParentForm.MarkDirty();
					m_bDirty = false;
				}
				else
				{
					m_bDirty = true;
					m_ParentForm.SetData(m_Attribute, m_Property, "mxunlocked");
					m_ParentForm.MarkDirty();
					m_bDirty = false;
				}
			}
		}

		/// <summary>
		/// Repaints and notifies the group whenever enablement changes outside DataChange, for
		/// example through SetReadOnly. Exceptions from EnabledChanged handlers are logged, and the
		/// repaint still runs.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			try
			{
				base.OnEnabledChanged(e);
			}
			catch (System.Exception ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(ex);
			}

			if (!m_bDataChange)
			{
				if (this.Enabled)
				{
					if (m_LockImageList != null)
						this.Image = m_LockImageList.Images[m_State];
				}
				else
				{
					if(m_LockReadOnlyImageList != null)
						this.Image = m_LockReadOnlyImageList.Images[m_State];
				}

				if (m_GroupLockOwner != null)
				{
					try
					{
						m_GroupLockOwner.GroupLockStatusChanged();
					}
					catch (System.Exception ex)
					{
						if (m_ParentForm != null)
							m_ParentForm.LogException(ex);
					}
				}

			}
		}
		#endregion
	}
}
