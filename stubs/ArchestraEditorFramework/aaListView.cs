// Stand-in for the host IDE's editor framework: a list view whose cells can be edited in place.
using System;
using System.Windows.Forms;

namespace ArchestraEditorFramework
{
   /// <summary>
   /// A double click on a cell opens a text box over it (when someone listens to Editing). Enter or
   /// leaving the box ends the edit with its text, Escape with the old text; Editing reports it.
   /// </summary>
   public class aaListView : ListView
   {
      public class EditingEventArgs : EventArgs
      {
         public EditingEventArgs(ListViewItem item, int col, string newText)
         {
            Item = item;
            Col = col;
            NewText = newText;
         }

         public ListViewItem Item { get; private set; }
         public int Col { get; private set; }
         public string NewText { get; private set; }
      }

      public delegate void EditingEventHandler(object sender, EditingEventArgs e);

      public event EditingEventHandler Editing;

      protected int m_ColEdit = -1;
      protected aaBaseEditorForm m_ParentForm;
      private ListViewItem m_EditItem;
      private aaTextBoxBase m_EditBox;

      protected override void OnMouseDoubleClick(MouseEventArgs e)
      {
         base.OnMouseDoubleClick(e);
         ListViewHitTestInfo hit = HitTest(e.Location);
         if (Editing == null || hit.Item == null || hit.SubItem == null)
            return;
         m_EditItem = hit.Item;
         m_ColEdit = hit.Item.SubItems.IndexOf(hit.SubItem);
         Control parent = Parent;
         while (parent != null && !(parent is aaBaseEditorForm))
            parent = parent.Parent;
         m_ParentForm = (aaBaseEditorForm)parent;
         StartEdit(hit.SubItem.Text);
      }

      protected virtual void StartEdit(string sText)
      {
         m_EditBox = new aaTextBoxBase();
         m_EditBox.Bounds = m_EditItem.SubItems[m_ColEdit].Bounds;
         m_EditBox.Text = sText;
         m_EditBox.ReturnKeyPressed += delegate { EndEdit(true); };
         m_EditBox.EscapeKeyPressed += delegate { EndEdit(false); };
         m_EditBox.Leave += delegate { EndEdit(true); };
         Controls.Add(m_EditBox);
         m_EditBox.Focus();
         m_EditBox.SelectAll();
      }

      private void EndEdit(bool keepText)
      {
         aaTextBoxBase box = m_EditBox;
         if (box == null)
            return;
         m_EditBox = null;
         string text = keepText ? box.Text : m_EditItem.SubItems[m_ColEdit].Text;
         Controls.Remove(box);
         box.Dispose();
         Focus();
         if (Editing != null)
            Editing(this, new EditingEventArgs(m_EditItem, m_ColEdit, text));
      }
   }
}
