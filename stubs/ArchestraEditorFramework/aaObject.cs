// Stand-in for the host IDE's editor framework: the object being edited, held in memory. It keeps the
// user defined attributes with their fields and typed sub attributes, runs the commands the editor
// sends through "_command", and holds the host's English texts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using IaaEditorFormLib;

namespace ArchestraEditorFramework
{
   public class aaObject : IaaCAS
   {
      // Error codes left in "beo:ErrorCode" by a command.
      public const int ErrorNone = 0, ErrorNameTaken = 1, ErrorUnknown = 2, ErrorInvalid = 3, ErrorReadOnly = 4;

      // Sub attributes: a type letter (b bool, i int, d double, s string, r reference), the name and
      // the default value.
      static readonly string[] CommonFields = {
         "s AccessMode Input", "s Desc", "r Input.InputSource", "r Output.OutputDest", "b Output.DiffAddr",
         "b LogDataChangeEvent", "b Historized", "i ForceStoragePeriod 0", "i SampleCount 0", "b HasStatistics",
         "b Stats.AutoResetOnBadInput", "b Stats.Reset", "b Bad.Alarmed", "i Bad.Priority 500", "r Bad.DescAttrName" };
      static readonly string[] DiscreteFields = {
         "b UseOffOnMsg", "s OffMsg Off", "s OnMsg On", "b InvertValue", "b Alarmed", "b ActiveAlarmState True",
         "r DescAttrName", "i Priority 500", "s Category Discrete", "i BooleanAlarm.TimeDeadband 0" };
      static readonly string[] AnalogFields = {
         "s EngUnits", "d Deadband 0", "b Scaled", "s ConversionMode Linear", "b ClampEnabled", "d RawMin 0",
         "d RawMax 100", "d EngUnitsMin 0", "d EngUnitsMax 100", "d EngUnitsRangeMin 0", "d EngUnitsRangeMax 100",
         "d TrendHi 100", "d TrendLo 0", "d ValueDeadband 0", "s InterpolationType SystemDefault", "d RolloverValue 0",
         "b EnableSwingingDoor", "d RateDeadBand 0", "b LevelAlarmed",
         "b HiHi.Alarmed", "d HiHi.Limit 95", "i HiHi.Priority 500", "r HiHi.DescAttrName",
         "b Hi.Alarmed", "d Hi.Limit 90", "i Hi.Priority 500", "r Hi.DescAttrName",
         "b Lo.Alarmed", "d Lo.Limit 10", "i Lo.Priority 500", "r Lo.DescAttrName",
         "b LoLo.Alarmed", "d LoLo.Limit 5", "i LoLo.Priority 500", "r LoLo.DescAttrName",
         "d LevelAlarm.ValueDeadband 0", "i LevelAlarm.TimeDeadband 0", "b ROCAlarmed",
         "b ROC.IncreasingHi.Alarmed", "d ROC.IncreasingHi.Limit 0", "i ROC.IncreasingHi.Priority 500", "r ROC.IncreasingHi.DescAttrName",
         "b ROC.DecreasingHi.Alarmed", "d ROC.DecreasingHi.Limit 0", "i ROC.DecreasingHi.Priority 500", "r ROC.DecreasingHi.DescAttrName",
         "s ROC.Rate.Units Minute", "i ROC.EvalPeriod 0", "b DeviationAlarmed",
         "b Dev.Minor.Alarmed", "d Dev.Minor.Tolerance 5", "i Dev.Minor.Priority 500", "r Dev.Minor.DescAttrName",
         "b Dev.Major.Alarmed", "d Dev.Major.Tolerance 10", "i Dev.Major.Priority 500", "r Dev.Major.DescAttrName",
         "d Dev.Target 0", "d Dev.Deadband 0", "i Dev.SettlingPeriod 0", "i Stats.SampleSize 0" };

      static readonly string[] SecurityNames = { "mxsecurityfreeaccess", "mxsecurityoperate", "mxsecuritysecuredwrite",
         "mxsecurityverifiedwrite", "mxsecuritytune", "mxsecurityconfigure", "mxsecurityreadonly" };

      // The host's texts, by dictionary and phrase; names are looked up without regard to case.
      static readonly Dictionary<string, string> Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

