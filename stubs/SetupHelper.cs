// Stand-in for taldario.PDFCreator.Setup.Helper, the setup's helper library (not to be had): only the types the setup registers.
namespace taldario.PDFCreator.Setup.Helper
{
    public interface ICommandLineHelper { }
    public class CommandLineHelper : ICommandLineHelper { }
}

namespace taldario.PDFCreator.Setup.Helper.Translations
{
    public interface ITranslationHelper { }
    public class TranslationHelper : ITranslationHelper { }
    public interface ITranslationUpdater { }
    public class TranslationUpdater : ITranslationUpdater { }
}
