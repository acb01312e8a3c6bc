/*
 * Contract for a view with widgets: InitWidgets builds them, RefreshWidgets updates them.
 */
namespace Valtevel.Core.Uri
{
    public interface IDashable
    {
        void InitWidgets();

        void RefreshWidgets();
    }
}
