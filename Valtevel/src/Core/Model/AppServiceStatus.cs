/*
 * Running state of an application service: stopped is 0, started is 1.
 */
namespace Valtevel.Core.Model
{
    public enum AppServiceStatus
    {
        Stopped = 0,

        Started = 1
    }
}