      static aaObject()
      {
         string[] texts = {
            "UserDefined3", "ConfirmMultDelete", "Delete the selected attribute?",
            "UserDefined3", "ArchestraIDE", "IDE",
            "UserDefined3", "AttributeNameFormCaption", "Attribute name",
            "UserDefined3", "AttributeNameFormMessage", "The name '{0}' is already used. Enter another name.",
            "UserDefined3", "OKButtonText", "OK",
            "UserDefined3", "CancelButtonText", "Cancel",
            "UserDefined3", "RecommendedDiscreteAttributeName", "Discrete_Attribute",
            "UserDefined3", "RecommendedAnalogAttributeName", "Analog_Attribute",
            "UserDefined3", "aaDiscreteType", "Discrete",
            "UserDefined3", "aaAnalogType", "Analog",
            "UserDefined3", "aaIntegerType", "Integer",
            "UserDefined3", "aaFloatType", "Float",
            "UserDefined3", "aaDoubleType", "Double",
            "UserDefined3", "aaTrueLabel", "True",
            "UserDefined3", "aaFalseLabel", "False",
            "UserDefined3", "aaDefaultAnalogName", "Analog_000",
            "UserDefined3", "aaDefaultDiscreteName", "Discrete_000",
            "BaseEditor", "Calculated", "Calculated",
            "BaseEditor", "CalculatedRetentive", "Calculated retentive",
            "BaseEditor", "ObjectWriteable", "Object writeable",
            "BaseEditor", "UserWriteable", "User writeable" };
         for (int i = 0; i < texts.Length; i += 3)
            Texts["Archestra:" + texts[i] + ".aadct|" + texts[i + 1]] = texts[i + 2];
      }

      // Item name ("Level", "Level.Hi.Limit") -> field name -> value.
      private readonly Dictionary<string, Dictionary<string, object>> m_Items =
         new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
      private readonly List<string> m_Own = new List<string>();
      // Inherited attribute lists, one per ancestor template, the nearest last.
      private readonly List<KeyValuePair<string, List<string>>> m_Inherited = new List<KeyValuePair<string, List<string>>>();
      // Sub attributes of inherited attributes: their parent template configures them.
      private readonly HashSet<string> m_InheritedConfig = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
      private int m_ErrorCode;

      /// <summary>
      /// A new object; a parent template passes on its own and inherited attributes, and fields it
      /// locked arrive locked in parent.
      /// </summary>
      public aaObject(string name, bool isTemplate, aaObject parent = null)
      {
         Name = name;
         IsTemplate = isTemplate;
         Succeeded = true;
         if (parent == null)
            return;
         m_Inherited.AddRange(parent.m_Inherited);
         m_Inherited.Add(new KeyValuePair<string, List<string>>(parent.Name, new List<string>(parent.m_Own)));
         foreach (KeyValuePair<string, Dictionary<string, object>> item in parent.m_Items)
         {
            Dictionary<string, object> fields = new Dictionary<string, object>(item.Value, StringComparer.OrdinalIgnoreCase);
            if ((string)fields["lock"] != "MxUnLocked")
               fields["lock"] = "MxLockedInParent";
            m_Items[item.Key] = fields;
            if (item.Key.Contains("."))
               m_InheritedConfig.Add(item.Key);
         }
      }

      public string Name { get; private set; }
      public bool IsTemplate { get; private set; }
      public bool ReadOnly { get; set; }
      /// <summary>Changed since it was handed to the editor.</summary>
      public bool Dirty { get; set; }
      /// <summary>"BEO:InhibitDirtySet": while true, MarkDirty leaves Dirty as it is.</summary>
      public bool InhibitDirty { get; private set; }
      /// <summary>Whether the last set_Data was carried out.</summary>
      public bool Succeeded { get; private set; }

      /// <summary>Own attributes first, then the inherited ones.</summary>
      public List<string> AttributeNames
      {
         get
         {
            List<string> names = new List<string>(m_Own);
            foreach (KeyValuePair<string, List<string>> list in m_Inherited)
               names.AddRange(list.Value);
            return names;
         }
      }

      public object get_Data(string item, string subItem)
      {
         if (item == null)
            return null;
         switch (item.ToLowerInvariant())
         {
            case "userattrdata": return ListXml(m_Own, null);
            case "_istemplate": return IsTemplate;
            case "ww:objectreadonly": return ReadOnly;
            case "beo:errorcode": return m_ErrorCode;
            case "_inheritedattrlistnames":
               List<string> names = new List<string>();
               foreach (KeyValuePair<string, List<string>> list in m_Inherited)
                  names.Add("UserAttrData_" + list.Key);
               if (IsTemplate)
                  names.Add("UserAttrData");
               return names.Count > 0 ? names.ToArray() : null;
         }
         foreach (KeyValuePair<string, List<string>> list in m_Inherited)
            if (string.Equals(item, "UserAttrData_" + list.Key, StringComparison.OrdinalIgnoreCase))
               return ListXml(list.Value, list.Key);

         Dictionary<string, object> fields;
         if (subItem == null || !m_Items.TryGetValue(item, out fields))
            return null;
         string locked = (string)fields["lock"];
         switch (subItem.ToLowerInvariant())
         {
            case "valuereadonly":
               return ReadOnly || locked == "MxLockedInParent" || m_InheritedConfig.Contains(item);
            case "securityclassificationreadonly":
               return ReadOnly || locked == "MxLockedInParent";
            case "lockreadonly":
               return ReadOnly || !IsTemplate || locked == "MxLockedInParent";
         }
         object value;
         return fields.TryGetValue(subItem, out value) ? value : null;
      }

