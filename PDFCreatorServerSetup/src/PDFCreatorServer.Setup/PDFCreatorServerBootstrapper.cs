/*
 * Configures a SimpleInjector container for the server edition of the setup by overriding the base
 * bootstrapper's registration hooks. It binds the edition properties, the licensed product, the
 * ordered wizard workflow steps, the banner manager factory, the license checker builder and the
 * launch conditions, so shared setup code resolves server-specific parts.
 */
using EditionBase;
using taldario.PDFCreator.Setup.GUI.Banners;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.LicenseValidator.Interface.Data;
using PDFCreatorServer.Properties;
using SimpleInjector;

namespace PDFCreatorServer
{
    public class PDFCreatorServerBootstrapper : Bootstrapper
    {
        protected override void RegisterEditionProperties(Container container)
        {
            // The resource must equal "true" exactly (ordinal, case-sensitive), so "True" or an
            // empty value leaves offline-only activation off; the lambda runs once, on first
            // resolve.
            container.RegisterSingleton<IEditionProperties>(() => new ServerEditionProperties(Resources.OnlyOfflineActivation == "true"));
            container.RegisterSingleton<ILicensedProduct>(() => new LicensedProduct(Products.PdfCreatorServer));
        }

        protected override void RegisterWorkflowSteps(Container container)
        {
            // SimpleInjector yields collection items in registration order, so StartStepServer
            // comes first and FinalStep last.
            container.Collection.Register<IWorkflowStep>(
                typeof(StartStepServer),
                typeof(OfflineActivationStep),
                typeof(ServiceConfigStepServer),
                typeof(CheckForRunningAppsStep),
                typeof(ProgressStep),
                typeof(ErrorStep),
                typeof(FinalStep)
                );
        }

        protected override void RegisterBannerManagerFactory(Container container)
        {
            container.RegisterSingleton<IBannerManagerFactory, DefaultBannerManagerFactory>();
        }

        protected override void RegisterLicenseChecker(Container container)
        {
            container.RegisterSingleton<ILicenseCheckerBuilder, LicenseCheckerBuilder>();
        }

        protected override void RegisterLaunchConditions(Container container)
        {
            container.Collection.Register<ILaunchCondition>(
                typeof(InCompatibleProgramIsInstalledLaunchCondition),
                typeof(CheckEditionUpdateOrExitLaunchCondition)
            );
        }
    }
}
