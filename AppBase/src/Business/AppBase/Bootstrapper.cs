/*
 * Builds the Simple Injector registrations for the setup application. RegisterApplication runs a
 * fixed sequence of private helpers, five abstract hooks that an edition subclass supplies, and a
 * long list of direct interface-to-implementation registrations. Registrations only describe how
 * to build objects: apart from the Lazy wrapper, the thread map and the factory delegates, nothing
 * is constructed here, and the delegates run later, on resolution. RegisterSingleton gives one
 * shared instance per container, while plain Register creates a new instance on each resolve.
 * Because the container is created with default options, registering a service type a second time,
 * including from a hook, throws instead of replacing it.
 */
using taldario.Obsidian;
using taldario.Obsidian.Interaction;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.Manager;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Helper;
using taldario.PDFCreator.Setup.Helper.Translations;
using SimpleInjector;
using SystemInterface;
using SystemInterface.IO;
using SystemInterface.Microsoft.Win32;
using SystemWrapper;
using SystemWrapper.IO;
using SystemWrapper.Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Threading;
using WixSharp.UI;
using DirectoryObjectPicker = taldario.PDFCreator.Setup.GUI.ViewModels.DirectoryObjectPicker;
using HashHelper = taldario.PDFCreator.Setup.Shared.Helper.HashHelper;
using IDirectoryObjectPicker = taldario.PDFCreator.Setup.GUI.ViewModels.IDirectoryObjectPicker;
using IHashHelper = taldario.PDFCreator.Setup.Shared.Helper.IHashHelper;
using IKernel32 = taldario.PDFCreator.Setup.Shared.Helper.IKernel32;
using IPrinterHelper = taldario.PDFCreator.Setup.Shared.Helper.IPrinterHelper;
using Tools = taldario.PDFCreator.Setup.Shared.Helper.Tools;
using WindowHandleProvider = taldario.Banners.Helper.WindowHandleProvider;

namespace EditionBase
{
    /// <summary>
    /// Subclasses provide edition-specific services through the abstract hooks. The caller passes a
    /// fresh container and must call RegisterApplication before resolving anything, because Simple
    /// Injector locks the container on first resolution.
    /// </summary>
    public abstract class Bootstrapper
    {
        /// <summary>
        /// The order of calls does not decide which dependencies are available, since objects are
        /// only built on resolution after all registrations are in. What matters is that each
        /// service type is registered exactly once.
        /// </summary>
        public void RegisterApplication(Container container)
        {
            RegisterTranslation(container);

            RegisterFileLocations(container);
            RegisterSystemInterfaces(container);

            RegisterEditionProperties(container);

            RegisterLicenseChecker(container);

            RegisterBannerManagerFactory(container);

            RegisterWorkflowSteps(container);
            RegisterInteractionRequestPerThread(container);
            RegisterLaunchConditions(container);

            RegisterProcessStarter(container);

            RegisterUpdateManager(container);

            RegisterFileSystemWrappers(container);
            RegisterWixSharpSetup(container);

            // Transient, so each resolve builds a new ErrorStep, whereas UserInputHelper below is
            // one instance shared by all consumers.
            container.Register<IErrorStep, ErrorStep>();

            container.RegisterSingleton<IUserInputHelper, UserInputHelper>();

            container.Register<IMainWindowLauncher, MainWindowLauncher>();
            container.Register<IInstallCheckRunner, InstallCheckRunner>();

            container.RegisterSingleton<ISetupStatusProvider, SetupStatusProvider>();

            container.RegisterSingleton<IDefaultInstallPathProvider, DefaultInstallPathProvider>();

            container.RegisterSingleton<ISetupParamsHelper, SetupParamsHelper>();

            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Helper.IInnoSetupHelper, taldario.PDFCreator.Setup.Shared.Helper.InnoSetupHelper>();

            container.RegisterSingleton<ISetupRunner, SetupRunner>();

            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Helper.IPDFCreatorVersionHelper, PDFCreatorVersionHelper>();
            // GetType() returns the runtime subclass, so AssemblyHelper receives the edition's
            // assembly rather than this base class's. It is evaluated inside the delegate, on
            // first resolution.
            container.RegisterSingleton<IAssemblyHelper>(() => new AssemblyHelper(GetType().Assembly));

            container.Register<IInteractionInvoker, InteractionInvoker>();

            container.RegisterSingleton<IPdfArchitectTool, PdfArchitectTool>();
            container.RegisterSingleton<IPrinterInstaller, PrinterInstaller>();
            container.Register<taldario.PDFCreator.Setup.Shared.Helper.ILicenseStatusHelper, taldario.PDFCreator.Setup.Shared.Helper.LicenseStatusHelper>();
            container.Register<taldario.PDFCreator.Setup.GUI.Commands.IUrlOpenCommand, taldario.PDFCreator.Setup.GUI.Commands.UrlOpenCommand>();
            container.Register<taldario.PDFCreator.Setup.Shared.Helper.ITerminalServerDetection, taldario.PDFCreator.Setup.Shared.Helper.TerminalServerDetection>();

            container.Register<IChromeOfferHelper, ChromeOfferHelper>();

            container.RegisterSingleton<taldario.Banners.Helper.IWindowHandleProvider, WindowHandleProvider>();

            container.RegisterSingleton<IMutexHelper, MutexHelper>();
            container.RegisterSingleton<IDirectoryObjectPicker, DirectoryObjectPicker>();
            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Helper.ILicenseKeySyntaxChecker, taldario.PDFCreator.Setup.Shared.Helper.LicenseKeySyntaxChecker>();
            container.RegisterSingleton<IPrinterHelper, taldario.PDFCreator.Setup.Shared.Helper.PrinterHelper>();
            container.RegisterSingleton<ISettingsBackup, SettingsBackup>();
            container.RegisterSingleton<IHashHelper, HashHelper>();
            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Interfaces.ITools, Tools>();
            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Helper.IAppSearchWrapper, taldario.PDFCreator.Setup.Shared.Helper.AppSearchWrapper>();
            container.RegisterSingleton<taldario.PDFCreator.Setup.Shared.Helper.IMsiHelper, taldario.PDFCreator.Setup.Shared.Helper.MsiHelper>();
            container.Register<IServiceLogonCheckHelper, ServiceLogonCheckHelper>();
            container.Register<ICommandLineHelper, CommandLineHelper>();
            container.Register<IVerySilentInstaller, VerySilentInstaller>();
            container.RegisterSingleton<IKernel32, taldario.PDFCreator.Setup.Shared.Helper.Kernel32>();
            container.Register<IInstallDirectoryHelper, InstallDirectoryHelper>();
            container.RegisterSingleton<ILoggingHelper, LoggingHelper>();
        }

