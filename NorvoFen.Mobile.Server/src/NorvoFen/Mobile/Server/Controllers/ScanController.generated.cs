using System.CodeDom.Compiler;
using System.Diagnostics;
using T4MVC;

namespace NorvoFen.Mobile.Server.Controllers
{
    public partial class ScanController
    {
        [GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Scan";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Scan";

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ScanController() { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected ScanController(Dummy d) { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ScanController Actions { get { return MVC.Scan; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        static readonly ActionNamesClass s_actions = new ActionNamesClass();

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string Index = "Index";
            public readonly string NoResults = "NoResults";
            public readonly string Try = "Try";
        }
    }
}
