/*
 * A picture-box control that shows a security classification icon for one attribute of the editor
 * form and lets the user pick a new classification from an owner-drawn context menu. The parent
 * form delivers values through DataChange for two sub-properties. One is the classification name,
 * which is mapped to an index into two image lists. The other is a read-only flag, which together
 * with the editor's requested Enabled state decides whether the control is enabled. Initialize
 * subscribes to the attribute and fills the normal and disabled image lists from resources, and
 * each state change redraws the icon from the list that matches Enabled and notifies the group
 * owner when one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ArchestraEditorFramework;

namespace ArchestraEditorFramework
{
	public class aaSecurityClassificationIcon2 : System.Windows.Forms.PictureBox, IaaControl
	{
		/// <summary>
		/// Both sub-property names are subscribed for the bound attribute and are compared against
		/// the lower-cased SubItem in DataChange.
		/// </summary>
		protected const string m_Property = "securityclassification";
		protected const string m_PropertyReadOnly = "securityclassificationreadonly";
		/// <summary>
		/// Menu captions, one item each; caption i pairs with astrIconName[i] and with image index
		/// i + 1.
		/// </summary>
		static string[] astrText = new string[] {
													"Free Access",
													"Operate",
													"Secured Write",
													"Verified Write",
													"Tune",
													"Configure",
													"Read Only"};
		/// <summary>
		/// Classification names written to and matched against the attribute value; they must keep
		/// the same length and order as astrText, because a menu index selects from both arrays.
		/// </summary>
		static string[] astrIconName = new string[] {
														"mxsecurityfreeaccess",
														"mxsecurityoperate",
														"mxsecuritysecuredwrite",
														"mxsecurityverifiedwrite",
														"mxsecuritytune",
														"mxsecurityconfigure",
														"mxsecurityreadonly"};
		
		[Category("Archestra")]
		public event InitializedEventHandler Initialized;
		
		[Category("Archestra")]
		public event DataChangedEventHandler DataChanged;

		[Category("Archestra")]
		public event AppliedEventHandler Applied;

		/// <summary>
		/// False while the readonly sub-property marks the classification read-only; the Enabled
		/// setter ANDs it with the editor's request.
		/// </summary>
		protected bool m_bCASEnabled = true;
		/// <summary>
		/// True only while DataChange runs; OnEnabledChanged and SetSecurityState check it so they
		/// neither redraw and notify twice nor write back a value that was just received.
		/// </summary>
		protected bool m_bDataChange = false;
		/// <summary>
		/// Last state requested through the Enabled setter, restored when the readonly sub-property
		/// turns false.
		/// </summary>
		protected bool m_bEditorEnabled;
		protected string m_Attribute;
		protected aaBaseEditorForm m_ParentForm;
		protected E_AACONTROLSTYLE m_eControlStyle = E_AACONTROLSTYLE.DEFAULT;

		// IaaControl Event Handlers
		protected virtual void OnInitialized(EventArgs e)
		{
			if (Initialized != null) Initialized(this, e);
		}
		protected virtual void OnDataChanged(DataChangeEventArgs e)
		{
			if (DataChanged != null) DataChanged(this, e);
		}
		protected virtual void OnApplied(EventArgs e)
		{
			if (Applied != null) Applied (this, e);
		}

		// IaaControl Methods
		void IaaControl.Initialize(aaBaseEditorForm ParentForm)
		{
			// The parent is stored even when null; in that case there is no subscription and no
			// image loading, and only Initialized is raised.
			m_ParentForm = ParentForm;
			if (m_ParentForm != null)
			{
				// Subscribing here as well as in the Attribute setter covers an Attribute set
				// before the parent form was known, when the setter could not subscribe.
				if (m_Attribute != null && m_Attribute != "")
				{
					m_ParentForm.SubscribeData(this, m_Attribute, new string[] { m_Property, m_PropertyReadOnly });
					m_ParentForm.SetToolTip(this, m_Attribute);
				}
				// If this type cannot be resolved, neither list is filled and the control keeps
				// the image set in InitializeComponent.
				Type typ = Type.GetType("UserDefinedEditor.UserDefinedEditor");

				if (typ != null)
				{
					System.Reflection.Assembly asm = System.Reflection.Assembly.GetAssembly(typ);
					if (asm != null)
					{{
						 
						 Stream s = null;
						 int i = 0;

						 if (m_SecurityImageList == null)
							 m_SecurityImageList = new ImageList();
						 if (m_SecurityImageList != null)
						 {
							 m_SecurityImageList.ImageSize = new System.Drawing.Size(BITMAP_SIZE,BITMAP_SIZE);
							 m_SecurityImageList.ColorDepth = ColorDepth.Depth8Bit;

							 // Images go in index order: 0 is undefined, 1 to 7 follow
							 // astrIconName, and 8 is indeterminate.
							 i = 0;
							 try
							 {
								 
								 // A missing resource yields a null stream, so new Bitmap throws;
								 // the catch logs it, and the images after it are not added, which
								 // leaves the list shorter.
								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityundefined.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityfreeaccess.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityoperate.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecuritysecuredwrite.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityverifiedwrite.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecuritytune.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityconfigure.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityreadonly.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityindeterminate.gif");
								 m_SecurityImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;
							 }
							 catch (Exception)
							 {
								 Logger.LogError("SecurityImageList caught exception");
							 }
						 }

						 if (m_SecurityReadOnlyImageList == null)
							 m_SecurityReadOnlyImageList = new ImageList();
						 if (m_SecurityReadOnlyImageList != null)
						 {
							 m_SecurityReadOnlyImageList.ImageSize = new System.Drawing.Size(BITMAP_SIZE,BITMAP_SIZE);
							 m_SecurityReadOnlyImageList.ColorDepth = ColorDepth.Depth8Bit;

							 i = 0;
							 try
							 {
								 
								 // Same order as the normal list but with the _dis images, so one
								 // index selects the matching disabled picture; the undefined
								 // image is shared.
								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityundefined.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityfreeaccess_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityoperate_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecuritysecuredwrite_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityverifiedwrite_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecuritytune_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityconfigure_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityreadonly_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;

								 s = asm.GetManifestResourceStream("UserDefinedEditor.mxsecurityindeterminate_dis.gif");
								 m_SecurityReadOnlyImageList.Images.Add(new Bitmap(s));
								 s.Close();
								 i++;
							 }
							 catch (Exception)
							 {
								 Logger.LogError("ROSecurityImageList caught exception");
							 }
						 }
					 }
					}
				}

				// The index is 0, the undefined image, unless a DataChange arrived earlier.
				if (this.Enabled)
				{
					if (m_SecurityImageList != null)
						this.Image = m_SecurityImageList.Images[m_CurrentSecurityClassification];
				}
				else
				{
					if (m_SecurityReadOnlyImageList != null)
						this.Image = m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];
				}

			}

			// Raised even when ParentForm is null.
			OnInitialized(new EventArgs());
		}

		void IaaControl.DataChange(object sItem, object SubItem, object Val)
		{
			// The flag is set before any work and cleared after the try, so it is cleared even
			// when the handling throws.
			m_bDataChange = true;
			
			try{
				string strProp;
				// A null SubItem becomes "value", which matches neither property, so such a change
				// only raises DataChanged.
				if(SubItem == null)
					strProp = "value";
				else
					strProp = Convert.ToString(SubItem).ToLower();

				if(strProp == m_Property)
				{
					// Resetting to 0 first makes a null or unknown value show the undefined image.
					// Example: "MxSecurityTune" lower-cases to "mxsecuritytune", found at position
					// 4, stored as 5, which selects the tune image.
					this.m_CurrentSecurityClassification = 0;

					if (Val != null)
					{
						string sVal = Convert.ToString(Val).ToLower();
						for(int i=0;i<astrIconName.Length;i++)
						{
							if(sVal == astrIconName[i])
							{
								this.m_CurrentSecurityClassification = i + 1; //adjust for added "Undefined" string
								break;
							}
						} // for
					} // if not null

					if (this.Enabled)
					{
						if (m_SecurityImageList != null)
							this.Image = m_SecurityImageList.Images[m_CurrentSecurityClassification];
					}
					else
					{
						if (m_SecurityReadOnlyImageList != null)
							this.Image = m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];
					}

					// The owner is notified after the state and image are updated.
					if ((m_SecurityGroupOwner != null))
					{
						try
						{
							m_SecurityGroupOwner.GroupSecurityStatusChanged();
						}
						catch (Exception Ex)
						{
							if (m_ParentForm != null)
								m_ParentForm.LogException(Ex);
						}
					}

				}
				else if(strProp == m_PropertyReadOnly)
				{
					// The readonly sub-property is ignored when the whole form is read-only. While the
					// editor keeps this control off through Enabled, a false value does not enable
					// it. A true or null value disables the control.
					if (!m_ParentForm.ReadOnly)
					{
						if (Val != null)
						{
							if (Convert.ToBoolean(Val) == true)
							{
								this.m_bCASEnabled = false;
								base.Enabled = false;
							}	
							else
							{
								this.m_bCASEnabled = true;
								base.Enabled = this.m_bEditorEnabled;
							}
						}
						else
						{
							this.m_bCASEnabled = false;
							base.Enabled = false;
						}
					}

					// The image is redrawn even when the form is read-only, so it follows whatever
					// Enabled now is.
					if (this.Enabled)
					{
						if (m_SecurityImageList != null)
							this.Image = m_SecurityImageList.Images[m_CurrentSecurityClassification];
					}
					else
					{
						if (m_SecurityReadOnlyImageList != null)
							this.Image = m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];
					}

					if ((m_SecurityGroupOwner != null))
					{
						try
						{
							m_SecurityGroupOwner.GroupSecurityStatusChanged();
						}
						catch (Exception Ex)
						{
							if (m_ParentForm != null)
								m_ParentForm.LogException(Ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(ex);
			}

			m_bDataChange = false;
			
			// Raised for every sub-property, including unmatched ones and changes whose handling
			// threw and was logged.
			OnDataChanged(new DataChangeEventArgs(sItem, SubItem, Val));
		}

		void IaaControl.Apply()
		{
			// A disabled control neither clears its dirty flag nor raises Applied.
			if(this.Enabled == false)
				return;

			// No data is written here; selections were already sent through SetData.
			if(m_ParentForm.EditorReady && this.m_bDirty)
			{
				m_bDirty = false;
			}

			try
			{
				OnApplied(new EventArgs());
			}
			catch (Exception Ex)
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
			return this.Name;
		}
		void IaaControl.SetReadOnly() 
		{
			// This bypasses the Enabled setter, so m_bEditorEnabled is unchanged; OnEnabledChanged
			// redraws if the state actually changed.
			base.Enabled = false;
		}
		void IaaControl.Close() 
		{
			// Clears the tooltip and drops the parent reference.
			if (m_ParentForm != null)
				m_ParentForm.SetToolTip(this, null);

			m_ParentForm = null;
		}

		// IaaControl Properties
		[
			Category("Archestra"),
			DefaultValue("")
		]
		public string Attribute
		{
			get
			{
				return m_Attribute;
			}
			set
			{
				// Passed as IaaControl to the form's subscription calls.
				IaaControl ctrl = this;

				// The old attribute's subscriptions and tooltip are removed before the new name is
				// stored; with no parent yet there is nothing to undo, and Initialize subscribes
				// later.
				if (m_Attribute != null && m_Attribute != "")
				{
					if (m_ParentForm != null)
					{
						m_ParentForm.UnsubscribeData(ctrl, m_Attribute, m_Property);
						m_ParentForm.UnsubscribeData(ctrl, m_Attribute, m_PropertyReadOnly);
					}
				}

				if (m_ParentForm != null)
					m_ParentForm.SetToolTip(this, null);

				m_Attribute = value;
                m_bDirty = false;

				if (m_Attribute != null && m_Attribute != "")
				{
					if (m_ParentForm != null)
					{
						m_ParentForm.SubscribeData(ctrl, m_Attribute, new string[] { m_Property});
						m_ParentForm.SubscribeData(ctrl, m_Attribute, new string[] { m_PropertyReadOnly});
						m_ParentForm.SetToolTip(this, m_Attribute);
					}
				}
			}
		}
		[
			Category("Archestra"),
			DefaultValue(ArchestraEditorFramework.E_AACONTROLSTYLE.DEFAULT)
		]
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
		
		private System.ComponentModel.IContainer components = null;
		
		protected bool m_bDirty = false;

		public aaSecurityClassificationIcon2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Create the menu items
			MenuItem[] mnus = new MenuItem[astrText.Length];
			// One handler of each kind is shared by all items; MenuOnClick tells them apart by the
			// sender's Index.
			EventHandler eh = new EventHandler(this.MenuOnClick);
			MeasureItemEventHandler mieh = new MeasureItemEventHandler(this.MenuOnMeasureItem);
			DrawItemEventHandler dieh = new DrawItemEventHandler(this.MenuOnDrawItem);

			for (int i = 0 ; i < mnus.Length ; i ++)
			{
				mnus[i] = new MenuItem(astrText[i]);
				mnus[i].OwnerDraw = true;
				mnus[i].Click += eh;
				mnus[i].MeasureItem += mieh;
				mnus[i].DrawItem += dieh;
			}

			scMenu.MenuItems.AddRange(mnus);

			// WinForms rejects a transparent BackColor unless this style is set, so the order
			// matters.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			m_CurrentSecurityClassification = 0;

			// Captures the initial state so that a false readonly value arriving before any
			// Enabled call restores it.
			m_bEditorEnabled = this.Enabled;
		}

		private void MenuOnClick(Object obj, EventArgs ea)
		{		
			miSelection = (MenuItem) obj;
			// Menu index 0 to 6 becomes 1 to 7; clicking "Tune" (index 4) stores 5 and sends
			// "mxsecuritytune". This method does not change the image.
			m_CurrentSecurityClassification = miSelection.Index + 1; //adjust for added "Undefined" string

			if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null)
				m_ParentForm.SetData(m_Attribute, m_Property,astrIconName[miSelection.Index]);

		}

		private void MenuOnMeasureItem(Object obj, MeasureItemEventArgs miea)
		{
			MenuItem mnu = (MenuItem) obj;

			StringFormat fmt = new StringFormat();
			fmt.LineAlignment = StringAlignment.Center;
			fmt.Alignment     = StringAlignment.Near;

			// The width limit is 1000 pixels; the 25 added matches the 25-pixel image column in
			// MenuOnDrawItem, and 8 adds vertical padding.
			SizeF sz = miea.Graphics.MeasureString(mnu.Text, SystemInformation.MenuFont, 1000, fmt);

			miea.ItemWidth  = (int) Math.Ceiling(sz.Width)  + 25;
			miea.ItemHeight = (int) Math.Ceiling(sz.Height) + 8;

			// Kept for vertical centring in DrawIcon; all items use the same font, so the last
			// measured height serves for all.
			m_itemHeight = miea.ItemHeight;
		}

		private void MenuOnDrawItem(Object obj, DrawItemEventArgs diea)
		{
			MenuItem mnu = (MenuItem) obj;
			Graphics g = diea.Graphics;

			Brush brText;
			Rectangle rcText = diea.Bounds;
			Rectangle rcImage = diea.Bounds;
			// Image column 25 pixels wide; the text starts at 26, leaving a 1-pixel gap.
			rcImage.Width = (25);
			rcText.X += 26;

			StringFormat fmt = new StringFormat();
			fmt.LineAlignment = StringAlignment.Center;
			fmt.Alignment     = StringAlignment.Near;

			// draw background;
			diea.DrawBackground();

			// draw image
			try
			{
				// Index + 1 skips the undefined image, so item i shows the image for
				// astrIconName[i]; if the list is null or short, the exception is logged and the
				// text is still drawn.
				DrawIcon(g, m_SecurityImageList.Images[diea.Index+1], rcImage, (diea.State & DrawItemState.Selected)>0);
			}
			catch (Exception Ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(Ex);
			}

			if ((diea.State & DrawItemState.Selected) != 0)
				brText = SystemBrushes.HighlightText;
			else
				brText = SystemBrushes.FromSystemColor(SystemColors.MenuText);
			g.DrawString(mnu.Text, SystemInformation.MenuFont, brText, rcText, fmt);
		}

		public void DrawIcon(Graphics g, Image icon, Rectangle bounds, bool selected)
		{
			// Example: item height 24 and BITMAP_SIZE 20 give a top offset of 2; with a 16-pixel
			// small icon, STRIPE_WIDTH is 26, giving a left offset of 3.
			int top  = bounds.Top  + (m_itemHeight - BITMAP_SIZE) / 2;
			int left = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2;
			if (selected) 
			{
				// When selected, a dark disabled copy sits at the normal spot and the icon is
				// drawn one pixel left and up from it; otherwise the icon sits where the shadow
				// would be.
				ControlPaint.DrawImageDisabled(g, icon, left+1, top, System.Drawing.Color.Black);
				g.DrawImage   (icon, left, top-1);
			}
			else
				g.DrawImage   (icon, left+1, top);
		}

		private Image CheckTransparency(Image img)
		{
			// Images without alpha get their top-left pixel colour made transparent; the cast
			// requires img to be a Bitmap.
			if (!Image.IsAlphaPixelFormat(img.PixelFormat))
			{
				Bitmap bmp = (Bitmap) img;
				bmp.MakeTransparent(bmp.GetPixel(0,0));
				img = bmp;
			}
			return img;
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Unhooks the click handler added in InitializeComponent.
				this.Click -= new System.EventHandler(this.aaSecurityClassificationIcon_Click);

				if(components != null)
				{
					components.Dispose();
				}

				if(m_SecurityImageList != null)
				{
					m_SecurityImageList.Images.Clear();
					m_SecurityImageList.Dispose();
					m_SecurityImageList = null;
				}
				if(m_SecurityReadOnlyImageList != null)
				{
					m_SecurityReadOnlyImageList.Images.Clear();
					m_SecurityReadOnlyImageList.Dispose();
					m_SecurityReadOnlyImageList = null;
				}
			}

			base.Dispose( disposing );

			// Events are cleared on both the disposing and finalizer paths.
			Initialized = null;
			DataChanged = null;
			Applied = null;

			components = null;
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(aaSecurityClassificationIcon2));
			this.scMenu = new System.Windows.Forms.ContextMenu();
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Image = ((System.Drawing.Bitmap)(resources.GetObject("$this.Image")));
			this.Size = new System.Drawing.Size(20, 20);
			this.Click += new System.EventHandler(this.aaSecurityClassificationIcon_Click);

		}
		/// <summary>
		/// 0 means no recognised classification; 1 to 7 match astrIconName positions 0 to 6.
		/// </summary>
		public int GetSecurityState()
		{
			return this.m_CurrentSecurityClassification;
		}

		public void SetGroupSecurityOwner(aaSecurityClassificationGroupIcon2 SecurityGroupOwner)
		{
			this.m_SecurityGroupOwner = SecurityGroupOwner;
		}

		public void SetSecurityState(int State)
		{
			if(this.Enabled == false)
				return;
			
			// State indexes astrIconName directly, so it must be in the range 0 to 6; the stored
			// classification is one more. The call does nothing until the editor is ready and an
			// attribute is bound, and it does nothing while a DataChange is being handled.
			if (m_Attribute != null && m_Attribute != "" && m_ParentForm != null && m_ParentForm.EditorReady && !m_bDataChange)
			{
				this.m_CurrentSecurityClassification = State + 1;
				m_ParentForm.SetData(m_Attribute, m_Property, astrIconName[State]);
			}
		}

		private void aaSecurityClassificationIcon_Click(object sender, System.EventArgs e)
		{
			// No menu is offered while disabled or while the classification is undefined.
			if(Enabled && m_CurrentSecurityClassification != 0)
			{
				Select();
				// MousePosition is in screen coordinates and Show needs client coordinates.
				scMenu.Show(this, PointToClient(Control.MousePosition));
			}
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			try
			{
				// The base call is guarded so an exception in a handler does not stop the redraw
				// below.
				base.OnEnabledChanged(e);
			}
			catch (Exception Ex)
			{
				if (m_ParentForm != null)
					m_ParentForm.LogException(Ex);
			}

			// Skipped during DataChange, which redraws and notifies itself after changing
			// base.Enabled.
			if (m_bDataChange == false)
			{
				if (this.Enabled)
				{
					if (m_SecurityImageList != null)
						this.Image = m_SecurityImageList.Images[m_CurrentSecurityClassification];
				}
				else
				{
					if (m_SecurityReadOnlyImageList != null)
						this.Image = m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];
				}

				if ((m_SecurityGroupOwner != null))
				{
					try
					{
						m_SecurityGroupOwner.GroupSecurityStatusChanged();
					}
					catch (Exception Ex)
					{
						if (m_ParentForm != null)
							m_ParentForm.LogException(Ex);
					}
				}
			}
		}

		/// <summary>
		/// Enabled is not virtual on Control, so this setter runs only through a reference of this
		/// type; code using a Control reference sets base.Enabled directly, and OnEnabledChanged
		/// still redraws.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			} // get
			set
			{
				// While the whole form is read-only, requests are ignored and m_bEditorEnabled is
				// left as it was.
				if(m_ParentForm != null && m_ParentForm.ReadOnly)
					return;

				// The requested state is remembered so that the readonly sub-property handler in
				// DataChange does not override a control the editor turned off; a read-only
				// classification keeps the control off.
				m_bEditorEnabled = value;
				base.Enabled = value && m_bCASEnabled;

				// When the value changed, OnEnabledChanged has already redrawn and notified; this
				// repeats that and also covers calls that leave the state unchanged.
				if (this.Enabled)
				{
					if (m_SecurityImageList != null)
						this.Image = m_SecurityImageList.Images[m_CurrentSecurityClassification];
				}
				else
				{
					if (m_SecurityReadOnlyImageList != null)
						this.Image = m_SecurityReadOnlyImageList.Images[m_CurrentSecurityClassification];

				}

				if ((m_SecurityGroupOwner != null))
				{
					try
					{
						m_SecurityGroupOwner.GroupSecurityStatusChanged();
					}
					catch (Exception Ex)
					{
						if (m_ParentForm != null)
							m_ParentForm.LogException(Ex);
					}
				}

                
			}
		} // Enabled


		#region Private Members 

		/// <summary>
		/// 0 is undefined and 1 to 7 follow astrIconName; the same index selects from both image
		/// lists.
		/// </summary>
		private			int			m_CurrentSecurityClassification;
		private			int			m_itemHeight;

		private ContextMenu			scMenu;
		private MenuItem			miSelection;

		/// <summary>
		/// Optional group control told of each state change; set through SetGroupSecurityOwner.
		/// </summary>
		protected aaSecurityClassificationGroupIcon2	m_SecurityGroupOwner;
		private ImageList			m_SecurityImageList;
		private ImageList			m_SecurityReadOnlyImageList;


		/// <summary>
		/// STRIPE_WIDTH is the small-icon width plus 10; BITMAP_SIZE also sets the image list size
		/// and the centring in DrawIcon.
		/// </summary>
		static int		iconSize			= SystemInformation.SmallIconSize.Width + 5;
		static int		BITMAP_SIZE			= 20;
		static int		STRIPE_WIDTH		= iconSize + 5;
		#endregion
	}
}
