/*
 * Binds a text box to one attribute of its parent editor form: the attribute's "value" feeds Text,
 * and its "valuereadonly" state controls whether the box is enabled. The form attaches the box
 * through Initialize, then pushes values in through DataChange. User edits are marked dirty in
 * OnTextChanged and written back by InternalSaveData when Return is pressed, on Apply, on
 * OnSaveData or when Attribute changes. Escape restores the stored value, and Alt+N can fill the
 * box from an attribute browser. The flags m_bDataChange and m_bSetData stop form-driven text
 * changes and save echoes from feeding back into each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArchestraEditorFramework;

namespace ArchestraEditorFramework
{
	public class aaTextBox2 : ArchestraEditorFramework.aaTextBoxBase, IaaControl	
	{		
            // Events
		[Category("Archestra")]
		new public event InitializedEventHandler		Initialized;
		[Category("Archestra")]
		new public event DataChangedEventHandler		DataChanged;
		[Category("Archestra")]
		new public event AppliedEventHandler				Applied;
		protected virtual void OnInitialized(EventArgs e)
		{
			if( Initialized != null )
			{
				Initialized( this, e );
			}
		}
		protected virtual void OnDataChanged(DataChangeEventArgs e )
		{
			if( DataChanged != null )
			{
				DataChanged( this, e );
			}
		}
		protected virtual void OnApplied(EventArgs e )
		{
			if( Applied != null )
			{
				Applied( this, e );
			}
		}


			// -------------------- IaaControl --------------------	
		void IaaControl.Initialize(aaBaseEditorForm ParentForm)
		{
			// A single SubscribeData call registers both the value and the read-only property.
			// With no attribute, nothing is subscribed and no tooltip is set, but Initialized is
			// still raised.
			m_ParentForm = ParentForm;
			
			if(m_ParentForm!=null && m_Attribute!=null && m_Attribute!="")
			{							
				// Subscribe our attribute's value and read-only state
				m_ParentForm.SubscribeData(
					this, 
					m_Attribute, 
					m_Property,
					m_PropertyReadOnly
					);

				m_ParentForm.SetToolTip(this, m_Attribute);
			}

			OnInitialized( new EventArgs() );
		}
		void IaaControl.DataChange(object sItem, object SubItem , object sVal)
		{
			// While this flag is set, Text assignments below count as form-driven, so
			// OnTextChanged does not mark the form dirty.
			m_bDataChange = true; 


			try
			{
				string SubItemStr;

				// Initialized / Refresh: a missing sub item is treated as the value
				if( SubItem == null )
				{	
					SubItemStr = m_Property;
				}
				else
				{
					// The sub item is lowercased so it matches the lowercase constants, for
					// example "ValueReadOnly" matches m_PropertyReadOnly.
					SubItemStr = Convert.ToString( SubItem ).ToLower();
				}
				if( SubItemStr == m_Property )
				{
					// Skipped while InternalSaveData is inside SetData, so an echo of the save
					// does not overwrite the text being written. InternalSaveData re-reads the
					// stored value itself afterwards.
					if( m_bSetData == false )
					{
						if( sVal != null )
						{
							// Assigning only on a real difference avoids a TextChanged event and a
							// caret reset when the value is unchanged.
							if( Text != Convert.ToString(sVal) )
							{
								Text = Convert.ToString( sVal );
							}
						}
						else
						{
							Text = "";
						}
					}
				}
				else if ( SubItemStr == m_PropertyReadOnly )  
				{
					// Read-only notifications are ignored while the form is read-only. They are
					// remembered while the editor has disabled the box through Enabled, but can
					// never re-enable it.
					if( m_ParentForm != null && !m_ParentForm.ReadOnly )
					{
						if( sVal != null )
						{
							// True disables the box whatever the editor asked for. False restores
							// the editor's last requested state from m_bEditorEnabled. A null
							// value is treated like read-only.
							if( Convert.ToBoolean( sVal ))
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
			catch( System.Exception excep )
			{
                if ( m_ParentForm != null )
                    m_ParentForm.LogException( excep );
			}
			// The flag is cleared before DataChanged is raised, so Text changes made by handlers
			// count as user edits. The separate try logs handler exceptions without undoing the
			// update above.
			m_bDataChange = false; 

			try
			{
                // Notify DataChanged Event
				OnDataChanged( new DataChangeEventArgs(sItem, SubItem , sVal ) );
			}
			catch( System.Exception excep )
			{
                if ( m_ParentForm != null )
                    m_ParentForm.LogException( excep );
			}
		}												
		void IaaControl.Apply()
		{
			// A disabled box neither saves nor raises Applied.
			if( Enabled == true )
			{
				try
				{
					InternalSaveData();

					OnApplied( new EventArgs() );
				}
				catch( System.Exception excep )
				{
                    if ( m_ParentForm != null )
                        m_ParentForm.LogException( excep );
				}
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
			ReadOnly = true;
		}
		void IaaControl.Close()
		{
			if(m_ParentForm!=null)
			{
				m_ParentForm.SetToolTip( this, null );
			}
			// Once the form reference is dropped, InternalSaveData and OnTextChanged do nothing.
			m_ParentForm = null;
		}	
			// -------------------- IaaControl --------------------
	

			//Properties
		[Category("Archestra")]
		[DefaultValue("")]
		public string Attribute
		{
			get 
			{
			return m_Attribute;
			}
			set
			{			
				try
				{
                    // Write out the current attribute info before we unsubscribe to ensure
                    // it's not lost
                    InternalSaveData();

                    IaaControl thisentity = this;

					// Will unsubscribe if we already have a value in the property.
					// This can be empty if we're starting a new editor and subscribing first.
					if( m_Attribute!=null && m_Attribute!="" && m_ParentForm != null )
					{
						// Unsubscribes both properties of the old attribute, mirroring the two
						// SubscribeData calls made for the new one.
						m_ParentForm.UnsubscribeData( thisentity, m_Attribute, m_Property );
						m_ParentForm.UnsubscribeData( thisentity, m_Attribute, m_PropertyReadOnly );
					}

					if(m_ParentForm!=null)
					{
						m_ParentForm.SetToolTip( this, null );
					}

					m_Attribute = value;

					if(m_Attribute!=null && m_Attribute!="")
					{		
						if(m_ParentForm!=null)
						{
							// Subscribe our attribute's value and read-only state
							m_ParentForm.SubscribeData( thisentity, m_Attribute, m_Property );
							m_ParentForm.SubscribeData( thisentity, m_Attribute, m_PropertyReadOnly );

							m_ParentForm.SetToolTip( this, m_Attribute );
						}
					}
					else
					{
						// The flag stops the clearing from marking the form dirty.
						m_bDataChange = true;
						Clear();
						m_bDataChange = false;
					}                    

					thisentity = null;

				}
				catch( System.Exception excep )
				{
                    if ( m_ParentForm != null )
                        m_ParentForm.LogException( excep );
				}				
			}
		}
		[Category("Archestra")]
		[DefaultValue(E_AACONTROLSTYLE.E_CS_READWRITE | E_AACONTROLSTYLE.E_CS_POSSCRIPT | E_AACONTROLSTYLE.E_CS_NEGSCRIPT )]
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
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // While the form is read-only the setter is ignored completely, so the requested
                // state is not even remembered.
                if ( m_ParentForm != null && m_ParentForm.ReadOnly )
                    return;
                // Don't want to save this, just store to restore later
                m_bEditorEnabled = value;

                // A box whose attribute is read-only stays disabled.
                base.Enabled = value && m_bCASEnabled;
            }
        }		        
	#region Class Implementation								
		public aaTextBox2()
		{		
            this.InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
			// Seeding from the initial base state lets a later "not read-only" notification
			// restore it.
			m_bEditorEnabled = base.Enabled;
		}

        protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			// Dropping the handlers releases the subscribers after disposal.
			Initialized = null;
			DataChanged = null;
			Applied = null;

            components = null;
		}
		protected void InternalSaveData()
		{
			// Saves only a pending user edit, never from inside a save or a form-driven update,
			// and only when the form is present and ready and an attribute is bound.
			if( m_bDirty == true &&
				m_bSetData == false &&
				m_bDataChange == false &&
				m_ParentForm != null && m_ParentForm.EditorReady &&
				m_Attribute != null && 
				m_Attribute != "")
			{      
				// Break recursion
				m_bSetData = true;

				try
				{
					m_ParentForm.SetData( m_Attribute, m_Property, Text);
					if( m_ParentForm.IsSuccess() )
					{
						// Setting Text here raises OnTextChanged, which sets m_bDirty again, so
						// clearing it on the next line must come after. For example, typing "5.0"
						// that the form stores as "5" leaves the box showing "5" and clean.
						Text = Convert.ToString( m_ParentForm.GetData(m_Attribute, m_Property ));
						m_bDirty = false;
					}
					else
					{
						// On failure m_bDirty stays true, so the next Return or Apply tries again.
						// The text is focused and selected for correction.
						Focus();
						SelectAll();
					}
					m_ParentForm.MarkDirty();
				}
				catch( System.Exception excep )
				{
                    if ( m_ParentForm != null )
                        m_ParentForm.LogException( excep );
				}
				// Reset outside the catch so the guard is cleared even when SetData throws.
				m_bSetData = false;
			}
		}
	
		#region OnKeyPressed Implementation
		protected override void OnReturnKeyPressed(System.EventArgs e)
		{
			base.OnReturnKeyPressed( e );
			if( Enabled )
			{
				InternalSaveData();
			}
		}
		protected override void OnEscapeKeyPressed(System.EventArgs e)
		{
			base.OnEscapeKeyPressed(e);
			if( Enabled && m_Attribute != null && m_Attribute != "")
			{
				// Marks the revert as form-driven so it does not mark the form dirty. If the text
				// already equals the stored value, nothing changes, including m_bDirty.
				m_bDataChange = true;
				try
				{
					Object oVal = m_ParentForm.GetData(m_Attribute, m_Property );									
					if( Text != Convert.ToString(oVal) )
					{
						Text = Convert.ToString( oVal );
						m_bDirty = false;
						// Puts the caret at the start with nothing selected.
						Select( 0, 0 );
					}
				}
				catch( System.Exception excep )
				{
                    if ( m_ParentForm != null )
                        m_ParentForm.LogException( excep );
				}
				m_bDataChange = false;
			}
		}
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown (e);
			try
			{
				if( e.KeyCode == System.Windows.Forms.Keys.N && e.Alt == true &&
					Enabled && m_Attribute != null && m_Attribute != "")
				{		
					try
					{											
                        // Check attribute type
                        {
                            // Get the attribute type, whatever it is we need to convert
                            // this value to a string and look it up				
                            string sAttrType = Convert.ToString( m_ParentForm.GetData(m_Attribute, "type"));
                                                        
                            if( sAttrType != null )
                            {
                                sAttrType = sAttrType.ToLower();
                                // The type string is lowercased and compared against the listed
                                // values. m_showBrowserOverride opens the browser for any type.
                                if( sAttrType == "8" || sAttrType == "mxreferencetype" || m_showBrowserOverride == true )
                                {
                                    // The current text is passed as the sub item. An empty result
                                    // leaves the text untouched.
                                    string strVal = Convert.ToString( m_ParentForm.GetData( "beo:AttributeBrowser", Text ) );
                                    if( strVal != null && strVal != "" )
                                    {
                                        // Setting Text marks the box dirty through OnTextChanged,
                                        // so the next call writes the chosen value at once.
                                        Text = strVal;																
                                        InternalSaveData();										
                                        Select();			
                                        Focus();
                                    }
                                }
                            }
                        }
					}
					catch( System.Exception excep )
					{    					
                        if ( m_ParentForm != null )
                            m_ParentForm.LogException( excep );
					}
				}
			}
			catch( System.Exception excep )
			{
                if ( m_ParentForm != null )
                    m_ParentForm.LogException( excep );
			}
		}

		#endregion
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);

            try
            {
                // Only user edits count: the box must be enabled, the form ready, and no
                // form-driven update in progress.
                if( Enabled && m_ParentForm != null && m_ParentForm.EditorReady && !m_bDataChange )
                {
                    m_ParentForm.MarkDirty();
                    m_bDirty = true;
                }               
            }
            catch( System.Exception excep )
            {
                if ( m_ParentForm != null )
                    m_ParentForm.LogException( excep );
            }
        }

        protected override void OnSaveData(System.EventArgs e)
        {
            base.OnSaveData(e);

            if( Enabled )
            {
                InternalSaveData();
            }
        }
	#endregion // Class Implementation

	#region Component Designer generated code

		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
		}
		#endregion // Component Designer generated code

        /// <summary>
        /// Lowercase sub item names, compared against the lowercased SubItem in DataChange.
        /// </summary>
        protected const string m_Property = "value";
		protected const string m_PropertyReadOnly = "valuereadonly";
		protected E_AACONTROLSTYLE		m_eControlStyle = E_AACONTROLSTYLE.E_CS_READWRITE | 
														  E_AACONTROLSTYLE.E_CS_POSSCRIPT | 
														  E_AACONTROLSTYLE.E_CS_NEGSCRIPT;
        /// <summary>
        /// m_bSetData is true during InternalSaveData's write. m_bDirty means a user edit is not
        /// yet saved. m_bDataChange is true while code, not the user, sets Text.
        /// </summary>
        protected bool                  m_bSetData = false;
        protected bool                  m_bDirty = false;
        protected bool                  m_bDataChange = false;
		/// <summary>
		/// The effective enabled state is m_bCASEnabled (false while the attribute is read-only)
		/// combined with m_bEditorEnabled (the last value set through Enabled).
		/// </summary>
		protected bool					m_bCASEnabled = true;

		protected bool					m_bEditorEnabled;
		/// <summary>
		/// When true, Alt+N opens the attribute browser regardless of the attribute's type.
		/// </summary>
		protected bool					m_showBrowserOverride = false;

		protected string				m_Attribute;
		protected aaBaseEditorForm		m_ParentForm = null;			 

	// Internals
	protected int m_iSaveDataMsg = 0;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
