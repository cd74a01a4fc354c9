using System.IO;
using System.Text;
using FTValidate;
using Xunit;

// Circuit files: the schema FTValidate embeds checks a file in the writer's format, whose root
// is _f3594_ (a neutral key of the _f3511_ table) followed by the format version.
public class GalriViaFileTransferTests
{
    const string Circuit =
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
        "<_f3594_8 _f35a8_=\"EvviVan\" _f35a9_=\"1.3\"><_f35ac_ _f3588_=\"layout\"><_f35df_ _f35e1_=\"1\"/></_f35ac_></_f3594_8>";

    static string[] Validate(string xml)
    {
        // No kb folder under this path, so the validator takes its embedded schema.
        var validator = new XmlValidator(Path.GetTempPath());
        return validator.Validate(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
    }

    [Fact]
    public void SchemaAcceptsCircuitAndFlagsBrokenCopy()
    {
        Assert.Empty(Validate(Circuit));

        // The root holds elements only, so a copy with stray text in it is at fault.
        string[] faults = Validate(Circuit.Replace("</_f35ac_>", "</_f35ac_>broken"));
        Assert.Single(faults);
        Assert.Contains("Line: 1", faults[0]);
    }
}
