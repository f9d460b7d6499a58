// Stand-in for taldario.PDFCreator.Setup.Shared, the setup's shared library (not to be had): only the members the setup calls.
// The licence types are empty: they hold no key and pass no check.
using taldario.LicenseValidator.Interface.Data;

namespace taldario.PDFCreator.Setup.Shared
{
    public interface IEditionProperties { }
    public class ServerEditionProperties : IEditionProperties
    {
        public ServerEditionProperties(bool onlyOfflineActivation) { }
    }

    public interface ILicensedProduct { }
    public class LicensedProduct : ILicensedProduct
    {
        public LicensedProduct(Products product) { }
    }

    public interface ILicenseCheckerBuilder { }
    public class LicenseCheckerBuilder : ILicenseCheckerBuilder { }
}

namespace taldario.PDFCreator.Setup.Shared.Interfaces
{
    public interface ITools { }
}

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public class Tools : Interfaces.ITools { }
    public interface IPDFCreatorVersionHelper { }
    public interface IInnoSetupHelper { }
    public class InnoSetupHelper : IInnoSetupHelper { }
    public interface ILicenseStatusHelper { }
    public class LicenseStatusHelper : ILicenseStatusHelper { }
    public interface ITerminalServerDetection { }
    public class TerminalServerDetection : ITerminalServerDetection { }
    public interface ILicenseKeySyntaxChecker { }
    public class LicenseKeySyntaxChecker : ILicenseKeySyntaxChecker { }
    public interface IPrinterHelper { }
    public class PrinterHelper : IPrinterHelper { }
    public interface IHashHelper { }
    public class HashHelper : IHashHelper { }
    public interface IAppSearchWrapper { }
    public class AppSearchWrapper : IAppSearchWrapper { }
    public interface IMsiHelper { }
    public class MsiHelper : IMsiHelper { }
    public interface IKernel32 { }
    public class Kernel32 : IKernel32 { }
    public interface IDownloader { }
    public class WebClientDownloader : IDownloader { }
}
