/*
 * Traces the ASP.NET page lifecycle by writing one line of HTML to the response from each page and
 * Button1 event handler, so the order of lines in the returned page shows the order in which the
 * events fired. Page_Load tells a first request from a postback, and Page_LoadComplete also prints
 * the runtime page type and its two base types. The response is the only thing the handlers share.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LifeCycle
{
    public partial class LifeCyclePage : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            Response.Write("in Page_PreInit - beginning of Page initialization<br/>");
        }

        protected void Page_InitComplete(object sender, EventArgs e)
        {
            Response.Write("in Page_InitComplete - initialization of Page and its controls is complete<br/>");
        }

        protected void Page_PreLoad(object sender, EventArgs e)
        {
            Response.Write("in Page_PreLoad - ViewState and PostBack data have been processed and loaded into controls<br/>");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // IsPostBack is false on the first GET and true when the form is submitted, for
            // example by Button1; on a postback Button1_Click fires after Page_Load and
            // Button1_Load.
            if (IsPostBack)
                Response.Write("in Page_Load for PostBack<br/>");
            else
                Response.Write("in Page_Load for initial get request<br/>");
        }

        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // This separator and the one written by Button1_Load bracket the postback event phase,
            // so on a button press Button1_Click appears between them.
            Response.Write("====================<br />");
            Response.Write("in Page_LoadComplete<br/>");

            // GetType returns the class ASP.NET compiles from the page markup rather than
            // LifeCyclePage itself, so its first base is LifeCyclePage and its second is
            // System.Web.UI.Page.
            System.Type type = this.GetType();

            Response.Write("<br/>");
            Response.Write("page type is " + type.Name + "<br/>");
            Response.Write("derived from " + type.BaseType.ToString() + "<br/>");
            Response.Write("derived from " + type.BaseType.BaseType.ToString() + "<br/>");
            Response.Write("<br/>");

        }

        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            Response.Write("in Page_PreRenderComplete<br/>");
        }

        protected void Page_SaveStateComplete(object sender, EventArgs e)
        {
            Response.Write("in Page_SaveStateComplete<br/>");
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Write("in Button1_Click<br/>");
        }

        protected void Button1_Disposed(object sender, EventArgs e)
        {

        }

        protected void Button1_Init(object sender, EventArgs e)
        {
            Response.Write("in Button1_Init<br/>");
        }

        protected void Button1_Load(object sender, EventArgs e)
        {
            Response.Write("in Button1_Load - Button loaded into Page<br/>");
            Response.Write("====================<br />");
        }

        protected void Button1_PreRender(object sender, EventArgs e)
        {
            Response.Write("in Button1_PreRender<br/>");
        }

        protected void Button1_Unload(object sender, EventArgs e)
        {

        }

    }
}
