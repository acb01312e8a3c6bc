using System.Windows.Forms;
using Valtevel.Core.Model.FileSystem;

namespace Valtevel.Gui.Controls.Preview
{
    /// <summary>
    /// A preview can be built from a stored file, from bytes or from a file path.
    /// </summary>
    public interface IPreview
    {
        /// <summary>
        /// Determine if able to generate preview with this file
        /// </summary>
        /// <param name="file">ValteVel file participant</param>
        /// <returns>Able to render</returns>
        bool CanGeneratePreview(File file);

        /// <summary>
        /// Determine if able to generate preview with this extensions of file
        /// </summary>
        /// <param name="extension">ValteVel File Extensions (e.g: doc, xls, bmp, gif, png, jpg, ...)</param>
        /// <returns>Able to render</returns>
        bool CanGeneratePreview(string extension);

        /// <summary>
        /// Generates the preview
        /// </summary>
        /// <param name="file">ValteVel file participant</param>
        /// <returns>The control which creates the preview</returns>
        Control GeneratePreview(File file);

        /// <summary>
        /// Generates the preview
        /// </summary>
        /// <param name="file">byte representation of the file</param>
        /// <returns>The control which creates the preview</returns>
        Control GeneratePreview(byte[] file);

        /// <summary>
        /// Generates the preview
        /// </summary>
        /// <param name="fileName">File on the filesystem</param>
        /// <returns>The control which creates the preview</returns>
        Control GeneratePreview(string fileName);

        /// <summary>
        /// Dispose the handler
        /// </summary>
        /// <param name="control">Control created by that handler</param>
        void Dispose(Control control);
    }
}
