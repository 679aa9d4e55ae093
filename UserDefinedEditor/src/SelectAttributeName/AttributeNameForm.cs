/*
 * Modal dialog that asks for a name, with its caption, message, label, button texts and default
 * name supplied by the caller. The result is left in attrName: OK copies the box text, Cancel sets
 * it to empty, and closing any other way leaves the default. Enter and Escape are routed to the
 * same two buttons through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelectAttributeName
{
	/// <summary>
	/// Dialog that asks the user for an attribute name.
	/// </summary>
	public class AttributeNameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox attrNameTextBox;
		private System.Windows.Forms.Label nameClashMessage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Button OKButton1;
        private System.Windows.Forms.Button CancelButton1;
		/// <summary>
		/// The dialog's result, read by the caller after the dialog closes.
		/// </summary>
		public string attrName;
		private System.Windows.Forms.Label lblName;


		public AttributeNameForm()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();            
		}

		public AttributeNameForm( 
			string CaptionMessage, 
			string TextMessage, 
			string strNameLabel, 
			string OKText, 
			string CancelText , 
			string defaultAttrName)
		{					
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Icon = null;
						
			nameClashMessage.Text = TextMessage;
			this.Text = CaptionMessage;
			attrNameTextBox.Text = defaultAttrName;			
			OKButton1.Text = OKText;
            CancelButton1.Text = CancelText;
			lblName.Text = strNameLabel;			
			// Seeded with the default so closing through the title bar returns it unchanged.
			attrName = defaultAttrName;						
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.attrNameTextBox = new System.Windows.Forms.TextBox();
            this.nameClashMessage = new System.Windows.Forms.Label();
            this.OKButton1 = new System.Windows.Forms.Button();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // attrNameTextBox
            // 
            this.attrNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.attrNameTextBox.Location = new System.Drawing.Point(67, 68);
            this.attrNameTextBox.Name = "attrNameTextBox";
            this.attrNameTextBox.Size = new System.Drawing.Size(279, 22);
            this.attrNameTextBox.TabIndex = 0;
            this.attrNameTextBox.Text = "";
            // 
            // nameClashMessage
            // 
            this.nameClashMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.nameClashMessage.Location = new System.Drawing.Point(8, 9);
            this.nameClashMessage.Name = "nameClashMessage";
            this.nameClashMessage.Size = new System.Drawing.Size(330, 40);
            this.nameClashMessage.TabIndex = 1;
            this.nameClashMessage.Text = "NameClashMessage";
            // 
            // OKButton1
            // 
            this.OKButton1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton1.Location = new System.Drawing.Point(192, 101);
            this.OKButton1.Name = "OKButton1";
            this.OKButton1.TabIndex = 2;
            this.OKButton1.Text = "OK";
            this.OKButton1.Click += new System.EventHandler(this.OKButton1_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CancelButton1.Location = new System.Drawing.Point(272, 101);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.TabIndex = 3;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblName.Location = new System.Drawing.Point(8, 72);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(48, 16);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // AttributeNameForm
            // 
            this.AcceptButton = this.OKButton1;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(354, 130);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.CancelButton1);
            this.Controls.Add(this.OKButton1);
            this.Controls.Add(this.nameClashMessage);
            this.Controls.Add(this.attrNameTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeNameForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NameClashCaption";
            this.ResumeLayout(false);
        }
		#endregion

        private void OKButton1_Click(object sender, System.EventArgs e)
        {
            // The text is taken exactly as typed, with no trimming or validation.
            attrName = attrNameTextBox.Text;
            this.Close();
        }

        private void CancelButton1_Click(object sender, System.EventArgs e)
        {
            // Cancel reports an empty string, and the button's DialogResult makes the dialog
            // return Cancel.
            attrName = "";
            this.Close();
        }


	}
}
