/*
 * Empty service user that PanApplicationListener.Login returns for the guest name with an empty
 * password.
 */
namespace Valtevel.Net
{
    public class Guest : IServiceUser
    {
        public Guest()
        {

        }
    }
}
