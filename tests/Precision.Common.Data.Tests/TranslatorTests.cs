/*
 * Builds a Translator from a small fixed set of code translations with per-build hide flags, one
 * powertrain lookup, three replacements and one reframing code. It then checks translation in both
 * directions, per-build option filtering, extracting and inserting the reframing key, powertrain
 * encoding and decoding, and undoing replacements. Each test calls Create for its own translator,
 * so no state carries between them.
 */
using Precision.Common.Data;

public class TranslatorTests
{
    static WbdoTranslation Translation(string wers, string concep, bool? globalHide, params WbdoTranslationBuild[] builds)
    {
        // Description is set to the Wers code, and the given builds are added to the translation's
        // Builds collection.
        var translation = new WbdoTranslation { WersCode = wers, ConcepCode = concep, VehicleKey = "Ranger|2025", GlobalHide = globalHide, Description = wers };
        builds.ToList().ForEach(translation.Builds.Add);
        return translation;
    }

    static WbdoTranslationBuild Build(string build, bool hide = false) => new() { Build = build, Hide = hide };

    /// <summary>
    /// Translations are keyed by WersCode and cover five cases: shown on B1:P1 but hidden on B2:P2,
    /// hidden globally, shown globally, defined only for another build, and with no builds at all.
    /// The default lookup gives B1/P1 the grouping X.
    /// </summary>
    static Translator Create(FastTurn_PowertrainLookup[] lookups = null) => new(
        new[]
        {
            Translation("15RW", "C15", null, Build("B1:P1"), Build("B2:P2", hide: true)),
            Translation("GH1", "CG", true, Build("B1:P1")),
            Translation("SHOW", "CS", false, Build("B1:P1")),
            Translation("NOB", "CN", null, Build("B9:P9")),
            Translation("ANY", "CA", null),
        }.ToDictionary(x => x.WersCode),
        lookups ?? new[] { new FastTurn_PowertrainLookup { Vehicle = "Ranger", BodyCode = "B1", PepCode = "P1", PTGrouping = 'X' } },
        new[]
        {
            new WbdoReplacement { PropertyName = "Paint", OriginalCode = "C15", NewCode = "C15N", OptionID = "OPT1" },
            new WbdoReplacement { PropertyName = "Paint", OriginalCode = "PA1", NewCode = "PN1", OptionID = "OPT2" },
            new WbdoReplacement { PropertyName = "NoSuchProperty", OriginalCode = "X", NewCode = "Y", OptionID = "OPT3" },
        },
        new[] { new ReframingCode { ReframingKey = 7, ShortCode = "RF", RegionCode = "US" } });

    [Fact]
    public void TranslateCode_GoesBothWays_AndIsNullForAnUnknownCode()
    {
        var translator = Create();

        // True translates a Wers code to its Concep code, false the reverse; passing a code of the
        // other kind yields null.
        Assert.Equal("C15", translator.TranslateCode("15RW", true));
        Assert.Equal("15RW", translator.TranslateCode("C15", false));
        Assert.Null(translator.TranslateCode("C15", true));
        Assert.Null(translator.TranslateCode("15RW", false));
    }

    [Fact]
    public void GetTranslations_ReportsShortUnknownCodes_AndTranslatesReplacedCodesWithTheirOptionOnce()
    {
        var translator = Create();

        // Traced: "C15" becomes "15RW"; "C15N" is a replacement's new code, so it resolves through
        // C15 to "15RW", and its option OPT1 is appended at the end only once despite appearing
        // twice. "" stays ""; "ZZZ" becomes null and is reported as unknown; "TOOLONG" becomes
        // null but is not reported.
        var toWers = translator.GetTranslations(new[] { "C15", "C15N", "", "ZZZ", "TOOLONG", "C15N" }, false, out var unknownConcep);
        var toConcep = translator.GetTranslations(new[] { "15RW", "NOPE" }, true, out var unknownWers);

        Assert.Equal(new[] { "15RW", "15RW", "", null, null, "15RW", "OPT1" }, toWers);
        Assert.Equal(new[] { "ZZZ" }, unknownConcep);
        Assert.Equal(new[] { "C15", null }, toConcep);
        Assert.Equal(new[] { "NOPE" }, unknownWers);
    }

    [Fact]
    public void FilterOptionTranslations_SkipsHiddenCodes_AndReturnsTheRest()
    {
        var translator = Create();

        // For B1:P1, GH1 is dropped because it is hidden globally, while NOB, which has no B1:P1
        // build, and ANY, which has no builds, are still returned; the unknown XYZ passes through
        // untranslated. For B2:P2, both codes are hidden, and an empty list gives no items rather
        // than one blank one.
        Assert.Equal(new[] { "C15", "CS", "CN", "CA", "XYZ" }, translator.FilterOptionTranslations("B1", "P1", "15RW,GH1,SHOW,NOB,ANY,XYZ"));
        Assert.Empty(translator.FilterOptionTranslations("B2", "P2", "15RW,GH1"));
        Assert.Empty(translator.FilterOptionTranslations("B1", "P1", ""));
    }

    [Fact]
    public void ExtractReframingKey_TakesTheFirstTwoCharacterOption()
    {
        var translator = Create();

        // RF is removed in both regions, but the key is 7 only for US, whose reframing code RF is;
        // XY, also two characters long, stays. With no matching option the list is unchanged and
        // the key is null.
        Assert.Equal(new[] { "ABC", "XY" }, translator.ExtractReframingKey("US", new[] { "ABC", "RF", "XY" }, out var key));
        Assert.Equal(7, key);
        Assert.Equal(new[] { "ABC", "XY" }, translator.ExtractReframingKey("CA", new[] { "ABC", "RF", "XY" }, out var otherRegion));
        Assert.Null(otherRegion);
        Assert.Equal(new[] { "ABC" }, translator.ExtractReframingKey("US", new[] { "ABC" }, out var none));
        Assert.Null(none);
    }

