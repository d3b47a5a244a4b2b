/*
 * Lua file loader that makes itself the shared instance of its base utility and turns on bundle
 * mode when constructed. AddBundle opens a bundle file under the data path and registers it with
 * its lua/ prefix and .unity3d suffix removed. ReadFile returns whatever the base class reads.
 */
using UnityEngine;
using System.IO;

namespace LuaFramework {
		public class LuaLoader : LuaInterface.LuaFileUtils {

				public LuaLoader() {
						instance = this;
						beZip = true;
				}

				/// <summary>
				/// 添加打lua成Bundle后的读取路径
				/// </summary>
				public void AddBundle(string bundleName) {
						string url = Util.DataPath + bundleName.ToLower();
						// A missing file is skipped silently and nothing is registered.
						if (File.Exists(url)) {
								AssetBundle bundle = AssetBundle.CreateFromFile(url);
								if (bundle != null) {
										bundleName = bundleName.Replace("lua/", string.Empty).Replace(".unity3d", string.Empty);
										AddSearchBundle(bundleName.ToLower(), bundle);
								}
						}
				}

				/// <summary>
				/// 当Lua代码加载器接到loader.require("Test")请求时，会先从ZBase或AssetBundle包里搜索look for lua/test.lua，
				/// 如果Lua代码是以Byte[]的形态存在，则通过LuaDLL.luaL_loadbuffer(L, buffer, fileName);加载对应Lua文件。
				/// 当Byte[]不存在时，LuaInterface则会去读取luaPath所配置目录下的Lua源代码文件。
				/// 
				/// 因为所有Lua代码都是以AssetBundle方式存储，所以对以.unity3d结尾的文件也做支持，加载成功会添加到数组即searchMap中，
				/// 
				/// </summary>
				/// <param name="fileName"></param>
				/// <returns></returns>
				public override byte[] ReadFile(string fileName) {
                
			byte[] ret =  base.ReadFile (fileName);

			return ret;
				}
		}
}
