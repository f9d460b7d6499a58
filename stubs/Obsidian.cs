// Stand-in for taldario.Obsidian, the maker's interaction library (not to be had): only the members the setup calls.
using System;
using System.Collections.Generic;
using System.Windows;

namespace taldario.Obsidian
{
    public interface IInteractionInvoker { }
    public class InteractionInvoker : IInteractionInvoker { }
}

namespace taldario.Obsidian.Interaction
{
    public interface IInteractionRequest { }
    public class InteractionRequest : IInteractionRequest { }
}

namespace taldario.Obsidian.Trigger
{
    public static class ViewRegistry
    {
        private static readonly Dictionary<Type, Type> Views = new Dictionary<Type, Type>();

        public static DelegateWindowFactory WindowFactory { get; set; }

        public static DelegateOverlayFactory OverlayFactory { get; set; }

        public static void RegisterInteraction(Type interaction, Type view)
        {
            Views[interaction] = view;
        }
    }

    public class DelegateWindowFactory
    {
        public DelegateWindowFactory(Func<object, Window> createWindow) { }
    }

    public class DelegateOverlayFactory
    {
        public DelegateOverlayFactory(Func<object, FrameworkElement> createOverlay) { }
    }
}
