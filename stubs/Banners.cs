// Stand-in for taldario.Banners (not to be had): the window handle provider the setup registers.
namespace taldario.Banners.Helper
{
    public interface IWindowHandleProvider { }
    public class WindowHandleProvider : IWindowHandleProvider { }
}
