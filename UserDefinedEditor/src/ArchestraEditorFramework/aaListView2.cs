using System.ComponentModel;
using System.Windows.Forms;

namespace ArchestraEditorFramework
{
   public class aaListView2 : aaListView
   {
      public aaListView2()
      {
      }

      protected override void StartEdit(string sText)
      {
         //When Edit the listview item ,we disable Add and Delete function ,Since it would destroy the edit function   
         if (m_ColEdit > 0)//we can edit the cell,but not add and delete item
         {//we disable add and delete visibility here
            // Casts the parent form to the user defined editor; the Add and Delete functions live
            // there.
            UserDefinedEditor.UserDefinedEditor Editor = (UserDefinedEditor.UserDefinedEditor)m_ParentForm;
            if (Editor != null)
            {            
               Editor.EnableAddDeleteFunc(false);
            }
            base.StartEdit(sText);
         }
      }
   }
}
