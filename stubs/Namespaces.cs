// Stand-in for the namespaces of outside libraries: the Module1 files name std, ATL and
// boost::filesystem types with and without their namespace, and Module1.ViewAndProviders.cs opens
// the namespaces of the maker's managed libraries, none of which it uses.
global using ATL;
global using std;
global using boost.filesystem;

namespace FalcoTrainWPF { }
namespace FrameapplicationWPF { }
namespace MediatorDbusTrilib { }
namespace SiGUIframeworkDotNET { }
namespace SiTMFCToolsWPF { }
namespace SiTMFCToolsDotNET.AppUtilities { }
namespace SimTLCommDotNET { }
namespace boost.iostreams.detail { }
namespace falcotrainwpf { }
