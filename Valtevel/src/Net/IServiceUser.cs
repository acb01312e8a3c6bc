namespace Valtevel.Net
{
    /// <summary>
    /// Marks who a command of the application protocol runs for (a User or a Guest).
    /// </summary>
    public interface IServiceUser
    {
    }
}
