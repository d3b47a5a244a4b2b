/*
 * Loads, caches and releases the game's asset bundles and UI atlases, and reads and writes level,
 * story and voice files on disk. initBundle is the entry point. It indexes every .unity3d file and
 * opens the UI and Effect bundles synchronously. It pulls the fixed atlases out of the UI bundle,
 * then runs a chain of _PreLoadingRes coroutines that caches each cacheable UI prefab and finally
 * calls the stored callback. InitCacheableUI should run before initBundle, because both the
 * preload chain and SyncLoadUIRes cache only names found in mCacheableUI. The other regions refill
 * atlases from PNG files, serialize stages and stories as length-prefixed protobuf, and
 * LZ4-compress or decompress audio clips.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using Object = UnityEngine.Object;
using AltaZa;
using Core.Objects;
using LitJson;
using LuaInterface;
using ProtoBuf;
using DG.Tweening;

namespace LuaFramework {
    /// <summary>
    /// A Manager component whose coroutines run through StartCoroutine. Fields set during
    /// initBundle are used by nearly every later method, so most public calls assume that
    /// initialization has finished.
    /// </summary>
    public class ResourceManager : Manager {
        #region 加载加速
        /// <summary>
        /// Stored by initBundle and invoked by CompletePreLoading once the preload queue is empty.
        /// </summary>
        private System.Action initBundleCallBack;
        /// <summary>
        /// Both base bundles stay open after initialization. FixBrokenWord later loads fonts from
        /// baseUIBundle, and OnDestroy releases both.
        /// </summary>
        AssetBundle baseUIBundle;
        AssetBundle baseEffectBundle;
        private Dictionary<string, string> _bundleList = new Dictionary<string, string>();
        /// <summary>
        /// Shared cache of loaded main objects keyed by bundle name, written by LoadEffectBundle,
        /// SyncLoadUIRes and the preload chain. Nothing in this class removes entries.
        /// </summary>
        private Dictionary<string, UnityEngine.Object> _DicBundleRes = new Dictionary<string, UnityEngine.Object>();            
        /// <summary>
        /// When this holds any entry, SyncLoadUITexTureRes reads textures from it by name instead
        /// of opening a bundle.
        /// </summary>
        private Dictionary<string, Texture> _DicUITexTureBundleRes = new Dictionary<string, Texture>();
        /// <summary>
        /// Kept as a float so the progress division in _PreLoadingRes yields a fraction and not an
        /// integer.
        /// </summary>
        private float preLoadingTotalCount = 0;
        /// <summary>
        /// Work queue for the preload chain: each step handles element 0 and removes it before the
        /// next step starts.
        /// </summary>
        List<string> preLoadBundle = new List<string>();
        /// <summary>
        /// Names of UI bundles allowed into _DicBundleRes. Uncached UI is reloaded from disk on
        /// every SyncLoadUIRes call.
        /// </summary>
        private List<string> mCacheableUI = new List<string>();

        private UIAtlas dynamicGroundAtlas;
        private UIAtlas dynamicCellAtlas;
        private UIAtlas dynamicStaticAtlas;
        private UIAtlas dynamicBarrierAtlas;
        private UIAtlas dynamicOtherAtlas;
        private UIAtlas dynamicExternalAtlas;
        /// <summary>
        /// Target atlas picked by UpdateBattleAtlas and filled by _TexBatching. If a call matches
        /// no atlas type, the previous choice stays in place.
        /// </summary>
        private UIAtlas curAtlas;
        /// <summary>
        /// Called with a 0..1 fraction after each bundle the preload chain actually caches.
        /// </summary>
        private UILoading.UpdateLoadingProgress updateLoadingProgress;
        private UIAtlas playerHandBookAtlas;
        private UIAtlas itemsAtlas;
        /// <summary>
        /// Holds whichever font FixBrokenWord loaded last.
        /// </summary>
        public Font baseFont;
        /// <summary>
        /// Character list loaded lazily by FixBrokenWord and reused on later calls.
        /// </summary>
        private string chineseTxt;

        public delegate void CompleteLoadingBundle(GameObject go);
        /// <summary>
        /// Replaces the whole list. Lua tables are 1-based, so the loop runs from 1 to Length
        /// inclusive.
        /// </summary>
        public void InitCacheableUI(LuaTable cacheableUIList)
        {
            mCacheableUI.Clear();
            for (int i = 1; i <= cacheableUIList.Length; i++)
            {
                mCacheableUI.Add(Convert.ToString(cacheableUIList[i]));
            }
        }

        /// <summary>
        /// 初始化包信息
        /// </summary>
        public void initBundle(Action func,UILoading.UpdateLoadingProgress updateLoadingProgress) {
            // The callback is stored before loading starts, because the preload chain may finish
            // and invoke it later.
            initBundleCallBack = func;
            this.updateLoadingProgress = updateLoadingProgress;
            // Only the release-mode path runs; the debug-mode initializer has an empty body.
            this.initBundleResInReleaseMode();
        }

        /// <summary>
        /// debug模式下的 对ui和效果资源包的初始化
        /// </summary>
        private void initBundleResInDebugMode() {
        }

        /// <summary>
        /// release模式下的 对ui和效果资源包的初始化,文件列表的关键字。
        /// 函数名 ： initBundleResInReleaseMode
        /// 包涵内容为： 1.把所有的文件路径以及名称存储在_bundleList
        /// 2. 还有与载加载的资源存储在 _DicBundleRes 中
        /// </summary>
        private void initBundleResInReleaseMode() {
            string baseUIBundelName = "UI";
            string baseEffectBundelName = "Effect";

            string fullBaseUIPath = string.Empty;
            string fullBaseEffectPath = string.Empty;
            // Lists every bundle file in the platform folder under Util.DataPath.
            string[] files = Directory.GetFiles(string.Format("{0}{1}/", Util.DataPath, Util.GetCurPlatform()), "*.unity3d");

            for (int i = 0; i < files.Length; i++) {
                // Keeps the text after the last '/'. For example, ".../Login.unity3d" becomes
                // "Login.unity3d", and the next line trims the extension to "Login".
                string bundelFileName = files[i].Substring(files[i].LastIndexOf("/") + 1, files[i].Length - files[i].LastIndexOf("/") - 1);
                bundelFileName = bundelFileName.Substring(0, bundelFileName.Length - ".unity3d".Length);
                string fullBundelPath = string.Format("file:///{0}{1}{2}{3}", Util.DataPath, Util.GetCurPlatform(), bundelFileName, ".unity3d");
                 // File names in one directory are distinct, so a key collision here comes only
                 // from running initBundle more than once.
                 _bundleList.Add(bundelFileName, fullBundelPath);
                // Every bundle is queued at first; UI and Effect are taken back out below because
                // they are opened directly.
                preLoadBundle.Add(bundelFileName);
            }

            // The two base bundles are read from persistentDataPath, not from the folder that was
            // just listed.
            fullBaseUIPath = string.Format("{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), baseUIBundelName, ".unity3d");
            fullBaseEffectPath = string.Format("{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), baseEffectBundelName, ".unity3d");

            byte[] baseUIData = File.ReadAllBytes(fullBaseUIPath);
            // Synchronous load: initBundle blocks until the whole UI bundle is read and opened.
            baseUIBundle = AssetBundle.CreateFromMemoryImmediate(baseUIData);
            // List.Remove returns false without throwing when the name was not queued.
            preLoadBundle.Remove(baseUIBundelName);

            byte[] baseEffectData = File.ReadAllBytes(fullBaseEffectPath);
            baseEffectBundle = AssetBundle.CreateFromMemoryImmediate(baseEffectData);
            preLoadBundle.Remove(baseEffectBundelName);

            // Warms all shaders loaded at this point, after both base bundles are open and before
            // any atlas or preload work.
            Shader.WarmupAllShaders ();

            // All eight loads below expect a GameObject carrying a UIAtlas. If an asset is
            // missing, the "as" cast gives null and GetComponent throws, so initialization stops
            // before preloading starts.
            Object preloadAtlasStatic = baseUIBundle.Load("DynamicStaticAtlas");
            dynamicStaticAtlas = (preloadAtlasStatic as GameObject).GetComponent<UIAtlas>();

            Object preloadAtlasOther = baseUIBundle.Load("DynamicOtherAtlas");
            dynamicOtherAtlas = (preloadAtlasOther as GameObject).GetComponent<UIAtlas>();

            Object preloadAtlasExternal = baseUIBundle.Load("DynamicExternalAtlas");
            dynamicExternalAtlas = (preloadAtlasExternal as GameObject).GetComponent<UIAtlas>();

            Object preloadAtlasBarrier = baseUIBundle.Load("DynamicBarrierAtlas");
            dynamicBarrierAtlas = (preloadAtlasBarrier as GameObject).GetComponent<UIAtlas>();

            Object preloadAtlasGround = baseUIBundle.Load("DynamicGroundAtlas");
            dynamicGroundAtlas = (preloadAtlasGround as GameObject).GetComponent<UIAtlas>();

            Object preloadAtlasCell = baseUIBundle.Load("DynamicCellAtlas");
            dynamicCellAtlas = (preloadAtlasCell as GameObject).GetComponent<UIAtlas>();

            Object playerHandBookAtlasObj = baseUIBundle.Load("PlayerHandBookAtlas");
            playerHandBookAtlas = (playerHandBookAtlasObj as GameObject).GetComponent<UIAtlas>();


            Object itemsAtlasObj = baseUIBundle.Load("ItemsAtlas");
            itemsAtlas = (itemsAtlasObj as GameObject).GetComponent<UIAtlas>();

            // The count excludes UI and Effect. For example, 12 bundle files give a total of 10
            // for the progress fraction.
            preLoadingTotalCount = preLoadBundle.Count;
            // initBundle returns here; the callback fires later, when the coroutine chain ends.
            StartCoroutine(_PreLoadingRes());
        }

        /// <summary>
        /// 初始化需要显示的字符，让他们能够加载到字符池中。
        /// </summary>
        public void FixBrokenWord(LuaTable fontList)
        {
            string chineseStr;
            // The "chinese" text asset is read from Resources only on the first call and then
            // cached.
            if (chineseTxt == null)
            {
                TextAsset text = Resources.Load("chinese") as TextAsset;
                chineseTxt = text.ToString();
            }
            string bundelName = string.Empty;
            chineseStr = chineseTxt;
            if (fontList != null)
            {
                // Each font named in the Lua table is loaded from baseUIBundle and asked to render
                // the whole character set into its texture. This needs initBundle to have run, and
                // a null table does nothing beyond loading the text.
                for (int i = 1; i <= fontList.Length; i++)
                {
                    bundelName = Convert.ToString(fontList[i]);
                    baseFont = (Font)baseUIBundle.Load(bundelName);
                    baseFont.RequestCharactersInTexture(chineseStr);
                }
            }
        }


        public void Update() {
        }

        /// <summary>
        /// 加载界面资源的时候 调用
        /// </summary>
        private void CompletePreLoading() {
            // No callback means preloading ends silently.
            if (initBundleCallBack != null) {
                initBundleCallBack();
            }
        }

        /// <summary>
        /// Returns a cached object when one exists. Otherwise it opens the bundle of the same name
        /// from persistentDataPath and caches its main object regardless of mCacheableUI.
        /// File.ReadAllBytes throws if the file is missing.
        /// </summary>
        public GameObject LoadEffectBundle(string name) {
            if (_DicBundleRes.ContainsKey(name)) {
                return _DicBundleRes[name] as GameObject;
            }

            UnityEngine.Object bundleObj = null;
            string fullPath = string.Format("{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), name, ".unity3d");
            byte[] data = File.ReadAllBytes(fullPath);
            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(data);
            if (bundle == null) {
                return null;
            }

            bundleObj = bundle.Load(name);
            if (!_DicBundleRes.ContainsKey(name)){
                _DicBundleRes.Add(name, bundleObj);
            }
            // Unload(false) frees the bundle but keeps the loaded object, which the cache still
            // references.
            bundle.Unload(false);  

            return (GameObject)bundleObj;
        }


        public void SyncLoadUITexTureRes(UITexture  texture ,string textureName , string bundelName) {
            // The widget's texture is cleared before either branch runs, even when the bundle then
            // fails to open.
            LuaFramework.Util.ClearTextureRes(texture);

            // The bundle path is taken only while the texture cache is empty. Once the cache has
            // any entry, a textureName missing from it throws KeyNotFoundException.
            if (_DicUITexTureBundleRes.Count == 0) {
                string fullPath = string.Format("{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), bundelName, ".unity3d");
                byte[] data = File.ReadAllBytes(fullPath);
                AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(data);
                if (bundle == null) {
                    return;
                }
                // The explicit cast throws if the asset is not a Texture; a missing asset gives
                // null, which is then assigned.
                Texture tempTexture = (Texture)bundle.Load(textureName);
                texture.mainTexture = tempTexture;
                bundle.Unload(false);
                bundle = null;
            } else {
                texture.mainTexture = _DicUITexTureBundleRes[textureName];
            }
        }

        /// <summary>
        /// 同步加载ui的资源,在资源非多的情况下可取
        /// </summary>
        /// <returns></returns>
        public void SyncLoadUIRes(string name, CompleteLoadingBundle cb) {
            UnityEngine.Object bundleObj = null;
            // A cache hit calls the callback synchronously and never touches the disk.
            if (_DicBundleRes.ContainsKey(name)) {
                bundleObj = _DicBundleRes[name];
                cb(bundleObj as GameObject);
                return;
            }

            string fullPath = string.Format("{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), name, ".unity3d");
            byte[] data = File.ReadAllBytes(fullPath);
            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(data);
            // Callers must handle a null GameObject in the callback.
            if (bundle == null) {
                cb(null);
                return;
            }

            bundleObj = bundle.Load(name);
            if (!_DicBundleRes.ContainsKey(name)) {
                // Only names registered through InitCacheableUI are kept; other UI is loaded fresh
                // on each call.
                if (mCacheableUI.Contains(name))
                {
                    _DicBundleRes.Add(name, bundleObj);
                }
            }

            //加载ui的都直接genClone
            cb(bundleObj as GameObject);
            // The callback runs while the bundle is still open, and Unload(false) afterwards
            // leaves the loaded object alive.
            bundle.Unload(false);
        }

        /// <summary>
        /// 预先加载ui的资源
        /// </summary>
        private IEnumerator _PreLoadingRes() {
            
            // An empty queue completes at once, for example when UI and Effect were the only
            // bundle files.
            if (preLoadBundle.Count == 0) {
                CompletePreLoading();
                yield break;
            }
            // Bundles that are already cached or not cacheable are dropped without a download or a
            // progress report. The next step starts as a new coroutine, which runs until its first
            // yield within this frame.
            if (_DicBundleRes.ContainsKey(preLoadBundle[0]) || !mCacheableUI.Contains(preLoadBundle[0]))
            {
                preLoadBundle.Remove(preLoadBundle[0]);
                if (preLoadBundle.Count > 0)
                {
                    StartCoroutine(_PreLoadingRes());
                }
                else
                {
                    CompletePreLoading();
                }

                yield break;
                
            }

            string path = string.Format("file://{0}/{1}/{2}/{3}{4}", Application.persistentDataPath, "LuaFramework".ToLower(), Util.GetCurPlatform(), preLoadBundle[0], ".unity3d");
            WWW www = new WWW(path);
            // Suspends this step until the file read finishes.
            yield return www;            

            if (!string.IsNullOrEmpty(www.error)) {
                // A read error or a failed bundle is skipped with no retry, and the chain goes on,
                // so CompletePreLoading is still called at its end.
                preLoadBundle.Remove(preLoadBundle[0]);
                StartCoroutine(_PreLoadingRes());
                yield break;
            }

            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(www.bytes);
            // A bundle that fails to open is also skipped without a progress report, and the chain
            // moves on to the next name.
            if (bundle == null) {
                preLoadBundle.Remove(preLoadBundle[0]);
                StartCoroutine(_PreLoadingRes());
                yield break;
            }
            // The main asset is expected to share the bundle's name.
            UnityEngine.Object ui = bundle.Load(preLoadBundle[0]);
            // A synchronous load may have cached the same UI while this one was downloading.
            if (!_DicBundleRes.ContainsKey(preLoadBundle[0]))
            {
                _DicBundleRes.Add(preLoadBundle[0],ui);
            }
            bundle.Unload(false);

            // The head is removed only after loading, so preLoadBundle[0] refers to the same name
            // throughout this step.
            preLoadBundle.Remove(preLoadBundle[0]);                     

            // Skipped entries still count as done. With a total of 4, if two are skipped and the
            // third is cached, the fraction is (4 - 1) / 4 = 0.75.
            float loadingProgress = (preLoadingTotalCount - preLoadBundle.Count) / preLoadingTotalCount;
            // Invoked without a null check, so initBundle must receive a progress delegate.
            updateLoadingProgress(loadingProgress);
            www.Dispose();

            // The chain continues by starting a new coroutine for each step instead of looping
            // inside this one.
            if (preLoadBundle.Count > 0) {
                StartCoroutine(_PreLoadingRes());
            }
            else {
                CompletePreLoading();
            }
        }

        public void DebugLoadUIRes(string name, CompleteLoadingBundle cb) {

        }
        #endregion

        #region 动态图集
        //图集类型
        public enum AtlasType {
            /// <summary>
            /// These values are the integers Lua passes to GetAtlasByType,
            /// CheckDynamicAtlasContainTex1 and UpdateBattleAtlas.
            /// </summary>
            None = 0,
            External = 1,
            Ground = 2,
            Cell = 3,
            Static = 4,
            Barrier = 5,
            Other = 6,
        }

        /// <summary>
        /// Casts the Lua integer to AtlasType; None and any value outside 1..6 return null. The
        /// hand-book and items atlases are reachable only through GetAtlasByName.
        /// </summary>
        public UIAtlas GetAtlasByType(int type) {
            AtlasType aType = (AtlasType)type;
            switch (aType) {
                case AtlasType.None:
                    return null;
                case AtlasType.Ground:
                    return dynamicGroundAtlas;
                case AtlasType.Cell:
                    return dynamicCellAtlas;
                case AtlasType.Static:
                    return dynamicStaticAtlas;
                case AtlasType.Barrier:
                    return dynamicBarrierAtlas;
                case AtlasType.Other:
                    return dynamicOtherAtlas;
                case AtlasType.External:
                    return dynamicExternalAtlas;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Removes every sprite in the External atlas whose name appears in the Lua table.
        /// Duplicate sprite names are all removed, because each index is checked separately.
        /// </summary>
        public void RemoveExternalAtlasTexData(LuaTable table) {
            List<string> pathList = new List<string>();

            //将所有贴图名字保存
            for (int i = 1; i <= table.Length; i++) {
                pathList.Add((Convert.ToString(table[i])));
            }

            //根据名字 删除图集中相应的贴图数据
            for (int turnIndex = dynamicExternalAtlas.spriteList.Count - 1; turnIndex >= 0; turnIndex--)
            {
                for (int removeIndex = 0; removeIndex < pathList.Count; removeIndex++)
                {
                    if (dynamicExternalAtlas.spriteList[turnIndex].name == pathList[removeIndex])
                    {
                        dynamicExternalAtlas.spriteList.RemoveAt(turnIndex);
                        // The sprite at this index is gone, so the remaining names must not be
                        // compared against it.
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Empties the sprite lists of the six dynamic atlases and skips any that are null; the
        /// hand-book and items atlases are left alone.
        /// </summary>
        private void ClearDynamicAtlasData() {            
            if (dynamicExternalAtlas != null) {
                dynamicExternalAtlas.spriteList.Clear();
            }

            if (dynamicOtherAtlas != null) {
                dynamicOtherAtlas.spriteList.Clear();
            }

            if (dynamicGroundAtlas != null) {
                dynamicGroundAtlas.spriteList.Clear();
            }

            if (dynamicCellAtlas != null) {
                dynamicCellAtlas.spriteList.Clear();
            }
            if (dynamicStaticAtlas != null) {
                dynamicStaticAtlas.spriteList.Clear();
            }
            if (dynamicBarrierAtlas != null) {
                dynamicBarrierAtlas.spriteList.Clear();
            }          
        }

        /// <summary>
        /// Searches the six dynamic atlases in a fixed order and stops at the first match. Every
        /// one of them must be non-null, which holds after initBundle.
        /// </summary>
        public bool CheckDynamicAtlasContainTex(string texName) {
            for (int i = 0; i < dynamicExternalAtlas.spriteList.Count; ++i) {
                if (dynamicExternalAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            for (int i = 0; i < dynamicOtherAtlas.spriteList.Count; ++i) {
                if (dynamicOtherAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            for (int i = 0; i < dynamicGroundAtlas.spriteList.Count; ++i) {
                if (dynamicGroundAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            for (int i = 0; i < dynamicCellAtlas.spriteList.Count; ++i) {
                if (dynamicCellAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            for (int i = 0; i < dynamicStaticAtlas.spriteList.Count; ++i) {
                if (dynamicStaticAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            for (int i = 0; i < dynamicBarrierAtlas.spriteList.Count; ++i) {
                if (dynamicBarrierAtlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// GetAtlasByType returns null for None or unknown types, so the type must be 1..6 or the
        /// loop throws.
        /// </summary>
        public bool CheckDynamicAtlasContainTex1(string texName, int type) {
            UIAtlas atlas = GetAtlasByType(type);
            for (int i = 0; i < atlas.spriteList.Count; ++i) {
                if (atlas.spriteList[i].name == texName) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads each listed image as "&lt;path&gt;.png", decodes it, names it after its last path
        /// segment and packs the set into the chosen atlas. Every file is read synchronously, and a
        /// missing file throws before any packing happens.
        /// </summary>
        public void UpdateBattleAtlas(LuaTable filePaths, int cellSize, string updateProgressClass, string updateProgressFunc, string completeClass, string completeFunc, int atlasType) {
            //释放之前图集
            GC.Collect();

            // Types with no match leave curAtlas as chosen by the previous call.
            if (atlasType == (int)AtlasType.Ground) {
                curAtlas = dynamicGroundAtlas;
            }
            else if(atlasType == (int)AtlasType.Cell) {
                curAtlas = dynamicCellAtlas;
            }
            else if(atlasType == (int)AtlasType.Static) {
                curAtlas = dynamicStaticAtlas;
            }
            else if(atlasType == (int)AtlasType.Barrier) {
                curAtlas = dynamicBarrierAtlas;
            } 
            else if(atlasType == (int)AtlasType.Other) {
                curAtlas = dynamicOtherAtlas;
            }
            else if(atlasType == (int)AtlasType.External) {
                curAtlas = dynamicExternalAtlas;
            }
            //设置加载文件夹

            List<string> paths = new List<string>();
            string formatStr = "{0}.png";

            //优化成一个格子的大小
            for (int i = 1; i <= filePaths.Length; i++) {
                paths.Add(string.Format(formatStr, Convert.ToString(filePaths[i])));
            }

            FileStream fs = null;

            Texture2D[] texRes = new Texture2D[paths.Count];

            string texName = string.Empty;

            string[] split = new string[] { "/", "." };
            for (int i = 0; i < paths.Count; ++i) {
                fs = new FileStream(paths[i], FileMode.Open, FileAccess.Read);
                fs.Seek(0, SeekOrigin.Begin);
                byte[] wavData = new byte[fs.Length];
                // A single Read of the whole file, whose length is cast to int.
                fs.Read(wavData, 0, (int)fs.Length);
                fs.Close();
                fs.Dispose();
                fs = null;

                int width = cellSize;
                int height = cellSize;          
                // cellSize sets only the initial size; LoadImage replaces it with the image's own
                // dimensions.
                texRes[i] = new Texture2D(width, height);
                texRes[i].LoadImage(wavData);
                string[] temp = paths[i].Split(split,StringSplitOptions.None);
                // Splitting on "/" and "." takes the segment before the extension. For example,
                // "maps/cell/tree_01.png" gives [maps, cell, tree_01, png], so the name is
                // "tree_01". A name like "b.c" would become "c".
                texName = temp[temp.Length - 2];
                
                texRes[i].name = texName;
            }

            // These packer settings are static, so they also apply to any later packing: 1-pixel
            // padding and a forced square atlas.
            SZUIAtlasMakerRuntime.unityPacking = true;
            SZUIAtlasMakerRuntime.atlasPadding = 1;
            SZUIAtlasMakerRuntime.UITexturePacker.forceSquareAtlas = true;     
            // StartCoroutine runs _TexBatching up to its first yield at once, so the atlas is
            // already filled when this method returns.
            StartCoroutine(_TexBatching(texRes, updateProgressClass, updateProgressFunc, completeClass, completeFunc));
        }

        /// <summary>
        /// Packs the textures into curAtlas, destroys the sources, waits one frame and then calls
        /// the Lua completion function.
        /// </summary>
        private IEnumerator _TexBatching(Texture2D[] texRes, string updateProgressClass, string updateProgressFunc, string completeClass, string completeFunc) {
            //填充图集
            SZUIAtlasMakerRuntime.AddOrUpdate(curAtlas, texRes);

            for (int i = 0; i < texRes.Length; i++) {
                // The source textures are destroyed right after AddOrUpdate returns, so the packer
                // must not hold on to them.
                UnityEngine.Object.Destroy(texRes[i]);
            }

            texRes = null;
            // A float is not a special yield instruction, so Unity resumes the coroutine on the
            // next frame.
            yield return Time.deltaTime;
            LuaFramework.Util.CallMethod(completeClass, completeFunc);
        }
        public void UpdateAtlasProgress(string updateProgressClass, string updateProgressFunc) {
            StartCoroutine(_UpdateAtlasPro(updateProgressClass, updateProgressFunc));
        }

        /// <summary>
        /// Reports progress on a timer, not from real work. Over five frames it sends 0.24, 0.48,
        /// 0.72 and 0.96, then sends 1.
        /// </summary>
        private IEnumerator _UpdateAtlasPro(string updateProgressClass, string updateProgressFunc) {
            WaitForEndOfFrame beforeFrame = new WaitForEndOfFrame();

            for (int i = 1; i <= 5; i++) {
                yield return beforeFrame;
                LuaFramework.Util.CallMethod(updateProgressClass, updateProgressFunc, i * 0.24f);
            }

            LuaFramework.Util.CallMethod(updateProgressClass, updateProgressFunc, 1);
        }
        #endregion

        /// <summary>
        /// Maps the asset names used in initBundle to their atlases. The External atlas has no
        /// entry here, and unknown names return null.
        /// </summary>
        public UIAtlas GetAtlasByName(string atlasName) {
            switch (atlasName) {
                case "":
                    return null;
                case "PlayerHandBookAtlas":
                    return playerHandBookAtlas;
                case "DynamicCellAtlas":
                    return dynamicCellAtlas;
                case "DynamicGroundAtlas":
                    return dynamicGroundAtlas;
                case "DynamicStaticAtlas":
                    return dynamicStaticAtlas;
                case "DynamicBarrierAtlas":
                    return dynamicBarrierAtlas;
                case "DynamicOtherAtlas":
                    return dynamicOtherAtlas;
                case "ItemsAtlas":
                    return itemsAtlas;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unload(false) releases the base bundles but keeps atlases and fonts already loaded from
        /// them.
        /// </summary>
        private void OnDestroy() {
            if (baseUIBundle != null) {
                baseUIBundle.Unload(false);
            }
            if (baseEffectBundle != null) {
                baseEffectBundle.Unload(false);
            }
        }



        #region  剧本功能
        /// <summary>
        /// Creates the folder if needed and joins the parts. For example, ("s1", "Stories",
        /// ".bytes") gives "Stories/s1.bytes".
        /// </summary>
        public string GetStoryFilePath(string name, string filePath, string siff) {
            if (!Directory.Exists(filePath)) {
                Directory.CreateDirectory(filePath);
            }

            string path = string.Format("{0}/{1}{2}", filePath, name, siff);            

            return path;
        }

        public void SaveStoryToBinary(TG_StageStory Story, string path, string hideLoadingClass, string hideLoadingFunc) {
            string _Story = Story.ToString();
            using (MemoryStream ms = new MemoryStream()) {
                try {
                    // Writes a Base128 length prefix, which ReadStoryDataFromBinary expects when
                    // it reads the file back.
                    ProtoBuf.Serializer.SerializeWithLengthPrefix<Msg.PbStoryData>(ms, Story.ToPb(), ProtoBuf.PrefixStyle.Base128);
                    // GetBuffer returns the whole internal buffer, which can be longer than the
                    // data; the length prefix lets the reader stop at the end of the message.
                    Byte[] outBytes = ms.GetBuffer();

                    string filePath = path;
                    File.WriteAllBytes(filePath, outBytes);

                    // The hide-loading call is skipped on failure, because any exception jumps
                    // straight to the log.
                    if (!string.IsNullOrEmpty(hideLoadingClass) &&
                        !string.IsNullOrEmpty(hideLoadingFunc)) {
                        Util.CallMethod(hideLoadingClass, hideLoadingFunc);
                    }
                } catch (Exception e) {
                    AltaZa.ACTDebug.LogException(e);
                }
            }
        }

        /// <summary>
        /// Reads the whole file into memory and rebuilds the story from a length-prefixed message.
        /// Any failure is logged and returns null.
        /// </summary>
        public TG_StageStory ReadStoryDataFromBinary(string path) {
            try{
                FileStream fs = new FileStream(path, FileMode.Open);            

                BinaryReader br = new BinaryReader(fs);
                Byte[] byt = br.ReadBytes((int)fs.Length);


                using (MemoryStream ms = new MemoryStream(byt, 0, byt.Length)) {
                    Msg.PbStoryData pb = ProtoBuf.Serializer.DeserializeWithLengthPrefix<Msg.PbStoryData>(ms, ProtoBuf.PrefixStyle.Base128);
                    TG_StageStory story = TG_StageStory.Create(pb);
                    fs.Dispose();

                    return story;
                }
            } 
            catch(Exception e){
                ACTDebug.Log(e.ToString());
                return null;
            }
        }


        public string[] GetAllStorysName(string path,string siff) {
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }

            // siff is used as a GetFiles search pattern, such as "*.bytes".
            string[] briefPath = Directory.GetFiles(path, siff);
            for (int i = 0; i < briefPath.Length; i++) {
                // Strips the folder prefix and a six-character extension. For path "Stories/" and
                // file "Stories/s1.bytes", the length is 16 - 8 - 6 = 2, giving "s1". Without a
                // trailing separator in path, the separator stays in front of the name.
                briefPath[i] = briefPath[i].Substring(path.Length,briefPath[i].Length-path.Length-6);
            }

            return briefPath;
        }
        #endregion

        #region  关卡编辑器添加 保存 或 获取 关卡模块

        /// <summary>
        /// Serializes the stage with a Base128 length prefix to match ReadStageFromBinary and
        /// LoadLocalStage. FileMode.Create overwrites any existing file, and errors are only
        /// logged.
        /// </summary>
        public void SaveStageToBinary(TG_Stage stage, string saveDir, string filePath) {
            string _stage = stage.ToString();
            using (MemoryStream ms = new MemoryStream()) {
                try {
                    ProtoBuf.Serializer.SerializeWithLengthPrefix<Msg.PbTGStage>(ms, stage.ToPb(), ProtoBuf.PrefixStyle.Base128);
                    Byte[] outBytes = ms.GetBuffer();
               

                    if (!Directory.Exists(saveDir)) {
                        Directory.CreateDirectory(saveDir);
                    }


                    FileStream fs = new FileStream(filePath, FileMode.Create);
                    fs.Write(outBytes, 0, outBytes.Length);
                    fs.Close();
                } catch (Exception e) {
                    AltaZa.ACTDebug.LogException(e);
                }
            }
            
        }

        public TG_Stage ReadStageFromBinary(string filePath) {
            using (FileStream fs = File.OpenRead(filePath)) {
                // Unlike the story reader, this has no catch, so a missing or malformed file
                // throws to the caller.
                return TG_Stage.Create(ProtoBuf.Serializer.DeserializeWithLengthPrefix<Msg.PbTGStage>(fs, ProtoBuf.PrefixStyle.Base128));
            }
        }

        /// <summary>
        /// 读取本地保存的关卡数据的 列表
        /// </summary>
        public string[] ReadLocalStageList(string fileDir) {
            string[] fileNames = new string[0];
            if (Directory.Exists(fileDir)) {
                // Returns bare file names in ordinal order, so the list is identical across runs
                // and cultures. A missing folder gives an empty array.
                fileNames = Directory.GetFiles(fileDir).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal).ToArray();
            }
            return fileNames;
        }

         /// <summary>
        /// 加载本地文件
        /// </summary>
        public void LoadLocalStage(TG_Stage stage, string name, int index, string filePath,string customClass,string customMethod) {
            // Loads the file into the existing stage object through Init, rather than creating a
            // new one.
            Byte[] byt;
            using (FileStream fs = new FileStream(filePath, FileMode.Open,FileAccess.Read)) {
                BinaryReader br = new BinaryReader(fs);
                byt = br.ReadBytes((int)fs.Length);
            }


            using (MemoryStream ms = new MemoryStream(byt, 0, byt.Length)) {
                Msg.PbTGStage pb = ProtoBuf.Serializer.DeserializeWithLengthPrefix<Msg.PbTGStage>(ms, ProtoBuf.PrefixStyle.Base128);
                stage.Init(pb);
            }
        }

        /// <summary>
        /// Reads the stage through WWW, fills it with Init, then passes the stage and index to the
        /// named Lua method.
        /// </summary>
        private IEnumerator _LoadLocalStage(TG_Stage stage, string filepath, int index, string customClass, string customMethod) {
            WWW www = new WWW(filepath);
            while (!www.isDone) {
            }
            yield return www; 
       
            Byte[] byt = www.bytes;
            using (MemoryStream ms = new MemoryStream(byt, 0, byt.Length)) {
                Msg.PbTGStage pb = ProtoBuf.Serializer.DeserializeWithLengthPrefix<Msg.PbTGStage>(ms, ProtoBuf.PrefixStyle.Base128);
                stage.Init(pb);
                Util.CallMethod(customClass, customMethod, stage, index);
            }
        }

        #endregion

		#region 加载网络贴图

        /// <summary>
        /// Decodes an image file from disk into a new texture and shows it on the widget. A missing
        /// file only logs an error and leaves the widget unchanged.
        /// </summary>
        public void LoadTexture(UITexture texture, int textureWide, int textureHeight, string path) {
            if (File.Exists(path)) {                
                FileStream fs = new FileStream(path, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                Byte[] byt = br.ReadBytes((int)fs.Length);

                Texture2D tem = new Texture2D(textureWide, textureHeight, TextureFormat.DXT5, false);
                tem.LoadImage(byt);

                Texture tx = (Texture)tem;

                // The old texture is cleared just before the new one is assigned, and only when
                // the file exists.
                Util.ClearTextureRes(texture);
                texture.mainTexture = tx;

                texture.gameObject.SetActive(true);               
                // The texture is named after its source path.
                tx.name = path;
                tem = null;
                br = null;
                fs.Close();
                fs.Dispose();
                fs = null;
               
            } else {
                 AltaZa.ACTDebug.LogError(path + " ：  本地图片没有获取成功 请检查 本地是否有此图片 " );
            }
        }

        /// <summary>
        /// Gets the texture from the bundle cache or the named bundle through SyncLoadUITexTureRes.
        /// </summary>
        public void LoadLocalTexture(UITexture texture, string texName, string bundelName) {
            SyncLoadUITexTureRes(texture, texName, bundelName);
        }


        /// <summary>
        /// Takes the same route as LoadLocalTexture.
        /// </summary>
        public void LoadLocalAvaterTexture(string filePath,UITexture texture, string texName, string bundelName) {
            SyncLoadUITexTureRes(texture, texName, bundelName);
        }
        #endregion

        #region 剧本帧事件音频文件存储 兼容ios

        /// <summary>
        /// Converts the clip to WAV bytes, LZ4-compresses them, writes them to compressFilePath and
        /// then hands the upload to UpFile. savePath is only created here; the compressed data goes
        /// to compressFilePath.
        /// </summary>
        public void SaveAudioFile(AudioClip clip, LuaTable callBackParam, string localUUID, bool isNeedUUID, string savePath, string compressFilePath, string upFileAllPath, string upFileName, string suffixName) {
            byte[] clipData = WavUtility.FromAudioClip(clip);

            //增加文件保存路径
            if (!Directory.Exists(savePath)) {
                Directory.CreateDirectory(savePath);
            }

            // ParseAudioFile reads these files back through LZ4.decompressBuffer.
            byte[] myCompressData = LZ4.compressBuffer(clipData, 9, true);


            FileStream fs = new FileStream(compressFilePath, FileMode.Create);
            fs.Write(myCompressData, 0, myCompressData.Length);
            fs.Close();

            // The upload starts only after the file stream has been closed.
            UpFile.Instance.NewUploadFile(upFileName, suffixName, upFileAllPath, callBackParam, localUUID, isNeedUUID);
        }

        /// <summary>
        /// Collects the longer path entries passed to AddStageAudioPath; short entries go to
        /// SoundManager instead.
        /// </summary>
        private readonly List<string> deletStrPathList = new List<string>();
        public void ClearStageAudioPath() {
            deletStrPathList.Clear();

            SoundManager.ClearRemovePlotRecordList();
        }

        /// <summary>
        /// Ignores empty input. A path shorter than 3 characters is parsed as an integer id for
        /// SoundManager, for example "12" becomes 12, and non-digits throw FormatException. Longer
        /// strings are kept in the path list.
        /// </summary>
        public void AddStageAudioPath(string path) {
            if (path == string.Empty) {
                return;
            }

            if (path.Length < 3) {
                SoundManager.AddRemovePlotRecordList(Convert.ToInt32(path));
            }
            else {
                deletStrPathList.Add(path);
            }
        }

        /// <summary>
        /// Tells SoundManager to remove its recorded entries, then drops the collected path strings
        /// without using them.
        /// </summary>
        public void DeletStageAudioFile() {            
            SoundManager.RemovePlotRecord();

            deletStrPathList.Clear();            
        }

        /// <summary>
        /// Returns the live list, not a copy: caller changes affect it, and a later clear empties
        /// what the caller holds.
        /// </summary>
        public List<string> GetDeletPathList() {
            return deletStrPathList;
        }
        #endregion

        #region 地图特效图集
        private readonly List<string> deletStrTexturePathList = new List<string>();
        public void ClearStageTexturePath() {
            deletStrTexturePathList.Clear();
        }

        public void AddStageTexturePath(string path) {
            // No filtering here; duplicates and empty strings are stored as given.
            deletStrTexturePathList.Add(path);
        }

        /// <summary>
        /// Returns the live list, so ClearStageTexturePath also empties whatever reference a caller
        /// kept.
        /// </summary>
        public List<string> GetDeletTextureList() {
            return deletStrTexturePathList;

            #endregion
        }
        #region  语音文件解析

        /// <summary>
        /// Reads an LZ4-compressed WAV file, as written by SaveAudioFile, and turns it into an
        /// AudioClip. Any exception shows a tip through the named Lua method, logs an error and
        /// returns null.
        /// </summary>
        public AudioClip ParseAudioFile(string filePath , string showTipsClass , string showTipsFunc) {
            try {
                FileStream fs = new FileStream(filePath, FileMode.Open);

                BinaryReader br = new BinaryReader(fs);
                Byte[] byt = br.ReadBytes((int)fs.Length);

                byte[] bytUnCompress =  LZ4.decompressBuffer(byt, true, 0);
                float[] floatBytUnCompress = new float[bytUnCompress.Length];

                AudioClip clip = WavUtility.ToAudioClip(bytUnCompress, 0, "wav");
                fs.Close();
                return clip;
            } catch {             
                string src_tips = "语音文件 解析失败！！";     
                LuaFramework.Util.CallMethod(showTipsClass, showTipsFunc, src_tips);
                AltaZa.ACTDebug.LogError(src_tips);
                return null;
            }
        }

        #endregion
    }



    /// <summary>
    /// Plain data holder for one plot audio record; it has no behaviour of its own.
    /// </summary>
    public class PlotRecord {
        public AudioClip clip;
        public TG_StageStory storyData;

        public string playerId;
        public int stageId;
        public int plotId;
        public int index;
        public string url;
        public int lenght;
    }
}
