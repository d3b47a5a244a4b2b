/*
 * Pools visual effect instances by name under a shared scene root. PlayEffect reuses a deactivated
 * instance from the per-name cache. When none is cached, CreateEffect clones a hidden per-name
 * template that is loaded once through the resource manager. The live instance is then tracked by
 * a numeric id until DestroyEffect moves it back into the cache or ClearEffectCache destroys it.
 * Init must run before any effect is created, because it sets the root and the resource manager.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;


public class EffectManager : Manager
{
    private AssetBundle       _effectBundle;
    private   ResourceManager   resMgr;
    public  Transform EffectRoot;
    /// <summary>
    /// Deactivated instances keyed by effect name, appended to by DestroyEffect and taken from the
    /// front by PlayEffect.
    /// </summary>
    private  Dictionary<string, List<EffectObject>> _cacheEffectDic = new Dictionary<string, List<EffectObject>>();
    /// <summary>
    /// Live instances keyed by the id CreateEffect assigns, present from PlayEffect until
    /// DestroyEffect or ClearEffectCache removes them.
    /// </summary>
    private Dictionary<int, EffectObject> _effectDic = new Dictionary<int, EffectObject>();
    /// <summary>
    /// Next id to hand out; ids start at 100 and grow by one per created instance, so the first
    /// three effects get 100, 101 and 102.
    /// </summary>
    private int _count = 100;

    /// <summary>
    /// One inactive clone per name, kept as the source for later Instantiate calls so each prefab
    /// is loaded only on first use.
    /// </summary>
    private Dictionary<string, GameObject> effectTemplateDic = new Dictionary<string, GameObject>();

    public  void Init()
    {
        _count = 100;
        EffectRoot = GameObject.Find("EffectRoot").transform;
        resMgr = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
    }

    public void ShowOrHideEffectRoot(bool isShow)
    {
    }

    public void OnDestroy()
    {
        if(_effectBundle != null)
        {
            _effectBundle.Unload(true);
        }
    }

    public EffectObject PlayEffect(string name, Vector3 pos, int createType = (int)EffectCreateType.None)
    {
        if(string.IsNullOrEmpty(name))
        {
            return null;
        }
        EffectObject effectObject = null;
        // Cached instances are reused before new ones are made; index 0 is taken, so the earliest
        // returned instance goes out first.
        if(_cacheEffectDic.ContainsKey(name) && _cacheEffectDic[name].Count > 0)
        {
            effectObject = _cacheEffectDic[name][0];
            _cacheEffectDic[name].RemoveAt(0);
            effectObject.ReactiveEffect();
        }
        else
        {
            effectObject = CreateEffect(name);
            if(effectObject != null)
                effectObject.gameObject.SetActive(true);
        }

        if(effectObject == null)
        {
            return null;
        }
        // Ints outside 0 to 2 fall through the switch and leave the type at None.
        EffectCreateType tempCrtType = EffectCreateType.None;
        switch(createType)
        {
            case 0: tempCrtType = EffectCreateType.None;break;
            case 1: tempCrtType = EffectCreateType.LevelEditor;break;
            case 2: tempCrtType = EffectCreateType.LevelPlay;break;
        }
        effectObject.createType = tempCrtType;
        effectObject.transform.position = pos;
        // Registers the instance so DestroyEffect and ClearEffectCache can find it by effectId.
        _effectDic.Add(effectObject.effectId, effectObject);
        return effectObject;
    }

    

    private EffectObject CreateEffect(string effectName)
    {
        // The first request for a name loads the prefab and keeps an inactive clone as the
        // template; later calls skip the load.
        if(!effectTemplateDic.ContainsKey(effectName))
        {
            GameObject effectPrefab = resMgr.LoadEffectBundle(effectName);
            GameObject effectObjTem = Instantiate(effectPrefab) as GameObject;

            effectObjTem.transform.parent = EffectRoot;
            effectObjTem.transform.localScale = Vector3.one;
            effectObjTem.transform.localPosition = Vector3.zero;
            effectObjTem.name = effectName;
            effectObjTem.SetActive(false);

            effectTemplateDic.Add(effectName, effectObjTem);
            effectPrefab = null;
        }
        EffectObject effectObject = null;
        if(effectTemplateDic[effectName] != null)
        {
            // The copy is taken from an inactive template, so it has to be activated explicitly.
            GameObject go = Instantiate(effectTemplateDic[effectName]) as GameObject;
            if(go != null)
            {
                go.SetActive(true);
                effectObject = go.GetComponent<EffectObject>();

                go.transform.parent = EffectRoot;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                go.name = effectName;
            }
        }
       

        // An id is only consumed when the clone carries an EffectObject component; otherwise null
        // is returned and the counter stays.
        if(effectObject != null)
        {
            effectObject.effectId = _count;
            effectObject.name = effectName;
            _count++;
        }
        return effectObject;
    }

    public void DestroyEffect(int id)
    {
        // Unknown ids are ignored, so a second call for the same id has no effect.
        if(_effectDic.ContainsKey(id))
        {
            _effectDic[id].DeactiveEffect();
            _effectDic[id].transform.SetParent(EffectRoot);
            // The instance goes back under its name, the same key PlayEffect looks up.
            if(_cacheEffectDic.ContainsKey(_effectDic[id].name))
            {
                _cacheEffectDic[_effectDic[id].name].Add(_effectDic[id]);
            }
            else
            {
                List<EffectObject> effectList = new List<EffectObject>();
                effectList.Add(_effectDic[id]);
                _cacheEffectDic.Add(_effectDic[id].name, effectList);
            }
            _effectDic.Remove(id);
        }
    }

    public void ClearEffectCache(int destoryType)
    {
        // Keys are copied so entries can be removed during the loop; walking backwards keeps
        // indexes into the copy valid after RemoveAt.
        List<int> tempidList = new List<int>(_effectDic.Keys);

        for(int i = _effectDic.Count - 1; i >= 0; i--)
        {
            if(_effectDic[tempidList[i]] != null && destoryType == (int)_effectDic[tempidList[i]].createType)
            {
                Destroy(_effectDic[tempidList[i]].gameObject);
                _effectDic.Remove(tempidList[i]);
                tempidList.RemoveAt(i);
            }
        }

        List<string> names = new List<string>(_cacheEffectDic.Keys);
        List<EffectObject> effectList = null;
        // Cached instances of the matching type are destroyed, and each name's list is then
        // removed from the cache whether or not it still holds instances.
        for(int i = names.Count - 1; i >= 0; i--)
        {
            effectList = _cacheEffectDic[names[i]];
            for (int j = effectList.Count - 1; j >= 0; j--)
            {
                if (destoryType == (int)effectList[j].createType && effectList[j] != null)
                {
                    Destroy(effectList[j].gameObject);
                    effectList.RemoveAt(j);
                }
            }
            _cacheEffectDic.Remove(names[i]);
            names.RemoveAt(i);
        }
        // Templates are destroyed regardless of create type, so the next PlayEffect for any name
        // reloads its prefab.
        List<string> templateNames = new List<string>(effectTemplateDic.Keys);
        for (int i = templateNames.Count - 1; i >= 0; i--)
        {
            if (effectTemplateDic[templateNames[i]] != null)
            {
                Destroy(effectTemplateDic[templateNames[i]]);
            }
        }
        effectTemplateDic.Clear();
        templateNames.Clear();
    }
}
