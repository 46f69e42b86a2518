namespace LifeCycle
{
    public partial class LifeCyclePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
