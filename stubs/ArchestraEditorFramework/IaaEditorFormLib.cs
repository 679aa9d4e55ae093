// Stand-in for the host IDE's editor framework: the host's type library of data types, attribute
// categories and the data access interface that the editor form reaches through m_CAS.
namespace IaaEditorFormLib
{
   /// <summary>
   /// Data type codes of an attribute's "type" field. 1 is Boolean (discrete); 2, 3 and 4 are the
   /// analog types Integer, Float and Double.
   /// </summary>
   public enum MxDataType
   {
      MxBoolean = 1,
      MX_DATA_BOOLEAN = 1,
      MxReferenceType = 8
   }

   /// <summary>
   /// Attribute categories. The names used by the editor for one category share its value: the
   /// user writeable category offered in the category list is the lockable, user defined one.
   /// </summary>
   public enum MxAttributeCategory
   {
      MxCategory_SystemSetsOnly = 1,
      MxCategory_Calculated = 2,
      MxCalculated = 2,
      MxCalculatedRetentive = 3,
      MxCategory_Constant = 4,
      MxObjectWriteable = 5,
      MxCategory_Writeable_USC_Lockable = 6,
      MxCategoryWriteable_USC_Lockable = 6,
      MxUserWriteable = 6,
      AttributeCategoryUserDefined = 6
   }

   /// <summary>
   /// Data access of the edited object: an item is an object level name or an attribute
   /// ("Level", "Level.Hi.Limit"), the sub item one of its fields ("value", "lock", ...).
   /// </summary>
   public interface IaaCAS
   {
      object get_Data(string item, string subItem);
      void set_Data(string item, string subItem, object value);
      string get_LocalizedText(string phraseId, string dictionary);
   }
}
