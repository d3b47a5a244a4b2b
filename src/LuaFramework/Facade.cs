using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends notifications to the commands registered under their names, and keeps the managers,
/// which live as components on the scene's "GameManager" object, under their ManagerName names.
/// </summary>
public class Facade {
    private GameObject m_GameManager;
    private readonly Dictionary<string, Type> m_CommandMap = new Dictionary<string, Type>();
    private readonly Dictionary<string, object> m_Managers = new Dictionary<string, object>();

    GameObject AppGameManager {
        get {
            if (m_GameManager == null) {
                m_GameManager = GameObject.Find("GameManager");
            }
            return m_GameManager;
        }
    }

    public void RegisterCommand(string commandName, Type commandType) {
        m_CommandMap[commandName] = commandType;
    }

    public void RemoveMultiCommand(params string[] commandNames) {
        foreach (string commandName in commandNames) {
            m_CommandMap.Remove(commandName);
        }
    }

    /// <summary>
    /// Runs a new instance of the command registered under this name; a name with no command is
    /// ignored.
    /// </summary>
    public void SendMessageCommand(string message, object body = null) {
        Type commandType;
        if (!m_CommandMap.TryGetValue(message, out commandType)) {
            return;
        }
        ICommand command = (ICommand)Activator.CreateInstance(commandType);
        command.Execute(new Message(body));
    }

    /// <summary>
    /// The component is added, and so has run its Awake, before it can be found by its name.
    /// </summary>
    public T AddManager<T>(string typeName) where T : Component {
        object result;
        if (m_Managers.TryGetValue(typeName, out result)) {
            return (T)result;
        }
        T c = AppGameManager.AddComponent<T>();
        m_Managers.Add(typeName, c);
        return c;
    }

    public T GetManager<T>(string typeName) where T : class {
        object manager;
        m_Managers.TryGetValue(typeName, out manager);
        return manager as T;
    }
}
