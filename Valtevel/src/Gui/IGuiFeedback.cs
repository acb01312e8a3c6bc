/*
 * Feedback contract for progress and log messages; SetProgress accepts a null progress.
 */
namespace Valtevel.Gui
{
    public interface IGuiFeedback
    {
        int Progress { get; set; }

        void Log(string msg);

        void SetProgress(int? progress, string info = null);
    }
}
