using System.Linq;
using System.Web;
using System.Web.Optimization;

namespace NorvoFen.Mobile.Server
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            // Both patterns go into one bundle, so the norvofen scripts load after jQuery and can
            // extend it; the wildcard matches any 1.x version file present.
            bundles.Add(new ScriptBundle("~/bundles/jquery").Include(
                        "~/Scripts/jquery-1.*")
                       // clientside extensions and prototypes
                       .Include("~/Scripts/norvofen-*"));

            bundles.Add(new ScriptBundle("~/bundles/jqueryui").Include(
                       "~/Scripts/jquery-ui*"));

            // Path pins the Highcharts 2.2.1 folder; upgrading the library means changing this
            // path or the bundle comes out empty.
            bundles.Add(new ScriptBundle("~/bundles/highstock").Include(
                        "~/Scripts/Highcharts-2.2.1/js/highstock*"));

            // Unobtrusive and validate scripts share one bundle so pages needing client validation
            // include a single reference.
            bundles.Add(new ScriptBundle("~/bundles/jqueryval").Include(
                        "~/Scripts/jquery.unobtrusive*",
                        "~/Scripts/jquery.validate*"));

            // Use the development version of Modernizr to develop with and learn from. Then, when you're
            // ready for production, use the build tool at http://modernizr.com to pick only the tests you need.
            bundles.Add(new ScriptBundle("~/bundles/modernizr").Include(
                        "~/Scripts/modernizr-*"));

            // map
            bundles.Add(new ScriptBundle("~/bundles/jquerymaps").Include(
                        "~/Scripts/jquery.ui.map.js"));

            // mobile
            bundles.Add(new ScriptBundle("~/bundles/jquerymobile").Include(
                        "~/Scripts/jquery.mobile*"));

            // Bundle names under ~/Content keep relative image URLs in the CSS resolving against
            // the same folder.
            bundles.Add(new StyleBundle("~/Content/site").Include(
                "~/Content/site.css"));

            bundles.Add(new StyleBundle("~/Content/norvofencss").Include(
                        "~/Content/norvofen*"));

            bundles.Add(new StyleBundle("~/Content/mobilecss").Include(
                        "~/Content/jquery.mobile*"));
        }
    }
}
