/*
 * Builds, once per process, the protobuf file descriptor from which the training messages in this
 * namespace read their metadata. The static constructor decodes an embedded base64 serialized
 * descriptor. It passes that descriptor to FileDescriptor.FromGeneratedCode, together with the
 * Error, Common and Course file descriptors it depends on and a table of CLR types, parsers and
 * property names. Each message class then fetches its own MessageDescriptor by position from
 * Descriptor.MessageTypes, so the order of that table and the indices the message classes use must
 * stay aligned.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Proto {

/// <summary>Holder for reflection information generated from tc.proto</summary>
public static class TcReflection {

  #region Descriptor
  /// <summary>File descriptor for tc.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Any access to this static property first runs the static constructor, so callers never see
    // the field before it is assigned. If construction throws, the access surfaces as a
    // TypeInitializationException instead.
    get { return descriptor; }
  }
  /// <summary>
  /// Only the static constructor below writes this field.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this at most once, before the first use of a static member, so the reflection
  /// data is built lazily the first time Descriptor is touched.
  /// </summary>
  static TcReflection() {
    // The chunks are joined in order into one base64 text holding a serialized file descriptor.
    // Altering, reordering or dropping any chunk makes Convert.FromBase64String throw a
    // FormatException or makes the descriptor parse fail. Either way, every later caller gets a
    // TypeInitializationException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cgh0Yy5wcm90bxoLZXJyb3IucHJvdG8aDGNvbW1vbi5wcm90bxoMY291cnNl",
          "LnByb3RvIjAKGlRyYWluTG9hZENvdXJzZVRlbXBsYXRlUmVxEhIKCmNvdXJz",
          "ZUNvZGUYASABKAkinAEKG1RyYWluTG9hZENvdXJzZVRlbXBsYXRlUmVzcBIW",
          "CgJyYxgBIAEoDjIKLkVycm9yQ29kZRIXCgZjb3Vyc2UYAiABKAsyBy5Db3Vy",
          "c2USIAoIc2VjdGlvbnMYAyADKAsyDi5Db3Vyc2VTZWN0aW9uEhQKDGVuZFRp",
          "bWVzdGFtcBgEIAEoAxIUCgxsb2dTZXNzaW9uSUQYBSABKA0iOQoRQ291cnNl",
          "U2NvcmVSZWNvcmQSFQoNc2NvcmVJdGVtQ29kZRgBIAEoCRINCgVjb3VudBgC",
          "IAEoDSI6ChBDb3Vyc2VUaW1lUmVjb3JkEhUKDW9wZXJhdGlvbkNvZGUYASAB",
          "KAkSDwoHc2Vjb25kcxgCIAEoDSKIAQoOVHJhaW5GaW5pc2hSZXESEgoKY291",
          "cnNlQ29kZRgBIAEoCRIoCgxzY29yZVJlY29yZHMYAiADKAsyEi5Db3Vyc2VT",
          "Y29yZVJlY29yZBImCgt0aW1lUmVjb3JkcxgDIAMoCzIRLkNvdXJzZVRpbWVS",
          "ZWNvcmQSEAoIZGV2aWNlSUQYBCABKAkisQEKFVRyYWluU2VjdGlvblNjb3Jl",
          "SW5mbxI2CgVpdGVtcxgBIAMoCzInLlRyYWluU2VjdGlvblNjb3JlSW5mby5T",
          "ZWN0aW9uU2NvcmVJdGVtGmAKEFNlY3Rpb25TY29yZUl0ZW0SEQoJc2VjdGlv",
          "bklEGAEgASgNEhMKC3NlY3Rpb25OYW1lGAIgASgJEhAKCGdldFNjb3JlGAMg",
          "ASgNEhIKCnRvdGFsU2NvcmUYBCABKA0iogEKF1RyYWluRGltZW5zaW9uU2Nv",
          "cmVJbmZvEjoKBWl0ZW1zGAEgAygLMisuVHJhaW5EaW1lbnNpb25TY29yZUlu",
          "Zm8uRGltZW5zaW9uU2NvcmVJdGVtGksKEkRpbWVuc2lvblNjb3JlSXRlbRIf",
          "CgdkaW1UeXBlGAEgASgOMg4uRGltZW5zaW9uVHlwZRIUCgxzY29yZVBlcmNl",
          "bnQYAiABKA0ieQoTVHJhaW5TY29yZVRyZW5kSW5mbxIyCgVpdGVtcxgBIAMo",
          "CzIjLlRyYWluU2NvcmVUcmVuZEluZm8uU2NvcmVUcmVuZEl0ZW0aLgoOU2Nv",
          "cmVUcmVuZEl0ZW0SDQoFaW5kZXgYASABKA0SDQoFc2NvcmUYAiABKA0iuAEK",
          "F1RyYWluRGltZW5zaW9uVHJlbmRJbmZvEh8KB2RpbVR5cGUYASABKA4yDi5E",
          "aW1lbnNpb25UeXBlEjoKBWl0ZW1zGAIgAygLMisuVHJhaW5EaW1lbnNpb25U",
          "cmVuZEluZm8uRGltZW5zaW9uVHJlbmRJdGVtGkAKEkRpbWVuc2lvblRyZW5k",
          "SXRlbRINCgVpbmRleBgBIAEoDRINCgVzY29yZRgCIAEoDRIMCgR0aW1lGAMg",
          "ASgJIocCChRUcmFpbkVycm9yRGV0YWlsSW5mbxINCgVzY29yZRgBIAEoDRI0",
          "CgVpdGVtcxgCIAMoCzIlLlRyYWluRXJyb3JEZXRhaWxJbmZvLkVycm9yRGV0",
          "YWlsSXRlbRqpAQoPRXJyb3JEZXRhaWxJdGVtEhEKCWVycm9yUnVsZRgBIAEo",
          "CRIWCg5vcGVyYXRpb25UaXRsZRgCIAEoCRIUCgxzZWN0aW9uVGl0bGUYAyAB",
          "KAkSEQoJa25vd2xlZGdlGAQgASgJEhEKCWlzS2V5U3RlcBgFIAEoDRIOCgZ3",
          "ZWlnaHQYBiABKA0SCwoDYWNjGAcgASgNEhIKCmVycm9yQ291bnQYCCABKA0i",
          "+QEKD1RyYWluUmVwb3J0SW5mbxIsCgxzZWN0aW9uU2NvcmUYASABKAsyFi5U",
          "cmFpblNlY3Rpb25TY29yZUluZm8SMAoOZGltZW5zaW9uU2NvcmUYAiABKAsy",
          "GC5UcmFpbkRpbWVuc2lvblNjb3JlSW5mbxIoCgpzY29yZVRyZW5kGAMgASgL",
          "MhQuVHJhaW5TY29yZVRyZW5kSW5mbxIwCg5kaW1lbnNpb25UcmVuZBgEIAMo",
          "CzIYLlRyYWluRGltZW5zaW9uVHJlbmRJbmZvEioKC2Vycm9yRGV0YWlsGAUg",
          "ASgLMhUuVHJhaW5FcnJvckRldGFpbEluZm8iTwoPVHJhaW5GaW5pc2hSZXNw",
          "EhYKAnJjGAEgASgOMgouRXJyb3JDb2RlEiQKCnJlcG9ydEluZm8YAiABKAsy",
          "EC5UcmFpblJlcG9ydEluZm8yjAEKDFRyYWluU2VydmljZRJPChJsb2FkQ291",
          "cnNlVGVtcGxhdGUSGy5UcmFpbkxvYWRDb3Vyc2VUZW1wbGF0ZVJlcRocLlRy",
          "YWluTG9hZENvdXJzZVRlbXBsYXRlUmVzcBIrCgZmaW5pc2gSDy5UcmFpbkZp",
          "bmlzaFJlcRoQLlRyYWluRmluaXNoUmVzcEIIqgIFUHJvdG9iBnByb3RvMw=="));
    // The three dependency descriptors are read first, which runs their own static constructors.
    // The outer GeneratedClrTypeInfo passes null for file-level enums and then lists twelve
    // top-level messages, whose positions must match the message order in the descriptor; that is
    // why TrainLoadCourseTemplateReq reads MessageTypes[0]. Each entry's name array lists C#
    // properties in field order. The two null slots mean no oneofs and no nested enums, and the
    // last slot carries nested message types such as SectionScoreItem.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Proto.ErrorReflection.Descriptor, global::Proto.CommonReflection.Descriptor, global::Proto.CourseReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainLoadCourseTemplateReq), global::Proto.TrainLoadCourseTemplateReq.Parser, new[]{ "CourseCode" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainLoadCourseTemplateResp), global::Proto.TrainLoadCourseTemplateResp.Parser, new[]{ "Rc", "Course", "Sections", "EndTimestamp", "LogSessionID" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.CourseScoreRecord), global::Proto.CourseScoreRecord.Parser, new[]{ "ScoreItemCode", "Count" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.CourseTimeRecord), global::Proto.CourseTimeRecord.Parser, new[]{ "OperationCode", "Seconds" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainFinishReq), global::Proto.TrainFinishReq.Parser, new[]{ "CourseCode", "ScoreRecords", "TimeRecords", "DeviceID" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainSectionScoreInfo), global::Proto.TrainSectionScoreInfo.Parser, new[]{ "Items" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainSectionScoreInfo.Types.SectionScoreItem), global::Proto.TrainSectionScoreInfo.Types.SectionScoreItem.Parser, new[]{ "SectionID", "SectionName", "GetScore", "TotalScore" }, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainDimensionScoreInfo), global::Proto.TrainDimensionScoreInfo.Parser, new[]{ "Items" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainDimensionScoreInfo.Types.DimensionScoreItem), global::Proto.TrainDimensionScoreInfo.Types.DimensionScoreItem.Parser, new[]{ "DimType", "ScorePercent" }, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainScoreTrendInfo), global::Proto.TrainScoreTrendInfo.Parser, new[]{ "Items" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainScoreTrendInfo.Types.ScoreTrendItem), global::Proto.TrainScoreTrendInfo.Types.ScoreTrendItem.Parser, new[]{ "Index", "Score" }, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainDimensionTrendInfo), global::Proto.TrainDimensionTrendInfo.Parser, new[]{ "DimType", "Items" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainDimensionTrendInfo.Types.DimensionTrendItem), global::Proto.TrainDimensionTrendInfo.Types.DimensionTrendItem.Parser, new[]{ "Index", "Score", "Time" }, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainErrorDetailInfo), global::Proto.TrainErrorDetailInfo.Parser, new[]{ "Score", "Items" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainErrorDetailInfo.Types.ErrorDetailItem), global::Proto.TrainErrorDetailInfo.Types.ErrorDetailItem.Parser, new[]{ "ErrorRule", "OperationTitle", "SectionTitle", "Knowledge", "IsKeyStep", "Weight", "Acc", "ErrorCount" }, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainReportInfo), global::Proto.TrainReportInfo.Parser, new[]{ "SectionScore", "DimensionScore", "ScoreTrend", "DimensionTrend", "ErrorDetail" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Proto.TrainFinishResp), global::Proto.TrainFinishResp.Parser, new[]{ "Rc", "ReportInfo" }, null, null, null)
        }));
  }
  #endregion

}

}
#endregion Designer generated code
