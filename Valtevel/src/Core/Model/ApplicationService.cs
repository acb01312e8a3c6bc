/*
 * Links an application to a Service definition and runs it through reflection. Start loads the
 * named assembly and resolves the class. It builds the class through its parameterless
 * constructor, hands the instance its data manager and this record, then calls Init and Start.
 * Stop ends the instance if there is one. GetVar finds or creates the named per-service variables.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Server;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Valtevel.Core.Model {

  [DbTable(Name = "ApplicationServices")]
  public class ApplicationService : PersistentObject {

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public int Id { get; set; }

    [DbReference(MyField = "appId", ToField = "id")]
    public Application Application { get; set; }

    [DbReference(MyField = "serviceId", ToField = "id")]
    public Service Service { get; set; }

    [DbColumn]
    public string Name { get; set; }

    [DbColumn]
    public string DataManagerName { get; set; }

    [DbColumn]
    public int SleepTime { get; set; }
    
    [DbColumn]
    public bool IsOnline { get; set; }

    [DbColumn]
    public bool IsRequired { get; set; }

    [DbColumn]
    public bool IsEnabled { get; set; } = false;

    [DbList(MyField = "id", ToField = "serviceId")]
    public List<ApplicationServiceVar> Variables { get; set; }

    /// <summary>
    /// Set only by Start and not persisted, so after a reload Stop just marks the row offline.
    /// </summary>
    private IPanService ServiceInstance;

    public void Start() {
      // Any exception propagates before IsOnline is set, so a failed start leaves the saved online
      // flag unchanged.
      Assembly assembly = Assembly.Load(Service.Assembly);
      if (assembly == null) {
        throw new Exception(Service.Assembly + " couldn't be loaded as an Assembly");
      }
      Type type = assembly.GetType(Service.Class);
      if (type == null) {
        throw new Exception(Service.Class + "couldn't be resolved");
      }
      ConstructorInfo constructor = type.GetConstructor(new Type[0]);
      if (constructor == null) {
        throw new Exception("the class \"" + Service.Class + "\" has no empty constructor");
      }
      ServiceInstance = (IPanService)constructor.Invoke(new object[0]);
      // The data manager and back-reference are assigned before Init, so Init can already use
      // them.
      ServiceInstance.DataManager = DataManager.GetInstance(DataManagerName);
      ServiceInstance.ApplicationService = this;
      ServiceInstance.Init();
      ServiceInstance.Start();
      IsOnline = true;
      Save();
    }

    public void Stop() {
      if (ServiceInstance != null) {
        ServiceInstance.Stop();
      }
      IsOnline = false;
      Save();
    }

    /// <summary>
    /// The first variable with an exactly matching Shortname is returned. A missing one is created,
    /// gets this service as owner, and is added to Variables so that later calls find it. Each
    /// value assignment saves through its property setter.
    /// </summary>
    public ApplicationServiceVar GetVar(string shortname, bool refresh = true) {
      ApplicationServiceVar variableObject = null;
      foreach (ApplicationServiceVar v in Variables) {
        if (v.Shortname == shortname) {
          variableObject = v;
          break;
        }
      }
      if (variableObject == null) {
        variableObject = Globals.DataManager.Create<ApplicationServiceVar>(true);
        variableObject.ApplicationService = this;
        variableObject.Shortname = shortname;
        variableObject.StringValue = null;
        variableObject.IntValue = null;
        variableObject.DateValue = null;
        Variables.Add(variableObject);
      }
      if (refresh) {
        variableObject.Refresh();
      }
      return variableObject;
    }

    /// <summary>
    /// The indexer always refreshes the variable before returning it.
    /// </summary>
    public ApplicationServiceVar this[string shortname] => GetVar(shortname);
  }
}
