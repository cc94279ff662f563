/*
 * xUnit tests that feed small XML snippets through XmlSerializer into the reply types and check
 * what each property ends up holding, including when elements or attributes are absent. They also
 * pin down how ProfileNumber is derived from a state's name and which inner exception it carries
 * when the name has the wrong shape. A final test writes the two exception types into a
 * SerializationInfo and rebuilds them from it, checking that message, parameter name and inner
 * exception come back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common;
using Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common.V3;
using Xunit;

public class ReplyTests
{
    /// <summary>
    /// Builds a new serializer for each call; the snippet's root element must match the one that
    /// type expects, or Deserialize throws InvalidOperationException.
    /// </summary>
    private static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml))!;

    [Fact]
    public void SystemInfoFillsVersionAndNameAndLeavesMissingOnesNull()
    {
        var info = Read<SystemInformation>("<system_info><version>3.1.0</version><name>vision-unit</name></system_info>");
        Assert.Equal("3.1.0", info.Version);
        Assert.Equal("vision-unit", info.Name);

        // With no name element the property keeps its null default.
        var bare = Read<SystemInformation>("<system_info><version>3.1.0</version></system_info>");
        Assert.Null(bare.Name);
    }

    [Fact]
    public void ResponseIdsFillsIdAndLeavesItEmptyWhenMissing()
    {
        Assert.Equal("42", Read<OneshotRecognitionResponseIds>("<response_ids><response_id>42</response_id></response_ids>").Id);
        // A missing response_id yields an empty string, not null.
        Assert.Equal(string.Empty, Read<OneshotRecognitionResponseIds>("<response_ids/>").Id);
    }

    [Fact]
    public void RecognitionStatesReadsEachStateInOrder()
    {
        // The third element has no attribute and no children, so it checks the defaults for an
        // empty state.
        var states = Read<RecognitionStates>(
            "<recognition_states>" +
            "<recognition_state name=\"settings_3\"><state>retry_capture</state><timestamp>2026-12-13T10:00:00</timestamp></recognition_state>" +
            "<recognition_state name=\"settings_12\"><state>requesting</state></recognition_state>" +
            "<recognition_state/>" +
            "</recognition_states>").States;

        Assert.Equal(3, states.Count);
        Assert.Equal("settings_3", states[0].Name);
        Assert.Equal(RecognitionStateType.RetryCapture, states[0].State);
        Assert.Equal("2026-12-13T10:00:00", states[0].Timestamp);
        Assert.True(states[0].TimestampSpecified);
        // The number is the part after "settings_": "settings_3" gives 3 and "settings_12" gives
        // 12.
        Assert.Equal(3, states[0].ProfileNumber);
        Assert.Equal(RecognitionStateType.Requesting, states[1].State);
        Assert.Equal(12, states[1].ProfileNumber);
        Assert.False(states[1].TimestampSpecified);
        Assert.False(states[2].NameSpecified);
        // With no state element the value falls back to NotExist.
        Assert.Equal(RecognitionStateType.NotExist, states[2].State);
    }

    /// <summary>
    /// "settings_x" has no number after the prefix, so parsing fails with FormatException; the
    /// empty name fails earlier with ArgumentOutOfRangeException. Either way the message ends with
    /// "Actual=" and the name.
    /// </summary>
    [Theory]
    [InlineData("settings_x", typeof(FormatException))]
    [InlineData("", typeof(ArgumentOutOfRangeException))]
    public void ProfileNumberOfANameOffTheSpecificationThrowsResponseException(string name, Type innerType)
    {
        var state = new RecognitionState { Name = name };
        var e = Assert.Throws<SOFIXCANOmegaEyeResponseException>(() => state.ProfileNumber);
        Assert.Contains($"Actual={name}]", e.Message);
        Assert.IsType(innerType, e.InnerException);
    }

    [Fact]
    public void UnknownStateTextFailsDeserialization()
    {
        // "done" matches no enum value, and XmlSerializer reports that as
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Read<RecognitionStates>(
            "<recognition_states><recognition_state name=\"settings_1\"><state>done</state></recognition_state></recognition_states>"));
    }

#pragma warning disable SYSLIB0050, SYSLIB0051
    /// <summary>
    /// Fills a SerializationInfo through GetObjectData with a default StreamingContext; these APIs
    /// are marked obsolete, hence the warning suppression around this block.
    /// </summary>
    private static SerializationInfo Serialize(Exception e)
    {
        var info = new SerializationInfo(e.GetType(), new FormatterConverter());
        e.GetObjectData(info, default);
        return info;
    }

    [Fact]
    public void ExceptionsKeepTheirMessageParameterAndInnerExceptionThroughSerialization()
    {
        ArgumentException argument = new SOFIXCANOmegaEyeArgumentException("bad id", "id");
        Assert.Equal("id", argument.ParamName);
        // StartsWith rather than Equal, because ArgumentException appends the parameter name to
        // its message.
        Assert.StartsWith("bad id", argument.Message);

        // The serialization constructor must restore both the message and ParamName.
        var argumentCopy = new SOFIXCANOmegaEyeArgumentException(Serialize(argument), default);
        Assert.Equal(argument.Message, argumentCopy.Message);
        Assert.Equal("id", argumentCopy.ParamName);

        var inner = new FormatException("not a byte");
        // The inner exception must survive the round trip with its type and message.
        var responseCopy = new SOFIXCANOmegaEyeResponseException(Serialize(new SOFIXCANOmegaEyeResponseException("bad reply", inner)), default);
        Assert.Equal("bad reply", responseCopy.Message);
        Assert.IsType<FormatException>(responseCopy.InnerException);
        Assert.Equal("not a byte", responseCopy.InnerException!.Message);
    }
#pragma warning restore SYSLIB0050, SYSLIB0051
}
