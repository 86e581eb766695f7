// Stand-in for the Anthem AJAX library, which no registry here serves: callbacks become ordinary
// postbacks, so a control is always redrawn and a registered script runs when the page comes back.
using System;
using System.Web;
using System.Web.UI;

namespace Anthem
{
    public static class Manager
    {
        public static void RegisterStartupScript(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterStartupScript(type, key, script, true);
        }

        public static void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterClientScriptBlock(type, key, script, true);
        }
    }

    public class TextBox : System.Web.UI.WebControls.TextBox
    {
        public bool UpdateAfterCallBack { get; set; }
    }

    public class Calendar : System.Web.UI.WebControls.Calendar
    {
        public bool UpdateAfterCallBack { get; set; }
    }
}
