/*
 * Describes a widget belonging to a module. It gives a short display name and resolves its icons
 * either from a URI argument or from embedded resources.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Uri;
using Valtevel.Properties;
using System.Linq;

namespace Valtevel.Core.Model {

  [DbTable(Name = "Widgets")]
  public class Widget : PersistentObject {

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public long Id { get; set; }

    [DbColumn]
    public string Name { get; set; }
    
    [DbReference(MyField = "moduleId", ToField = "id")]
    public Module Module { get; set; }

    /// <summary>
    /// DisplayName wins when set. Otherwise the last dot-separated part of Name is used, so
    /// "Core.Clock" gives "Clock".
    /// </summary>
    public string Shortname => DisplayName ?? Name.Split('.').LastOrDefault();

    [DbColumn]
    public string DisplayName { get; set; }

    [DbColumn]
    public string ImageName { get; set; }

    /// <summary>
    /// If ImageName plus "_16x16" parses as a URI argument, the image comes from executing it.
    /// Otherwise it is looked up as a resource, with a default image used when none is found. The
    /// 32x32 variant works the same way.
    /// </summary>
    public override System.Drawing.Image Image_16x16 => UriArgument.CanParse(ImageName + "_16x16") ? UriArgument.Execute<System.Drawing.Image>(new System.Uri(ImageName + "_16x16")) : (System.Drawing.Image)(Resources.ResourceManager.GetObject(ImageName + "_16x16") ?? Resources.Image_16x16);
    public override System.Drawing.Image Image_32x32 => UriArgument.CanParse(ImageName + "_32x32") ? UriArgument.Execute<System.Drawing.Image>(new System.Uri(ImageName + "_32x32")) : (System.Drawing.Image)(Resources.ResourceManager.GetObject(ImageName + "_32x32") ?? Resources.Image_32x32);

  }

}
