/*
 * Tests run the feature activator, the feature receiver and the page's load handler against the
 * in-memory sites and compare text snapshots of their effects. They share sites through SPSite's
 * static dictionary, so what one test leaves on a web is visible to later tests and later runs in
 * the process.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using Xunit;

// One class: xunit runs these one at a time on the shared sites.
public class FeatureTests
{
    /// <summary>
    /// Each run adds another Home node to this shared list, so the assertions compare against the
    /// snapshot taken before activation rather than a fixed list.
    /// </summary>
    readonly SPNavigationNodeCollection quickLaunch = new SPSite("http://sharepoint-host.example:26421/sites/LearnSharePoint").OpenWeb().Navigation.QuickLaunch;

    /// <summary>
    /// For example, Quest added ahead of one Home node gives "Quest SitePages/PageA.aspx,Home
    /// default.aspx".
    /// </summary>
    string Nodes() => string.Join(",", quickLaunch.Cast<SPNavigationNode>().Select(n => n.Title + " " + n.Url));

    [Fact]
    public void ActivatorAddsQuestFirstAndDeletesIt()
    {
        quickLaunch.AddAsFirst(new SPNavigationNode("Home", "default.aspx"));
        string before = Nodes();
        var activator = new ClassLibrary1.clsFeatureActivator();
        activator.FeatureActivated(new SPFeatureReceiverProperties());
        Assert.Equal("Quest SitePages/PageA.aspx," + before, Nodes());
        activator.FeatureDeactivating(new SPFeatureReceiverProperties());
        Assert.Equal(before, Nodes());
        // With no "Quest" node, nothing changes.
        activator.FeatureDeactivating(new SPFeatureReceiverProperties());
        Assert.Equal(before, Nodes());
    }

    [Fact]
    public void ReceiverSetsTitleAndRestoresTheOriginal()
    {
        SPWeb web = new SPSite("http://localhost/sites/Tests").OpenWeb();
        var properties = new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = web } };
        var receiver = new SharePointFeature.clsFeatureReceiver();
        // After activation the title changes but OriginalTitle keeps "Tests", and deactivation
        // puts that value back as the title.
        Func<string> state = () => web.Title + "|" + web.Description + "|" + web.Properties["OriginalTitle"];
        web.Title = "Tests";
        receiver.FeatureActivated(properties);
        Assert.Equal("This Site now has the custom page display|Click on the SiteActions to See how the custom page display|Tests", state());
        receiver.FeatureDeactivating(properties);
        Assert.Equal("Tests|Custom Page display is  disabled|Tests", state());
    }

    /// <summary>
    /// Subclassing gives access to the protected labels and OnLoad; outside page parsing the labels
    /// are null, so Load creates them before calling OnLoad.
    /// </summary>
    class Page : ClassLibrary1._Default
    {
        public string Load()
        {
            lblSiteQuestion = new Label();
            lblSiteAnswer = new Label();
            OnLoad(EventArgs.Empty);
            return lblSiteQuestion.Text + "|" + lblSiteAnswer.Text;
        }
    }

    [Fact]
    public void PageLoadFillsBothLabels()
    {
        Assert.Equal(" How can we implement behind code in SharePoint ?| We need to register the behind DLL in GAC", new Page().Load());
    }
}
