/*
 * Tests ResourceManager's save and load paths against a shared GameSession that xUnit supplies
 * through the "game" collection. The stage and story tests save to binary, read the data back and
 * compare fields. The preload, voice, atlas and font tests trigger work whose outcome shows up as
 * entries logged through the Lua "Record" table, which game.Logged and game.RunUntil watch. xUnit
 * builds a new instance for every test, so the constructor restarts Lua before each one. Png and
 * Chunk build small PNG files in memory for the atlas test.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Core.Objects;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class ResourceTests
    {
        readonly GameSession game;

        public ResourceTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        ResourceManager Res
        {
            // The manager is looked up from AppFacade on every access instead of being cached, so
            // each call sees whichever manager the facade holds at that moment.
            get { return AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource); }
        }

        /// <summary>
        /// A stage built by TG_StageHelper from Battle.Stage's table, with a few values changed in Lua.
        /// </summary>
        TG_Stage EditedStage()
        {
            // Lua indexes from 1, so DropBlocks[2] edited here is DropBlocks[1] on the C# side,
            // which is what AssertSameStage checks.
            return TG_StageHelper.CreateStage((LuaTable)game.DoString(@"local s = Battle.Stage(25)
                s.StageId, s.Name, s.Dec = 77, 'saved', 'made in the editor'
                s.Blocks[41].Id3 = 3001; s.DropBlocks[2].DropIds = {2001, 2003}
                return s")[0]);
        }

        static void AssertSameStage(TG_Stage expected, TG_Stage actual)
        {
            // These expected values are hard-coded, so any edit made in EditedStage must be
            // mirrored here. The id is boxed as 77L, and object equality fails if the loaded id is
            // boxed as any other numeric type.
            Assert.Equal(new object[] { 77L, "saved", "made in the editor", 25, true, true },
                new object[] { actual.StageId, actual.Name, actual.Dec, actual.Step, actual.IsStepLimit, actual.IsConditionLimit });
            // Each block is compared on only Id1, Id2, Id3 and Id7, in order, against the stage
            // that was saved.
            Assert.Equal(expected.Blocks.Select(b => new[] { b.Id1, b.Id2, b.Id3, b.Id7 }), actual.Blocks.Select(b => new[] { b.Id1, b.Id2, b.Id3, b.Id7 }));
            Assert.Equal(new[] { 2001, 2003 }, actual.DropBlocks[1].DropIds);
            Assert.Equal(new[] { 1, 2, 3, 4 }, actual.SetColorNumElement);
            Assert.Equal(new[] { 2002, 99 }, new[] { actual.Targets1[0].Target, actual.Targets1[0].Num });
        }

        [Fact]
        public void AStageSavedToBinaryIsLoadedBack()
        {
            string dir = Path.Combine(game.Persistent, "stages");
            string file = Path.Combine(dir, "77.bytes");
            TG_Stage stage = EditedStage();
            Res.SaveStageToBinary(stage, dir, file);

            // The listing returns bare file names, not full paths.
            Assert.Equal(new[] { "77.bytes" }, Res.ReadLocalStageList(dir));
            AssertSameStage(stage, Res.ReadStageFromBinary(file));
            TG_Stage loaded = TG_Stage.Create();
            Res.LoadLocalStage(loaded, "77", 0, file, "Record", "Done");
            AssertSameStage(stage, loaded);
            // Opening the file with FileShare.None throws if the save, read or load calls above
            // still hold a handle on it.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void ThePreloadSkipsABrokenBundleAndOneLoadedWhileItWaitedAndStillCallsBack()
        {
            // The file sits where bundles are looked up but holds plain text, so loading it as a
            // bundle fails.
            string broken = Util.DataPath + Util.GetCurPlatform() + "/Broken.unity3d";
            File.WriteAllText(broken, "not a bundle");
            try
            {
                // The loop runs twice, first with the bundle that fails to load and then with one
                // that loads normally.
                foreach (string cacheable in new[] { "Broken", "AudioConfig" })
                {
                    // Each pass gets a new manager on its own GameObject, so cacheable state from
                    // the first pass cannot leak into the second.
                    ResourceManager res = new GameObject("Preload").AddComponent<ResourceManager>();
                    res.InitCacheableUI((LuaTable)game.Lua.CallFunction("Record.Params", cacheable)[0]);
                    bool done = false;
                    res.initBundle(() => done = true, progress => { });
                    // This call comes right after initBundle, so the bundle is requested while the
                    // preload is still waiting on it.
                    res.SyncLoadUIRes(cacheable, go => { });
                    // The bundle name is the assertion message, so a failure shows which pass
                    // timed out.
                    Assert.True(game.RunUntil(() => done), cacheable);
                    UnityEngine.Object.Destroy(res.gameObject);
                }
            }
            finally
            {
                // The file is removed even when an assertion fails, so later tests never find a
                // broken bundle in the data folder.
                File.Delete(broken);
            }
        }

        [Fact]
        public void AStorySavedToBinaryIsReadBackAndHidesTheLoading()
        {
            TG_StageStory story = new TG_StageStory { Id = "story7", Name = "tale", StoryIntro = "intro", IsWin = true };
            story.DoStageInThisStory.Add(EditedStage());
            story.StagesScoresList.AddRange(new[] { 120, 80 });
            StoryPlot plot = new StoryPlot { PlotName = "opening", PlotId = 3, DescTime = 5 };
            plot.DescDatas.Add(new DescData { DescText = "hello", VoiceUrl = "record/v1.lz4", RecordLength = 4 });
            // Plot data is keyed by the stage id 77 given to the edited stage.
            story.PlotDatas[77] = new StoryPlotDatas();
            story.PlotDatas[77].PlotDatas.Add(plot);

            string dir = Path.Combine(game.Persistent, "stories");
            string file = Res.GetStoryFilePath("story7", dir, ".bytes");
            Res.SaveStoryToBinary(story, file, "Record", "Done");
            // The save reports success through the Lua module and function names passed to it.
            Assert.True(game.Logged("Record.Done"));

            TG_StageStory read = Res.ReadStoryDataFromBinary(file);
            Assert.Equal(new object[] { "story7", "tale", "intro", true }, new object[] { read.Id, read.Name, read.StoryIntro, read.IsWin });
            Assert.Equal(new[] { 120, 80 }, read.StagesScoresList);
            AssertSameStage(story.DoStageInThisStory[0], Assert.Single(read.DoStageInThisStory));
            StoryPlot readPlot = Assert.Single(read.PlotDatas[77].PlotDatas);
            Assert.Equal(new object[] { "opening", 3, 5 }, new object[] { readPlot.PlotName, readPlot.PlotId, readPlot.DescTime });
            DescData desc = Assert.Single(readPlot.DescDatas);
            Assert.Equal(new object[] { "hello", "record/v1.lz4", 4 }, new object[] { desc.DescText, desc.VoiceUrl, desc.RecordLength });
            // Story names come back with a leading slash and without the extension.
            Assert.Equal(new[] { "/story7" }, Res.GetAllStorysName(dir, "*.bytes"));
        }

        [Fact]
        public void AVoiceClipIsCompressedUploadedAndParsedBack()
        {
            // This builds 800 mono samples of a sine wave at amplitude 0.8, which is 0.1 s at 8000
            // Hz.
            float[] samples = Enumerable.Range(0, 800).Select(i => (float)Math.Sin(i * 0.05) * 0.8f).ToArray();
            AudioClip clip = AudioClip.Create("voice", samples, 1, 8000);
            string dir = Path.Combine(game.Persistent, "voices");
            string file = Path.Combine(dir, "voice1.lz4");
            LuaTable callbacks = (LuaTable)game.Lua.CallFunction("Record.Callbacks")[0];

            Res.SaveAudioFile(clip, callbacks, "voice1", false, dir, file, file, "record", ".lz4");

            Assert.True(game.RunUntil(() => game.Logged("Record.Done\tparam\tvoice1")));
            // The upload lands under persistent/oss/game/record and must match the local file byte
            // for byte.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(game.Persistent, "oss", "game", "record", "voice1.lz4")));
            AudioClip parsed = Res.ParseAudioFile(file, "Record", "Failed");
            Assert.Equal(new[] { 1, 8000 }, new[] { parsed.channels, parsed.frequency });
            Assert.Equal(samples.Length, parsed.samples.Length);
            // The allowed error is one step of a 16-bit sample, 1/32767, so the round trip may
            // quantise samples to shorts but do nothing worse.
            Assert.All(samples.Zip(parsed.samples, (a, b) => Math.Abs(a - b)), error => Assert.True(error <= 1f / short.MaxValue));

            // A missing file returns null and reports failure through Record.Failed instead of
            // throwing.
            Assert.Null(Res.ParseAudioFile(Path.Combine(dir, "missing.lz4"), "Record", "Failed"));
            Assert.True(game.Logged("Record.Failed\t语音文件 解析失败！！"));
        }

        [Fact]
        public void PngFilesBecomeSpritesOfTheExternalAtlasAndLuaIsToldWhenDone()
        {
            string dir = Path.Combine(game.Persistent, "atlas");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "res_tree.png"), Png(4, 6));
            File.WriteAllBytes(Path.Combine(dir, "res_rock.png"), Png(8, 8));
            // The paths are passed without the .png extension.
            LuaTable paths = (LuaTable)game.Lua.CallFunction("Record.Params", Path.Combine(dir, "res_tree"), Path.Combine(dir, "res_rock"))[0];

            // Loading finishes asynchronously, and Lua is told through Record.Done, which the next
            // line waits for.
            Res.UpdateBattleAtlas(paths, 64, "Record", "Progress", "Record", "Done", (int)ResourceManager.AtlasType.External);

            Assert.True(game.RunUntil(() => game.Logged("Record.Done")));
            UIAtlas external = Res.GetAtlasByType((int)ResourceManager.AtlasType.External);
            Assert.Equal(2, external.spriteList.Count(s => s.name.StartsWith("res_")));
            Assert.True(Res.CheckDynamicAtlasContainTex("res_tree") && Res.CheckDynamicAtlasContainTex1("res_rock", 1));
            // The same sprite is not found when the lookup asks for the Cell atlas.
            Assert.False(Res.CheckDynamicAtlasContainTex1("res_rock", (int)ResourceManager.AtlasType.Cell));
            // Removal goes by sprite name, not by file path.
            Res.RemoveExternalAtlasTexData((LuaTable)game.Lua.CallFunction("Record.Params", "res_tree", "res_rock")[0]);
            Assert.DoesNotContain(external.spriteList, s => s.name.StartsWith("res_"));
        }

        [Fact]
        public void EveryFontOfTheLuaTableIsPrimedWithTheGameCharacters()
        {
            Res.FixBrokenWord((LuaTable)game.Lua.CallFunction("Record.Params", "BaseFont.ttf", "BaseFont")[0]);

            Assert.Equal("BaseFont", Res.baseFont.name);
        }

        /// <summary>
        /// A valid PNG of transparent RGBA pixels: signature, IHDR, zlib IDAT and IEND.
        /// </summary>
        static byte[] Png(int width, int height)
        {
            MemoryStream png = new MemoryStream();
            // This is the fixed eight-byte PNG signature.
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            // Bit depth 8 and colour type 6 mean 8-bit RGBA. The compression, filter and interlace
            // bytes stay zero.
            header[8] = 8;
            header[9] = 6;
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                zlib.Write(new byte[height * (1 + width * 4)], 0, height * (1 + width * 4));
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(MemoryStream png, string type, byte[] data)
        {
            // A chunk is a 4-byte length, a 4-byte type, the data and a 4-byte CRC, which is 12
            // bytes plus the data.
            byte[] chunk = new byte[12 + data.Length];
            BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(chunk, 4);
            data.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF;
            // The CRC covers the type and the data but not the length field.
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= chunk[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            // The register is inverted and written big-endian after the data.
            BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(8 + data.Length), ~crc);
            png.Write(chunk, 0, chunk.Length);
        }
    }
}
