/*
 * Passes URIs between processes over .NET Remoting on a named IPC port: a process that calls
 * Register serves UriHandler objects, and GetHandler returns a proxy whose HandleUri parses and
 * executes the URI in the serving process. Both setup methods report failure by writing the
 * exception message to debug output and returning false or null.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace Valtevel.Core.Uri
{
   public class UriHandler : MarshalByRefObject
   {
      const string IPC_CHANNEL_NAME = "panurichannel";

      public static bool Register()
      {
         bool result = false;
         try { 
            IDictionary properties = new Hashtable();
            properties["portName"] = IPC_CHANNEL_NAME;
            // With exclusive use, a second process cannot open the same port, so Register fails
            // there and returns false.
            properties["exclusiveAddressUse"] = true;
            using (var identity = WindowsIdentity.GetCurrent())
               properties["authorizedGroup"] = identity.Name;
            var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low };
            IpcServerChannel serverChannel = new IpcServerChannel(properties, serverProvider);
            ChannelServices.RegisterChannel(serverChannel, true);
            // SingleCall creates a new UriHandler for each remote call, so no state survives
            // between calls.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(UriHandler), "UriHandler", WellKnownObjectMode.SingleCall);
            result = true;
         }
         catch (Exception ex) { System.Diagnostics.Debug.WriteLine(ex.Message); }
         return result;
      }

      public static UriHandler GetHandler()
      {
         UriHandler result = null;
         try
         {
            IpcClientChannel clientChannel = new IpcClientChannel();
            ChannelServices.RegisterChannel(clientChannel, true);
            String remoteServerUri = string.Format("ipc://{0}/UriHandler", IPC_CHANNEL_NAME);
            // Connect only builds a proxy; if no process serves the port, the failure appears on
            // the first call such as HandleUri, not here.
            result = (UriHandler)RemotingServices.Connect(typeof(UriHandler), remoteServerUri);
         }
         catch (Exception ex) { System.Diagnostics.Debug.WriteLine(ex.Message); }
         return result;
      }

      public bool HandleUri(System.Uri uri)
      {
         var args = new UriArgument(uri);
         args.Execute();
         return true;
      }
   }
}
