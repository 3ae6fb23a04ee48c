/*
 * Protobuf-generated enum of per-message stream request kinds; each number is the wire value, and
 * OriginalName records the schema name.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelmeLix.Grpc {
#region Messages

public enum StreamRequestType {
  /// <summary>
  /// Zero is the proto3 default, so an unset type field reads as Unknown; the schema name keeps a
  /// prefix the C# name drops.
  /// </summary>
  [pbr::OriginalName("StreamRequestTypeUnknown")] Unknown = 0,
  [pbr::OriginalName("ReceiveMessage")] ReceiveMessage = 1,
  [pbr::OriginalName("AckMessage")] AckMessage = 2,
  [pbr::OriginalName("RejectMessage")] RejectMessage = 3,
  [pbr::OriginalName("ModifyVisibility")] ModifyVisibility = 4,
  [pbr::OriginalName("ResendMessage")] ResendMessage = 5,
  [pbr::OriginalName("SendModifiedMessage")] SendModifiedMessage = 6,
}

#endregion

}

#endregion Designer generated code