    /// <summary>
    /// Key 7 appends its short code RF unless the options already contain it; an unknown key 9
    /// appends "??"; a null key leaves the options untouched.
    /// </summary>
    [Theory]
    [InlineData(7, "A,B", "A,B,RF")]
    [InlineData(7, "RF,A", "RF,A")]
    [InlineData(9, "A,B", "A,B,??")]
    [InlineData(null, "A,B", "A,B")]
    public void AddReframingCodeToOptions_AddsTheShortCodeOnce(int? key, string options, string expected)
    {
        var order = new AnalystOrder { ReframingKey = key, Options = options };

        Create().AddReframingCodeToOptions(order);

        Assert.Equal(expected, order.Options);
    }

    [Fact]
    public void EncodePowertrain_KeepsTheLastCharacters_AndAddsTheGroupingOfTheBuild()
    {
        // The static overload keeps the last character of each code, joined by '/', and a null
        // engine leaves nothing before the slash.
        Assert.Equal("A/B", Translator.EncodePowertrain("99A", "44B"));
        Assert.Equal("/B", Translator.EncodePowertrain(null, "44B"));
        // The instance overload adds "|" and the PTGrouping of the lookup matching body and PEP;
        // no match (P2) or no lookups at all gives no suffix.
        Assert.Equal("A/B|X", Create().EncodePowertrain("B1", "P1", "99A", "44B"));
        Assert.Equal("A/B", Create().EncodePowertrain("B1", "P2", "99A", "44B"));
        Assert.Equal("A/B", new Translator(new(), null, null, null).EncodePowertrain("B1", "P1", "99A", "44B"));
    }

    [Fact]
    public void DecodePowertrain_RestoresTheCodes_AndIgnoresTheGrouping()
    {
        // Decoding restores the full codes asserted below and ignores the "|X" grouping;
        // whitespace-only input gives null for both parts.
        var powertrain = Translator.DecodePowertrain("A/B|X");
        var blank = Translator.DecodePowertrain(" ");

        Assert.Equal(("99A", "44B"), (powertrain.Engine, powertrain.Transmission));
        Assert.Equal((null, null), (blank.Engine, blank.Transmission));
    }

    /// <summary>
    /// Engine and transmission are each one character. Each bad format throws with the reason first
    /// and the expected format last, and that format includes "|X" when the input carried a
    /// grouping.
    /// </summary>
    [Theory]
    [InlineData("AB", "Missing '/'", "Expecting [Engine]/[Tran]")]
    [InlineData("/B", "Missing Engine", "Expecting [Engine]/[Tran]")]
    [InlineData("AB/C|X", "Engine is to long", "Expecting [Engine]/[Tran]|X")]
    [InlineData("A/BC", "Trans is to long", "Expecting [Engine]/[Tran]")]
    public void DecodePowertrain_RejectsABadFormat(string powertrain, string reason, string format)
    {
        var error = Assert.Throws<ApplicationException>(() => Translator.DecodePowertrain(powertrain));

        // The message separator is a literal "\r\n", not Environment.NewLine.
        Assert.StartsWith("Invalid Powertrain format.\r\n" + reason, error.Message);
        Assert.EndsWith("\r\n" + format, error.Message);
    }

    [Fact]
    public void DoesCodeExist_AndGetInvalidBuilds_LookAtEveryTranslation()
    {
        var translator = Create();

        // DoesCodeExist accepts both Concep and Wers codes.
        Assert.True(translator.DoesCodeExist("C15"));
        Assert.True(translator.DoesCodeExist("15RW"));
        Assert.False(translator.DoesCodeExist("ZZZ"));
        // The build key matches regardless of case ("b1:p1"); NOB lacks that build, so its Concep
        // code CN is returned, while ANY, which has no builds, counts as valid.
        Assert.Equal(new[] { "CN" }, translator.GetInvalidBuilds(new[] { "15RW", "NOB", "ANY" }, "b1:p1"));
    }

    [Fact]
    public void UndoWbdoReplacement_RestoresTheOriginalCode_AndAddsItsOption()
    {
        var translator = Create();
        // PN1 is the new code of a Paint replacement. Undoing it restores PA1 and adds OPT2 to the
        // options: alone when the list is empty, after a comma when it is not. PA9 matches no
        // replacement and is left as is.
        var analyst = new AnalystOrder { Paint = "PN1", Options = "" };
        var wbdo = new WbdoOrder { CvosOrderRefId = "C1", Paint = "PN1", OptionCodes = "X" };
        var untouched = new WbdoOrder { CvosOrderRefId = "C2", Paint = "PA9", OptionCodes = "X" };

        translator.UndoWbdoReplacement(analyst);
        translator.UndoWbdoReplacement(wbdo);
        translator.UndoWbdoReplacement(untouched);

        Assert.Equal(("PA1", "OPT2"), (analyst.Paint, analyst.Options));
        Assert.Equal(("PA1", "X,OPT2"), (wbdo.Paint, wbdo.OptionCodes));
        Assert.Equal(("PA9", "X"), (untouched.Paint, untouched.OptionCodes));
    }
}
