// Stand-in for the WixSharp package (not served here; it drives Windows Installer): the setup's MSI wrapper, which installs nothing.
namespace WixSharp.UI
{
    public class GenericSetup
    {
        public GenericSetup(string msiFile, bool enableLogging) { }
    }
}
