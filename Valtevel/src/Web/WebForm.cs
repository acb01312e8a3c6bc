/*
 * Holds the settings of an HTML form that belongs to a page and builds its markup on demand
 * through Html. Method defaults to post. The action and class attributes and a hidden input are
 * written only when their properties are non-empty.
 */
namespace Valtevel.Web {
using Valtevel.Core.Data;

public class WebForm {

    public IWebPage Owner { get; set; }
    public IPersistent PersistentObject { get; set; }


    public string Method { get; set; }
    public string Target { get; set; }

    public string CssClass { get; set; }

    public string Action { get; set; }
    

    public WebForm(IWebPage owner) {
        Owner = owner;
        Method = "post";
    }

    public string Html { 
        get {

            string html = "";

            html = html + "<form method=\"" + Method + "\"";
            html += string.IsNullOrEmpty(Target) ? "" : "action=\"" + Target + "\"";
            html += string.IsNullOrEmpty(CssClass) ? "" : "class=\"" + CssClass + "\"";
            html += ">";

            // This hidden field is named "action" and carries Action; it is separate from the
            // form's action attribute, which comes from Target.
            html += string.IsNullOrEmpty(Action) ? "" : "<input type=\"hidden\" name=\"action\" value=\"" + Action + "\" />";


            html += "TODO!";

            html += "</form>";


            return html;
        }
    
    }



}
}
