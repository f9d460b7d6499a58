/*
 * Entry logic shared by edition executables. It takes a factory for the edition's Bootstrapper,
 * fills a new container and exposes it through the common service locator. It then maps
 * interaction types to views, sets the window and overlay factories, runs the setup workflow and
 * turns its result into the process exit code. Any exception along this path is caught and shown
 * in a message box.
 */
using CommonServiceLocator;
using NLog;
using taldario.Obsidian.Interaction;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Views;
using SimpleInjector;
using System;
using System.Security;
using System.Windows.Controls.Primitives;

namespace EditionBase
{
    public class ProgramBase
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static void Main(string[] args, Func<Bootstrapper> getBootstrapperFunc)
        {
            try
            {
                var container = new Container();

                var bootstrapper = getBootstrapperFunc();
                bootstrapper.RegisterApplication(container);

                // Verify builds every registration to surface wiring errors, which costs startup
                // time, so it runs only under an attached debugger.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    container.Verify();
                }

                ServiceLocator.SetLocatorProvider(() => new SimpleServiceLocator(container));

                ViewRegistry.RegisterInteraction(typeof(MessageInteraction), typeof(MessageView));
                ViewRegistry.RegisterInteraction(typeof(ProxySettingsInteraction), typeof(ProxySettingsView));
                ViewRegistry.RegisterInteraction(typeof(UpdateDownloadInteraction), typeof(UpdateDownloadView));
                ViewRegistry.RegisterInteraction(typeof(ShowMarkdownInteraction), typeof(MarkdownView));

                ViewRegistry.WindowFactory = new DelegateWindowFactory(content =>
                {
                    // A window is resolved from the container for each interaction shown as a
                    // window, and the view becomes its content.
                    var window = container.GetInstance<InteractionHostWindow>();

                    window.Content = content;
                    return window;
                });

                ViewRegistry.OverlayFactory = new DelegateOverlayFactory(content =>
                {
                    var childWindow = new MahApps.Metro.SimpleChildWindow.ChildWindow
                    {
                        Content = content,
                    };
                    childWindow.MouseLeftButtonDown += (sender, arg) =>
                    {
                        // Raises MainWindow.BubbledDragEvent from the overlay on each left press,
                        // so that event is also reported for presses inside an overlay.
                        childWindow.RaiseEvent(new System.Windows.RoutedEventArgs(MainWindow.BubbledDragEvent));
                    };
                    return childWindow;
                });

                var setupWorkflow = container.GetInstance<taldario.PDFCreator.Setup.GUI.SetupWorkflow>();
                Environment.ExitCode = (int)setupWorkflow.Run(args);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Setup was cancelled or ran into an unexpected error\r\n" +
                                               ex.Message + "\r\n\r\n" + ex.StackTrace);
            }
        }
    }
}
