using System.CodeDom.Compiler;
using System.Diagnostics;
using T4MVC;

namespace NorvoFen.Mobile.Server.Controllers
{
    public partial class ProfileController
    {
        [GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Profile";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Profile";

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ProfileController() { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected ProfileController(Dummy d) { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ProfileController Actions { get { return MVC.Profile; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        static readonly ActionNamesClass s_actions = new ActionNamesClass();

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string Index = "Index";
            public readonly string Badge = "Badge";
            public readonly string Stadistics = "Stadistics";
        }
    }
}
