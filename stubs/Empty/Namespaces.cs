// Stand-in for the LitJson and Google.ProtocolBuffers libraries: imported by the scripts, nothing in them is called.
namespace LitJson { public class JsonData { } }
namespace Google.ProtocolBuffers { public class ByteString { } }
