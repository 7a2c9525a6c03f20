/*
 * Sets up Ninject dependency injection for the MVC application. WebActivatorEx calls Start before
 * the application starts and calls Stop at shutdown. Start registers the per-request and Ninject
 * HTTP modules, then has the shared bootstrapper build the kernel through CreateKernel.
 * CreateKernel adds the bindings from RegisterServices and installs the kernel as MVC's dependency
 * resolver, which is how controllers such as AdminController receive their constructor arguments.
 */
using System;
using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;
using Ninject.Web.Common;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(TermProject.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(TermProject.App_Start.NinjectWebCommon), "Stop")]

namespace TermProject.App_Start
{
    using System;
    using System.Web;
    using Microsoft.Web.Infrastructure.DynamicModuleHelper;
    using Ninject;
    using Ninject.Web.Common;
    using System.Web.Mvc;
    using termProject.Models;

    public static class NinjectWebCommon 
    {
        /// <summary>
        /// Start and Stop share this one bootstrapper, so shutdown releases the same kernel that
        /// start-up created.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start() 
        {
            // Modules have to be registered dynamically before the application starts, which is
            // the window this pre-start hook runs in, so this happens before the kernel exists.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Components can ask for a factory that returns the kernel instead of depending on
                // the kernel directly.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                // TryGet returns null for types with no binding, so MVC falls back to creating
                // those types itself instead of failing.
                DependencyResolver.SetResolver(t => kernel.TryGet(t), t => kernel.GetAll(t));
                return kernel;
            }
            catch
            {
                // If setup fails part-way, the kernel is disposed before the exception is
                // rethrown, so no half-configured kernel is left behind.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            // Each interface maps to one concrete class. No scope is given, so Ninject creates a
            // new instance each time the interface is resolved.
            kernel.Bind<TermProject.Models.IHotelRepositry>().To<TermProject.Models.HotelRepositry>();
            kernel.Bind<TermProject.Models.IUserRepositry>().To<TermProject.Models.UserRepositry>();
            kernel.Bind<TermProject.Models.IFactoryRepository>().To<TermProject.Models.factoryRepository>();
            kernel.Bind<TermProject.Models.ICustomerRepository>().To<TermProject.Models.CustomerRepository>();
            kernel.Bind<TermProject.Models.IProductRepository>().To<TermProject.Models.ProductRepository>();
            kernel.Bind<TermProject.Models.IRatings>().To<TermProject.Models.RatingClass>();
            kernel.Bind<TermProject.Models.IChocolate>().To<TermProject.Models.AdminClass>();
            kernel.Bind<TermProject.Models.IHomeRepository>().To<TermProject.Models.HomeRepository>();
            kernel.Bind<IAdminDep>().To<AdminDep>();
            kernel.Bind<IloginInter>().To<loginInter>();
            kernel.Bind<ImainInjection>().To<mainInjection>();
            kernel.Bind<IplayerDep>().To<playerDep>();
            kernel.Bind<IrequestDep>().To<requestDep>();
        }        
    }
}
