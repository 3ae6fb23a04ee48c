#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelmeLix.Grpc {
#region Messages

/// <summary>
/// enums
/// ********************** ///
/// </summary>
public enum QueuesDownstreamRequestType {
  [pbr::OriginalName("PollRequestTypeUnknown")] PollRequestTypeUnknown = 0,
  [pbr::OriginalName("Get")] Get = 1,
  [pbr::OriginalName("AckAll")] AckAll = 2,
  [pbr::OriginalName("AckRange")] AckRange = 3,
  /// <summary>
  /// The member is spelled NackAll, but the attribute keeps the schema spelling NAckAll, so text
  /// and JSON forms use NAckAll.
  /// </summary>
  [pbr::OriginalName("NAckAll")] NackAll = 4,
  [pbr::OriginalName("NAckRange")] NackRange = 5,
  [pbr::OriginalName("ReQueueAll")] ReQueueAll = 6,
  [pbr::OriginalName("ReQueueRange")] ReQueueRange = 7,
  [pbr::OriginalName("ActiveOffsets")] ActiveOffsets = 8,
  [pbr::OriginalName("TransactionStatus")] TransactionStatus = 9,
  [pbr::OriginalName("CloseByClient")] CloseByClient = 10,
  [pbr::OriginalName("CloseByServer")] CloseByServer = 11,
}

#endregion

}

#endregion Designer generated code
