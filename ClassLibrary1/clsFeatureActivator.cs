/*
 * Adds a Quick Launch link titled "Quest" to a site page when the feature activates, and removes a
 * Quick Launch node with that title when it is deactivating. Both handlers open a fixed site
 * address and its web, save the navigation change with web.Update(), then dispose the web and the
 * site. Install and uninstall do nothing.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using System.Web;
using System.Security;



namespace ClassLibrary1
{
    public class clsFeatureActivator : SPFeatureReceiver
    {
        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }
        

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
        

        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPSite site = new SPSite("http://sharepoint-host.example:26421/sites/LearnSharePoint");
            SPWeb web = site.OpenWeb();

            SPNavigationNodeCollection linkList = web.Navigation.QuickLaunch;
            SPNavigationNode node = new SPNavigationNode("Quest",@"SitePages/PageA.aspx");
            // AddAsFirst puts the link at the top of Quick Launch, so activating twice leaves two
            // "Quest" nodes there.
            linkList.AddAsFirst(node);
            web.Update();
            web.Dispose();
            site.Dispose();
        }
        

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPSite site = new SPSite("http://sharepoint-host.example:26421/sites/LearnSharePoint");
            SPWeb web = site.OpenWeb();

            SPNavigationNodeCollection linkList = web.Navigation.QuickLaunch;

            foreach (SPNavigationNode node in linkList)
            {
                // Matching is by title only, so any node titled "Quest" qualifies, including one
                // the handler didn't add.
                if (node.Title == "Quest")
                {
                    linkList.Delete(node);
                    web.Update();
                    // Leaving at the first match means only one "Quest" node is removed per
                    // deactivation.
                    break;
                }
            }
            web.Dispose();
            site.Dispose();
        }
    }
}
