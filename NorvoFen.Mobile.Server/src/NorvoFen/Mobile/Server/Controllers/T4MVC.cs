#pragma warning disable 1591

namespace NorvoFen.Mobile.Server.Controllers
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ProductController : ProductController
    {
        public T4MVC_ProductController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index(string id) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            return split;
        }

        public override System.Web.Mvc.ActionResult Price(System.Nullable<System.Guid> id) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Price, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            return split;
        }

        public override System.Web.Mvc.ActionResult PriceDetail(string id) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceDetail, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            return split;
        }

        public override System.Web.Mvc.ActionResult PriceGraph(string id) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceGraph, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            return split;
        }

        public override System.Web.Mvc.ActionResult PriceMap(string id, double? latitud, double? longitud, int zoomLevel) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceMap, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "latitud", latitud);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "longitud", longitud);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "zoomLevel", zoomLevel);
            return split;
        }

        public override System.Web.Mvc.ActionResult GetPrice(string id, int latitude, int longitude, string type) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.GetPrice, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "latitude", latitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "longitude", longitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "type", type);
            return split;
        }

        public override System.Web.Mvc.ActionResult Picture(string id, int number) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Picture, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "number", number);
            return split;
        }

        public override System.Web.Mvc.ActionResult Register(string barcode, decimal yourprice, decimal latitude, decimal longitude) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "barcode", barcode);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "yourprice", yourprice);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "latitude", latitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "longitude", longitude);
            return split;
        }

        public override System.Web.Mvc.ActionResult Register(NorvoFen.Mobile.Server.Models.RegisterProductModel productInfo) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "productInfo", productInfo);
            return split;
        }
    }
}

namespace NorvoFen.Mobile.Server.Controllers
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ProfileController : ProfileController
    {
        public T4MVC_ProfileController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index() {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            return split;
        }

        public override System.Web.Mvc.ActionResult Badge(System.Guid id) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Badge, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "id", id);
            return split;
        }

        public override System.Web.Mvc.ActionResult Stadistics() {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Stadistics, null);
            return split;
        }
    }
}

namespace NorvoFen.Mobile.Server.Controllers {
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ScanController : ScanController
    {
        public T4MVC_ScanController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index(NorvoFen.Mobile.Server.Models.DetailedScanModel model) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "model", model);
            return split;
        }

        public override System.Web.Mvc.ActionResult Index(NorvoFen.Mobile.Server.Models.DetailedScanModel model, System.Web.HttpPostedFileBase file) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "model", model);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "file", file);
            return split;
        }

        public override System.Web.Mvc.ActionResult NoResults(string barcode) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.NoResults, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "barcode", barcode);
            return split;
        }

        public override System.Web.Mvc.ActionResult Try() {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Try, null);
            return split;
        }

        public override System.Web.Mvc.ActionResult Try(NorvoFen.Mobile.Server.Models.ScanModel model) {
            T4MVC_System_Web_Mvc_ActionResult split = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Try, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(split.RouteValueDictionary, "model", model);
            return split;
        }
    }
}

#pragma warning restore 1591
