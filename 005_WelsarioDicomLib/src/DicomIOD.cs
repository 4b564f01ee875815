/*
 * Base for IOD classes, where an IOD is a set of DicomModule objects held in members and found by
 * reflection. Reading maps a data set onto the members marked with DicomIODElementAttribute,
 * creating missing modules. Writing, validation and defaults run over all modules in ascending
 * Priority. The static factories map a SOP Class UID to a DicomIOD subclass, using a per-thread
 * table built from DicomIODAttribute on this assembly's types. They then create the instance
 * through the AppDomain with the given constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Welsario.Framework.Reflection;

namespace Welsario.Dicom.Lib
{
	/// <summary>
	/// Базовый класс для IODs
	/// </summary>
	public class DicomIOD: ISOPCommonModule
  {
    #region private fields
  		protected SOPCommonModule _SOPCommon;

      /// <summary>
      /// ThreadStatic means each thread starts with null here and builds its own table on its first
      /// lookup.
      /// </summary>
      [ThreadStatic]
      static SortedList<string, System.Type> _supportedIODsList;
    #endregion

    #region public properties
    //-----  Посольная информация (обязательна)-------
      [DicomIODElementAttribute("SOP Common", DicomIODElementAttribute.ReqTypeEnum.M)]
      public SOPCommonModule SOPCommon
      {
        get { return _SOPCommon; }
        set { _SOPCommon = value; }
      }
    #endregion

    //--------
    public DicomIOD()
    {
      _SOPCommon = new SOPCommonModule();
    }

    //---------------
    public DicomIOD(DicomDataSet dataset)
    {
      // This constructor does not create a SOPCommonModule first. SOP Common is filled like every
      // other attributed module, created from the data set when it is absent.
      SetFromDataSet(dataset, true);
    }

    //------------
    /// <summary>
    /// Содержательная дата загруженного DICOM Объекта:
    /// -StudyDateTime, потом SeriesDateTime,
    /// -AcquisitionDateTime, потом ContentDateTime
    /// </summary>
    public virtual DateTime? EvaluatedContentDateTime
    {
      get { return _SOPCommon.ContentDateTime; }
    }

    public bool IsMultiFrameIOD
    {
        get
        {
            // Multi-frame is decided by the interfaces the runtime type implements, not by the SOP
            // class UID.
            return this is IMultiFrameModule || this is IMultiframeFunctionalGroupsModule;
        }
        
    }

    /// <summary>
    /// null here is passed as the signed flag to every module's UpdateDataSet; subclasses may
    /// override it.
    /// </summary>
    public virtual bool? HasSignedData   
    { get {return null;}}

    #region methods: read/write
    //-----------------------------------
    public void UpdateDataSet(DicomDataSet dataset)
    {
        UpdateDataSet(dataset, true);
    }

    //-----------------------------------
    public void UpdateDataSet(DicomDataSet dataset, bool checkType1)
    {
        foreach (DicomModule entry in GetDicomModules())
        {
            entry.UpdateDataSet(dataset, checkType1, HasSignedData);
        }
    }
    //-----------------------------------
    bool SetFromDataSet(DicomDataSet dataset, bool createModules)
    {
        // Returns true when at least one module was read without an exception. A module that
        // throws is skipped, and its member keeps whatever state it had.
        bool moduleReaded = false;
        //------От описанных в IOD----
        foreach (DicomIODElementAttribute attr in DicomIODElementAttribute.GetAttributes(this))
        {
            DicomModule module = (DicomModule)attr.GetValue(this);
            try
            {
                if (module == null && createModules)
                {
                    // A missing module is built from the attribute's member type, while an
                    // existing one is refreshed in place.
                    module = DicomModule.FromDataSet(attr.MemberType, dataset);
                    attr.SetValue(this, module);
                }
                else
                    module.SetFromDataSet(dataset);

                moduleReaded = true;
            }
            catch (Exception)
            {
            }
        }

        return moduleReaded;
    }

    //-----------------------------------
    public DicomDataSet ToDataSet()
        {
            return ToDataSet(true);
        }

    public DicomDataSet ToDataSet(bool checkType1)
    {
        DicomDataSet dataset = new DicomDataSet();
        UpdateDataSet(dataset, checkType1);
        return dataset;
    }
    

    //===============================================
    public virtual void Validate(bool removeNotValid)
    {
        // With removeNotValid set, invalid modules are detached by clearing the member that holds
        // them and nothing throws. Otherwise each module's Validate may throw, and Valid() turns
        // that into false.
        foreach (DicomModule entry in GetDicomModules())
        {
            if (removeNotValid)
            {
                if (!entry.Valid())
                {
                    ClearModuleRef(entry);
                }
            }
            else
                entry.Validate();
        }
    }
    //---------------------
    bool ClearModuleRef(DicomModule rModule)
    {
        // GetFields and GetProperties without flags return only public members. The module is
        // matched by reference, and only the first field or property holding it is cleared, with
        // true returned.
        foreach (FieldInfo fieldInfo in GetType().GetFields())
        {

            if (fieldInfo.FieldType.IsSubclassOf(typeof(DicomModule)))
            {
                DicomModule module = (DicomModule)fieldInfo.GetValue(this);
                if (module != null && object.ReferenceEquals(module, rModule))
                {
                    fieldInfo.SetValue(this, null);
                    return true;
                }
            }
        }

        foreach (PropertyInfo propertyInfo in GetType().GetProperties())
        {


            if (propertyInfo.PropertyType.IsSubclassOf(typeof(DicomModule)))
            {
                DicomModule module = (DicomModule)propertyInfo.GetGetMethod().Invoke(this, null);
                if (module != null && object.ReferenceEquals(module, rModule))
                {
                    propertyInfo.GetSetMethod().Invoke(this, new object[] { null });
                    return true;
                }
            }
        }

        return false;

    }
    //---------------------
    public bool Valid()
    {
        // Runs the non-removing validation, so any exception from any module gives false.
        try
        {
            Validate(false);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public DicomModule[] GetDicomModules()
    {
        // Sorted ascending by Priority, so priorities 5, 1, 3 come out as 1, 3, 5. List.Sort is
        // not stable, so modules with equal Priority have no fixed order.
        var modules = ReflectionHelper.GetMemberValues<DicomModule>(this);

        //---------Отсортировать по приоритету----
        modules.Sort((e1, e2) =>
                     e1.Priority.CompareTo(e2.Priority));

        return modules.ToArray();
    }
    //---------------
    public delegate bool InitDicomModulesDelegate(DicomModule module);
    /// <summary>
    /// The delegate decides per module: true keeps it, while false or an exception clears the
    /// public field or property holding it. Fields are visited before properties.
    /// </summary>
    void InitDicomModules(InitDicomModulesDelegate moduleDelegate)
    {
        //---------аттрибуты-----
        foreach (FieldInfo fieldInfo in GetType().GetFields())
        {
            if (fieldInfo.FieldType.IsSubclassOf(typeof(DicomModule)))
            {
                DicomModule module = (DicomModule)fieldInfo.GetValue(this);
                if (module != null)
                {
                    try
                    {
                        if (moduleDelegate(module))
                            continue;
                    }
                    catch {}

                    fieldInfo.SetValue(this, null);

                }
            }
        }

        foreach (PropertyInfo propertyInfo in GetType().GetProperties())
        {
            if (propertyInfo.PropertyType.IsSubclassOf(typeof(DicomModule)))
            {
                DicomModule module = (DicomModule)propertyInfo.GetGetMethod().Invoke(this, null);
                if (module != null)
                {
                    try
                    {
                        if (moduleDelegate(module))
                            continue;
                    }
                    catch { }

                    propertyInfo.GetSetMethod().Invoke(this, new object[] { null });

                }
            }
        }
    }


    #endregion


    #region static methods
    //--------------------
    public static Type GetIODTypeFromSopClassUID(string sopClassUID)
    {
      // The table is built on the first lookup in each thread. A SOP UID declared by two classes
      // makes SortedList.Add throw ArgumentException.
      if (_supportedIODsList == null)
      {
        _supportedIODsList = new SortedList<string, Type>();

        //-----Все клаасы производные от DicomIOD ---
        foreach (Type type in Assembly.GetAssembly(typeof(DicomIOD)).GetTypes())
        {
          if (type.IsSubclassOf(typeof(DicomIOD)))
          {
            //-----валидные uid-----
            foreach (DicomIODAttribute attr in type.GetCustomAttributes(typeof(DicomIODAttribute), false))
              _supportedIODsList.Add(attr.SopUID, type);
          }
        }
      }

      //------------------------

      
      if (_supportedIODsList.ContainsKey(sopClassUID))
        return _supportedIODsList[sopClassUID];
      else
        return null;
    }
    //--------------------
    private static DicomIOD FromType(Type type, params object[] arguments)
    {
      if (type == null)
        throw new ArgumentNullException("type");
      if (!type.IsSubclassOf(typeof(DicomIOD)))
        throw new ArgumentException("type");
      // Any exception is turned into a null result, including a missing constructor matching the
      // arguments or one thrown inside the constructor.
      try
      {
        
        AppDomain appDom = AppDomain.CurrentDomain;
        Assembly asm = Assembly.GetAssembly(typeof(DicomIOD));

        return (DicomIOD)appDom.CreateInstanceAndUnwrap(asm.FullName, type.FullName,
                                                                     false,
                                                                     BindingFlags.Default, null,
                                                                     arguments, null, null, null);
      }
      catch (Exception)
      {
          return null;
      }
    }
    //--------------------
    public static DicomIOD FromDataSet(DicomDataSet dataset)
    {
      if (dataset == null)
        throw new ArgumentNullException("dataset");
      
      // SOP Common is read on its own only to learn the SOP Class UID. The chosen IOD then reads
      // the whole data set through its data-set constructor, selected by the { dataset } argument.
      SOPCommonModule sopCommon = new SOPCommonModule(dataset);

      if (sopCommon.SOPClassUID == null)
        return null;

      Type type = GetIODTypeFromSopClassUID(sopCommon.SOPClassUID);
      if (type == null)
        return null;

      return DicomIOD.FromType(type, new object[] { dataset });
    }
    //---------------------
    public static DicomIOD FromSOPClassUID(string sopClassUID, InitDicomModulesDelegate moduleDelegate, params object[] arguments)
    {
        if (sopClassUID == null)
            throw new ArgumentNullException("sopClassUID");

        Type type = GetIODTypeFromSopClassUID(sopClassUID);
        if (type == null)
            return null;

        DicomIOD iod = DicomIOD.FromType(type, arguments);
        // The delegate prunes modules only after the constructor has created them, and never runs
        // when creation failed.
        if (moduleDelegate != null && iod != null)
            iod.InitDicomModules(moduleDelegate);
        return iod;
    }
    #endregion

    #region public methods
    //---------------------------------------
    public virtual void SetDefaults()
    {
        // Runs in Priority order, and each module receives this IOD.
        foreach (DicomModule module in GetDicomModules())
        {
            module.SetDefaults(this);
        }
    }

    //------------
    static public bool IsImageClass( string sopClass ) { return DicomLib.SOPClassUID.IsImageStoreClass(sopClass); }
    static public bool IsPresentationStateClass(string sopClass) { return DicomLib.SOPClassUID.IsPresentationStateClass(sopClass); }
    static public bool IsMultiFrameImageClass(string sopClass) { return DicomLib.SOPClassUID.IsMultiFrameImageStoreClass(sopClass); }
    #endregion
  }
}
