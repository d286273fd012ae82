/*
 * Checks each offered culture against the neutral resources. Every name must be present in that
 * culture's own set with the same format placeholders, and MenuExit must differ from the English
 * text.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;
using Resources = BluetoothAdvertisingSoftwareWPF.Properties.Resources;

public class ResourcesTests
{
    private static string Placeholders(string text)
    {
        // Sorting lets a translation reorder placeholders; "Sent {1} of {0:N0}" gives
        // "{0:N0},{1}", with the format specifier included.
        return string.Join(",", Regex.Matches(text, @"\{\d+[^}]*\}").Cast<Match>().Select(m => m.Value).OrderBy(p => p));
    }

    /// <summary>The cultures LanguageWindow and SettingsWindow offer besides English.</summary>
    [Theory]
    [InlineData("de")]
    [InlineData("ru")]
    [InlineData("es")]
    [InlineData("pl")]
    [InlineData("it")]
    [InlineData("sw")]
    [InlineData("ar")]
    [InlineData("zh-cn")]
    public void EveryTextResolvesInTheLanguageWithTheSamePlaceholders(string language)
    {
        ResourceManager manager = Resources.ResourceManager;
        ResourceSet neutral = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
        // With tryParents false only the culture's own set comes back, so falling back to the
        // neutral text cannot hide a missing name.
        ResourceSet translated = manager.GetResourceSet(new CultureInfo(language), true, false);
        Assert.NotNull(translated);

        foreach (DictionaryEntry entry in neutral)
        {
            string name = (string)entry.Key;
            string text = translated.GetString(name);
            // GetString gives null for a name this set lacks.
            Assert.False(text == null, name + " is missing in " + language);
            Assert.Equal(Placeholders((string)entry.Value), Placeholders(text));
        }
        Assert.NotEqual(neutral.GetString("MenuExit"), translated.GetString("MenuExit"));
    }
}
