/*
 * Gives a behaviour protected shortcuts to the facade and its managers. The facade and the Lua and
 * network managers are fetched once and then cached in fields. The resource, effect, sound and
 * entry managers are fetched from the facade again on every read. A manager that AddManager has
 * not added yet comes back null.
 */
using UnityEngine;
using LuaFramework;

/// <summary>
/// Shortcuts from a behaviour to the facade and to the managers it holds.
/// </summary>
public class Base : MonoBehaviour {
    private AppFacade m_Facade;
    private LuaManager m_LuaMgr;
    private NetworkManager m_NetMgr;

    protected AppFacade facade {
        get {
            if (m_Facade == null) {
                m_Facade = AppFacade.Instance;
            }
            return m_Facade;
        }
    }

    protected LuaManager LuaManager {
        get {
            // A null result is not kept as final, so a manager that is added later is picked up on
            // the next read.
            if (m_LuaMgr == null) {
                m_LuaMgr = facade.GetManager<LuaManager>(ManagerName.Lua);
            }
            return m_LuaMgr;
        }
    }

    protected NetworkManager NetManager {
        get {
            if (m_NetMgr == null) {
                m_NetMgr = facade.GetManager<NetworkManager>(ManagerName.Network);
            }
            return m_NetMgr;
        }
    }

    /// <summary>
    /// Nothing is cached here, so each read costs a dictionary lookup on the facade.
    /// </summary>
    protected ResourceManager ResManager {
        get { return facade.GetManager<ResourceManager>(ManagerName.Resource); }
    }

    protected EffectManager EffManager {
        get { return facade.GetManager<EffectManager>(ManagerName.Effect); }
    }

    protected SoundManager SoundManager {
        get { return facade.GetManager<SoundManager>(ManagerName.Sound); }
    }

    protected EntryLoader EntryLoader {
        get { return facade.GetManager<EntryLoader>(ManagerName.Entry); }
    }
}
