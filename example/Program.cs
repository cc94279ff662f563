// Example caller: reads each XML reply named on the command line and prints what it holds.
using System;
using System.Xml;
using System.Xml.Serialization;
using Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common;
using Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common.V3;

// Each path is read in turn; the first file that fails ends the run with exit code 1, leaving
// later paths unread. Exit code 0 means every file was printed, or no paths were given.
foreach (var path in args)
{
    try
    {
        using var reader = XmlReader.Create(path);
        // MoveToContent skips the XML declaration, comments and whitespace, so LocalName below is
        // the root element's name.
        reader.MoveToContent();
        // The root element name picks the reply type; an unknown name throws
        // InvalidOperationException, which the handler below reports like a serializer failure.
        var type = reader.LocalName switch
        {
            "system_info" => typeof(SystemInformation),
            "response_ids" => typeof(OneshotRecognitionResponseIds),
            "recognition_states" => typeof(RecognitionStates),
            _ => throw new InvalidOperationException($"unknown root element <{reader.LocalName}>"),
        };
        var reply = new XmlSerializer(type).Deserialize(reader);
        Console.WriteLine($"{path}: {type.Name}");
        switch (reply)
        {
            case SystemInformation info:
                Console.WriteLine($"Version: {info.Version ?? "(null)"}");
                Console.WriteLine($"Name: {info.Name ?? "(null)"}");
                break;
            case OneshotRecognitionResponseIds ids:
                Console.WriteLine($"Id: {ids.Id}");
                break;
            case RecognitionStates states:
                for (var i = 0; i < states.States.Count; i++)
                {
                    var state = states.States[i];
                    Console.WriteLine($"States[{i}]");
                    Console.WriteLine($"  Name: {state.Name}");
                    Console.WriteLine($"  NameSpecified: {state.NameSpecified}");
                    // ProfileNumber is derived from Name and throws
                    // SOFIXCANOmegaEyeResponseException for names off the expected pattern. It is
                    // read only when a name is present, and a bad one is printed in place of the
                    // number instead of ending the run.
                    if (state.NameSpecified)
                    {
                        try
                        {
                            Console.WriteLine($"  ProfileNumber: {state.ProfileNumber}");
                        }
                        catch (SOFIXCANOmegaEyeResponseException e)
                        {
                            Console.WriteLine($"  ProfileNumber: {e.Message}");
                        }
                    }
                    Console.WriteLine($"  State: {state.State}");
                    Console.WriteLine($"  Timestamp: {state.Timestamp}");
                    Console.WriteLine($"  TimestampSpecified: {state.TimestampSpecified}");
                }
                break;
        }
    }
    catch (Exception e) when (e is InvalidOperationException || e is XmlException)
    {
        // XmlSerializer wraps the detail of a parse error in InnerException, so that message is
        // appended to the outer one.
        Console.Error.WriteLine($"{path}: {e.Message}{(e.InnerException == null ? "" : " " + e.InnerException.Message)}");
        return 1;
    }
}
return 0;
