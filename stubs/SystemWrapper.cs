// Stand-in for the SystemWrapper package (SystemInterface and SystemWrapper; not served here): the wrappers the setup registers.
namespace SystemInterface
{
    public interface IEnvironment { }
}

namespace SystemInterface.IO
{
    public interface IDirectory { }
    public interface IPath { }
    public interface IFile { }
}

namespace SystemInterface.Microsoft.Win32
{
    public interface IRegistry { }
}

namespace SystemWrapper
{
    public class EnvironmentWrap : SystemInterface.IEnvironment { }
}

namespace SystemWrapper.IO
{
    /// <summary>
    /// Empty here; the package's wrappers forward to System.IO.
    /// </summary>
    public class DirectoryWrap : SystemInterface.IO.IDirectory { }
    public class PathWrap : SystemInterface.IO.IPath { }
    public class FileWrap : SystemInterface.IO.IFile { }
}

namespace SystemWrapper.Microsoft.Win32
{
    public class RegistryWrap : SystemInterface.Microsoft.Win32.IRegistry { }
}
