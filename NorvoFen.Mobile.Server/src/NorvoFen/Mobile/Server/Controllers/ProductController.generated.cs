using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Mvc;
using T4MVC;

namespace NorvoFen.Mobile.Server.Controllers
{
    public partial class ProductController
    {
        [GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Product";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Product";

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ProductController() { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected ProductController(Dummy d) { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToAction(ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoute(callInfo.RouteValueDictionary);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToActionPermanent(ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoutePermanent(callInfo.RouteValueDictionary);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult Index()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult Price()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Price, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult PriceDetail()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceDetail, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult PriceGraph()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceGraph, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult PriceMap()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PriceMap, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult GetPrice()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.GetPrice, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult Picture()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Picture, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionResult Register()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register, null);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ProductController Actions { get { return MVC.Product; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_Index IndexParams { get { return s_params_Index; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_Price PriceParams { get { return s_params_Price; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_PriceDetail PriceDetailParams { get { return s_params_PriceDetail; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_PriceGraph PriceGraphParams { get { return s_params_PriceGraph; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_PriceMap PriceMapParams { get { return s_params_PriceMap; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_GetPrice GetPriceParams { get { return s_params_GetPrice; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_Picture PictureParams { get { return s_params_Picture; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_Register RegisterParams { get { return s_params_Register; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }

        static readonly ActionNamesClass s_actions = new ActionNamesClass();
        static readonly ActionParamsClass_Index s_params_Index = new ActionParamsClass_Index();
        static readonly ActionParamsClass_Price s_params_Price = new ActionParamsClass_Price();
        static readonly ActionParamsClass_PriceDetail s_params_PriceDetail = new ActionParamsClass_PriceDetail();
        static readonly ActionParamsClass_PriceGraph s_params_PriceGraph = new ActionParamsClass_PriceGraph();
        static readonly ActionParamsClass_PriceMap s_params_PriceMap = new ActionParamsClass_PriceMap();
        static readonly ActionParamsClass_GetPrice s_params_GetPrice = new ActionParamsClass_GetPrice();
        static readonly ActionParamsClass_Picture s_params_Picture = new ActionParamsClass_Picture();
        static readonly ActionParamsClass_Register s_params_Register = new ActionParamsClass_Register();
        static readonly ViewsClass s_views = new ViewsClass();

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string Index = "Index";
            public readonly string Price = "Price";
            public readonly string PriceDetail = "PriceDetail";
            public readonly string PriceGraph = "PriceGraph";
            public readonly string PriceMap = "PriceMap";
            public readonly string GetPrice = "GetPrice";
            public readonly string Picture = "Picture";
            public readonly string Register = "Register";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string Index = "Index";
            public const string Price = "Price";
            public const string PriceDetail = "PriceDetail";
            public const string PriceGraph = "PriceGraph";
            public const string PriceMap = "PriceMap";
            public const string GetPrice = "GetPrice";
            public const string Picture = "Picture";
            public const string Register = "Register";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_Index
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_Price
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_PriceDetail
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_PriceGraph
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_PriceMap
        {
            public readonly string id = "id";
            public readonly string latitud = "latitud";
            public readonly string longitud = "longitud";
            public readonly string zoomLevel = "zoomLevel";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_GetPrice
        {
            public readonly string id = "id";
            public readonly string latitude = "latitude";
            public readonly string longitude = "longitude";
            public readonly string type = "type";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_Picture
        {
            public readonly string id = "id";
            public readonly string number = "number";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_Register
        {
            public readonly string barcode = "barcode";
            public readonly string yourprice = "yourprice";
            public readonly string latitude = "latitude";
            public readonly string longitude = "longitude";
            public readonly string productInfo = "productInfo";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();

            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }

            public class _ViewNamesClass
            {
                public readonly string Price = "Price";
                public readonly string PriceDetail = "PriceDetail";
                public readonly string Register = "Register";
                public readonly string Registered = "Registered";
            }

            public readonly string Price = "~/Views/Product/Price.cshtml";
            public readonly string PriceDetail = "~/Views/Product/PriceDetail.cshtml";
            public readonly string Register = "~/Views/Product/Register.cshtml";
            public readonly string Registered = "~/Views/Product/Registered.cshtml";
        }
    }
}
