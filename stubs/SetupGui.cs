// Stand-in for taldario.PDFCreator.Setup.GUI, the setup's WPF wizard library (not to be had): only the members the setup calls.
// The wizard itself is not rebuilt: SetupWorkflow shows nothing, and the registered services are empty.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using WixSharp.UI;

namespace taldario.PDFCreator.Setup.GUI
{
    public enum ExitCode { Success }

    public class SetupWorkflow
    {
        public ExitCode Run(string[] args) => ExitCode.Success;
    }

    public static class DebugHelper
    {
        public static bool IsDebugging => Debugger.IsAttached;
    }

    public static class SystemUtility
    {
        public static void InitializeShellAsync() { }
    }

    public interface IRuntimeFileLocationProvider
    {
        string MsiFilePath { get; }
    }

    public class RuntimeFileLocationProvider : IRuntimeFileLocationProvider
    {
        public string MsiFilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.msi");
    }

    public class DebugRuntimeFileLocationProvider : IRuntimeFileLocationProvider
    {
        public string MsiFilePath => Path.GetFullPath("Setup.msi");
    }

    public interface IAssemblyHelper { }
    public class AssemblyHelper : IAssemblyHelper
    {
        public AssemblyHelper(Assembly assembly) { }
    }

    public interface IWixSharpSetup { }
    public class GenericSetupWrapper : IWixSharpSetup
    {
        public GenericSetupWrapper(Lazy<GenericSetup> genericSetup) { }
    }

    public interface IUserInputHelper { }
    public class UserInputHelper : IUserInputHelper { }
    public interface IMainWindowLauncher { }
    public class MainWindowLauncher : IMainWindowLauncher { }
    public interface IInstallCheckRunner { }
    public class InstallCheckRunner : IInstallCheckRunner { }
    public interface ISetupStatusProvider { }
    public class SetupStatusProvider : ISetupStatusProvider { }
    public interface IDefaultInstallPathProvider { }
    public class DefaultInstallPathProvider : IDefaultInstallPathProvider { }
    public interface ISetupParamsHelper { }
    public class SetupParamsHelper : ISetupParamsHelper { }
    public interface ISetupRunner { }
    public class SetupRunner : ISetupRunner { }
    public interface IPdfArchitectTool { }
    public class PdfArchitectTool : IPdfArchitectTool { }
    public interface ISettingsBackup { }
    public class SettingsBackup : ISettingsBackup { }
    public interface IInstallDirectoryHelper { }
    public class InstallDirectoryHelper : IInstallDirectoryHelper { }
    public interface ILoggingHelper { }
    public class LoggingHelper : ILoggingHelper { }
    public interface IProcessStarter { }
    public class ProcessStarter : IProcessStarter { }
    public interface IChromeOfferHelper { }
    public interface IServiceLogonCheckHelper { }
    public class PDFCreatorVersionHelper : Shared.Helper.IPDFCreatorVersionHelper { }
}

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public class ChromeOfferHelper : IChromeOfferHelper { }
    public class ServiceLogonCheckHelper : IServiceLogonCheckHelper { }
    public interface IMutexHelper { }
    public class MutexHelper : IMutexHelper { }
}

namespace taldario.PDFCreator.Setup.GUI.Installer
{
    public interface IPrinterInstaller { }
    public class PrinterInstaller : IPrinterInstaller { }
    public interface IVerySilentInstaller { }
    public class VerySilentInstaller : IVerySilentInstaller { }
}

namespace taldario.PDFCreator.Setup.GUI.Manager
{
    public interface IUpdateManager { }
    public class UpdateManager : IUpdateManager { }
}

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public interface IDirectoryObjectPicker { }
    public class DirectoryObjectPicker : IDirectoryObjectPicker { }
}

namespace taldario.PDFCreator.Setup.GUI.Commands
{
    public interface IUrlOpenCommand { }
    public class UrlOpenCommand : IUrlOpenCommand { }
}

namespace taldario.PDFCreator.Setup.GUI.Interactions
{
    public class MessageInteraction { }
    public class ProxySettingsInteraction { }
    public class UpdateDownloadInteraction { }
    public class ShowMarkdownInteraction { }
}

namespace taldario.PDFCreator.Setup.GUI.Views
{
    public class MessageView { }
    public class ProxySettingsView { }
    public class UpdateDownloadView { }
    public class MarkdownView { }
    public class InteractionHostWindow : Window { }

    public class MainWindow : Window
    {
        public static readonly RoutedEvent BubbledDragEvent = EventManager.RegisterRoutedEvent(
            "BubbledDrag", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainWindow));
    }
}

namespace taldario.PDFCreator.Setup.GUI.Banners
{
    public interface IBannerManagerFactory { }
    public class DefaultBannerManagerFactory : IBannerManagerFactory { }
}

namespace taldario.PDFCreator.Setup.GUI.LaunchConditions
{
    public interface ILaunchCondition { }
    public class InCompatibleProgramIsInstalledLaunchCondition : ILaunchCondition { }
    public class CheckEditionUpdateOrExitLaunchCondition : ILaunchCondition { }
}

namespace taldario.PDFCreator.Setup.GUI.Workflow
{
    public interface IWorkflowStep { }
    public interface IErrorStep { }
    public class ErrorStep : IErrorStep, IWorkflowStep { }
    public class StartStepServer : IWorkflowStep { }
    public class OfflineActivationStep : IWorkflowStep { }
    public class ServiceConfigStepServer : IWorkflowStep { }
    public class CheckForRunningAppsStep : IWorkflowStep { }
    public class ProgressStep : IWorkflowStep { }
    public class FinalStep : IWorkflowStep { }
}
