/*
 * Opens, tracks and closes Lua-driven UI panels. CreatePanel stores an optional Lua callback under
 * the panel name and asks ResManager to load the UI prefab. LoadUICallback then either reactivates
 * the existing instance or instantiates a new one under the main camera with a LuaBehaviour,
 * records it in panelList and listObj, and calls the pending callback once. ClosePanel removes a
 * panel from both collections and destroys it. OnDestroy destroys whatever panelList still holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using AltaZa;

namespace LuaFramework {
    public class PanelManager : Manager {
        private Transform parent;
        private string defaultLayerStr = "Default";
        private List<GameObject> listObj = new List<GameObject>();
        private Dictionary<string, AssetBundle> panelNameBundleDic = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// Resolved lazily from Camera.main and cached. It is looked up again once the cached
        /// transform has been destroyed, since that compares equal to null.
        /// </summary>
        private Transform Parent {
            get {
                if (parent == null) {
                    parent = Camera.main.transform;
                }
                return parent;
            }
        }

        private Dictionary<string, LuaFunction> createPanelCb = new Dictionary<string, LuaFunction>();

        /// <summary>
        /// A second call for the same name before the load finishes replaces the earlier callback,
        /// so only the latest one runs.
        /// </summary>
        public void CreatePanel(string name, LuaFunction func = null) {
            if (createPanelCb.ContainsKey(name)) {
                createPanelCb[name] = func;
            } else {
                createPanelCb.Add(name, func);
            }
            ResManager.SyncLoadUIRes(name, LoadUICallback);
        }

        void LoadUICallback(GameObject ui) {
            if (ui == null) {
                return;
            }
            // Panels are keyed by the loaded prefab's name, which must match the name given to
            // CreatePanel for the callback to be found.
            string panelName = ui.name;
            GameObject _ins = null;
            if (panelList.ContainsKey(panelName) && panelList[panelName] != null) {
                _ins = panelList[panelName];
                // A reused panel is only reactivated; its parent, layer and transform are left as
                // they are.
                _ins.SetActive(true);
            } else {
                _ins = Instantiate(ui) as GameObject;
                _ins.name = panelName;
                _ins.layer = LayerMask.NameToLayer(defaultLayerStr);
                _ins.transform.parent = Parent;
                _ins.transform.localScale = Vector3.one;
                _ins.transform.localPosition = Vector3.zero;
                _ins.AddComponent<LuaBehaviour>();
                if (!listObj.Contains(_ins)) {
                    listObj.Add(_ins);
                }
                panelList[panelName] = _ins;
            }
            if (createPanelCb.ContainsKey(panelName)) {
                if (createPanelCb[panelName] != null) {
                    createPanelCb[panelName].Call(_ins);
                }
                // Removing the entry makes each callback run at most once per CreatePanel call.
                createPanelCb.Remove(panelName);
            }
        }

        public List<GameObject> CurrnetOpenPanellistObj() {
            return listObj;
        }

        /// <summary>
        /// Maps each panel name to its instance. An entry whose object was destroyed elsewhere
        /// compares equal to null and is replaced on the next load.
        /// </summary>
        private Dictionary<string, GameObject> panelList = new Dictionary<string, GameObject>();
        public void ClosePanel(string name) {
            if (!panelList.ContainsKey(name)) {
                return;
            }

            GameObject obj = panelList[name];
            // The entry is removed before the null check, so a destroyed panel does not stay
            // listed.
            panelList.Remove(name);
            if (obj == null) {
                ACTDebug.LogWarning("ClosePanel____" + name + " is null");
                return;
            }

            if (listObj.Contains(obj)) {
                listObj.Remove(obj);
            }
            Destroy(obj);
        }

        public bool PanelIsOpened(string name) {
            // Looks only at direct children of Parent with exactly this name, and counts a panel
            // as open only while it is itself active.
            if (Parent.FindChild(name) != null && Parent.FindChild(name).gameObject.activeSelf == true) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 列表,存放要显示的窗体
        /// </summary>
        private List<WindowData> _viewList = new List<WindowData>();
        /// <summary>
        /// 往显示队列中添加一个显示数据
        /// </summary>
        /// <param name="data"></param>
        private void AddList(WindowData data) {
            _viewList.Add(data);
        }

        /// <summary>
        /// 移除列表中的一个显示数据
        /// </summary>
        /// <param name="name"></param>
        private void RemoveList(string name) {
            // Removes only the first entry with the name, destroying its object if there is one.
            for (int i = 0, count = _viewList.Count; i < count; i++) {
                if (_viewList[i].name == name) {
                    if (_viewList[i].go != null) {
                        Destroy(_viewList[i].go);
                    }
                    _viewList.RemoveAt(i);
                    break;
                }
            }
        }


        private void OnDestroy()
        {
            // Destroys every instance still in panelList, then clears the dictionary. listObj is
            // not cleared here.
            var keyList = new List<string>(panelList.Keys);
            for (var index = 0; index < keyList.Count; index++)
            {
                Destroy(panelList[keyList[index]]);
            }

            keyList.Clear();
            panelList.Clear();
        }

    }
}
