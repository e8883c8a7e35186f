// Stand-in for System.Web.Optimization, which is not served here: it holds the bundles that
// BundleConfig registers, each a virtual path and the file patterns it includes.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
            Includes = new List<string>();
        }

        public string Path { get; private set; }

        public IList<string> Includes { get; private set; }

        public Bundle Include(params string[] virtualPaths)
        {
            foreach (var virtualPath in virtualPaths) Includes.Add(virtualPath);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle>
    {
    }

    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles { get { return bundles; } }
    }
}