        private void RegisterWixSharpSetup(Container container)
        {
            // The GenericSetup is built only when the Lazy's Value is first read. That lets the
            // MSI path be looked up from the container after registration has finished, through
            // whichever IRuntimeFileLocationProvider RegisterFileLocations chose.
            var lazyGenericSetup = new Lazy<GenericSetup>(() => {
                var msiFilePath = container.GetInstance<IRuntimeFileLocationProvider>().MsiFilePath;
                return new GenericSetup(msiFilePath, true);
            });
            // The wrapper receives the Lazy itself, so creating the wrapper does not yet touch the
            // file location provider.
            container.RegisterSingleton<IWixSharpSetup>(() => new GenericSetupWrapper(lazyGenericSetup));
        }

        private void RegisterFileSystemWrappers(Container container)
        {
            container.RegisterSingleton<IDirectory, DirectoryWrap>();
            container.RegisterSingleton<IPath, PathWrap>();
            container.RegisterSingleton<IFile, FileWrap>();
            container.RegisterSingleton<IRegistry, RegistryWrap>();
        }

        private void RegisterUpdateManager(Container container)
        {
            container.Register<IUpdateManager, UpdateManager>();
            container.Register<taldario.PDFCreator.Setup.Shared.Helper.IDownloader, taldario.PDFCreator.Setup.Shared.Helper.WebClientDownloader>();
        }

        private void RegisterProcessStarter(Container container)
        {
            container.RegisterSingleton<IProcessStarter, ProcessStarter>();
            // The initializer runs whenever the container itself creates a ProcessStarter. As
            // IProcessStarter is a singleton, that is once per container, and whatever the call
            // returns is discarded.
            container.RegisterInitializer<ProcessStarter>(ps => SystemUtility.InitializeShellAsync());
        }

        private void RegisterTranslation(Container container)
        {
            // One singleton registration is added under both the interface and the concrete type,
            // so resolving either yields the same TranslationFactory. Two separate
            // RegisterSingleton calls would create two instances.
            var factoryRegistration = Lifestyle.Singleton.CreateRegistration(
                () => new Translatable.TranslationFactory(null), container);

            container.AddRegistration(typeof(Translatable.ITranslationFactory), factoryRegistration);
            container.AddRegistration(typeof(Translatable.TranslationFactory), factoryRegistration);
            container.RegisterSingleton<ITranslationHelper, TranslationHelper>();
            container.RegisterSingleton<ITranslationUpdater, TranslationUpdater>();
        }

        /// <summary>
        /// Each hook receives the same container and must not register a service type already
        /// registered in this class.
        /// </summary>
        protected abstract void RegisterEditionProperties(Container container);

        protected abstract void RegisterWorkflowSteps(Container container);

        protected abstract void RegisterBannerManagerFactory(Container container);

        protected abstract void RegisterLicenseChecker(Container container);

        protected abstract void RegisterLaunchConditions(Container container);

        //Register Type based on value of DebugHelper.IsDebugging
        private void RegisterFileLocations(Container container)
        {
            // The choice is fixed at registration time; a later change of DebugHelper.IsDebugging
            // does not switch providers.
            if (DebugHelper.IsDebugging)
                container.RegisterSingleton<IRuntimeFileLocationProvider, DebugRuntimeFileLocationProvider>();
            else
                container.RegisterSingleton<IRuntimeFileLocationProvider, RuntimeFileLocationProvider>();
        }

        private void RegisterInteractionRequestPerThread(Container container)
        {
            // Captured by the delegate below, so the map lives as long as the container.
            var threadMapping = new Dictionary<Thread, IInteractionRequest>();
            // Registered as transient, yet the delegate returns a cached instance per thread. Two
            // resolves on the UI thread return the same InteractionRequest, while the first
            // resolve on a worker thread creates and stores a new one.
            container.Register<IInteractionRequest>(() =>
            {
                var currentThread = Thread.CurrentThread;
                if (threadMapping.ContainsKey(currentThread))
                    return threadMapping[currentThread];

                var interactionRequest = new InteractionRequest();
                threadMapping[currentThread] = interactionRequest;
                return interactionRequest;
            });
        }

        private void RegisterSystemInterfaces(Container container)
        {
            // Transient, so each consumer gets its own EnvironmentWrap.
            container.Register<IEnvironment, EnvironmentWrap>();
        }
    }
}
