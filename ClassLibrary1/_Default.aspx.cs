/*
 * Code-behind for a SharePoint layouts page that puts fixed question and answer text into two
 * labels on load.
 */
using System;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint;

namespace ClassLibrary1
{
   
    public partial class _Default : LayoutsPageBase
    {

        /// <summary>
        /// Runs on every request, postbacks included, so both labels are reset each time.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            lblSiteQuestion.Text = " How can we implement behind code in SharePoint ?";

            lblSiteAnswer.Text = " We need to register the behind DLL in GAC";

        }
    }
}