      public void set_Data(string item, string subItem, object value)
      {
         Succeeded = false;
         if (item == null || ReadOnly)
         {
            m_ErrorCode = ErrorReadOnly;
            return;
         }
         if (string.Equals(item, "BEO:InhibitDirtySet", StringComparison.OrdinalIgnoreCase))
         {
            InhibitDirty = string.Equals(Convert.ToString(value), "true", StringComparison.OrdinalIgnoreCase);
            Succeeded = true;
            return;
         }
         if (string.Equals(item, "_command", StringComparison.OrdinalIgnoreCase))
         {
            m_ErrorCode = RunCommand(Convert.ToString(value));
            Succeeded = m_ErrorCode == ErrorNone;
            Dirty |= Succeeded;
            return;
         }

         Dictionary<string, object> fields;
         if (subItem == null || !m_Items.TryGetValue(item, out fields))
            return;
         bool lockedInParent = (string)fields["lock"] == "MxLockedInParent";
         string text = Convert.ToString(value, CultureInfo.InvariantCulture).ToLowerInvariant();
         switch (subItem.ToLowerInvariant())
         {
            case "lock":
               if (!IsTemplate || lockedInParent)
                  return;
               if (text == "mxlocked" || text == "mxlockedinme")
                  fields["lock"] = "MxLockedInMe";
               else if (text == "mxunlocked")
                  fields["lock"] = "MxUnLocked";
               else
                  return;
               break;
            case "securityclassification":
               if (lockedInParent || Array.IndexOf(SecurityNames, text) < 0)
                  return;
               fields["securityclassification"] = text;
               break;
            case "attributecategory":
               fields["attributecategory"] = Convert.ToInt32(value);
               break;
            case "value":
               if (lockedInParent || m_InheritedConfig.Contains(item))
                  return;
               try
               {
                  fields["value"] = Convert.ChangeType(value, fields["value"].GetType(), CultureInfo.InvariantCulture);
               }
               catch (Exception)
               {
                  return;   // not a value of the field's type
               }
               break;
            default:
               return;
         }
         Succeeded = true;
      }

      public string get_LocalizedText(string phraseId, string dictionary)
      {
         string text;
         return Texts.TryGetValue(dictionary + "|" + phraseId, out text) ? text : null;
      }

      /// <summary>Writes every attribute with its fields, one item a line, own attributes first.</summary>
      public void Save(TextWriter writer)
      {
         writer.WriteLine("{0} ({1}{2})", Name, IsTemplate ? "template" : "instance", Dirty ? ", changed" : "");
         foreach (string name in AttributeNames)
         {
            string from = m_Own.Contains(name) ? "" : " inherited";
            List<string> items = ItemsOf(name, true);
            items.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string item in items)
            {
               StringBuilder line = new StringBuilder(item == name ? item + from + ":" : "  " + item.Substring(name.Length) + ":");
               foreach (KeyValuePair<string, object> field in m_Items[item])
                  line.AppendFormat(CultureInfo.InvariantCulture, " {0}={1}", field.Key, field.Value);
               writer.WriteLine(line);
            }
         }
      }

      private int RunCommand(string command)
      {
         string[] parts = command.Split(':');
         string verb = parts[0].ToLowerInvariant();
         if (parts.Length < 2 || (verb != "delete" && parts.Length != 3))
            return ErrorInvalid;
         string name = parts[1];
         int own = m_Own.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
         switch (verb)
         {
            case "create":
               int type = TypeOf(parts[2]);
               if (type == 0 || !IsValidName(name))
                  return ErrorInvalid;
               if (IsTaken(name, null))
                  return ErrorNameTaken;
               m_Own.Add(name);
               AddFields(name, type, true);
               return ErrorNone;
            case "delete":
               if (own < 0)
                  return ErrorUnknown;
               RemoveFields(m_Own[own], true);
               m_Own.RemoveAt(own);
               return ErrorNone;
            case "rename":
               string newName = parts[2];
               if (own < 0)
                  return ErrorUnknown;
               if (!IsValidName(newName))
                  return ErrorInvalid;
               if (IsTaken(newName, m_Own[own]))
                  return ErrorNameTaken;
               foreach (string key in ItemsOf(m_Own[own], true))
               {
                  Dictionary<string, object> moved = m_Items[key];
                  m_Items.Remove(key);
                  m_Items[newName + key.Substring(m_Own[own].Length)] = moved;
               }
               m_Own[own] = newName;
               return ErrorNone;
            case "changetype":
               int newType = TypeOf(parts[2]);
               if (own < 0)
                  return ErrorUnknown;
               if (newType == 0)
                  return ErrorInvalid;
               Dictionary<string, object> fields = m_Items[name];
               int oldType = (int)fields["type"];
               if ((oldType == (int)MxDataType.MxBoolean) != (newType == (int)MxDataType.MxBoolean))
               {
                  RemoveFields(name, false);
                  AddFields(name, newType, false);
               }
               fields["type"] = newType;
               try
               {
                  fields["value"] = Convert.ChangeType(fields["value"], DefaultValue(newType).GetType(), CultureInfo.InvariantCulture);
               }
               catch (Exception)
               {
                  fields["value"] = DefaultValue(newType);
               }
               return ErrorNone;
         }
         return ErrorInvalid;
      }

