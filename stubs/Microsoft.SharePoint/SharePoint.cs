// Stand-in for SharePoint, a host program that no registry serves: only the members this project
// calls. Sites live in memory while the process runs, so Update has nothing to save
// and Dispose nothing to free.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.SharePoint.Navigation;

namespace Microsoft.SharePoint
{
    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);
        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);
        public abstract void FeatureInstalled(SPFeatureReceiverProperties properties);
        public abstract void FeatureUninstalling(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; set; }
    }

    public class SPFeature
    {
        public object Parent { get; set; }
    }

    public class SPSite
    {
        static readonly Dictionary<string, SPWeb> webs = new Dictionary<string, SPWeb>();
        readonly SPWeb web;

        public SPSite(string url)
        {
            // An unknown URL yields a new empty web here, whereas SharePoint throws
            // FileNotFoundException.
            if (!webs.TryGetValue(url, out web))
                webs[url] = web = new SPWeb();
        }

        /// <summary>
        /// This returns the same SPWeb on every call, whereas SharePoint's OpenWeb creates a new
        /// SPWeb object each time, which is why changes made here show up without Update.
        /// </summary>
        public SPWeb OpenWeb() { return web; }
        public void Dispose() { }
    }

    public class SPWeb
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public SPPropertyBag Properties { get; } = new SPPropertyBag();
        public SPNavigation Navigation { get; } = new SPNavigation();
        public void Update() { }
        public void Dispose() { }
    }

    public class SPPropertyBag : StringDictionary
    {
        public void Update() { }
    }
}

namespace Microsoft.SharePoint.Navigation
{
    public class SPNavigation
    {
        public SPNavigationNodeCollection QuickLaunch { get; } = new SPNavigationNodeCollection();
    }

    public class SPNavigationNodeCollection : IEnumerable
    {
        readonly List<SPNavigationNode> nodes = new List<SPNavigationNode>();
        public void AddAsFirst(SPNavigationNode node) { nodes.Insert(0, node); }
        public void Delete(SPNavigationNode node) { nodes.Remove(node); }
        // List's enumerator throws once the list is changed under it.
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class SPNavigationNode
    {
        public SPNavigationNode(string title, string url) { Title = title; Url = url; }
        public string Title { get; }
        public string Url { get; }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class LayoutsPageBase : System.Web.UI.Page { }
}
