using System.Linq;
using System.Xml.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Welsario.Framework.XmlDumpExtension
{
  /// <summary>
  /// Дополнительный дебаг метод
  /// </summary>
  public static class XmlDumpExtension
  {
    /// <summary>
    /// Дамп в xml. По умолчанию ограничение 10 уровней вложенности.
    /// </summary>
    /// <param name="thisObj"></param>
    /// <returns></returns>
    public static string XmlDump(this object thisObj)
    {
      return XmlDump(thisObj, 10);
    }

    /// <summary>
    /// maxDepth is compared with a depth that starts at 1. With maxDepth 1, only the root's type
    /// and ToString value are written.
    /// </summary>
    public static string XmlDump(this object thisObj, int maxDepth)
    {
      Action<object, XElement, int, List<object>> AddXElement = null;
      AddXElement = (obj, root, depth, objList) =>
      {
        if (obj == null)
          return;
        var t = obj.GetType();
# region element
        // Value types and strings become "value" or "object" leaf elements containing their
        // ToString text.
        var element = new XElement(t.IsClass ? "object" : "value",
          new XAttribute("type", Convert.ToString(t)));
        root.Add(element);
        //если элемент тривиальный, или слишком глубоко рекурсим - выходим
        if (!t.IsClass || t == typeof(string) || depth >= maxDepth)
        {
          element.Value = Convert.ToString(obj);
          return;
        }
#endregion
        if(!t.IsClass&&!objList.Contains(obj))
          objList.Add(obj);
        // Only public instance fields and public properties are read, through the parameterless
        // GetFields and GetProperties.
        var fi = t.GetFields();
        foreach (var f in fi)
        {
          //объявление и значение поля
          #region field
          var fieldValueObj = f.GetValue(obj);
          // For a null value the declaring type stands in. The null branch below writes an empty
          // value anyway.
          var fType = fieldValueObj == null ? f.DeclaringType : fieldValueObj.GetType();
          var fieldElement = new XElement(f.Name);
          element.Add(fieldElement);
          #endregion
          //проверяем, не является ли объект
          //коллекцией классов
          //и вообще объектом ли
          //и не является ли объектом без ToString
          if (
            fieldValueObj != null &&
              fType.GetMethod("ToString", new Type[] { }).DeclaringType != fType
            )
          {
            //если коллекция - для каждого объекта
            if (fieldValueObj is IEnumerable)
              foreach (var o in (IEnumerable)fieldValueObj)
                AddXElement(o, fieldElement, depth + 1, objList);
            else
              AddXElement(fieldValueObj, fieldElement, depth + 1, objList);
          }
          else
            fieldElement.Value = Convert.ToString(fieldValueObj);
        }
        //свойства, значения
        var pi = t.GetProperties();
        foreach (var p in pi)
        {
          //свойства с дополнительными теоржественными арумантами не трогаем
          if (p.GetGetMethod() == null || p.GetGetMethod().GetParameters().Length != 0)
            continue;
          //объявление и значение свойства
          #region property
          var propValueObj = p.GetValue(obj, null);
          var pType = propValueObj == null ? p.DeclaringType : propValueObj.GetType();
          var propElement = new XElement(p.Name);
          element.Add(propElement);
          #endregion
          //проверяем, не является ли объект
          //коллекцией классов
          //и вообще объектом ли
          //и не является ли объектом без ToString
          if (
            propValueObj != null &&
              pType.GetMethod("ToString", new Type[] { }).DeclaringType != pType
            )
          {
            //если коллекция - для каждого объекта
            if (propValueObj is IEnumerable)
              foreach (var o in (IEnumerable)propValueObj)
                AddXElement(o, propElement, depth + 1, objList);
            else
              AddXElement(propValueObj, propElement, depth + 1, objList);
          }
          else
            propElement.Value = Convert.ToString(p.GetValue(obj, null));
        }
        return;
      };
      var ol = new List<object>();
      XDocument doc = new XDocument();
      doc.AddFirst(new XElement("Dump"));
      // Depth starts at 1, so the default limit of 10 covers the root and nine nested levels.
      AddXElement(thisObj, doc.Root, 1, ol);
      return doc.ToString();
    }
  }
}
