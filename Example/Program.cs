// Does SharePoint's part for both features and the page.
using System;
using System.Web;
using System.Web.Hosting;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;

/// <summary>
/// Derives from MarshalByRefObject because CreateApplicationHost builds this class in a new ASP.NET
/// app domain and hands Main a proxy to it.
/// </summary>
class Program : MarshalByRefObject
{
    static void Main()
    {
        SPWeb quest = new SPSite("http://sharepoint-host.example:26421/sites/LearnSharePoint").OpenWeb();
        var activator = new ClassLibrary1.clsFeatureActivator();
        // These properties carry no Feature, yet the tests show the activator still changes this
        // site's quick launch.
        activator.FeatureActivated(new SPFeatureReceiverProperties());
        Print("Quest activated", quest);
        activator.FeatureDeactivating(new SPFeatureReceiverProperties());
        Print("Quest deactivated", quest);

        SPWeb web = new SPSite("http://localhost/sites/Example").OpenWeb();
        // The title is set first because the receiver stores the title it finds as OriginalTitle,
        // as the tests check.
        web.Title = "Example";
        var properties = new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = web } };
        var receiver = new SharePointFeature.clsFeatureReceiver();
        receiver.FeatureActivated(properties);
        Print("Custom page activated", web);
        receiver.FeatureDeactivating(properties);
        Print("Custom page deactivated", web);

        // Appending ".." makes the parent of the program's folder the application's physical root,
        // where _Default.aspx is looked up.
        string folder = AppDomain.CurrentDomain.BaseDirectory + "..";
        ((Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", folder)).Serve();
    }

    static void Print(string when, SPWeb web)
    {
        // OriginalTitle is null until the receiver sets it, and concatenation prints null as
        // empty.
        Console.WriteLine(when + ": " + web.Title + " / " + web.Description + " / " + web.Properties["OriginalTitle"]);
        foreach (SPNavigationNode node in web.Navigation.QuickLaunch)
            Console.WriteLine("  " + node.Title + " -> " + node.Url);
    }

    public void Serve()
    {
        // This runs in the hosted domain and writes the rendered page to the console, with an
        // empty query string.
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest("_Default.aspx", "", Console.Out));
    }
}
