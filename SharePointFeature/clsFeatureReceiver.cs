/*
 * On activation, rewrites the parent web's title and description after saving its current title in
 * the web's property bag; on deactivation, restores that title and sets a disabled description.
 * Deactivation reads the key that activation writes.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Web.UI.WebControls;
using System.Web;


namespace SharePointFeature
{
    /// <summary> 
    /// This class handles events raised during feature receiver.
    /// </summary>

    public class clsFeatureReceiver : SPFeatureReceiver
    {
        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {

        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // The cast assumes the feature is web-scoped, so its parent is an SPWeb.
            SPWeb web = (SPWeb)properties.Feature.Parent;
            web.Description = "Click on the SiteActions to See how the custom page display";
            web.Properties["OriginalTitle"] = web.Title;
            web.Properties.Update();
            web.Title = "This Site now has the custom page display";
            web.Update();
        }


        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPWeb web = (SPWeb)properties.Feature.Parent;
            web.Description = "Custom Page display is  disabled";
            // Restores the title saved at activation under "OriginalTitle".
            web.Title = web.Properties["OriginalTitle"];
            web.Update();
        }
    }
}
