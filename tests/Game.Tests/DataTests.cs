using System.Collections.Generic;
using System.IO;
using DORTATIA.Config;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

public class DataTests
{
    // The config download path: structs written with TCompactProtocol over zlib, read back the way
    // ConfigManager.StaticParseConfigData reads them.
    [Fact]
    public void ConfigStructsRoundTripThroughCompactProtocolOverZlib()
    {
        var scene = new DownloadableScene {
            DownloadableSceneID = "guild_hall", AssetId = "hall_asset",
            TemplateIds = new List<string> { "t1", "t2" },
            TemplatePrefetch = new List<TemplatePrefetch> { new TemplatePrefetch { TemplateId = "t1", BundleId = "b1" } },
            Scrollable = true, ShowHud = false, ShowTab = true, ShowNav = true,
            Title = LocalizedString.Create("HALL_TITLE", "Guild Hall"), Subtitle = "Meet your guild",
            CurrencyIds = new List<string>(),
        };
        var strings = new DORTATIA.Localization.Data("de", new Dictionary<string, DORTATIA.Localization.LocalizedStringPair> {
            { "HALL_TITLE", new DORTATIA.Localization.LocalizedStringPair("Gildenhalle") { StringId = "HALL_TITLE" } },
            { "OK", new DORTATIA.Localization.LocalizedStringPair("OK") },
        });

        var output = new MemoryStream();
        // The compact protocol over zlib, in the same layering that is read back below.
        var writer = new TCompactProtocol(new TZlibTransport(new TStreamTransport(null, output)));
        scene.Write(writer);
        strings.Write(writer);
        // Flushing pushes the compressed data through to the stream; without it the output could
        // be incomplete.
        writer.Transport.Flush();

        // Both structs come back from one stream, in the order they were written.
        var reader = new TCompactProtocol(new TZlibTransport(new TStreamTransport(new MemoryStream(output.ToArray()), null)));
        var sceneRead = new DownloadableScene();
        sceneRead.Read(reader);
        var stringsRead = new DORTATIA.Localization.Data();
        stringsRead.Read(reader);

        // Comparing ToString covers every field at once, including lists and nested structs.
        Assert.Equal(scene.ToString(), sceneRead.ToString());
        Assert.Equal(new[] { "t1", "t2" }, sceneRead.TemplateIds);
        Assert.Equal("b1", sceneRead.TemplatePrefetch[0].BundleId);
        Assert.Equal("HALL_TITLE", sceneRead.Title.StringId);
        // The subtitle was made from a plain string, so it has no string id, and that stays so
        // after the round trip.
        Assert.False(sceneRead.Subtitle.__isset.stringId);
        Assert.Equal("Meet your guild", (string)sceneRead.Subtitle);
        Assert.Equal("Gildenhalle", stringsRead.Strings["HALL_TITLE"].Value);
        Assert.True(stringsRead.Strings["HALL_TITLE"].__isset.stringId);
        // A pair made without StringId still has it unset after reading.
        Assert.False(stringsRead.Strings["OK"].__isset.stringId);
    }
}
