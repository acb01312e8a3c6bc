/*
 * Defines two TemplatePage variants. HtmlTemplate renders a named template file through
 * WebTemplates, with an optional object attached. CssTemplatePage is built from a base directory
 * and file name and turns on ExtendProperties.
 */
using Valtevel.Core;
using System;

namespace Valtevel.Web.Pages
{
    public class HtmlTemplate : TemplatePage
    {
        public object Object { get; set; }


        public HtmlTemplate(string templateFile, object obj = null)
        {
            this.Object = obj;
            this.TemplateFile = templateFile;
        }

        public override bool HasAccess => true;
        public override void HandleActions()
        {

        }

        public override string Render()
        {
            return WebTemplates.Render(this, TemplateFile, false);
        }
    }

    public class CssTemplatePage : TemplatePage
    {
        public CssTemplatePage() : base() { }
        public CssTemplatePage(string baseDir, string filename) : base(baseDir, filename)
        {
            // Only this constructor sets ExtendProperties; the parameterless one keeps the base
            // default.
            this.ExtendProperties = true;
        }
    }
}
