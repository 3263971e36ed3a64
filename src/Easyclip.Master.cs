/*
 * Master page code-behind exposing the head and CPH_WebSite content placeholders, the server form
 * and a Telerik script manager, which the framework wires from markup by matching IDs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace WebApplication1
{
    public class Easyclip : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected Telerik.Web.UI.RadScriptManager RadScriptManagerEasyclip;
        protected ContentPlaceHolder CPH_WebSite;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
