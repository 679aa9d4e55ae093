using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.Win32;

namespace UserDefinedEditor
	{
/*********************************************************************
*
*  This is the user editor code - it inherients from the aaBaseEditorForm
********************************************************************/
public abstract partial class UserDefinedEditor : ArchestraEditorFramework.aaBaseEditorForm
{

#region Class Variables
   private bool		m_bEditorIsBeingDisposed = false;
   string strOldAttributeName 		= "";
   bool	 bRenameIsAboutToStart 	= false;

   private string  	strDefaultAnalogAttrName =     "Analog_000";
   private string  	strDefaultDiscreteAttrName =   "Discrete_000";

   // helper variables - to avoid multiple executions of eventhandler
   
   private bool bListBoxItemChanging = false;

   // Floag is set to true when a successful attribute data is received as
   // a result of updating the attributes object
   public bool	bReceivedFirstDataUpdate = false;

   // True when in the procdess of deleting an attribute
   private bool m_deletingAttribute = false;
   
   // True when an action needs to be taken on successful read of attribute data.   
   private bool m_selectedAttributeIsInherited = false;
   private string m_lastAttributeName = "";
   private int m_lastType = -1;
   private bool m_lastSelectdedWasInherited = false;

   private string strAccessInput = "Input";
   private string strAccessInputOutput = "InputOutput";
   private string strAccessOutput = "Output";

   // Flags to avoid recursive calling when the UI changes the underlying data model.
   private bool m_bForcingAttributeUnselect = false;
   private bool m_bForcingInheritedAttributeUnselect = false;

   // Flag indicates if the UDE is in READ ONLY. This is used since the UDE will
   // call for an update to its internat data when is activated - and hence perform 
   // auto correction etc.
   private bool m_editorIsReadOnly = false;

   private bool m_isTemplate = false;  // Indicates if the UDE is for a template.


   private AttrCategoryOptions m_attrCalc =  null;
   private AttrCategoryOptions m_attrCalcR = null;
   private AttrCategoryOptions m_attrObjWrite = null;
   private AttrCategoryOptions m_attrUserWrite = null;

   private bool m_bEditorInitialized = false;

   private bool m_renamingAttribute = false;  // re-entrant lock var

   private bool m_battributeCategorySelectChange = false;

   // keep track of the access level to update the attributes.
   private int m_lastAccessMode = Convert.ToInt32(eAccessMode.eAccessUnknown);

   // when changing type - the view onbject will change - we need to 
   // know to reset that view object.
   private bool m_changingAttributeType = false;

   #endregion
   #region Init_Form

   /******************************************************
    * 	C O N S T R U C T O R 
    *
    ******************************************************/
   public UserDefinedEditor()
	{
		InitializeComponent();
		this.CaptionPanel.Width = this.Width;
		// Read the image files from the assembly - after the initialization
		Assembly myAssembly = Assembly.GetAssembly(this.GetType());
		System.IO.Stream myStream = null;
		myStream = myAssembly.GetManifestResourceStream("UserDefinedEditor.attributetypes_filmstrip_32x16.png");
		if (myStream != null)
		{
			// AddStrip cuts the strip into tiles of the list's ImageSize, and the image width must
			// be a multiple of that tile width. If the resource is missing, the list stays empty.
			imageListIcons.Images.AddStrip(new Bitmap(myStream));
			myStream.Close();
		}
		
		this.bHideLevelAlarms = false;
		this.bHideROCAlarms = false;
		this.bHideTDAlarms = false;
		this.bHideScaling = false;
		this.bHideHistory = false;
		this.bHideAnalogBadAlarm = false;
		this.bHideAnalogStat = false;
		this.btnCollapseLA.Image = this.pictChevronUp.Image; 
		this.btnCollapseROCA.Image = this.pictChevronUp.Image; 
		this.btnCollapseTDA.Image = this.pictChevronUp.Image; 
		this.btnCollapseScaling.Image = this.pictChevronUp.Image; 
		this.btnCollapseHistory.Image = this.pictChevronUp.Image; 
		this.btnCollapseAnalogBadAlarm.Image = this.pictChevronUp.Image; 
		this.btnCollapseAnalogStat.Image = this.pictChevronUp.Image; 

		this.bHideBoolLabels = false;
		this.bHideBoolHistory = false; 
		this.bHideBoolStateAlarm = false;
		this.bHideBoolBadAlarm = false; 
		this.bHideBoolStat = false; 
		this.btnCollapseBoolLabels.Image = this.pictChevronUp.Image;
		this.btnCollapseBoolHistory.Image = this.pictChevronUp.Image;
		this.btnCollapseBoolStateAlarm.Image = this.pictChevronUp.Image;
		this.btnCollapseBoolBadAlarm.Image = this.pictChevronUp.Image;
		this.btnCollapseBoolStat.Image = this.pictChevronUp.Image;
		
		// The editor opens in analog mode, which matches the visibility set below.
		this.bLastSelectionIsDiscrete = false;
		this.panelOptionalAnalog.Visible = true;
		this.panelOptionalBool.Visible = false;
		// The discrete block is placed in the analog block's slot, so only one of panelAnalog2 and
		// panelBool2 may be visible at a time.
		this.panelBool2.Top = this.panelAnalog2.Top;
		this.panelBool2.Visible = false;
		this.panelAnalog2.Visible = true;
		// Because the two blocks share one slot, the panel gives up one block's height. For
		// example, a height of 400 with panelBool2 at 120 becomes 280.
		this.commonConfigPanel.Height = this.commonConfigPanel.Height - this.panelBool2.Height;
		// The optional analog section moves up by the same amount, so it sits directly under the
		// shared slot.
		this.panelOptionalAnalog.Top =this.panelOptionalAnalog.Top - this.panelBool2.Height;
		// This must follow the line above so the discrete optional section takes the already
		// shifted position.
		this.panelOptionalBool.Top = this.panelOptionalAnalog.Top;
		// The last-used names start from the defaults until an attribute is chosen.
		this.strLastAnalogAttrName = strDefaultAnalogAttrName;
		this.strLastDiscreteAttrName = this.strDefaultDiscreteAttrName;
		// The bHide flags were cleared above before these handlers run, and each handler is
		// invoked with null sender and args, so none of them may use either argument.
		this.btnCollapseScaling_Click(null, null);
		this.btnCollapseHistory_Click(null, null);
		this.btnCollapseLA_Click(null, null);
		this.btnCollapseROCA_Click(null, null);
		this.btnCollapseTDA_Click(null, null);
		this.btnCollapseAnalogBadAlarm_Click(null, null);
		this.btnCollapseAnalogStat_Click(null, null);
				
		this.btnCollapseBoolLabels_Click(null, null);
		this.btnCollapseBoolHistory_Click(null, null);
		this.btnCollapseBoolStateAlarm_Click(null, null);
		this.btnCollapseBoolBadAlarm_Click(null, null);
		this.btnCollapseBoolStat_Click(null, null);
   }

   /*******************************************************
    *
    ********************************************************
    * Clean up any resources being used.
    *
    **/
   protected override void Dispose( bool disposing )
   {
		if( disposing )
		{
			// This is raised before components are released, so it is already true while they are
			// being disposed.
			m_bEditorIsBeingDisposed = true;
			if(components != null)
			{
				components.Dispose();
			}
		}
      	base.Dispose( disposing );
   }

   #endregion

}

}
