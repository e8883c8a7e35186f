#pragma warning disable 1591

namespace NorvoFen.Mobile.Server.Controllers
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ProductController : ProductController
    {
        public T4MVC_ProductController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index(string id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Price(System.Nullable<System.Guid> id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Price, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult PriceDetail(string id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceDetail, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult PriceGraph(string id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceGraph, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult PriceMap(string id, double? latitud, double? longitud, int zoomLevel) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceMap, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "latitud", latitud);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "longitud", longitud);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "zoomLevel", zoomLevel);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult GetPrice(string id, int latitude, int longitude, string type) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.GetPrice, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "latitude", latitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "longitude", longitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "type", type);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Picture(string id, int number) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Picture, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "number", number);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Register(string barcode, decimal yourprice, decimal latitude, decimal longitude) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "barcode", barcode);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "yourprice", yourprice);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "latitude", latitude);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "longitude", longitude);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Register(NorvoFen.Mobile.Server.Models.RegisterProductModel productInfo) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "productInfo", productInfo);
            return callInfo;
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
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Badge(System.Guid id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Badge, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Stadistics() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Stadistics, null);
            return callInfo;
        }
    }
}

namespace NorvoFen.Mobile.Server.Controllers {
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ScanController : ScanController
    {
        public T4MVC_ScanController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index(NorvoFen.Mobile.Server.Models.DetailedScanModel model) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "model", model);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Index(NorvoFen.Mobile.Server.Models.DetailedScanModel model, System.Web.HttpPostedFileBase file) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "model", model);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "file", file);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult NoResults(string barcode) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.NoResults, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "barcode", barcode);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Try() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Try, null);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Try(NorvoFen.Mobile.Server.Models.ScanModel model) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Try, null);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "model", model);
            return callInfo;
        }
    }
}

#pragma warning restore 1591
