namespace ClassLibrary1
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.Label lblSiteQuestion;
        protected global::System.Web.UI.WebControls.Label lblSiteAnswer;
    }
}
