/*
 * Represents one running program instance as a row in the Applications table, and manages its
 * start and stop. Start finds or creates the row, marks it online with version and user, and saves
 * it before it tries to open a listener. Stop works on Globals.Application rather than on any
 * returned object, so the result of Start must be stored there first. Stop marks the row offline,
 * clears its endpoint, stops every linked service, and then waits briefly for the listener to
 * finish.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Threading;
using Valtevel.Net;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Valtevel.Core.Model {

  [DbTable(Name = "Applications")]
  public class Application : PersistentObject {

    /// <summary>
    /// Desktop rows ("Application") are looked up by the current user's id as well as by name,
    /// while "Server" rows are shared by name across users. Any other type throws. For example,
    /// ("Server", "x") queries type = 'Server' AND name = 'x'. If no row matches, a new one is
    /// saved with an empty service list.
    /// </summary>
    public static Application GetOrCreateApplicationByTypeAndName(string type, string applicationName) {
      Application application = null;
      // Doubling single quotes lets a name such as O'Neil sit inside the quoted SQL literal as
      // O''Neil.
      var escapedName = applicationName?.Replace("'", "''");
      if (type == "Application") {
        application = Globals.DataManager.GetEntityWhere<Application>($"userId = {Globals.User.Id} AND type = '{type}' AND name = '{escapedName}'");
      } else if (type == "Server") {
        application = Globals.DataManager.GetEntityWhere<Application>($"type = '{type}' AND name = '{escapedName}'");
      } else {
        throw new Exception("Unsupported application type '" + type + "' for '" + applicationName + "'!");
      }
      if (application == null) {
        application = new Application();
        application.Name = applicationName;
        application.Type = type;
        // Only desktop rows are tied to a single user, and Stop keeps the User on those rows.
        application.IsUniqueUser = type == "Application";
        application.Services = new List<ApplicationService>();
        application.Save();
      }
      return application;
    }

    public static Application Start(Version version, string applicationType, string applicationName) {

      // get application from database or create a new one
      var application = GetOrCreateApplicationByTypeAndName(applicationType, applicationName);

      // Version and user are saved first, so the record is updated even if the listener below
      // fails.
      application.IsOnline = true;
      application.Version = version.ToString();
      application.User = Globals.User;
      application.Save();

      if (Globals.EnableAppListener) {
        try {
          bool server = applicationType == "Server";
          // A server listens on PanServerPort with a last argument of 0, and a client listens on
          // PanClientPort with 100. A construction failure is logged and not rethrown, so Start
          // still returns the application.
          application.PanApplicationListener = new PanApplicationListener(application, server ? Globals.PanServerPort : Globals.PanClientPort, server ? 0 : 100);
        } catch (Exception e) {
          Globals.Logger.LogException(e);
        }
      }
      return application;
    }

    public static void Stop() {

      Globals.Logger.Notice("Stopping Application...");

      Globals.Application.IsOnline = false;

      // Desktop rows keep their user because the user-scoped lookup in
      // GetOrCreateApplicationByTypeAndName matches on userId, and clearing it would stop that row
      // from being found again.
      if (!Globals.Application.IsUniqueUser) {
        Globals.Application.User = null;
      }
      Globals.Application.Port = null;
      Globals.Application.Ip = null;
      Globals.Application.Save();

      // Services stop after the offline state is saved.
      Globals.Application.StopServices();



      // shutting down the application listener
      if (Globals.Application.PanApplicationListener != null) {
        // The loop polls up to 100 times at 10 ms, about one second. After that Stop returns
        // whether or not the listener reports stopped.
        int repCount = 0;
        Globals.Application.PanApplicationListener.Stop();
        while (!Globals.Application.PanApplicationListener.IsStopped && repCount < 100) {
          System.Threading.Thread.Sleep(10);
          repCount++;
        }
      }
    }

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public int Id { get; set; }

    [DbReference(MyField = "userId", ToField = "id")]
    public User User { get; set; }

    [DbColumn]
    public string Name { get; set; }

    [DbColumn]
    public string Version { get; set; }

    [DbColumn]
    public string Type { get; set; }

    [DbColumn]
    public bool IsOnline { get; set; }

    [DbColumn]
    public bool IsUniqueUser { get; set; }

    [DbColumn]
    public string Ip { get; set; }

    [DbColumn]
    public int? Port { get; set; }

    [DbList(MyField = "id", ToField = "appId")]
    public List<ApplicationService> Services { get; set; }

    public PanApplicationListener PanApplicationListener { get; set; }

    public bool IsServer => Type == "Server";
    /// <summary>
    /// IsDesktop and IsApplication test the same type string.
    /// </summary>
    public bool IsDesktop => Type == "Application";
    public bool IsApplication => Type == "Application";

    /// <summary>
    /// Services must not be null here. A row without a Service definition is logged and skipped,
    /// and a disabled row is only logged. A failure while starting one service is logged, and the
    /// loop carries on with the next service.
    /// </summary>
    public void StartServices() {
      foreach (ApplicationService service in Services) {

        try {

          if (service.Service == null) {
            Globals.Logger.Error("No Service instance assigned to service " + service.Name + "!");
            continue;
          }

          if (service.IsEnabled) {
            Globals.Logger.Info("Starting Service " + service.Name + " (" + service.Service.Class + ")");
            try {
              service.Start();
            } catch (Exception e) {
              Globals.Logger.Error("Unable to start service " + service.Service.Name + ": " + e.Message);
              Globals.Logger.LogException(e);
            }
          } else {
            Globals.Logger.Info("Skipping Service " + service.Name + " (" + service.Service.Class + ")");
          }
        } catch (Exception ex) {
          Globals.Logger.LogException(ex);
          continue;
        }
      }
    }

    public void StopServices() {
      // Stop is called on every service, including disabled ones and ones that were never started.
      // ApplicationService.Stop only stops an instance if one exists.
      foreach (ApplicationService service in Services) {

        // A null Service is logged without a class; any failure in Stop is caught below.
        Globals.Logger.Info("Stopping Service " + service.Name + " (" + service.Service?.Class + ")");
        try {
          service.Stop();
        } catch (Exception e) {
          Globals.Logger.Error("Unable to stop service " + service.Name + ": " + e.Message);
          Globals.Logger.LogException(e);
        }
      }
    }
  }
}
