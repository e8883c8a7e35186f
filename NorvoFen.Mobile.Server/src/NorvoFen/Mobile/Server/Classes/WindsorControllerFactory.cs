using System;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.MicroKernel;

namespace NorvoFen.Mobile.Server.Classes
{
    /// <summary>
    /// Resolves the controllers from the container, so their properties are filled.
    /// </summary>
    public class WindsorControllerFactory : DefaultControllerFactory
    {
        private readonly IKernel kernel;

        public WindsorControllerFactory(IKernel kernel)
        {
            this.kernel = kernel;
        }

        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            if (controllerType == null)
            {
                return base.GetControllerInstance(requestContext, controllerType);
            }
            return (IController)kernel.Resolve(controllerType);
        }

        public override void ReleaseController(IController controller)
        {
            kernel.ReleaseComponent(controller);
        }
    }
}
