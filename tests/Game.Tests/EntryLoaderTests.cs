/*
 * Checks the game's table loader against the tables shipped in Assets. It covers lookups by key
 * and by missing key, a float read under a comma-decimal culture, element lookups by id, layer and
 * kind, random names and the server rotation. The loader is read from the facade, so it is the
 * same instance the shared game session started.
 */
using System.Globalization;
using System.Xml;
using LuaFramework;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class EntryLoaderTests
    {
        readonly EntryLoader tables = AppFacade.Instance.GetManager<EntryLoader>(ManagerName.Entry);

        /// <summary>
        /// The parameter is unused. Asking for it makes xUnit build the collection fixture before
        /// this instance, so the field initializer above already sees a started game.
        /// </summary>
        public EntryLoaderTests(GameSession game)
        {
        }

        [Fact]
        public void TheShippedTablesAnswerTheLookups()
        {
            Assert.Equal("http://127.0.0.1:9103/LocalLoginUrl", tables.GetUrl(EntryLoader.LocalLoginUrl));
            // A key absent from the tables gives the empty string, not null or an exception.
            Assert.Equal(string.Empty, tables.GetUrl(9999));
            Assert.Equal(20, tables.GetAiConfigEntry(2).myTarget);
            Assert.Null(tables.GetAiConfigEntry(99));
            Assert.True(tables.CheckFunctionIsOpen(1));
            Assert.False(tables.CheckFunctionIsOpen(2));
            // A function id not in the table counts as closed, the same as one listed as closed.
            Assert.False(tables.CheckFunctionIsOpen(99));
            Assert.Single(tables.GetShopItemsFromType(1));
            Assert.Empty(tables.GetShopItemsFromType(2));
        }

        [Fact]
        public void ATableFloatIsReadWithADotWhateverTheDeviceLocale()
        {
            XmlDocument row = new XmlDocument();
            row.LoadXml("<row time=\"0.25\"/>");
            CultureInfo device = CultureInfo.CurrentCulture;
            // This culture uses ',' for decimals and '.' for groups. Parsing "0.25" under it would
            // treat the dot as a group separator and give 25, so only a culture-independent read
            // yields 0.25.
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            try
            {
                Assert.Equal(0.25f, tables.AttributeFloat(row.DocumentElement, "time"));
            }
            finally
            {
                // Restoring the device culture in finally keeps a failed assertion from leaving
                // the comma culture in place for later tests.
                CultureInfo.CurrentCulture = device;
            }
        }

        [Fact]
        public void ElementsAreFoundByIdLayerAndKind()
        {
            Assert.Equal(1000, tables.GetElementConfigEntry(1).layerid);
            Assert.Equal("blue", tables.GetElementConfigEntryByLayerId(2003).name);
            Assert.Equal("ice 2", tables.GetElementConfigEntryByType(3032).name);
            Assert.Equal("ground", tables.GetElementConfigEntryByType(1000).name);
            Assert.Equal("cloud 1", tables.GetCloudElementConfigEntry(1051).name);
            // The cloud element 1051 isn't found by the ice lookup, so each kind-specific lookup
            // searches only its own kind.
            Assert.Null(tables.GetIceElementConfigEntry(1051));
        }

        [Fact]
        public void ARandomNameJoinsThreePartsAndServersGoRoundInTurn()
        {
            string name = tables.GetPlayerName();
            Assert.Matches("^(Swift|Brave)(Blue|Red)(Fox|Owl)$", name);

            // Each GetOneSeverIP call moves to the next server, and GetCurrSeverIP gives the last
            // one chosen. Here the third call equals the first, so the rotation wraps after two
            // entries.
            string first = tables.GetOneSeverIP().name;
            string second = tables.GetOneSeverIP().name;
            Assert.NotEqual(first, second);
            Assert.Equal(first, tables.GetOneSeverIP().name);
            Assert.Equal(first, tables.GetCurrSeverIP().name);
        }
    }
}
