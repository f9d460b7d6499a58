/*
 * Builds a SimpleInjector container through PDFCreatorServerBootstrapper.RegisterApplication and
 * checks two things about it. The first test checks that the container verifies and yields the
 * server setup's workflow steps in a fixed order. The second checks that IInteractionRequest gives
 * one instance per thread.
 */
using EditionBase;
using taldario.Obsidian.Interaction;
using taldario.PDFCreator.Setup.GUI.Workflow;
using SimpleInjector;
using System.Linq;
using System.Threading;
using Xunit;

namespace PDFCreatorServer.Tests
{
    public class PDFCreatorServerBootstrapperTest
    {
        /// <summary>
        /// Each test composes its own container, so nothing registered or resolved in one test can
        /// reach the other.
        /// </summary>
        private static Container ComposeServerSetup()
        {
            var container = new Container();
            new PDFCreatorServerBootstrapper().RegisterApplication(container);
            return container;
        }

        [Fact]
        public void ServerSetupVerifiesAndHandsOutItsWorkflowStepsInOrder()
        {
            var container = ComposeServerSetup();
            // Verify builds every registration up front, so a missing or broken dependency fails
            // here rather than at first use.
            container.Verify();

            var steps = new SimpleServiceLocator(container).GetAllInstances<IWorkflowStep>();

            // Assert.Equal compares the two sequences element by element, so a swapped, missing or
            // extra step fails the test, and ErrorStep must come between ProgressStep and
            // FinalStep.
            Assert.Equal(new[]
            {
                typeof(StartStepServer), typeof(OfflineActivationStep), typeof(ServiceConfigStepServer),
                typeof(CheckForRunningAppsStep), typeof(ProgressStep), typeof(ErrorStep), typeof(FinalStep)
            }, steps.Select(step => step.GetType()));
        }

        [Fact]
        public void InteractionRequestIsOneInstancePerThread()
        {
            var container = ComposeServerSetup();
            var onThisThread = container.GetInstance<IInteractionRequest>();
            IInteractionRequest onOtherThread = null;
            var otherThread = new Thread(() => onOtherThread = container.GetInstance<IInteractionRequest>());
            otherThread.Start();
            // Join makes sure onOtherThread has been assigned before the assertions read it.
            otherThread.Join();

            // Getting the same object again on this thread rules out a transient registration, and
            // getting a different one on the other thread rules out a singleton.
            Assert.Same(onThisThread, container.GetInstance<IInteractionRequest>());
            Assert.NotNull(onOtherThread);
            Assert.NotSame(onThisThread, onOtherThread);
        }
    }
}