      // "DiscreteAttr", "IntegerAttr", "FloatAttr", "DoubleAttr" -> 1..4; 0 for anything else.
      private static int TypeOf(string kind)
      {
         return Array.FindIndex(new[] { "discreteattr", "integerattr", "floatattr", "doubleattr" },
            k => k == kind.ToLowerInvariant()) + 1;
      }

      private static object DefaultValue(int type)
      {
         switch (type)
         {
            case (int)MxDataType.MxBoolean: return false;
            case 2: return 0;
            case 3: return 0f;
            default: return 0.0;
         }
      }

      private static bool IsValidName(string name)
      {
         return name.Length > 0 && name.IndexOfAny(" .:[]".ToCharArray()) < 0;
      }

      // Own and inherited names count; the attribute being renamed may change the case of its own.
      private bool IsTaken(string name, string renamed)
      {
         return AttributeNames.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase) &&
            !string.Equals(n, renamed, StringComparison.OrdinalIgnoreCase));
      }

      // The attribute itself (when withSelf) and its sub attributes.
      private List<string> ItemsOf(string name, bool withSelf)
      {
         return new List<string>(m_Items.Keys).FindAll(k => (withSelf && m_Items.Comparer.Equals(k, name)) ||
            k.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase));
      }

      // Creates the attribute (when withSelf) and the sub attributes of its kind with their defaults.
      private void AddFields(string name, int type, bool withSelf)
      {
         if (withSelf)
            m_Items[name] = NewItem(type, DefaultValue(type));
         List<string> table = new List<string>(type == (int)MxDataType.MxBoolean ? DiscreteFields : AnalogFields);
         if (withSelf)
            table.AddRange(CommonFields);
         foreach (string row in table)
         {
            string[] cols = row.Split(new[] { ' ' }, 3);
            string text = cols.Length > 2 ? cols[2] : "";
            switch (cols[0])
            {
               case "b": m_Items[name + "." + cols[1]] = NewItem((int)MxDataType.MxBoolean, text == "True"); break;
               case "i": m_Items[name + "." + cols[1]] = NewItem(2, int.Parse(text)); break;
               case "d": m_Items[name + "." + cols[1]] = NewItem(4, double.Parse(text, CultureInfo.InvariantCulture)); break;
               case "s": m_Items[name + "." + cols[1]] = NewItem(5, text); break;
               default: m_Items[name + "." + cols[1]] = NewItem((int)MxDataType.MxReferenceType, text); break;
            }
         }
      }

      // Removes the attribute (when withSelf) and its sub attributes; otherwise only those of its kind.
      private void RemoveFields(string name, bool withSelf)
      {
         List<string> common = new List<string>(CommonFields).ConvertAll(r => name + "." + r.Split(' ')[1]);
         foreach (string key in ItemsOf(name, withSelf))
            if (withSelf || !common.Exists(c => m_Items.Comparer.Equals(c, key)))
               m_Items.Remove(key);
      }

      private Dictionary<string, object> NewItem(int type, object value)
      {
         Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
         fields["type"] = type;
         fields["attributecategory"] = (int)MxAttributeCategory.MxUserWriteable;
         fields["lock"] = "MxUnLocked";
         fields["securityclassification"] = "mxsecurityoperate";
         fields["value"] = value;
         return fields;
      }

      // <AttrXML><DiscreteAttr Name=".."/><AnalogAttr Name=".."/></AttrXML>; inherited lists name
      // their template.
      private string ListXml(List<string> names, string template)
      {
         StringBuilder xml = new StringBuilder("<AttrXML>");
         foreach (string name in names)
         {
            xml.AppendFormat("<{0}Attr Name=\"{1}\"", (int)m_Items[name]["type"] == (int)MxDataType.MxBoolean ? "Discrete" : "Analog", SecurityElement.Escape(name));
            if (template != null)
               xml.AppendFormat(" Template=\"{0}\"", SecurityElement.Escape(template));
            xml.Append("/>");
         }
         return xml.Append("</AttrXML>").ToString();
      }
   }
}
