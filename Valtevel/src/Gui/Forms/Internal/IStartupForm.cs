/*
 * Contract for a startup form showing an application name, a version, an icon and two levels of
 * progress, each with its own text. The version is write-only. SetProgress and SetSubProgress set
 * a value and its text in one call.
 */
using System;
using System.Drawing;

namespace Valtevel.Gui.Forms.Internal
{
    public interface IStartupForm
    {
        int Progress { get; set; }

        int SubProgress { get; set; }

        Version Version { set; }

        string ApplicationName { get; set; }

        string InfoText { get; set; }

        string SubInfoText { get; set; }

        Icon Icon { get; set; }

        void Show();

        void Refresh();

        void Close();

        void SetProgress(int progress, string text);

        void SetSubProgress(int progress, string text);
    }
}
