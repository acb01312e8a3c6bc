namespace Valtevel.Core.Model
{
    /// <summary>
    /// Describes an installed library; the version is that of the assembly the installer class
    /// lives in.
    /// </summary>
    public class PanInstaller
    {
        public virtual Version Version
        {
            get
            {
                var v = GetType().Assembly.GetName().Version;
                return new Version(v.Major, v.Minor, v.Build < 0 ? 0 : v.Build);
            }
        }
    }
}
