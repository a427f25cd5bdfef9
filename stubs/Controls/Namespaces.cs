// Small stand-ins for the namespaces gTrackBarCS, DOALabel, DOAShape and DOAShapeDLL of the outside control libraries,
// written from this program's callers: they are only named in using lines, and a namespace of another DLL needs a type to be seen.
namespace gTrackBarCS { internal class Ns { } }
namespace DOALabel { internal class Ns { } }
namespace DOAShape { internal class Ns { } }
namespace DOAShapeDLL { internal class Ns { } }
